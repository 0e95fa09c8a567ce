using System;

namespace Assets.Scripts.Core.DisplayManager
{
    /// <summary>
    /// The kind and size of the display the game runs on.
    /// </summary>
    public static class DisplayController
    {
        public enum DisplayType
        {
            SD,
            FullHd,
            Retina
        }

        public static DisplayType CurrentDisplayType
        {
            get { throw new NotImplementedException("issue 6"); }
        }

        public static float Width
        {
            get { throw new NotImplementedException("issue 6"); }
        }

        public static float Height
        {
            get { throw new NotImplementedException("issue 6"); }
        }
    }
}
