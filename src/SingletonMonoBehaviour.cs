/*
 * Instance searches the scene on every access and gives null when none exists.
 */
using UnityEngine;

namespace CaltaDex.System
{
    /// <summary>
    /// シーンに一つだけあるコンポーネント.
    /// </summary>
    public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        public static T Instance => FindObjectOfType<T>();
    }
}
