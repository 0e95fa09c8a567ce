// Stand-in for the GOG Galaxy SDK (namespace Galaxy.Api): one signed-in user; add-ons answer "not
// owned"; stats live in memory for the run.
using System.Collections.Generic;

namespace Galaxy.Api
{
    public static class GalaxyInstance
    {
        static readonly IApps AppsInterface = new IApps();
        static readonly IStats StatsInterface = new IStats();

        public static IApps Apps()
        {
            return AppsInterface;
        }

        public static IStats Stats()
        {
            return StatsInterface;
        }
    }

    public class IApps
    {
        // Only a test's own call may say that the add-ons are owned.
        public static bool DlcInstalledForTests;

        public bool IsDlcInstalled(ulong productID)
        {
            return DlcInstalledForTests;
        }
    }

    public class IStats
    {
        readonly Dictionary<string, int> _stats = new Dictionary<string, int>();

        public int GetStatInt(string name)
        {
            int value;
            _stats.TryGetValue(name, out value);
            return value;
        }

        public void SetStatInt(string name, int value)
        {
            _stats[name] = value;
        }

        public void ResetStatsAndAchievements()
        {
            _stats.Clear();
        }
    }
}
