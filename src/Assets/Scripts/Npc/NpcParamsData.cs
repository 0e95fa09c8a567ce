using System;
using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The tuning values of an NPC: search and spot radii, chase timer, movement force.
    /// </summary>
    public class NpcParamsData
    {
        public float SearchUseObjectRadius
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public float GetSpotKillerRadius()
        {
            throw new NotImplementedException("issue 5");
        }

        public float GetSpotBodiesRadius()
        {
            throw new NotImplementedException("issue 5");
        }

        public void SetChaseTimer(int timer)
        {
            throw new NotImplementedException("issue 5");
        }

        public void SetAffectedOnCounter(bool affected)
        {
            throw new NotImplementedException("issue 5");
        }

        public Vector3 GetLastForce()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
