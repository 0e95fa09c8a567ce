using System;

namespace Assets.Scripts.Workshop.LevelManagement
{
    /// <summary>
    /// Scripted level steps started by level events.
    /// </summary>
    public static class TriggerActions
    {
        public static void CompletePornStudioLevel()
        {
            throw new NotImplementedException("issue 12");
        }
    }
}
