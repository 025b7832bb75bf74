/*
 * Base for scene hotspots: it holds the child BoxCollider found by SetCollider, a script-playback
 * flag, and virtual Play and Stop hooks that only log.
 */
using UnityEngine;

public class IPoint : MonoBehaviour
{
    //碰撞体
    public BoxCollider boxCollider = null;
    //是否是通过脚本调用播放
    public bool isScriptBool = false;
    //是否销毁模型
    public bool isDestroyModel;
    public void SetCollider()
    {
        boxCollider = GetComponentInChildren<BoxCollider>();
    }

    public virtual void Play()
    {
        ADLog.Log("Play-----------------------");
    }

    public virtual void Stop()
    {
        ADLog.Log("Stop-----------------------");
    }

}
