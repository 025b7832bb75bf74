/*
 * Inspector-editable pairing of one BehaviorMode with the AnimationClip it plays.
 */
using UnityEngine;

/// <summary>
/// 行为模式对应的动画片段
/// </summary>
[System.Serializable]
public class CustomAnimationClip
{
    public BehaviorMode behaviorMode;
    public AnimationClip animationClip;
}
