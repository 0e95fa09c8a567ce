using Assets.Scripts.Controllers.UObjects;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Applies size, flips and anchor to a constructed object.
    /// </summary>
    public static class ConstructorController
    {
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
