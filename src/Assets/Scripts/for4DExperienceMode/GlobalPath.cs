/// <summary>
/// 模板资源的路径与文件名
/// </summary>
public static class GlobalPath
{
    /// <summary> 模型包所在的文件夹 </summary>
    public static readonly string s_Path_Bundle = "NMLBundle";
    /// <summary> 模型包的文件名 </summary>
    public static readonly string s_Name_Bundle = "NmlBundle.unity3d";

    /// <summary> 神灯预处理数据相对公共资源路径的位置 </summary>
    public static readonly string s_Path_DataPath = "/PreProcessData.nml";

    /// <summary> 出生特效包的文件名 </summary>
    public static readonly string BornEffectName = Common.GenelDefine.BornEffectName;
}
