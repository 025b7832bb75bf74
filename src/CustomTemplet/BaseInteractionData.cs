namespace CustomTemplet
{
    //======================                  交互数据基类                 =============================

    /// <summary>
    /// 交互数据基类
    /// </summary>
    public class BaseInteractionData
    {
        public string showName = null;                  //二级节点上显示的名字

        /// <summary> 是否只能单独播放（视频、网页） </summary>
        public bool m_Single = false;
    }

}
