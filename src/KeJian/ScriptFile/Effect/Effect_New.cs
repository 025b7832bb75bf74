/*
 * Serializable entry that pairs an effect component with a delay and a duration; its methods pass
 * playing, stopping and placement on to that component.
 */
using System;
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 特效脚本类
    /// </summary>
    [Serializable]
    public class Effect_New
    {
        // 特效组件
        public BaseEffect m_Effect;
        public float m_DelayTime;
        public float m_Duration;

        public Effect_New() { }

        /// <summary>
        /// 播放特效
        /// </summary>
        public void PlayEff()
        {
            // Through OnPlayEff, a duration above zero makes the effect stop itself after that
            // many seconds.
            m_Effect.OnPlayEff(m_DelayTime, m_Duration);
        }

        /// <summary>
        /// 停止播放特效
        /// </summary>
        public void StopEff()
        {
            m_Effect.OnStopEff();
        }

        /// <summary>
        /// 设置播放位置
        /// </summary>
        public void SetPosDir(Vector3 pos, Vector3 offsetVector, DirType type)
        {
            m_Effect.SetPosRot(pos, offsetVector, type);
        }
    }
}
