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
            throw new NotImplementedException("level 24's scenario step: this build has no level 24, and nothing says what completes it");
        }
    }
}
