namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// One node of an NPC path.
    /// </summary>
    public class WorkshopNodeData
    {
        public string Name { get; set; }
    }
}
