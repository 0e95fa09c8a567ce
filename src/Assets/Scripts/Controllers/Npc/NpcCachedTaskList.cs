using System;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Tasks NPCs were running when the level was saved, by NPC id.
    /// </summary>
    public class NpcCachedTaskList
    {
        public NpcCachedTask GetTaskData(int npcId)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
