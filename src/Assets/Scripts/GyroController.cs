/*
 * Rotates this object to follow the device gyroscope every frame. OnEnable turns the gyro on only
 * where it is supported, and Update does nothing on other devices.
 */
using UnityEngine;

/// <summary>
/// 全景相机跟随陀螺仪转动
/// </summary>
public class GyroController : MonoBehaviour
{
    private bool gyroBool;
    private Gyroscope gyro;
    //设备坐标系转到Unity坐标系
    private Quaternion baseRotation = Quaternion.Euler(90f, 0f, 0f);

    void OnEnable()
    {
        gyroBool = SystemInfo.supportsGyroscope;
        if (gyroBool)
        {
            gyro = Input.gyro;
            gyro.enabled = true;
        }
    }

    void Update()
    {
        if (!gyroBool)
        {
            return;
        }
        Quaternion att = gyro.attitude;
        transform.localRotation = baseRotation * new Quaternion(att.x, att.y, -att.z, -att.w);
    }
}
