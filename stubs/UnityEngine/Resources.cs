// Engine stand-in: plain replacement for Unity's Resources and TextAsset, reading files under Application.dataPath + "/Resources/" (prefabs are text files, see Prefab).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; private set; }
        public byte[] bytes { get; private set; }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            this.bytes = bytes;
            text = new UTF8Encoding(false).GetString(bytes);
            if (text.Length > 0 && text[0] == '\uFEFF') text = text.Substring(1);
        }
    }

    public static class Resources
    {
        // The first extension found wins when no type is asked for.
        static readonly string[] extensions = { ".prefab", ".txt", ".json", ".xml", ".bytes", ".png", ".jpg", ".wav", ".ogg", ".mp3", ".mat", ".asset" };
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        internal static void ClearCache() { cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string ext in extensions)
            {
                string file = Locate(path + ext, false);
                if (file == null) continue;
                Object asset = AsType(LoadFile(file, systemTypeInstance), systemTypeInstance);
                if (asset != null) return asset;
            }
            return null;
        }

        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            // Only a folder is looked up, so a path naming a single asset gives an empty array
            // here, unlike Unity, which returns that asset.
            string dir = Locate(path, true);
            if (dir == null) return new Object[0];
            List<Object> found = new List<Object>();
            string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (!extensions.Contains(Path.GetExtension(file).ToLowerInvariant())) continue;
                Object asset = AsType(LoadFile(file, systemTypeInstance), systemTypeInstance);
                if (asset != null) found.Add(asset);
            }
            return found.ToArray();
        }

        // A prefab asked for by one of its root's component types gives that component, as in Unity.
        static Object AsType(Object asset, Type type)
        {
            if (type.IsInstanceOfType(asset)) return asset;
            GameObject go = asset as GameObject;
            return go != null && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
        }

        // Resolves a path under Resources/ segment by segment; as in Unity, letter case does not matter.
        static string Locate(string path, bool directory)
        {
            string current = Root;
            string[] parts = path.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                if (!Directory.Exists(current)) return null;
                bool last = i == parts.Length - 1;
                string exact = Path.Combine(current, parts[i]);
                bool wantDirectory = !last || directory;
                if (wantDirectory ? Directory.Exists(exact) : File.Exists(exact))
                {
                    current = exact;
                    continue;
                }
                IEnumerable<string> entries = wantDirectory ? Directory.GetDirectories(current) : Directory.GetFiles(current);
                string match = entries.FirstOrDefault(e => string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase));
                if (match == null) return null;
                current = match;
            }
            return current;
        }

        // A ".asset" file is a data asset of the type asked for (a ScriptableObject), named after the file.
        static Object LoadFile(string file, Type type)
        {
            Object asset;
            if (cache.TryGetValue(file, out asset) && !Object.IsNull(asset)) return asset;
            string name = Path.GetFileNameWithoutExtension(file);
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".prefab":
                    asset = Prefab.Parse(file);
                    break;
                case ".png":
                case ".jpg":
                    // The image is not read, so the texture's width and height are 0, whereas
                    // Unity gives it the image's size.
                    asset = new Texture2D(0, 0) { name = name };
                    break;
                case ".wav":
                case ".ogg":
                case ".mp3":
                    // The clip is made from the file name alone, and the sound data in the file is
                    // not read.
                    asset = new AudioClip(name, 0f);
                    break;
                case ".mat":
                    // The file's contents are not read, so every material gets the shader found
                    // under "Default" and a white colour, while Unity keeps the shader and
                    // properties saved in the file.
                    asset = new Material(Shader.Find("Default")) { name = name };
                    break;
                case ".asset":
                    // Unlike Unity, the saved field values are not read, so the instance keeps its
                    // defaults, and a request for a type that is not a ScriptableObject, plain
                    // Object included, gives null.
                    if (!typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract) return null;
                    asset = ScriptableObject.CreateInstance(type);
                    asset.name = name;
                    break;
                default:
                    asset = new TextAsset(name, File.ReadAllBytes(file));
                    break;
            }
            cache[file] = asset;
            return asset;
        }
    }

    // Reads the text prefab format: one GameObject a line, two spaces of indent per level,
    // "Name [inactive] [layer=9] : Component, Component(field=value; field=value)".
    // A field of a serialized class inside the component is named by its path (EmmData.Duration); a vector
    // is written "(x, y)" or "(x, y, z)", a Color32 "(r, g, b, a)"; an array or list takes its items separated by commas; a field
    // holding an engine object (a prefab, or a component on a prefab's root) takes its Resources path.
    // An instance of a serialized class (an array item, say) is written "(field=value, field=value)".
    internal static class Prefab
    {
        static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

        internal static GameObject Parse(string file)
        {
            string[] lines = File.ReadAllLines(file);
            List<GameObject> stack = new List<GameObject>();
            GameObject root = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd();
                if (line.Trim().Length == 0) continue;
                int spaces = line.Length - line.TrimStart(' ').Length;
                int depth = spaces / 2;
                if (spaces % 2 != 0 || line[spaces] == '\t') throw Error(file, i, "indent with two spaces a level");
                if (root == null ? depth != 0 : depth < 1 || depth > stack.Count)
                    throw Error(file, i, root == null ? "the first line must be the root, without indent" : "wrong indent (one root per prefab, one level deeper at most)");
                string text = line.Substring(spaces);
                string components = null;
                int sep = text.IndexOf(" : ", StringComparison.Ordinal);
                if (sep >= 0)
                {
                    components = text.Substring(sep + 3);
                    text = text.Substring(0, sep);
                }
                text = text.Trim();
                bool inactive = false;
                int layer = 0;
                while (text.EndsWith("]", StringComparison.Ordinal))
                {
                    int open = text.LastIndexOf('[');
                    string flag = open < 0 ? string.Empty : text.Substring(open + 1, text.Length - open - 2);
                    if (flag == "inactive") inactive = true;
                    else if (flag.StartsWith("layer=", StringComparison.Ordinal)) layer = int.Parse(flag.Substring("layer=".Length));
                    else throw Error(file, i, "unknown flag '" + text + "'");
                    text = text.Substring(0, open).TrimEnd();
                }
                GameObject go = new GameObject(text, true);
                go.activeSelfField = !inactive;
                go.layer = layer;
                if (root == null) root = go;
                else go.transform.AttachTo(stack[depth - 1].transform);
                stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
                if (components != null)
                    foreach (string spec in SplitTopLevel(components, ',')) AddComponent(go, spec.Trim(), file, i);
            }
            if (root == null) throw Error(file, 0, "the prefab is empty");
            World.AddTemplate(root);
            return root;
        }

        static Exception Error(string file, int lineIndex, string message)
        {
            return new FormatException(file + ":" + (lineIndex + 1) + ": " + message);
        }

        static List<string> SplitTopLevel(string text, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (text[i] == separator && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        static void AddComponent(GameObject go, string spec, string file, int line)
        {
            string typeName = spec, args = null;
            int open = spec.IndexOf('(');
            if (open >= 0)
            {
                if (!spec.EndsWith(")")) throw Error(file, line, "missing ')' in '" + spec + "'");
                typeName = spec.Substring(0, open).Trim();
                args = spec.Substring(open + 1, spec.Length - open - 2);
            }
            Type type = FindComponentType(typeName, file, line);
            Component c = type == typeof(Transform) ? go.transform : go.GetComponent(type);
            if (c == null || c.GetType() != type) c = go.AddComponent(type);
            if (args == null) return;
            foreach (string assignment in args.Split(';'))
            {
                if (assignment.Trim().Length == 0) continue;
                int eq = assignment.IndexOf('=');
                if (eq < 0) throw Error(file, line, "expected field=value in '" + assignment.Trim() + "'");
                SetMember(c, assignment.Substring(0, eq).Trim(), assignment.Substring(eq + 1).Trim(), file, line);
            }
        }

        static void SetMember(Component c, string member, string value, string file, int line)
        {
            object target = c;
            string[] path = member.Split('.');
            for (int i = 0; i < path.Length - 1; i++)
            {
                FieldInfo f = target.GetType().GetField(path[i], BindingFlags.Public | BindingFlags.Instance);
                if (f == null || f.FieldType.IsValueType) throw Error(file, line, target.GetType().Name + " has no public field of a class type '" + path[i] + "'");
                object inner = f.GetValue(target);
                if (inner == null)
                {
                    inner = Activator.CreateInstance(f.FieldType, true);
                    f.SetValue(target, inner);
                }
                target = inner;
            }
            member = path[path.Length - 1];
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    f.SetValue(target, Convert(value, f.FieldType, file, line));
                    return;
                }
                PropertyInfo p = t.GetProperty(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetSetMethod() != null)
                {
                    p.SetValue(target, Convert(value, p.PropertyType, file, line), null);
                    return;
                }
            }
            throw Error(file, line, target.GetType().Name + " has no public field or settable property '" + member + "'");
        }

        static object Convert(string value, Type type, string file, int line)
        {
            if (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                List<string> items = SplitTopLevel(value, ',');
                IList list = type.IsArray ? (IList)Array.CreateInstance(itemType, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++)
                {
                    object item = Convert(items[i].Trim(), itemType, file, line);
                    if (type.IsArray) list[i] = item;
                    else list.Add(item);
                }
                return list;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                Object asset = Resources.Load(value, type);
                if (asset == null) throw Error(file, line, "no " + type.Name + " at Resources path '" + value + "'");
                return asset;
            }
            if (type.IsClass && type != typeof(string) && type.IsSerializable)
            {
                if (!value.StartsWith("(") || !value.EndsWith(")")) throw Error(file, line, "write a " + type.Name + " as (field=value, field=value)");
                object item = Activator.CreateInstance(type, true);
                foreach (string assignment in SplitTopLevel(value.Substring(1, value.Length - 2), ','))
                {
                    int eq = assignment.IndexOf('=');
                    FieldInfo f = eq < 0 ? null : type.GetField(assignment.Substring(0, eq).Trim(), BindingFlags.Public | BindingFlags.Instance);
                    if (f == null) throw Error(file, line, type.Name + " has no public field for '" + assignment.Trim() + "'");
                    f.SetValue(item, Convert(assignment.Substring(eq + 1).Trim(), f.FieldType, file, line));
                }
                return item;
            }
            try
            {
                if (type == typeof(string)) return value;
                if (type.IsEnum) return Enum.Parse(type, value);
                if (type == typeof(bool)) return bool.Parse(value);
                if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color32))
                {
                    if (!value.StartsWith("(") || !value.EndsWith(")")) throw new FormatException("write a vector as (x, y) or (x, y, z), a colour as (r, g, b, a)");
                    float[] n = value.Substring(1, value.Length - 2).Split(',').Select(e => float.Parse(e, CultureInfo.InvariantCulture)).ToArray();
                    if (n.Length != (type == typeof(Vector2) ? 2 : type == typeof(Vector3) ? 3 : 4)) throw new FormatException("wrong number of components");
                    if (type == typeof(Color32)) return new Color32(checked((byte)n[0]), checked((byte)n[1]), checked((byte)n[2]), checked((byte)n[3]));
                    return type == typeof(Vector2) ? (object)new Vector2(n[0], n[1]) : new Vector3(n[0], n[1], n[2]);
                }
            }
            catch (Exception e)
            {
                throw Error(file, line, "cannot read '" + value + "' as " + type.Name + ": " + e.Message);
            }
            throw Error(file, line, type.Name + " is not a type a prefab line can set (string, number, bool, enum, vector, array or list, engine object, serialized class)");
        }

        // Component types are looked up by simple (or full) name in the loaded assemblies that use the engine;
        // the game's own assembly wins over plug-ins, and plug-ins over the engine.
        static Type FindComponentType(string name, string file, int line)
        {
            Type type;
            if (componentTypes.TryGetValue(name, out type)) return type;
            type = Search(name, file, line);
            if (type == null)
            {
                LoadReferencedAssemblies();
                type = Search(name, file, line);
            }
            if (type == null) throw Error(file, line, "unknown component type '" + name + "'");
            componentTypes[name] = type;
            return type;
        }

        static Type Search(string name, string file, int line)
        {
            List<Type> best = new List<Type>();
            int bestRank = int.MaxValue;
            foreach (Assembly a in EngineAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                int rank = a.GetName().Name == "Assembly-CSharp" ? 0 : a.GetName().Name == "Plugins" ? 1 : a == typeof(Component).Assembly ? 2 : 3;
                foreach (Type t in types)
                {
                    if (t == null || (t.Name != name && t.FullName != name) || !typeof(Component).IsAssignableFrom(t) || t.IsAbstract) continue;
                    if (rank < bestRank)
                    {
                        best.Clear();
                        bestRank = rank;
                    }
                    if (rank == bestRank) best.Add(t);
                }
            }
            if (best.Count > 1) throw Error(file, line, "component type '" + name + "' is ambiguous (" + string.Join(", ", best.Select(t => t.FullName)) + "); write its full name");
            return best.Count == 1 ? best[0] : null;
        }

        static IEnumerable<Assembly> EngineAssemblies()
        {
            Assembly engine = typeof(Component).Assembly;
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => a == engine || a.GetReferencedAssemblies().Any(n => n.Name == engine.GetName().Name));
        }

        // Assemblies referenced but not loaded yet (e.g. Plugins before any of its types was touched).
        static void LoadReferencedAssemblies()
        {
            HashSet<string> loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            foreach (Assembly a in EngineAssemblies().ToArray())
            {
                foreach (AssemblyName n in a.GetReferencedAssemblies())
                {
                    if (loaded.Contains(n.Name)) continue;
                    try
                    {
                        Assembly.Load(n);
                        loaded.Add(n.Name);
                    }
                    catch (Exception)
                    {
                        loaded.Add(n.Name);
                    }
                }
            }
        }
    }
}
