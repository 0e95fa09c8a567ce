using System;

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

        public static bool CompareToStatus(NpcBase npc, StatusE status)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
