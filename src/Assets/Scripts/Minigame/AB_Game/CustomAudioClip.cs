/*
 * Inspector-editable pairing of one SoundType with the AudioClip it plays.
 */
using UnityEngine;

/// <summary>
/// 声音类型对应的声音片段
/// </summary>
[System.Serializable]
public class CustomAudioClip
{
    public SoundType soundType;
    public AudioClip audioClip;
}
