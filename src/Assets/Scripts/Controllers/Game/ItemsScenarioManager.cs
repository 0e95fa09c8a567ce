/*
 * Holds two static progress flags for a level's scenario, shared by whatever code reads or sets
 * them during play.
 */
using System;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// Progress marks of the sky-scraper level's scenario.
    /// </summary>
    public class ItemsScenarioManager
    {
        public static bool HighScrapperPlayerReachedRoof;

        public static bool HighScrapperPlayerReachedFloor1;

        public static void SpawnKeyHighScrapperLift()
        {
            throw new NotImplementedException("level 25's scenario step: this build has no level 25, and nothing says where the key goes");
        }
    }
}
