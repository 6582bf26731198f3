/*
 * A set of toggles of which one is meant to be on; DBUtility fills the list and groups the
 * toggles.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace CaltaDex.Component
{
    /// <summary>
    /// 一つだけオンになるトグルボタンの組.
    /// </summary>
    public class RadioButtonController : MonoBehaviour
    {
        public List<ToggleButtonController> ToggleButtonList = new List<ToggleButtonController>();

        /// <summary>
        /// Only toggles already in the list get the listener.
        /// </summary>
        public void SetAddListener(UnityAction<bool> call)
        {
            foreach (ToggleButtonController button in ToggleButtonList)
            {
                button.ToggleComponent.onValueChanged.AddListener(call);
            }
        }

        public ToggleButtonController GetToggleButton(int index) => ToggleButtonList[index];

        /// <summary>
        /// Returns -1 when no toggle is on, and the first match when several are on.
        /// </summary>
        public int GetActiveToggleIndex() => ToggleButtonList.FindIndex(button => button.ToggleComponent.isOn);

        /// <summary>
        /// null when no toggle is on.
        /// </summary>
        public ToggleButtonController GetActiveToggleComponent() => ToggleButtonList.Find(button => button.ToggleComponent.isOn);
    }
}
