/*
 * Fills the furniture tab of the workshop palette with five bookmarks, each pairing a
 * WorkshopSelectorObject group with the hint shown for it.
 */
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// Furniture tab of the tool palette.
    /// </summary>
    public class FurniturePanel : BookmarksPanel
    {
        public FurniturePanel(GameObject clip, WindowBase window)
            : base(clip, window)
        {
            // Bookmarks are added in call order, so this order is the order of the tabs' entries;
            // Template comes last, as in the people and traps tabs.
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Decor, HintWindow.HintMessageTidE.Furniture_Decor);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Furniture, HintWindow.HintMessageTidE.Furniture_Furniture);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Equipment, HintWindow.HintMessageTidE.Furniture_Equipment);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Backyard, HintWindow.HintMessageTidE.Furniture_Backyard);
            AddBookmark(WorkshopSelectorObject.TypeGroupE.Template, HintWindow.HintMessageTidE.Furniture_Template);
        }
    }
}
