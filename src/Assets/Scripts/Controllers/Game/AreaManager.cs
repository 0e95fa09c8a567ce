using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The named areas of a level. An area is a child of "AssetRoot/Level/Areas" named after a
    /// member of Areas, whose box colliders cover the area; an area NPCs enter and leave only
    /// through teleport nodes is tagged "Locked".
    /// </summary>
    public static class AreaManager
    {
        public enum Areas
        {
            Null,
            All,
            Yacht_Tailgate,
            Yacht_Stern,
            Yacht_RightBort
        }

        public enum AreaActions
        {
            CastOutAndMaskedArea
        }

        /// <summary>
        /// The area whose boxes contain the point (in the plane of the level, whatever its depth);
        /// Null when none does.
        /// </summary>
        public static Areas GetObjectArea(Vector3 position)
        {
            var root = GameObject.Find("AssetRoot/Level/Areas");
            if (root == null)
                return Areas.Null;
            foreach (Transform zone in root.transform)
            {
                if (!zone.gameObject.activeInHierarchy || !Enum.IsDefined(typeof(Areas), zone.name))
                    continue;
                var area = (Areas)Enum.Parse(typeof(Areas), zone.name);
                foreach (var box in zone.GetComponents<BoxCollider>())
                {
                    var bounds = box.bounds;
                    if (position.x >= bounds.min.x && position.x <= bounds.max.x &&
                        position.y >= bounds.min.y && position.y <= bounds.max.y)
                        return area;
                }
            }
            return Areas.Null;
        }

        /// <summary>
        /// Whether NPCs reach the area only through its teleport nodes.
        /// </summary>
        public static bool IsAreaLocked(Areas area)
        {
            var zone = GameObject.Find("AssetRoot/Level/Areas/" + area);
            return zone != null && zone.CompareTag("Locked");
        }

        /// <summary>
        /// The NPCs, not the players, standing in the areas.
        /// </summary>
        public static List<NpcBase> GetNpcsInAreas(params Areas[] areas)
        {
            return areas.SelectMany(NpcController.GetNpcListFromLocation).ToList();
        }

        /// <summary>
        /// Every character standing in the areas, the players too: the ones an area trap strikes
        /// directly.
        /// </summary>
        public static IEnumerable<NpcBase> GetNpcsInDirectTargetAreas(Areas[] areas)
        {
            return NpcController.GetNpcList().Where(e => areas.Contains(e.GetArea()));
        }

        public static void AreaAction(AreaActions action, params Areas[] areas)
        {
            switch (action)
            {
                case AreaActions.CastOutAndMaskedArea:
                    CastOutAndMask(areas);
                    break;
            }
        }

        /// <summary>
        /// Closes the areas to the NPCs: their targets are masked, and the NPCs in play standing in
        /// them or heading for a target in them are sent to a free target, which is outside them;
        /// players are left alone.
        /// </summary>
        private static void CastOutAndMask(Areas[] areas)
        {
            foreach (var target in TargetController.GetAllTargets().Where(e => areas.Contains(e.Location)))
                target.Masked(true);
            foreach (var npc in NpcController.GetNpcList())
            {
                var data = npc.StatusData;
                var target = npc.GetCurrentTarget();
                if (!data.IsPlayer && !data.IsDead && !data.IsArrested &&
                    (areas.Contains(npc.GetArea()) || target != null && areas.Contains(target.Location)))
                    NpcController.SetNpcRandomTarget(npc);
            }
        }
    }
}
