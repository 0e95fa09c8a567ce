using System;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Creates and keeps the NPC spawners of a level.
    /// </summary>
    public static class SpawnerController
    {
        public enum GameTypeE
        {
            DontCheck
        }

        public static SpawnerNpc CreateHellhoundSpawner()
        {
            throw new NotImplementedException("issue 5");
        }

        public static SpawnerNpc CreateNpcSpawner(SpawnerNpcData data)
        {
            throw new NotImplementedException("issue 8");
        }

        public static GameTypeE GetGameType(string gameType)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void ClearWorkshopSpawners()
        {
            throw new NotImplementedException("issue 8");
        }

        public static void Destruct()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
