/*
 * Swaps the renderer's material for a target material while the effect plays, and puts back the
 * material it had at Init when it stops.
 */
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 材质球切换特效
    /// </summary>
    [AddComponentMenu("4D课件脚本/特效脚本/材质球切换特效")]
    public class ChangeMatEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "材质球切换特效";
            }
        }

        public Material m_TargetMat;

        private Renderer m_Renderer;
        private Material m_DefMat;

        public override void Init()
        {
            base.Init();
            m_Renderer = GetComponent<Renderer>();
            // Renderer.material returns this renderer's own instance, and that instance is what
            // StopEff restores; Init must run before play or stop.
            m_DefMat = m_Renderer.material;
        }

        public override void PlayEff()
        {
            base.PlayEff();
            m_Renderer.material = m_TargetMat;
        }

        public override void StopEff()
        {
            m_Renderer.material = m_DefMat;
            base.StopEff();
        }
    }
}
