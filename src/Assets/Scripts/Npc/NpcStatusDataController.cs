using System.Linq;
using Assets.Scripts.Controllers.Npc;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Answers derived questions about an NPC's state (can it be killed, is it dead, ...).
    /// </summary>
    public static class NpcStatusDataController
    {
        public enum StatusE
        {
            CanUseUObject,
            CanShowSuspicion,
            CanBeKilled,
            CanBePickedByPlayer,
            PlayerCanPickBody,
            CanSeeOtherNpc,
            IsDead,
            IsArrested,
            CanAddSuspicion,
            CanBeArrested,
            IsCallingCops,
            CanBeNamedByTwitch,
            CanBeStunned,
            CanBeVanishedAsVampire,
            IsPlayer,
            CanBeBlinded,
            CanBecomeInvisible
        }

        /// <summary>
        /// Every status is false for a null NPC, so a collider that belongs to no NPC answers no.
        /// A dead or arrested character is out of play: it can no longer act, be killed, stunned or
        /// arrested.
        /// </summary>
        public static bool CompareToStatus(NpcBase npc, StatusE status)
        {
            if (npc == null)
                return false;
            var data = npc.StatusData;
            var inPlay = !data.IsDead && !data.IsArrested;
            // Awake: in play and neither stunned, hibernated nor asleep drunk.
            var awake = inPlay && !data.IsStuned && !data.IsHibernated && !data.IsDrunkSleep;
            switch (status)
            {
                case StatusE.CanUseUObject:
                    return data.IsPlayer && awake && data.CanBeControlled;
                case StatusE.CanShowSuspicion:
                    return !data.IsPlayer && inPlay && data.CanModifySusp;
                case StatusE.CanAddSuspicion:
                    return !data.IsPlayer && awake && data.CanModifySusp;
                case StatusE.CanBeKilled:
                    return inPlay && data.IsKillable && !data.IsImmuneToDamage && !data.PlayerIsHidden;
                case StatusE.CanBePickedByPlayer:
                    // A body one of the players already carries is not offered again.
                    return data.IsDead && !data.IsPlayer && !data.IsCovered
                           && NpcController.GetAllPlayersList().All(e => e.StatusData.CarriedBody != npc);
                case StatusE.PlayerCanPickBody:
                    return data.IsPlayer && awake && data.CanBeControlled && data.CanCarryBody
                           && data.CarriedBody == null;
                case StatusE.CanSeeOtherNpc:
                    return !data.IsPlayer && awake;
                case StatusE.IsDead:
                    return data.IsDead;
                case StatusE.IsArrested:
                    return data.IsArrested;
                case StatusE.CanBeArrested:
                    return inPlay && !data.IsCop && !data.IsSWAT && !data.PlayerIsHidden;
                case StatusE.IsCallingCops:
                    return inPlay && data.IsCallingCops;
                case StatusE.CanBeNamedByTwitch:
                    return !data.IsPlayer && inPlay && !data.IsSpecial && !data.IsCreature && !npc.HasTwitchUserName();
                case StatusE.CanBeStunned:
                    return awake && data.IsStunable && !data.IsImmuneToDamage;
                case StatusE.CanBeVanishedAsVampire:
                    return !data.IsPlayer && inPlay && data.IsVampire;
                case StatusE.IsPlayer:
                    return data.IsPlayer;
                case StatusE.CanBeBlinded:
                    return !data.IsPlayer && awake;
                case StatusE.CanBecomeInvisible:
                    return data.IsPlayer && inPlay;
            }
            return false;
        }
    }
}
