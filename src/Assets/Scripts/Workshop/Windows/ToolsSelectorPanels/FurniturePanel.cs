using System;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// The furniture tab of the tool palette.
    /// </summary>
    public class FurniturePanel : PanelBase
    {
        public FurniturePanel(GameObject clip, WindowBase window) : base(clip, window)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
