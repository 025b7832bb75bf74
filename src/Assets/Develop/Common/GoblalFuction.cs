/*
 * Thin static wrappers that forward objects to Unity's Debug log, error and warning output.
 */
using UnityEngine;

public static class DebugLogger 
{
	public static void Log (object obj)
	{
		Debug.Log(obj);
	}

	public static void LogError (object obj)
	{
		Debug.LogError(obj);
	}

	public static void LogWarnning (object obj)
	{
		Debug.LogWarning(obj);
	}
}
