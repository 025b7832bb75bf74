// The panorama photo viewer ("panorama-photo"): UIControl and PhotoPlayer on "Panorama". The viewer's "LoadImg" button
// (drawn only in Unity's editor, where this scene runs) puts the photo on the panorama sphere with its music and two
// sound spots, which play while gazed at; a tap splits the view for glasses. PhotoPlayer takes its sphere, light,
// sight, second camera and sound spot from Resources, built by the main scene's VR part.
using UnityEngine;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        public static void PanoramaPhoto()
        {
            Application.isEditor = true;
            MainScene.BuildPanoramaResources();

            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<AudioListener>();

            // The camera inside the sphere: a prefab, kept out of the scene.
            GameObject prefabs = new GameObject("PanoramaPhotoPrefabs");
            prefabs.SetActive(false);
            GameObject first = new GameObject("PanoFirstCamera");
            first.transform.SetParent(prefabs.transform, false);
            first.AddComponent<Camera>();
            first.AddComponent<AudioListener>();

            GameObject panorama = new GameObject("Panorama");
            PhotoPlayer photo = panorama.AddComponent<PhotoPlayer>();
            photo._pFirstCameraPrefab = first;
            photo._fFOV = 60f;
            panorama.AddComponent<UIControl>();
        }
    }
}
