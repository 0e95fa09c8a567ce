/*
 * Fills the people tab of the workshop palette with five bookmarks, each pairing a
 * WorkshopSelectorObject group with the hint shown for it.
 */
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// People tab of the tool palette.
    /// </summary>
    public class PeoplePanel : BookmarksPanel
    {
        public PeoplePanel(GameObject clip, WindowBase window)
            : base(clip, window)
        {
            // Bookmarks are added in call order, so this sequence sets their order in the panel,
            // with Template last.
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Nodes, HintWindow.HintMessageTidE.People_Nodes);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Special, HintWindow.HintMessageTidE.People_Specil);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Crowd, HintWindow.HintMessageTidE.People_Crowd);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Animals, HintWindow.HintMessageTidE.People_Animals);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Template, HintWindow.HintMessageTidE.People_Template);
        }
    }
}
