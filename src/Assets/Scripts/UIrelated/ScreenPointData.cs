/*
 * Stores a camera position and rotation as two serialized vectors.
 */
using UnityEngine;

public class ScreenPointData : MonoBehaviour
{
    public Vector3 camera_Pos;
    public Vector3 camera_Rot;
}
