/*
 * Collects points by name. SortIndex hides the first not-yet-collected point whose name matches
 * and records its index. Once every point is recorded, it sets m_IsSuccessCollect and ignores all
 * later calls. If points is empty in the inspector, Awake fills it with every object below this
 * one that has a collider, inactive ones included, excluding this object itself.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 收集点：点到一个收集点的碰撞体就收起它，全部收集完成后 m_IsSuccessCollect 为真
/// </summary>
public class CollectPoint : MonoBehaviour
{
    public GameObject[] points;
    public bool m_IsSuccessCollect = false;
    private List<int> collectedIndexs = new List<int>();

    void Awake()
    {
        if (points == null || points.Length == 0)
        {
            List<GameObject> pointList = new List<GameObject>();
            foreach (Collider pointCollider in GetComponentsInChildren<Collider>(true))
            {
                if (pointCollider.gameObject != gameObject)
                {
                    pointList.Add(pointCollider.gameObject);
                }
            }
            points = pointList.ToArray();
        }
    }

    /// <summary>
    /// 记下被点到的收集点
    /// </summary>
    public void SortIndex(string colliderName)
    {
        if (m_IsSuccessCollect || points == null)
        {
            return;
        }
        for (int i = 0; i < points.Length; i++)
        {
            // With repeated names, each call takes the next uncollected point with that name.
            if (points[i] != null && points[i].name.Equals(colliderName) && !collectedIndexs.Contains(i))
            {
                collectedIndexs.Add(i);
                points[i].SetActive(false);
                break;
            }
        }
        // An empty points array never counts as collected.
        m_IsSuccessCollect = points.Length > 0 && collectedIndexs.Count == points.Length;
    }
}
