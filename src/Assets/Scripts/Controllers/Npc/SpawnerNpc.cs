using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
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
        /// Creates the spawner's NPCs at its place, each with the spawner's AI type, and sets each
        /// carrying out the spawner's steps. A key with no prefab creates none.
        /// </summary>
        public void ActivateSpawn()
        {
            NpcController.AddToNpcCacheDict(NpcKey);
            var prefab = NpcController.GetNpcCacheDict()[NpcKey];
            for (var i = 0; i < SpawnCycles; i++)
            {
                var npc = NpcController.CreateNpc(transform.position, prefab, NpcAiType, StartBehavior, DefaultBehavior);
                if (npc != null && _trackIdList.Count > 0)
                    npc.BaseAiComp.StartCoroutine(RunTracks(npc));
            }
        }

        /// <summary>
        /// Runs on the NPC, so its steps end with it: a path or node walks it to each node in turn
        /// (skipping a node it cannot be sent to), a pause waits its seconds, a flip turns it, a
        /// dialog shows its text, a quiet one to the players near; then OnCompleteTracks.
        /// </summary>
        private IEnumerator RunTracks(NpcBase npc)
        {
            do
            {
                foreach (var track in _trackIdList.ConvertAll(TrackController.GetTrack))
                {
                    var nodes = track.TypeTrack == WorkshopTrackData.TypeTrackE.Node ? new List<string> { track.Name } : track.GetNodesNameList();
                    foreach (var node in nodes)
                    {
                        if (!NpcController.SetNpcTarget(npc, node, true))
                            continue;
                        var arrived = false;
                        npc.BaseAiComp.AiPath.OnPathCompleteAction = () => arrived = true;
                        while (!arrived)
                            yield return null;
                    }
                    switch (track.TypeTrack)
                    {
                        case WorkshopTrackData.TypeTrackE.Pause1:
                            yield return new WaitForSeconds(1);
                            break;
                        case WorkshopTrackData.TypeTrackE.Pause5:
                            yield return new WaitForSeconds(5);
                            break;
                        case WorkshopTrackData.TypeTrackE.Pause10:
                            yield return new WaitForSeconds(10);
                            break;
                        case WorkshopTrackData.TypeTrackE.FlipLeft:
                        case WorkshopTrackData.TypeTrackE.FlipRight:
                            npc.StatusData.IsFlipped = track.TypeTrack == WorkshopTrackData.TypeTrackE.FlipLeft;
                            break;
                        case WorkshopTrackData.TypeTrackE.Dialog:
                            // A quiet line is heard only by players near the NPC.
                            NpcController.PlayCharDialog(npc, track.Dialog, track.TypeSound == WorkshopTrackData.TypeSoundE.Stilly);
                            break;
                    }
                }
                // A round of steps that take no time still gives the frame back before repeating.
                yield return null;
            }
            while (_onCompleteTracks == WorkshopEditItemData.OnCompleteTracksE.Repeat);
            if (_onCompleteTracks == WorkshopEditItemData.OnCompleteTracksE.Default)
                npc.BaseAiComp.LaunchDefaultBeh();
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
