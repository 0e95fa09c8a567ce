using System;
using UnityEngine;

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
            _saveGameData = null;
            var path = Application.persistentDataPath + FileName;
            if (!System.IO.File.Exists(path))
                return;
            try
            {
                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (var file = System.IO.File.Open(path, System.IO.FileMode.Open))
                {
                    _saveGameData = (SaveGameData) bf.Deserialize(file);
                }
            }
            catch (Exception ex)
            {
                Debug.Log("load save exception " + ex);
            }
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
