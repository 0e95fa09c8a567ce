using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Core.Effects;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The frame drawn around the selected objects: the scene's sliced sprite WSObjFrameGizmo,
    /// anchored at its lower left corner.
    /// </summary>
    public class WorkshopObjFrameGizmo
    {
        private readonly List<WorkshopEditItem> _items = new List<WorkshopEditItem>();
        private tk2dSlicedSprite _sprite;
        private Alpha _alpha;

        public void Init(tk2dSlicedSprite sprite)
        {
            _items.Clear();
            _sprite = sprite;
            _alpha = new Alpha(_sprite.gameObject);
            HideInstant();
        }

        public void AddItem(WorkshopEditItem item)
        {
            if (!_items.Contains(item))
                _items.Add(item);
            UpdateFrame();
        }

        public void RemoveItem(WorkshopEditItem item)
        {
            if (_items.Remove(item))
                UpdateFrame();
        }

        /// <summary>
        /// Fits the frame to the area of the framed items, fully shown; with none it fades out.
        /// </summary>
        private void UpdateFrame()
        {
            var renderers = _items.Select(e => e.GetRendererObject()).Where(e => e != null)
                .Select(e => e.GetComponent<Renderer>()).ToList();
            if (renderers.Count == 0)
            {
                Hide();
                return;
            }

            var bounds = renderers[0].bounds;
            renderers.ForEach(e => bounds.Encapsulate(e.bounds));
            _sprite.transform.position = new Vector3(bounds.min.x, bounds.min.y, _sprite.transform.position.z);
            _sprite.dimensions = new Vector2(bounds.size.x, bounds.size.y);
            _sprite.gameObject.SetActive(true);
            _alpha.FadeIn(1, 1, false);
        }

        /// <summary>
        /// Empties the frame and fades it out, a tenth a frame as the windows do.
        /// </summary>
        public void Hide()
        {
            _items.Clear();
            _alpha.FadeOut(0, 10);
        }

        public void HideInstant()
        {
            _items.Clear();
            _alpha.SetAlpha(0);
            _sprite.gameObject.SetActive(false);
        }
    }
}
