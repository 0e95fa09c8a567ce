// Engine stand-in: the stand-in's own controls (not Unity API), used only by host/ and tests/.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace StandIn
{
    public static class Engine
    {
        const float DefaultFrameStep = 1f / 60f;

        // The unscaled duration of one frame.
        public static float FrameStep { get; set; }

        // Application.LoadLevel hands the level name here (at the end of the frame when called during one).
        public static Action<string> SceneLoader { get; set; }

        // Application.Quit calls this.
        public static Action QuitHandler { get; set; }

        // Application.OpenURL calls this after logging the URL.
        public static Action<string> OpenURLHandler { get; set; }

        static Engine() { FrameStep = DefaultFrameStep; }

        // Destroys everything (scene, DontDestroyOnLoad objects, prefab templates) and resets time, input, caches, the
        // random sequence (to seed 0, so that runs repeat) and handlers.
        public static void Reset()
        {
            UnityEngine.Random.InitState(0);
            World.Clear(true);
            Resources.ClearCache();
            PlayerPrefs.Invalidate();
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            AudioListener.Reset();
            Application.Reset();
            FrameStep = DefaultFrameStep;
            SceneLoader = null;
            QuitHandler = null;
            OpenURLHandler = null;
        }

        public static void SetPaths(string dataPath, string persistentDataPath)
        {
            Application.dataPath = dataPath;
            Application.persistentDataPath = persistentDataPath;
            Directory.CreateDirectory(persistentDataPath);
            Resources.ClearCache();
            PlayerPrefs.Invalidate();
        }

        // Runs whole frames: time, Start, FixedUpdate steps, Update, coroutines, LateUpdate, Destroy, key states.
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) World.Frame(FrameStep);
        }

        // Down (GetKeyDown and GetKey) during the next frame, then released.
        public static void PressKey(KeyCode key) { Input.Press(key); }

        public static void HoldKey(KeyCode key) { Input.Hold(key); }

        public static void ReleaseKey(KeyCode key) { Input.Release(key); }

        public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }

        // A one-frame click of the mouse button (0 left, 1 right, 2 middle).
        public static void PressMouse(int button) { Input.Press(KeyCode.Mouse0 + button); }

        // Destroys, now, every scene object not kept by DontDestroyOnLoad (running OnDisable/OnDestroy); prefab templates stay.
        public static void ClearScene() { World.Clear(false); }

        // Every live scene GameObject, roots each followed by their descendants, active or not; templates are not included.
        public static IEnumerable<GameObject> AllObjects() { return World.AllSceneObjects(); }
    }
}
