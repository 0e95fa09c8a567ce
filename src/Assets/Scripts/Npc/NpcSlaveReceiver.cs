namespace Assets.Scripts.Npc
{
    /// <summary>
    /// State an NPC receives from its master copy.
    /// </summary>
    public class NpcSlaveReceiver
    {
        /// <summary>
        /// Set while the NPC chases its target.
        /// </summary>
        public bool chase;
    }
}
