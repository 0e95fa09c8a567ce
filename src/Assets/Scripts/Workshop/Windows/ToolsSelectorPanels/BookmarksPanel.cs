using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// A tab of the tool palette whose bookmark buttons, one a group of tools, fill the window's
    /// grid with their group, as on the construction tab. The tab reopens on its first bookmark.
    /// </summary>
    public abstract class BookmarksPanel : PanelBase
    {
        private readonly Dictionary<WorkshopSelectorObject.TypeGroupE, ButtonBase> _buttons = new Dictionary<WorkshopSelectorObject.TypeGroupE, ButtonBase>();
        private WorkshopSelectorObject.TypeGroupE _firstBookmark;
        private Color _colorLabel = Color.white;

        protected BookmarksPanel(GameObject clip, WindowBase window)
            : base(clip, window)
        {
        }

        /// <summary>
        /// The button of the child named after the group; its hover shows the bookmark's hint.
        /// </summary>
        protected void AddBookmark(WorkshopSelectorObject.TypeGroupE group, HintWindow.HintMessageTidE hint)
        {
            var button = AddButton(GOManager.GetChildByName(Clip.gameObject, group.ToString()).GetComponent<UIButton>(), () => ChangeBookmark(group));
            button.SetHoverEnter(() => WindowsController.Instance.HintWindow.ShowHint(hint));
            button.SetHoverExit(() => WindowsController.Instance.HintWindow.HideHint());
            button.SetLabel(Lang.Transl(group.ToString()).ToUpper());
            if (_buttons.Count == 0)
                _firstBookmark = group;
            _buttons[group] = button;
        }

        /// <summary>
        /// Refills the window's grid with the bookmark's items, sorted by name length, then by name.
        /// Template adds nothing, as on the construction tab.
        /// </summary>
        private void ChangeBookmark(WorkshopSelectorObject.TypeGroupE bookmark)
        {
            ApplyButtonsLock(bookmark);

            var window = WindowsController.Instance.ToolSelectorWindow;
            window.ResetItems();

            var filteredList = new List<ScrollItemBase>();
            if (bookmark != WorkshopSelectorObject.TypeGroupE.Template)
                filteredList.AddRange(window.GetFilteredItems(bookmark));

            var selectedList = filteredList.OrderBy(e => e.GetName()).ToList().OrderBy(e => e.GetName().Length).ToList();
            selectedList.ForEach(e => window.AddItemToScrollGrid(e));
            window.ApplyItems();
        }

        public override void ShowPanel()
        {
            base.ShowPanel();
            ChangeBookmark(_firstBookmark);
        }

        /// <summary>
        /// The selected bookmark's button is disabled with its label in _colorLabel; the others are
        /// enabled with their label colour reset.
        /// </summary>
        private void ApplyButtonsLock(WorkshopSelectorObject.TypeGroupE bookmark)
        {
            foreach (var pair in _buttons)
            {
                pair.Value.GetButtonComp().isEnabled = bookmark != pair.Key;
                if (!pair.Value.GetButtonComp().isEnabled)
                    pair.Value.SetLabelColor(_colorLabel);
                else
                    pair.Value.ResetLabelColor();
            }
        }
    }
}
