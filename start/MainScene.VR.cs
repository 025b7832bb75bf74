// The VR part of the main scene: the gaze camera rig on "Main Camera" (son camera, glasses cameras, video plane),
// the VR HUD under "UI Root", the magic-mirror top UI, the panorama books' hotspot prefabs and the prefabs that
// the panorama scripts and the panorama photo viewer load from Resources.
using System.Collections.Generic;
using UnityEngine;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        public static void BuildVR()
        {
            // The camera rig: the gaze ray starts from the son camera, the glasses cameras render side by side.
            GameObject main = VrFindOrCreate("Main Camera", null);
            // Camera.main finds the camera by this tag, and BuildTracking parents the loading text
            // to Camera.main.
            main.tag = "MainCamera";
            Camera mainCamera = VrNeed<Camera>(main);
            VrNeed<AudioListener>(main);
            VrNeed<GyroGameUpdate>(main);
            Camera son = VrNeed<Camera>(VrFindOrCreate("SonCamera", main.transform));
            // The son camera draws nothing. It is handed on only as the gaze's RayCamera and the
            // HUD's SonCamera.
            son.enabled = false;
            Transform vr = VrFindOrCreate("VR", main.transform).transform;
            Camera left = VrNeed<Camera>(VrFindOrCreate("GlassCameraLeft", vr));
            Camera right = VrNeed<Camera>(VrFindOrCreate("GlassCameraRight", vr));
            left.enabled = false;
            right.enabled = false;
            // Each glasses camera draws half the screen: left covers x 0 to 0.5, right covers 0.5
            // to 1.
            left.rect = new Rect(0f, 0f, 0.5f, 1f);
            right.rect = new Rect(0.5f, 0f, 0.5f, 1f);
            // The camera picture's plane hangs on the camera (the VR modes hide it through the camera).
            Transform onCamera = main.transform.Find("VideoPlane");
            // The plane is taken from under the camera first, then from anywhere in the scene. It
            // is made only if neither exists. A plane found elsewhere is moved under the camera
            // and keeps its world pose.
            GameObject videoPlane = onCamera != null ? onCamera.gameObject : GameObject.Find("VideoPlane");
            if (videoPlane == null) videoPlane = VrChild(main.transform, "VideoPlane");
            else if (videoPlane.transform.parent != main.transform) videoPlane.transform.SetParent(main.transform, true);
            VrNeed<MeshRenderer>(videoPlane);

            // The VR HUD: the first child of "UI Root".
            GameObject uiRoot = VrFindOrCreate("UI Root", null);
            GameObject hud = VrChild(uiRoot.transform, "VRUICamera");
            // VrChild may return an existing HUD further down the list, so it is moved to index 0
            // either way.
            hud.transform.SetAsFirstSibling();
            VrNeed<AudioSource>(hud);
            VRUIControl ui = VrNeed<VRUIControl>(hud);
            // No sample data is set, so both clips are silent. At 44100 Hz mono, count_sound is
            // 220500 samples (5 s) and focus_sound is 22050 samples (0.5 s).
            ui.count_sound = AudioClip.Create("count_sound", 5 * 44100, 1, 44100, false);
            ui.focus_sound = AudioClip.Create("focus_sound", 44100 / 2, 1, 44100, false);
            ui.VRUI = VrChild(hud.transform, "VRUI");
            VrSight(VrChild(ui.VRUI.transform, "Sight"), "Sight");
            VrChild(ui.VRUI.transform, "Countdown").SetActive(false);
            GameObject glassCountdown = VrChild(ui.VRUI.transform, "GlassCountdown");
            VrNeed<UISpriteAnimation>(VrChild(glassCountdown.transform, "CountdownNum"));
            VrChild(glassCountdown.transform, "CountdownBack");
            VrChild(glassCountdown.transform, "CountdownBack_En").SetActive(false);
            // The countdown is switched off only after its children are built.
            glassCountdown.SetActive(false);
            ui.VRGlassUI = VrChild(hud.transform, "VRGlassUI");
            VrSight(VrChild(ui.VRGlassUI.transform, "SightLeft"), "SightLeft");
            VrSight(VrChild(ui.VRGlassUI.transform, "SightRight"), "SightRight");
            ui.Ruler = VrChild(hud.transform, "Ruler").transform;
            // The anchor is left disabled so it does not override this fixed position.
            ui.Ruler.localPosition = new Vector3(320f, 0f, 0f);
            VrNeed<UIAnchor>(ui.Ruler.gameObject).enabled = false;
            ui.SonCamera = son;

            // The top UI of glasses books: back button, phone/glasses switch and its tip.
            GameObject top = VrChild(hud.transform, "MagicTopUI");
            GameObject topRight = VrChild(top.transform, "MagicTopRightUI");
            GameObject moJing = VrChild(topRight.transform, "MoJing");
            GameObject shouJi = VrChild(topRight.transform, "ShouJi");
            ui.SwitchTip = VrChild(moJing.transform, "SwitchTip");
            ui.SwitchTip.SetActive(false);
            VrNeed<UIAnchor>(VrChild(top.transform, "VRBack")).enabled = false;
            ui.TopRightUI = top;
            ui.TopLeftUI = VrChild(hud.transform, "MagicTopLeftUI");
            GameObject back = VrChild(ui.TopLeftUI.transform, "Back");
            // The order is glasses switch, phone switch, then back button.
            ui.AllUIList = new[] { VrSprite(moJing, "eye_btu"), VrSprite(shouJi, "phone_btu"), VrSprite(back, "4DGlassBack") };
            foreach (UISprite s in ui.AllUIList)
            {
                // Each fade goes from opaque to clear and waits disabled until something plays it.
                TweenAlpha fade = VrNeed<TweenAlpha>(s.gameObject);
                fade.from = 1f;
                fade.to = 0f;
                fade.enabled = false;
            }
            // The top UI stays hidden until a glasses book shows it.
            top.SetActive(false);

            VRGlassesControl glasses = VrNeed<VRGlassesControl>(main);
            glasses.MainCamera = mainCamera;
            glasses.SonCamera = son;
            glasses.GlassCameraLeft = left;
            glasses.GlassCameraRight = right;
            glasses.VRUIControl = ui;
            // The HUD and the glasses control each hold the other.
            ui.VRGlassesControl = glasses;

            // Gaze selection, with the three arrows that point at an object off screen.
            MagicGlassRayDetection gaze = VrNeed<MagicGlassRayDetection>(main);
            gaze.RayCamera = son;
            gaze.VRUIControl = ui;
            GameObject follow = VrChild(hud.transform, "FollowUI");
            // Exactly three arrows, Follow0 to Follow2, each with its Arrow child hidden.
            gaze.FollowUI = new Transform[3];
            for (int i = 0; i < 3; i++)
            {
                Transform arrow = VrChild(follow.transform, "Follow" + i).transform;
                VrChild(arrow, "Arrow").SetActive(false);
                gaze.FollowUI[i] = arrow;
            }
            gaze.PlaySecurityUIScanningAudioObj = VrNeed<AudioSource>(VrChild(hud.transform, "ScanningAudio"));
            gaze.PlaySecurityUIScannedAudioObj = VrNeed<AudioSource>(VrChild(hud.transform, "ScannedAudio"));
            gaze.ChangeDoNotRay();
            gaze.enabled = false;

            GameObject mirror = GameObject.Find("MagicMirrorBook");
            MagicMirrorBookControl mirrorControl = mirror != null ? mirror.GetComponent<MagicMirrorBookControl>() : null;
            // This book is wired only if MagicMirrorBook exists and has its control. Otherwise it
            // is skipped without error.
            if (mirrorControl != null)
            {
                mirrorControl.SonCamera = son.transform;
                mirrorControl.m_vruicontrol = ui;
                mirrorControl.VRGlassesControl = glasses;
                mirrorControl.VideoPlane = videoPlane;
                mirrorControl.MagicTopUI = top;
            }

            GameObject panorama = GameObject.Find("PanoramaBook");
            PanoramaBookControl panoramaControl = panorama != null ? panorama.GetComponent<PanoramaBookControl>() : null;
            if (panoramaControl != null)
            {
                Transform prefabs = VrFindOrCreate("PanoramaPrefabs", null).transform;
                // The hotspot prefabs wait under an inactive holder, so they do not run until
                // copied.
                prefabs.gameObject.SetActive(false);
                panoramaControl.vrControls = ui;
                panoramaControl.MagicTopUI = top;
                // An empty array, not null.
                panoramaControl.DeLights = new GameObject[0];
                panoramaControl.mWhiteTexture = new Texture2D(1, 1);
                panoramaControl.audioPrefab = VrHotspot<AudioPoint>(prefabs, "AudioPoint");
                panoramaControl.imagePrefab = VrHotspot<ImagePoint>(prefabs, "ImagePoint");
                panoramaControl.modelPrefab = VrHotspot<ModelPoint>(prefabs, "ModelPoint");
                panoramaControl.videoPrefab = VrHotspot<VideoPoint>(prefabs, "VideoPoint");
                panoramaControl.scenePrefab = VrHotspot<ScenePoint>(prefabs, "ScenePoint");
                panoramaControl.websitePrefab = VrHotspot<WebsitePoint>(prefabs, "WebsitePoint");
                panoramaControl.quitPrefab = VrHotspot<IPoint>(prefabs, "GameOut");
            }

            // This runs whether or not a panorama book was found.
            BuildPanoramaResources();
        }

        // The prefabs that the panorama books and the photo viewer load from Resources by name.
        public static void BuildPanoramaResources()
        {
            // The sphere: a textured UV sphere seen from inside.
            GameObject sphere = (GameObject)Resources.Load("PanoSphere");
            // These resources must exist. An existing MeshFilter marks the prefab as already
            // built, so it is not built a second time.
            if (sphere.GetComponent<MeshFilter>() == null)
            {
                // Radius 50, 24 columns, 12 rows: 25 × 13 = 325 vertices and 24 × 12 × 2 = 576
                // triangles.
                sphere.AddComponent<MeshFilter>().sharedMesh = VrUVSphere(50f, 24, 12);
                sphere.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
                sphere.AddComponent<AudioSource>();
                GameObject points = new GameObject("PointParent");
                points.transform.SetParent(sphere.transform, false);
                points.AddComponent<MoviePlayer>();
                sphere.AddComponent<MapTextureToObject>();
            }

            // The photo viewer's other prefabs: its sight, its light, the right eye's camera and a sound spot to gaze at.
            Resources.Load("PanoFrontSight");
            GameObject light = (GameObject)Resources.Load("PanoPointLight");
            // Each of these prefabs gets its component only when it lacks one, so repeated builds
            // add nothing.
            if (light.GetComponent<Light>() == null) light.AddComponent<Light>().type = LightType.Point;
            GameObject second = (GameObject)Resources.Load("PanoSecondCamera");
            if (second.GetComponent<Camera>() == null) second.AddComponent<Camera>();
            GameObject spot = (GameObject)Resources.Load("PanoAudioObject");
            if (spot.GetComponent<AudioSource>() == null)
            {
                // A sphere of radius 2 to be gazed at.
                spot.AddComponent<SphereCollider>().radius = 2f;
                spot.AddComponent<AudioSource>();
            }
        }

        static GameObject VrFindOrCreate(string name, Transform parent)
        {
            // With a parent, only that parent's children are searched, and a missing one is made
            // under it. Without a parent, GameObject.Find sees only active objects, so an inactive
            // object of that name gets a new twin at the root.
            if (parent != null)
            {
                Transform t = parent.Find(name);
                return t != null ? t.gameObject : VrChild(parent, name);
            }
            GameObject go = GameObject.Find(name);
            return go != null ? go : new GameObject(name);
        }

        static GameObject VrChild(Transform parent, string name)
        {
            Transform t = parent.Find(name);
            // An existing child of that name is reused, so a rebuild adds no duplicates.
            if (t != null) return t.gameObject;
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent, false);
            return go;
        }

        static T VrNeed<T>(GameObject go) where T : Component
        {
            T c = go.GetComponent<T>();
            // At most one component of a type is added.
            return c != null ? c : go.AddComponent<T>();
        }

        static UISprite VrSprite(GameObject go, string spriteName)
        {
            UISprite s = VrNeed<UISprite>(go);
            s.spriteName = spriteName;
            return s;
        }

        // A crosshair: the ring that turns while the gaze dwells, named as its sprite.
        static void VrSight(GameObject sight, string name)
        {
            GameObject ring = VrChild(sight.transform, name + "Ring");
            // The ring and its sprite share a name, such as "SightLeftRing".
            VrSprite(ring, ring.name);
            TweenRotation turn = VrNeed<TweenRotation>(ring);
            turn.from = Vector3.zero;
            // A -360 degree turn about z over 1 second: one full turn per second.
            turn.to = new Vector3(0f, 0f, -360f);
            turn.duration = 1f;
            turn.enabled = false;
            sight.SetActive(false);
        }

        // A hotspot prefab: a collider to gaze at, the picture (child 0), the marker (child 1, "Biao"), a label and,
        // for an image, the pop-up "Show" that grows from nothing. Prefabs wait under an inactive holder.
        static GameObject VrHotspot<T>(Transform prefabs, string name) where T : IPoint
        {
            GameObject go = VrChild(prefabs, name);
            // A holder that already has T is returned unchanged, so a second call adds nothing.
            if (go.GetComponent<T>() != null) return go;
            go.tag = "MaoDian";
            go.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0.1f);
            go.AddComponent<AudioSource>();
            go.AddComponent<T>();
            go.AddComponent<TweenScale>().enabled = false;
            // The picture is made first, so it is child 0 and "Biao" child 1 on a new hotspot. For
            // an image it is named "Show".
            GameObject picture = VrChild(go.transform, typeof(T) == typeof(ImagePoint) ? "Show" : "Picture");
            picture.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Transparent"));
            picture.AddComponent<AudioSource>();
            if (typeof(T) == typeof(ImagePoint))
            {
                // Scale zero keeps the pop-up invisible until its tween grows it.
                picture.transform.localScale = Vector3.zero;
                picture.AddComponent<TweenScale>().enabled = false;
            }
            VrChild(go.transform, "Biao").AddComponent<MeshRenderer>();
            VrChild(go.transform, "Label").AddComponent<TextMesh>();
            return go;
        }

        // A sphere with texture coordinates: u around (from x = -1 on the left of the picture), v from the top down.
        static Mesh VrUVSphere(float radius, int columns, int rows)
        {
            List<Vector3> vertices = new List<Vector3>();
            List<Vector2> uv = new List<Vector2>();
            // Rows and columns each get one more vertex than cells, so the seam is doubled and u
            // reaches 1 there. With 24 columns that is 25 vertices per ring.
            for (int r = 0; r <= rows; r++)
            {
                float v = (float)r / rows, polar = Mathf.PI * v;
                for (int c = 0; c <= columns; c++)
                {
                    float u = (float)c / columns, around = 2f * Mathf.PI * u;
                    // At r = 0 every vertex is the top pole (0, radius, 0). At c = 0 and c =
                    // columns the vertex lies at x = +radius·sin(polar), z = 0.
                    vertices.Add(new Vector3(Mathf.Sin(polar) * Mathf.Cos(around), Mathf.Cos(polar), Mathf.Sin(polar) * Mathf.Sin(around)) * radius);
                    uv.Add(new Vector2(u, v));
                }
            }
            List<int> triangles = new List<int>();
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                {
                    // a is vertex (r, c) and b is the one a ring below. With 24 columns, r = 1, c
                    // = 2 gives a = 27 and b = 52.
                    int a = r * (columns + 1) + c, b = a + columns + 1;
                    // Two triangles per cell. At the poles one of each pair has zero area, since
                    // that ring's vertices coincide.
                    triangles.AddRange(new[] { a, b, a + 1, b, b + 1, a + 1 });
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
