using System.Collections.Generic;
using Assets.Scripts.Core.GameObjectManager;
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

        private List<int> _trackIdList = new List<int>();
        private WorkshopEditItemData.OnCompleteTracksE _onCompleteTracks;
        private GameObject _wsLayer;

        /// <summary>
        /// The places the NPCs start from, SpawnCycles NPCs at each: the spawner itself, where
        /// ActivateSpawn creates them.
        /// </summary>
        public Transform[] Pathes
        {
            get { return new[] { transform }; }
        }

        /// <summary>
        /// What the NPCs do after the last step: stop, start the steps again, or fall back to
        /// DefaultBehavior.
        /// </summary>
        public WorkshopEditItemData.OnCompleteTracksE OnCompleteTracks
        {
            get { return _onCompleteTracks; }
        }

        /// <summary>
        /// The ids of the steps (paths, nodes, commands, dialogs of TrackController) in order.
        /// </summary>
        public IEnumerable<int> TrackIdList
        {
            get { return _trackIdList; }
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

        /// <summary>
        /// Shows or hides the spawner's editor layer (prefab Workshop/WsNpcLayer, made a child of
        /// the spawner when first shown): what the workshop shows and selects in place of its NPCs.
        /// </summary>
        public void ShowWsLayer(bool show)
        {
            if (_wsLayer == null)
                _wsLayer = GOManager.LoadFromResources("Workshop/WsNpcLayer", gameObject);
            _wsLayer.SetActive(show);
        }

        public List<int> GetTrackIdList()
        {
            return new List<int>(_trackIdList);
        }

        public void SetTrackIdList(List<int> trackIds)
        {
            _trackIdList = new List<int>(trackIds);
        }

        public void SetOncompleteTrack(WorkshopEditItemData.OnCompleteTracksE onComplete)
        {
            _onCompleteTracks = onComplete;
        }
    }
}
