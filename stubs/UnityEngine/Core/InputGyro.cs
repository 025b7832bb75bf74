// Stand-in for Unity's Input, the phone's attitude: Unity and a phone's sensors are not available here; the start and
// the tests say how the phone is held, and the gyroscope and accelerometer give what such a phone gives.
namespace UnityEngine
{
    public static partial class Input
    {
        // The phone turned by Unity's Euler angles (degrees) from being held upright in portrait, facing forward:
        // x tilts the view down, y turns it right, z rolls it. The attitude is the device's own (right-handed, z out
        // of the screen), which the main camera's gyro script (GyroGameUpdate) turns into this view of the scene.
        public static void Turn(Vector3 degrees)
        {
            Quaternion view = Quaternion.Euler(degrees);
            Quaternion c = Quaternion.Euler(-90f, 0f, 0f) * Quaternion.Euler(0f, 90f, 0f) * view;
            gyro.attitude = new Quaternion(c.x, c.y, -c.z, -c.w);
            Vector3 g = Quaternion.Inverse(view) * Vector3.down;
            gyro.gravity = new Vector3(g.x, g.y, -g.z);
            // Acceleration here is gravity alone. On a phone, Unity's also carries the hand's own
            // motion.
            acceleration = gyro.gravity;
        }
    }
}
