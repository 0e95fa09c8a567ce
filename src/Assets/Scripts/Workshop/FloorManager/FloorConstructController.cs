using System;

namespace Assets.Scripts.Workshop.FloorManager
{
    /// <summary>
    /// Draws floors in the edited level.
    /// </summary>
    public static class FloorConstructController
    {
        public static void SetFloorSample(ScrollItemBase item)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void HideGizmo()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
