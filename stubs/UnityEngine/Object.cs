// Engine stand-in: plain replacement for Unity's Object (identity, null-after-destroy, Destroy, Instantiate, FindObjectOfType).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;

        int id = Interlocked.Increment(ref lastId);
        string objectName = string.Empty;

        // Set once the object is gone: from then on it compares equal to null.
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID() { return id; }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && ReferenceEquals(o, null)) return false;
            return this == o;
        }

        public override int GetHashCode() { return id; }

        public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) World.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj)) World.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (ReferenceEquals(go, null) && target is Component) go = ((Component)target).gameObject;
            if (!IsNull(go)) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in World.AllSceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                T asGo = go as T;
                if (asGo != null) found.Add(asGo);
                foreach (Component c in go.components)
                {
                    T t = c as T;
                    if (t != null) found.Add(t);
                }
            }
            return found.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            Transform t = SourceTransform(original);
            return t == null ? CopyAsset(original) : CopyHierarchy(original, t, t.position, t.rotation);
        }

        static Transform SourceTransform(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            if (go != null) return go.transform;
            Component c = original as Component;
            return c != null ? c.transform : null;
        }

        static Object CopyAsset(Object original)
        {
            // MemberwiseClone is shallow, so the copy shares its arrays, lists and class instances
            // with the original and also keeps its non-serialized fields. Unity instead copies an
            // asset through serialization.
            Object copy = (Object)original.MemberwiseClone();
            copy.id = Interlocked.Increment(ref lastId);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // Copies the GameObject hierarchy of 'root', puts the copy in the scene and runs its lifecycle.
        static Object CopyHierarchy(Object original, Transform root, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CopyObject(root.gameObject, map, pairs);
            copy.name = root.gameObject.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map);
            World.AddToScene(copy);
            return map[original];
        }

        static GameObject CopyObject(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.activeSelfField = src.activeSelfField;
            dst.tagField = src.tagField;
            dst.layer = src.layer;
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            map[src] = dst;
            map[src.transform] = dst.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.Attach(cc);
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject childCopy = CopyObject(child.gameObject, map, pairs);
                childCopy.transform.AttachTo(dst.transform);
            }
            return dst;
        }

        // The copy keeps what Unity would have saved of the original: every field of the engine's and the
        // plug-ins' own components, and of a game script only its serialized fields; its other fields keep
        // the values its constructor gave them.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            bool script = src.GetType().Assembly != typeof(Object).Assembly && src.GetType().Assembly.GetName().Name != "Plugins";
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!script || IsSerialized(f))
                        f.SetValue(dst, Remap(f.GetValue(src), map, script));
            }
            Behaviour b = src as Behaviour;
            if (b != null) ((Behaviour)dst).enabledField = b.enabledField;
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || !(f.IsPublic && !f.IsNotSerialized) && !f.IsDefined(typeof(SerializeField), true)) return false;
            return IsSerializedType(f.FieldType);
        }

        // A type of the engine or of an assembly built on it (the game, the plug-ins), not of the framework.
        static bool IsEngineOrGameType(Type type)
        {
            Assembly engine = typeof(Object).Assembly;
            return type.Assembly == engine || type.Assembly.GetReferencedAssemblies().Any(n => n.Name == engine.GetName().Name);
        }

        static bool IsSerializedType(Type type)
        {
            // Any array passes if its element type does, and so does a list of lists. That
            // includes multidimensional and jagged arrays, which Unity does not serialize, so such
            // fields are copied here but are not carried by Unity's copy.
            if (type.IsArray) return IsSerializedType(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializedType(type.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(type)) return false;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || type.Assembly == typeof(Object).Assembly && type.IsValueType
                || !type.IsGenericType && type.IsDefined(typeof(SerializableAttribute), false);
        }

        // Values are copied shallowly, except that references into the copied hierarchy point at the copies
        // and that arrays and lists are copied (as Unity's serialisation does), so that the copy does not share them;
        // so is an instance of a serialized class held by a game script, with its serialized fields.
        static object Remap(object value, Dictionary<Object, Object> map, bool script)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : value;
            }
            // A null stays null, even in a game script's array, list or serializable-class field.
            // Unity's copy would hold an empty array or list, or a new default instance, in such a
            // field.
            if (value == null) return null;
            Type type = value.GetType();
            if (type.IsArray)
            {
                Array array = (Array)((Array)value).Clone();
                if (array.Rank == 1 && !type.GetElementType().IsValueType)
                    for (int i = 0; i < array.Length; i++) array.SetValue(Remap(array.GetValue(i), map, script), i);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) list.Add(Remap(item, map, script));
                return list;
            }
            if (script && type.IsClass && IsSerializedType(type) && IsEngineOrGameType(type))
            {
                object copy = Activator.CreateInstance(type, true);
                for (Type t = type; t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (IsSerialized(f))
                            f.SetValue(copy, Remap(f.GetValue(value), map, script));
                return copy;
            }
            return value;
        }
    }
}
