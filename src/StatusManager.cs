/*
 * Static flags shared across screens; the console host sets two of them and prints all of them.
 */
namespace CaltaDex.System
{
    /// <summary>
    /// 画面をまたぐ状態フラグ.
    /// </summary>
    public static class StatusManager
    {
        public static bool isNotAdvSceneBack;
        public static bool isShowMessageWindow;
        public static bool isGameDisplay;
        public static bool isNotUserAction;
        public static bool isSceneFromTitle;
        public static bool isCanNotClick;
    }
}
