/*
 * Wraps an Image and sets its sprite from Resources by path.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CaltaDex.Component
{
    /// <summary>
    /// 画像.
    /// </summary>
    public class ImageController : MonoBehaviour
    {
        private Image image;

        private void Awake()
        {
            // An Image already on the object is reused.
            image = GetComponent<Image>() ?? gameObject.AddComponent<Image>();
        }

        public void SetActive(bool active) => gameObject.SetActive(active);

        /// <summary>
        /// Loads the sprite again on every call.
        /// </summary>
        public void SetSprite(string path) => image.sprite = Resources.Load<Sprite>(path);
    }
}
