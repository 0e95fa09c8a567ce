/*
 * Fills the traps tab of the workshop palette with six bookmarks, each pairing a
 * WorkshopSelectorObject group with the hint shown for it.
 */
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// Traps tab of the tool palette.
    /// </summary>
    public class TrapsPanel : BookmarksPanel
    {
        public TrapsPanel(GameObject clip, WindowBase window)
            : base(clip, window)
        {
            // Bookmarks are added in call order, so this sequence sets their order in the panel;
            // traps have one more group than the other tabs, still with Template last.
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Active, HintWindow.HintMessageTidE.Trap_Active);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Timing, HintWindow.HintMessageTidE.Trap_Timing);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.HideBody, HintWindow.HintMessageTidE.Trap_HideBody);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Damage, HintWindow.HintMessageTidE.Trap_Damage);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Items, HintWindow.HintMessageTidE.Trap_Items);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Template, HintWindow.HintMessageTidE.Trap_Template);
        }
    }
}
