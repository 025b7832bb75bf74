/*
 * Click target for one submenu button: InitAction replaces its event with a new one holding a
 * single listener, which a mouse click invokes.
 */
using UnityEngine;
using UnityEngine.Events;

namespace CustomTemplet
{
    public class NodeTrigger : MonoBehaviour
    {
        [SerializeField]
        private UnityEvent m_ClickEvent;

        public void InitAction(UnityAction clickAction)
        {
            m_ClickEvent = new UnityEvent();
            m_ClickEvent.AddListener(clickAction);
        }

        void OnMouseUpAsButton()
        {
            if (m_ClickEvent != null)
                m_ClickEvent.Invoke();
        }
    }
}
