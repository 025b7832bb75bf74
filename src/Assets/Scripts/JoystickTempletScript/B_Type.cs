namespace JoystickTemplet
{
    /// <summary>
    /// B键的工作方式
    /// </summary>
    public enum B_Type
    {
        Auto,       //放置道具后模型自动走向道具
        Hand,       //放置道具后由摇杆控制模型走向道具
        JoyStick,   //没有B键，右摇杆控制模型升降
    }
}
