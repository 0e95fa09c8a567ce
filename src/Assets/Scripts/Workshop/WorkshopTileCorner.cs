using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// One handle of the resize gizmo, on the middle of one edge of the tiled object.
    /// </summary>
    public class WorkshopTileCorner
    {
        public enum CornerE
        {
            Down,
            Up,
            Left,
            Right
        }

        private readonly tk2dSprite _clip;
        private readonly CornerE _cornerType;
        private bool _isHighlighted;

        public WorkshopTileCorner(tk2dSprite clip, CornerE cornerType)
        {
            _clip = clip;
            _cornerType = cornerType;
        }

        public tk2dSprite GetClip()
        {
            return _clip;
        }

        public CornerE GetCornerType()
        {
            return _cornerType;
        }

        public bool IsHighlighted()
        {
            return _isHighlighted;
        }

        /// <summary>
        /// A highlighted handle, under the mouse, shows cyan as the selection rectangle does.
        /// </summary>
        public void SetHighlighted(bool highlighted)
        {
            _isHighlighted = highlighted;
            _clip.color = highlighted ? Color.cyan : Color.white;
        }
    }
}
