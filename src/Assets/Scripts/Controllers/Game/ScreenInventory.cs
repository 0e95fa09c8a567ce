using System.Collections.Generic;
using Assets.Scripts.Npc;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The players' items shown on the level screen.
    /// </summary>
    public class ScreenInventory
    {
        private readonly List<NpcBase> _tracedNpcs = new List<NpcBase>();

        /// <summary>
        /// The screen shows the player's items from now on.
        /// </summary>
        public void AddTraceNpcItems(NpcBase npc)
        {
            if (!_tracedNpcs.Contains(npc))
                _tracedNpcs.Add(npc);
        }
    }
}
