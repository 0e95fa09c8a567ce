using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The target each NPC was heading for when the level was saved, by NPC id.
    /// </summary>
    public class NpcCachedTargetMonoList
    {
        private readonly Dictionary<int, int> _targetMonoIds = new Dictionary<int, int>();

        /// <summary>
        /// The id of the NPC's cached target (TargetMono.targetMonoId); 0, which no target has,
        /// when none is cached.
        /// </summary>
        public int GetTargetMonoId(int npcId)
        {
            int targetMonoId;
            _targetMonoIds.TryGetValue(npcId, out targetMonoId);
            return targetMonoId;
        }
    }
}
