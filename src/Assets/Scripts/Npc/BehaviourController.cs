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

        /// <summary>
        /// Runs the tree, as BehaviourFarm loaded it, on the NPC in place of the one it runs.
        /// </summary>
        public static void LoadAndRunTree(NpcBaseAi ai, TreeBehE tree)
        {
            ai.RunBehaviour(BehaviourFarm.GetTree(tree));
        }
    }
}
