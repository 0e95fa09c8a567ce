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
            throw new NotImplementedException("issue 12");
        }
    }
}
