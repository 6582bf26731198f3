/*
 * Shows a help string in the child Text object while the pointer is over a button.
 */
using CaltaDex.Component;
using UnityEngine;

namespace CaltaDex.UI
{
    /// <summary>
    /// ヘルプウィンドウ.
    /// </summary>
    public class HelpWindowController : MonoBehaviour
    {
        /// <summary>
        /// Looks up the child again on every access; a missing child named Text makes it fail.
        /// </summary>
        public TextController helpWindowText => transform.Find("Text").GetComponent<TextController>();

        public void SetShowText(string text) => helpWindowText.SetText(text);

        /// <summary>
        /// ボタンに乗っている間だけ文字列を出す.
        /// </summary>
        public void SetEnterShowText(string text, ButtonController button)
        {
            // Each call adds another pair of listeners: entering shows the text and leaving clears
            // it.
            button.onEnter.AddListener(() => SetShowText(text));
            button.onExit.AddListener(() => SetShowText(string.Empty));
        }
    }
}
