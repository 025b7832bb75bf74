using UnityEngine;

/// <summary>
/// 模型上的人脸照片框（4D 体验时从模型上取下，单独摆正）
/// </summary>
public class ImageFrame : MonoBehaviour
{
}
