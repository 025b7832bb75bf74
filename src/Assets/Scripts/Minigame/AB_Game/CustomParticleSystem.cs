/*
 * Inspector-editable pairing of one BehaviorMode with the particle effect it shows.
 */
using UnityEngine;

/// <summary>
/// 行为模式对应的粒子特效
/// </summary>
[System.Serializable]
public class CustomParticleSystem
{
    public BehaviorMode behaviorMode;
    public ParticleSystem particalSysterm;
}
