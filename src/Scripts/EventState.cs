//播动画状态 大循环动作/点击事件动作
public enum EventState{
	IdleState,
	EventState
}
