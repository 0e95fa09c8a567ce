/*
 * Draws the rubber-band selection rectangle in the workshop editor and uses its bounds to hover or
 * select edit items. SetStartDrawingPoint fixes one corner, and ShowDrawRect stretches the sprite
 * from there to the current mouse position on each call. UpdateSelectionRay hovers the front-most
 * overlapping item. FinishDrawingAction selects or unselects the overlapping items, then hides the
 * rectangle. Init must run first to load the sprite; the sprite and start point are static, so all
 * instances share them.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    public class WorkshopDrawRect
    {
        private static tk2dSlicedSprite _cursorZoneSprite;
        private static Vector2 _startDrawPoint;

        private static Vector2 _selectZoneSize;

        public void Init()
        {
            _cursorZoneSprite = GOManager.LoadFromResources("Workshop/WSZoneGizmo", null).GetComponent<tk2dSlicedSprite>();
        }

        public void ShowDrawRect(bool inversedColor)
        {
            _cursorZoneSprite.gameObject.SetActive(true);
            _cursorZoneSprite.transform.position = _startDrawPoint;
            // Width grows rightward and height downward from the start point; e.g. start (2,5) and
            // mouse (6,1) give dimensions (4,4).
            _selectZoneSize = new Vector2(WorkshopInputController.GetMousePosition().x - _startDrawPoint.x,
                _startDrawPoint.y - WorkshopInputController.GetMousePosition().y);
            _cursorZoneSprite.dimensions = _selectZoneSize;

            // White for a normal drag, cyan when inversedColor is set.
            if (!inversedColor)
            {
                _cursorZoneSprite.color = Color.white;
            }
            else
            {
                _cursorZoneSprite.color = Color.cyan;
            }
        }

        public void SetStartDrawingPoint(Vector2 pos)
        {
            _startDrawPoint = pos;
        }

        public Vector3 GetPosition()
        {
            return _cursorZoneSprite.transform.position;
        }
        public void SetPosition(Vector3 position)
        {
            _cursorZoneSprite.transform.position = position;
        }

        /// <summary>
        /// Tests each visible, unlocked item's renderer bounds against the rectangle. The rectangle
        /// is given a depth of 1000 around z 0, so overlap depends on x and y for items in that
        /// range. Every item is unhovered, then the overlapping item with the lowest z is hovered
        /// unless a tile corner is highlighted. Returns whether any item overlapped.
        /// </summary>
        public bool UpdateSelectionRay()
        {
            var intersected = new List<WorkshopEditItem>();
            bool anyIntersected = false;

            foreach (var e in WorkshopController.GetItemsList())
            {
                if (!e.IsVisible() || e.IsLocked())
                    continue;

                e.SetHovered(false);
                Vector2 center = _cursorZoneSprite.GetComponent<Renderer>().bounds.center;
                Vector3 size = new Vector3(_cursorZoneSprite.GetComponent<Renderer>().bounds.size.x, _cursorZoneSprite.GetComponent<Renderer>().bounds.size.y, 1000);
                var bounds = new Bounds(center, size);
                if (e.GetRendererObject().GetComponent<Renderer>().bounds.Intersects(bounds))
                {
                    if (e.GetRendererObject().GetComponent<Renderer>().bounds.Intersects(bounds))
                    {
                        intersected.Add(e);
                        anyIntersected = true;
                    }
                }
                e.SetHovered(false);
            }

            // Lowest z comes first, so of items at z 3 and z -1, the one at -1 is hovered.
            var frontItem = intersected.OrderBy(e => e.Clip.transform.position.z).FirstOrDefault();
            if (frontItem != null)
            {
                if (!WorkshopTileCornerController.IsAnyHighlighted())
                {
                    frontItem.SetHovered(true);
                }
            }

            return anyIntersected;
        }
        public void HideDrawRect()
        {
            _selectZoneSize = Vector2.zero;
            _cursorZoneSprite.dimensions = Vector2.zero;
            _cursorZoneSprite.gameObject.SetActive(false);
        }

        /// <summary>
        /// Without Ctrl held, the old selection is dropped first, so Ctrl adds to it. Overlapping
        /// visible, unlocked items become selected, or unselected when deselect is true, and the
        /// rectangle is then hidden.
        /// </summary>
        public void FinishDrawingAction(bool deselect)
        {
            if (!WorkshopInputController.GetInputData().CtrlHold)
            {
                WorkshopController.DeselectAll();
            }

            foreach (var e in WorkshopController.GetItemsList())
            {
                if (!e.IsVisible() || e.IsLocked())
                    continue;

                Vector2 center = _cursorZoneSprite.GetComponent<Renderer>().bounds.center;
                Vector3 size = new Vector3(_cursorZoneSprite.GetComponent<Renderer>().bounds.size.x,
                    _cursorZoneSprite.GetComponent<Renderer>().bounds.size.y, 1000);
                var bounds = new Bounds(center, size);
                if (e != null && e.GetRendererObject() != null)
                {
                    if (e.GetRendererObject().GetComponent<Renderer>().bounds.Intersects(bounds))
                    {
                        e.SetSelected(!deselect);
                    }
                }
            }

            HideDrawRect();
        }

        /// <summary>
        /// Drops only the reference; the sprite's game object is not destroyed here.
        /// </summary>
        public void Destruct()
        {
            _cursorZoneSprite = null;
        }
    }
}
