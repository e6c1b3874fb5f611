// Stand-in for UnityEngine.Video (Unity engine): a VideoPlayer that shows nothing and ends after its clip's length, written for this project; not Unity's code.
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        /// Length in seconds.
        public double length { get; private set; }

        /// Stand-in factory: a blank clip of the given length.
        public static VideoClip Create(string name, double seconds) => new VideoClip { name = name, length = seconds };
    }

    /// Plays for the clip's length in unscaled engine time (no clip: ends on the next frame), then raises loopPointReached.
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        private double played;

        public event EventHandler loopPointReached;
        public event EventHandler prepareCompleted;

        public VideoClip clip { get; set; }
        public string url { get; set; }
        public bool isLooping { get; set; }
        public bool isPlaying { get; private set; }
        public bool isPrepared { get; private set; }
        public double time => played;

        public void Prepare()
        {
            isPrepared = true;
            prepareCompleted?.Invoke(this);
        }

        public void Play()
        {
            if (isPlaying) return;
            if (!isPrepared) Prepare();
            Debug.Log("[video] playing " + (clip != null ? clip.name : url));
            isPlaying = true;
            Engine.Ticked += Tick;
        }

        public void Stop()
        {
            if (isPlaying) Engine.Ticked -= Tick;
            isPlaying = false;
            isPrepared = false;
            played = 0;
        }

        private void Tick(float scaled, float unscaled)
        {
            if (this == null) { Engine.Ticked -= Tick; return; }
            played += unscaled;
            double length = clip != null ? clip.length : 0;
            if (played < length) return;
            Debug.Log("[video] ended " + (clip != null ? clip.name : url));
            if (isLooping) played = 0;
            else { Engine.Ticked -= Tick; isPlaying = false; }
            loopPointReached?.Invoke(this);
        }
    }
}
