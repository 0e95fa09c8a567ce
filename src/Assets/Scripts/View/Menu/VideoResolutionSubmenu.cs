/*
 * Lists the display's modes as "widthxheight" strings and keeps the chosen one in
 * GameOptionsController.Instance.Resolution, which UpdateGameOptions then applies.
 */
using System.Linq;
using Assets.Scripts.Controllers.Engine;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Screen resolution, from the modes the display offers.
    /// </summary>
    public class VideoResolutionSubmenu : VideoAudioSubmenu
    {
        public VideoResolutionSubmenu(GameObject clip)
            : base(clip, Screen.resolutions.Select(r => r.width + "x" + r.height).Distinct())
        {
        }

        protected override void ApplyChanges()
        {
            GameOptionsController.Instance.Resolution = currentValue;
            GameOptionsController.Instance.UpdateGameOptions();
        }

        public override void ReadCurrentValueFromGameOptions()
        {
            SelectValue(GameOptionsController.Instance.Resolution);
        }
    }
}
