using UnityEngine;

namespace Assets.Scripts.Controllers.Audio
{
    /// <summary>
    /// Lowers a source's volume by a step each frame; at silence it stops the source and removes
    /// itself.
    /// </summary>
    public class AudioFadeOut : MonoBehaviour
    {
        private AudioSource _source;
        private float _step;

        public void SetProppertiesFadeOut(AudioSource source, string name, float step)
        {
            _source = source;
            _step = step;
        }

        private void Update()
        {
            if (_source == null)
                return;
            _source.volume = Mathf.Max(0f, _source.volume - _step);
            if (_source.volume <= 0f)
            {
                _source.Stop();
                Destroy(this);
            }
        }
    }
}
