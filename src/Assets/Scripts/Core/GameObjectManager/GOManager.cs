using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Core.GameObjectManager
{
    /// <summary>
    /// Helpers over GameObjects and prefabs. GetChildByName is also an extension method, as some
    /// callers write go.GetChildByName(name).
    /// </summary>
    public static class GOManager
    {
        /// <summary>
        /// Prefab paths are relative to the Resources root.
        /// </summary>
        public static string GetPrefabPath()
        {
            return string.Empty;
        }

        public static GameObject Load(string path)
        {
            return Resources.Load(path) as GameObject;
        }

        /// <summary>
        /// A live copy of the prefab at the Resources path, under parent when one is given; null
        /// when there is no such prefab.
        /// </summary>
        public static GameObject LoadFromResources(string path, GameObject parent = null)
        {
            var clip = Instantiate(Load(path));
            if (clip != null && parent != null)
                SetParent(parent, clip, true);
            return clip;
        }

        public static GameObject Instantiate(GameObject prefab)
        {
            if (prefab == null)
                return null;
            return Object.Instantiate(prefab) as GameObject;
        }

        public static void Destroy(GameObject go)
        {
            if (go != null)
                Object.Destroy(go);
        }

        /// <summary>
        /// Searches the whole hierarchy below parent level by level, inactive objects included, so
        /// the nearest descendant with the name is found. Returns null for a null parent or when no
        /// descendant has the name.
        /// </summary>
        public static GameObject GetChildByName(this GameObject parent, string name)
        {
            if (parent == null)
                return null;
            var level = new List<Transform> { parent.transform };
            while (level.Count > 0)
            {
                var next = new List<Transform>();
                foreach (var transform in level)
                {
                    foreach (Transform child in transform)
                    {
                        if (child.name == name)
                            return child.gameObject;
                        next.Add(child);
                    }
                }
                level = next;
            }
            return null;
        }

        /// <summary>
        /// The direct children of the object, in their order.
        /// </summary>
        public static List<GameObject> GetAllChilds(this GameObject parent)
        {
            var childs = new List<GameObject>();
            foreach (Transform child in parent.transform)
                childs.Add(child.gameObject);
            return childs;
        }

        public static void SetActive(GameObject go, bool value)
        {
            if (go != null)
                go.SetActive(value);
        }

        /// <summary>
        /// With keepLocal the child keeps its local position under the new parent, as laid out in
        /// its prefab; otherwise it keeps its world position.
        /// </summary>
        public static void SetParent(this GameObject parent, GameObject child, bool keepLocal = false)
        {
            if (child == null)
                return;
            child.transform.SetParent(parent == null ? null : parent.transform, !keepLocal);
        }

        public static void SetY(GameObject go, float y, bool local = false)
        {
            if (go == null)
                return;
            if (local)
                go.transform.localPosition = new Vector3(go.transform.localPosition.x, y, go.transform.localPosition.z);
            else
                go.transform.position = new Vector3(go.transform.position.x, y, go.transform.position.z);
        }

        public static void SetZ(this GameObject go, float z, bool local = false)
        {
            if (go == null)
                return;
            if (local)
                go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, z);
            else
                go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, z);
        }

        public static void SetPosition(GameObject go, Vector3 position, bool local = false)
        {
            if (go == null)
                return;
            if (local)
                go.transform.localPosition = position;
            else
                go.transform.position = position;
        }

        public static void SetScale(GameObject go, Vector3 scale)
        {
            if (go != null)
                go.transform.localScale = scale;
        }

        public static void DestroyAllChilds(this GameObject go)
        {
            if (go == null)
                return;
            foreach (Transform child in go.transform)
                Object.Destroy(child.gameObject);
        }

        /// <summary>
        /// The depth of an object from its place in the level: the level's plane (z 90, where
        /// NpcController and UObjectsController put characters and objects) plus a thousandth of
        /// its height, so lower objects are drawn in front and stay within reach of the characters.
        /// </summary>
        public static float FixZIndex(this Transform transform)
        {
            return 90f + transform.position.y * 0.001f;
        }

        /// <summary>
        /// The axis of an object that FaceObject turns towards the target, by its angle in degrees
        /// from the object's right axis.
        /// </summary>
        public enum FacingDirection
        {
            RIGHT = 0
        }

        /// <summary>
        /// The rotation about the depth axis that points the object's facing axis from one point
        /// to another in the plane of the level.
        /// </summary>
        public static Quaternion FaceObject(Vector2 from, Vector3 to, FacingDirection facing)
        {
            var direction = (Vector2)to - from;
            var angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - (int)facing;
            return Quaternion.AngleAxis(angle, Vector3.forward);
        }

        /// <summary>
        /// The gap between two objects along each axis, always positive.
        /// </summary>
        public static Vector3 Distance(GameObject a, GameObject b)
        {
            var d = a.transform.position - b.transform.position;
            return new Vector3(Mathf.Abs(d.x), Mathf.Abs(d.y), Mathf.Abs(d.z));
        }
    }
}
