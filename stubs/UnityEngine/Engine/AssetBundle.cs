// Stand-in for Unity's AssetBundle: Unity is not available here; a bundle is recognised by its file header and remembers its bytes and file, but its assets cannot be read:
// they are the content the start registered under the bundle's name (AddBundle), each load a fresh copy, else empty placeholders named after the asset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle { get { return m_Bundle; } }
    }
    public partial class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;
        internal Object[] m_All;
        public Object asset { get { return m_Asset; } }
        public Object[] allAssets { get { return m_All ?? (m_Asset != null ? new[] { m_Asset } : new Object[0]); } }
    }

    public partial class AssetBundle : Object
    {
        // Bundles that are loaded and not unloaded, by identity (file or content): Unity refuses a second copy.
        static readonly Dictionary<string, AssetBundle> s_Loaded = new Dictionary<string, AssetBundle>();
        readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();
        internal byte[] m_Bytes;
        internal string m_File;
        string m_Key;
        Object m_Main;
        bool m_Unloaded;

        AssetBundle() { }

        // What the start's packs hold, by bundle name: the main asset and the named assets.
        static readonly Dictionary<string, KeyValuePair<Object, Object[]>> s_Registered = new Dictionary<string, KeyValuePair<Object, Object[]>>(StringComparer.OrdinalIgnoreCase);

        // From now on a bundle of this name (its file's name, or for one made from memory, a name its data holds) gives
        // copies of this content; the objects leave the scene and become assets.
        public static void AddBundle(string name, Object main, params Object[] assets)
        {
            foreach (Object o in new[] { main }.Concat(assets)) if (o is GameObject) Resources.MakeAsset((GameObject)o);
            s_Registered[name] = new KeyValuePair<Object, Object[]>(main, assets);
        }

        // The registered content of this bundle: by its file's name, else the longest registered name its data holds.
        KeyValuePair<Object, Object[]>? Content()
        {
            KeyValuePair<Object, Object[]> c;
            if (m_File != null && s_Registered.TryGetValue(Path.GetFileName(m_File), out c)) return c;
            if (m_Readable == null && m_Bytes != null) m_Readable = BundleData.Readable(m_Bytes) ?? new byte[0];
            string held = s_Registered.Keys.Where(k => BundleData.Holds(m_Readable, k)).OrderByDescending(k => k.Length).FirstOrDefault();
            return held != null ? s_Registered[held] : (KeyValuePair<Object, Object[]>?)null;
        }
        // The asset as the asked type: itself, or for a prefab, its component of that type.
        static Object Of(Object o, Type type)
        {
            if (o is GameObject && typeof(Component).IsAssignableFrom(type)) return ((GameObject)o).GetComponent(type);
            return type.IsInstanceOfType(o) ? o : null;
        }
        // A fresh copy of a registered asset, itself an asset, as each load from a bundle gives.
        static Object Copy(Object o)
        {
            GameObject go = o as GameObject;
            if (go == null) { Object copy = Instantiate(o); copy.name = o.name; return copy; }
            GameObject clone = GameObject.CloneHierarchy(go, null, false, true);
            clone.name = go.name;
            return clone;
        }

        // Unity bundle files start with one of these signatures.
        internal static bool IsBundle(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 8) return false;
            string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(12, bytes.Length));
            return head.StartsWith("UnityFS") || head.StartsWith("UnityWeb") || head.StartsWith("UnityRaw") || head.StartsWith("UnityArchive");
        }
        static string Identity(byte[] bytes)
        {
            using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
                return "mem:" + BitConverter.ToString(sha.ComputeHash(bytes));
        }
        internal static AssetBundle Open(byte[] bytes, string file)
        {
            if (!IsBundle(bytes))
            {
                Debug.LogError("Failed to decompress data for the AssetBundle '" + (file ?? "Memory") + "'.");
                return null;
            }
            string key = Identity(bytes);
            AssetBundle open;
            if (s_Loaded.TryGetValue(key, out open) && !open.m_Unloaded)
            {
                Debug.LogError("The AssetBundle '" + (file ?? "Memory") + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle b = new AssetBundle();
            b.m_Bytes = bytes; b.m_File = file; b.m_Key = key;
            b.name = file != null ? Path.GetFileName(file) : "";
            s_Loaded[key] = b;
            return b;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (path == null || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            byte[] bytes = File.ReadAllBytes(path);
            if (offset > 0 && offset < (ulong)bytes.Length) bytes = bytes.Skip((int)offset).ToArray();
            return Open(bytes, path);
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path) }; }
        public static AssetBundle LoadFromMemory(byte[] binary) { return Open(binary, null); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return Open(binary, null); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest { m_Bundle = Open(binary, null) }; }
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) { return LoadFromMemoryAsync(binary); }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return LoadFromMemory(binary); }
        public static AssetBundle CreateFromFile(string path) { return LoadFromFile(path); }
        public static AssetBundle[] GetAllLoadedAssetBundles() { return s_Loaded.Values.Where(b => !b.m_Unloaded).ToArray(); }

        string Stem { get { return m_File != null ? Path.GetFileNameWithoutExtension(m_File) : "AssetBundle"; } }
        bool Check(string what)
        {
            if (!m_Unloaded) return true;
            Debug.LogError("AssetBundle." + what + ": the AssetBundle has been unloaded.");
            return false;
        }

        // The main asset: a prefab placeholder named after the bundle.
        public Object mainAsset
        {
            get
            {
                if (!Check("mainAsset")) return null;
                if (m_Main == null)
                {
                    KeyValuePair<Object, Object[]>? content = Content();
                    m_Main = content != null && content.Value.Key != null ? Copy(content.Value.Key) : Resources.Placeholder(typeof(GameObject), Stem);
                }
                return m_Main;
            }
        }
        public bool isStreamedSceneAssetBundle { get { return false; } }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            if (!Check("LoadAsset") || string.IsNullOrEmpty(name)) return null;
            string assetName = Path.GetFileNameWithoutExtension(name);
            Type asked = type == typeof(Object) ? typeof(GameObject) : type;
            string key = asked.FullName + ":" + assetName;
            Object o;
            if (!m_Assets.TryGetValue(key, out o) || o == null)
            {
                KeyValuePair<Object, Object[]>? content = Content();
                Object registered = content == null ? null : content.Value.Value.Concat(new[] { content.Value.Key })
                    .FirstOrDefault(a => a != null && string.Equals(a.name, assetName, StringComparison.OrdinalIgnoreCase) && Of(a, asked) != null);
                if (registered != null) o = Of(Copy(registered), asked);
                m_Assets[key] = o = o ?? Resources.Placeholder(asked, assetName);
            }
            return o;
        }
        // Whether the bundle holds such an asset: for registered content, one of that name; else whether its data names it
        // (false too when its data is compressed in a way that cannot be read here, LZMA).
        public bool Contains(string name)
        {
            if (!Check("Contains")) return false;
            KeyValuePair<Object, Object[]>? content = Content();
            if (content != null)
                return content.Value.Value.Concat(new[] { content.Value.Key })
                    .Any(a => a != null && string.Equals(a.name, Path.GetFileNameWithoutExtension(name ?? ""), StringComparison.OrdinalIgnoreCase));
            if (m_Readable == null && m_Bytes != null) m_Readable = BundleData.Readable(m_Bytes) ?? new byte[0];
            return BundleData.Holds(m_Readable, name);
        }
        byte[] m_Readable;
        public Object Load(string name) { return LoadAsset(name); }
        public Object Load(string name, Type type) { return LoadAsset(name, type); }
        public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest { m_Asset = LoadAsset(name) }; }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return new AssetBundleRequest { m_Asset = LoadAsset<T>(name) }; }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest { m_Asset = LoadAsset(name, type) }; }
        public AssetBundleRequest LoadAsync(string name, Type type) { return LoadAssetAsync(name, type); }
        // The assets known so far: the main asset and those loaded by name.
        public Object[] LoadAllAssets()
        {
            if (!Check("LoadAllAssets")) return new Object[0];
            return new[] { mainAsset }.Concat(m_Assets.Values.Where(o => o != null && o != m_Main)).ToArray();
        }
        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets().OfType<T>().ToArray(); }
        public Object[] LoadAllAssets(Type type) { return LoadAllAssets().Where(type.IsInstanceOfType).ToArray(); }
        public AssetBundleRequest LoadAllAssetsAsync() { return new AssetBundleRequest { m_All = LoadAllAssets() }; }
        public Object[] LoadAll() { return LoadAllAssets(); }

        // Unload(true) also destroys the assets loaded from the bundle.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Unloaded) return;
            m_Unloaded = true;
            if (m_Key != null) s_Loaded.Remove(m_Key);
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_Assets.Values.Concat(new[] { m_Main })) if (o != null) DestroyImmediate(o, true);
                m_Assets.Clear();
                m_Main = null;
            }
            m_Bytes = null;
            m_Readable = null;
        }
    }
}
