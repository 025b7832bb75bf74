// Stand-in for Unity's Camera: Unity is not available here; a camera renders nothing but projects points with its own pose, field of view and viewport.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public partial class Camera : Behaviour
    {
        float m_Fov = 60f, m_Near = 0.3f, m_Far = 1000f, m_OrthoSize = 5f;
        float? m_Aspect;
        Matrix4x4? m_Projection;
        Rect m_Rect = new Rect(0f, 0f, 1f, 1f);

        // The first enabled camera tagged "MainCamera" on an active object.
        public static Camera main
        {
            get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); }
        }
        // The camera being rendered: there is no rendering, so none but the main one.
        public static Camera current { get { return main; } }
        public static Camera[] allCameras
        {
            get
            {
                return PlayerLoop.AllGameObjects().Where(g => g.activeInHierarchy)
                    .SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled)
                    .OrderBy(c => c.depth).ToArray();
            }
        }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public float fieldOfView { get { return m_Fov; } set { m_Fov = value; } }
        [Obsolete("use Camera.fieldOfView instead.")] public float fov { get { return fieldOfView; } set { fieldOfView = value; } }
        public float nearClipPlane { get { return m_Near; } set { m_Near = value; } }
        public float farClipPlane { get { return m_Far; } set { m_Far = value; } }
        [Obsolete("use Camera.nearClipPlane instead.")] public float near { get { return m_Near; } set { m_Near = value; } }
        [Obsolete("use Camera.farClipPlane instead.")] public float far { get { return m_Far; } set { m_Far = value; } }
        public bool orthographic { get; set; }
        public float orthographicSize { get { return m_OrthoSize; } set { m_OrthoSize = value; } }
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool useOcclusionCulling { get; set; } = true;
        public bool allowHDR { get; set; }
        public bool hdr { get { return allowHDR; } set { allowHDR = value; } }
        public bool allowMSAA { get; set; } = true;

        // Normalised viewport on the screen (or on the target texture).
        public Rect rect { get { return m_Rect; } set { m_Rect = value; } }
        public Rect pixelRect
        {
            get
            {
                float w = TargetWidth, h = TargetHeight;
                return new Rect(m_Rect.x * w, m_Rect.y * h, m_Rect.width * w, m_Rect.height * h);
            }
            set
            {
                float w = TargetWidth, h = TargetHeight;
                m_Rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h);
            }
        }
        float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        public float aspect
        {
            get { if (m_Aspect.HasValue) return m_Aspect.Value; Rect p = pixelRect; return p.height == 0f ? 1f : p.width / p.height; }
            set { m_Aspect = value; }
        }
        public void ResetAspect() { m_Aspect = null; }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_Projection.HasValue) return m_Projection.Value;
                if (orthographic)
                {
                    float hw = m_OrthoSize * aspect;
                    return Matrix4x4.Ortho(-hw, hw, -m_OrthoSize, m_OrthoSize, m_Near, m_Far);
                }
                return Matrix4x4.Perspective(m_Fov, aspect, m_Near, m_Far);
            }
            set { m_Projection = value; }
        }
        public void ResetProjectionMatrix() { m_Projection = null; }
        // World to camera space: the camera looks down its -z axis in camera space (OpenGL convention), as in Unity.
        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }
        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 view = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector4 clip = projectionMatrix * new Vector4(view.x, view.y, view.z, 1f);
            float w = clip.w == 0f ? 1e-7f : clip.w;
            return new Vector3((clip.x / w + 1f) * 0.5f, (clip.y / w + 1f) * 0.5f, -view.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.width == 0f ? 0f : (position.x - p.x) / p.width, p.height == 0f ? 0f : (position.y - p.y) / p.height, position.z);
        }
        // The point at the viewport position, position.z world units in front of the camera.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 a, b;
            ViewSegment(position, out a, out b);
            Vector3 view = ViewAtDepth(a, b, position.z);
            return cameraToWorldMatrix.MultiplyPoint3x4(view);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        // A ray from the near plane through the viewport position.
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 a, b;
            ViewSegment(position, out a, out b);
            Matrix4x4 c2w = cameraToWorldMatrix;
            Vector3 origin = c2w.MultiplyPoint3x4(a);
            Vector3 far = c2w.MultiplyPoint3x4(b);
            return new Ray(origin, (far - origin).normalized);
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

        // The near and far points in camera space under a viewport position.
        void ViewSegment(Vector3 viewport, out Vector3 nearPoint, out Vector3 farPoint)
        {
            Matrix4x4 inv = projectionMatrix.inverse;
            float x = viewport.x * 2f - 1f, y = viewport.y * 2f - 1f;
            nearPoint = inv.MultiplyPoint(new Vector3(x, y, -1f));
            farPoint = inv.MultiplyPoint(new Vector3(x, y, 1f));
        }
        static Vector3 ViewAtDepth(Vector3 a, Vector3 b, float distance)
        {
            float dz = b.z - a.z;
            if (Mathf.Abs(dz) < 1e-9f) return new Vector3(a.x, a.y, -distance);
            float t = (-distance - a.z) / dz;
            return a + (b - a) * t;
        }

        // Rendering: nothing is drawn; a target texture is cleared to the background colour.
        public void Render()
        {
            // A Skybox camera takes the background colour as a solid fill here instead of drawing
            // the sky; Depth and Nothing leave the texture untouched.
            if (targetTexture != null && (clearFlags == CameraClearFlags.SolidColor || clearFlags == CameraClearFlags.Skybox))
                targetTexture.m_ClearColor = backgroundColor;
        }
        /// <summary>
        /// The shader is only stored and replacementTag is ignored; Unity renders with this shader
        /// in place of the materials whose tag matches.
        /// </summary>
        public void SetReplacementShader(Shader shader, string replacementTag) { replacementShader = shader; }
        public void ResetReplacementShader() { replacementShader = null; }
        internal Shader replacementShader;
    }
}
