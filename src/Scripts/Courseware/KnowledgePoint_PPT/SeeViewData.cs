using KeJian.Data;
using UnityEngine;

/// <summary>
/// 视角按钮上保存的视角数据
/// </summary>
public class SeeViewData : MonoBehaviour
{
    public ViewPointData ViewPD;
}
