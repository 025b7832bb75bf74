namespace CustomTemplet
{
    /// <summary>
    /// 热点的类型
    /// </summary>
    public enum InteractionType
    {
        Normal,     //点击直接播放全部交互
        Sub,        //点击弹出二级节点，选择一个交互播放
    }
}
