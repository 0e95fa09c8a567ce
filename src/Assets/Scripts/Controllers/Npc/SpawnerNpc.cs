using System;
using System.Collections.Generic;
using Assets.Scripts.Workshop;
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// A spawner placed in the level that creates NPCs of one AI type and sends them along its
    /// paths.
    /// </summary>
    public class SpawnerNpc : MonoBehaviour
    {
        public NpcAiController.NpcAiTypeE NpcAiType;

        /// <summary>
        /// The NPC prefab: Resources/Npc/&lt;NpcKey&gt;.
        /// </summary>
        public string NpcKey;

        /// <summary>
        /// How many NPCs the spawner creates.
        /// </summary>
        public int SpawnCycles = 1;

        /// <summary>
        /// The behaviour trees the NPCs start with and fall back to.
        /// </summary>
        public ExternalBehavior StartBehavior;
        public ExternalBehavior DefaultBehavior;

        public Transform[] Pathes
        {
            get { throw new NotImplementedException("issue 8"); }
        }

        public WorkshopEditItemData.OnCompleteTracksE OnCompleteTracks
        {
            get { throw new NotImplementedException("issue 8"); }
        }

        public IEnumerable<int> TrackIdList
        {
            get { throw new NotImplementedException("issue 8"); }
        }

        /// <summary>
        /// Creates the spawner's NPCs at its place, each with the spawner's AI type. A key with no
        /// prefab creates none.
        /// </summary>
        public void ActivateSpawn()
        {
            NpcController.AddToNpcCacheDict(NpcKey);
            var prefab = NpcController.GetNpcCacheDict()[NpcKey];
            for (var i = 0; i < SpawnCycles; i++)
                NpcController.CreateNpc(transform.position, prefab, NpcAiType, StartBehavior, DefaultBehavior);
        }

        public void ShowWsLayer(bool show)
        {
            throw new NotImplementedException("issue 8");
        }

        public List<int> GetTrackIdList()
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetTrackIdList(List<int> trackIds)
        {
            throw new NotImplementedException("issue 8");
        }

        public void SetOncompleteTrack(WorkshopEditItemData.OnCompleteTracksE onComplete)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
