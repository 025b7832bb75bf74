// Stand-in for Unity's Canvas, CanvasGroup and CanvasRenderer: Unity is not available here; a root canvas lies on the screen in pixels and keeps its sorting and groups their alpha and raycast blocking.
using System;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [RequireComponent(typeof(RectTransform))]
    public sealed partial class Canvas : Behaviour
    {
        RenderMode m_RenderMode = RenderMode.ScreenSpaceOverlay;
        float m_ScaleFactor = 1f;

        public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; } }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;
        public float scaleFactor
        {
            get
            {
                UI.CanvasScaler scaler = m_GameObject == null ? null : m_GameObject.GetComponent<UI.CanvasScaler>();
                if (scaler != null && isRootCanvas && scaler.enabled) return scaler.ComputeScaleFactor();
                return m_ScaleFactor;
            }
            set { m_ScaleFactor = value; }
        }

        public bool isRootCanvas
        {
            get
            {
                for (Transform t = transform == null ? null : transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.gameObject.GetComponent<Canvas>();
                    if (c != null && c.enabled) return false;
                }
                return true;
            }
        }
        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.gameObject.GetComponent<Canvas>();
                    if (c != null && c.enabled) root = c;
                }
                return root;
            }
        }
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }

        // The root canvas of a transform, or null when it is not under one.
        internal static Canvas RootOf(Transform t)
        {
            Canvas root = null;
            for (; t != null; t = t.parent)
            {
                Canvas c = t.gameObject.GetComponent<Canvas>();
                if (c != null && c.enabled) root = c;
            }
            return root;
        }
        // The canvas the graphics of a transform are drawn on (the nearest one above it).
        internal static Canvas NearestOf(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                Canvas c = t.gameObject.GetComponent<Canvas>();
                if (c != null && c.enabled) return c;
            }
            return null;
        }

        // A screen-space root canvas covers the screen: its centre is the screen's centre and one unit is scaleFactor pixels.
        internal void DriveRootTransform(RectTransform rt)
        {
            if (m_RenderMode == RenderMode.WorldSpace || rt == null || !isRootCanvas) return;
            float s = scaleFactor;
            if (s <= 0f) s = 1f;
            rt.localRotation = Quaternion.identity;
            rt.localScale = new Vector3(s, s, s);
            rt.SetDrivenLayout(new Vector2(Screen.width / s, Screen.height / s), new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f));
        }

        public static void ForceUpdateCanvases() { }
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        float m_Alpha = 1f;
        public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }

        // Whether the groups above a transform let a raycast reach it.
        internal static bool AllowsRaycast(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (CanvasGroup g in t.gameObject.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.blocksRaycasts) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
        // Whether the groups above a transform let its selectables be used.
        internal static bool AllowsInteraction(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (CanvasGroup g in t.gameObject.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
    }

    public sealed partial class CanvasRenderer : Component
    {
        Color m_Color = Color.white;
        float m_Alpha = 1f;
        public Color GetColor() { return m_Color; }
        public void SetColor(Color color) { m_Color = color; }
        public float GetAlpha() { return m_Alpha; }
        public void SetAlpha(float alpha) { m_Alpha = alpha; }
        public bool cull { get; set; }
        public void Clear() { }
    }
}
