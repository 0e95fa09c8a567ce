using UnityEngine;

namespace Assets.Scripts.Core.AlignManager
{
    /// <summary>
    /// Keeps its object at the top or bottom edge of the main camera's view, OffsetY away from it.
    /// </summary>
    public class Aligner : MonoBehaviour
    {
        public enum VerticalPosition
        {
            Top,
            Bottom
        }

        public VerticalPosition Vertical;

        public float OffsetY;

        private void LateUpdate()
        {
            var camera = Camera.main;
            if (camera == null)
                return;
            var edge = Vertical == VerticalPosition.Top
                ? camera.transform.position.y + camera.orthographicSize
                : camera.transform.position.y - camera.orthographicSize;
            transform.position = new Vector3(transform.position.x, edge + OffsetY, transform.position.z);
        }
    }
}
