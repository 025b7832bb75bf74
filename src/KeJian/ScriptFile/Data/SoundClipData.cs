/*
 * Audio data that adds a background-music name and clip to the inherited clip list, and turns both
 * into text and back: the name takes the first line and the inherited text takes the rest.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace KeJian.Data
{
    public class SoundClipData : AudioClipData
    {
        public string m_BGMName;
        [HideInInspector]
        public AudioClip m_BGM;

        public SoundClipData() { }
        public SoundClipData(string bgmName, Data[] clipDatas)
        {
            m_BGMName = bgmName;
            m_ClipDatas = clipDatas;
        }

        public void Init(AudioClip bgm, AudioClip[] soundClips)
        {
            m_BGM = bgm;

            Init(soundClips);
        }

        public override string ToString()
        {
            string value = string.Empty;

            string base_Value = base.ToString();
            value = m_BGMName + '\n' + base_Value;
            return value;
        }

        /// <summary>
        /// Reverses ToString: for bgm\na\nb the name is bgm and a\nb goes to AudioClipData.Convert;
        /// empty or null input gives an empty name and an empty list.
        /// </summary>
        public static SoundClipData Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                return new SoundClipData(string.Empty, new Data[] { });
            }
            string[] strs = stringValue.Split('\n');
            string bgmName = strs[0];
            string clipValue = stringValue.Remove(0, bgmName.Length + "\n".Length);
            Data[] datas = AudioClipData.Convert(clipValue).m_ClipDatas;
            return new SoundClipData(bgmName, datas);
        }
    }
}
