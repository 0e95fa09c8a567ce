using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// Reports game events for analytics; this build writes them to the log.
    /// </summary>
    public static class GameAnalyticsController
    {
        public static void RestartGameEvent()
        {
            Debug.Log("Analytics: restart game");
        }

        public static void CompleteAchievementEvent(string achievementApiName)
        {
            Debug.Log("Analytics: complete achievement " + achievementApiName);
        }
    }
}
