namespace CustomTemplet
{
    /// <summary>
    /// 交互音频的类型
    /// </summary>
    public enum InterAudioType
    {
        Audio,      //配音
    }
}
