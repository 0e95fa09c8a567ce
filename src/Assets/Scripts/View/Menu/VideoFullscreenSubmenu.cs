/*
 * Offers "off" and "on" for fullscreen: reading maps GameOptionsController.Instance.Fullscreen to
 * one of them, and applying stores whether currentValue is "on" and then calls UpdateGameOptions.
 */
using Assets.Scripts.Controllers.Engine;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Fullscreen or windowed.
    /// </summary>
    public class VideoFullscreenSubmenu : VideoAudioSubmenu
    {
        public VideoFullscreenSubmenu(GameObject clip) : base(clip, new[] { "off", "on" })
        {
        }

        protected override void ApplyChanges()
        {
            // Any value other than "on" counts as windowed.
            GameOptionsController.Instance.Fullscreen = currentValue == "on";
            GameOptionsController.Instance.UpdateGameOptions();
        }

        public override void ReadCurrentValueFromGameOptions()
        {
            SelectValue(GameOptionsController.Instance.Fullscreen ? "on" : "off");
        }
    }
}
