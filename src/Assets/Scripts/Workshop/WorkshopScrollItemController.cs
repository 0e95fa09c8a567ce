using System;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Sets up palette entries from the components of their prefabs.
    /// </summary>
    public static class WorkshopScrollItemController
    {
        public static void UpdateScrollItemToType(ScrollItemBase item)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
