using System;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The score shown on the level screen.
    /// </summary>
    public class MainScreenScore
    {
        public void UpdateScore()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
