using System;
using UnityEngine;

/// <summary>
/// 标签按钮对应的简介面板, 连线的端点及折点范围
/// </summary>
public class Briefs : MonoBehaviour
{
    [Serializable]
    public class Brief
    {
        /// <summary>
        /// 简介面板上连线的连接点
        /// </summary>
        public Transform m_LinkPoint;
    }

    public Brief[] m_Briefs = new Brief[0];

    /// <summary>
    /// 连线折点位置的最大/最小比例
    /// </summary>
    public float m_MaxOffSet = 0.5f;
    public float m_MinOffSet = 0.2f;
}
