/*
 * Keeps, for each animation clip name, a list of effect entries whose particle effects are
 * initialised against an actor transform and later played, stopped or reset by clip name and list
 * position. InitEffects must run first, as a coroutine, to fill m_EffectDatasDic; Play, Stop and
 * both Reset overloads only look up entries already stored there. Play and Stop pass the chosen
 * entry to the virtual OnPlay and OnStop hooks, while the Reset overloads call StopEff directly.
 * Update passes the frame delta to the empty virtual OnUpdate for subclasses, and ClearEffects
 * destroys the child objects and empties the dictionary so clip names can be registered again.
 */
using System.Collections;
using System.Collections.Generic;
using RensaVex.Data;
using UnityEngine;
using UnityEngine.Events;
using BaseEffData = NetModel.Data.BaseEffData;

namespace RensaVex.Player
{
    /// <summary>
    /// 本播放器对应XML中的动作特效（粒子系统）
    /// </summary>
    public class BaseEffectPlayer : MonoBehaviour
    {
        /// <summary>
        /// 将动画对应的特效加入Dic中并初始化，准备后续播放
        /// </summary>
        /// <param name="effDatas"></param>
        public IEnumerator InitEffects(string animClipName, List<EffectData> effDatas, Transform actorTrans)
        {
            // A clip name can be registered only once; a second call logs and leaves the first
            // list in place, so ClearEffects must run before the same name is registered again.
            if (m_EffectDatasDic.ContainsKey(animClipName))
            {
                Debug.LogError("该动画数据已存在： " + animClipName);
                yield break;
            }
            // A null list is not stored, so later Play or Stop calls for this clip log the
            // missing-clip error instead of throwing.
            if (effDatas == null)
            {
                yield return null;
                yield break;
            }
            //加入Dic中
            m_EffectDatasDic.Add(animClipName, effDatas);

            //Init Effect
            for (int i = 0; i < effDatas.Count; i++)
            {
                // Entries are initialised in list order, and the coroutine yields each one's
                // effect object so the setup is spread across frames; the index later given to
                // Play and Stop is this same list position.
                effDatas[i].m_EffData.Init(actorTrans);
                yield return effDatas[i].m_EffData.m_Eff;
            }
        }

        /// <summary>
        /// 在动作播放过程中，调用Play方法，播放特效
        ///     Play(动作名，特效ID)
        /// </summary>
        /// <param name="key">动作clip名</param>
        /// <param name="index">动作特效ID</param>
        public virtual void Play(string key, int index)
        {
            List<EffectData> effParticles = null;
            if (m_EffectDatasDic.TryGetValue(key, out effParticles))
            {
                // The index is a position in the list given to InitEffects: with three effects, 0
                // to 2 play and 3 logs the out-of-range error.
                if (index >= 0 && index < effParticles.Count)
                {
                    OnPlay(effParticles[index]);
                }
                else
                {
                    Debug.LogError(string.Format("播放特效ID越界： 动画名{0}___________id：{1}", key, index));
                }
            }
            else
            {
                Debug.LogError("动画未使用或者动画不存在： " + key);
            }
        }
        /// <summary>
        /// Override point for subclasses that need more than starting the effect; Play calls it
        /// only after the key and index checks pass.
        /// </summary>
        protected virtual void OnPlay(EffectData effData)
        {
            effData.m_EffData.m_Eff.PlayEff();
        }

        /// <summary>
        /// 停止对应特效
        /// </summary>
        /// <param name="key"></param>
        /// <param name="index"></param>
        public void Stop(string key, int index)
        {
            List<EffectData> effParticles = null;
            if (m_EffectDatasDic.TryGetValue(key, out effParticles))
            {
                if (index >= 0 && index < effParticles.Count)
                {
                    OnStop(effParticles[index]);
                }
                else
                {
                    Debug.LogError(string.Format("停止特效ID越界： 动画名{0}___________id： {1}", key, index));
                }
            }
            else
            {
                Debug.LogError("动画未使用或者动画不存在： " + key);
            }
        }
        /// <summary>
        /// Override point used only by Stop, after its key and index checks; the Reset overloads
        /// bypass it.
        /// </summary>
        protected virtual void OnStop(EffectData effData)
        {
            effData.m_EffData.m_Eff.StopEff();
        }

        /// <summary>
        /// 重置，将所有动画所有特效停止
        /// </summary>
        public virtual void Reset()
        {
            // Stops every effect of every registered clip; the entries stay in the dictionary, so
            // they can be played again without another InitEffects.
            foreach (KeyValuePair<string, List<EffectData>> effParticles in m_EffectDatasDic)
            {
                List<EffectData> effDatas = effParticles.Value;
                for (int i = 0; i < effDatas.Count; i++)
                {
                    BaseEffData effData = effDatas[i].m_EffData;
                    effData.m_Eff.StopEff();
                }
            }
        }


        private void Update()
        {
            // Passes the frame time on so subclasses can animate through OnUpdate without
            // declaring their own Update.
            OnUpdate(Time.deltaTime);
        }
        protected virtual void OnUpdate(float delta)
        {

        }



        /// <summary>
        /// 重置某动画状态下的效果
        /// </summary>
        /// <param name="animName"></param>
        public void Reset(string animName)
        {
            // Reads through the indexer rather than TryGetValue, so an unregistered animName
            // throws KeyNotFoundException instead of logging.
            List<EffectData> effs = m_EffectDatasDic[animName];
            for (int i = 0; i < effs.Count; i++)
            {
                Debug.Log("Reset Stop Effect: " + effs[i]);
                effs[i].m_EffData.m_Eff.StopEff();
            }
        }

        /// <summary>
        /// 清空所有特效记录
        /// </summary>
        public void ClearEffects()
        {
            // The child count is read once, and Destroy only takes effect at the end of the frame,
            // so every child present at call time is removed even though the loop indexes by
            // position.
            int childCount = this.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Destroy(this.transform.GetChild(i).gameObject);
            }
            // Emptying the dictionary lets InitEffects accept the same clip names again.
            m_EffectDatasDic.Clear();
        }

        protected Dictionary<string, List<EffectData>> m_EffectDatasDic = new Dictionary<string, List<EffectData>>();
    }
}
