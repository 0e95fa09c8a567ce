using System;
using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Game.SaveGame
{
    /// <summary>
    /// The campaign progress: which levels are open.
    /// </summary>
    [Serializable]
    public class SaveGameData
    {
        private List<LevelManager.Levels> _openLevels = new List<LevelManager.Levels>();

        public bool IsLevelOpen(LevelManager.Levels level)
        {
            return _openLevels.Contains(level);
        }
    }
}
