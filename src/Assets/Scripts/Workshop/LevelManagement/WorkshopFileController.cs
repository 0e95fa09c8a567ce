using System;

namespace Assets.Scripts.Workshop.LevelManagement
{
    /// <summary>
    /// Saves and publishes the edited level.
    /// </summary>
    public static class WorkshopFileController
    {
        public static void Save(string title, string description)
        {
            throw new NotImplementedException("issue 9");
        }

        public static void SaveAndPublish(string title, string description)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
