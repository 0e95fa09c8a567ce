/*
 * Holds one NPC's flags and counters as plain public fields with no logic of their own. Every
 * reader and writer shares the same instance, so any rule that ties one flag to another lives in
 * the code that sets them.
 */
using System.Collections.Generic;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The state flags of one NPC, set by its AI type, its AI and the level.
    /// </summary>
    public class NpcStatusData
    {
        /// <summary>
        /// Common is the first member and so has the value 0, which means a new instance's
        /// PlayerType reads Common until something assigns it.
        /// </summary>
        public enum PlayerTypeE
        {
            Common,
            Policeman,
            Girl,
            Ninja,
            Woodman,
            Hellsing,
            AdrenalinKiller
        }

        public NpcAiController.NpcAiTypeE NpcAiType;
        public PlayerTypeE PlayerType;

        public bool IsPlayer;
        public bool PlayerIsHidden;
        // The abilities and reactions below start true: NpcAiController.UpdateAiToType clears
        // them for the AI types and player classes that lack them.
        public bool CanBeControlled = true;
        public bool CanUseTraps = true;
        public bool CanCarryBody = true;
        public bool CanCarryBodyUndetected;
        /// <summary>
        /// Null until a body is assigned.
        /// </summary>
        public NpcBase CarriedBody;

        public bool IsKillable = true;
        public bool IsStunable = true;
        public bool IsImmuneToDamage;
        /// <summary>
        /// Begins as an empty list rather than null. Nothing here checks for duplicates, so the
        /// same weapon type can be added more than once.
        /// </summary>
        public List<Weapon.WeaponTypeE> WeaponImmuneList = new List<Weapon.WeaponTypeE>();
        /// <summary>
        /// Starts at 0, like every int field here that has no initializer.
        /// </summary>
        public int LifesCnt;

        public bool IsStatic;
        public bool IsCreature;
        public bool IsSpecial;
        public bool IsCop;
        public bool IsSWAT;
        public bool IsDoctor;
        public bool IsMario;
        public bool IsBodyguard;
        public bool IsMerchant;
        public bool IsDog;
        public bool IsBossMikey;
        public bool IsVampire;
        public bool AgressiveVampire;

        public bool IsDead;
        public bool IsStuned;
        public bool IsHibernated;
        public bool IsDrunkSleep;
        public bool IsFlipped;
        public bool IsHandcuffs;
        public bool IsArrested;
        public bool IsCallingCops;
        public bool KilledWithAccident;
        public bool IsReportedToCops;
        public bool IsCovered;

        /// <summary>
        /// Starts at 0, and no range is enforced on it here.
        /// </summary>
        public int SuspVal;
        public bool IsPanic;
        public bool CanModifySusp = true;
        public bool CanSearchBodies = true;
        public bool EnableBodySearch = true;
        public bool CanReactToDance = true;
        public bool AggressiveToDance;

        public bool IsHidenInWarFog;

        // Interaction signs, recomputed by NpcController every pass.
        public bool PlayerInRange;
        public bool IsWitnessSign;
        public bool IsTarget;
        public bool ShowPickSign;
        public bool ShowSuspSign;
    }
}
