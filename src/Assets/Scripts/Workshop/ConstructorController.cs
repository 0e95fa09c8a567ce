using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Applies size, flips and anchor to a constructed object, and shows the floor or wall being
    /// drawn in a construct mode in the gizmo (prefab Workshop/WSConstructGizmo).
    /// </summary>
    public static class ConstructorController
    {
        private static tk2dSlicedSprite _gizmo;

        /// <summary>
        /// Where the mouse was pressed to start drawing the floor or wall.
        /// </summary>
        public static Vector2 StartPoint { get; set; }

        public static void ShowGizmo(Vector2 position, Vector2 dimensions)
        {
            if (_gizmo == null)
                _gizmo = GOManager.LoadFromResources("Workshop/WSConstructGizmo").GetComponent<tk2dSlicedSprite>();
            _gizmo.gameObject.SetActive(true);
            _gizmo.transform.position = position;
            _gizmo.dimensions = dimensions;
        }

        public static void HideGizmo()
        {
            if (_gizmo != null)
                _gizmo.gameObject.SetActive(false);
        }

        /// <summary>
        /// The clip's tiled sprite takes the data's dimensions about its anchor; a flip turns the
        /// sprite's scale negative on that axis.
        /// </summary>
        public static void ApplyData(GameObject clip, UObjectContructorData data)
        {
            var sprite = clip.GetComponent<tk2dTiledSprite>();
            sprite.anchor = data.Anchor;
            sprite.dimensions = data.Dimensions;
            sprite.scale = new Vector3(data.FlipX ? -1 : 1, data.FlipY ? -1 : 1, 1);
        }
    }
}
