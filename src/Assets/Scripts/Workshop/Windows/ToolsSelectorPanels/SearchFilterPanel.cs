using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// The search field of the tool palette: every change of its text filters the palette by name.
    /// </summary>
    public class SearchFilterPanel : PanelBase
    {
        private UIInput _input;

        public SearchFilterPanel(GameObject clip, WindowBase window) : base(clip, window)
        {
            _input = Clip.GetComponent<UIInput>();
            EventDelegate.Add(_input.onChange, OnChangeInput);
        }

        private void OnChangeInput()
        {
            WindowsController.Instance.ToolSelectorWindow.ApplyFilter(_input.value);
        }

        /// <summary>
        /// Empties the field; the change restores the current bookmark's items.
        /// </summary>
        public void ClearFilter()
        {
            _input.value = string.Empty;
        }
    }
}
