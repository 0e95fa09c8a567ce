using System.Collections.Generic;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Item;
using Assets.Scripts.SceneObjects;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A spawner that creates usable objects and props: the object of the prefab
    /// Objects/&lt;Name&gt; with the spawner's AI type, at the spawner's place.
    /// </summary>
    public class SpawnerObject : MonoBehaviour
    {
        public string Name;
        public UObjectBase.ObjectAiTypeE AiType;

        /// <summary>
        /// Creates the object; the list is empty when there is no prefab of that name.
        /// </summary>
        public IEnumerable<UObjectBase> ActivateSpawnCycle()
        {
            var spawned = new List<UObjectBase>();
            var uobj = UObjectsController.CreateUObj(transform.position, null, Name, AiType, ItemTemplate.ItemTidE.no,
                ItemTemplate.ItemTidE.no, null, true, 0f, null);
            if (uobj != null)
                spawned.Add(uobj);
            return spawned;
        }
    }
}
