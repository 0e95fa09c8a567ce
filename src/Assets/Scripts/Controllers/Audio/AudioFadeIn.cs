using UnityEngine;

namespace Assets.Scripts.Controllers.Audio
{
    /// <summary>
    /// Raises a source's volume by a step each frame up to full volume, then removes itself. A
    /// negative step (AudioFadeOut) lowers it down to silence, where the source is stopped.
    /// </summary>
    public class AudioFadeIn : MonoBehaviour
    {
        private AudioSource _source;
        private float _step;

        public void SetProppertiesFadeIn(AudioSource source, string name, float step)
        {
            _source = source;
            _step = step;
        }

        private void Update()
        {
            if (_source == null)
                return;
            _source.volume = Mathf.Clamp01(_source.volume + _step);
            if (_source.volume > 0f && _source.volume < 1f)
                return;
            if (_source.volume <= 0f)
                _source.Stop();
            Destroy(this);
        }
    }
}
