using System;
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
                Areas area;
                if (!zone.gameObject.activeInHierarchy || !Enum.IsDefined(typeof(Areas), zone.name))
                    continue;
                area = (Areas)Enum.Parse(typeof(Areas), zone.name);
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
    }
}
