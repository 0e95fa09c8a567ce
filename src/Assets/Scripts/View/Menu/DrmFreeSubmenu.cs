/*
 * Maps a two-value option, "off" or "on", onto the game's stream sound mode. Applying writes the
 * flag and refreshes audio options; reading selects the value that matches the stored mode.
 */
using Assets.Scripts.Controllers.Engine;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// The stream-safe ("youtuber") soundtrack, off or on.
    /// </summary>
    public class DrmFreeSubmenu : VideoAudioSubmenu
    {
        public DrmFreeSubmenu(GameObject clip) : base(clip, new[] { "off", "on" })
        {
        }

        protected override void ApplyChanges()
        {
            // Any value other than "on" turns the mode off.
            GameOptionsController.Instance.SetStreamSoundMode(currentValue == "on");
            GameOptionsController.Instance.UpdateAudioOptions();
        }

        public override void ReadCurrentValueFromGameOptions()
        {
            SelectValue(GameOptionsController.Instance.StreamSoundModeEnable() ? "on" : "off");
        }
    }
}
