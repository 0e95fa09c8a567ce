using System;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Loads a behaviour tree and runs it on an NPC.
    /// </summary>
    public static class BehaviourController
    {
        public enum TreeBehE
        {
            SuspiciousPanicBeh,
            ArrestTargetBeh,
            ItemMerchantFinish,
            TwitchKillerBeh,
            TwitchFollowBeh,
            TwitchDanceBeh,
            TwitchKick,
            KillRandomFromTwitch,
            MoveNpcTwitchBeh
        }

        public static void LoadAndRunTree(NpcBaseAi ai, TreeBehE tree)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
