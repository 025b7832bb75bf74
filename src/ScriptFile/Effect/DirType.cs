namespace KeJian.Effect
{
    /// <summary>
    /// 特效朝向类型
    /// </summary>
    public enum DirType
    {
        NONE,
        FORWARD,
        BACKWARD
    }
}
