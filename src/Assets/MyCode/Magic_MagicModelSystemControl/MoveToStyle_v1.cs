//動物移動到主相機的方式
public enum MoveToStyle_v1{
	/// <summary>
	/// Listed first, so it has value 0 and is what an unassigned field of this type holds.
	/// </summary>
	MoveToByTime,
	HighSpeedThenSlowly,
	HighSpeedToLowThenSlowly
}
