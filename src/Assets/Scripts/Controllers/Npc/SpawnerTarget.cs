using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A palette spawner that creates navigation targets.
    /// </summary>
    public class SpawnerTarget : MonoBehaviour
    {
        public string Name { get; set; }

        public string NameType { get; set; }

        public IEnumerable<TargetMono> ActivateSpawnCycle(bool flag)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
