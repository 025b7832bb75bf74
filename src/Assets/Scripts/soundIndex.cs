/// <summary>
/// 界面音效的序号（值即 SoundControl 里的下标）
/// </summary>
public enum soundIndex
{
	/// <summary>
	/// Changing this number changes which clip plays.
	/// </summary>
	soundAimSame = 13
}
