// Stand-in for UnityEngine (Unity engine): AudioSource, AudioClip and AudioListener that keep state and play nothing, written for this project; not Unity's code.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// Length in seconds.
        public float length { get; private set; }

        /// Stand-in factory: a silent clip of the given length.
        public static AudioClip Create(string name, float seconds) => new AudioClip { name = name, length = seconds };
    }

    /// Plays in unscaled time: a clip that does not loop stops by itself after its length (divided by pitch).
    public class AudioSource : Behaviour
    {
        private bool playing;
        private float startedAt;    // Time.realtimeSinceStartup at the (virtual) start of the clip
        private float pausedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        /// The clip that PlayOneShot played last (for the host and tests).
        public AudioClip lastOneShot { get; private set; }

        public bool isPlaying
        {
            get
            {
                if (playing && pausedAt < 0 && !loop && Elapsed >= Duration) playing = false;
                return playing && pausedAt < 0;
            }
        }

        /// Playback position in seconds.
        public float time
        {
            get
            {
                if (!isPlaying && pausedAt < 0) return 0f;
                float t = System.Math.Max(0f, (pausedAt >= 0 ? pausedAt - startedAt : Elapsed) * Pitch);
                return clip != null && clip.length > 0 ? t % clip.length : t;
            }
            set { startedAt = Time.realtimeSinceStartup - value / Pitch; }
        }

        private float Pitch => pitch > 0 ? pitch : 1f;
        private float Elapsed => Time.realtimeSinceStartup - startedAt;
        private float Duration => clip != null ? clip.length / Pitch : 0f;

        public void Play() { playing = true; pausedAt = -1f; startedAt = Time.realtimeSinceStartup; }
        public void PlayDelayed(float delay) { Play(); startedAt += delay; }
        public void Stop() { playing = false; pausedAt = -1f; }

        public void Pause()
        {
            if (isPlaying) pausedAt = Time.realtimeSinceStartup;
        }

        public void UnPause()
        {
            if (pausedAt < 0) return;
            startedAt += Time.realtimeSinceStartup - pausedAt;
            pausedAt = -1f;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => lastOneShot = clip;
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
