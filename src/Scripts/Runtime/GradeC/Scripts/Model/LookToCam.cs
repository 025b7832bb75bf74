/*
 * Every frame, sets the object's local rotation to the main camera's rotation combined with a
 * fixed offset chosen in Awake, with the roll dropped.
 */
using UnityEngine;

namespace TaltaVel
{
    /// <summary>
    /// 箭头朝向摄像机
    /// </summary>
    public class LookToCam : MonoBehaviour
    {
        enum DirType
        {
            FORWARD,
            BACKWARD,
        }
        enum Axis
        {
            Y,
            Z,
        }

        [SerializeField]
        private DirType m_DirType;
        [SerializeField]
        private Axis m_Axis;

        private Transform m_CamTrans;
        private Quaternion m_dir;
        private Vector3 m_Normal = Vector3.up;

        private void Awake()
        {
            m_CamTrans = Camera.main.transform;
            switch (m_Axis)
            {
                case Axis.Y:
                    // m_Normal is always Vector3.up, so the Y case gives the identity rotation and
                    // the Z case gives the rotation that turns back onto up.
                    m_dir = Quaternion.FromToRotation(Vector3.up, m_Normal);
                    break;
                case Axis.Z:
                    m_dir = Quaternion.FromToRotation(Vector3.back, m_Normal);
                    break;
            }

            if (m_DirType == DirType.FORWARD)
            {
                // FORWARD negates pitch and roll and adds 180 degrees of yaw to the offset,
                // turning the other side of the object toward the camera.
                Vector3 euler = m_dir.eulerAngles;
                euler.x *= -1;
                euler.y += 180;
                euler.z *= -1;
                m_dir.eulerAngles = euler;
            }
        }

        private void Update()
        {
            Quaternion rotation = m_CamTrans.rotation * m_dir;
            Vector3 euler = rotation.eulerAngles;
            // Setting z to 0 removes the roll. The angles are written as local angles, so a
            // rotated parent changes the final world orientation.
            euler.z = 0;
            this.transform.localEulerAngles = euler;
        }
    }
}
