using System.Collections.Generic;
using Assets.Scripts.Controllers.Game;

namespace Assets.Scripts.Workshop.LevelManagement
{
    /// <summary>
    /// A workshop level as its file keeps it: title, description, background, placed items and
    /// NPC paths.
    /// </summary>
    public class WorkshopLevelData
    {
        public string Title;
        public string Description;
        public LevelManager.Levels Background;
        public List<WorkshopLevelItemData> Items = new List<WorkshopLevelItemData>();
        public List<WorkshopLevelTrackData> Tracks = new List<WorkshopLevelTrackData>();
    }
}
