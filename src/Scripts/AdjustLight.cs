/*
 * Scales the brightness of the child Light components by a factor relative to values captured in
 * Awake. If a GameObject named VideoPlane exists, it also scales the _Amount float of that
 * object's shared material. Run applies the factor. Stop restores the captured values and also
 * runs on destroy and on quit, so the shared material goes back to its original _Amount.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[System.Serializable]
public class AdjustLight : MonoBehaviour {

    private float brightness;
    private List<Light> lights;
    private Renderer videoRenderer;
    private float initAmount;

    /// <summary>
    /// Keyed by light instance ID, with key 0 holding the video plane's original _Amount. Every
    /// scaling multiplies these originals, so repeated Run calls do not compound: Run(0.5) twice
    /// still gives half.
    /// </summary>
    private Dictionary<int , float> lightIntensity; //保存light的原始强度，调整动画时的参考，以防动画变暗，变亮乱调

    public void Run (float per) {
        if (videoRenderer != null)
            SetSkyLight(per);
        SetObjLight(per);
    }

    public void Stop () {
        if (videoRenderer != null)
            videoRenderer.sharedMaterial.SetFloat("_Amount", initAmount);

        // Lights destroyed since Awake compare equal to null and are skipped.
        foreach (var item in lights) {
            if (item != null)
                item.intensity = lightIntensity[item.GetInstanceID()];
        }
    }

    void Awake () {
        GameObject obj = GameObject.Find("VideoPlane");
        lightIntensity = new Dictionary<int , float>();
        if (obj != null) {
            videoRenderer = obj.GetComponent<Renderer>();
            brightness = videoRenderer.sharedMaterial.GetFloat("_Amount");
            initAmount = brightness;
            lightIntensity.Add(0 , brightness);
        }
        // Only lights present under this transform at Awake are captured and later scaled.
        lights = new List<Light>(transform.GetComponentsInChildren<Light>());
        foreach (var item in lights) {
            lightIntensity.Add(item.GetInstanceID() , item.intensity);
        }
    }
    void OnDestroy () {
        Stop();
    }
    void OnApplicationQuit () {
        Stop();
    }

    void SetSkyLight (float per) {
        if (videoRenderer != null)
            videoRenderer.sharedMaterial.SetFloat("_Amount" , lightIntensity[0] * per);
    }
    void SetObjLight (float per) {
        foreach (var item in lights) {
            //有时会出现有light组件，但其所绑定的物件已经Destory了
            if (item != null)
                item.intensity = lightIntensity[item.GetInstanceID()] * per;
        }
    }

}
