//延时事件名称（MagicModelSystem 中以 "IE" + 名称 启动的协程）
public enum TimeDelayEventSystemName{
	/// <summary>
	/// Members take values 0 to 19 in the order listed, so reordering them changes the meaning of
	/// any stored int values.
	/// </summary>
	StopAllIE,
	StopChoosenIE,
	ChangeMoveSpeed,
	StartMove,
	StopMove,
	PauseMove,
	ContinueMove,
	ReStartMove,
	OpenObj,
	CloseObj,
	PlayAni,
	PlayAudio,
	StopAudio,
	PlayParticleSystem,
	StopParticleSystem,
	ChangePosition,
	ChangeEulerAngles,
	ChangeScale,
	ChangeParent,
	ChangeFogSet
}
