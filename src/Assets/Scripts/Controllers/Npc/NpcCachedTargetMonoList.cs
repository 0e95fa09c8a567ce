using System;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The target each NPC was heading for when the level was saved, by NPC id.
    /// </summary>
    public class NpcCachedTargetMonoList
    {
        public int GetTargetMonoId(int npcId)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
