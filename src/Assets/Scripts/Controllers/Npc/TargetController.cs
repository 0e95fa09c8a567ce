using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The navigation targets of the level and the NPCs heading for them.
    /// </summary>
    public static class TargetController
    {
        private static readonly List<TargetMono> _targets = new List<TargetMono>();
        private static int _lastTargetId;

        /// <summary>
        /// The targets free to hand out: not busy, not locked and not masked.
        /// </summary>
        public static List<TargetMono> GetUnbusyTargetsList()
        {
            return _targets.Where(e => !e.IsBusy && !e.Locked && !e.IsMasked()).ToList();
        }

        public static List<TargetMono> GetAllTargets()
        {
            return _targets;
        }

        public static int GetAllTargetsCount()
        {
            return _targets.Count;
        }

        /// <summary>
        /// Gives the NPC the target: the target it had is freed, and its AIPath walks it to the new
        /// one.
        /// </summary>
        public static void SetTargetNpc(TargetMono target, NpcBase npc)
        {
            var current = npc.GetCurrentTarget();
            if (current != null)
                current.CurrentNpc = null;
            target.CurrentNpc = npc;
            npc.BaseAiComp.AiPath.SetTarget(target.transform, false);
        }

        /// <summary>
        /// Makes a target of the level from its data, with the next target id; a workshop node
        /// also gets its editor layer (withWsLayer).
        /// </summary>
        public static TargetMono CreateTarget(TargetSpawnerData data, bool withWsLayer)
        {
            var target = new GameObject("Target").AddComponent<TargetMono>();
            target.Init(data);
            if (withWsLayer)
                target.WsTargetLayer = new WsTargetLayer(target);
            target.targetMonoId = ++_lastTargetId;
            _targets.Add(target);
            return target;
        }

        public static TargetMono GetTargetFromObject(GameObject target)
        {
            return _targets.FirstOrDefault(e => e.gameObject == target);
        }

        /// <summary>
        /// The targets whose label (name) is the given one.
        /// </summary>
        public static List<TargetMono> GetTargetListByLabel(string label)
        {
            return _targets.Where(e => e.name == label).ToList();
        }

        /// <summary>
        /// The first target with the label; null when there is none.
        /// </summary>
        public static TargetMono GetTargetByLabel(string label)
        {
            return _targets.FirstOrDefault(e => e.name == label);
        }

        public static TargetMono GetTargetByTargetId(int targetMonoId)
        {
            return _targets.FirstOrDefault(e => e.targetMonoId == targetMonoId);
        }

        /// <summary>
        /// The teleport node that leads into the area: its destination lies in the area and the
        /// node itself outside it. Null when there is none.
        /// </summary>
        public static TargetMono GetTeleportNodetoArea(AreaManager.Areas area)
        {
            return _targets.FirstOrDefault(e => e.TeleportDestination != null && e.Location != area
                && AreaManager.GetObjectArea(e.TeleportDestination.position) == area);
        }

        /// <summary>
        /// The teleport node that leads out of the area: the node lies in the area and its
        /// destination outside it. Null when there is none.
        /// </summary>
        public static TargetMono GetTeleportFromThisArea(AreaManager.Areas area)
        {
            return _targets.FirstOrDefault(e => e.TeleportDestination != null && e.Location == area
                && AreaManager.GetObjectArea(e.TeleportDestination.position) != area);
        }

        /// <summary>
        /// Nodes changed state: the NPCs heading for a target plan their path to it again.
        /// </summary>
        public static void NeedRescanAstar()
        {
            foreach (var target in _targets.Where(e => e.CurrentNpc != null))
                target.CurrentNpc.BaseAiComp.AiPath.SearchPath(target.transform);
        }

        /// <summary>
        /// Forgets the target of the object; the object itself is left to its owner.
        /// </summary>
        public static void RemoveTarget(GameObject target)
        {
            _targets.RemoveAll(e => e.gameObject == target);
        }

        /// <summary>
        /// Removes every target from the level; ids start again from 1.
        /// </summary>
        public static void DestroyAllTarget()
        {
            foreach (var target in _targets)
            {
                if (target != null)
                    UnityEngine.Object.Destroy(target.gameObject);
            }
            _targets.Clear();
            _lastTargetId = 0;
        }
    }
}
