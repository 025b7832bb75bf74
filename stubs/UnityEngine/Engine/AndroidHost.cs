// Stand-in for Unity's Android Java bridge (the Android app around Unity): Unity and the Android app are not available here;
// every call is printed as one line "[host] Method(args)", the host's static values and the folders it names are paths under a
// folder on this machine (DREAMBOOK_APP_ROOT, default <Application.home>/app/), and activation, purchase, lock and login questions are answered
// "not activated / locked". Only a test (through the internal SetAnswer) may give another answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Game.Tests")]

namespace UnityEngine
{
    public partial class AndroidJavaObject : IDisposable
    {
        // The answers the host gives to its questions; methods not listed answer default(T) ("" for strings).
        static readonly Dictionary<string, object> s_Answers = new Dictionary<string, object>();
        static readonly Dictionary<string, object> s_Locked = new Dictionary<string, object>
        {
            { "MsgIfActiveThisBook", 0 },        // 0: this book is not activated
            { "MsgNeedUnLockBook", true },       // the book must be unlocked first
            { "MsgGetMarkerIsLocked", true },    // the page is locked (login / purchase needed)
        };
        internal static readonly List<string> s_Calls = new List<string>();
        static AndroidJavaObject s_Activity;

        internal readonly string m_ClassName;
        readonly Dictionary<string, object> m_Fields = new Dictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className ?? ""; }

        // For tests only: the host's answer to a method (null removes it); ResetAnswers goes back to "not activated / locked".
        internal static void SetAnswer(string method, object value)
        {
            if (value == null) s_Answers.Remove(method); else s_Answers[method] = value;
        }
        internal static void ResetAnswers() { s_Answers.Clear(); s_Calls.Clear(); }

        // The folder that stands for the Android app's storage.
        internal static string AppRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("DREAMBOOK_APP_ROOT");
                if (string.IsNullOrEmpty(root)) root = Path.Combine(Application.home, "app");
                root = Path.GetFullPath(root).Replace('\\', '/');
                if (!root.EndsWith("/")) root += "/";
                Directory.CreateDirectory(root);
                return root;
            }
        }
        static object StaticValue(string className, string field)
        {
            switch (field)
            {
                case "APP_ROOT_PATH": return AppRoot;
                case "COMMON_PATH": { string p = AppRoot + "common/"; Directory.CreateDirectory(p); return p; }
                case "SHARED_PICTURE": { string p = AppRoot + "share/"; Directory.CreateDirectory(p); return p + "shared_picture.png"; }
                case "currentActivity":
                    if (s_Activity == null) s_Activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
                    return s_Activity;
                default: return null;
            }
        }

        // The folders the host names on request, under the app's storage: book covers, the shared (common)
        // resources of the lessons and templates, and the resource store's downloads.
        static string Folder(string method)
        {
            string name;
            switch (method)
            {
                case "MsgGetBookCoverFloder": name = "bookcover"; break;
                case "MsgGetCommonPath": name = "common"; break;
                case "MsgGetResStoreRootPath": name = "resstore"; break;
                default: return null;
            }
            Directory.CreateDirectory(AppRoot + name);
            return AppRoot + name;
        }

        static string Format(object a)
        {
            if (a == null) return "null";
            if (a is string) return "\"" + a + "\"";
            if (a is bool) return (bool)a ? "true" : "false";
            if (a is AndroidJavaObject) return ((AndroidJavaObject)a).m_ClassName;
            IFormattable f = a as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : a.ToString();
        }
        static void Print(string method, object[] args)
        {
            string line = "[host] " + method + "(" + string.Join(", ", (args ?? new object[0]).Select(Format)) + ")";
            s_Calls.Add(line);
            Console.Out.WriteLine(line);
            Console.Out.Flush();
        }
        static T Answer<T>(string method)
        {
            object v;
            if (!s_Answers.TryGetValue(method, out v) && !s_Locked.TryGetValue(method, out v)) v = Folder(method);
            return Convert<T>(v);
        }
        static T Convert<T>(object v)
        {
            if (v is T) return (T)v;
            if (typeof(T) == typeof(string)) return (T)(object)(v == null ? "" : System.Convert.ToString(v, CultureInfo.InvariantCulture));
            if (v == null) return default(T);
            try { return (T)System.Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture); }
            catch (Exception) { return default(T); }
        }

        public void Call(string methodName, params object[] args) { Print(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { Print(methodName, args); return Answer<T>(methodName); }
        public void CallStatic(string methodName, params object[] args) { Print(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { Print(methodName, args); return Answer<T>(methodName); }

        public T Get<T>(string fieldName)
        {
            Print("Get", new object[] { fieldName });
            object v;
            return m_Fields.TryGetValue(fieldName, out v) ? Convert<T>(v) : Convert<T>(null);
        }
        public void Set<T>(string fieldName, T val) { Print("Set", new object[] { fieldName, val }); m_Fields[fieldName] = val; }
        public T GetStatic<T>(string fieldName)
        {
            Print("GetStatic", new object[] { fieldName });
            object v;
            if (s_StaticFields.TryGetValue(m_ClassName + "." + fieldName, out v)) return Convert<T>(v);
            return Convert<T>(StaticValue(m_ClassName, fieldName));
        }
        public void SetStatic<T>(string fieldName, T val) { Print("SetStatic", new object[] { fieldName, val }); s_StaticFields[m_ClassName + "." + fieldName] = val; }
        static readonly Dictionary<string, object> s_StaticFields = new Dictionary<string, object>();

        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
