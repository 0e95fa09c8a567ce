using System.Collections.Generic;

namespace Assets.Scripts.Workshop.LevelManagement
{
    /// <summary>
    /// One NPC path or path step as the level file keeps it: its id, name, type, sound, dialog
    /// text and node names.
    /// </summary>
    public class WorkshopLevelTrackData
    {
        public int Id;
        public string Name;
        public WorkshopTrackData.TypeTrackE TypeTrack;
        public WorkshopTrackData.TypeSoundE TypeSound;
        public string Dialog;
        public List<string> Nodes = new List<string>();
    }
}
