/*
 * Replays one indexed interaction on a tracked model. GetAniamtionIndex takes the animation,
 * button and audio arrays from the SciencePublishAnimationEvent on the same object, resets them,
 * waits a frame and plays the given index. Resetting stops the audio and animations and sets
 * _Transparent to 0 on mesh objects. PlayAnimation starts the audio, button and surface entries at
 * that index wherever the index is within the array.
 */
using static milpc;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 科交追踪模型交互事件
/// </summary>
public class ControlSciencePublishAnimationEvent : MonoBehaviour {
    private SciencePublishAnimationEvent m_sciencepublishanimationevent;
    /// <summary>
    /// 动画节点
    /// </summary>
    private GameObject[] animationObjects;
    /// <summary>
    /// 按钮动画节点
    /// </summary>
    private GameObject[] modelTagMounts;
    /// <summary>
    /// 音效
    /// </summary>
    private AudioSource[] audios;

    // Use this for initialization
	void Start () {
		
	}

    void Update () {

    }

    /// <summary>
    /// 获取追踪模型子物体
    /// </summary>
    public IEnumerator GetAniamtionIndex(int modelClickTagIndex)
    {
        // The arrays are references to that component's arrays, not copies.
        m_sciencepublishanimationevent = transform.GetComponent<SciencePublishAnimationEvent>();
        animationObjects = m_sciencepublishanimationevent.animationObjects;
        modelTagMounts = m_sciencepublishanimationevent.modelTagMounts;
        audios = m_sciencepublishanimationevent.audios;
        ResetMaterialParameter();
        // Resetting before playing keeps the previous index's sound and animations from
        // overlapping the new one.
        yield return new WaitForSeconds(0.0f);
        PlayAnimation(modelClickTagIndex);
    }

    /// <summary>
    /// 重置动画参数
    /// </summary>
    public void ResetMaterialParameter()
    {
        if (audios != null && audios.Length > 0)
        {
            for (int i = 0; i < audios.Length; i++)
            {
                if (audios[i] != null)
                {
                    audios[i].Stop();
                }
            }
        }

        if (modelTagMounts != null && modelTagMounts.Length > 0)
        {
            for (int i1 = 0; i1 < modelTagMounts.Length; i1++)
            {
                ModelControl.modelStopAnimations(modelTagMounts[i1],"button");
                if (modelTagMounts[i1].GetComponent<MeshRenderer>() != null)
                {
                    modelTagMounts[i1].GetComponent<Renderer>().material.SetFloat("_Transparent", 0);
                }
            }
        }

        if (animationObjects != null && animationObjects.Length > 0)
        {
            for (int i2 = 0; i2 < animationObjects.Length; i2++)
            {
                ModelControl.modelStopAnimations(animationObjects[i2],"suface");
                if (animationObjects[i2].GetComponent<MeshRenderer>() != null)
                {
                    animationObjects[i2].GetComponent<Renderer>().material.SetFloat("_Transparent", 0);
                }
            }
        }
    }

    /// <summary>
    /// 交互事件
    /// </summary>
    public void PlayAnimation(int index)
    {
        // Only the upper bound is checked, so the index must be non-negative, and the arrays must
        // already be filled by GetAniamtionIndex.
        if (index < audios.Length)
        {
            // A clip that is already playing is not restarted.
            if (audios[index] != null && audios[index].isPlaying == false)
            {
                audios[index].Play();
            }
        }
        if (index < modelTagMounts.Length)
        {
            ModelControl.modelPlayAnimations(modelTagMounts[index], "button");
        }
        if (index < animationObjects.Length)
        {
            ModelControl.modelPlayAnimations(animationObjects[index], "suface");
        }
    }
}
