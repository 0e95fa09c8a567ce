using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The corner handles that resize a tiled object: one on the middle of each edge of the
    /// resize gizmo. Dragging a handle moves that edge of the object.
    /// </summary>
    public static class WorkshopTileCornerController
    {
        private static readonly List<WorkshopTileCorner> _cornersList = new List<WorkshopTileCorner>();
        private static WorkshopDrawTileRect _tiledRect;
        private static WorkshopTileCorner _draggedCorner;

        public static void AddNewCorner(tk2dSprite clip, WorkshopTileCorner.CornerE cornerType)
        {
            _cornersList.Add(new WorkshopTileCorner(clip, cornerType));
        }

        public static void SettiledRectRef(WorkshopDrawTileRect tiledRect)
        {
            _tiledRect = tiledRect;
        }

        public static List<WorkshopTileCorner> GetcornersList()
        {
            return _cornersList;
        }

        /// <summary>
        /// Puts each handle on the middle of its edge of the gizmo, whose anchor is its lower left
        /// corner.
        /// </summary>
        public static void UpdateCornersPosition()
        {
            var sprite = _tiledRect.GetBaseSprite();
            var pos = sprite.transform.position;
            var dim = sprite.dimensions;
            foreach (var corner in _cornersList)
            {
                var point = Vector2.zero;
                switch (corner.GetCornerType())
                {
                    case WorkshopTileCorner.CornerE.Down:
                        point = new Vector2(pos.x + dim.x / 2f, pos.y);
                        break;
                    case WorkshopTileCorner.CornerE.Up:
                        point = new Vector2(pos.x + dim.x / 2f, pos.y + dim.y);
                        break;
                    case WorkshopTileCorner.CornerE.Left:
                        point = new Vector2(pos.x, pos.y + dim.y / 2f);
                        break;
                    case WorkshopTileCorner.CornerE.Right:
                        point = new Vector2(pos.x + dim.x, pos.y + dim.y / 2f);
                        break;
                }
                var transform = corner.GetClip().transform;
                transform.position = new Vector3(point.x, point.y, transform.position.z);
            }
        }

        /// <summary>
        /// Highlights the shown handle under the mouse, and only it.
        /// </summary>
        public static void UpdateHighlight(Vector2 mouse)
        {
            foreach (var corner in _cornersList)
            {
                var bounds = corner.GetClip().GetComponent<Renderer>().bounds;
                corner.SetHighlighted(corner.GetClip().gameObject.activeInHierarchy &&
                                      bounds.Contains(new Vector3(mouse.x, mouse.y, bounds.center.z)));
            }
        }

        public static bool IsAnyHighlighted()
        {
            return _cornersList.Any(e => e.IsHighlighted());
        }

        /// <summary>
        /// Takes hold of the highlighted handle; false when none is.
        /// </summary>
        public static bool StartDrag()
        {
            _draggedCorner = _cornersList.FirstOrDefault(e => e.IsHighlighted());
            return _draggedCorner != null;
        }

        /// <summary>
        /// Moves the held handle's edge to the mouse, from the size and place the gizmo had when
        /// the drag began, and gives the selected tiled object that size and place.
        /// </summary>
        public static void Drag(Vector2 mouse)
        {
            var pos = (Vector2)_tiledRect.GetCachedPosition();
            var dim = _tiledRect.GetCachedDim();
            switch (_draggedCorner.GetCornerType())
            {
                case WorkshopTileCorner.CornerE.Right:
                    dim.x = mouse.x - pos.x;
                    break;
                case WorkshopTileCorner.CornerE.Left:
                    dim.x = pos.x + dim.x - mouse.x;
                    pos.x = mouse.x;
                    break;
                case WorkshopTileCorner.CornerE.Up:
                    dim.y = mouse.y - pos.y;
                    break;
                case WorkshopTileCorner.CornerE.Down:
                    dim.y = pos.y + dim.y - mouse.y;
                    pos.y = mouse.y;
                    break;
            }

            var sprite = _tiledRect.GetBaseSprite();
            sprite.transform.position = new Vector3(pos.x, pos.y, sprite.transform.position.z);
            sprite.dimensions = dim;
            UpdateCornersPosition();

            var item = WorkshopController.GetItemsList().First(e => e.GetData().IsSelected &&
                e.GetData().IsConstructable(Controllers.UObjects.UObjectContructorData.SpriteBaseTypeE.Tiled));
            var constructData = item.GetData().UobjRef.GetSpawnerData().ConstuctData;
            constructData.Dimensions = dim;
            constructData.Anchor = tk2dBaseSprite.Anchor.LowerLeft;
            item.Clip.transform.position = new Vector3(pos.x, pos.y, item.Clip.transform.position.z);
            ConstructorController.ApplyData(item.Clip, constructData);
            item.GetData().UpdateSpawnerData();
        }

        public static void FinishDrag()
        {
            _draggedCorner = null;
        }

        public static void Destruct()
        {
            _cornersList.Clear();
            _tiledRect = null;
            _draggedCorner = null;
        }
    }
}
