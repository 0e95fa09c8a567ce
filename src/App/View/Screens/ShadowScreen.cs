using System;

namespace App.View.Screens
{
    /// <summary>
    /// The dark overlay shown while a screen waits for the server.
    /// </summary>
    public class ShadowScreen : ScreenComponent
    {
        public ShadowScreen() : base(string.Empty)
        {
        }

        public void ShowServerShadow()
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
