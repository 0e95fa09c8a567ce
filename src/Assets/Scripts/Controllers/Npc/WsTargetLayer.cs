using System;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The editor overlay of a navigation target: its "add to path" button.
    /// </summary>
    public class WsTargetLayer
    {
        public void AddButtonVisible(bool visible)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
