using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Workshop.WallsManager
{
    /// <summary>
    /// Draws walls in the edited level with the wall chosen in the palette: the input controller's
    /// wall construct mode starts a wall where the mouse is pressed, shows it in the gizmo while the
    /// mouse is dragged and places it where the mouse is released.
    /// </summary>
    public static class WallConstructorController
    {
        private static ScrollItemBase _wallSample;

        public static void SetWallSample(ScrollItemBase item)
        {
            _wallSample = item;
        }

        /// <summary>
        /// Shows the wall from the start point to this one in the construct gizmo.
        /// </summary>
        public static void UpdateDrawing(Vector2 point)
        {
            var data = GetWallData(point);
            ConstructorController.ShowGizmo(data.Position, data.Dimmensions);
        }

        /// <summary>
        /// Places the wall from the start point to this one and hides the gizmo.
        /// </summary>
        public static List<WorkshopEditItem> FinishDrawing(Vector2 point)
        {
            HideGizmo();
            var sampleData = _wallSample.WallComp.WallData;
            var wallData = GetWallData(point);
            _wallSample.WallComp.WallData = wallData;
            var items = _wallSample.SpawnItem(false);
            _wallSample.WallComp.WallData = sampleData;
            return items;
        }

        /// <summary>
        /// The wall runs along the longer side of the drag, from the start point; the sample's
        /// dimensions are its thickness (y of a horizontal wall, x of a vertical one) and its
        /// shortest length.
        /// </summary>
        private static WallItemData GetWallData(Vector2 point)
        {
            var size = _wallSample.WallComp.WallData.Dimmensions;
            var start = ConstructorController.StartPoint;
            var delta = point - start;
            var data = new WallItemData { FlipX = _wallSample.WallComp.WallData.FlipX, FlipY = _wallSample.WallComp.WallData.FlipY };
            if (Mathf.Abs(delta.x) >= Mathf.Abs(delta.y))
            {
                data.Direction = delta.x >= 0 ? WallItemData.DirectionE.Right : WallItemData.DirectionE.Left;
                data.Dimmensions = new Vector2(Mathf.Max(Mathf.Abs(delta.x), size.x), size.y);
                data.Position = new Vector2(Mathf.Min(start.x, point.x), start.y);
            }
            else
            {
                data.Direction = delta.y >= 0 ? WallItemData.DirectionE.Up : WallItemData.DirectionE.Down;
                data.Dimmensions = new Vector2(size.x, Mathf.Max(Mathf.Abs(delta.y), size.y));
                data.Position = new Vector2(start.x, Mathf.Min(start.y, point.y));
            }
            return data;
        }

        public static void HideGizmo()
        {
            ConstructorController.HideGizmo();
        }
    }
}
