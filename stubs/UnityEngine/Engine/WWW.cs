// Stand-in for Unity's WWW: Unity is not available here; local files (file:// or a plain path) are read at once, and there is no network, so http(s) requests end with an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public partial class WWW : AsyncOperation, IDisposable
    {
        readonly string m_Url;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        string m_File;
        AssetBundle m_Bundle;
        bool m_BundleTried, m_Disposed;

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        /// <summary>
        /// postData and headers are ignored, so every request is a plain read with no body or
        /// headers. Unity sends a POST when postData is given.
        /// </summary>
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url ?? "";
            Fetch();
        }
        /// <summary>
        /// version and crc are ignored and nothing is cached; Unity keeps the download in its cache
        /// by version and checks the CRC.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        // The local path a URL names, or null for a network URL.
        internal static string LocalPath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string p = url.Substring(7);
                if (p.StartsWith("/") || Path.IsPathRooted(p)) return Uri.UnescapeDataString(p);
                return Uri.UnescapeDataString(p.StartsWith("localhost/") ? p.Substring(9) : "/" + p);
            }
            if (url.StartsWith("jar:file://", StringComparison.OrdinalIgnoreCase))
            {
                int bang = url.IndexOf("!/assets/", StringComparison.Ordinal);
                return bang >= 0 ? Path.Combine(Application.streamingAssetsPath, url.Substring(bang + 9)) : null;
            }
            if (url.Contains("://")) return null;
            return url;
        }
        void Fetch()
        {
            string path = LocalPath(m_Url);
            if (path == null)
            {
                Uri u;
                string host = Uri.TryCreate(m_Url, UriKind.Absolute, out u) ? u.Host : m_Url;
                m_Error = "Cannot resolve destination host: " + host + " (no network here)";
                return;
            }
            if (!File.Exists(path))
            {
                m_Error = "Couldn't open file " + path;
                return;
            }
            try { m_Bytes = File.ReadAllBytes(path); m_File = path; }
            catch (Exception e) { m_Error = "Couldn't read file " + path + ": " + e.Message; }
        }

        public string url { get { return m_Url; } }
        public override bool isDone { get { return true; } }
        public override float progress { get { return 1f; } }
        public float uploadProgress { get { return 1f; } }
        public int bytesDownloaded { get { return m_Bytes.Length; } }
        public string error { get { return m_Error; } }
        public Dictionary<string, string> responseHeaders
        {
            get { return m_Error != null ? new Dictionary<string, string>() : new Dictionary<string, string> { { "CONTENT-LENGTH", m_Bytes.Length.ToString() } }; }
        }
        public byte[] bytes { get { Check(); return m_Bytes; } }
        public string text { get { Check(); return DecodeText(m_Bytes); } }
        internal static string DecodeText(byte[] b)
        {
            if (b == null) return "";
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            return Encoding.UTF8.GetString(b);
        }
        string Stem { get { return m_File != null ? Path.GetFileNameWithoutExtension(m_File) : ""; } }

        // A new texture each time, as in Unity; data that is not an image gives Unity's 8x8 stand-in image.
        public Texture2D texture
        {
            get
            {
                Check();
                Texture2D t = new Texture2D(2, 2);
                if (m_Error == null) t.LoadImage(m_Bytes); else t.Resize(8, 8);
                t.name = Stem;
                return t;
            }
        }
        /// <summary>
        /// Gives the same readable texture as the texture property, whereas Unity's
        /// textureNonReadable is not readable by the CPU.
        /// </summary>
        public Texture2D textureNonReadable { get { return texture; } }
        public void LoadImageIntoTexture(Texture2D tex)
        {
            Check();
            if (tex == null) return;
            if (m_Error != null || !tex.LoadImage(m_Bytes)) Debug.LogError("You are trying to load data from a www stream which had the following error when downloading.\n" + (m_Error ?? "not an image"));
        }

        public AudioClip audioClip { get { return GetAudioClip(true, false, AudioType.UNKNOWN); } }
        public AudioClip audioClipCompressed { get { return audioClip; } }
        public AudioClip GetAudioClip() { return GetAudioClip(true, false, AudioType.UNKNOWN); }
        public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(threeD, false, AudioType.UNKNOWN); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD, stream, AudioType.UNKNOWN); }
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            Check();
            if (m_Error != null) return null;
            return AudioClip.FromBytes(Stem, m_Bytes, audioType);
        }

        // The bundle in the data (null, with Unity's error, when the data is not a bundle).
        public AssetBundle assetBundle
        {
            get
            {
                Check();
                if (!m_BundleTried && m_Error == null)
                {
                    m_BundleTried = true;
                    m_Bundle = AssetBundle.Open(m_Bytes, m_File ?? m_Url);
                }
                return m_Bundle;
            }
        }

        void Check()
        {
            if (m_Disposed) throw new ObjectDisposedException("WWW", "WWW class has already been disposed.");
        }
        public void Dispose() { m_Disposed = true; m_Bytes = new byte[0]; }

        public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }
        public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}
