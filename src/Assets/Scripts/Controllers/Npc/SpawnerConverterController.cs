namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Turns palette NPC spawners into the data level spawners are created from.
    /// </summary>
    public static class SpawnerConverterController
    {
        /// <summary>
        /// Copies the spawner's place and NPC settings; its NPC key becomes the name, so that the
        /// spawners of one NPC share it.
        /// </summary>
        public static SpawnerNpcData ConvertSpawnerNpc(SpawnerNpc spawner)
        {
            return new SpawnerNpcData
            {
                Name = spawner.NpcKey,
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
