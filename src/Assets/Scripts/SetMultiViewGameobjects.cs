/*
 * Holds Inspector data only: the view objects and, per setting, the objects to hide. The arrays
 * start empty, not null.
 */
using UnityEngine;

/// <summary>
/// 模型里的多视角：视角点，以及每个视角下要隐藏的物体
/// </summary>
public class SetMultiViewGameobjects : MonoBehaviour
{
    [System.Serializable]
    public class MultiViewSetting
    {
        public GameObject[] ignoreGameObjects = new GameObject[0];
    }

    public GameObject[] multiViewGameObjects = new GameObject[0];
    public MultiViewSetting[] multiViewSettings = new MultiViewSetting[0];
}
