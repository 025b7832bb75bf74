// Stand-in for Unity's Material and Shader: Unity is not available here; a material keeps the properties the scripts set and read, and draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();

        internal Shader(string name) { this.name = name; }
        // Every shader name resolves to a shader of that name (there are no compiled shaders to miss here).
        public static Shader Find(string name)
        {
            // Unity returns null for a name with no matching shader; this stub creates and caches
            // a shader for any non-empty name.
            if (string.IsNullOrEmpty(name)) return null;
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s) || s == null) s_Shaders[name] = s = new Shader(name);
            return s;
        }
        public static int PropertyToID(string name)
        {
            int id;
            if (!s_Ids.TryGetValue(name, out id)) s_Ids[name] = id = s_Ids.Count + 1;
            return id;
        }
        internal static string IdToName(int id)
        {
            foreach (KeyValuePair<string, int> p in s_Ids) if (p.Value == id) return p.Key;
            return "#" + id;
        }
        /// <summary>
        /// Always true in this stub, whereas Unity reports false when the shader cannot run on the
        /// current hardware.
        /// </summary>
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Settable in this stub; in Unity a shader's render queue is read-only and comes from the
        /// shader itself.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
        public int maximumLOD { get; set; }
        public static int globalMaximumLOD { get; set; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalFloat(string name, float value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalTexture(string name, Texture value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[PropertyToID(name)] = value; }
        public static float GetGlobalFloat(string name) { object v; return s_Globals.TryGetValue(PropertyToID(name), out v) && v is float ? (float)v : 0f; }
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        readonly HashSet<string> m_Keywords = new HashSet<string>();
        Shader m_Shader;
        int m_RenderQueue = -1;

        public Material(Shader shader) { m_Shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            m_Shader = source.m_Shader;
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }
        [Obsolete("Creating materials from shader source string is no longer supported.")]
        public Material(string contents) { m_Shader = Shader.Find("Hidden/Material from source"); }

        public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
        public int renderQueue { get { return m_RenderQueue >= 0 ? m_RenderQueue : m_Shader != null ? m_Shader.renderQueue : 2000; } set { m_RenderQueue = value; } }
        /// <summary>
        /// Fixed at 1 in this stub, whereas Unity returns the number of passes in the material's
        /// shader.
        /// </summary>
        public int passCount { get { return 1; } }
        public string[] shaderKeywords { get { return new List<string>(m_Keywords).ToArray(); } set { m_Keywords.Clear(); if (value != null) m_Keywords.UnionWith(value); } }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        T Get<T>(string key, T fallback) { object v; return m_Values.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
        static string N(int id) { return Shader.IdToName(id); }

        /// <summary>
        /// True here only once a value, or its _ST vector, has been set on this material; Unity
        /// answers from the properties the shader declares, whether set or not.
        /// </summary>
        public bool HasProperty(string name) { return m_Values.ContainsKey(name) || m_Values.ContainsKey(name + "_ST"); }
        public bool HasProperty(int nameID) { return HasProperty(N(nameID)); }

        public void SetColor(string name, Color value) { m_Values[name] = value; }
        public void SetColor(int nameID, Color value) { SetColor(N(nameID), value); }
        public Color GetColor(string name) { object v; if (m_Values.TryGetValue(name, out v) && v is Vector4) return (Vector4)v; return Get(name, name == "_Color" ? Color.white : Color.clear); }
        public Color GetColor(int nameID) { return GetColor(N(nameID)); }
        public void SetVector(string name, Vector4 value) { m_Values[name] = value; }
        public void SetVector(int nameID, Vector4 value) { SetVector(N(nameID), value); }
        public Vector4 GetVector(string name) { object v; if (m_Values.TryGetValue(name, out v) && v is Color) return (Color)v; return Get(name, Vector4.zero); }
        public Vector4 GetVector(int nameID) { return GetVector(N(nameID)); }
        public void SetFloat(string name, float value) { m_Values[name] = value; }
        public void SetFloat(int nameID, float value) { SetFloat(N(nameID), value); }
        public float GetFloat(string name) { object v; if (m_Values.TryGetValue(name, out v) && v is int) return (int)v; return Get(name, 0f); }
        public float GetFloat(int nameID) { return GetFloat(N(nameID)); }
        public void SetInt(string name, int value) { m_Values[name] = (float)value; }
        public void SetInt(int nameID, int value) { SetInt(N(nameID), value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int nameID) { return GetInt(N(nameID)); }
        public void SetTexture(string name, Texture value) { m_Values[name] = value; }
        public void SetTexture(int nameID, Texture value) { SetTexture(N(nameID), value); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public Texture GetTexture(int nameID) { return GetTexture(N(nameID)); }
        public void SetMatrix(string name, Matrix4x4 value) { m_Values[name] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get(name, Matrix4x4.identity); }
        public void SetFloatArray(string name, float[] values) { m_Values[name] = values == null ? null : (float[])values.Clone(); }
        public void SetColorArray(string name, Color[] values) { m_Values[name] = values == null ? null : (Color[])values.Clone(); }
        public void SetVectorArray(string name, Vector4[] values) { m_Values[name] = values == null ? null : (Vector4[])values.Clone(); }

        // Texture scale and offset are kept as one "_ST" vector (scale.xy, offset.zw), as Unity does.
        Vector4 ST(string name) { return Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f)); }
        public void SetTextureOffset(string name, Vector2 value) { Vector4 st = ST(name); m_Values[name + "_ST"] = new Vector4(st.x, st.y, value.x, value.y); }
        public Vector2 GetTextureOffset(string name) { Vector4 st = ST(name); return new Vector2(st.z, st.w); }
        public void SetTextureScale(string name, Vector2 value) { Vector4 st = ST(name); m_Values[name + "_ST"] = new Vector4(value.x, value.y, st.z, st.w); }
        public Vector2 GetTextureScale(string name) { Vector4 st = ST(name); return new Vector2(st.x, st.y); }

        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }
        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_Values.Clear();
            foreach (KeyValuePair<string, object> p in mat.m_Values) m_Values[p.Key] = p.Value;
            m_Keywords.Clear(); m_Keywords.UnionWith(mat.m_Keywords);
            m_RenderQueue = mat.m_RenderQueue;
        }
        public void Lerp(Material start, Material end, float t)
        {
            foreach (KeyValuePair<string, object> p in start.m_Values)
            {
                object e;
                if (!end.m_Values.TryGetValue(p.Key, out e)) continue;
                if (p.Value is Color && e is Color) m_Values[p.Key] = Color.Lerp((Color)p.Value, (Color)e, t);
                else if (p.Value is float && e is float) m_Values[p.Key] = Mathf.Lerp((float)p.Value, (float)e, t);
            }
        }
        // Selects this material's pass for GL drawing (its colour fills the quads drawn next).
        internal static Material s_Pass;
        public bool SetPass(int pass) { s_Pass = this; return pass >= 0 && pass < passCount; }
    }
}
