/*
 * One save file panel that raises events when the pointer enters or leaves it; its slot number is
 * set by SaveLoadBase.Initialize.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace CaltaDex.UI
{
    /// <summary>
    /// セーブファイルパネル.
    /// </summary>
    public class FilePanelController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public UnityEvent onPanelCursor = new UnityEvent();
        public UnityEvent onPanelExit = new UnityEvent();
        /// <summary>
        /// Starts at 1; it picks the save file in SaveLoadBase.
        /// </summary>
        public int slot;

        public void OnPointerEnter(PointerEventData eventData) => onPanelCursor.Invoke();

        public void OnPointerExit(PointerEventData eventData) => onPanelExit.Invoke();
    }
}
