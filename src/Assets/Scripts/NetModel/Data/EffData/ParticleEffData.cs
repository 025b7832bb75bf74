/*
 * Effect data that spawns a copy of a particle prefab under an actor child, wraps it in a
 * ParticleEffect set up from the space type, multi flag and auto-close flag, and stores that in
 * m_Eff. Each Init creates a new copy.
 */
using UnityEngine;

namespace NetModel.Data
{
    /// <summary>
    /// 粒子数据
    /// </summary>
    public class ParticleEffData : BaseEffData
    {
        /// <summary>
        /// 播放的粒子对象
        /// </summary>
        public GameObject m_ParticlePrefab;

        /// <summary>
        /// 挂节点
        /// </summary>
        public string m_ParentPath;

        /// <summary>
        /// 是否是多个
        /// </summary>
        public bool m_IsMuti;

        /// <summary>
        /// 播放方式
        /// </summary>
        public RensaVex.Effect.ParticleEffect.SpaceType m_SpaceType = RensaVex.Effect.ParticleEffect.SpaceType.Local;

        public ParticleEffData() { }

        public override void Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            UnityEngine.Transform parent;

            // A null or empty m_ParentPath falls back to the child named "EffectPlayer".
            if (string.IsNullOrEmpty(m_ParentPath))
                parent = actorTrans.FindChild("EffectPlayer");
            else
                parent = actorTrans.FindChild(m_ParentPath);

            GameObject par = Object.Instantiate(m_ParticlePrefab) as GameObject;
            par.transform.SetParent(parent);

            RensaVex.Effect.ParticleEffect particle = par.AddComponent<RensaVex.Effect.ParticleEffect>();
            particle.m_AutoClose = m_AutoClose;
            particle.m_SpaceType = m_SpaceType;
            particle.m_IsMuti = m_IsMuti;

            // SetParent keeps the world pose by default, so the local position, rotation and scale
            // are reset to the prefab's own local values, which places the copy relative to the
            // chosen parent as the prefab was authored.
            par.transform.localPosition = m_ParticlePrefab.transform.localPosition;
            par.transform.localEulerAngles = m_ParticlePrefab.transform.localEulerAngles;
            par.transform.localScale = m_ParticlePrefab.transform.localScale;

            // Init runs after the component settings and the transform are in place.
            particle.Init();
            m_Eff = particle;
        }
    }
}
