// Stand-in for the Steamworks.NET API: one local user; purchases and DLC answer "not owned".
using UnityEngine;

namespace Steamworks
{
    public struct AppId_t
    {
        public uint m_AppId;

        public AppId_t(uint value)
        {
            m_AppId = value;
        }
    }

    public static class SteamAPI
    {
        public static bool Init()
        {
            return true;
        }
    }

    public static class SteamApps
    {
        // Ownership is never granted by the stand-in itself; only a test may set it.
        public static bool DlcInstalledForTests;

        public static bool BIsDlcInstalled(AppId_t appId)
        {
            return DlcInstalledForTests;
        }
    }

    public static class SteamFriends
    {
        public static void ActivateGameOverlayToWebPage(string url)
        {
            Debug.Log("Steam overlay: " + url);
        }
    }
}
