using UnityEngine;
using static milpc;

/// <summary>
/// 关闭与地面重叠物体
/// </summary>
public class CloseGround : MonoBehaviour
{
    /// <summary>
    /// 判断地面是否被关闭
    /// </summary>
    bool IsGroundClosed = false;
    /// <summary>
    /// 地面
    /// </summary>
    [SerializeField] private GameObject[] Grounds;
    /// <summary>
    /// 是否有地面
    /// </summary>
    public bool IsHavaGround()
    {
        // Grounds must be assigned in the inspector.
        if (Grounds.Length > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 关闭地面
    /// </summary>
    public void CloseGrounds()
    {
        foreach (GameObject item in Grounds)
        {
            // The first call passes false and hides the grounds. Each later call flips their
            // state.
            item.SetActive(IsGroundClosed);
        }
        IsGroundClosed = !IsGroundClosed;
    }
}
