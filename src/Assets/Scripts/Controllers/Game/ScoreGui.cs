using System;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The score panel of the level screen.
    /// </summary>
    public static class ScoreGui
    {
        public static void IncreaseTotalNpcCountAndUpdateGui(int count)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
