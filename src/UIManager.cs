/*
 * Creates a named child GameObject under a parent that must not be null and returns the component
 * added to it.
 */
using UnityEngine;

namespace CaltaDex.UI
{
    /// <summary>
    /// UI部品の生成.
    /// </summary>
    public static class UIManager
    {
        public static T Create<T>(GameObject parent, string name) where T : UnityEngine.Component, new()
        {
            GameObject gameObject = new GameObject(name);
            gameObject.transform.SetParent(parent.transform);
            return gameObject.AddComponent<T>();
        }
    }
}
