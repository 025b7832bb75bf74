//移動到主相機時的減速狀態
public enum SlowlySpeedState_v1{
	/// <summary>
	/// Listed first, so it has value 0 and is what an unassigned field of this type holds.
	/// </summary>
	HighSpeedMoving,
	SlowlySpeedMoving,
	SpeedIsSlowing
}
