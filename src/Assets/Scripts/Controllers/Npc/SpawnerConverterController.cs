using System;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Turns palette NPC spawners into the data level spawners are created from.
    /// </summary>
    public static class SpawnerConverterController
    {
        public static SpawnerNpcData ConvertSpawnerNpc(SpawnerNpc spawner)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
