/*
 * At start Pass.dat is copied from the app assets to the external files directory, read back
 * through the native library, and its text is passed to MIL_WatermarkCheck. GetPass reads the
 * first line of a file directly and returns "" if it is missing.
 */
using UnityEngine;
using System.IO;

public class Watermark : MonoBehaviour 
{
	void Start()
	{
		bool AssetPass = milpc.MIL_CopyAssetsToExternalFilesDirAndroid("Pass.dat", true);
		ADLog.Log(AssetPass ? "Asset Pass" : "External Files Pass");
		
		string PassFile = GameUtils.VecUChar2String(milpc.MIL_GetExternalFilesDirAndroid())+"/Pass.dat";
		ADLog.Log("Pass: "+PassFile);
		
		string Data = GameUtils.VecUChar2String(milpc.MIL_ReadFileFromExternalStorageAndroid(PassFile));
		milpc.MIL_WatermarkCheck(Data);
	}
	
	string GetPass(string PassFile)
	{
		if(File.Exists(PassFile))
		{
			TextReader PassReader = new StreamReader(PassFile);
			string PassString = PassReader.ReadLine();
			PassReader.Close();	
			ADLog.Log(PassString);
			return PassString;
		}
		
		return "";
	}
}
