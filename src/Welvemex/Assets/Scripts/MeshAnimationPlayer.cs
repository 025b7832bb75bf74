/*
 * Plays a mesh sequence on this object's MeshFilter by swapping sharedMesh every 1/FrameRate
 * seconds from a coroutine, repeating while Loop is true; Stop halts it and shows the first mesh.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 网格序列帧动画：按帧率依次替换MeshFilter上的网格
/// </summary>
[RequireComponent(typeof(MeshFilter))]
public class MeshAnimationPlayer : MonoBehaviour
{
    public Mesh[] Meshes;//序列帧网格
    public float FrameRate = 25;//每秒帧数
    public bool Loop = true;

    private MeshFilter meshFilter;

    public void Play()
    {
        if (meshFilter == null)
        {
            meshFilter = GetComponent<MeshFilter>();
        }
        StopCoroutine("PlayMeshes");
        StartCoroutine("PlayMeshes");
    }

    public void Stop()
    {
        StopCoroutine("PlayMeshes");
        if (meshFilter != null && Meshes != null && Meshes.Length > 0)
        {
            meshFilter.sharedMesh = Meshes[0];
        }
    }

    IEnumerator PlayMeshes()
    {
        if (Meshes == null || Meshes.Length == 0)
        {
            yield break;
        }
        // At the default 25 frames per second each mesh stays 0.04 s; Loop is read only after a
        // full pass, so clearing it lets the current pass finish and leaves the last mesh shown.
        float frameTime = 1.0f / FrameRate;
        do
        {
            for (int i = 0; i < Meshes.Length; i++)
            {
                meshFilter.sharedMesh = Meshes[i];
                yield return new WaitForSeconds(frameTime);
            }
        } while (Loop);
    }
}
