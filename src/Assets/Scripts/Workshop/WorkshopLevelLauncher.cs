using System;

namespace Assets.Scripts.Workshop
{
    /// <summary>
    /// Plays the level being edited and returns to the editor.
    /// </summary>
    public class WorkshopLevelLauncher
    {
        public static readonly WorkshopLevelLauncher Instance = new WorkshopLevelLauncher();

        public void ExitPlayMode()
        {
            throw new NotImplementedException("issue 8");
        }

        public void ShowClip(bool show)
        {
            throw new NotImplementedException("issue 8");
        }

        public static void Destruct()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
