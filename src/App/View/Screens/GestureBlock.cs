namespace App.View.Screens
{
    /// <summary>
    /// A full-screen blocker that keeps pointer gestures from the screens below while it shows.
    /// </summary>
    public class GestureBlock : ScreenComponent
    {
        public GestureBlock() : base(string.Empty, 90)
        {
        }

        public override void PreInit()
        {
            SetBundlPrefab("gui", "GestureBlock");
        }
    }
}
