using System;
using System.Collections.Generic;
using Assets.Scripts.Workshop;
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

        public int SpawnCycles
        {
            get { throw new NotImplementedException("issue 8"); }
        }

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

        public void ActivateSpawn()
        {
            throw new NotImplementedException("issue 5");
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
