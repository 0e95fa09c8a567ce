using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// The behaviour trees NPCs are given during a level, loaded from Resources
    /// ("Behaviours/" + the tree's name) when the level starts.
    /// </summary>
    public static class BehaviourFarm
    {
        private static readonly Dictionary<BehaviourController.TreeBehE, ExternalBehavior> _trees =
            new Dictionary<BehaviourController.TreeBehE, ExternalBehavior>();

        /// <summary>
        /// Loads every tree for the level; run by NpcController.Init before any NPC is created.
        /// </summary>
        public static void Init()
        {
            _trees.Clear();
            foreach (BehaviourController.TreeBehE tree in Enum.GetValues(typeof(BehaviourController.TreeBehE)))
                _trees.Add(tree, Resources.Load<ExternalBehaviorTree>("Behaviours/" + tree));
        }

        public static ExternalBehavior GetTree(BehaviourController.TreeBehE tree)
        {
            return _trees[tree];
        }
    }
}
