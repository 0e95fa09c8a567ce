using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The state of the game being played: single player or local co-op, the level and its
    /// interface container, and whether the level is won or lost.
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

        public GameObject GuiContainer;

        public int currentLevelNum;

        public bool IsWinGame;

        public bool IsLoosedGame;
    }
}
