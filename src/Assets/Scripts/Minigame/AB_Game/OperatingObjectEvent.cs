/*
 * Inspector-editable description of one animation event: the target method, its time and the clip
 * that owns it.
 */
using UnityEngine;

/// <summary>
/// 添加到操作对象动画片段上的动画事件
/// </summary>
[System.Serializable]
public class OperatingObjectEvent
{
    public string eventName;//事件方法名（OperationgObjectAnimationEvent中的方法）
    public float eventTime;//事件在动画中的时间（秒）
    public AnimationClip animationClip;
}
