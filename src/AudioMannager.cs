using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static state keyed by AudioSource hash code. It lives for the whole run and is emptied only by
/// SetEventInit.
/// </summary>
public class AudioMannager  {
    /// <summary>
    /// hashcode, 已播放时间
    /// </summary>
    public static Dictionary<int, float> audioTimes = new Dictionary<int , float>();
    /// <summary>
    /// hashcode， 已播放次数
    /// </summary>
    public static Dictionary<int , int> audioPlayNumber = new Dictionary<int , int>();
}
