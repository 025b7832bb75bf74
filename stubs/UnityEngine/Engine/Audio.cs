// Stand-in for Unity's audio: Unity is not available here; nothing sounds, but clips have their length (read from WAV, MP3 and Ogg headers) and sources keep a play clock on game time.
using System;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public sealed partial class AudioClip : Object
    {
        int m_Samples, m_Channels = 1, m_Frequency = 44100;
        float[] m_Data;

        internal AudioClip() { }
        internal AudioClip(string name, int samples, int channels, int frequency)
        {
            this.name = name; m_Samples = Math.Max(0, samples); m_Channels = Math.Max(1, channels); m_Frequency = Math.Max(1, frequency);
        }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip(name, lengthSamples, channels, frequency);
        }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            return new AudioClip(name, lengthSamples, channels, frequency);
        }

        public float length { get { return (float)m_Samples / m_Frequency; } }
        public int samples { get { return m_Samples; } }
        public int channels { get { return m_Channels; } }
        public int frequency { get { return m_Frequency; } }
        public AudioDataLoadState loadState { get; internal set; } = AudioDataLoadState.Loaded;
        /// <summary>
        /// Only the load state changes here; Unity actually loads the clip's sample data.
        /// </summary>
        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return true; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }
        /// <summary>
        /// Clips read from file bytes hold no samples here, so GetData gives zeros until SetData
        /// fills them, whereas Unity returns the decoded audio.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples)
        {
            for (int i = 0; i < data.Length; i++)
            {
                int k = offsetSamples * m_Channels + i;
                data[i] = m_Data != null && k < m_Data.Length ? m_Data[k] : 0f;
            }
            return true;
        }
        public bool SetData(float[] data, int offsetSamples)
        {
            if (m_Data == null) m_Data = new float[m_Samples * m_Channels];
            for (int i = 0; i < data.Length && offsetSamples * m_Channels + i < m_Data.Length; i++) m_Data[offsetSamples * m_Channels + i] = data[i];
            return true;
        }

        // A clip for audio file bytes; its length comes from the file's header (0 when the format is not recognised).
        internal static AudioClip FromBytes(string name, byte[] bytes, AudioType type)
        {
            int samples, channels, frequency;
            bool ok = AudioHeader.Read(bytes, type, out samples, out channels, out frequency);
            AudioClip clip = new AudioClip(name, samples, channels, frequency);
            clip.loadState = ok ? AudioDataLoadState.Loaded : AudioDataLoadState.Failed;
            return clip;
        }
    }

    internal static partial class AudioHeader
    {
        public static bool Read(byte[] d, AudioType type, out int samples, out int channels, out int frequency)
        {
            samples = 0; channels = 1; frequency = 44100;
            if (d == null || d.Length < 12) return false;
            string head = Encoding.ASCII.GetString(d, 0, 4);
            if (head == "RIFF") return Wav(d, out samples, out channels, out frequency);
            if (head == "OggS") return Ogg(d, out samples, out channels, out frequency);
            return Mp3(d, out samples, out channels, out frequency);
        }
        static int LE32(byte[] d, int o) { return d[o] | (d[o + 1] << 8) | (d[o + 2] << 16) | (d[o + 3] << 24); }
        static int LE16(byte[] d, int o) { return d[o] | (d[o + 1] << 8); }

        static bool Wav(byte[] d, out int samples, out int channels, out int frequency)
        {
            samples = 0; channels = 1; frequency = 44100;
            int bits = 16, pos = 12;
            bool fmt = false;
            while (pos + 8 <= d.Length)
            {
                string id = Encoding.ASCII.GetString(d, pos, 4);
                int size = LE32(d, pos + 4);
                if (id == "fmt " && pos + 24 <= d.Length)
                {
                    channels = Math.Max(1, LE16(d, pos + 10)); frequency = Math.Max(1, LE32(d, pos + 12)); bits = Math.Max(8, LE16(d, pos + 22));
                    fmt = true;
                }
                else if (id == "data")
                {
                    int bytes = Math.Min(size, d.Length - pos - 8);
                    samples = bytes / (channels * bits / 8);
                    return fmt;
                }
                pos += 8 + size + (size & 1);
            }
            return false;
        }

        static bool Ogg(byte[] d, out int samples, out int channels, out int frequency)
        {
            samples = 0; channels = 1; frequency = 44100;
            for (int i = 0; i + 16 < d.Length && i < 512; i++)
                if (d[i] == 1 && Encoding.ASCII.GetString(d, i + 1, 6) == "vorbis")
                {
                    channels = Math.Max(1, (int)d[i + 11]); frequency = Math.Max(1, LE32(d, i + 12));
                    break;
                }
            for (int i = d.Length - 14; i >= 0; i--)
                if (d[i] == (byte)'O' && d[i + 1] == (byte)'g' && d[i + 2] == (byte)'g' && d[i + 3] == (byte)'S')
                {
                    long granule = BitConverter.ToInt64(d, i + 6);
                    samples = (int)Math.Max(0, Math.Min(int.MaxValue, granule));
                    return true;
                }
            return false;
        }

        static readonly int[] s_Bitrates1 = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 0 };
        static readonly int[] s_Bitrates2 = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 0 };
        static readonly int[] s_Rates = { 44100, 48000, 32000, 0 };

        // MPEG audio layer III: the first frame's header gives rate and bitrate; a Xing/Info frame count wins over the size estimate.
        static bool Mp3(byte[] d, out int samples, out int channels, out int frequency)
        {
            samples = 0; channels = 2; frequency = 44100;
            int pos = 0;
            if (d.Length > 10 && d[0] == (byte)'I' && d[1] == (byte)'D' && d[2] == (byte)'3')
                pos = 10 + ((d[6] & 0x7F) << 21 | (d[7] & 0x7F) << 14 | (d[8] & 0x7F) << 7 | (d[9] & 0x7F));
            for (; pos + 4 < d.Length; pos++)
            {
                if (d[pos] != 0xFF || (d[pos + 1] & 0xE0) != 0xE0) continue;
                int version = (d[pos + 1] >> 3) & 3, layer = (d[pos + 1] >> 1) & 3;
                int bitrateIdx = d[pos + 2] >> 4, rateIdx = (d[pos + 2] >> 2) & 3;
                if (version == 1 || layer != 1 || bitrateIdx == 0 || bitrateIdx == 15 || rateIdx == 3) continue;
                bool mpeg1 = version == 3;
                int rate = s_Rates[rateIdx] / (version == 3 ? 1 : version == 2 ? 2 : 4);
                int bitrate = (mpeg1 ? s_Bitrates1 : s_Bitrates2)[bitrateIdx] * 1000;
                channels = ((d[pos + 3] >> 6) & 3) == 3 ? 1 : 2;
                frequency = rate;
                int samplesPerFrame = mpeg1 ? 1152 : 576;
                int side = mpeg1 ? (channels == 1 ? 17 : 32) : (channels == 1 ? 9 : 17);
                int x = pos + 4 + side;
                if (x + 12 < d.Length)
                {
                    string tag = Encoding.ASCII.GetString(d, x, 4);
                    if ((tag == "Xing" || tag == "Info") && (d[x + 7] & 1) != 0)
                    {
                        int frames = (d[x + 8] << 24) | (d[x + 9] << 16) | (d[x + 10] << 8) | d[x + 11];
                        samples = frames * samplesPerFrame;
                        return true;
                    }
                }
                // Without a Xing/Info frame count, the length is estimated from the bytes after
                // this frame and the first frame's bitrate, and any trailing tag bytes are counted
                // too. A variable-bitrate file can therefore come out longer or shorter than in
                // Unity, which decodes the audio.
                samples = (int)((long)(d.Length - pos) * 8 * rate / bitrate);
                return true;
            }
            return false;
        }
    }

    // Plays nothing; keeps a clock on game time from Play so that isPlaying and time read back as in Unity.
    public partial class AudioSource : Behaviour
    {
        AudioClip m_Clip;
        bool m_Playing, m_Paused;
        float m_Start, m_PausedAt;

        public AudioClip clip { get { return m_Clip; } set { if (m_Clip != value) { m_Clip = value; m_Playing = false; } } }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public int priority { get; set; } = 128;
        public float panStereo { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }

        float Elapsed { get { return ((m_Paused ? m_PausedAt : Time.time) - m_Start) * Mathf.Abs(pitch); } }
        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused) return false;
                if (m_Clip == null) return false;
                if (!loop && Elapsed > m_Clip.length) { m_Playing = false; return false; }
                return true;
            }
        }
        public float time
        {
            get
            {
                if (m_Clip == null || !m_Playing) return 0f;
                float e = Mathf.Max(0f, Elapsed);
                return loop && m_Clip.length > 0f ? e % m_Clip.length : Mathf.Min(e, m_Clip.length);
            }
            set { float p = Mathf.Abs(pitch) < 1e-6f ? 1f : Mathf.Abs(pitch); m_Start = (m_Paused ? m_PausedAt : Time.time) - value / p; }
        }
        public int timeSamples { get { return m_Clip == null ? 0 : (int)(time * m_Clip.frequency); } set { if (m_Clip != null) time = (float)value / m_Clip.frequency; } }

        public void Play() { PlayDelayed(0f); }
        public void Play(ulong delay) { PlayDelayed(delay / 44100f); }
        public void PlayDelayed(float delay)
        {
            if (m_Clip == null) return;
            m_Playing = true; m_Paused = false;
            m_Start = Time.time + Mathf.Max(0f, delay);
        }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        /// <summary>
        /// Plays nothing and starts no clock here, so isPlaying and time stay as they were; Unity
        /// plays the clip once alongside the source's own clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_Playing = false; m_Paused = false; }
        public void Pause() { if (m_Playing && !m_Paused) { m_Paused = true; m_PausedAt = Time.time; } }
        public void UnPause() { if (m_Paused) { m_Start += Time.time - m_PausedAt; m_Paused = false; } }

        /// <summary>
        /// Empty here: no object or source is made. Unity creates a temporary game object with an
        /// AudioSource at the position and destroys it when the clip ends.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
