// Stand-in for the Spine runtime (namespace Spine): the Spine runtime is not in the repository; here a skeleton keeps its data, the animation set on each track and its time, and reads animation names and lengths from Spine's JSON; it poses no bones and draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Spine
{
    public partial class ExposedList<T> : IEnumerable<T>
    {
        public T[] Items = new T[0];
        public int Count;

        public void Add(T item)
        {
            if (Count == Items.Length) Array.Resize(ref Items, Math.Max(4, Items.Length * 2));
            Items[Count++] = item;
        }
        public T[] ToArray()
        {
            T[] array = new T[Count];
            Array.Copy(Items, array, Count);
            return array;
        }
        public IEnumerator<T> GetEnumerator() { for (int i = 0; i < Count; i++) yield return Items[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class Animation
    {
        public string name;
        public float duration;

        public Animation(string name, float duration)
        {
            if (name == null) throw new ArgumentNullException("name", "name cannot be null.");
            this.name = name;
            this.duration = duration;
        }
        public override string ToString() { return name; }
    }

    public partial class SkeletonData
    {
        public string name;
        public ExposedList<Animation> animations = new ExposedList<Animation>();

        public Animation FindAnimation(string animationName)
        {
            if (animationName == null) throw new ArgumentNullException("animationName", "animationName cannot be null.");
            foreach (Animation a in animations) if (a.name == animationName) return a;
            return null;
        }
    }

    public partial class Skeleton
    {
        public SkeletonData data;
        public bool flipX, flipY;

        public Skeleton(SkeletonData data)
        {
            if (data == null) throw new ArgumentNullException("data", "data cannot be null.");
            this.data = data;
        }
    }

    // One animation playing on one track: its time runs on while the state is updated.
    public partial class TrackEntry
    {
        public int trackIndex;
        public Animation animation;
        public bool loop;
        public float time;
        public float timeScale = 1f;
    }

    public partial class AnimationState
    {
        readonly SkeletonData m_Data;
        readonly ExposedList<TrackEntry> m_Tracks = new ExposedList<TrackEntry>();

        public AnimationState(SkeletonData data)
        {
            if (data == null) throw new ArgumentNullException("data", "data cannot be null.");
            m_Data = data;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation animation = m_Data.FindAnimation(animationName);
            if (animation == null) throw new ArgumentException("Animation not found: " + animationName, "animationName");
            return SetAnimation(trackIndex, animation, loop);
        }
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            if (animation == null) throw new ArgumentNullException("animation", "animation cannot be null.");
            while (m_Tracks.Count <= trackIndex) m_Tracks.Add(null);
            // The track's entry is replaced at once. Spine's AnimationState mixes from the
            // previous entry and queues events, but this stub does neither.
            TrackEntry entry = new TrackEntry { trackIndex = trackIndex, animation = animation, loop = loop };
            m_Tracks.Items[trackIndex] = entry;
            return entry;
        }
        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < m_Tracks.Count ? m_Tracks.Items[trackIndex] : null;
        }
        public void ClearTrack(int trackIndex)
        {
            if (trackIndex < m_Tracks.Count) m_Tracks.Items[trackIndex] = null;
        }
        public void Update(float delta)
        {
            // Only each entry's time moves on here. Spine's Update also starts queued entries,
            // runs delays and mixes, and fires events.
            for (int i = 0; i < m_Tracks.Count; i++)
            {
                TrackEntry entry = m_Tracks.Items[i];
                if (entry != null) entry.time += delta * entry.timeScale;
            }
        }
    }

    // Reads a skeleton's animations (names, and lengths from the last key time) from Spine's JSON export.
    public partial class SkeletonJson
    {
        // Region attachments are found in these atlases; this stand-in reads no attachments.
        public SkeletonJson(params Atlas[] atlasArray) { }

        public SkeletonData ReadSkeletonData(TextReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader", "reader cannot be null.");
            JObject root = JObject.Parse(reader.ReadToEnd());
            SkeletonData data = new SkeletonData();
            JObject skeleton = root["skeleton"] as JObject;
            if (skeleton != null && skeleton["name"] != null) data.name = (string)skeleton["name"];
            JObject animations = root["animations"] as JObject;
            if (animations != null)
                foreach (JProperty p in animations.Properties()) data.animations.Add(new Animation(p.Name, LastTime(p.Value)));
            return data;
        }

        static float LastTime(JToken token)
        {
            float last = 0f;
            JContainer container = token as JContainer;
            if (container == null) return last;
            foreach (JToken t in container.Descendants())
            {
                JProperty p = t as JProperty;
                if (p != null && p.Name == "time" && (p.Value.Type == JTokenType.Float || p.Value.Type == JTokenType.Integer))
                    last = Math.Max(last, (float)p.Value);
            }
            return last;
        }
    }

    // A texture atlas's pages and region names, read from Spine's .atlas text.
    public partial class Atlas
    {
        public readonly List<string> pages = new List<string>();
        public readonly List<string> regions = new List<string>();

        public Atlas(TextReader reader)
        {
            bool pageNext = true;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string trimmed = line.Trim();
                if (trimmed.Length == 0) { pageNext = true; continue; }
                // Property lines such as size, format and xy are skipped here. Spine's Atlas reads
                // them into the settings of its pages and regions.
                if (trimmed.Contains(":")) continue;
                if (pageNext) { pages.Add(trimmed); pageNext = false; }
                else regions.Add(trimmed);
            }
        }
    }
}
