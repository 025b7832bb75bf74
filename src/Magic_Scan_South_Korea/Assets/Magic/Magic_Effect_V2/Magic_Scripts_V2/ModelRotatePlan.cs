//动画停住后相机的环绕方式
public enum ModelRotatePlan{
	/// <summary>
	/// RotateAround is zero, the default for a new field.
	/// </summary>
	RotateAround,
	MoveToThenRotateAround
}
