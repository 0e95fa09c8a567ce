// Engine stand-in: plain replacements for Unity's renderers, meshes, materials, textures, cameras, screen and immediate-mode GUI; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; }
        public string sortingLayerName { get; set; }

        public Renderer()
        {
            enabled = true;
            sortingLayerName = "Default";
        }

        // As in Unity, the world box of the object's mesh when its MeshFilter holds one with vertices; otherwise a box of
        // the object's scale at its position.
        public Bounds bounds
        {
            get
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                if (filter == null || filter.meshField == null || filter.meshField.vertices.Length == 0)
                    return new Bounds(transform.position, transform.lossyScale);
                Bounds local = filter.meshField.bounds;
                Vector3 scale = transform.lossyScale;
                // Only the mesh box's size is scaled, so a rotated object keeps its unrotated
                // extent here, while Unity's world bounds enclose the rotated box.
                Vector3 size = Vector3.Scale(local.size, scale);
                return new Bounds(transform.TransformPoint(local.center), new Vector3(Mathf.Abs(size.x), Mathf.Abs(size.y), Mathf.Abs(size.z)));
            }
        }

        public Material sharedMaterial { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    // Keeps its vertices, triangles and colours; bounds are those of the vertices once recalculated.
    public class Mesh : Object
    {
        Vector3[] verticesField = new Vector3[0];
        int[] trianglesField = new int[0];
        Color[] colorsField = new Color[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])verticesField.Clone(); }
            set { verticesField = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        public int[] triangles
        {
            get { return (int[])trianglesField.Clone(); }
            set { trianglesField = value == null ? new int[0] : (int[])value.Clone(); }
        }

        public Color[] colors
        {
            get { return (Color[])colorsField.Clone(); }
            // Any length is kept here, whereas Unity rejects a colour array whose length differs
            // from the vertex count.
            set { colorsField = value == null ? new Color[0] : (Color[])value.Clone(); }
        }

        public Bounds bounds { get; set; }

        /// <summary>
        /// Does nothing in this stub, whereas Unity marks the mesh for frequent updates.
        /// </summary>
        public void MarkDynamic() { }

        public void Clear()
        {
            verticesField = new Vector3[0];
            trianglesField = new int[0];
            colorsField = new Color[0];
        }

        public void RecalculateBounds()
        {
            if (verticesField.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Bounds b = new Bounds(verticesField[0], Vector3.zero);
            foreach (Vector3 v in verticesField) b.Encapsulate(v);
            bounds = b;
        }
    }

    public class MeshFilter : Component
    {
        internal Mesh meshField;

        // As in Unity, a filter without a mesh makes a new empty one when its mesh is read.
        public Mesh mesh
        {
            get
            {
                if (meshField == null) meshField = new Mesh();
                return meshField;
            }
            set { meshField = value; }
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        Shader(string name) { this.name = name; }

        public static Shader Find(string name)
        {
            Shader s;
            // Any name gives a shader, made on first request and reused after that, unlike Unity,
            // which returns null for a shader it cannot find.
            if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader(name);
            return s;
        }
    }

    public class Material : Object
    {
        public Color color { get; set; }
        public Shader shader { get; set; }

        public Material(Shader shader)
        {
            this.shader = shader;
            color = Color.white;
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; }

        public Camera() { orthographicSize = 5f; }

        public static Camera main
        {
            get
            {
                foreach (GameObject go in World.AllSceneObjects())
                {
                    if (go.tagField != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        // An orthographic camera looking down the Z axis: the screen centre is the camera's position.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * UnitsPerPixel, p.y + (position.y - Screen.height / 2f) * UnitsPerPixel, p.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3((position.x - p.x) / UnitsPerPixel + Screen.width / 2f, (position.y - p.y) / UnitsPerPixel + Screen.height / 2f, position.z - p.z);
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }

        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; set; }

        static Screen() { Reset(); }

        internal static void Reset()
        {
            width = 1280;
            height = 720;
            fullScreen = false;
        }

        /// <summary>
        /// The new size applies at once here, whereas Unity switches resolution only after the
        /// current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        // The modes of a plain 16:9 monitor.
        public static Resolution[] resolutions
        {
            get
            {
                return new[]
                {
                    new Resolution { width = 1280, height = 720, refreshRate = 60 },
                    new Resolution { width = 1600, height = 900, refreshRate = 60 },
                    new Resolution { width = 1920, height = 1080, refreshRate = 60 }
                };
            }
        }
    }

    public static class GUILayout
    {
        public static void Label(string text) { }
    }
}
