/*
 * Groups the dialog choices for each situation into nested enums, reachable through a shared
 * Instance.
 */
using System;

namespace Assets.Scripts.Controllers.Game
{
    [Serializable]
    public class DialogEnum
    {
        private static DialogEnum _instance = new DialogEnum();

        public static DialogEnum Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Every enum here starts with No and Random at values 0 and 1, followed by named phrases.
        /// </summary>
        public enum Common
        {
            No,
            Random,
            Hi,
            HowAreYou,
            WhatsNew,
        }

        public enum AdmirerBefore
        {
            No,
            Random,
            IMissYou,
            WaitForMe,
            Why,
            OhNo,
        }

        public enum AdmirerReach
        {
            No,
            Random,
            IGotYou,
            YouAreFast,
            Why,
            OhNo,
        }

        public enum AdmirerAfter
        {
            No,
            Random,
            Enough,
            IAmSickOfYou,
            IAmLeaving,
            IAmSoTired
        }
    }
}
