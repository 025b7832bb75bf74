/*
 * Static helpers that act on a model and everything under it. They instantiate a model, optionally
 * under a parent with its local transform reset, and destroy children except those named Floor.
 * They also start or stop particle systems, show or hide particle or all renderers, and play or
 * stop a named clip. The searches include inactive children, so hidden parts are affected too.
 */
using UnityEngine;

/// <summary>
/// 模型的通用操作：实例化、删除子物体、粒子、材质、动画
/// </summary>
public static class ModelControl
{
    /// <summary>
    /// 实例化一个模型
    /// </summary>
    public static GameObject modelInstantiate(GameObject prefab)
    {
        return Object.Instantiate(prefab) as GameObject;
    }

    /// <summary>
    /// 实例化一个模型，放到场景中的父物体下
    /// </summary>
    public static GameObject modelInstantiateInScene2(GameObject prefab, GameObject parent)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (parent != null)
        {
            // Assigning parent this way keeps the world pose, so the three resets that follow
            // place the model at the parent's origin with no rotation and unit scale.
            go.transform.parent = parent.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
        return go;
    }

    /// <summary>
    /// 删除这个物体下的所有子物体（模型托上的 Floor 留下）
    /// </summary>
    public static void modelDestroyThisChilds(GameObject parent)
    {
        Transform t = parent.transform;
        // Runs from the last child down; Destroy takes effect only at the end of the frame, so
        // every child can still be read during the loop.
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            // Every child named Floor is kept, not only the first one.
            if (t.GetChild(i).name != "Floor")
            {
                Object.Destroy(t.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// 播放或停止模型上的所有粒子
    /// </summary>
    public static void ctlParticleSystem(GameObject model, bool play)
    {
        ParticleSystem[] pss = model.GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem ps in pss)
        {
            if (play)
            {
                ps.Play();
            }
            else
            {
                ps.Stop();
            }
        }
    }

    /// <summary>
    /// 显示或隐藏模型上粒子的渲染
    /// </summary>
    public static void modelParticleRendererSetVisible(GameObject model, bool visible)
    {
        ParticleSystem[] pss = model.GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem ps in pss)
        {
            Renderer r = ps.GetComponent<Renderer>();
            if (r != null)
            {
                // Only the renderers are switched off; the particle systems keep simulating while
                // hidden.
                r.enabled = visible;
            }
        }
    }

    /// <summary>
    /// 显示或隐藏模型上所有的渲染
    /// </summary>
    public static void modelMaterialsSetVisible(GameObject model, bool visible)
    {
        Renderer[] rs = model.GetComponentsInChildren<Renderer>(true);
        foreach (Renderer r in rs)
        {
            r.enabled = visible;
        }
    }

    /// <summary>
    /// 播放模型及其子物体上的指定动画
    /// </summary>
    public static void modelPlayAnimations(GameObject model, string animationName)
    {
        Animation[] anis = model.GetComponentsInChildren<Animation>(true);
        foreach (Animation ani in anis)
        {
            // Animation components without a clip of that name are skipped instead of raising
            // errors.
            if (ani[animationName] != null)
            {
                ani.Play(animationName);
            }
        }
    }

    /// <summary>
    /// 停止模型及其子物体上的指定动画
    /// </summary>
    public static void modelStopAnimations(GameObject model, string animationName)
    {
        Animation[] anis = model.GetComponentsInChildren<Animation>(true);
        foreach (Animation ani in anis)
        {
            if (ani[animationName] != null)
            {
                ani.Stop(animationName);
            }
        }
    }
}
