/*
 * Sets up the back button's sprite and help text from the UI data, and makes releasing the button
 * start a black fade.
 */
using CaltaDex.Component;
using CaltaDex.System;
using UnityEngine;

namespace CaltaDex.UI
{
    /// <summary>
    /// 戻るボタンとヘルプウィンドウ.
    /// </summary>
    public class SystemCommonUI : MonoBehaviour
    {
        public ButtonController BackButton;
        public HelpWindowController HelpWindow;

        /// <summary>
        /// The children BackButton and HelpWindow must exist before this runs.
        /// </summary>
        public void Initialize(string directryName, string prefix)
        {
            BackButton = transform.Find("BackButton").GetComponent<ButtonController>();
            HelpWindow = transform.Find("HelpWindow").GetComponent<HelpWindowController>();
            // A prefix of "sl" gives the key "sl_btn_back".
            string backKey = prefix + "_btn_back";
            DBUtility.GetInstance().UISetupFromDB(BackButton.GetComponent<ImageController>(), directryName, backKey);
            HelpWindow.SetEnterShowText(GameManager.Instance.AdvSystemCore.DatabaseHolder.GetUigis(backKey).uigishelptext, BackButton);
            // Releasing the button goes through SystemUtility to SceneManager.BackScene.
            BackButton.onUp.AddListener(() => SystemUtility.GetInstance().BackButton_Click(SceneManager.FadeType.Black));
        }
    }
}
