namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The game's levels and the one being played.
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
    }
}
