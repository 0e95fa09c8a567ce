namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// One saved NPC task: its type name and data.
    /// </summary>
    public class NpcCachedTask
    {
        public string taskType;
        public object taskData;
    }
}
