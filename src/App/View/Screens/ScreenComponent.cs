namespace App.View.Screens
{
    /// <summary>
    /// A screen or window: a visual component with a default depth and a hook that runs once it
    /// has been shown.
    /// </summary>
    public class ScreenComponent : Gui
    {
        private readonly int _defaultZIndex;

        public ScreenComponent(string pathPrefab, int zIndex = 0) : base(pathPrefab)
        {
            _defaultZIndex = zIndex;
        }

        public override void Init(int zIndex = 0)
        {
            base.Init(zIndex != 0 ? zIndex : _defaultZIndex);
        }

        public override void Show()
        {
            base.Show();
            OnCompleteShow();
        }

        public virtual void OnCompleteShow()
        {
        }
    }
}
