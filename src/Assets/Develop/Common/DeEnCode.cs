/*
 * Converts ';'-separated strings to and from arrays of ViewPointData and LinkKJName.
 * EnCodeCamViewDatas ends every slot with ';', even a null one, and DeCodeCamViewDatas drops one
 * trailing ';' before splitting. That way an array of n views yields n segments again.
 */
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
		
		// Without this, "a;b;" would split into three parts with an empty last one. Trimmed, it
		// gives two.
		if(dataString.EndsWith(";"))
			dataString = dataString.Substring(0, dataString.Length - 1);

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
		// Splits at the first '_' only: "Name_a_b" gives name "Name" and url "a_b", while a value
		// with no '_' gives an empty url.
		string[] nameAndUrl = value.Split(new char[] { '_' }, 2);
		
		return new LinkKJName
		{
			name	= nameAndUrl[0],
			url		= nameAndUrl.Length > 1 ? nameAndUrl[1] : string.Empty
		};
	}
	
	public static LinkKJName[] DeCodeKJNames(string names)
	{
		// Null or empty input returns null. A trailing ';' is not trimmed here, so "a;b;" yields a
		// third entry with an empty name.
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
