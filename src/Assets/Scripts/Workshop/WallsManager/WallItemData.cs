using System;
using UnityEngine;

namespace Assets.Scripts.Workshop.WallsManager
{
    /// <summary>
    /// The shape of a wall: direction, size, flips and position.
    /// </summary>
    [Serializable]
    public class WallItemData
    {
        public enum DirectionE
        {
            Left,
            Right,
            Up,
            Down
        }

        public DirectionE Direction;
        public Vector2 Dimmensions;
        public bool FlipX;
        public bool FlipY;
        public Vector2 Position;
    }
}
