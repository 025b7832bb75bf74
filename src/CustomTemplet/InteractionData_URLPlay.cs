namespace CustomTemplet
{
    /// <summary>
    /// URL播放交互类
    /// </summary>
    public class InteractionData_URLPlay : BaseInteractionData
    {
        /// <summary> URL内容 </summary>
        public string url = null;

        public InteractionData_URLPlay()
        {
            // Every URL interaction starts with the base field m_Single set to true.
            m_Single = true;
        }
    }
}
