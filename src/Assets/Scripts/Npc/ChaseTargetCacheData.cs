using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// A chase an NPC was on, kept so it can go on after a restore.
    /// </summary>
    public class ChaseTargetCacheData
    {
        public NpcBase.AnimationTypeE AnimationWalk;

        public void Reset()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
