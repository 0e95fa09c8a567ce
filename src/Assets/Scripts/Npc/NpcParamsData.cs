using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The tuning values of an NPC: search and spot radii, chase timer, movement force.
    /// </summary>
    public class NpcParamsData
    {
        /// <summary>
        /// The pace an NPC moves at; No when none is chosen.
        /// </summary>
        public enum SpeedE
        {
            No
        }

        private bool _affectedOnCounter;
        private int _chaseTimer;
        private int _chaseTicks;
        private Vector3 _lastForce;

        /// <summary>
        /// How far around a player usable objects are offered to it: as far as a knife reaches.
        /// </summary>
        public float SearchUseObjectRadius
        {
            get { return 20f; }
        }

        /// <summary>
        /// How near a killer must be for the NPC to witness the kill.
        /// </summary>
        public float GetSpotKillerRadius()
        {
            return 100f;
        }

        /// <summary>
        /// How near a body must be for the NPC to spot it: as far as it sees a killer.
        /// </summary>
        public float GetSpotBodiesRadius()
        {
            return GetSpotKillerRadius();
        }

        /// <summary>
        /// The longest a chase of this NPC lasts, in physics ticks; 0 sets no limit.
        /// </summary>
        public void SetChaseTimer(int timer)
        {
            _chaseTimer = timer;
        }

        /// <summary>
        /// Run every physics tick by the NPC's AIPath (npc is null before the AIPath is given its
        /// NPC): counts the ticks of the chase the NPC is on (NpcSlaveReceiver.chase); out of a
        /// chase the count starts again.
        /// </summary>
        public static void ProcessChase(NpcBase npc)
        {
            if (npc == null)
                return;
            if (npc.NpcSlaveReceiver.chase)
                npc.ParamsData._chaseTicks++;
            else
                npc.ParamsData._chaseTicks = 0;
        }

        /// <summary>
        /// A chase is over once it has lasted the chase timer; without a timer it goes on.
        /// </summary>
        public bool ChaseFinished()
        {
            return _chaseTimer > 0 && _chaseTicks >= _chaseTimer;
        }

        /// <summary>
        /// Marks the NPC as one of the level's remaining civilians, whose death counts down
        /// NpcController's counter.
        /// </summary>
        public void SetAffectedOnCounter(bool affected)
        {
            _affectedOnCounter = affected;
        }

        public bool IsAffectedOnCounter()
        {
            return _affectedOnCounter;
        }

        /// <summary>
        /// The way the player last moved, at most 1 long, which a grenade it throws flies along;
        /// zero before its first move.
        /// </summary>
        public Vector3 GetLastForce()
        {
            return _lastForce;
        }

        /// <summary>
        /// Kept by the player's CharLogic each time it moves.
        /// </summary>
        public void SetLastForce(Vector3 force)
        {
            _lastForce = force;
        }
    }
}
