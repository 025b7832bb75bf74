/// <summary>
/// 按钮与模型的显示状态（值即 MXRSDKFunction.ButtonsAndModelsShowControl 的参数）
/// </summary>
public enum Camera_UI_State
{
	/// <summary>
	/// Values start at 1 and are passed on as they are, so renumbering changes what callers send.
	/// </summary>
	Model = 1,
	Button = 2
}
