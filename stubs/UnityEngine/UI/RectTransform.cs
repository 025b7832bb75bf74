// Stand-in for Unity's RectTransform: Unity is not available here; this keeps anchors, pivot and size and computes the rectangle from them and the parent's.
using System;

namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
        Vector2 m_SizeDelta = new Vector2(100f, 100f);

        protected internal RectTransform() { }

        // The parent's rectangle in its own space: a root canvas fills the screen.
        Rect ParentRect()
        {
            RectTransform p = parent as RectTransform;
            return p == null ? new Rect(0f, 0f, 0f, 0f) : p.rect;
        }
        // Where the anchors put the pivot in the parent's space, before anchoredPosition is added.
        Vector2 AnchorReference()
        {
            Rect pr = ParentRect();
            Vector2 a = new Vector2(Mathf.Lerp(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x), Mathf.Lerp(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y));
            return new Vector2(pr.x + a.x * pr.width, pr.y + a.y * pr.height);
        }
        // Set by a root canvas, which fills the screen: anchors and pivot fixed, size and place given.
        internal void SetDrivenLayout(Vector2 size, Vector3 position)
        {
            m_AnchorMin = Vector2.zero; m_AnchorMax = Vector2.zero; m_Pivot = new Vector2(0.5f, 0.5f);
            m_SizeDelta = size;
            localPosition = position;
        }
        internal void SyncCanvas()
        {
            Canvas c = m_GameObject == null ? null : m_GameObject.GetComponent<Canvas>();
            if (c != null && c.isRootCanvas) c.DriveRootTransform(this);
        }

        public Vector2 anchoredPosition
        {
            get { SyncCanvas(); Vector3 lp = localPosition; Vector2 r = AnchorReference(); return new Vector2(lp.x - r.x, lp.y - r.y); }
            set { Vector2 r = AnchorReference(); localPosition = new Vector3(r.x + value.x, r.y + value.y, localPosition.z); }
        }
        public Vector3 anchoredPosition3D
        {
            get { Vector2 a = anchoredPosition; return new Vector3(a.x, a.y, localPosition.z); }
            set { Vector2 r = AnchorReference(); localPosition = new Vector3(r.x + value.x, r.y + value.y, value.z); }
        }
        public Vector2 sizeDelta
        {
            get { SyncCanvas(); return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }
        // Changing anchors or pivot keeps anchoredPosition, as in Unity.
        public Vector2 anchorMin { get { return m_AnchorMin; } set { Vector2 a = anchoredPosition; m_AnchorMin = value; anchoredPosition = a; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { Vector2 a = anchoredPosition; m_AnchorMax = value; anchoredPosition = a; } }
        public Vector2 pivot { get { return m_Pivot; } set { Vector2 a = anchoredPosition; m_Pivot = value; anchoredPosition = a; } }

        public Vector2 offsetMin
        {
            get { Vector2 a = anchoredPosition, s = sizeDelta; return new Vector2(a.x - s.x * m_Pivot.x, a.y - s.y * m_Pivot.y); }
            set
            {
                Vector2 offset = value - offsetMin;
                sizeDelta -= offset;
                anchoredPosition += new Vector2(offset.x * (1f - m_Pivot.x), offset.y * (1f - m_Pivot.y));
            }
        }
        public Vector2 offsetMax
        {
            get { Vector2 a = anchoredPosition, s = sizeDelta; return new Vector2(a.x + s.x * (1f - m_Pivot.x), a.y + s.y * (1f - m_Pivot.y)); }
            set
            {
                Vector2 offset = value - offsetMax;
                sizeDelta += offset;
                anchoredPosition += new Vector2(offset.x * m_Pivot.x, offset.y * m_Pivot.y);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 s = sizeDelta;
                Rect pr = ParentRect();
                float w = pr.width * (m_AnchorMax.x - m_AnchorMin.x) + s.x;
                float h = pr.height * (m_AnchorMax.y - m_AnchorMin.y) + s.y;
                return new Rect(-m_Pivot.x * w, -m_Pivot.y * h, w, h);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            Vector2 parentSize = ParentRect().size;
            Vector2 s = sizeDelta;
            if (i == 0) s.x = size - parentSize.x * (m_AnchorMax.x - m_AnchorMin.x);
            else s.y = size - parentSize.y * (m_AnchorMax.y - m_AnchorMin.y);
            sizeDelta = s;
        }
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = (edge == Edge.Top || edge == Edge.Bottom) ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            float anchorValue = end ? 1f : 0f;
            Vector2 min = m_AnchorMin, max = m_AnchorMax, s = sizeDelta, a = anchoredPosition;
            if (axis == 0) { min.x = anchorValue; max.x = anchorValue; s.x = size; a.x = end ? -inset - size * (1f - m_Pivot.x) : inset + size * m_Pivot.x; }
            else { min.y = anchorValue; max.y = anchorValue; s.y = size; a.y = end ? -inset - size * (1f - m_Pivot.y) : inset + size * m_Pivot.y; }
            m_AnchorMin = min; m_AnchorMax = max; m_SizeDelta = s;
            anchoredPosition = a;
        }

        // Corners in the order bottom-left, top-left, top-right, bottom-right.
        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetLocalCorners with an array that is null or has less than 4 elements."); return; }
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetWorldCorners with an array that is null or has less than 4 elements."); return; }
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }

        public void ForceUpdateRectTransforms() { SyncCanvas(); }
    }

    // Screen and canvas space conversions. A canvas that is not in world space lies on the screen in pixels,
    // so for it a screen point is a world point whatever camera is given.
    public static partial class RectTransformUtility
    {
        static bool OnScreen(RectTransform rect)
        {
            Canvas c = Canvas.RootOf(rect);
            if (c == null) return true;
            c.DriveRootTransform((RectTransform)c.transform);
            return c.renderMode != RenderMode.WorldSpace;
        }

        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null) return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            // The passed camera is dropped for every canvas that is not in world space,
            // screen-space camera canvases included. Unity casts through whatever camera is given,
            // so for a screen-space camera canvas Unity uses that camera's projection. This stub
            // instead maps screen pixels straight to world points.
            Ray ray = ScreenPointToRay(OnScreen(rect) ? null : cam, screenPoint);
            Plane plane = new Plane(rect.rotation * Vector3.back, rect.position);
            float dist;
            if (!plane.Raycast(ray, out dist)) return false;
            worldPoint = ray.GetPoint(dist);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            Vector3 local = rect.InverseTransformPoint(world);
            localPoint = new Vector2(local.x, local.y);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
        // A rectangle with no area (a zero size or scale) holds no point.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            if (rect == null) return false;
            Vector3[] corners = new Vector3[4];
            rect.GetWorldCorners(corners);
            if (Vector3.Cross(corners[1] - corners[0], corners[3] - corners[0]).sqrMagnitude == 0f) return false;
            if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local)) return false;
            return rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam == null) return new Vector2(worldPoint.x, worldPoint.y);
            Vector3 s = cam.WorldToScreenPoint(worldPoint);
            return new Vector2(s.x, s.y);
        }

        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas)
        {
            // This stub always rounds both coordinates and ignores the transform and the canvas.
            // Unity returns the point unchanged unless the canvas is pixel perfect and not in
            // world space.
            return new Vector2(Mathf.Round(point.x), Mathf.Round(point.y));
        }
    }
}
