// Engine stand-in: plain replacements for Unity's audio classes; state is kept, no sound is played.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        internal AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        int playFrame;
        float playTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; }
        public float pitch { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; }
        // A clip that does not loop ends once its length has passed, but not before the frame in
        // which it started is over.
        public bool isPlaying
        {
            get
            {
                return playing && (loop || clip == null || Time.frameCount == playFrame
                    || Time.time - playTime < clip.length);
            }
        }
        /// <summary>
        /// This is only stored here and does not advance while playing, unlike Unity's playback
        /// position.
        /// </summary>
        public float time { get; set; }
        public float spatialBlend { get; set; }
        public float minDistance { get; set; }
        public float maxDistance { get; set; }
        public float dopplerLevel { get; set; }
        public int priority { get; set; }

        public AudioSource()
        {
            volume = 1f;
            pitch = 1f;
            playOnAwake = true;
            minDistance = 1f;
            maxDistance = 500f;
            dopplerLevel = 1f;
            priority = 128;
        }

        public void Play()
        {
            playing = true;
            playFrame = Time.frameCount;
            playTime = Time.time;
            time = 0f;
        }

        public void Stop()
        {
            playing = false;
            time = 0f;
        }

        public void Pause()
        {
            if (!isPlaying) return;
            playing = false;
        }

        /// <summary>
        /// Unity creates a temporary object whose AudioSource plays the clip and then destroys it,
        /// but this stub does nothing and creates no object.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; }
        public static bool pause { get; set; }

        static AudioListener() { Reset(); }

        internal static void Reset()
        {
            volume = 1f;
            pause = false;
        }
    }
}
