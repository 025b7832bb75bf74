/*
 * Trigger that turns clickable after a delay: Open starts a coroutine that enables the collider
 * and flash point, Close cancels it and disables both, and a mouse click fires the inherited click
 * event.
 */
using System.Collections;
using UnityEngine;

namespace CustomTemplet
{
    public class BaseTrigger : Trigger_Base
    {
        public override void Open(float overTime = 0)
        {
            // The delay is the open time minus the time already elapsed, floored at zero, so an
            // open time of 3 with 5 elapsed waits 0.
            StartCoroutine("OnOpen", Mathf.Clamp(m_OpenTime - overTime, 0, float.PositiveInfinity));
        }

        private IEnumerator OnOpen(float time)
        {
            yield return new WaitForSeconds(time);

            m_Collider.enabled = true;
            m_FlashPoint.SetActive(true);
        }

        public override void Close()
        {
            //关闭打开的计时器
            StopCoroutine("OnOpen");
            m_Collider.enabled = false;
            m_FlashPoint.SetActive(false);
        }

        protected void OnMouseUpAsButton()
        {
            Debug.Log("Get Click" + gameObject.name);
            if (m_ClickEvent != null)
                m_ClickEvent.Invoke();
        }
    }
}
