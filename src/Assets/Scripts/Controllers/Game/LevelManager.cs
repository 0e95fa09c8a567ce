using Assets.Scripts.Workshop.LevelManagement;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The game's levels and the one being played. A level's scene has the level's name.
    /// </summary>
    public class LevelManager
    {
        public enum Levels
        {
            Lvl01,
            Lvl02Roof,
            Lvl02Neon,
            Lvl03Rancho,
            Lvl04SawmillP,
            Lvl05Vegas,
            DevLvl06Yacht,
            DevLvl07Miami,
            DLC2SkyScrapper,
            OpenAirWorkshop
        }

        public static Levels Level;

        /// <summary>
        /// Frames the level objective stays at full alpha before it fades out: 3 seconds at 60
        /// frames a second, long enough to read a typed-out goal.
        /// </summary>
        public static int LevelObjectiveHideDelay = 180;

        /// <summary>
        /// The level's number, counted from 1 in the order of Levels.
        /// </summary>
        public static int GetLevelNum(Levels level)
        {
            return (int)level + 1;
        }

        /// <summary>
        /// The workshop level last loaded; the workshop editor opens with it.
        /// </summary>
        public static WorkshopLevelData LastLoadedData;
    }
}
