namespace Assets.Scripts.Npc
{
    /// <summary>
    /// A chase an NPC was on, kept so it can go on after a restore.
    /// </summary>
    public class ChaseTargetCacheData
    {
        public NpcBase.AnimationTypeE AnimationWalk;

        /// <summary>
        /// Forgets the chase: the data is as new.
        /// </summary>
        public void Reset()
        {
            AnimationWalk = default(NpcBase.AnimationTypeE);
        }
    }
}
