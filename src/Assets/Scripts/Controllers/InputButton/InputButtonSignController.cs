namespace Assets.Scripts.Controllers.InputButton
{
    /// <summary>
    /// Names the glyph animations of the keys that confirm, go back and change a value. The menus
    /// are driven by the keyboard, so these are the keyboard's glyphs.
    /// </summary>
    public class InputButtonSignController
    {
        public static readonly InputButtonSignController Instance = new InputButtonSignController();

        public string GetAdvanceButton()
        {
            return "KeyboardEnter";
        }

        public string GetBackButton()
        {
            return "KeyboardEsc";
        }

        public string GetHorizontalSelectorButton()
        {
            return "KeyboardLeftRight";
        }
    }
}
