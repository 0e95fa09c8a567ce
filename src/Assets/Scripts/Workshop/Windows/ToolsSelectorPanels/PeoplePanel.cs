using System;
using UnityEngine;

namespace Assets.Scripts.Workshop.Windows.ToolsSelectorPanels
{
    /// <summary>
    /// The people tab of the tool palette.
    /// </summary>
    public class PeoplePanel : PanelBase
    {
        public PeoplePanel(GameObject clip, WindowBase window) : base(clip, window)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
