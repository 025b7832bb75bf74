/*
 * Creates one BaseEffect per effect data entry, each built against the actor's transform, and
 * plays or stops them by array index. Init creates the effects across successive frames. When the
 * data is null, m_Effects stays null: ClearEff then does nothing, and PlayEff or StopEff throw.
 */
using KeJian.Data;
using KeJian.Effect;
using System.Collections;
using UnityEngine;

namespace KeJian
{
    public class EffectPlayer : MonoBehaviour
    {
        BaseEffect[] m_Effects;

        public IEnumerator Init(BaseEffData[] effDatas, Transform actorTrans)
        {
            if (effDatas == null)
            {
                yield return null;
            }
            else
            {
                m_Effects = new BaseEffect[effDatas.Length];
                for (int i = 0; i < effDatas.Length; i++)
                {
                    Debug.Log(effDatas[i].name);
                    if (effDatas[i] is ParticleEffData)
                    {
                        Debug.Log(((ParticleEffData)effDatas[i]).m_ParentPath);
                    }
                    int index = i;
                    m_Effects[index] = effDatas[index].Init(actorTrans);
                    // Yielding the new effect object pauses until the next frame before the next
                    // effect is created.
                    yield return m_Effects[index];
                }
            }

        }

        public void PlayEff(int index)
        {
            Debug.Log("==PlayEff==" + index);
            m_Effects[index].PlayEff();
        }

        public void StopEff(int index)
        {
            m_Effects[index].StopEff();
        }

        /// <summary>
        /// Stops every effect instead of destroying it, so the same indexes can be played again
        /// later.
        /// </summary>
        public void ClearEff()
        {
            if (m_Effects != null)
            {
                for (int i = 0; i < m_Effects.Length; i++)
                {
                    m_Effects[i].StopEff();
                }
            }
        }

    }
}
