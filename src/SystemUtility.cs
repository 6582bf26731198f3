/*
 * Shared helper that passes back button clicks to the scene's SceneManager.
 */
namespace CaltaDex.System
{
    /// <summary>
    /// システム共通処理.
    /// </summary>
    public class SystemUtility
    {
        private static readonly SystemUtility instance = new SystemUtility();

        public static SystemUtility GetInstance() => instance;

        public void BackButton_Click(SceneManager.FadeType fadeType)
        {
            // The SceneManager is looked up again on each click.
            SingletonMonoBehaviour<SceneManager>.Instance.BackScene(fadeType);
        }
    }
}
