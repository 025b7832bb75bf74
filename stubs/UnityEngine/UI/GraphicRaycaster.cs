// Stand-in for Unity's GraphicRaycaster: Unity is not available here; it finds the graphics of its canvas whose rectangle holds a screen point.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public partial class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        static readonly List<GraphicRaycaster> s_Active = new List<GraphicRaycaster>();

        /// <summary>
        /// Both settings are stored but RaycastAt never reads them, so reversed graphics are not
        /// skipped and colliders never block a hit. Unity's GraphicRaycaster uses both settings.
        /// </summary>
        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; } = BlockingObjects.None;

        Canvas canvas { get { return GetComponent<Canvas>(); } }
        public override Camera eventCamera
        {
            get
            {
                Canvas c = canvas;
                if (c == null) return null;
                Canvas root = c.rootCanvas;
                // A canvas that is not in world space lies on the screen in pixels.
                return root.renderMode == RenderMode.WorldSpace ? (root.worldCamera != null ? root.worldCamera : Camera.main) : null;
            }
        }
        public override int sortOrderPriority { get { Canvas c = canvas; return c != null && c.rootCanvas.renderMode == RenderMode.ScreenSpaceOverlay ? c.rootCanvas.sortingOrder : int.MinValue; } }
        /// <summary>
        /// This stub always returns int.MinValue. For a screen-space overlay canvas, Unity returns
        /// the root canvas's render order.
        /// </summary>
        public override int renderOrderPriority { get { return int.MinValue; } }

        protected override void OnEnable() { if (!s_Active.Contains(this)) s_Active.Add(this); }
        protected override void OnDisable() { s_Active.Remove(this); }
        internal static GraphicRaycaster[] Active() { return s_Active.FindAll(r => r != null && r.isActiveAndEnabled).ToArray(); }

        public virtual void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { RaycastAt(eventData.position, resultAppendList); }

        // The graphics this raycaster answers for: those whose nearest canvas with a raycaster is its own.
        internal void RaycastAt(Vector2 screenPosition, List<RaycastResult> hits)
        {
            Canvas own = canvas;
            if (own == null) return;
            Camera cam = eventCamera;
            Canvas root = own.rootCanvas;
            int order = own.overrideSorting || own == root ? own.sortingOrder : root.sortingOrder;
            // Hits are appended in child order and are not sorted. Unity's GraphicRaycaster sorts
            // its graphics by depth, deepest first, before it appends them.
            foreach (Graphic g in GetComponentsInChildren<Graphic>())
            {
                if (!g.raycastTarget || !g.isActiveAndEnabled || g.rectTransform == null) continue;
                if (OwnerOf(g.transform) != this) continue;
                if (!CanvasGroup.AllowsRaycast(g.transform)) continue;
                if (!g.Raycast(screenPosition, cam)) continue;
                Vector3 world;
                RectTransformUtility.ScreenPointToWorldPointInRectangle(g.rectTransform, screenPosition, cam, out world);
                hits.Add(new RaycastResult
                {
                    gameObject = g.gameObject,
                    module = this,
                    distance = cam == null ? 0f : Vector3.Distance(cam.transform.position, world),
                    depth = g.depth,
                    sortingLayer = root.sortingLayerID,
                    sortingOrder = order,
                    worldPosition = world,
                    worldNormal = -g.transform.forward,
                    screenPosition = screenPosition
                });
            }
        }
        static GraphicRaycaster OwnerOf(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                GraphicRaycaster r = t.gameObject.GetComponent<GraphicRaycaster>();
                if (r != null && r.enabled && t.gameObject.GetComponent<Canvas>() != null) return r;
            }
            return null;
        }
    }
}
