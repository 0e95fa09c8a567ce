// Engine stand-in: the scene registry, the frame loop and message dispatch behind StandIn.Engine (not Unity API).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class World
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<GameObject> templates = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        static string pendingLevel;
        static bool inFrame;

        // ---- scene membership and hierarchy ----

        internal static void AddToScene(GameObject go)
        {
            foreach (GameObject g in Walk(new[] { go })) g.isAsset = false;
            roots.Add(go);
            Refresh(go);
        }

        internal static void AddTemplate(GameObject go) { templates.Add(go); }

        // The objects under 'starts', each followed by its descendants.
        internal static List<GameObject> Walk(IEnumerable<GameObject> starts)
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject go in starts) Collect(go, all);
            return all;
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, all);
        }

        internal static List<GameObject> AllSceneObjects()
        {
            List<GameObject> all = Walk(roots);
            all.RemoveAll(g => g.destroyed);
            return all;
        }

        // ---- lifecycle ----

        // Fires Awake/OnEnable/OnDisable on the objects under 'go' whose activeInHierarchy really changed.
        internal static void Refresh(GameObject go)
        {
            bool now = go.activeInHierarchy;
            if (now == go.activeCached) return;
            go.activeCached = now;
            foreach (Component c in go.components.ToArray())
            {
                if (go.activeInHierarchy != now) return;
                if (c.destroyed || !ReferenceEquals(c.owner, go)) continue;
                if (now) ComponentActivated(c);
                else ComponentDeactivated(c);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (ReferenceEquals(child.parentTransform, go.transform)) Refresh(child.gameObject);
        }

        internal static void ComponentActivated(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            if (!mb.awakened)
            {
                mb.awakened = true;
                behaviours.Add(mb);
                pendingStart.Add(mb);
                Messages.Invoke(mb, "Awake");
                if (mb.destroyed || !mb.owner.activeCached) return;
            }
            if (mb.enabledField && !mb.enableFired)
            {
                mb.enableFired = true;
                Messages.Invoke(mb, "OnEnable");
            }
        }

        static void ComponentDeactivated(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            if (mb.enableFired)
            {
                mb.enableFired = false;
                Messages.Invoke(mb, "OnDisable");
            }
            StopCoroutines(mb);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || !mb.awakened || mb.destroyed || !mb.owner.activeCached) return;
            if (mb.enabledField && !mb.enableFired)
            {
                mb.enableFired = true;
                Messages.Invoke(mb, "OnEnable");
            }
            else if (!mb.enabledField && mb.enableFired)
            {
                mb.enableFired = false;
                Messages.Invoke(mb, "OnDisable");
            }
        }

        // ---- destruction ----

        internal static void ScheduleDestroy(Object o, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, double>(o, Time.timeD + delay));
        }

        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            GameObject go = o as GameObject;
            Component c = o as Component;
            if (go != null) DestroyObject(go);
            else if (c is Transform) Debug.LogError("Destroying the Transform component is not allowed; destroy the GameObject instead.");
            else if (c != null) DestroyComponent(c);
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.enableFired)
                {
                    mb.enableFired = false;
                    Messages.Invoke(mb, "OnDisable");
                }
                if (mb.awakened) Messages.Invoke(mb, "OnDestroy");
                StopCoroutines(mb);
            }
            c.owner.components.Remove(c);
            c.destroyed = true;
        }

        static void DestroyObject(GameObject go)
        {
            if (go.dying) return;
            List<GameObject> all = Walk(new[] { go });
            foreach (GameObject g in all) g.dying = true;
            foreach (GameObject g in all)
            {
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.enableFired)
                    {
                        mb.enableFired = false;
                        Messages.Invoke(mb, "OnDisable");
                    }
                }
            }
            foreach (GameObject g in all)
            {
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.awakened && !mb.destroyed) Messages.Invoke(mb, "OnDestroy");
                }
            }
            Transform parent = go.transform.parentTransform;
            if (parent != null) parent.children.Remove(go.transform);
            else if (!roots.Remove(go)) templates.Remove(go);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                g.activeCached = false;
                foreach (Component c in g.components)
                {
                    c.destroyed = true;
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) StopCoroutines(mb);
                }
            }
        }

        // ---- scene clearing ----

        internal static void Clear(bool everything)
        {
            foreach (GameObject go in roots.ToArray())
                if (everything || !go.keepOnLoad) DestroyNow(go);
            if (!everything) return;
            foreach (GameObject go in templates.ToArray()) DestroyNow(go);
            roots.Clear();
            templates.Clear();
            behaviours.Clear();
            pendingStart.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            pendingLevel = null;
        }

        // ---- the frame ----

        internal static void Frame(float step)
        {
            if (inFrame) throw new InvalidOperationException("Engine.Step cannot be called from inside a frame.");
            inFrame = true;
            try
            {
                Time.BeginFrame(step);
                RunStarts();
                // Every fixed step that fits into the elapsed time runs in this frame, so one
                // large step runs many FixedUpdates. Unity caps each frame's delta at
                // Time.maximumDeltaTime, and this loop has no such cap.
                while (Time.fixedTimeD + Time.fixedDeltaTime <= Time.timeD)
                {
                    Time.fixedTimeD += Time.fixedDeltaTime;
                    Time.inFixedStep = true;
                    try
                    {
                        CallAll("FixedUpdate");
                    }
                    finally
                    {
                        Time.inFixedStep = false;
                    }
                }
                CallAll("Update");
                RunCoroutines();
                CallAll("LateUpdate");
                RunDestroys();
            }
            finally
            {
                inFrame = false;
            }
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Application.HandOverLevel(level);
            }
            Input.EndFrame();
        }

        // A level asked for during a frame is handed over at its end, as Unity loads it after the frame.
        internal static bool DeferLevel(string level)
        {
            if (!inFrame) return false;
            pendingLevel = level;
            return true;
        }

        static void RunStarts()
        {
            behaviours.RemoveAll(b => b.destroyed);
            MonoBehaviour[] due = pendingStart.ToArray();
            pendingStart.Clear();
            foreach (MonoBehaviour mb in due)
            {
                if (mb.destroyed) continue;
                if (!mb.enabledField || !mb.owner.activeCached)
                {
                    pendingStart.Add(mb);
                    continue;
                }
                mb.started = true;
                IEnumerator routine = Messages.Invoke(mb, "Start") as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
        }

        static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && !mb.destroyed && mb.enabledField && mb.owner.activeCached) Messages.Invoke(mb, message);
        }

        static void RunDestroys()
        {
            List<Object> due = new List<Object>();
            pendingDestroys.RemoveAll(p =>
            {
                if (p.Value > Time.timeD) return false;
                due.Add(p.Key);
                return true;
            });
            foreach (Object o in due) DestroyNow(o);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (!mb.owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(mb, routine);
            coroutines.Add(co);
            co.Advance();
            return co;
        }

        static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in coroutines)
                if (ReferenceEquals(co.owner, mb)) co.done = true;
        }

        // A coroutine waiting on another one goes on as soon as that one ends.
        internal static void WakeWaiters(Coroutine finished)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && ReferenceEquals(co.waitingOn, finished)) co.Advance();
        }

        static void RunCoroutines()
        {
            coroutines.RemoveAll(c => c.done);
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.IsReady()) co.Advance();
        }
    }

    // Finds messages (Awake, Update, SendMessage targets, ...) by name with reflection, private ones and base classes' too.
    internal static class Messages
    {
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        static MethodInfo[] Methods(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!cache.TryGetValue(type, out byName)) cache[type] = byName = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] found;
            if (byName.TryGetValue(name, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
            }
            byName[name] = found = list.ToArray();
            return found;
        }

        internal static MethodInfo Find(Type type, string name, int parameterCount)
        {
            foreach (MethodInfo m in Methods(type, name))
                if (m.GetParameters().Length == parameterCount) return m;
            return null;
        }

        internal static object Invoke(MonoBehaviour target, string name)
        {
            MethodInfo m = Find(target.GetType(), name, 0);
            return m == null ? null : Call(target, m, null);
        }

        // An exception thrown by the message is logged, as Unity does, and the caller goes on.
        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        internal static bool Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            if (go.activeInHierarchy)
            {
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.destroyed) continue;
                    MethodInfo withValue = hasValue ? Find(mb.GetType(), name, 1) : null;
                    if (withValue != null && Accepts(withValue.GetParameters()[0].ParameterType, value))
                    {
                        received = true;
                        Call(mb, withValue, new[] { value });
                        continue;
                    }
                    MethodInfo plain = Find(mb.GetType(), name, 0);
                    if (plain == null) continue;
                    received = true;
                    Call(mb, plain, null);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
            return received;
        }

        static bool Accepts(Type parameterType, object value)
        {
            return value == null ? !parameterType.IsValueType : parameterType.IsInstanceOfType(value);
        }
    }
}
