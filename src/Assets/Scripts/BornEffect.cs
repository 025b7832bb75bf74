using UnityEngine;

/// <summary>
/// 登场特效（特效包的主资源）
/// </summary>
public class BornEffect : ScriptableObject
{
    public GameObject m_EffectObj;          //登场特效物体
    public AnimationClip m_ActorAnim;       //模型登场动画
    public float m_ActorAnimDelyTime;       //模型登场动画延迟时间
    public float m_SoundDelyTime;           //登场音效延迟时间
    public float bornTime;                  //登场总时长
}
