using System;
using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Game.SaveGame
{
    /// <summary>
    /// The campaign progress: which levels are open and the number of the level last started.
    /// </summary>
    [Serializable]
    public class SaveGameData
    {
        private List<LevelManager.Levels> _openLevels = new List<LevelManager.Levels>();

        public int CurrentLevelNum;

        public bool IsLevelOpen(LevelManager.Levels level)
        {
            return _openLevels.Contains(level);
        }

        public void OpenLevel(LevelManager.Levels level)
        {
            if (!_openLevels.Contains(level))
                _openLevels.Add(level);
        }

        public bool IsOpenCharacter(Controllers.Npc.NpcStatusData.PlayerTypeE character)
        {
            throw new NotImplementedException("issue 10");
        }

        public void OpenCharacter(Controllers.Npc.NpcStatusData.PlayerTypeE character)
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
