/*
 * Base of a screen; SceneManager destroys the first one found when a fade ends.
 */
using UnityEngine;

namespace CaltaDex.UI
{
    /// <summary>
    /// 画面の基底.
    /// </summary>
    public class UIBaseObjectController : MonoBehaviour
    {
        protected virtual void OnDestroy()
        {
        }
    }
}
