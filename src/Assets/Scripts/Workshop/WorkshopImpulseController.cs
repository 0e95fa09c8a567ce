using System;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Runs the pending editor impulses every frame.
    /// </summary>
    public static class WorkshopImpulseController
    {
        public static void ProcessAllImpulses()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
