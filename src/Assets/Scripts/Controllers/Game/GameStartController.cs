using App.View;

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
            if (SaveGame.SaveGameController.Instance.SaveGameDataExists())
                Gui.TitleScrn.rewriteSaveGamePopUp.Show();
            else
                CreateSaveGameAndStartNewGame();
        }

        /// <summary>
        /// Writes a new save and opens the board on the classic campaign.
        /// </summary>
        public void CreateSaveGameAndStartNewGame()
        {
            SaveGame.SaveGameController.Instance.CreateSaveGame();
            GameController.Instance.GameType = GameController.GameTypeE.SinglePlayer;
            BoardSceeen.currentContent = BoardSceeen.BoardScreenContentE.MainContent;
            Gui.ShowScreen(Gui.ScreenType.BoardSceeen, null, true, false, false);
        }
    }
}
