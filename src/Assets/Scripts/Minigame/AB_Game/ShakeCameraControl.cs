/*
 * Shakes this transform's local position around where it stood at Start, with the amplitude
 * falling linearly to zero over shakeTime. It then restores that position and removes only this
 * component.
 */
using UnityEngine;

/// <summary>
/// 震动摄像机：添加到摄像机上后震动一段时间，结束后复位并移除自己
/// </summary>
public class ShakeCameraControl : MonoBehaviour
{
    public float shakeTime = 0.5f;//震动时长
    public float shakeAmount = 0.1f;//震动幅度

    private Vector3 originalPosition;
    private float timer;

    void Start()
    {
        originalPosition = transform.localPosition;
        timer = shakeTime;
    }

    void Update()
    {
        if (timer > 0)
        {
            // Example: shakeTime 0.5 and shakeAmount 0.1 with 0.25 s left give an amplitude of
            // 0.05.
            float amount = shakeAmount * timer / shakeTime;//幅度随时间衰减
            transform.localPosition = originalPosition + Random.insideUnitSphere * amount;
            timer -= Time.deltaTime;
        }
        else
        {
            transform.localPosition = originalPosition;
            Destroy(this);
        }
    }
}
