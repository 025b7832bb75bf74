/// <summary>
/// Shared read-only names: the default action index, a button label and an object tag, names of the
/// data objects, the file name of each downloaded bundle, and the name and format pattern for text
/// objects. They are static readonly fields rather than const, so their values are read at run time
/// and cannot appear where C# requires a compile-time constant.
/// </summary>
public static class GenelDefine
{
    #region 文件命名
    public static readonly int DEFULTACTIONINDEX = -1;

	public static readonly string AUTOPLAYBTNNAME = "播放全部";
	public static readonly string ACTIONOBJTAG = "ActorBtn";
	public static readonly string FBXDATANAME = "Model";
	public static readonly string ANIMCTRLDATANAME = "AnimCtrl";
	public static readonly string ACTIONDATANAME = "ActionData";
	public static readonly string AUDIODATANAME = "AudioData";
	public static readonly string SOUNDDATANAME = "SoundData";
	public static readonly string CAMVIEWDATANAME = "CameraViewData";
	public static readonly string UIBTNDATANAME = "UIButtonData";
	public static readonly string EFFECTDATANAME = "EffectData_";
	public static readonly string UIIMAGEDATANAME = "UIImageData_";
	public static readonly string MODELBTNDATANAME = "ModelBtnData";
	public static readonly string MODELTAGDATANAME = "ModelTagData";
	public static readonly string MODELMIRRORDATANAME = "ModelMirrorData";
	
	public static readonly string ModelBundleName = "modelAnim.unity3d";
	public static readonly string ActionBundleName = "action.txt";
	public static readonly string AudioBundleName = "audio.txt";
	public static readonly string EffectBundleName = "effect.unity3d";
	public static readonly string SoundBundleName = "sound.txt";
	public static readonly string UIImageBundleName = "uiimage.txt";
	public static readonly string ViewBundleName = "view.txt";
	public static readonly string ZhiShiDianBtnBundleName = "zhishidianbtn.txt";
	public static readonly string ModelBtnDatasBundleName = "modelbtn.txt";
	public static readonly string ModelTagDatasBundleName = "modeltag.txt";
	public static readonly string UIImageBundleName_Frame = "uiimageframe.txt";

	public static readonly string m_WordCtrlName = "Text_Ctrl";
	/// <summary>
	/// A string.Format pattern with one slot, so index 2 becomes "Text_2".
	/// </summary>
	public static readonly string m_WordName = "Text_{0}";
    #endregion
}
