//射线检测的模型类型 VR4D（魔镜动物/车） normalBook（全景书）
public enum ModelType{
	VR4D,
	normalBook
}
