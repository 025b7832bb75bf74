namespace LormeTec
{
    /// <summary>
    /// 动作播放结束之后的状态
    /// </summary>
    public enum AnimBackType
    {
        ToIdle, //回到待机动作
        ToStop, //停在最后一帧
        ToLoop, //循环播放
    }
}
