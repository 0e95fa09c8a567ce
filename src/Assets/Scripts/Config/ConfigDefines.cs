/*
 * Sets up the standalone platform and device id, and gates start-up on a minimum build version.
 * CheckMinAssemblyVersion stores whether the build is outdated and, if it is, opens the store
 * page. WaitAssemblyVersion reports the inverse of that flag for callers to poll. All state is
 * static, so the Instance singleton carries none of its own.
 */
using UnityEngine;

namespace Assets.Scripts.Config
{
    public class ConfigDefines
    {
        private static readonly ConfigDefines instance = new ConfigDefines();

        public static ConfigDefines Instance
        {
            get
            {
                return instance;
            }
        }

        private ConfigDefines()
        {

        }

        public static void Init()
        {
            Config.IsLocal = false;
            Config.Platform = Config.PlatformType.Standalone;
            Config.DeviceId = SystemInfo.deviceUniqueIdentifier;
            Debug.Log("SystemInfo.deviceUniqueIdentifier " + SystemInfo.deviceUniqueIdentifier);
        }

        /// <summary>
        /// Run this only after both versions are set. With both at their default 0 the flag stays
        /// false. A build below the minimum opens its store page to update.
        /// </summary>
        public static void CheckMinAssemblyVersion()
        {
            _waitAssemblyVersion = Config.AssemblyVersion < Config.MinAssemblyVersion;
            if (_waitAssemblyVersion)
            {
                GotoStoreFromUpdate();
            }
        }

        /// <summary>
        /// Returns true when the build is not outdated. It also returns true before
        /// CheckMinAssemblyVersion has run, because the flag starts false.
        /// </summary>
        public static bool WaitAssemblyVersion()
        {
            return !_waitAssemblyVersion;
        }

        /// <summary>
        /// Store has no WebVk branch, so for WebVk the url stays empty and an empty string is
        /// passed to OpenURL.
        /// </summary>
        private static void GotoStoreFromUpdate()
        {
            var url = string.Empty;

            if (Config.Store == Config.StoreType.IOS)
            {
                url = Config.GamePageIos;
            }
            else if (Config.Store == Config.StoreType.GooglePlay)
            {
                url = Config.GamePageGoogleplay;
            }
            else if (Config.Store == Config.StoreType.Amazon)
            {
                url = Config.GamePageAmazon;
            }
            else if (Config.Store == Config.StoreType.WebKong)
            {
                url = Config.GamePageKong;
            }

            Application.OpenURL(url);
        }

        private static bool _waitAssemblyVersion;
    }
}
