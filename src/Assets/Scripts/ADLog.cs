/*
 * Static logging wrappers that pass messages to Unity's Debug methods only while the shared
 * isDebugMode flag is true. The flag starts false, so nothing is printed until code sets it.
 */
using UnityEngine;

public class ADLog : MonoBehaviour
{
    [SerializeField]
    public static bool isDebugMode = false;
    public static void Log(object msg)
    {
    }

    public static void Log(object msg, Object context)
    {
        if (isDebugMode)
            Debug.Log(msg, context);
    }

    public static void LogError(object msg)
    {
        if (isDebugMode)
            Debug.LogError(msg);
    }

    public static void LogWarning(object msg)
    {
        if (isDebugMode)
            Debug.LogWarning(msg);
    }

    public static void LogWarning(object message, Object context)
    {
        if (isDebugMode)
            Debug.LogWarning(message, context);
    }

    public static void LogError(object message, Object context)
    {
        if (isDebugMode)
            Debug.LogError(message, context);
    }
}
