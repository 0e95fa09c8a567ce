// Engine stand-in: plain replacement for Unity's GameObject; draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        // activeInHierarchy as last seen by the lifecycle, so that OnEnable/OnDisable fire on real changes only.
        internal bool activeCached;
        // True for prefab templates (and copies under construction): not part of the scene.
        internal bool isAsset;
        internal bool keepOnLoad;
        internal string tagField = "Untagged";
        internal bool dying;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false)
        {
            World.AddToScene(this);
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transform = new Transform();
            Attach(transform);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Unity rejects a layer outside 0 to 31, but here any value is stored as it is.
        /// </summary>
        public int layer { get; set; }

        public string tag
        {
            get { return tagField; }
            // Unity throws for a tag that is not defined in the project, but this stub accepts any
            // string.
            set { tagField = value; }
        }

        /// <summary>
        /// Unity logs an error when the tag is not defined, but here it is a plain string
        /// comparison that just returns false.
        /// </summary>
        public bool CompareTag(string tag) { return tagField == tag; }

        public bool activeSelf { get { return activeSelfField; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelfField || isAsset || destroyed) return false;
                Transform p = transform.parentTransform;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        // Unity 4's obsolete spelling, still used by the game's code.
        public bool active
        {
            get { return activeSelfField; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            activeSelfField = value;
            World.Refresh(this);
        }

        // Active by its own flag and its ancestors' flags; used for the InChildren/InParent lookups so that they also work on templates.
        internal bool ActiveInTree()
        {
            for (Transform t = transform; t != null; t = t.parentTransform)
                if (!t.gameObject.activeSelfField) return false;
            return true;
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || componentType == typeof(Transform))
                throw new ArgumentException("AddComponent: " + componentType + " is not a component that can be added.");
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in req.Types)
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (activeCached) World.ComponentActivated(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T) found.Add((T)(object)c);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            if (includeInactive || ActiveInTree()) CollectInChildren(this, includeInactive, found);
            return found.ToArray();
        }

        static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> found)
        {
            foreach (Component c in go.components)
                if (c is T) found.Add((T)(object)c);
            foreach (Transform child in go.transform.children)
                if (includeInactive || child.gameObject.activeSelfField) CollectInChildren(child.gameObject, includeInactive, found);
        }

        public T GetComponentInParent<T>()
        {
            if (!ActiveInTree()) return default(T);
            for (Transform t = transform; t != null; t = t.parentTransform)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, null, false, options); }

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string[] parts = name.Split('/');
            bool fromRoot = name.StartsWith("/");
            List<GameObject> start = fromRoot ? new List<GameObject>(World.roots) : new List<GameObject>(World.AllSceneObjects());
            int first = fromRoot ? 1 : 0;
            foreach (GameObject go in start)
            {
                if (go.name != parts[first]) continue;
                GameObject hit = FollowPath(go, parts, first + 1);
                if (hit != null) return hit;
            }
            return null;
        }

        static GameObject FollowPath(GameObject go, string[] parts, int index)
        {
            if (!go.activeInHierarchy) return null;
            if (index == parts.Length) return go;
            foreach (Transform child in go.transform.children)
            {
                if (child.gameObject.name != parts[index]) continue;
                GameObject hit = FollowPath(child.gameObject, parts, index + 1);
                if (hit != null) return hit;
            }
            return null;
        }
    }
}
