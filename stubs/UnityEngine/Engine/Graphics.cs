// Stand-in for Unity's low-level graphics (GL, Graphics, render and quality settings, lights, lightmaps): Unity is not available here; nothing is drawn
// on the screen, but render targets, clears, blits, GL quads (filled with the pass colour) and settings are kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public static partial class GL
    {
        public const int TRIANGLES = 4, TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1, LINE_STRIP = 2;
        static readonly Stack<Matrix4x4> s_Stack = new Stack<Matrix4x4>();
        static int s_Mode = -1;
        static readonly List<Vector3> s_Vertices = new List<Vector3>();

        public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;
        internal static Matrix4x4 s_Projection = Matrix4x4.identity;
        // Vertices of the last finished primitive batch (what would have been drawn).
        internal static Vector3[] lastBatch = new Vector3[0];

        public static void PushMatrix() { s_Stack.Push(modelview); s_Stack.Push(s_Projection); }
        public static void PopMatrix()
        {
            if (s_Stack.Count < 2) { Debug.LogError("GL.PopMatrix: matrix stack empty"); return; }
            s_Projection = s_Stack.Pop(); modelview = s_Stack.Pop();
        }
        public static void LoadOrtho() { s_Projection = Matrix4x4.Ortho(0f, 1f, 0f, 1f, -1f, 100f); modelview = Matrix4x4.identity; }
        public static void LoadPixelMatrix() { s_Projection = Matrix4x4.Ortho(0f, Screen.width, 0f, Screen.height, -1f, 100f); modelview = Matrix4x4.identity; }
        public static void LoadIdentity() { modelview = Matrix4x4.identity; }
        public static void LoadProjectionMatrix(Matrix4x4 mat) { s_Projection = mat; }
        public static void MultMatrix(Matrix4x4 m) { modelview = modelview * m; }
        public static void Begin(int mode)
        {
            if (s_Mode != -1) Debug.LogError("GL.Begin: already began a batch");
            s_Mode = mode; s_Vertices.Clear();
        }
        public static void End()
        {
            if (s_Mode == -1) { Debug.LogError("GL.End: no batch begun"); return; }
            lastBatch = s_Vertices.ToArray();
            if (s_Mode == QUADS && RenderTexture.active != null)
                for (int i = 0; i + 3 < lastBatch.Length; i += 4) FillQuad(RenderTexture.active, lastBatch, i);
            s_Mode = -1;
        }
        // A quad drawn into a render target: its pixels take the colour of the material pass set (no texture is sampled).
        static void FillQuad(RenderTexture rt, Vector3[] v, int first)
        {
            float xMin = 1f, yMin = 1f, xMax = 0f, yMax = 0f;
            for (int i = first; i < first + 4; i++)
            {
                Vector3 p = s_Projection.MultiplyPoint(v[i]);
                xMin = Mathf.Min(xMin, (p.x + 1f) / 2f); xMax = Mathf.Max(xMax, (p.x + 1f) / 2f);
                yMin = Mathf.Min(yMin, (p.y + 1f) / 2f); yMax = Mathf.Max(yMax, (p.y + 1f) / 2f);
            }
            Texture2D pixels = rt.Drawn();
            Color color = Material.s_Pass != null ? Material.s_Pass.GetColor("_Color") : UnityEngine.Color.white;
            for (int y = Mathf.Max(0, Mathf.RoundToInt(yMin * rt.height)); y < Mathf.Min(rt.height, Mathf.RoundToInt(yMax * rt.height)); y++)
                for (int x = Mathf.Max(0, Mathf.RoundToInt(xMin * rt.width)); x < Mathf.Min(rt.width, Mathf.RoundToInt(xMax * rt.width)); x++)
                    pixels.SetPixel(x, y, color);
        }
        public static void Vertex(Vector3 v) { if (s_Mode != -1) s_Vertices.Add(modelview.MultiplyPoint3x4(v)); }
        public static void Vertex3(float x, float y, float z) { Vertex(new Vector3(x, y, z)); }
        /// <summary>
        /// Texture coordinates and GL.Color are ignored in this stub, whereas Unity applies them to
        /// the vertices that follow; here a quad only takes the colour of the selected pass.
        /// </summary>
        public static void TexCoord(Vector3 v) { }
        public static void TexCoord2(float x, float y) { }
        public static void TexCoord3(float x, float y, float z) { }
        public static void Color(Color c) { }
        /// <summary>
        /// Does nothing in this stub, whereas Unity sets the pixel viewport that later GL drawing
        /// maps into.
        /// </summary>
        public static void Viewport(Rect pixelRect) { }
        // Clears the active render target to the colour (the screen when none is active).
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { Clear(clearDepth, clearColor, backgroundColor, 1f); }
        /// <summary>
        /// This stub ignores clearDepth and depth, and does nothing when no render texture is
        /// active; Unity also clears the depth buffer, and clears the screen when no target is
        /// active.
        /// </summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth)
        {
            RenderTexture rt = RenderTexture.active;
            if (rt != null && clearColor) { rt.m_ClearColor = backgroundColor; rt.m_Source = null; }
        }
        public static void Flush() { }
        public static void IssuePluginEvent(int eventID) { }
        public static void IssuePluginEvent(IntPtr callback, int eventID) { }
    }

    public static partial class Graphics
    {
        // Copies the source into the destination target (the material's shader is not run here).
        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, (Material)null, -1); }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { Blit(source, dest, mat, -1); }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            // A null dest does nothing in this stub, whereas Unity then blits to the screen.
            if (dest == null) return;
            RenderTexture srt = source as RenderTexture;
            if (srt != null) { dest.m_Source = srt.m_Source; dest.m_ClearColor = srt.m_ClearColor; }
            else dest.m_Source = source as Texture2D;
        }
        /// <summary>
        /// Empty in this stub, whereas Unity renders the source through the material.
        /// </summary>
        public static void Blit(Texture source, Material mat) { }
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
    }

    public static partial class RenderSettings
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static float ambientIntensity { get; set; } = 1f;
        public static Material skybox { get; set; }
    }

    public static partial class QualitySettings
    {
        static readonly string[] s_Names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        static int s_Level = 3;
        public static string[] names { get { return (string[])s_Names.Clone(); } }
        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = Mathf.Clamp(index, 0, s_Names.Length - 1); }
        public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
        public static int antiAliasing { get; set; }
        public static int masterTextureLimit { get; set; }
        public static int vSyncCount { get; set; } = 1;
        public static int pixelLightCount { get; set; } = 4;
        public static float shadowDistance { get; set; } = 40f;
    }

    public partial class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float bounceIntensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
    }
}
