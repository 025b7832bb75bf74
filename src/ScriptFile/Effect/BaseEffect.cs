/*
 * Base class for effect components. OnPlayEff plays the effect and, for a positive duration, sets
 * a countdown that Update runs each frame through OnUpdate; when the countdown reaches zero it
 * calls OnStopEff, and StopEff clears it. With m_AutoClose, playing and stopping also switch on or
 * off every renderer found at Init.
 */
using System;
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 特效脚本基类
    /// </summary>
    public class BaseEffect : MonoBehaviour
    {
        public bool m_AutoClose;
        public virtual string m_ChineseName
        {
            get
            {
                return string.Empty;
            }
        }

        private Renderer[] m_AllRenderers;

        public virtual void Init()
        {
            // GetComponentsInChildren includes this object's own renderers; Init must run before
            // play or stop, or the renderer switching is skipped.
            m_AllRenderers = transform.GetComponentsInChildren<Renderer>();
        }
        Action<float> CloseAction;
        public void OnPlayEff(float delayTime = 0, float duration = 0)
        {
            PlayEff();
            // The countdown is set after PlayEff because an override may call StopEff, which
            // clears it; TextureChangerEffect.PlayEff does this.
            CloseAction = null;
            if (duration > 0)
            {
                CloseAction = (delta) =>
           {
               // The lambda lowers the captured duration parameter itself: with a duration of 3
               // and frames of 0.5 seconds, the effect stops on the sixth frame.
               duration -= delta;
               if (duration <= 0)
               {
                   OnStopEff();
               }
           };
            }
        }

        public virtual void PlayEff()
        {
            Debug.Log("==m_AutoClose==" + m_AutoClose);
            if (m_AutoClose && m_AllRenderers != null)
            {
                for (int i = 0; i < m_AllRenderers.Length; i++)
                {
                    m_AllRenderers[i].enabled = true;
                }
            }
        }

        public void OnStopEff()
        {
            CloseAction = null;
            StopEff();
        }

        public virtual void StopEff()
        {
            if (m_AutoClose && m_AllRenderers != null)
            {
                for (int i = 0; i < m_AllRenderers.Length; i++)
                {
                    m_AllRenderers[i].enabled = false;
                }
            }
            CloseAction = null;
        }

        private void Update()
        {
            OnUpdate(Time.deltaTime);
        }

        /// <summary>
        /// Overrides must call base.OnUpdate to keep the countdown running.
        /// </summary>
        protected virtual void OnUpdate(float delta)
        {
            if (CloseAction != null)
            {
                CloseAction(delta);
            }
        }

        /// <summary>
        /// 设置坐标点
        /// </summary>
        public virtual void SetPosRot(Vector3 pos, Vector3 offsetVector, DirType type)
        {
            Vector3 endPos = pos + offsetVector;
            switch (type)
            {
                case DirType.NONE:
                    transform.position = endPos;
                    break;
                // Example: pos (0,0,0) and offset (0,0,5) place the object at (0,0,5), facing +Z
                // for FORWARD and -Z for BACKWARD; NONE only moves it, and any other value leaves
                // the transform unchanged.
                case DirType.FORWARD:
                    transform.position = pos;
                    transform.LookAt((endPos));
                    transform.position = (endPos);
                    break;
                case DirType.BACKWARD:
                    transform.position = (endPos);
                    transform.LookAt(pos);
                    break;
            }
        }
    }
}
