// Stand-in for Unity's event system: Unity is not available here; this finds the UI graphic under a screen point and calls the pointer handlers of its object, from the touches of Input or from the start and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
        public bool IsDestroyed() { return this == null; }
        protected virtual void OnRectTransformDimensionsChange() { }
        protected virtual void OnTransformParentChanged() { }
        protected virtual void OnCanvasGroupChanged() { }
    }

    public partial class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> s_Systems = new List<EventSystem>();
        GameObject m_Selected;
        readonly Dictionary<int, PointerEventData> m_Pointers = new Dictionary<int, PointerEventData>();

        public static EventSystem current
        {
            get { return s_Systems.Count > 0 ? s_Systems[0] : null; }
            set { if (value == null) return; s_Systems.Remove(value); s_Systems.Insert(0, value); }
        }
        public bool sendNavigationEvents { get; set; } = true;
        public int pixelDragThreshold { get; set; } = 10;
        public GameObject firstSelectedGameObject { get; set; }
        public GameObject currentSelectedGameObject { get { return m_Selected; } }
        public bool alreadySelecting { get; private set; }
        /// <summary>
        /// Always true in this stub, whereas Unity's isFocused follows whether the application has
        /// focus.
        /// </summary>
        public bool isFocused { get { return true; } }

        protected override void OnEnable() { if (!s_Systems.Contains(this)) s_Systems.Add(this); }
        protected override void OnDisable() { s_Systems.Remove(this); }

        public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (alreadySelecting || selected == m_Selected) return;
            alreadySelecting = true;
            try
            {
                ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.deselectHandler);
                m_Selected = selected;
                ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.selectHandler);
            }
            finally { alreadySelecting = false; }
        }

        // Whether a pointer (the mouse, or a finger by its id) is over a UI object that takes raycasts.
        public bool IsPointerOverGameObject() { return IsPointerOverGameObject(-1); }
        public bool IsPointerOverGameObject(int pointerId)
        {
            PointerEventData p;
            if (m_Pointers.TryGetValue(pointerId, out p) && p.pointerEnter != null) return true;
            Vector2 pos;
            if (pointerId < 0) pos = Input.mousePosition;
            else
            {
                Touch[] touches = Input.touches.Where(t => t.fingerId == pointerId).ToArray();
                if (touches.Length == 0) return false;
                pos = touches[0].position;
            }
            return RaycastAt(pos).Count > 0;
        }

        // Every graphic under a screen point, the topmost first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            raycastResults.AddRange(RaycastAt(eventData.position));
        }
        public static List<RaycastResult> RaycastAt(Vector2 screenPosition)
        {
            List<RaycastResult> hits = new List<RaycastResult>();
            foreach (GraphicRaycaster r in GraphicRaycaster.Active()) r.RaycastAt(screenPosition, hits);
            hits.Sort((a, b) =>
            {
                // Orders only by sortingOrder and then depth, both descending; Unity's comparer
                // also weighs sortingLayer, raycaster priorities and distance.
                if (a.sortingOrder != b.sortingOrder) return b.sortingOrder.CompareTo(a.sortingOrder);
                return b.depth.CompareTo(a.depth);
            });
            for (int i = 0; i < hits.Count; i++) { RaycastResult h = hits[i]; h.index = i; hits[i] = h; }
            return hits;
        }

        // The input module's work: each finger (or, without fingers, the left mouse button) presses, drags and lets go of what is under it.
        protected virtual void Update()
        {
            // Unity does this work in a separate input module such as StandaloneInputModule. Here
            // the system itself reads Input each frame and always reports the left button;
            // sendNavigationEvents is never read, and there are no scroll, right-button,
            // middle-button, navigation or submit events.
            if (current != this) return;
            if (Input.touchCount > 0)
            {
                foreach (Touch t in Input.touches)
                    Process(t.fingerId, t.position, t.phase == TouchPhase.Began, t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            }
            else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
                Process(-1, Input.mousePosition, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0));
        }

        void Process(int id, Vector2 position, bool pressed, bool released)
        {
            PointerEventData data;
            if (!m_Pointers.TryGetValue(id, out data))
            {
                data = new PointerEventData(this) { pointerId = id, position = position };
                m_Pointers[id] = data;
            }
            data.delta = position - data.position;
            data.position = position;
            data.button = PointerEventData.InputButton.Left;
            List<RaycastResult> hits = RaycastAt(position);
            data.pointerCurrentRaycast = hits.Count > 0 ? hits[0] : new RaycastResult();
            GameObject over = data.pointerCurrentRaycast.gameObject;
            HandleEnterExit(data, over);
            if (pressed) Press(data, over);
            if (!pressed && !released) Move(data);
            if (released)
            {
                Release(data, over);
                HandleEnterExit(data, null);
                m_Pointers.Remove(id);
            }
        }

        static void HandleEnterExit(PointerEventData data, GameObject over)
        {
            if (data.pointerEnter == over) return;
            if (data.pointerEnter != null)
            {
                for (Transform t = data.pointerEnter.transform; t != null; t = t.parent)
                {
                    if (over != null && over.transform.IsChildOf(t)) break;
                    ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
                }
                data.hovered.Clear();
            }
            data.pointerEnter = over;
            if (over != null)
                for (Transform t = over.transform; t != null; t = t.parent)
                {
                    ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
                    data.hovered.Add(t.gameObject);
                }
        }

        void Press(PointerEventData data, GameObject over)
        {
            data.eligibleForClick = true;
            data.delta = Vector2.zero;
            data.dragging = false;
            data.useDragThreshold = true;
            data.pressPosition = data.position;
            data.pointerPressRaycast = data.pointerCurrentRaycast;
            GameObject press = ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.pointerDownHandler);
            if (press == null) press = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
            float now = Time.unscaledTime;
            if (press != null && press == data.lastPress && now - data.clickTime < 0.3f) data.clickCount++;
            else data.clickCount = 1;
            data.clickTime = now;
            data.pointerPress = press;
            data.rawPointerPress = over;
            data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
            if (data.pointerDrag != null) ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.initializePotentialDrag);
            // Selects the select handler under the press directly and leaves the selection alone
            // when the press lands on empty space. Unity's module instead clears the selection
            // whenever the handler under the press differs from it and lets the pressed object
            // select itself.
            if (over != null && ExecuteEvents.GetEventHandler<ISelectHandler>(over) != m_Selected) SetSelectedGameObject(ExecuteEvents.GetEventHandler<ISelectHandler>(over), data);
        }

        void Move(PointerEventData data)
        {
            if (data.pointerDrag == null) return;
            // useDragThreshold is never read here, so a drag always waits for the pixel threshold
            // even when an initializePotentialDrag handler clears that flag; Unity's module
            // honours the flag.
            if (!data.dragging && (data.position - data.pressPosition).sqrMagnitude >= (float)(pixelDragThreshold * pixelDragThreshold))
            {
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
                data.dragging = true;
            }
            if (data.dragging)
            {
                if (data.pointerPress != data.pointerDrag)
                {
                    ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
                    data.eligibleForClick = false;
                    data.pointerPress = null;
                    data.rawPointerPress = null;
                }
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
            }
        }

        void Release(PointerEventData data, GameObject over)
        {
            ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
            GameObject clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
            if (data.pointerPress != null && data.pointerPress == clickHandler && data.eligibleForClick)
                ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerClickHandler);
            else if (data.pointerDrag != null && data.dragging)
                ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.dropHandler);
            data.eligibleForClick = false;
            data.lastPress = data.pointerPress;
            data.pointerPress = null;
            data.rawPointerPress = null;
            if (data.pointerDrag != null && data.dragging) ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
            data.dragging = false;
            data.pointerDrag = null;
        }

        // A click on an object as the start or a test makes it: down, up and click on it (or the nearest parent that takes them).
        public static bool Click(GameObject target) { return Click(target, target == null ? Vector2.zero : ScreenCentre(target)); }
        public static bool Click(GameObject target, Vector2 screenPosition)
        {
            if (target == null) return false;
            PointerEventData data = new PointerEventData(current) { position = screenPosition, pressPosition = screenPosition, clickCount = 1, eligibleForClick = true, button = PointerEventData.InputButton.Left };
            data.pointerCurrentRaycast = new RaycastResult { gameObject = target, screenPosition = screenPosition };
            data.pointerPressRaycast = data.pointerCurrentRaycast;
            data.pointerEnter = target;
            data.pointerPress = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
            data.rawPointerPress = target;
            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
            return ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerClickHandler) != null;
        }
        // A click at a screen point: on the topmost UI object there, if any.
        public static bool Click(Vector2 screenPosition)
        {
            List<RaycastResult> hits = RaycastAt(screenPosition);
            return hits.Count > 0 && Click(hits[0].gameObject, screenPosition);
        }
        static Vector2 ScreenCentre(GameObject target)
        {
            RectTransform rt = target.transform as RectTransform;
            if (rt == null) return Vector2.zero;
            Vector3[] corners = new Vector3[4];
            rt.GetWorldCorners(corners);
            Vector3 c = (corners[0] + corners[2]) * 0.5f;
            Canvas root = Canvas.RootOf(rt);
            if (root != null && root.renderMode == RenderMode.WorldSpace && root.worldCamera != null) return RectTransformUtility.WorldToScreenPoint(root.worldCamera, c);
            return new Vector2(c.x, c.y);
        }
    }

    public partial class BaseEventData
    {
        protected EventSystem m_EventSystem;
        bool m_Used;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
        public virtual bool used { get { return m_Used; } }
        public virtual void Use() { m_Used = true; }
        public virtual void Reset() { m_Used = false; }
        public GameObject selectedObject
        {
            get { return m_EventSystem == null ? null : m_EventSystem.currentSelectedGameObject; }
            set { if (m_EventSystem != null) m_EventSystem.SetSelectedGameObject(value, this); }
        }
        /// <summary>
        /// Always null in this stub, whereas Unity returns the event system's active input module.
        /// </summary>
        public BaseInputModule currentInputModule { get { return null; } }
    }

    public abstract partial class BaseInputModule : UIBehaviour { }

    public partial class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public enum FramePressState { Pressed = 0, Released = 1, PressedAndReleased = 2, NotChanged = 3 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public List<GameObject> hovered = new List<GameObject>();
        public GameObject pointerEnter { get; set; }
        public GameObject lastPress { get; internal set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool useDragThreshold { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerPress { get; set; }
        public Camera enterEventCamera { get { return pointerCurrentRaycast.module == null ? null : pointerCurrentRaycast.module.eventCamera; } }
        public Camera pressEventCamera { get { return pointerPressRaycast.module == null ? null : pointerPressRaycast.module.eventCamera; } }
        public bool IsPointerMoving() { return delta.sqrMagnitude > 0f; }
        public bool IsScrolling() { return scrollDelta.sqrMagnitude > 0f; }
        public override string ToString() { return "<b>Position</b>: " + position + "\n<b>delta</b>: " + delta + "\n<b>pointerEnter</b>: " + pointerEnter + "\n<b>pointerPress</b>: " + pointerPress; }
    }

    public partial struct RaycastResult
    {
        GameObject m_GameObject;
        public GameObject gameObject { get { return m_GameObject; } set { m_GameObject = value; } }
        public BaseRaycaster module;
        public float distance;
        public float index;
        public int depth;
        public int sortingLayer;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;
        public bool isValid { get { return module != null && gameObject != null; } }
        public void Clear() { this = new RaycastResult(); }
        public override string ToString() { return gameObject == null ? "" : "Name: " + gameObject.name; }
    }

    public abstract partial class BaseRaycaster : UIBehaviour
    {
        public virtual Camera eventCamera { get { return null; } }
        public virtual int sortOrderPriority { get { return int.MinValue; } }
        public virtual int renderOrderPriority { get { return int.MinValue; } }
    }
}
