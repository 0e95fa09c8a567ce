using System;
using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Game.SaveGame
{
    /// <summary>
    /// The campaign progress: which levels and bonus characters are open and the number of the
    /// level last started.
    /// </summary>
    [Serializable]
    public class SaveGameData
    {
        private List<LevelManager.Levels> _openLevels = new List<LevelManager.Levels>();
        private List<Controllers.Npc.NpcStatusData.PlayerTypeE> _openCharacters = new List<Controllers.Npc.NpcStatusData.PlayerTypeE>();

        public int CurrentLevelNum;

        /// <summary>
        /// The levels won open; Config.OpenLevels opens them all.
        /// </summary>
        public bool IsLevelOpen(LevelManager.Levels level)
        {
            return Config.Config.OpenLevels || _openLevels.Contains(level);
        }

        public void OpenLevel(LevelManager.Levels level)
        {
            if (!_openLevels.Contains(level))
                _openLevels.Add(level);
        }

        /// <summary>
        /// The bonus characters won through achievements; Config.OpenCharacters opens them all.
        /// </summary>
        public bool IsOpenCharacter(Controllers.Npc.NpcStatusData.PlayerTypeE character)
        {
            return Config.Config.OpenCharacters || _openCharacters.Contains(character);
        }

        /// <summary>
        /// Opens the character and writes the save, so it is still open at the next start.
        /// </summary>
        public void OpenCharacter(Controllers.Npc.NpcStatusData.PlayerTypeE character)
        {
            if (_openCharacters.Contains(character))
                return;
            _openCharacters.Add(character);
            SaveGameController.Instance.SaveGame();
        }
    }
}
