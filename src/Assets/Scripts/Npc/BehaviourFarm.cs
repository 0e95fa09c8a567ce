using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Prepares the behaviour trees of a level for its NPCs.
    /// </summary>
    public static class BehaviourFarm
    {
        public static void Init()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
