/*
 * Plays and stops the particle system on this object, child systems included; Init leaves it
 * stopped.
 */
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 特效脚本--粒子特效
    /// </summary>
    [AddComponentMenu("4D课件脚本/特效脚本/粒子特效")]
    public class ParticleEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "粒子特效";
            }
        }

        private ParticleSystem m_Particle;

        public override void Init()
        {
            base.Init();
            m_Particle = gameObject.GetComponent<ParticleSystem>();

            StopEff();
        }

        public override void PlayEff()
        {
            Debug.Log("ParticleEffectPlay______________________________" + gameObject.name +"______________parent: " + this.transform.parent);
            m_Particle.Play(true);
        }

        public override void StopEff()
        {
            m_Particle.Stop(true);
            // Stop only halts emission; with m_AutoClose, Clear also removes the particles still
            // alive, so the effect vanishes at once.
            if (m_AutoClose)
            {
                m_Particle.Clear(true);
            }
        }
    }
}
