using System;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// The search field of the tool palette.
    /// </summary>
    public class SearchFilterPanel : PanelBase
    {
        public SearchFilterPanel(GameObject clip, WindowBase window) : base(clip, window)
        {
            throw new NotImplementedException("issue 8");
        }

        public void ClearFilter()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
