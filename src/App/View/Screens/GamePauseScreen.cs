using System;
using App.View.Interface;

namespace App.View.Screens
{
    /// <summary>
    /// The pause screen of a level, with its own options.
    /// </summary>
    public class GamePauseScreen : ScreenComponent
    {
        public MenuContext optionsMenu;

        public GamePauseScreen() : base(string.Empty)
        {
        }

        public void HideOptions()
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
