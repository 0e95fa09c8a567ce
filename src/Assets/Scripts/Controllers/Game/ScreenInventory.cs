using System;
using Assets.Scripts.Npc;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The players' items shown on the level screen.
    /// </summary>
    public class ScreenInventory
    {
        public void AddTraceNpcItems(NpcBase npc)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
