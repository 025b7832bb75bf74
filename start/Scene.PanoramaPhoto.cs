// The panorama photo viewer ("panorama-photo"): UIControl and PhotoPlayer on "Panorama". The viewer's "LoadImg" button
// (drawn only in Unity's editor, where this scene runs) puts the photo on the panorama sphere with its music and two
// sound spots, which play while gazed at; a tap splits the view for glasses. PhotoPlayer takes its sphere, light,
// sight, second camera and sound spot from Resources, built here as the main scene builds them.
using System.Collections.Generic;
using UnityEngine;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        public static void PanoramaPhoto()
        {
            Application.isEditor = true;
            PpResources();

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

        // The viewer's prefabs in Resources: the sphere seen from inside (a textured UV sphere with the music's source),
        // its sight, its light, the right eye's camera and a sound spot to gaze at.
        static void PpResources()
        {
            GameObject sphere = (GameObject)Resources.Load("PanoSphere");
            if (sphere.GetComponent<MeshFilter>() == null)
            {
                sphere.AddComponent<MeshFilter>().sharedMesh = PpSphereMesh(50f, 24, 12);
                sphere.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
                sphere.AddComponent<AudioSource>();
                GameObject points = new GameObject("PointParent");
                points.transform.SetParent(sphere.transform, false);
                points.AddComponent<MoviePlayer>();
                sphere.AddComponent<MapTextureToObject>();
            }
            Resources.Load("PanoFrontSight");
            GameObject light = (GameObject)Resources.Load("PanoPointLight");
            if (light.GetComponent<Light>() == null) light.AddComponent<Light>().type = LightType.Point;
            GameObject second = (GameObject)Resources.Load("PanoSecondCamera");
            if (second.GetComponent<Camera>() == null) second.AddComponent<Camera>();
            GameObject spot = (GameObject)Resources.Load("PanoAudioObject");
            if (spot.GetComponent<AudioSource>() == null)
            {
                spot.AddComponent<SphereCollider>().radius = 2f;
                spot.AddComponent<AudioSource>();
            }
        }

        // A sphere with texture coordinates: u around (from x = -1 on the left of the picture), v from the top down.
        static Mesh PpSphereMesh(float radius, int columns, int rows)
        {
            List<Vector3> vertices = new List<Vector3>();
            List<Vector2> uv = new List<Vector2>();
            for (int r = 0; r <= rows; r++)
            {
                float v = (float)r / rows, polar = Mathf.PI * v;
                for (int c = 0; c <= columns; c++)
                {
                    float u = (float)c / columns, around = 2f * Mathf.PI * u;
                    vertices.Add(new Vector3(Mathf.Sin(polar) * Mathf.Cos(around), Mathf.Cos(polar), Mathf.Sin(polar) * Mathf.Sin(around)) * radius);
                    uv.Add(new Vector2(u, v));
                }
            }
            List<int> triangles = new List<int>();
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                {
                    int a = r * (columns + 1) + c, b = a + columns + 1;
                    triangles.AddRange(new[] { a, a + 1, b, b, a + 1, b + 1 });
                }
            Mesh mesh = new Mesh();
            mesh.name = "PanoSphere";
            mesh.vertices = vertices.ToArray();
            mesh.uv = uv.ToArray();
            mesh.triangles = triangles.ToArray();
            return mesh;
        }
    }
}
