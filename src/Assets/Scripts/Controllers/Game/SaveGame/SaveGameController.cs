using Assets.Scripts.Core.DataFiles;

namespace Assets.Scripts.Controllers.Game.SaveGame
{
    /// <summary>
    /// Holds the campaign save, kept with BinaryFormatter in saveGame.data under
    /// persistentDataPath.
    /// </summary>
    public class SaveGameController
    {
        private const string FileName = "/saveGame.data";

        public static readonly SaveGameController Instance = new SaveGameController();

        private SaveGameData _saveGameData;

        private SaveGameController()
        {
        }

        /// <summary>
        /// Reads the save file; with no file, or one that cannot be read, there is no save.
        /// </summary>
        public void LoadSaveGame()
        {
            _saveGameData = DataFile.Load<SaveGameData>(FileName);
        }

        /// <summary>
        /// Replaces the save with a new campaign in which the first level of the classic campaign and
        /// of the add-on are open, and writes it.
        /// </summary>
        public void CreateSaveGame()
        {
            _saveGameData = new SaveGameData();
            _saveGameData.OpenLevel(LevelManager.Levels.Lvl01);
            _saveGameData.OpenLevel(LevelManager.Levels.DLC2SkyScrapper);
            SaveGame();
        }

        public void SaveGame()
        {
            DataFile.Save(FileName, _saveGameData);
        }

        public bool SaveGameDataExists()
        {
            return _saveGameData != null;
        }

        public SaveGameData GetSaveGameData()
        {
            return _saveGameData;
        }
    }
}
