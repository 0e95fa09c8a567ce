namespace Assets.Scripts.Combo
{
    /// <summary>
    /// A kill combo.
    /// </summary>
    public class ComboBase
    {
        public enum ComboTypeE
        {
            SingleKill,
            MultipleKill
        }
    }
}
