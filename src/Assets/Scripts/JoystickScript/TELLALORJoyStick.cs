/*
 * Turns pointer drags on this UI element into a clamped thumb offset and a steady stream of
 * direction vectors. OnDrag measures the pointer's travel from the press point in parent-canvas
 * units, zeroes any disabled axis, clamps the result to the radius from GetRadius and moves the
 * thumb image there. Update keeps invoking m_OnMove every frame while that offset is non-zero, so
 * listeners get a direction each frame rather than one per drag event. OnPointerDown and
 * OnPointerUp raise the start and end events, and pointer up zeroes the offset, which ends the
 * Update stream.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class TELLALORJoyStick : MonoBehaviour, IPointerUpHandler, IDragHandler, IEventSystemHandler, IPointerDownHandler, IPointerEnterHandler, IBeginDragHandler, IEndDragHandler
{
    private RectTransform m_CacheRectTransform;
    private RectTransform m_ThumbRectTranform;
    private RectTransform m_CachedRootCanvasRect;

    //滑动长度
    private Vector2 m_ThumbPosition = new Vector2();

    [SerializeField]
    private RadiusBase m_RaduisBase;

    [SerializeField]
    private bool m_EnableX = true;
    [SerializeField]
    private bool m_EnableY = true;

    [SerializeField]
    private Image m_Image_BG;
    [SerializeField]
    private Image m_Image_Thumb;

    // 滑动事件
    public OnMoveStartHandler m_OnStartMove;
    public OnMoveHandler m_OnMove;
    public OnMoveEndHandler m_OnEndMove;

    [System.Serializable]
    // Start
    public class OnMoveStartHandler : UnityEvent
    { }

    [System.Serializable]
    // Move
    public class OnMoveHandler : UnityEvent<Vector2>
    { }

    [System.Serializable]
    // End
    public class OnMoveEndHandler : UnityEvent
    { }

    // disk can be sliding between 
    public enum RadiusBase
    {
        Width,
        Height
    }

    private void Awake()
    {
        m_CacheRectTransform = GetComponent<RectTransform>();
        m_ThumbRectTranform = m_Image_Thumb.GetComponent<RectTransform>();
        // The parent must carry a RectTransform; only its x scale is used later to turn screen
        // pixels into layout units.
        m_CachedRootCanvasRect = transform.parent.GetComponent<RectTransform>();
    }

    private void Update()
    {
		if (m_ThumbPosition != Vector2.zero)
		{
            // Dividing by the radius maps the clamped offset to a vector no longer than 1; e.g.
            // radius 50 and offset (30,40) gives (0.6,0.8).
            Vector2 direction = m_ThumbPosition / GetRadius();
            m_OnMove.Invoke(direction);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {
        float radius = GetRadius();

        //相对拖拽按下点偏移
        m_ThumbPosition = (eventData.position - eventData.pressPosition) / m_CachedRootCanvasRect.localScale.x;
        // FloorToInt rounds toward negative infinity, so -0.5 becomes -1 while 0.5 becomes 0.
        m_ThumbPosition.x = Mathf.FloorToInt(m_ThumbPosition.x);
        m_ThumbPosition.y = Mathf.FloorToInt(m_ThumbPosition.y);

        //确定位置
        if (!m_EnableX)
            m_ThumbPosition.x = 0;

        if (!m_EnableY)
            m_ThumbPosition.y = 0;

        //限定最大值
        if (m_ThumbPosition.magnitude > radius)
            m_ThumbPosition = m_ThumbPosition.normalized * radius;

        m_ThumbRectTranform.anchoredPosition = m_ThumbPosition;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (m_OnStartMove != null)
            m_OnStartMove.Invoke();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (m_OnEndMove != null)
            m_OnEndMove.Invoke();

        // Zeroing the offset is what stops Update from invoking m_OnMove.
        m_ThumbPosition = Vector2.zero;
        m_ThumbRectTranform.anchoredPosition = Vector2.zero;
    }

    // Caculate sliding distance
    private float GetRadius()
    {
        // Half the size gap between background and thumb, so the thumb never leaves the
        // background; e.g. a 200-wide background and an 80-wide thumb give 60.
        float radius = 0;

        switch (m_RaduisBase)
        {
            case RadiusBase.Width:
                radius = (m_CacheRectTransform.sizeDelta.x - m_ThumbRectTranform.sizeDelta.x) * 0.5f;
                break;
            case RadiusBase.Height:
                radius = (m_CacheRectTransform.sizeDelta.y - m_ThumbRectTranform.sizeDelta.y) * 0.5f;
                break;
        }

        return radius;
    }

}
