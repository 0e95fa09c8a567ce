using System;
using System.Collections.Generic;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// Creates and keeps the NPC spawners of a level.
    /// </summary>
    public class SpawnerController
    {
        public static readonly SpawnerController Instance = new SpawnerController();

        public enum GameTypeE
        {
            DontCheck
        }

        /// <summary>
        /// The spawners made in code (not placed in the level), destroyed by Destruct.
        /// </summary>
        private static readonly List<SpawnerNpc> _createdSpawners = new List<SpawnerNpc>();

        /// <summary>
        /// Activates every active NPC spawner of the level scene (under AssetRoot/Level), in the
        /// order of the hierarchy. Runs after NpcController.Init.
        /// </summary>
        public static void Init()
        {
            var level = GOManager.GetChildByName(GameObject.Find("AssetRoot"), "Level");
            if (level == null)
                return;
            foreach (var spawner in level.GetComponentsInChildren<SpawnerNpc>())
                spawner.ActivateSpawn();
        }

        /// <summary>
        /// Activates the level's NPC spawners of that name, also inactive ones: a spawner the
        /// level keeps inactive, out of Init's reach, waits for this call (the police boat of the
        /// yacht, "PoliceBoatHor").
        /// </summary>
        public void LaunchCustomSpawner(string name)
        {
            var level = GOManager.GetChildByName(GameObject.Find("AssetRoot"), "Level");
            foreach (var spawner in level.GetComponentsInChildren<SpawnerNpc>(true))
            {
                if (spawner.gameObject.name == name)
                    spawner.ActivateSpawn();
            }
        }

        /// <summary>
        /// A spawner of one hellhound (prefab Npc/Hellhound); the caller places and activates it.
        /// </summary>
        public static SpawnerNpc CreateHellhoundSpawner()
        {
            var spawner = new GameObject("HellhoundSpawner").AddComponent<SpawnerNpc>();
            spawner.NpcKey = "Hellhound";
            spawner.NpcAiType = NpcAiController.NpcAiTypeE.Hellhound;
            _createdSpawners.Add(spawner);
            return spawner;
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

        /// <summary>
        /// Destroys the spawners made in code.
        /// </summary>
        public static void Destruct()
        {
            foreach (var spawner in _createdSpawners)
            {
                if (spawner != null)
                    Object.Destroy(spawner.gameObject);
            }
            _createdSpawners.Clear();
        }
    }
}
