using System;
using System.Collections.Generic;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Controllers.Npc
{
    /// <summary>
    /// The navigation targets of the level and the NPCs heading for them.
    /// </summary>
    public static class TargetController
    {
        public static List<TargetMono> GetUnbusyTargetsList()
        {
            throw new NotImplementedException("issue 5");
        }

        public static List<TargetMono> GetAllTargets()
        {
            throw new NotImplementedException("issue 5");
        }

        public static int GetAllTargetsCount()
        {
            throw new NotImplementedException("issue 5");
        }

        public static void SetTargetNpc(TargetMono target, NpcBase npc)
        {
            throw new NotImplementedException("issue 5");
        }

        public static TargetMono CreateTarget(TargetSpawnerData data, bool flag)
        {
            throw new NotImplementedException("issue 5");
        }

        public static TargetMono GetTargetFromObject(GameObject target)
        {
            throw new NotImplementedException("issue 5");
        }

        public static List<TargetMono> GetTargetListByLabel(string label)
        {
            throw new NotImplementedException("issue 5");
        }

        public static TargetMono GetTargetByLabel(string label)
        {
            throw new NotImplementedException("issue 5");
        }

        public static TargetMono GetTargetByTargetId(int targetMonoId)
        {
            throw new NotImplementedException("issue 5");
        }

        public static void NeedRescanAstar()
        {
            throw new NotImplementedException("issue 5");
        }

        public static void RemoveTarget(GameObject target)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void DestroyAllTarget()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
