/*
 * Returns the world position of the mesh vertex whose UV lies nearest a picture point. UVs and
 * world-space vertices are cached on the first call, so later moves of the object are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 全景球贴图坐标到球面坐标的映射
/// </summary>
public class MapTextureToObject : MonoBehaviour
{
    Vector2[] uvInfo;
    List<Vector3> verticesList = new List<Vector3>();

    /// <summary>
    /// 根据图上的坐标点（-1到1）推算出球面上的世界坐标
    /// </summary>
    public Vector3 getInferentialPosition(float x, float y)
    {
        if (uvInfo == null)
        {
            Mesh mesh = GetComponent<MeshFilter>().mesh;
            uvInfo = mesh.uv;
            Vector3[] vertices = mesh.vertices;
            for (int i = 0; i < vertices.Length; i++)
            {
                verticesList.Add(transform.TransformPoint(vertices[i]));
            }
        }
        // Example: (0,0) gives UV (0.5,0.5) and (-1,1) gives (0,0), so y runs opposite to v.
        Vector2 uv = new Vector2(x / 2 + 0.5f, -(y / 2) + 0.5f);
        int index = -1;
        // With no UVs, or none within 100, index stays -1 and the object's own position is
        // returned.
        float dis = 100f;
        for (int j = 0; j < uvInfo.Length; j++)
        {
            float distance = Vector2.Distance(uv, uvInfo[j]);
            if (dis > distance)
            {
                dis = distance;
                index = j;
            }
        }
        if (index < 0)
        {
            return transform.position;
        }
        return verticesList[index];
    }
}
