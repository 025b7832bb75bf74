/*
 * Holds one audio interaction's clip name, text and type. Its AudioClip stays null until SetClip
 * stores one, and GetClip returns that clip.
 */
using UnityEngine;

namespace CustomTemplet
{
    //======================                  音频播放交互数据类                 =============================

    /// <summary>
    /// 音频播放交互数据类
    /// </summary>
    public class InteractionData_AudioPlay : BaseInteractionData
    {
        public string clipName = null;                          //音效名字
        public string clipText = null;                          //音效对应文字
        public InterAudioType audioType = InterAudioType.Audio; //音乐类型
        private AudioClip clip = null;                          //加载的音效

        public void SetClip(AudioClip clip)
        {
            this.clip = clip;
        }

        public AudioClip GetClip()
        {
            return clip;
        }
    }

}
