/// <summary>
/// 知识点模型的位置、角度、缩放初始化，与 FourDExperienceModelControl 相同
/// </summary>
public class ControlModelTransform : FourDExperienceModelControl {
}
