using System;

namespace Assets.Scripts.Workshop.WallsManager
{
    /// <summary>
    /// Draws walls in the edited level.
    /// </summary>
    public static class WallConstructorController
    {
        public static void SetWallSample(ScrollItemBase item)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void HideGizmo()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
