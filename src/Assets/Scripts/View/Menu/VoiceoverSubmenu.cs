/*
 * Offers voiceover volume as eleven strings, "0" to "100" in steps of ten; reading turns
 * GetVoiceoverVolume into a string, and applying passes the chosen string to SetVoiceoverVolume
 * and then calls UpdateAudioOptions.
 */
using Assets.Scripts.Controllers.Engine;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Voiceover volume, from 0 to 100 in tens.
    /// </summary>
    public class VoiceoverSubmenu : VideoAudioSubmenu
    {
        public VoiceoverSubmenu(GameObject clip)
            : base(clip, new[] { "0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100" })
        {
        }

        protected override void ApplyChanges()
        {
            GameOptionsController.Instance.SetVoiceoverVolume(currentValue);
            GameOptionsController.Instance.UpdateAudioOptions();
        }

        public override void ReadCurrentValueFromGameOptions()
        {
            // Only a stored volume that prints exactly as a listed value, such as 70, matches an
            // entry here.
            SelectValue(GameOptionsController.Instance.GetVoiceoverVolume().ToString());
        }
    }
}
