/*
 * Forwards pointer enter, exit and up to public UnityEvents that other classes subscribe to, and
 * makes sure the object has an ImageController.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace CaltaDex.Component
{
    /// <summary>
    /// ボタン.
    /// </summary>
    public class ButtonController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler
    {
        public UnityEvent onEnter = new UnityEvent();
        public UnityEvent onExit = new UnityEvent();
        public UnityEvent onUp = new UnityEvent();

        /// <summary>
        /// Virtual so that ToggleButtonController can add its Toggle after this runs; an
        /// ImageController already present is reused.
        /// </summary>
        protected virtual void Awake()
        {
            if (GetComponent<ImageController>() == null)
            {
                gameObject.AddComponent<ImageController>();
            }
        }

        public void OnPointerEnter(PointerEventData eventData) => onEnter.Invoke();

        public void OnPointerExit(PointerEventData eventData) => onExit.Invoke();

        /// <summary>
        /// There is no click handler, so a click reaches listeners only through onUp.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData) => onUp.Invoke();
    }
}
