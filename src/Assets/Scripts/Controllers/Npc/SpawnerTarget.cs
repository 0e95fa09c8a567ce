using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A palette spawner that creates navigation targets (nodes).
    /// </summary>
    public class SpawnerTarget : MonoBehaviour
    {
        public string Name;

        public string NameType;

        /// <summary>
        /// Creates one target at the spawner's place. Its name is Name followed by its target id,
        /// so every node has its own name; Name is left changed to it.
        /// </summary>
        public IEnumerable<TargetMono> ActivateSpawnCycle(bool withWsLayer)
        {
            var target = TargetController.CreateTarget(new TargetSpawnerData { Position = transform.position }, withWsLayer);
            Name = Name + target.targetMonoId;
            target.name = Name;
            return new List<TargetMono> { target };
        }
    }
}
