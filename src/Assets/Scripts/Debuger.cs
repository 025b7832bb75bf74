using System;

using UnityEngine;

using Object = UnityEngine.Object;


/// <summary>
/// Static logging gate. Every call forwards to ADLog only while enableLog is true. The one-argument
/// overloads pass a null context.
/// </summary>
public class Debuger
{
    /// <summary>
    /// Whether to enable logging or not. When set to false all logging will be disabled.
    /// </summary>
    public static bool enableLog = true;

    /// <summary>
    /// Logs a message. Calls ADLog.Log internally.
    /// </summary>
    public static void Log(object message)
    {
        Log(message, null);
    }

    /// <summary>
    /// Logs a message. Calls ADLog.Log internally.
    /// </summary>
    public static void Log(object message, Object context)
    {
        // Checked on each call, so toggling enableLog at runtime takes effect immediately.
        if (enableLog)
        {
            ADLog.Log(message, context);
        }
    }

    /// <summary>
    /// Logs an error. Calls ADLog.LogError internally.
    /// </summary>
    public static void LogError(object message)
    {
        LogError(message, null);
    }

    /// <summary>
    /// Logs an error. Calls ADLog.LogError internally.
    /// </summary>
    public static void LogError(object message, Object context)
    {
        if (enableLog)
        {
            ADLog.LogError(message, context);
        }
    }

    /// <summary>
    /// Logs a warning. Calls ADLog.LogWarning internally.
    /// </summary>
    public static void LogWarning(object message)
    {
        LogWarning(message, null);
    }

    /// <summary>
    /// Logs a warning. Calls ADLog.LogWarning internally.
    /// </summary>
    public static void LogWarning(object message, Object context)
    {
        if (enableLog)
        {
            ADLog.LogWarning(message, context);
        }
    }
}
