using UnityEngine;

namespace Assets.Scripts.Core.DisplayManager
{
    /// <summary>
    /// The kind and size of the display the game runs on: SD below 1080 lines, FullHd from 1080
    /// (1.5 times SD's 720) and Retina from 1440 (twice SD's).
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
            get
            {
                if (Screen.height >= 1440)
                {
                    return DisplayType.Retina;
                }
                return Screen.height >= 1080 ? DisplayType.FullHd : DisplayType.SD;
            }
        }

        /// <summary>
        /// The display's width in pixels, from the left edge.
        /// </summary>
        public static float Width
        {
            get { return Screen.width; }
        }

        /// <summary>
        /// The display's height in pixels, from the bottom edge.
        /// </summary>
        public static float Height
        {
            get { return Screen.height; }
        }
    }
}
