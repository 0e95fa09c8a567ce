using System;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The status bar of the level screen: each player's "use" and "pick up body" prompts.
    /// </summary>
    public class StatusBarController
    {
        public void ShowIteractionSign(int playerId, string text)
        {
            throw new NotImplementedException("issue 5");
        }

        public void HideIteractionSign()
        {
            throw new NotImplementedException("issue 5");
        }

        public void HideItemSign()
        {
            throw new NotImplementedException("issue 5");
        }

        public void ShowIteractionBodySign(int playerId, string text)
        {
            throw new NotImplementedException("issue 5");
        }

        public void HideIteractionBodySign()
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
