// Stand-in for Unity's Graphic and MaskableGraphic: Unity is not available here; a graphic keeps its colour, material and raycast flag, and a colour or alpha fade runs over the frames of its duration.
using System;
using System.Collections;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract partial class Graphic : UIBehaviour
    {
        protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        Coroutine m_Fade;

        public static Material defaultGraphicMaterial { get; set; }

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { m_Material = value; } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material materialForRendering { get { return material; } }
        /// <summary>
        /// This stub returns null. Unity's Graphic returns a white texture here.
        /// </summary>
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return Canvas.NearestOf(transform); } }
        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer r = GetComponent<CanvasRenderer>();
                return r != null ? r : gameObject.AddComponent<CanvasRenderer>();
            }
        }
        // Where the graphic lies in drawing order: later in the hierarchy is drawn on top.
        public int depth { get { return HierarchyDepth(transform); } }

        /// <summary>
        /// In this stub these bodies are empty, so nothing is marked dirty or rebuilt. In Unity
        /// they queue the graphic's layout, vertices or material to be rebuilt by the canvas before
        /// rendering.
        /// </summary>
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void Rebuild(CanvasUpdate update) { }
        public virtual void SetNativeSize() { }
        public virtual void OnCullingChanged() { }

        // A point hits the graphic when it lies inside its rectangle.
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled) return false;
            // Only the rectangle is tested here. Unity's Graphic.Raycast also asks the
            // ICanvasRaycastFilter components on the object and its parents, such as an Image's
            // alpha threshold or a Mask, and any of them can reject the point.
            return RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true); }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            if (!useRGB && !useAlpha) return;
            CanvasRenderer r = canvasRenderer;
            Color from = r.GetColor();
            Color to = useRGB && useAlpha ? targetColor
                : useRGB ? new Color(targetColor.r, targetColor.g, targetColor.b, from.a)
                : new Color(from.r, from.g, from.b, targetColor.a);
            Fade(from, to, duration, ignoreTimeScale);
        }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            CanvasRenderer r = canvasRenderer;
            Color from = r.GetColor();
            from.a = r.GetAlpha();
            Fade(from, new Color(from.r, from.g, from.b, alpha), duration, ignoreTimeScale);
        }
        void Fade(Color from, Color to, float duration, bool ignoreTimeScale)
        {
            if (m_Fade != null) { StopCoroutine(m_Fade); m_Fade = null; }
            if (duration <= 0f || !isActiveAndEnabled) { SetRendererColor(to); return; }
            m_Fade = StartCoroutine(FadeOver(from, to, duration, ignoreTimeScale));
        }
        IEnumerator FadeOver(Color from, Color to, float duration, bool ignoreTimeScale)
        {
            float t = 0f;
            while (t < duration)
            {
                t += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                SetRendererColor(Color.Lerp(from, to, Mathf.Clamp01(t / duration)));
                yield return null;
            }
            m_Fade = null;
        }
        void SetRendererColor(Color c)
        {
            CanvasRenderer r = canvasRenderer;
            r.SetColor(new Color(c.r, c.g, c.b, r.GetColor().a));
            r.SetAlpha(c.a);
        }

        internal static int HierarchyDepth(Transform t)
        {
            // The place of the transform in a depth-first walk of its root, counted from the root.
            int count = 0;
            bool found = false;
            Walk(t.root, t, ref count, ref found);
            return count;
        }
        static void Walk(Transform node, Transform target, ref int count, ref bool found)
        {
            if (found) return;
            if (node == target) { found = true; return; }
            count++;
            for (int i = 0; i < node.childCount && !found; i++) Walk(node.GetChild(i), target, ref count, ref found);
        }
    }

    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    public abstract partial class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
        public virtual void RecalculateClipping() { }
        public virtual void RecalculateMasking() { }
    }
}
