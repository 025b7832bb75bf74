// Stand-in for Unity's Application, Screen, Debug and PlayerPrefs: Unity is not available here; folders come from a setting.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public static partial class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        // The folders: DREAMBOOK_HOME (default ./dreambook-home) holds persistent/, data/, data/StreamingAssets/ and cache/.
        public static string home
        {
            get
            {
                string h = Environment.GetEnvironmentVariable("DREAMBOOK_HOME");
                if (string.IsNullOrEmpty(h)) h = Path.Combine(Directory.GetCurrentDirectory(), "dreambook-home");
                return Path.GetFullPath(h);
            }
        }
        static string Folder(string sub)
        {
            string p = Path.Combine(home, sub);
            Directory.CreateDirectory(p);
            return p.Replace('\\', '/');
        }
        public static string persistentDataPath { get { return Folder("persistent"); } }
        public static string dataPath { get { return Folder("data"); } }
        public static string streamingAssetsPath { get { return Folder(Path.Combine("data", "StreamingAssets")); } }
        public static string temporaryCachePath { get { return Folder("cache"); } }

        /// <summary>
        /// These are fixed to Android, mobile and playing in this stub, unlike Unity, which reports
        /// where it actually runs.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        // A player on the phone; a scene that runs as in Unity's editor (a developers' scene of the start) sets it.
        public static bool isEditor { get; set; }
        public static bool isMobilePlatform { get { return true; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// The language can be set in this stub, while in Unity it is read-only and comes from the
        /// device.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static string unityVersion { get { return "5.6.7f1"; } }
        public static string version { get { return "1.0"; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        /// <summary>
        /// This is always NotReachable here, unlike Unity, which reports the device's actual
        /// network state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

        public static void Quit() { PlayerLoop.QuitRequested = true; }
        /// <summary>
        /// This only writes the address to the console, while Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[os] OpenURL(" + url + ")"); }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null) cb(condition, stackTrace, type);
        }
    }

    public static partial class Screen
    {
        // The phone's 720x1280 screen: a landscape orientation turns it to 1280x720, a portrait one back.
        static int s_Width = 720, s_Height = 1280;
        static ScreenOrientation s_Orientation = ScreenOrientation.Portrait;
        /// <summary>
        /// Width and height can be set here, while in Unity they are read-only and change through
        /// SetResolution.
        /// </summary>
        public static int width { get { return s_Width; } set { s_Width = value; } }
        public static int height { get { return s_Height; } set { s_Height = value; } }
        public static float dpi { get; set; } = 320f;
        public static ScreenOrientation orientation
        {
            get { return s_Orientation; }
            set
            {
                s_Orientation = value;
                bool landscape = value == ScreenOrientation.LandscapeLeft || value == ScreenOrientation.LandscapeRight;
                if (value != ScreenOrientation.AutoRotation && value != ScreenOrientation.Unknown && landscape != s_Width > s_Height)
                {
                    int w = s_Width; s_Width = s_Height; s_Height = w;
                }
            }
        }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool fullScreen { get; set; } = true;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static partial class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
            Console.Out.WriteLine(prefix + text);
            Console.Out.Flush();
            // The log callback gets an empty stack trace here, where Unity normally passes one.
            Application.RaiseLog(text, "", type);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message + Environment.NewLine + exception.StackTrace); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        /// <summary>
        /// The drawing calls and Break do nothing here, while in Unity they draw in the editor's
        /// Scene view and pause the editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
    }

    public static partial class PlayerPrefs
    {
        /// <summary>
        /// Prefs live only in memory for this run and Save does nothing, unlike Unity, which keeps
        /// them on disk between runs.
        /// </summary>
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return s_Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { s_Values[key] = value; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { object v; return s_Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static void SetFloat(string key, float value) { s_Values[key] = value; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v; return s_Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { s_Values[key] = value; }
        public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
        public static void DeleteKey(string key) { s_Values.Remove(key); }
        public static void DeleteAll() { s_Values.Clear(); }
        public static void Save() { }
    }
}
