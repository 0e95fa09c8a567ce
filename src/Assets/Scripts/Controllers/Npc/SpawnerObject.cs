using System;
using System.Collections.Generic;
using Assets.Scripts.SceneObjects;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A spawner that creates usable objects and props.
    /// </summary>
    public class SpawnerObject : MonoBehaviour
    {
        public string Name;
        public UObjectBase.ObjectAiTypeE AiType;

        public IEnumerable<UObjectBase> ActivateSpawnCycle()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
