// Engine stand-in: plain replacement for Unity's Input and KeyCode; key and mouse state is fed by StandIn.Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Insert = 277,
        Home = 278,
        End = 279,
        PageUp = 280,
        PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> tapped = new HashSet<KeyCode>();
        static readonly Dictionary<string, KeyCode> names = new Dictionary<string, KeyCode>();

        static Input()
        {
            for (int i = 0; i < 26; i++) names[((char)('a' + i)).ToString()] = KeyCode.A + i;
            for (int i = 0; i < 10; i++)
            {
                names[i.ToString()] = KeyCode.Alpha0 + i;
                names["[" + i + "]"] = KeyCode.Keypad0 + i;
            }
            for (int i = 1; i <= 12; i++) names["f" + i] = KeyCode.F1 + (i - 1);
            for (int i = 0; i <= 6; i++) names["mouse " + i] = KeyCode.Mouse0 + i;
            names["backspace"] = KeyCode.Backspace;
            names["tab"] = KeyCode.Tab;
            names["return"] = KeyCode.Return;
            names["escape"] = KeyCode.Escape;
            names["space"] = KeyCode.Space;
            names["delete"] = KeyCode.Delete;
            names["enter"] = KeyCode.KeypadEnter;
            names["up"] = KeyCode.UpArrow;
            names["down"] = KeyCode.DownArrow;
            names["right"] = KeyCode.RightArrow;
            names["left"] = KeyCode.LeftArrow;
            names["insert"] = KeyCode.Insert;
            names["home"] = KeyCode.Home;
            names["end"] = KeyCode.End;
            names["page up"] = KeyCode.PageUp;
            names["page down"] = KeyCode.PageDown;
            names["right shift"] = KeyCode.RightShift;
            names["left shift"] = KeyCode.LeftShift;
            names["right ctrl"] = KeyCode.RightControl;
            names["left ctrl"] = KeyCode.LeftControl;
            names["right alt"] = KeyCode.RightAlt;
            names["left alt"] = KeyCode.LeftAlt;
        }

        static KeyCode Named(string name)
        {
            KeyCode key;
            if (name != null && names.TryGetValue(name.ToLowerInvariant(), out key)) return key;
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetKey(string name) { return GetKey(Named(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(Named(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(Named(name)); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        public static Vector3 mousePosition { get; internal set; }
        public static bool anyKey { get { return held.Count > 0; } }
        public static bool anyKeyDown { get { return down.Count > 0; } }

        public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }

        public static float GetAxisRaw(string axisName)
        {
            if (axisName == "Horizontal") return Axis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A);
            if (axisName == "Vertical") return Axis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);
            throw new ArgumentException("Input Axis " + axisName + " is not setup.");
        }

        static float Axis(KeyCode plus, KeyCode plusAlt, KeyCode minus, KeyCode minusAlt)
        {
            float v = 0f;
            if (held.Contains(plus) || held.Contains(plusAlt)) v += 1f;
            if (held.Contains(minus) || held.Contains(minusAlt)) v -= 1f;
            return v;
        }

        internal static void Press(KeyCode key)
        {
            Hold(key);
            tapped.Add(key);
        }

        internal static void Hold(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        internal static void Release(KeyCode key)
        {
            if (held.Remove(key)) up.Add(key);
        }

        // After a frame: "down" and "up" last one frame; a tapped key is released and reads as "up" in the next frame.
        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode key in tapped) Release(key);
            tapped.Clear();
        }

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            up.Clear();
            tapped.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
