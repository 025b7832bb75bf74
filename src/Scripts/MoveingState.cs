//移动状态 未开始 移动中 暂停中
public enum MoveingState{
	NotStart,
	Moveing,
	Pauseing
}
