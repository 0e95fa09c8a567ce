namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The state of the game being played: single player or local co-op, and whether it is a
    /// workshop level.
    /// </summary>
    public class GameController
    {
        public enum GameTypeE
        {
            SinglePlayer,
            LocalCoop
        }

        public static readonly GameController Instance = new GameController();

        public GameTypeE GameType { get; set; }

        public bool IsWorkshop;
    }
}
