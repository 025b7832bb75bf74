//移動狀態 未開始 移動中 暫停中
public enum MoveingState_v1{
	NotStart,
	Moveing,
	Pauseing
}
