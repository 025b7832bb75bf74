/*
 * Draws a line from this object to m_Target for m_StayTime seconds. PlayEff sets OnPlay as the
 * per-frame action, which OnUpdate runs alongside the base countdown. OnPlay updates both ends of
 * the line and the texture offset each frame. Once the time is up it calls StopEff, which clears
 * the action.
 */
using System;
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 线条特效
    /// </summary>
    [AddComponentMenu("4D课件脚本/特效脚本/线条特效")]
    public class LineRenderEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "线条特效";
            }
        }

        private LineRenderer m_LineRenderer;

        public Transform m_Target;
        public float m_StayTime;// 持续时间
        private float m_Time;
        private bool m_IsOn;

        public override void Init()
        {
            base.Init();
            m_LineRenderer = gameObject.GetComponent<LineRenderer>();
            StopEff();
        }

        public override void PlayEff()
        {
            base.PlayEff();
            // The line renderer is switched on or off here only when m_AutoClose is set; otherwise
            // its enabled state is left as it is.
            if (m_AutoClose)
            {
                m_LineRenderer.enabled = true;
            }
            m_Time = 0;
            m_IsOn = true;
            UpdateAction = OnPlay;
        }

        public override void StopEff()
        {
            if (m_AutoClose)
            {
                m_LineRenderer.enabled = false;
            }

            m_Time = 0;
            m_IsOn = false;
            UpdateAction = null;
            base.StopEff();
        }


        private void OnPlay(float delta)
        {
            m_LineRenderer.SetPosition(0, this.m_LineRenderer.transform.position);
            m_LineRenderer.SetPosition(1, this.m_Target.position);
            // sharedMaterial changes the material asset itself, so every other renderer that uses
            // it gets the same random offset.
            m_LineRenderer.sharedMaterial.mainTextureOffset = new Vector2(UnityEngine.Random.value, 0);

            m_Time += delta;
            if (m_Time >= m_StayTime)
            {
                StopEff();
            }
        }

        Action<float> UpdateAction;
        protected override void OnUpdate(float delta)
        {
            base.OnUpdate(delta);
            if (UpdateAction != null)
            {
                UpdateAction(delta);
            }
        }
    }
}
