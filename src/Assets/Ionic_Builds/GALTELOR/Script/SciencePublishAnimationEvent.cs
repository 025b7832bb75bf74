/*
 * Holds data only, with no behaviour; all three arrays start empty rather than null.
 */
using UnityEngine;

/// <summary>
/// 科教追踪模型的交互设置：每个知识点的动画节点、按钮动画节点和音效（序号即知识点序号）
/// </summary>
public class SciencePublishAnimationEvent : MonoBehaviour {
    public GameObject[] animationObjects = new GameObject[0];
    public GameObject[] modelTagMounts = new GameObject[0];
    public AudioSource[] audios = new AudioSource[0];
}
