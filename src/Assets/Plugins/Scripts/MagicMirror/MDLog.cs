/*
 * Imports two native logging functions from the process itself, but the bodies of the static Log
 * and LogError methods are empty, so calling them does nothing.
 */
using UnityEngine;
using System.Runtime.InteropServices;  

public class MDLog : MonoBehaviour
{
	
	[DllImport("__Internal")]  
	static extern void UnityLog(string msg);
	
	[DllImport("__Internal")]  
	static extern void UnityLogError(string msg);

    public static void Log(string msg)
	{
	}

    public static void Log(object msg)
    {
    }

    public static void LogError(string msg)
	{
    }
}
