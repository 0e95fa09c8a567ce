namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The settings an NPC spawner is created from.
    /// </summary>
    public class SpawnerNpcData
    {

    }
}
