/*
 * Pulses the alpha of obj's material colour in a coroutine, following a sine wave from 0 to 0.5.
 * RunFlicker sets isFlicker and starts the coroutine. StopFlicker only clears the flag; the
 * running coroutine then moves the phase back to its minimum, writes alpha 0 and ends.
 */
using UnityEngine;
using System.Collections;
using System;

public class AdjustFlicker : MonoBehaviour {
    public GameObject obj;
    public bool isFlicker;

    private Material mat;
    private string colorLocat;
    private double x = 270;
    private int rate = 4;

    void Awake () {
        mat = obj.GetComponent<Renderer>().material;
        // Materials that have _TintColor use it; all others use _Color.
        if (mat.HasProperty("_TintColor")) {
            colorLocat = "_TintColor";
        } else {
            colorLocat = "_Color";
        }

    }

    IEnumerator SetAlapha () {
        x = 270;
        Color c = mat.GetColor(colorLocat);
        while (true) {
            // Example: x=270 gives sin=-1 and alpha 0; x=360 gives alpha 0.25; x=450 gives sin=1
            // and alpha 0.5.
            float alpha = (float)(Math.Sin(x / 180 * Math.PI) + 1) / 4;
            c.a = alpha;

            mat.SetColor(colorLocat , c);
            if (isFlicker) {
                // Each frame advances the phase by 4 degrees, so one full cycle takes 90 frames
                // before it wraps back to 270.
                x += rate;
                if (x >= 270 + 360 || x < 270) { //这个小于270监测是为了防止进来的时候，x不是270
                    x = 270;
                }
                yield return 1;
            } else {
                // When stopping, the phase moves within its current half toward the nearest
                // minimum: from 450 or above it rises to 630, otherwise it falls back to 270, so
                // alpha fades to 0 either way.
                if (x >= 270 + 180) {
                    x += rate;
                } else {
                    x -= rate;
                }
                if (x <= 270 || x >= 270 + 360) {//这得到的的值就是sin=-1的值，就可用来判断.二个数都是真实的值
                    x = 270;
                    float alpha_ = (float)(Math.Sin(x / 180 * Math.PI) + 1) / 4;
                    c.a = alpha_;
                    mat.SetColor(colorLocat , c);
                    break;
                }
                yield return 1;
            }

        }
    }

    public void RunFlicker () {
        // Prevents a second coroutine from starting while isFlicker is already set.
        if (!isFlicker) {
            isFlicker = true;
            StartCoroutine(SetAlapha());
        }
    }

    public void StopFlicker () {
        if (isFlicker) {
            isFlicker = false;
           
        }
    }

}
