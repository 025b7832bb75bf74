/*
 * Base class for triggers. Init stores the open time, reparents the object, sets its local
 * position and scale, then calls the InitTrigger hook. Open and Close do nothing here and are
 * meant to be overridden.
 */
using UnityEngine;
using UnityEngine.Events;

namespace JoystickTemplet
{
public class Trigger_Base : MonoBehaviour
{
    [SerializeField]
    protected UnityEvent m_ClickEvent;

    [SerializeField]
    protected float m_OpenTime = 0f;

	protected Collider m_Collider;

    public void Init(
        float openTime,
        Vector3 localPos,
        Vector3 localScale,
        Transform parent)
    {
        m_OpenTime = openTime;

        // The parent is set first, so the local position and scale below are relative to the new
        // parent.
        transform.SetParent(parent);
        transform.localPosition = localPos;
        transform.localScale = localScale;

        InitTrigger();
    }

    public void InitAction()
    {
    }

	//just init a trigger, create for once															
	protected virtual void InitTrigger()
	{

	}

    public virtual void Open(float overTime = 0)
    {

    }

    public virtual void Close()
    {

    }
}
}
