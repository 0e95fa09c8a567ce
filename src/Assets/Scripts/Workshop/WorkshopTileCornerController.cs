using System;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The corner handles that resize a tiled object.
    /// </summary>
    public static class WorkshopTileCornerController
    {
        public static void Destruct()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
