using System;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// Starts a new campaign, asking first when a save would be overwritten.
    /// </summary>
    public class GameStartController
    {
        public static readonly GameStartController Instance = new GameStartController();

        public void CheckSavegameAndStartNewGame()
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
