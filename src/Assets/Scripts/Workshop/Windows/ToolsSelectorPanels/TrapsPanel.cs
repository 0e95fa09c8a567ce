using System;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// The traps tab of the tool palette.
    /// </summary>
    public class TrapsPanel : PanelBase
    {
        public TrapsPanel(GameObject clip, WindowBase window) : base(clip, window)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
