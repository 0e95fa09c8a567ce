namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Turns palette NPC spawners into the data level spawners are created from.
    /// </summary>
    public static class SpawnerConverterController
    {
        /// <summary>
        /// Copies the spawner's name, place and NPC settings.
        /// </summary>
        public static SpawnerNpcData ConvertSpawnerNpc(SpawnerNpc spawner)
        {
            return new SpawnerNpcData
            {
                Name = spawner.gameObject.name,
                Position = spawner.transform.position,
                NpcAiType = spawner.NpcAiType,
                NpcKey = spawner.NpcKey,
                SpawnCycles = spawner.SpawnCycles,
                StartBehavior = spawner.StartBehavior,
                DefaultBehavior = spawner.DefaultBehavior
            };
        }
    }
}
