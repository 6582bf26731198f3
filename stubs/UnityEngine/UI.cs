// Stand-in for the Unity engine: the UI components that the project calls.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : MonoBehaviour, IPointerClickHandler
    {
        private bool on;
        private ToggleGroup toggleGroup;
        public bool interactable = true;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        public ToggleGroup group
        {
            get => toggleGroup;
            set
            {
                toggleGroup?.toggles.Remove(this);
                toggleGroup = value;
                toggleGroup?.toggles.Add(this);
            }
        }

        /// <summary>
        /// Turning one on turns the others of its group off before its own onValueChanged runs.
        /// </summary>
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                if (on && toggleGroup != null)
                {
                    foreach (Toggle other in toggleGroup.toggles.ToArray())
                    {
                        if (other != this)
                        {
                            other.isOn = false;
                        }
                    }
                }
                onValueChanged.Invoke(on);
            }
        }

        /// <summary>
        /// Any pointer button toggles in this stub and the component's active state is not checked;
        /// Unity's Toggle reacts only to the left button and only while active.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable && !(on && toggleGroup != null))
            {
                isOn = !on;
            }
        }
    }

    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }
}
