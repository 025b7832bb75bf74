using UnityEngine;

/**
 * This is your Page class, containing references for data you might retrieve from Unity
 */
public class Page {

	public string page_index;
	public string mark_id;
	
	public Page()
	{
		
	}
	
	/// <summary>
	/// Both values are stored as given, without parsing or checks.
	/// </summary>
	public void initWithData(string page_index, string mark_id)
	{
		this.page_index = page_index;
		this.mark_id = mark_id;
	}
}
