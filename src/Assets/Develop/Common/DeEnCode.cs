using UnityEngine;
using System;
using KeJian.Data;

public static class DeEnCode
{
	private static readonly string EMPTYSTR = "NULL";
    public static string m_SavedPosRot = string.Empty;

	public static ViewPointData[] DeCodeCamViewDatas(string dataString)
	{
		if(string.IsNullOrEmpty(dataString))
			return null;
		
		string[] dataStrings = dataString.Split(';');
		ViewPointData[] viewDatas = new ViewPointData[dataStrings.Length];
		
		for(int i=0; i<dataStrings.Length; i++)
		{
			viewDatas[i] = ViewPointData.Convert(dataStrings[i]);
		}
		
		return viewDatas;
	}
	
	public static string EnCodeCamViewDatas(ViewPointData[] datas)
	{
		string result = string.Empty;
		for(int i=0; i<datas.Length; i++)
		{
			if(datas[i] != null)
				result += datas[i].ToString();

			result += ";";
		}
		
		return result;
	}

	/// <summary>
	/// 解知识点名称
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static LinkKJName DeCodeKJName(string value)
	{
		string[] nameAndUrl = value.Split('_');
		
		return new LinkKJName
		{
			name	= nameAndUrl[0],
			url		= nameAndUrl[1]
		};
	}
	
	public static LinkKJName[] DeCodeKJNames(string names)
	{
		if(!string.IsNullOrEmpty(names))
		{
			string[] nameStrings = names.Split(';');
			LinkKJName[] kjNames = new LinkKJName[nameStrings.Length];
			
			for(int i=0; i<nameStrings.Length; i++)
			{
				kjNames[i] = DeCodeKJName(nameStrings[i]);
			}
			
			return kjNames;
		}

		return null;
	}
}
