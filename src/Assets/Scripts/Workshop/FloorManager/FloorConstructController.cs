using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Workshop.FloorManager
{
    /// <summary>
    /// Draws floors in the edited level with the tile chosen in the palette: the input controller's
    /// floor construct mode starts a floor where the mouse is pressed, shows its rectangle in the
    /// gizmo while the mouse is dragged and places it where the mouse is released.
    /// </summary>
    public static class FloorConstructController
    {
        private static ScrollItemBase _floorSample;

        public static void SetFloorSample(ScrollItemBase item)
        {
            _floorSample = item;
        }

        /// <summary>
        /// Shows the rectangle from the start point to this one in the construct gizmo.
        /// </summary>
        public static void UpdateDrawing(Vector2 point)
        {
            ConstructorController.ShowGizmo(GetCorner(point), GetSize(point, Vector2.zero));
        }

        /// <summary>
        /// Places the floor over the rectangle from the start point to this one, at least one tile
        /// (the size of the spawned tile) big, and hides the gizmo.
        /// </summary>
        public static List<WorkshopEditItem> FinishDrawing(Vector2 point)
        {
            HideGizmo();
            var items = _floorSample.SpawnItem(false);
            items.ForEach(e =>
            {
                var constructData = e.GetData().UobjRef.GetSpawnerData().ConstuctData;
                constructData.Dimensions = GetSize(point, e.Clip.GetComponent<tk2dTiledSprite>().dimensions);
                constructData.Anchor = tk2dBaseSprite.Anchor.LowerLeft;
                var position = GetCorner(point);
                e.Clip.transform.position = new Vector3(position.x, position.y, e.Clip.transform.position.z);
                ConstructorController.ApplyData(e.Clip, constructData);
                e.GetData().UpdateSpawnerData();
            });
            return items;
        }

        /// <summary>
        /// The lower-left corner of the rectangle from the start point to this one.
        /// </summary>
        private static Vector2 GetCorner(Vector2 point)
        {
            var start = ConstructorController.StartPoint;
            return new Vector2(Mathf.Min(start.x, point.x), Mathf.Min(start.y, point.y));
        }

        private static Vector2 GetSize(Vector2 point, Vector2 tile)
        {
            var start = ConstructorController.StartPoint;
            return new Vector2(Mathf.Max(Mathf.Abs(point.x - start.x), tile.x), Mathf.Max(Mathf.Abs(point.y - start.y), tile.y));
        }

        public static void HideGizmo()
        {
            ConstructorController.HideGizmo();
        }
    }
}
