// Engine stand-in: plain replacements for Unity's Application and SystemInfo; level loading, quitting and URLs go to StandIn.Engine's handlers.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using StandIn;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static string dataPath { get; internal set; }
        public static string persistentDataPath { get; internal set; }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// This is fixed at English here, whereas Unity reports the operating system's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }

        public static string loadedLevelName { get; private set; }

        static Application()
        {
            dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
            // This is a shared temp folder here, unlike Unity's folder for each company and
            // product.
            persistentDataPath = Path.Combine(Path.GetTempPath(), "standin-persistent");
            Reset();
        }

        internal static void Reset()
        {
            loadedLevelName = string.Empty;
            targetFrameRate = -1;
            runInBackground = false;
        }

        public static void LoadLevel(string name)
        {
            if (Engine.SceneLoader == null)
            {
                Debug.Log("LoadLevel: " + name + " (no scene loader set)");
                return;
            }
            if (!World.DeferLevel(name)) HandOverLevel(name);
        }

        internal static void HandOverLevel(string name)
        {
            loadedLevelName = name;
            if (Engine.SceneLoader != null) Engine.SceneLoader(name);
        }

        public static void Quit()
        {
            if (Engine.QuitHandler == null) Debug.Log("Application.Quit");
            else Engine.QuitHandler();
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
            if (Engine.OpenURLHandler != null) Engine.OpenURLHandler(url);
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                using (SHA1 sha = SHA1.Create())
                {
                    // Unity derives this from the device's hardware, but this stub hashes the
                    // machine name alone, so machines that share a name share an id.
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                    return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
                }
            }
        }
    }
}
