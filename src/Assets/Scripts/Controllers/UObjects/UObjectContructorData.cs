using Assets.Scripts.Workshop.WallsManager;
using UnityEngine;

namespace Assets.Scripts.Controllers.UObjects
{
    /// <summary>
    /// How a constructed object (wall, floor, tiled piece) is sized, flipped and anchored.
    /// </summary>
    public class UObjectContructorData
    {
        /// <summary>
        /// The kind of sprite a constructed object is drawn with.
        /// </summary>
        public enum SpriteBaseTypeE
        {
            Tiled
        }

        public Vector2 Dimensions;
        public bool FlipX;
        public bool FlipY;
        public bool IsWall;
        public WallItemData.DirectionE WallDirection;
        public tk2dBaseSprite.Anchor Anchor;
    }
}
