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

        public override void PreInit()
        {
            SetBundlPrefab("screen", "ShadowScreen");
        }

        public void ShowServerShadow()
        {
            Show();
        }
    }
}
