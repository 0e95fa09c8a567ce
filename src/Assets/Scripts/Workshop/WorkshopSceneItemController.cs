using System;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// The placed objects of the edited level: framing and cloning them.
    /// </summary>
    public static class WorkshopSceneItemController
    {
        public static void AddItemToFrame(WorkshopEditItem item)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void ClearFrameItem()
        {
            throw new NotImplementedException("issue 8");
        }

        public static void ClearFrameItemInstant()
        {
            throw new NotImplementedException("issue 8");
        }

        public static WorkshopEditItem CloneWorkshopEditItem(WorkshopEditItem item, bool isCopying)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
