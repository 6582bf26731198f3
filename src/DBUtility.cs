/*
 * Applies rows of the UI data to components: a sprite for an image, or a sprite per toggle plus a
 * shared ToggleGroup for a radio set.
 */
using CaltaDex.Component;
using UnityEngine.UI;

namespace CaltaDex.System
{
    /// <summary>
    /// UIデータからの画面設定.
    /// </summary>
    public class DBUtility
    {
        /// <summary>
        /// One shared instance for all callers.
        /// </summary>
        private static readonly DBUtility instance = new DBUtility();

        public static DBUtility GetInstance() => instance;

        public void UISetupFromDB(ImageController imageController, string directryName, string key)
        {
            // The directory is prepended with no separator added, so "UI/" and "btn_back" give
            // "UI/btn_back". The key must exist in uigis.tsv.
            imageController.SetSprite(directryName + GameManager.Instance.AdvSystemCore.DatabaseHolder.GetUigis(key).uigisfilename);
        }

        /// <summary>
        /// 子のトグルを一つのグループにして先頭をオンにする.
        /// </summary>
        public void UISetupFromDB(RadioButtonController radioButtonController, string directryName, string[] keys)
        {
            // The list is rebuilt from the children in hierarchy order, replacing whatever it held
            // before.
            radioButtonController.ToggleButtonList.Clear();
            radioButtonController.ToggleButtonList.AddRange(radioButtonController.GetComponentsInChildren<ToggleButtonController>());
            ToggleGroup group = radioButtonController.GetComponent<ToggleGroup>() ?? radioButtonController.gameObject.AddComponent<ToggleGroup>();
            // keys[i] goes to the i-th toggle, so keys needs at least as many entries as there are
            // toggles.
            for (int i = 0; i < radioButtonController.ToggleButtonList.Count; i++)
            {
                ToggleButtonController button = radioButtonController.ToggleButtonList[i];
                button.ToggleComponent.group = group;
                UISetupFromDB(button.GetComponent<ImageController>(), directryName, keys[i]);
            }
            // Needs at least one toggle; the first one starts switched on.
            radioButtonController.ToggleButtonList[0].SetIsOn(true);
        }
    }
}
