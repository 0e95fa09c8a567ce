namespace Assets.Scripts.Npc
{
    /// <summary>
    /// Behaviour-tree task that picks a target for an NPC; its distance rule is shared with
    /// NpcController's target filter.
    /// </summary>
    public class SelectNpcTarget
    {
        public enum DistanceTypeE
        {
            LessthenRadius
        }
    }
}
