//触发事件的条件
public enum TriggerEventCondition_v1{
	/// <summary>
	/// Same six members in the same order as TriggerEventCondition, so casting through int maps one
	/// enum to the other.
	/// </summary>
	OnTriggerEnter,
	OnTriggerStay,
	OnTriggerExit,
	OnCollisionEnter,
	OnCollisionStay,
	OnCollisionExit
}
