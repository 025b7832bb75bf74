/*
 * Holds a video interaction's video name, and its constructor sets m_Single to true.
 */
using UnityEngine;

namespace CustomTemplet
{
    /// <summary>
    /// 视频播放交互类
    /// </summary>
    public class InteractionData_VideoPlay : BaseInteractionData
    {
        public string videoName = null;                       //视频名字

        public InteractionData_VideoPlay()
        {
            m_Single = true;
        }

    }
}
