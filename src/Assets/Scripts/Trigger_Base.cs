/*
 * Base for clickable hotspots. Init parents and places the object and then calls InitTrigger,
 * which adds a disabled trigger BoxCollider and a hidden particle flash point sized by the x
 * scale. Listeners go on the click event. Open and Close do nothing here and are overridden.
 */
using UnityEngine;
using UnityEngine.Events;

namespace CustomTemplet
{
    public class Trigger_Base : MonoBehaviour
    {
        [SerializeField]
        protected float m_OpenTime;
        protected Collider m_Collider;
        protected GameObject m_FlashPoint;

        [SerializeField]
        protected UnityEvent m_ClickEvent = new UnityEvent();

        public void Init(float openTime, Vector3 localPos, Vector3 localScale, Transform parent)
        {
            m_OpenTime = openTime;

            transform.SetParent(parent);
            transform.localPosition = localPos;
            transform.localScale = localScale;

            // This call must come last: InitTrigger overrides read the new parent and scale, and
            // the collider and flash point exist only after it runs.
            InitTrigger(localScale);
        }

        protected virtual void InitTrigger(Vector3 size)
        {
            m_Collider = gameObject.AddComponent<BoxCollider>();
            m_Collider.isTrigger = true;
            m_Collider.enabled = false;

            m_FlashPoint = (Instantiate(Resources.Load("NodePrefab/HotSpot_Particle")) as GameObject);
            m_FlashPoint.name = "DianNode";
            m_FlashPoint.SetActive(false);
            m_FlashPoint.transform.SetParent(transform);
            m_FlashPoint.transform.localPosition = Vector3.zero;
            m_FlashPoint.transform.localScale = Vector3.one;
            m_FlashPoint.GetComponent<ParticleSystem>().startSize = size.x;
        }

        public void AddAction(UnityAction clickAction)
        {
            m_ClickEvent.AddListener(clickAction);
        }

        public virtual void Open(float overTime = 0)
        {

        }

        public virtual void Close()
        {

        }
    }
}
