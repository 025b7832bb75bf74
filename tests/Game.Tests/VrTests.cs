using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using DreamBookStart;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Scene")]
    public class VrTests : IDisposable
    {
        readonly string m_AppRootBefore = Environment.GetEnvironmentVariable("DREAMBOOK_APP_ROOT");
        string m_Temp;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", m_AppRootBefore);
            Input.gyro.attitude = Quaternion.identity;
            if (m_Temp != null) Directory.Delete(m_Temp, true);
        }

        // A book in the app's book folder (a temp folder): its config naming the mode, its files (name -> bytes).
        string Book(string name, string mode, params (string, byte[])[] files)
        {
            if (m_Temp == null) m_Temp = Path.Combine(Path.GetTempPath(), "vrbooks-" + Guid.NewGuid().ToString("N"));
            string book = Path.Combine(m_Temp, name);
            Directory.CreateDirectory(book);
            File.WriteAllText(Path.Combine(book, "config.xml"), "<config><mode>" + mode + "</mode></config>");
            foreach (var (file, bytes) in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(book, file)));
                File.WriteAllBytes(Path.Combine(book, file), bytes);
            }
            return m_Temp;
        }

        // The host opens a book of the app's book folder.
        static void Open(string root, string book)
        {
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", root);
            TestScene.Fresh();
            Program.Execute("send Game LoadBookMarker {\"book_id\":\"" + book + "\"}");
        }

        // The user turns the phone until the middle of the view is on a point (the gyroscope drives the camera).
        static void TurnTo(Vector3 point)
        {
            Vector3 look = Quaternion.LookRotation(point - Camera.main.transform.position).eulerAngles;
            Program.Execute(FormattableString.Invariant($"gyro {look.x} {look.y} {look.z}"));
        }

        // The main scene with its VR rig.
        static MagicGlassRayDetection VrScene()
        {
            TestScene.Fresh();
            if (GameObject.Find("VRUICamera") == null) MainScene.BuildVR();
            return GameObject.Find("Main Camera").GetComponent<MagicGlassRayDetection>();
        }

        // What Unity's serializer does for a component added with serialized fields: no array, string or
        // serializable class is left null.
        static T Serialized<T>(T o)
        {
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(o) != null) continue;
                if (f.FieldType.IsArray) f.SetValue(o, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType == typeof(string)) f.SetValue(o, "");
            }
            return o;
        }

        static GameObject Node(string name, Transform parent, Vector3 position)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.position = position;
            return go;
        }

        // A VR safari as a magic-mirror book's scene holds it: the camera rig, a car on a path with the camera on
        // board, and an animal ahead of it.
        class Safari
        {
            public GameObject Root, Car, Lion;
            public MagicModelSystem CarSystem, LionSystem;
            public AudioSource Narration;
        }

        static Safari BuildSafari(MagicGlassRayDetection gaze)
        {
            Safari s = new Safari();
            s.Root = Node("Safari", null, Vector3.zero);
            Transform rig = Node("CameraObjParent", s.Root.transform, Vector3.zero).transform;
            GameObject track = Node("CameraTrackObjParent", rig, Vector3.zero);
            track.AddComponent<TrackObj>();
            TweenRotation orbit = track.AddComponent<TweenRotation>();
            orbit.to = new Vector3(0f, 360f, 0f);
            orbit.enabled = false;
            Node("CameraTempObjParent", rig, Vector3.zero);
            GameObject list = Node("AnimalList", s.Root.transform, Vector3.zero);
            list.SetActive(false);

            s.Car = Node("CarA", list.transform, Vector3.zero);
            Node("Collider0", s.Car.transform, new Vector3(0f, 0f, -3f)).AddComponent<BoxCollider>();
            GameObject path = Node("CarPath", s.Root.transform, Vector3.zero);
            Node("P0", path.transform, Vector3.zero);
            Node("P1", path.transform, new Vector3(0f, 0f, -40f));
            CameraPathBezierAnimator carPath = path.AddComponent<CameraPathBezierAnimator>();
            carPath.animationObject = s.Car.transform;
            carPath.mode = CameraPathBezierAnimator.AnimationModes.Once;
            s.CarSystem = s.Car.AddComponent<MagicModelSystem>();
            s.CarSystem.AnimalSystem = new AnimalSystem { IsCar = true, IsFirstCamera = true };
            s.CarSystem.PathSystem = new PathSystem { Path = carPath, RandomPath = new CameraPathBezierAnimator[0], CameraTrackObj = Node("CarCamera", s.Car.transform, new Vector3(0f, 1.5f, 0f)), IsCanMove = true, IsCanPause = true };
            s.CarSystem.AnimationSystem = Serialized(new AnimationSystem { Model = s.Car.AddComponent<Animation>() });

            s.Lion = Node("Lion", list.transform, new Vector3(0f, 0f, 20f));
            GameObject body = Node("Collider0", s.Lion.transform, new Vector3(0f, 1.5f, 20f));
            body.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
            s.Narration = s.Lion.AddComponent<AudioSource>();
            s.Narration.clip = AudioClip.Create("lion", 44100 * 3, 1, 44100, false);
            s.LionSystem = s.Lion.AddComponent<MagicModelSystem>();
            s.LionSystem.PathSystem = new PathSystem { Path = carPath, RandomPath = new CameraPathBezierAnimator[0], CameraTrackObj = Node("LionCamera", s.Lion.transform, new Vector3(0f, 1.5f, 20f)) };
            s.LionSystem.AnimationSystem = Serialized(new AnimationSystem { Model = s.Lion.AddComponent<Animation>(), TeachAudio = s.Narration });
            s.LionSystem.RotateAroundSystem = new RotateAroundSystem { Radius = 5f, RotateAroundTime = 2f, MoveSpeed = 1f };

            MagicModelSystemControl control = list.AddComponent<MagicModelSystemControl>();
            control.MagicModelSystemList = new[] { s.CarSystem, s.LionSystem };
            control.ShowOrCloseObjList = new GameObject[0];
            control.LastCar = s.Car;
            list.SetActive(true);

            gaze.enabled = true;
            gaze.SetModelType(ModelType.VR4D);
            PlayerLoop.Run(1);
            gaze.ChangeCanRay();
            return s;
        }

        // A panorama book's others/config.xml: the start button shows scene S1 (picture, music), whose hotspots are a
        // bird's song on the right and a map on the left.
        const string PanoramaConfig = @"<config><resources>
<images><image><id>I1</id><path>/others/room.png</path></image><image><id>I2</id><path>/others/map.png</path></image></images>
<audios><audio><id>A1</id><path>/others/bgm.wav</path></audio><audio><id>A2</id><path>/others/bird.wav</path></audio></audios>
</resources><events>
<event><event_type>DE_EVENT_TOUCH_BUTTON</event_type><action_id>Button1</action_id><actions><track><row>
  <action><id>S1</id><action_type>DE_ACTION_360_SCENE_IMAGE</action_type><parameters><image_id>I1</image_id><audio_id>A1</audio_id></parameters></action>
</row></track></actions></event>
<event><event_type>DE_EVENT_TOUCH_360_SCENE</event_type><action_id>S1</action_id><parameters><position><x>0.5</x><y>0</y></position></parameters><actions><track><row>
  <action><id>H1</id><action_type>DE_ACTION_AUDIO</action_type><parameters><audio_id>A2</audio_id><tag_id>Bird</tag_id></parameters></action>
</row></track></actions></event>
<event><event_type>DE_EVENT_TOUCH_360_SCENE</event_type><action_id>S1</action_id><parameters><position><x>-0.5</x><y>0</y></position></parameters><actions><track><row>
  <action><id>H2</id><action_type>DE_ACTION_2D_IMAGE</action_type><parameters><image_id>I2</image_id><tag_id>Map</tag_id></parameters></action>
</row></track></actions></event>
</events></config>";

        string PanoramaBook(string config)
        {
            return Book("pano", "PanoramaBookMode", ("others/config.xml", Encoding.UTF8.GetBytes(config)),
                ("others/room.png", new Texture2D(64, 32).EncodeToPNG()), ("others/map.png", new Texture2D(8, 6).EncodeToPNG()),
                ("others/bgm.wav", TestScene.Wav(3f)), ("others/bird.wav", TestScene.Wav(1f)));
        }

        static Transform Hotspot(string name)
        {
            return GameObject.Find("PointParent").GetComponentsInChildren<Transform>().First(t => t.name == name);
        }

        // V1: the host opens a panorama book: the sphere shows the start scene's picture and music, its hotspots wait
        // around the viewer, the glasses view counts down; turning the phone onto a hotspot for a second opens it.
        [Fact]
        public void APanoramaBookShowsItsSphereAndGazingAtAHotspotPlaysIt()
        {
            Open(PanoramaBook(PanoramaConfig), "pano");
            PlayerLoop.Run(30);
            Transform points = GameObject.Find("PointParent").transform;
            Assert.Equal(64, points.parent.GetComponent<MeshRenderer>().material.mainTexture.width);
            Assert.True(points.parent.GetComponent<AudioSource>().isPlaying);
            Assert.Equal(new[] { "Bird", "Map" }, points.GetComponentsInChildren<TextMesh>().Select(t => t.text).OrderBy(n => n));
            Assert.True(Camera.main.GetComponent<VRGlassesControl>().GlassCameraLeft.enabled);
            Assert.True(TestScene.HostWasAsked("MsgRemoveGameLoadingView"));

            Transform bird = Hotspot("AudioPoint");
            PlayerLoop.Run(160);
            TurnTo(bird.position);
            PlayerLoop.Run(45);
            Assert.True(bird.GetComponent<AudioSource>().isPlaying);
            Assert.False(bird.Find("Biao").GetComponent<MeshRenderer>().enabled);
        }

        // Opening the next hotspot closes the one open before; a picture grows to its own proportions.
        [Fact]
        public void GazingAtAnotherHotspotClosesTheFirstAndAPictureGrowsToItsShape()
        {
            Open(PanoramaBook(PanoramaConfig), "pano");
            PlayerLoop.Run(170);
            Transform bird = Hotspot("AudioPoint"), map = Hotspot("ImagePoint");
            TurnTo(bird.position);
            PlayerLoop.Run(45);
            TurnTo(map.position);
            PlayerLoop.Run(75);
            Assert.False(bird.GetComponent<AudioSource>().isPlaying);
            Assert.True(bird.Find("Biao").GetComponent<MeshRenderer>().enabled);
            Assert.Equal(new Vector3(1f, 0.75f, 1f), map.Find("Show").localScale);
        }

        // A magic-mirror book: its config's one page holds the scene bundle (a blank placeholder bundle here).
        string MirrorBook(bool withScene)
        {
            string config = "<config><mode>MagicMirrorMode</mode><resources><markers><marker><id>P1</id><path>/P1.png</path></marker></markers>" +
                "<models><model><id>M1</id><path>/scene.unity3d</path></model></models></resources><events><event><event_type>DE_EVENT_TRACKED</event_type>" +
                "<marker_id>P1</marker_id><actions><action><id>B1</id><action_type>DE_ACTION_3D_MODEL</action_type><parameters><model_id>M1</model_id>" +
                "</parameters></action></actions></event></events></config>";
            string root = withScene ? Book("mirror", "MagicMirrorMode", ("scene5x_android.unity3d", Encoding.ASCII.GetBytes("UnityFS\0 safari scene"))) : Book("mirror", "MagicMirrorMode");
            File.WriteAllText(Path.Combine(root, "mirror", "config.xml"), config);
            return root;
        }

        // V4: the host opens a magic-mirror book: its scene is loaded, the gyroscope drives the view, the glasses view
        // counts down under the top UI; Back tears it down and tells the host.
        [Fact]
        public void AMagicMirrorBookLoadsItsSceneIntoTheGlassesViewAndBackTellsTheHost()
        {
            Open(MirrorBook(true), "mirror");
            PlayerLoop.Run(20);
            MagicMirrorBookControl mirror = GameObject.Find("MagicMirrorBook").GetComponent<MagicMirrorBookControl>();
            GameObject cam = GameObject.Find("Main Camera");
            Assert.NotNull(mirror.getMagicMirrorGameObject);
            Assert.True(cam.GetComponent<GyroGameUpdate>().enabled);
            Assert.True(cam.GetComponent<VRGlassesControl>().GlassCameraLeft.enabled);
            Assert.NotNull(GameObject.Find("MagicTopUI"));
            Assert.True(TestScene.HostWasAsked("MsgRemoveGameLoadingView"));

            Program.Execute("send Game ResetParameterWhenBack");
            PlayerLoop.Run(5);
            Assert.Null(mirror.getMagicMirrorGameObject);
            Assert.Null(GameObject.Find("MagicTopUI"));
            Assert.True(TestScene.HostWasAsked("MsgUnityBackOk"));
        }

        // Without its scene bundle the book only takes the loading view away.
        [Fact]
        public void AMagicMirrorBookWithoutItsSceneOnlyRemovesTheLoadingView()
        {
            Open(MirrorBook(false), "mirror");
            PlayerLoop.Run(20);
            Assert.True(TestScene.HostWasAsked("MsgRemoveTrainMarkerLoading"));
            Assert.Null(GameObject.Find("MagicMirrorBook").GetComponent<MagicMirrorBookControl>().getMagicMirrorGameObject);
            Assert.Null(GameObject.Find("MagicTopUI"));
        }

        // V7: the panorama photo viewer's scene ("Panorama": PhotoPlayer with its camera, UIControl) loads the picture,
        // the music and a sound spot as UIControl.LoadImg does; gazing at the spot for a second plays it, a tap splits
        // the view for glasses.
        [Fact]
        public void ThePhotoViewerPlaysASoundSpotGazedAtAndATapSplitsTheView()
        {
            string root = Book("A1BE7B838B3E4FB7A52114D31F41178E", "CustomBooksMode", ("others/qiantai.png", new Texture2D(64, 32).EncodeToPNG()),
                ("others/P071_A1_1.wav", TestScene.Wav(3f)), ("others/bird.wav", TestScene.Wav(3f)));
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", root);
            TestScene.Fresh();
            GameObject first = new GameObject("PanoFirstCamera");
            first.AddComponent<Camera>();
            first.SetActive(false);
            GameObject scene = new GameObject("Panorama");
            PhotoPlayer photo = scene.AddComponent<PhotoPlayer>();
            photo._pFirstCameraPrefab = first;
            photo._fFOV = 60f;
            scene.AddComponent<UIControl>();
            string others = root + "/A1BE7B838B3E4FB7A52114D31F41178E/others/";
            photo.init();
            photo.create(others + "qiantai.png");
            photo.setBGM(others + "P071_A1_1.wav");
            photo.addAudioObject("x^0.5^x|y^0^y|file^bird.wav^file|scale^1^scale");
            photo.setPointLightIntensity("5");
            PlayerLoop.Run(3);
            Assert.Equal(64, GameObject.Find("PanoSphere").GetComponent<Renderer>().material.mainTexture.width);
            Assert.True(GameObject.Find("PanoSphere").GetComponent<AudioSource>().isPlaying);

            AudioSource spot = GameObject.Find("PanoAudioObject").GetComponent<AudioSource>();
            Quaternion look = Quaternion.Inverse(Quaternion.Euler(90f, 0f, 0f)) * Quaternion.LookRotation(spot.transform.position);
            Input.gyro.attitude = new Quaternion(look.x, look.y, -look.z, -look.w);
            PlayerLoop.Run(15);
            Assert.False(spot.isPlaying);
            PlayerLoop.Run(20);
            Assert.True(spot.isPlaying);

            Program.Execute("tap 100 100");
            Assert.True(GameObject.Find("PanoSecondCamera").activeSelf);
            Assert.Equal(new Rect(0f, 0f, 0.5f, 1f), GameObject.Find("PanoFirstCamera").GetComponent<Camera>().rect);
        }

        [Fact]
        public void GazingAtAnAnimalFliesTheCameraToItNarratesAndReturnsToTheCar()
        {
            MagicGlassRayDetection gaze = VrScene();
            Safari s = BuildSafari(gaze);
            Transform cam = gaze.transform;
            Assert.Equal(new Vector3(0f, 1.5f, 0f), cam.position);

            PlayerLoop.Run(60);
            Assert.True(s.Narration.isPlaying);
            Assert.Equal(15f, cam.position.z, 1);
            Assert.Equal(ChoosenState.CanNotChoosen, gaze.MyChoosenState);

            PlayerLoop.Run(90);
            Assert.Equal(1.5f, cam.position.y, 1);
            Assert.Equal(0f, cam.position.z, 1);
            Assert.Equal("CameraTrackObjParent", cam.parent.name);
            Assert.NotEqual(ChoosenState.CanNotChoosen, gaze.MyChoosenState);
        }

        // A safety-quiz scene as a safety package's bundle holds it: a wrong, a correct and an exit answer ahead of
        // the camera, the black backdrop and the wrong-answer pages, the wrong-answer scene's animation.
        class Quiz
        {
            public SecuritySystem_v1 System;
            public GameObject Wrong, Exit;
            public Animation Scene;
            public Texture2D[] WrongPages = { new Texture2D(2, 2), new Texture2D(2, 2) };
        }

        static SecurityModelUI Plane(string name, Transform parent, Vector3 position)
        {
            GameObject go = Node(name, parent, position);
            go.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 0.1f);
            MeshRenderer r = go.AddComponent<MeshRenderer>();
            r.material = new Material(Shader.Find("Unlit/Transparent")) { color = new Color(1f, 1f, 1f, 0f) };
            return new SecurityModelUI { SecurityUIObj = go, MeshRenderer = r, ToHighestAlphaSpeed = 0.25f, ToLowestAlphaSpeed = 0.25f, ChangeTextureTime = 1f };
        }

        static Quiz BuildQuiz()
        {
            Quiz q = new Quiz();
            GameObject root = Node("SafetyPackage", null, Vector3.zero);
            Transform ui = Node("SecurityUI", root.transform, Vector3.zero).transform;
            GameObject systemObject = Node("SecuritySystem", root.transform, Vector3.zero);
            GameObject track = Node("CameraTrackObjParent", root.transform, Vector3.zero);
            track.AddComponent<TrackObj>();
            TweenRotation orbit = track.AddComponent<TweenRotation>();
            orbit.to = new Vector3(0f, 360f, 0f);
            orbit.duration = 30f;
            orbit.enabled = false;
            q.System = systemObject.AddComponent<SecuritySystem_v1>();
            SecurityModelUI wrong = Plane("WrongAnswer", ui, new Vector3(-3f, 0f, 10f));
            SecurityModelUI exit = Plane("ExitAnswer", ui, new Vector3(3f, 0f, 10f));
            q.System.ChooseUIs = new[] { wrong, exit };
            q.System.BlackUI = Plane("Black", root.transform, new Vector3(0f, 0f, -50f));
            q.System.WrongUI = Plane("WrongPages", root.transform, new Vector3(0f, 0f, -50f));
            q.System.WrongUI.ReturnEvent = true;
            q.System.WrongUI.ChangeTextureList = q.WrongPages;
            q.System.CorrectUI = q.System.FinalUI = q.System.ReplayUI = q.System.ExitUI = q.System.ChooseBackUI = Plane("Unused", root.transform, new Vector3(0f, 0f, -50f));
            q.Wrong = wrong.SecurityUIObj;
            q.Exit = exit.SecurityUIObj;
            q.Wrong.AddComponent<SecurityChooseUI_v1>().IsPlayWrongUI = true;
            q.Exit.AddComponent<SecurityChooseUI_v1>().IsExitUI = true;
            foreach (SecurityChooseUI_v1 c in root.GetComponentsInChildren<SecurityChooseUI_v1>()) c.SecuritySystem_v1 = q.System;

            q.Scene = Node("Scene", root.transform, new Vector3(0f, 0f, 30f)).AddComponent<Animation>();
            q.Scene.AddClip(new AnimationClip { name = "fire", length = 4f }, "fire");
            q.System.SecurityWaitSystem = new[] {
                new SecurityWaitSystem { SecurityStep = SecurityStep.ShowWrongUI, IsEventEndChangeStep = true },
                new SecurityWaitSystem { SecurityStep = SecurityStep.HideWrongUI, IsEventEndChangeStep = true },
            };
            q.System.SecurityModel = new[] { new SecurityModel { SecurityStep = SecurityStep.PlayWrongAni, OnEventStart = true, Ani = q.Scene, AniName = "fire", StopTime = 0.3f, SlowTime = 0.2f } };
            q.System.CameraTrackObjParent = track.transform;
            q.System.CameraTempObjParent = root.transform;
            q.System.SecurityTrackObj = q.Scene.transform;
            return q;
        }

        // Look straight at a point from the camera's place.
        static void Look(MagicGlassRayDetection gaze, Vector3 at)
        {
            gaze.transform.rotation = Quaternion.LookRotation(at - gaze.transform.position);
        }

        [Fact]
        public void AWrongAnswerShowsItsPagesThenItsSceneInSlowMotionWithTheCameraCircling()
        {
            MagicGlassRayDetection gaze = VrScene();
            gaze.transform.position = Vector3.zero;
            gaze.enabled = true;
            gaze.SetModelType(ModelType.normalBook);
            Quiz q = BuildQuiz();
            gaze.GetComponent<VRGlassesControl>().ChooseVRCamera();
            q.System.SecurityStep = SecurityStep.ShowChooseUI;
            PlayerLoop.Run(5);
            Assert.Equal(1f, q.Wrong.GetComponent<MeshRenderer>().material.color.a, 2);

            Look(gaze, q.Wrong.transform.position);
            PlayerLoop.Run(45);
            Assert.Equal(SecurityStep.RunWrongUI, q.System.SecurityStep);
            Assert.Equal(0f, q.Wrong.GetComponent<MeshRenderer>().material.color.a, 2);
            Assert.Equal(1f, q.System.WrongUI.MeshRenderer.material.color.a, 2);
            Assert.Contains(q.System.WrongUI.MeshRenderer.material.mainTexture, q.WrongPages);

            PlayerLoop.Run(60);
            Assert.Equal(SecurityStep.PlayWrongAni, q.System.SecurityStep);
            Assert.True(q.Scene.isPlaying);
            Assert.Equal(0.1f, q.Scene["fire"].speed, 3);
            PlayerLoop.Run(70);
            Assert.Equal(0f, q.Scene["fire"].speed);
            Assert.True(q.System.CameraTrackObjParent.GetComponent<TweenRotation>().enabled);
        }

        [Fact]
        public void TheHostSwitchesBetweenPhoneAndGlassesViewWithACountdownThenTheCrosshair()
        {
            MagicGlassRayDetection gaze = VrScene();
            VRGlassesControl glasses = gaze.GetComponent<VRGlassesControl>();
            gaze.enabled = true;
            Program.Execute("send \"Main Camera\" MsgChangeToGlassMode");
            Assert.True(glasses.GlassCameraLeft.enabled && glasses.GlassCameraRight.enabled);
            Assert.False(glasses.SonCamera.enabled);
            Assert.True(GameObject.Find("GlassCountdown").activeSelf);
            Assert.True(PanoramaBookControl.isGlassMode);

            PlayerLoop.Run(160);
            Assert.Null(GameObject.Find("GlassCountdown"));
            Assert.NotNull(GameObject.Find("SightLeft"));
            Assert.NotEqual(ChoosenState.CanNotChoosen, gaze.MyChoosenState);

            Program.Execute("send \"Main Camera\" MsgChangeToNormalMode");
            PlayerLoop.Run(2);
            Assert.True(glasses.SonCamera.enabled);
            Assert.False(glasses.GlassCameraLeft.enabled);
            Assert.NotNull(GameObject.Find("Sight"));
            Assert.False(PanoramaBookControl.isGlassMode);
        }

        [Fact]
        public void OpeningAModelHotspotUnlocksItOnceAndTheHostsListCountsAsUnlocked()
        {
            VrScene();
            PanoramaBookControl panorama = GameObject.Find("PanoramaBook").GetComponent<PanoramaBookControl>();
            panorama.getAllLockedBtnList("{\"unlcokBtn\":[\"fire.5x_android.unity3d\"]}");
            Assert.True(panorama.checkIfUnLocked("fire.5x_android.unity3d"));
            Assert.False(panorama.checkIfUnLocked("flood.5x_android.unity3d"));

            panorama.addUnLockedBtnToList("fire.5x_android.unity3d");
            Assert.False(TestScene.HostWasAsked("MsgWirteSecurityBookLockBtnName"));
            panorama.addUnLockedBtnToList("flood.5x_android.unity3d");
            panorama.addUnLockedBtnToList("flood.5x_android.unity3d");
            Assert.Single(TestScene.HostCalls, c => c.Contains("MsgWirteSecurityBookLockBtnName(") && c.Contains("flood"));
            Assert.True(panorama.checkIfUnLocked("flood.5x_android.unity3d"));
        }
    }
}
