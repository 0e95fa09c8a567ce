using BehaviorDesigner.Runtime;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The settings an NPC spawner is created from.
    /// </summary>
    public class SpawnerNpcData
    {
        public string Name;
        public Vector3 Position;
        public NpcAiController.NpcAiTypeE NpcAiType;
        public string NpcKey;
        public int SpawnCycles;
        public ExternalBehavior StartBehavior;
        public ExternalBehavior DefaultBehavior;
    }
}
