/*
 * Plain holder for a numeric data type and its string content.
 */
using UnityEngine;

public class ScanData {
	
	public int dataType;
	public string dataContent;
	
	public ScanData()
	{
		
	}
}
