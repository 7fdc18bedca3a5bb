// Stand-in for the Unity engine (not Unity): objects, components and their life cycle, kept in memory.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        /// <summary>
        /// Unlike Unity, which also destroys components and defers to the frame's end, this removes
        /// only GameObjects, at once, with no OnDestroy.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj is GameObject go) go.Remove();
        }
    }

    public class GameObject : Object {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        internal bool activeInHierarchy => all.Contains(this) && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Deactivating calls no OnDisable here, unlike Unity.
        /// </summary>
        public void SetActive(bool value) {
            bool was = activeSelf;
            activeSelf = value;
            if (value && !was && activeInHierarchy) Enable();
        }

        void Enable() {
            foreach (Component c in components.ToArray()) c.Enable();
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.activeSelf) child.gameObject.Enable();
        }

        internal void Remove() {
            all.Remove(this);
            foreach (Transform child in transform.children) child.gameObject.Remove();
        }

        public T AddComponent<T>() where T : Component, new() {
            T c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy) c.Enable();
            return c;
        }

        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name) {
            return all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>
        /// Unlike Unity's default, which logs an error when no component has the method, a missing
        /// receiver is silently ignored.
        /// </summary>
        public void SendMessage(string methodName, object value) {
            foreach (Component c in components.ToArray()) c.Call(methodName, value);
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        bool awoken;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string methodName, params object[] args) {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null);
            method?.Invoke(this, args);
        }

        internal void Enable() {
            if (!awoken) {
                awoken = true;
                Call("Awake");
                Engine.starts.Add(this);
            }
            Call("OnEnable");
        }
    }

    public class Transform : Component {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;

        public void SetParent(Transform p) {
            parent?.children.Remove(this);
            parent = p;
            p.children.Add(this);
        }

        public Transform Find(string path) {
            Transform t = this;
            foreach (string part in path.Split('/')) {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }
    }

    public class MonoBehaviour : Component {
        public void StartCoroutine(System.Collections.IEnumerator routine) {
            Engine.Step(this, routine);
        }

        public static void print(object message) {
            System.Console.WriteLine(message);
        }
    }
}
