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

        /// <summary>
        /// The games a workshop object or node is placed in; DontCheck places it in every game.
        /// </summary>
        public enum GameTypeE
        {
            DontCheck,
            SinglePlayer,
            LocalCoop
        }

        /// <summary>
        /// The spawners made in code (not placed in the level), destroyed by Destruct.
        /// </summary>
        private static readonly List<SpawnerNpc> _createdSpawners = new List<SpawnerNpc>();

        /// <summary>
        /// The NPC spawners placed in the workshop, destroyed by ClearWorkshopSpawners.
        /// </summary>
        private static readonly List<SpawnerNpc> _workshopSpawners = new List<SpawnerNpc>();

        /// <summary>
        /// Activates every active spawner of the level scene (under AssetRoot/Level), in the order
        /// of the hierarchy: the nodes and the objects first, then the NPCs, as the workshop's play
        /// mode finds them. Runs after NpcController.Init and UObjectsController.Init.
        /// </summary>
        public static void Init()
        {
            var level = GOManager.GetChildByName(GameObject.Find("AssetRoot"), "Level");
            if (level == null)
                return;
            foreach (var spawner in level.GetComponentsInChildren<SpawnerTarget>())
                spawner.ActivateSpawnCycle(false);
            foreach (var spawner in level.GetComponentsInChildren<SpawnerObject>())
                spawner.ActivateSpawnCycle();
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

        /// <summary>
        /// A workshop NPC spawner made from the data, at its place; it does not spawn until it is
        /// activated.
        /// </summary>
        public static SpawnerNpc CreateNpcSpawner(SpawnerNpcData data)
        {
            var spawner = new GameObject(data.Name).AddComponent<SpawnerNpc>();
            spawner.transform.position = data.Position;
            spawner.NpcAiType = data.NpcAiType;
            spawner.NpcKey = data.NpcKey;
            spawner.SpawnCycles = data.SpawnCycles;
            spawner.StartBehavior = data.StartBehavior;
            spawner.DefaultBehavior = data.DefaultBehavior;
            _workshopSpawners.Add(spawner);
            return spawner;
        }

        /// <summary>
        /// The game type of its name; a type never set (null or empty) is DontCheck.
        /// </summary>
        public static GameTypeE GetGameType(string gameType)
        {
            if (string.IsNullOrEmpty(gameType))
                return GameTypeE.DontCheck;
            return (GameTypeE)Enum.Parse(typeof(GameTypeE), gameType);
        }

        /// <summary>
        /// Destroys the NPC spawners placed in the workshop.
        /// </summary>
        public static void ClearWorkshopSpawners()
        {
            foreach (var spawner in _workshopSpawners)
            {
                if (spawner != null)
                    Object.Destroy(spawner.gameObject);
            }
            _workshopSpawners.Clear();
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
