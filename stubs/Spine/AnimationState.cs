// Stand-in for the Spine runtime (Spine): animation state and track entries, written for this project; not Spine's code.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public Animation(string name) { Name = name; }

        public string Name { get; private set; }

        // The stand-in has no skeleton data: every animation lasts this long (used only to move on to queued ones).
        public float Duration { get; set; } = 1f;
    }

    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float Delay { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float TrackTime { get; set; }

        public override string ToString() { return Animation.Name; }
    }

    // Keeps what plays on each track; records every animation set or queued (History). Draws nothing.
    public class AnimationState
    {
        private readonly Dictionary<int, TrackEntry> current = new Dictionary<int, TrackEntry>();
        private readonly Dictionary<int, Queue<TrackEntry>> queued = new Dictionary<int, Queue<TrackEntry>>();
        internal object owner;

        public AnimationState(object owner = null) { this.owner = owner; }

        public float TimeScale { get; set; } = 1f;

        public List<string> History { get; } = new List<string>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Queue(trackIndex).Clear();
            TrackEntry entry = Entry(trackIndex, animationName, loop, 0f);
            current[trackIndex] = entry;
            return entry;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry entry = Entry(trackIndex, animationName, loop, delay);
            if (GetCurrent(trackIndex) == null) current[trackIndex] = entry;
            else Queue(trackIndex).Enqueue(entry);
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            TrackEntry entry;
            return current.TryGetValue(trackIndex, out entry) ? entry : null;
        }

        public void ClearTrack(int trackIndex)
        {
            current.Remove(trackIndex);
            Queue(trackIndex).Clear();
        }

        // Advances the tracks; a queued entry starts after its delay, or when the one before ends if delay <= 0.
        public void Update(float delta)
        {
            foreach (int track in new List<int>(current.Keys))
            {
                TrackEntry entry = current[track];
                entry.TrackTime += delta * TimeScale * entry.TimeScale;
                Queue<TrackEntry> next = Queue(track);
                if (next.Count == 0) continue;
                float due = next.Peek().Delay > 0f ? next.Peek().Delay : entry.Animation.Duration;
                if (entry.TrackTime >= due) current[track] = next.Dequeue();
            }
        }

        private TrackEntry Entry(int trackIndex, string animationName, bool loop, float delay)
        {
            History.Add(animationName);
            return new TrackEntry { TrackIndex = trackIndex, Animation = new Animation(animationName), Loop = loop, Delay = delay };
        }

        private Queue<TrackEntry> Queue(int trackIndex)
        {
            Queue<TrackEntry> q;
            if (!queued.TryGetValue(trackIndex, out q)) queued[trackIndex] = q = new Queue<TrackEntry>();
            return q;
        }
    }
}
