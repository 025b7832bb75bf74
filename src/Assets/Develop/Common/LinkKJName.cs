/// <summary>
/// 知识点名称与链接
/// </summary>
public class LinkKJName
{
	public string name;
	public string url;
}
