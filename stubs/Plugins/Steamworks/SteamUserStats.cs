// Stand-in for the Steamworks.NET user stats and achievements API and its callbacks: one local user whose stats and
// achievements live in memory; results come back as callbacks when SteamAPI.RunCallbacks runs.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultFail = 2,
        k_EResultInvalidParam = 8,
        k_EResultFileNotFound = 9
    }

    public struct CGameID
    {
        readonly ulong _id;

        public CGameID(AppId_t appId)
        {
            _id = appId.m_AppId;
        }

        public static explicit operator ulong(CGameID id)
        {
            return id._id;
        }
    }

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public class Callback<T>
    {
        public delegate void DispatchDelegate(T param);

        /// <summary>
        /// Callbacks stay registered for good, because this stub has no Unregister or Dispose,
        /// unlike the Steamworks.NET Callback.
        /// </summary>
        static readonly List<Callback<T>> Registered = new List<Callback<T>>();

        readonly DispatchDelegate _func;

        Callback(DispatchDelegate func)
        {
            _func = func;
        }

        public static Callback<T> Create(DispatchDelegate func)
        {
            var callback = new Callback<T>(func);
            Registered.Add(callback);
            return callback;
        }

        internal static void Post(T param)
        {
            SteamAPI.Queue(() =>
            {
                foreach (var callback in Registered.ToArray())
                    callback._func(param);
            });
        }
    }

    public static class SteamUtils
    {
        // The stand-in's own application id.
        public static AppId_t GetAppID()
        {
            return new AppId_t(480);
        }
    }

    public static class SteamUserStats
    {
        static readonly Dictionary<string, int> Stats = new Dictionary<string, int>();
        static readonly Dictionary<string, bool> Achievements = new Dictionary<string, bool>();

        static ulong GameId
        {
            get { return (ulong)new CGameID(SteamUtils.GetAppID()); }
        }

        public static bool RequestCurrentStats()
        {
            Callback<UserStatsReceived_t>.Post(new UserStatsReceived_t { m_nGameID = GameId, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool ResetAllStats(bool bAchievementsToo)
        {
            Stats.Clear();
            if (bAchievementsToo)
                Achievements.Clear();
            return true;
        }

        // The result a store reports; a test sets k_EResultInvalidParam for a store that broke a stat's constraint.
        public static EResult StoreResultForTests = EResult.k_EResultOK;

        public static bool StoreStats()
        {
            Callback<UserStatsStored_t>.Post(new UserStatsStored_t { m_nGameID = GameId, m_eResult = StoreResultForTests });
            return true;
        }

        /// <summary>
        /// Steamworks returns false for a stat that is not defined, but this stub returns true and
        /// gives 0 for any unknown name.
        /// </summary>
        public static bool GetStat(string pchName, out int pData)
        {
            Stats.TryGetValue(pchName, out pData);
            return true;
        }

        public static bool SetStat(string pchName, int nData)
        {
            Stats[pchName] = nData;
            return true;
        }

        /// <summary>
        /// Likewise, an unknown achievement gives true and not achieved here, where Steamworks
        /// returns false.
        /// </summary>
        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            Achievements.TryGetValue(pchName, out pbAchieved);
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            Achievements[pchName] = true;
            // Steam reports UserAchievementStored_t only after StoreStats, but this stub posts it
            // at once.
            Callback<UserAchievementStored_t>.Post(new UserAchievementStored_t { m_nGameID = GameId, m_rgchAchievementName = pchName });
            return true;
        }

        // The achievement's API name stands for its display name and description.
        public static string GetAchievementDisplayAttribute(string pchName, string pchKey)
        {
            return pchName;
        }
    }
}
