//事件觸發的狀態
public enum EventState_v1{
	/// <summary>
	/// IdleState is zero, the default for a new field.
	/// </summary>
	IdleState,
	EventState_v1
}
