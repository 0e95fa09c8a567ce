/*
 * Draws the resize frame around one selected tiled object in the workshop editor and wires up its
 * four corner handles. Init loads the frame sprite and hands its Down, Up, Left and Right children
 * to WorkshopTileCornerController together with this instance. UpdatesizeToItems fits the frame to
 * the selected tiled item, caches its size and position for the getters, shows the corners that
 * apply and repositions them. With more than one tiled item selected, the frame is hidden.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Workshop.WallsManager;
using UnityEngine;

namespace Assets.Scripts.Workshop
{
    public class WorkshopDrawTileRect
    {
        private static tk2dSlicedSprite _cursorZoneSprite;
        private static Vector2 _startDrawPoint;
        /// <summary>
        /// Tiled items the frame was last fitted to; rebuilt on every UpdatesizeToItems call.
        /// </summary>
        private List<WorkshopEditItem> _itemsList = new List<WorkshopEditItem>();

        private static Vector2 _viewZoneSize;

        /// <summary>
        /// Written only by UpdatesizeToItems and read back through GetCachedDim and
        /// GetCachedPosition.
        /// </summary>
        private static Vector2 _cachedDimension;
        private static Vector2 _cachedPosition;

        public void Init()
        {
            _cursorZoneSprite = GOManager.LoadFromResources("Workshop/WSTileGizmo", null).GetComponent<tk2dSlicedSprite>();

            WorkshopTileCornerController.AddNewCorner(_cursorZoneSprite.gameObject.GetChildByName("Down").GetComponent<tk2dSprite>(), WorkshopTileCorner.CornerE.Down);
            WorkshopTileCornerController.AddNewCorner(_cursorZoneSprite.gameObject.GetChildByName("Up").GetComponent<tk2dSprite>(), WorkshopTileCorner.CornerE.Up);
            WorkshopTileCornerController.AddNewCorner(_cursorZoneSprite.gameObject.GetChildByName("Left").GetComponent<tk2dSprite>(), WorkshopTileCorner.CornerE.Left);
            WorkshopTileCornerController.AddNewCorner(_cursorZoneSprite.gameObject.GetChildByName("Right").GetComponent<tk2dSprite>(), WorkshopTileCorner.CornerE.Right);

            WorkshopTileCornerController.SettiledRectRef(this);
        }

        /// <summary>
        /// Hides the frame and returns when more than one selected item is tiled-constructable.
        /// With none, it deactivates the frame and returns.
        /// </summary>
        public void UpdatesizeToItems()
        {
            _itemsList.Clear();

            var selectedItems = new List<WorkshopEditItem>();
            selectedItems.AddRange(WorkshopController.GetItemsList().Where(e => e.GetData().IsSelected && e.GetData().IsConstructable(UObjectContructorData.SpriteBaseTypeE.Tiled)).ToList());

            if (selectedItems.Count > 1)
            {
                HideDrawRect();
                return;
            }

            _itemsList.AddRange(WorkshopController.GetItemsList().Where(e => e.GetData().IsSelected && e.GetData().IsConstructable(UObjectContructorData.SpriteBaseTypeE.Tiled)));
            _cursorZoneSprite.gameObject.SetActive(_itemsList.Count > 0);

            if (_itemsList.Count <= 0)
                return;

            // Starts from the first item's face bounds and grows them to cover every face, while
            // minPoint tracks the lowest x and y. The frame sits at that lower-left point and
            // reaches the merged maximum. E.g. faces spanning (0,0)-(2,1) and (2,0)-(5,3) give
            // position (0,0) and dimensions (5,3).
            var bounds = _itemsList[0].GetData().UobjRef.Face.GetComponent<Renderer>().bounds;
            var minPoint = new Vector2(float.PositiveInfinity, float.PositiveInfinity);

            foreach (var item in _itemsList)
            {
                if (item.GetData().UobjRef.Face.GetComponent<Renderer>().bounds.min.x < minPoint.x)
                    minPoint.x = item.GetData().UobjRef.Face.GetComponent<Renderer>().bounds.min.x;
                if (item.GetData().UobjRef.Face.GetComponent<Renderer>().bounds.min.y < minPoint.y)
                    minPoint.y = item.GetData().UobjRef.Face.GetComponent<Renderer>().bounds.min.y;
                bounds.Encapsulate(item.GetData().UobjRef.Face.GetComponent<Renderer>().bounds);
            }

            // Keeps the frame's own z, so only x and y move.
            _cursorZoneSprite.transform.position = new Vector3(minPoint.x, minPoint.y, _cursorZoneSprite.transform.position.z);
            _cursorZoneSprite.dimensions = new Vector2(bounds.max.x - minPoint.x, bounds.max.y - minPoint.y);

            //запомним размерность для редактирования:
            _cachedDimension = _cursorZoneSprite.dimensions;
            _cachedPosition = _cursorZoneSprite.transform.position;

            // Corner visibility follows the first selected item's construct data. All four corners
            // show for a non-wall. For a wall, Left and Right show only when it runs left or
            // right, and Up and Down show only when it runs up or down.
            var constructData = selectedItems.FirstOrDefault().GetData().UobjRef.GetSpawnerData().ConstuctData;
            foreach (var corner in WorkshopTileCornerController.GetcornersList())
            {
                corner.GetClip().gameObject.SetActive(true);

                if (constructData.IsWall)
                {
                    if (corner.GetCornerType() == WorkshopTileCorner.CornerE.Left || corner.GetCornerType() == WorkshopTileCorner.CornerE.Right)
                    {
                        corner.GetClip().gameObject.SetActive(constructData.WallDirection == WallItemData.DirectionE.Left || constructData.WallDirection == WallItemData.DirectionE.Right);
                    }
                    else
                    {
                        corner.GetClip().gameObject.SetActive(constructData.WallDirection == WallItemData.DirectionE.Up || constructData.WallDirection == WallItemData.DirectionE.Down);
                    }
                }
            }

            // Runs after the frame is moved and resized, so the corners are placed from its new
            // values.
            WorkshopTileCornerController.UpdateCornersPosition();
        }

        public Vector2 GetCachedDim()
        {
            return _cachedDimension;
        }

        public Vector3 GetCachedPosition()
        {
            return _cachedPosition;
        }

        public tk2dSlicedSprite GetBaseSprite()
        {
            return _cursorZoneSprite;
        }

        /// <summary>
        /// Uses the same drag math as the selection rectangle: start (2,5) and mouse (6,1) give
        /// dimensions (4,4), and cyan marks inversedColor.
        /// </summary>
        public void ShowDrawRect(bool inversedColor)
        {
            _cursorZoneSprite.gameObject.SetActive(true);
            _cursorZoneSprite.transform.position = _startDrawPoint;
            _viewZoneSize = new Vector2(WorkshopInputController.GetMousePosition().x - _startDrawPoint.x, _startDrawPoint.y - WorkshopInputController.GetMousePosition().y);
            _cursorZoneSprite.dimensions = _viewZoneSize;

            if (!inversedColor)
            {
                _cursorZoneSprite.color = Color.white;
            }
            else
            {
                _cursorZoneSprite.color = Color.cyan;
            }
        }

        /// <summary>
        /// Zeroes both the stored and the sprite size, then deactivates the frame.
        /// </summary>
        public void HideDrawRect()
        {
            _viewZoneSize = Vector2.zero;
            _cursorZoneSprite.dimensions = Vector2.zero;
            _cursorZoneSprite.gameObject.SetActive(false);
        }

        /// <summary>
        /// Drops the sprite reference and empties the fitted list; the corner controller is not
        /// touched here.
        /// </summary>
        public void Destruct()
        {
            _cursorZoneSprite = null;
            _itemsList.Clear();
        }
    }
}
