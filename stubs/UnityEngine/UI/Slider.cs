// Stand-in for Unity's Slider: Unity is not available here; a slider keeps its value between its limits, tells its listeners
// when it changes, places its handle along the handle's parent by it, and a press or drag there sets it from the pointer's place.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Slider : Selectable, IDragHandler, IInitializePotentialDragHandler
    {
        [Serializable]
        public partial class SliderEvent : UnityEvent<float> { }

        [SerializeField] RectTransform m_HandleRect;
        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();
        Vector2 m_Offset = Vector2.zero;

        public SliderEvent onValueChanged { get { return UnityEventBase.Own(ref m_OnValueChanged, this); } set { m_OnValueChanged = value; } }
        public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; UpdateVisuals(); } }
        public float minValue { get { return m_MinValue; } set { if (m_MinValue == value) return; m_MinValue = value; Set(m_Value, true); UpdateVisuals(); } }
        public float maxValue { get { return m_MaxValue; } set { if (m_MaxValue == value) return; m_MaxValue = value; Set(m_Value, true); UpdateVisuals(); } }
        public float value { get { return m_Value; } set { Set(value, true); } }
        public float normalizedValue
        {
            get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
            set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        }

        // The handle moves along its parent, the area a press or drag is measured in (left to right).
        RectTransform HandleContainer { get { return m_HandleRect != null && m_HandleRect != transform ? m_HandleRect.parent as RectTransform : null; } }

        /// <summary>
        /// Unity's Slider rounds to whole numbers when wholeNumbers is set; this stub has no such
        /// option and only clamps.
        /// </summary>
        void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_Value == newValue) return;
            m_Value = newValue;
            UpdateVisuals();
            if (sendCallback) onValueChanged.Invoke(newValue);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Set(m_Value, false);
            UpdateVisuals();
        }

        /// <summary>
        /// This stub places only the handle; Unity's Slider also sizes a fill rect and follows its
        /// direction setting, while here the value always runs left to right.
        /// </summary>
        void UpdateVisuals()
        {
            if (HandleContainer == null) return;
            float n = normalizedValue;
            m_HandleRect.anchorMin = new Vector2(n, 0f);
            m_HandleRect.anchorMax = new Vector2(n, 1f);
        }

        bool MayDrag(PointerEventData eventData) { return IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left; }

        void UpdateDrag(PointerEventData eventData, Camera cam)
        {
            RectTransform clickRect = HandleContainer;
            if (clickRect == null || clickRect.rect.size.x <= 0f) return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(clickRect, eventData.position, cam, out localCursor)) return;
            localCursor -= clickRect.rect.position;
            normalizedValue = Mathf.Clamp01((localCursor - m_Offset).x / clickRect.rect.size.x);
        }

        // A press on the handle keeps the pointer's place on it; elsewhere it moves the value there.
        public override void OnPointerDown(PointerEventData eventData)
        {
            if (!MayDrag(eventData)) return;
            base.OnPointerDown(eventData);
            m_Offset = Vector2.zero;
            if (HandleContainer != null && RectTransformUtility.RectangleContainsScreenPoint(m_HandleRect, eventData.pointerPressRaycast.screenPosition, eventData.enterEventCamera))
            {
                Vector2 localMousePos;
                if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_HandleRect, eventData.pointerPressRaycast.screenPosition, eventData.pressEventCamera, out localMousePos))
                    m_Offset = localMousePos;
            }
            else UpdateDrag(eventData, eventData.pressEventCamera);
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!MayDrag(eventData)) return;
            UpdateDrag(eventData, eventData.pressEventCamera);
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { eventData.useDragThreshold = false; }
    }
}
