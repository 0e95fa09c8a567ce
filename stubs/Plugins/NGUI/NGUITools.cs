// Stand-in for NGUI's NGUITools helpers: adding a prefab copy under a parent and destroying objects.
using UnityEngine;

public static class NGUITools
{
    // A live copy of the prefab as a child of parent, keeping the prefab's local placement; an empty child when the
    // prefab is null.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = prefab == null ? new GameObject("GameObject") : (GameObject)Object.Instantiate(prefab);
        if (prefab != null)
            go.name = prefab.name;
        if (parent != null)
        {
            var local = prefab == null ? Vector3.zero : prefab.transform.localPosition;
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = local;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void Destroy(Object obj)
    {
        if (obj == null)
            return;
        var component = obj as Component;
        if (component != null && !(component is Transform))
        {
            Object.Destroy(component.gameObject);
            return;
        }
        Object.Destroy(obj);
    }
}
