/*
 * Each frame turns the tip to face away from the main camera and spins its second child around
 * local Y at 20 degrees per second.
 */
using UnityEngine;

public class ModelUITipControl : MonoBehaviour
{

    private Transform m_camera;
    private Transform child;
    void Start()
    {
        m_camera = Camera.main.transform;
        // The tip needs at least two children, or GetChild(1) throws.
        child = transform.GetChild(1);
    }

    void Update()
    {
        // Forward is the vector from the camera to the object, so the object's +Z points away from
        // the camera.
        transform.forward = new Vector3(transform.position.x - m_camera.position.x, transform.position.y - m_camera.position.y,
            transform.position.z - m_camera.position.z);
        child.Rotate(0, Time.deltaTime * 20, 0);
    }
}
