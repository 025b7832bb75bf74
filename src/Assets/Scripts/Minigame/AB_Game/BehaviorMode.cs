/// <summary>
/// A/B按钮游戏中操作对象的行为模式
/// </summary>
public enum BehaviorMode
{
    /// <summary>
    /// Idel is value zero, the default of a new field.
    /// </summary>
    Idel,
    Move,
    Animation_A0,
    Animation_B0,
    Animation_B1,
    Animation_B2
}
