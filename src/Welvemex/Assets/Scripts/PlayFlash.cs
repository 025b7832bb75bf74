/*
 * Blinks every Graphic under this object by toggling enabled from a coroutine; the graphics are
 * collected anew at each Play, so ones added later join only on the next Play.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 闪烁提示：Play后物体上的图片按间隔反复显示隐藏，stop后恢复显示
/// </summary>
public class PlayFlash : MonoBehaviour
{
    public float FlashInterval = 0.3f;//闪烁间隔

    private Graphic[] graphics;

    public void Play()
    {
        graphics = GetComponentsInChildren<Graphic>();
        StopCoroutine("Flash");
        StartCoroutine("Flash");
    }

    public void stop()
    {
        StopCoroutine("Flash");
        SetVisible(true);
    }

    IEnumerator Flash()
    {
        bool visible = true;
        while (true)
        {
            // The first toggle hides at once; with the default 0.3 s interval one
            // hidden-plus-shown cycle takes 0.6 s.
            visible = !visible;
            SetVisible(visible);
            yield return new WaitForSeconds(FlashInterval);
        }
    }

    private void SetVisible(bool visible)
    {
        if (graphics == null)
        {
            return;
        }
        foreach (Graphic g in graphics)
        {
            if (g != null)
            {
                g.enabled = visible;
            }
        }
    }
}
