// Stand-in for Unity's ScrollRect and Scrollbar: Unity is not available here; a scroll rect places its content by normalized position within its viewport and a scrollbar keeps its value and size.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
        [Serializable] public partial class ScrollEvent : UnityEvent<float> { }

        float m_Value, m_Size = 0.2f;
        ScrollEvent m_OnValueChanged = new ScrollEvent();

        public RectTransform handleRect { get; set; }
        public Direction direction { get; set; } = Direction.LeftToRight;
        public int numberOfSteps { get; set; }
        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }
        public ScrollEvent onValueChanged { get { return UnityEventBase.Own(ref m_OnValueChanged, this); } set { m_OnValueChanged = value; } }
        public float value
        {
            get
            {
                float v = m_Value;
                if (numberOfSteps > 1) v = Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1);
                return v;
            }
            set { Set(value, true); }
        }
        public void SetValueWithoutNotify(float input) { Set(input, false); }
        /// <summary>
        /// Unlike Unity's Scrollbar, this stub never moves or sizes handleRect; it only stores
        /// value and size.
        /// </summary>
        void Set(float input, bool sendCallback)
        {
            float before = value;
            m_Value = Mathf.Clamp01(input);
            if (before != value && sendCallback) onValueChanged.Invoke(value);
        }
    }

    public partial class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        public enum ScrollbarVisibility { Permanent = 0, AutoHide = 1, AutoHideAndExpandViewport = 2 }
        [Serializable] public partial class ScrollRectEvent : UnityEvent<Vector2> { }

        ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        RectTransform m_Viewport;

        public RectTransform content { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        /// <summary>
        /// These settings are only stored here. This stub has no drag, scroll-wheel or per-frame
        /// handling, so content moves only through the normalized setters, unlike Unity's
        /// ScrollRect, which applies them.
        /// </summary>
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollbarVisibility horizontalScrollbarVisibility { get; set; }
        public ScrollbarVisibility verticalScrollbarVisibility { get; set; }
        public ScrollRectEvent onValueChanged { get { return UnityEventBase.Own(ref m_OnValueChanged, this); } set { m_OnValueChanged = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } }

        public void StopMovement() { velocity = Vector2.zero; }

        // The content's rectangle in the viewport's space.
        Rect ContentBounds()
        {
            Vector3[] corners = new Vector3[4];
            content.GetWorldCorners(corners);
            RectTransform view = viewRect;
            Vector2 min = new Vector2(float.MaxValue, float.MaxValue), max = new Vector2(float.MinValue, float.MinValue);
            foreach (Vector3 c in corners)
            {
                Vector3 p = view.InverseTransformPoint(c);
                min = Vector2.Min(min, p); max = Vector2.Max(max, p);
            }
            return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
        }

        float GetNormalized(int axis)
        {
            if (content == null || viewRect == null) return 0f;
            Rect c = ContentBounds(), v = viewRect.rect;
            float cMin = axis == 0 ? c.xMin : c.yMin, vMin = axis == 0 ? v.xMin : v.yMin;
            float cSize = axis == 0 ? c.width : c.height, vSize = axis == 0 ? v.width : v.height;
            if (cSize <= vSize || Mathf.Approximately(cSize, vSize)) return vMin > cMin ? 1f : 0f;
            return (vMin - cMin) / (cSize - vSize);
        }
        void SetNormalized(float value, int axis)
        {
            if (content == null || viewRect == null) return;
            Rect c = ContentBounds(), v = viewRect.rect;
            float cMin = axis == 0 ? c.xMin : c.yMin, vMin = axis == 0 ? v.xMin : v.yMin;
            float hidden = (axis == 0 ? c.width - v.width : c.height - v.height);
            float offset = vMin - value * hidden - cMin;
            if (Mathf.Abs(offset) <= 0.01f) return;
            Vector3 lp = content.localPosition;
            if (axis == 0) lp.x += offset; else lp.y += offset;
            content.localPosition = lp;
            // Here both velocity axes are cleared, and the scrollbar and onValueChanged are
            // updated at once; Unity clears only this axis and updates those in LateUpdate.
            velocity = Vector2.zero;
            Scrollbar bar = axis == 0 ? horizontalScrollbar : verticalScrollbar;
            if (bar != null) bar.value = value;
            onValueChanged.Invoke(normalizedPosition);
        }

        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(value, 1); } }
        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
        }
    }
}
