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

        public override string ToString()
        {
            return m_AppId.ToString();
        }
    }

    public static class SteamAPI
    {
        static readonly System.Collections.Generic.List<System.Action> Pending = new System.Collections.Generic.List<System.Action>();

        public static bool Init()
        {
            return true;
        }

        // Delivers the callbacks of the calls made since the last run.
        public static void RunCallbacks()
        {
            var pending = Pending.ToArray();
            Pending.Clear();
            foreach (var callback in pending)
                callback();
        }

        // Drops the callbacks not yet delivered.
        public static void Shutdown()
        {
            Pending.Clear();
        }

        internal static void Queue(System.Action callback)
        {
            Pending.Add(callback);
        }
    }

    public struct CSteamID
    {
        public ulong m_SteamID;

        public CSteamID(ulong id)
        {
            m_SteamID = id;
        }

        public AccountID_t GetAccountID()
        {
            return new AccountID_t((uint)(m_SteamID & 0xFFFFFFFFUL));
        }

        public override string ToString()
        {
            return m_SteamID.ToString();
        }
    }

    public static class SteamUser
    {
        // The one local user.
        public static CSteamID GetSteamID()
        {
            return new CSteamID(76561197960265729UL);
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
