/// <summary>
/// 老式(.ani)模型的点击事件，与 MHS_TOUCHEVENT 相同
/// </summary>
public class VALROVO_TOUCHEVENT : MHS_TOUCHEVENT {
}
