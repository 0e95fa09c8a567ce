using System;
using System.Collections.Generic;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// A stored NPC path or path step: its nodes, or a command or dialog.
    /// </summary>
    public class WorkshopTrackData
    {
        public enum TypeTrackE
        {
            Track,
            Node,
            Dialog,
            DialogCommand,
            Pause1,
            Pause5,
            Pause10,
            FlipLeft,
            FlipRight
        }

        public enum TypeSoundE
        {
            Stilly,
            Loud
        }

        public int Id;
        public string Name { get; set; }
        public TypeTrackE TypeTrack { get; set; }
        public TypeSoundE TypeSound { get; set; }
        public List<WorkshopNodeData> NodesList = new List<WorkshopNodeData>();

        public List<string> GetNodesNameList()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetDialog(string text)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
