/*
 * Drives a tween component that fades the renderer's material colour from m_Color0 to m_Color1,
 * using the configured curve, duration and loop style. Init records the original colour and adds
 * the tween disabled. Play rewinds the tween and enables it. Stop rewinds it, disables it and
 * restores the original colour.
 */
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 颜色变化特效
    /// </summary>
    [AddComponentMenu("4D课件脚本/特效脚本/颜色变化特效")]
    public class ColorSwiperEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "颜色变化特效";
            }
        }

        public Color m_Color0, m_Color1;

        public AnimationCurve m_AC = AnimationCurve.Linear(0, 0, 1, 1);
        public UITweener.Style m_LoopStyle;
        public float m_Duration;

        private Color m_OrgColor;
        private TweenColor m_TweenColor;

        public override void Init()
        {
            base.Init();

            // This is read before the tween is added, so StopEff can restore the colour the object
            // had before any fading.
            m_OrgColor = gameObject.GetComponent<Renderer>().material.color;

            m_TweenColor = gameObject.AddComponent<TweenColor>();

            m_TweenColor.ignoreTimeScale = false;
            m_TweenColor.from = m_Color0;
            m_TweenColor.to = m_Color1;
            m_TweenColor.style = m_LoopStyle;
            m_TweenColor.animationCurve = m_AC;
            m_TweenColor.duration = m_Duration;
            // A factor of 0 means the tween starts at m_Color0.
            m_TweenColor.tweenFactor = 0;
            m_TweenColor.enabled = false;
            StopEff();
        }

        public override void PlayEff()
        {
            base.PlayEff();

            m_TweenColor.tweenFactor = 0;
            m_TweenColor.enabled = true;
        }

        public override void StopEff()
        {
            m_TweenColor.tweenFactor = 0;
            gameObject.GetComponent<Renderer>().material.color = m_OrgColor;
            m_TweenColor.enabled = false;
            base.StopEff();
        }

    }
}
