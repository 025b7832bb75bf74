/*
 * Renders a planar reflection of the main camera's view into a texture on this object's material.
 * Start creates a square RenderTexture and a disabled camera that draws into it, then binds the
 * texture to _ReflectionTex. Each LateUpdate mirrors the main camera's position and axes across
 * the plane through this object with normal transform.up, and renders the reflection camera by
 * hand. Because that camera stays disabled, Unity never draws it on its own schedule. OnDisable
 * releases the texture and OnDestroy removes the camera's GameObject.
 */
using UnityEngine;

namespace KeJian
{
    /// <summary>
    /// 镜面反射: 以物体的 up 方向为镜面法线, 用一个反射相机把主相机的镜像画面渲染到材质的 _ReflectionTex
    /// </summary>
    public class Mirror : MonoBehaviour
    {
        public int m_TextureSize = 256;
        public float m_ClipPlaneOffset = 0.07f;

        private Camera m_ReflectionCamera;
        private RenderTexture m_ReflectionTexture;
        private Material m_Material;

        void Start()
        {
            Renderer r = GetComponent<Renderer>();
            if (r != null)
            {
                // Renderer.material gives this renderer its own material instance, so the texture
                // bound below does not touch the shared material asset.
                m_Material = r.material;
            }

            // Square texture with a 16-bit depth buffer; the size is read only here, so later
            // changes to m_TextureSize have no effect.
            m_ReflectionTexture = new RenderTexture(m_TextureSize, m_TextureSize, 16);
            m_ReflectionTexture.Create();

            GameObject camObj = new GameObject("Mirror Refl Camera " + gameObject.name);
            m_ReflectionCamera = camObj.AddComponent<Camera>();
            // Kept disabled so it renders only when LateUpdate calls Render, after its pose has
            // been updated for the frame.
            m_ReflectionCamera.enabled = false;
            m_ReflectionCamera.targetTexture = m_ReflectionTexture;

            if (m_Material != null)
            {
                m_Material.SetTexture("_ReflectionTex", m_ReflectionTexture);
            }
        }

        void LateUpdate()
        {
            Camera cam = Camera.main;
            // Skips frames with no main camera, and any LateUpdate that runs before Start has
            // created the reflection camera.
            if (cam == null || m_ReflectionCamera == null)
            {
                return;
            }

            Vector3 pos = transform.position;
            Vector3 normal = transform.up;

            //相机位置和朝向按镜面对称
            Vector3 camPos = cam.transform.position;
            // Reflects the point across the plane. With the mirror at the origin, normal (0,1,0)
            // and the camera at (0,2,-5), the dot product is 2, so reflPos = (0,2,-5) - 4·(0,1,0)
            // = (0,-2,-5).
            Vector3 reflPos = camPos - 2 * Vector3.Dot(camPos - pos, normal) * normal;
            // Both forward and up are reflected so the image is mirrored rather than only moved;
            // LookRotation rebuilds the rotation from the pair.
            Vector3 forward = Vector3.Reflect(cam.transform.forward, normal);
            Vector3 up = Vector3.Reflect(cam.transform.up, normal);

            m_ReflectionCamera.fieldOfView = cam.fieldOfView;
            // The near plane is never closer than m_ClipPlaneOffset; for example, a main camera
            // near plane of 0.03 gives 0.07 here.
            m_ReflectionCamera.nearClipPlane = Mathf.Max(cam.nearClipPlane, m_ClipPlaneOffset);
            m_ReflectionCamera.farClipPlane = cam.farClipPlane;
            m_ReflectionCamera.transform.position = reflPos;
            m_ReflectionCamera.transform.rotation = Quaternion.LookRotation(forward, up);
            m_ReflectionCamera.Render();
        }

        void OnDisable()
        {
            if (m_ReflectionTexture != null)
            {
                m_ReflectionTexture.Release();
            }
        }

        void OnDestroy()
        {
            if (m_ReflectionCamera != null)
            {
                Destroy(m_ReflectionCamera.gameObject);
            }
        }
    }
}
