/*
 * Stops each effect registered under an animation name, so the next animation does not start with
 * the previous one's effects still running.
 */
using System.Collections.Generic;
using NetModel.Data;
using NetModel.Player;
using UnityEngine;

namespace JoystickTemplet
{
    public class JoystickEffectPlayer : BaseEffectPlayer
    {
        public void Reset(string animName)
        {
            List<EffectData> list = m_EffectDatasDic[animName];

            for (int i = 0; i < list.Count; i++)
            {
                Debug.Log("Reset Stop Effect: " + list[i]);
                list[i].m_EffData.m_Eff.StopEff();
            }
        }
    }
}
