namespace JoystickTemplet
{
    /// <summary>
    /// B键放置道具的顺序
    /// </summary>
    public enum B_LoopType
    {
        InOrder,    //按顺序
        Random,     //随机
    }
}
