/*
 * Each late update, rotates a UI image so its up axis points at a target in the screen plane. It
 * stretches the image's height to the distance, divided by this object's x lossy scale, to turn
 * world distance into local units.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CustomTemplet
{
    public class NodeTriggerLine : MonoBehaviour
    {
        [SerializeField] private Transform m_Target;

        [SerializeField] private RectTransform m_ImageRectTransform;

        void LateUpdate()
        {
            if (m_Target && m_ImageRectTransform)
            {
                var vecToTarget = m_Target.position - m_ImageRectTransform.position;
                vecToTarget.z = 0;
                var newHeight = vecToTarget.magnitude / transform.lossyScale.x;
                vecToTarget.Normalize();
                m_ImageRectTransform.up = vecToTarget;

                var newSizeDelta = m_ImageRectTransform.sizeDelta;
                newSizeDelta.y = newHeight;
                m_ImageRectTransform.sizeDelta = newSizeDelta;
            }
        }
    }
}
