/*
 * Get returns the listener already on an object or adds one, so repeated calls share a single
 * onClick delegate. A UI click on that object calls onClick with the object, and does nothing when
 * no handler is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// UI 物体点击事件监听
/// </summary>
public class EventTriggerListener : MonoBehaviour, IPointerDownHandler, IPointerClickHandler
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        return listener;
    }

    // 按下也由自身接收，使点击不被父物体的按钮截走
    public void OnPointerDown(PointerEventData eventData) { }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
