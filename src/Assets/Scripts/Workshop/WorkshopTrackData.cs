using System.Collections.Generic;
using System.Linq;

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

        /// <summary>
        /// The full text of a dialog step; its Name is the text cut short.
        /// </summary>
        public string Dialog { get; private set; }

        public List<string> GetNodesNameList()
        {
            return NodesList.Select(e => e.Name).ToList();
        }

        public void SetDialog(string text)
        {
            Dialog = text;
        }
    }
}
