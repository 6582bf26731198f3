// Stand-in for the Unity engine: a scene of GameObjects, components and frames, only what the project calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Only GameObjects are handled: a component passed here is ignored, while Unity
            // removes it. Removal here is immediate, while Unity finishes destruction at the end
            // of the frame.
            GameObject gameObject = obj as GameObject;
            if (gameObject == null || (gameObject.transform.parent == null && !GameObject.roots.Contains(gameObject)))
            {
                return;
            }
            foreach (MonoBehaviour behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>(true))
            {
                behaviour.Send("OnDestroy");
            }
            gameObject.transform.SetParent(null);
            GameObject.roots.Remove(gameObject);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.roots.SelectMany(root => root.GetComponentsInChildren<T>()).FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            roots.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return new T[0];
            }
            IEnumerable<T> found = components.OfType<T>();
            for (int i = 0; i < transform.childCount; i++)
            {
                found = found.Concat(transform.GetChild(i).gameObject.GetComponentsInChildren<T>(includeInactive));
            }
            return found.ToArray();
        }

        public static GameObject Find(string name)
        {
            // Matches the name only, while Unity's GameObject.Find also accepts a slash path.
            return roots.SelectMany(root => root.GetComponentsInChildren<Transform>()).FirstOrDefault(t => t.name == name)?.gameObject;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            GameObject.roots.Remove(gameObject);
            parent = newParent;
            if (parent == null)
            {
                GameObject.roots.Add(gameObject);
            }
            else
            {
                parent.children.Add(this);
            }
        }

        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found?.children.FirstOrDefault(child => child.name == part);
            }
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// One frame: Update on every active MonoBehaviour, then the pressed buttons are released.
        /// </summary>
        public static void RunFrame()
        {
            foreach (MonoBehaviour behaviour in GameObject.roots.ToArray().SelectMany(root => root.GetComponentsInChildren<MonoBehaviour>()).ToArray())
            {
                behaviour.Send("Update");
            }
            Input.ReleaseAll();
        }

        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null)?.Invoke(this, null);
        }
    }
}
