// Stand-in for Unity's trigger and collision messages: Unity's physics engine is not available here; colliders whose
// world bounds overlap, one of them with a Rigidbody, raise OnTriggerEnter/Stay/Exit (or OnCollisionEnter/Stay/Exit) each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static partial class Physics
    {
        /// <summary>
        /// Tracks touching pairs across frames to pick Enter, Stay or Exit; any Rigidbody lets a
        /// pair touch, even a kinematic one, whereas Unity sends collision messages only when a
        /// body is non-kinematic.
        /// </summary>
        static HashSet<KeyValuePair<Collider, Collider>> s_Touching = new HashSet<KeyValuePair<Collider, Collider>>();

        internal static void SimulateContacts()
        {
            Collider[] colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToArray();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    now.Add(a.GetInstanceID() < b.GetInstanceID() ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a));
                }
            foreach (KeyValuePair<Collider, Collider> pair in now)
                Contact(pair, s_Touching.Contains(pair) ? "Stay" : "Enter");
            foreach (KeyValuePair<Collider, Collider> pair in s_Touching)
                if (!now.Contains(pair) && pair.Key && pair.Value) Contact(pair, "Exit");
            s_Touching = now;
        }

        static void Contact(KeyValuePair<Collider, Collider> pair, string phase)
        {
            Collider a = pair.Key, b = pair.Value;
            if (a.isTrigger || b.isTrigger)
            {
                a.gameObject.Deliver("OnTrigger" + phase, b);
                if (b) b.gameObject.Deliver("OnTrigger" + phase, a);
            }
            else
            {
                a.gameObject.Deliver("OnCollision" + phase, new Collision(b));
                if (b) b.gameObject.Deliver("OnCollision" + phase, new Collision(a));
            }
        }

        internal static void ResetContacts() { s_Touching.Clear(); }
    }
}
