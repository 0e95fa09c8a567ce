using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Tasks NPCs were running when the level was saved, by NPC id.
    /// </summary>
    public class NpcCachedTaskList
    {
        private readonly Dictionary<int, NpcCachedTask> _tasks = new Dictionary<int, NpcCachedTask>();

        /// <summary>
        /// The task cached for the NPC; null when there is none.
        /// </summary>
        public NpcCachedTask GetTaskData(int npcId)
        {
            NpcCachedTask task;
            _tasks.TryGetValue(npcId, out task);
            return task;
        }
    }
}
