/*
 * Holds the chosen tab type and runs a fade for a fixed number of frames; when the fade ends,
 * Update destroys the open screen's GameObject.
 */
using CaltaDex.UI;
using UnityEngine;

namespace CaltaDex.System
{
    /// <summary>
    /// シーン管理.
    /// </summary>
    public class SceneManager : SingletonMonoBehaviour<SceneManager>
    {
        public enum TabType
        {
            Save,
            Load,
        }

        public enum FadeType
        {
            Black,
        }

        private const int FadeFrames = 3;
        private TabType sceneType;
        private int fadeFrame;

        public bool IsFading { get; private set; }

        public TabType GetSceneType() => sceneType;

        public void SetSceneType(TabType type) => sceneType = type;

        /// <summary>
        /// フェードを始め、終わったら開いている画面を閉じる.
        /// </summary>
        public void BackScene(FadeType fadeType)
        {
            IsFading = true;
            fadeFrame = FadeFrames;
        }

        private void Update()
        {
            // When no fade is running the counter is left alone. After BackScene sets 3, the first
            // two Updates leave 2 and 1 and return, and the third reaches 0 and closes the screen.
            if (!IsFading || --fadeFrame > 0)
            {
                return;
            }
            IsFading = false;
            // If no screen is found, the fade just ends.
            UIBaseObjectController screen = FindObjectOfType<UIBaseObjectController>();
            if (screen != null)
            {
                Destroy(screen.gameObject);
            }
        }
    }
}
