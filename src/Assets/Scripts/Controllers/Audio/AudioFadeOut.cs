using UnityEngine;

namespace Assets.Scripts.Controllers.Audio
{
    /// <summary>
    /// Lowers a source's volume by a step each frame; at silence it stops the source and removes
    /// itself.
    /// </summary>
    public class AudioFadeOut : AudioFadeIn
    {
        public void SetProppertiesFadeOut(AudioSource source, string name, float step)
        {
            SetProppertiesFadeIn(source, name, -step);
        }
    }
}
