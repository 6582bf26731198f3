/*
 * A button that also carries a Toggle, so it keeps the base pointer events and adds an on/off
 * state.
 */
using UnityEngine.UI;

namespace CaltaDex.Component
{
    /// <summary>
    /// トグルボタン.
    /// </summary>
    public class ToggleButtonController : ButtonController
    {
        public Toggle ToggleComponent { get; private set; }

        protected override void Awake()
        {
            // base.Awake first adds the ImageController that DBUtility sets sprites on.
            base.Awake();
            ToggleComponent = GetComponent<Toggle>() ?? gameObject.AddComponent<Toggle>();
        }

        public void SetIsOn(bool isOn) => ToggleComponent.isOn = isOn;

        public void SetInteractive(bool interactive) => ToggleComponent.interactable = interactive;
    }
}
