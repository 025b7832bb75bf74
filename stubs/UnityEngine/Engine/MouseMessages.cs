// Stand-in for Unity's mouse messages to colliders (OnMouseDown, OnMouseUp, OnMouseUpAsButton): Unity is not available here;
// each frame, before Update, the mouse (or the tapping finger) is cast from the cameras into the colliders, as Unity does.
using System.Linq;

namespace UnityEngine
{
    public static partial class Input
    {
        // The object the left button went down on; it gets the button's release.
        static GameObject s_MouseDownObject;

        // The object under the mouse: the nearest collider hit from the deepest camera that hits one.
        static GameObject MouseHitObject()
        {
            foreach (Camera cam in Camera.allCameras.Reverse())
            {
                if (cam.targetTexture != null) continue;
                RaycastHit hit;
                Ray ray = cam.ScreenPointToRay(mousePosition);
                if (Physics.Raycast(ray, out hit, cam.farClipPlane - cam.nearClipPlane, cam.cullingMask & Physics.DefaultRaycastLayers))
                    return hit.rigidbody != null ? hit.rigidbody.gameObject : hit.collider.gameObject;
            }
            return null;
        }

        internal static void SendMouseEvents()
        {
            if (!GetMouseButtonDown(0) && !GetMouseButtonUp(0)) return;
            GameObject over = MouseHitObject();
            if (GetMouseButtonDown(0))
            {
                s_MouseDownObject = over;
                if (over != null) over.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            }
            if (GetMouseButtonUp(0))
            {
                GameObject down = s_MouseDownObject;
                s_MouseDownObject = null;
                if (down == null) return;
                down.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
                if (down == over) down.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
