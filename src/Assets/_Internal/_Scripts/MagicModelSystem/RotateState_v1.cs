//相機的狀態
public enum RotateState_v1{
	/// <summary>
	/// NotRotate is zero, the default for a new field.
	/// </summary>
	NotRotate,
	MoveingTo,
	Rotateing,
	MoveingBack,
	NewMoveingBack,
	OldMoveingBack
}
