// Stand-in for Unity's Resources and TextAsset: Unity is not available here; built-in assets cannot exist, so a load gives an empty object of the asked type named after the asset (a file under dataPath/Resources is read when present).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];
        public TextAsset() { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; m_Bytes = bytes ?? new byte[0]; }
        public string text { get { return WWW.DecodeText(m_Bytes); } }
        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }
        public override string ToString() { return text; }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        // The folder that stands for the project's Resources folders.
        static string Folder { get { return Path.Combine(Application.dataPath, "Resources"); } }
        static string FindFile(string path)
        {
            string dir = Path.GetDirectoryName(Path.Combine(Folder, path));
            if (dir == null || !Directory.Exists(dir)) return null;
            string stem = Path.GetFileName(path);
            return Directory.GetFiles(dir, stem + ".*").Where(f => !f.EndsWith(".meta")).OrderBy(f => f).FirstOrDefault();
        }
        static Type TypeOfFile(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": return typeof(Texture2D);
                case ".wav": case ".mp3": case ".ogg": return typeof(AudioClip);
                case ".mat": return typeof(Material);
                case ".shader": return typeof(Shader);
                case ".txt": case ".json": case ".xml": case ".bytes": case ".csv": case ".html": case ".htm": case ".yaml": return typeof(TextAsset);
                case ".anim": return typeof(AnimationClip);
                case ".controller": return typeof(RuntimeAnimatorController);
                default: return typeof(GameObject);
            }
        }

        public static Object Load(string path)
        {
            string file = FindFile(path);
            return Load(path, file != null ? TypeOfFile(file) : typeof(GameObject));
        }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = systemTypeInstance.FullName + ":" + path;
            Object o;
            if (s_Loaded.TryGetValue(key, out o) && o != null) return o;
            string name = Path.GetFileName(path);
            string file = FindFile(path);
            o = file != null && TypeOfFile(file) != typeof(GameObject) ? FromFile(file, name, systemTypeInstance) : null;
            // A path with no asset behind it gets an empty placeholder in this stub, unlike Unity,
            // where Resources.Load returns null when nothing is found.
            if (o == null) o = Placeholder(systemTypeInstance, name);
            if (o != null) s_Loaded[key] = o;
            return o;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
        // Everything under the folder that exists on disk (nothing when the folder is not there).
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Folder, path ?? "");
            if (!Directory.Exists(dir)) return new Object[0];
            List<Object> list = new List<Object>();
            foreach (string f in Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).OrderBy(f => f))
            {
                Type t = TypeOfFile(f);
                if (!systemTypeInstance.IsAssignableFrom(t)) continue;
                string rel = Path.Combine(path ?? "", Path.GetFileNameWithoutExtension(f)).Replace('\\', '/');
                Object o = Load(rel, t);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }
        /// <summary>
        /// The load finishes before the request is returned, unlike Unity, where the load runs in
        /// the background and asset is filled in only once isDone is true.
        /// </summary>
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { m_Asset = Load(path) }; }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest { m_Asset = Load<T>(path) }; }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { m_Asset = Load(path, type) }; }

        public static void UnloadAsset(Object assetToUnload)
        {
            // This only drops the cache entries, so the object stays usable and a later Load
            // returns another instance; Unity frees the asset's memory.
            foreach (string k in s_Loaded.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToArray()) s_Loaded.Remove(k);
        }
        // Drops the loaded assets that nothing in the scene holds any more (the cache only: placeholders hold no memory worth freeing).
        public static AsyncOperation UnloadUnusedAssets()
        {
            foreach (string k in s_Loaded.Where(p => p.Value == null).Select(p => p.Key).ToArray()) s_Loaded.Remove(k);
            return new AsyncOperation();
        }

        static Object FromFile(string file, string name, Type type)
        {
            byte[] bytes = File.ReadAllBytes(file);
            Object o = null;
            if (type.IsAssignableFrom(typeof(Texture2D))) { Texture2D t = new Texture2D(2, 2); t.LoadImage(bytes); o = t; }
            else if (type.IsAssignableFrom(typeof(AudioClip))) o = AudioClip.FromBytes(name, bytes, AudioType.UNKNOWN);
            else if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(name, bytes);
            else if (type == typeof(Sprite)) { Texture2D t = new Texture2D(2, 2); t.LoadImage(bytes); t.name = name; o = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f)); }
            if (o != null) o.name = name;
            return o;
        }

        // An empty object of the type, named so; a GameObject (or a component on one) is an asset outside the scene.
        internal static Object Placeholder(Type type, string name)
        {
            Object o;
            if (type == typeof(Object) || type == typeof(GameObject)) o = GameObject.CreateAsset(name);
            else if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = GameObject.CreateAsset(name);
                o = type == typeof(Component) || type == typeof(Transform) ? go.transform : go.AddComponent(type);
            }
            else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(1, 1);
            else if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            else if (type == typeof(Material)) o = new Material(Shader.Find("Standard"));
            else if (type == typeof(Shader)) o = Shader.Find(name);
            else if (type == typeof(AudioClip)) o = new AudioClip(name, 0, 1, 44100);
            else if (type == typeof(TextAsset)) o = new TextAsset(name, new byte[0]);
            else if (typeof(ScriptableObject).IsAssignableFrom(type)) o = ScriptableObject.CreateInstance(type);
            else if (type.IsAbstract) o = GameObject.CreateAsset(name);
            else
            {
                try { o = (Object)Activator.CreateInstance(type, true); }
                catch (MissingMethodException) { return null; }
            }
            o.name = name;
            return o;
        }
    }
}
