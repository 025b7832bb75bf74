// Stand-in for Unity's layout groups: Unity is not available here; a grid keeps its cell size, spacing and constraint and places its active children in rows and columns;
// a horizontal group places them in a row at their own sizes (as with its child control and force expand off).
using System;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    [Serializable]
    public partial class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }
}

namespace UnityEngine.UI
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public abstract partial class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; } = TextAnchor.UpperLeft;
        protected RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
        // Layout is done after the scripts' updates each frame, as Unity does before drawing.
        protected virtual void LateUpdate() { SetLayoutHorizontal(); SetLayoutVertical(); }
    }

    public partial class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        int m_ConstraintCount = 2;
        public Corner startCorner { get; set; } = Corner.UpperLeft;
        public Axis startAxis { get; set; } = Axis.Horizontal;
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; } = Vector2.zero;
        public Constraint constraint { get; set; } = Constraint.Flexible;
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }

        // Children (active, in sibling order) go cell by cell from the start corner, filling the start axis first.
        public override void SetLayoutHorizontal() { Arrange(); }
        void Arrange()
        {
            RectTransform rt = rectTransform;
            if (rt == null) return;
            System.Collections.Generic.List<RectTransform> children = new System.Collections.Generic.List<RectTransform>();
            for (int i = 0; i < rt.childCount; i++)
            {
                RectTransform c = rt.GetChild(i) as RectTransform;
                // Children with a LayoutElement whose ignoreLayout is set are still placed here.
                // Unity's layout groups leave such children out.
                if (c != null && c.gameObject.activeSelf) children.Add(c);
            }
            if (children.Count == 0) return;
            Rect r = rt.rect;
            Vector2 cell = cellSize, gap = spacing;
            int cols, rows;
            if (constraint == Constraint.FixedColumnCount) { cols = m_ConstraintCount; rows = Mathf.CeilToInt(children.Count / (float)cols); }
            else if (constraint == Constraint.FixedRowCount) { rows = m_ConstraintCount; cols = Mathf.CeilToInt(children.Count / (float)rows); }
            else
            {
                float inner = r.width - padding.horizontal + gap.x;
                cols = Mathf.Max(1, cell.x + gap.x > 0f ? Mathf.FloorToInt(inner / (cell.x + gap.x) + 0.001f) : children.Count);
                rows = Mathf.CeilToInt(children.Count / (float)cols);
            }
            if (startAxis == Axis.Horizontal) cols = Mathf.Min(cols, children.Count); else rows = Mathf.Min(rows, children.Count);
            bool right = startCorner == Corner.UpperRight || startCorner == Corner.LowerRight;
            bool lower = startCorner == Corner.LowerLeft || startCorner == Corner.LowerRight;
            for (int i = 0; i < children.Count; i++)
            {
                int x = startAxis == Axis.Horizontal ? i % cols : i / rows;
                int y = startAxis == Axis.Horizontal ? i / cols : i % rows;
                if (right) x = cols - 1 - x;
                if (lower) y = rows - 1 - y;
                RectTransform c = children[i];
                c.anchorMin = new Vector2(0f, 1f);
                c.anchorMax = new Vector2(0f, 1f);
                c.sizeDelta = cell;
                // This stub never applies childAlignment, so the grid always starts at the padded
                // top-left. Unity's GridLayoutGroup shifts the whole block of cells inside the
                // padded rect by childAlignment.
                float left = padding.left + x * (cell.x + gap.x);
                float top = padding.top + y * (cell.y + gap.y);
                c.anchoredPosition = new Vector2(left + cell.x * c.pivot.x, -top - cell.y * (1f - c.pivot.y));
            }
        }
    }

    public abstract partial class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
    }

    public partial class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        // Children (active, in sibling order) left to right, spacing apart; the row and each child are placed in the
        // padded rect by the child alignment.
        public override void SetLayoutHorizontal()
        {
            RectTransform rt = rectTransform;
            if (rt == null) return;
            System.Collections.Generic.List<RectTransform> children = new System.Collections.Generic.List<RectTransform>();
            float width = 0f;
            for (int i = 0; i < rt.childCount; i++)
            {
                RectTransform c = rt.GetChild(i) as RectTransform;
                // Children with a LayoutElement whose ignoreLayout is set are still counted and
                // placed here. Unity leaves such children out of the row.
                if (c == null || !c.gameObject.activeSelf) continue;
                width += (children.Count > 0 ? spacing : 0f) + c.rect.width;
                children.Add(c);
            }
            Rect r = rt.rect;
            float alongX = (int)childAlignment % 3 * 0.5f, alongY = (int)childAlignment / 3 * 0.5f;
            float x = padding.left + (r.width - padding.horizontal - width) * alongX;
            foreach (RectTransform c in children)
            {
                Vector2 size = c.rect.size;
                c.anchorMin = c.anchorMax = new Vector2(0f, 1f);
                float y = padding.top + (r.height - padding.vertical - size.y) * alongY;
                c.anchoredPosition = new Vector2(x + size.x * c.pivot.x, -y - size.y * (1f - c.pivot.y));
                x += size.x + spacing;
            }
        }
    }
}
