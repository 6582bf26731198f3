/*
 * Wraps a Text component; an existing one is reused, otherwise one is added.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CaltaDex.Component
{
    /// <summary>
    /// 文字列.
    /// </summary>
    public class TextController : MonoBehaviour
    {
        private Text text;

        private void Awake()
        {
            text = GetComponent<Text>() ?? gameObject.AddComponent<Text>();
        }

        public void SetText(string value) => text.text = value;
    }
}
