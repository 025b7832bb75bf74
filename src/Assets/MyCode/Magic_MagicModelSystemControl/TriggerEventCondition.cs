//触发事件的条件
public enum TriggerEventCondition{
	/// <summary>
	/// Members mirror Unity's trigger and collision callbacks: enter, stay and exit for each.
	/// </summary>
	OnTriggerEnter,
	OnTriggerStay,
	OnTriggerExit,
	OnCollisionEnter,
	OnCollisionStay,
	OnCollisionExit
}
