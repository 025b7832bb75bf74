using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using DreamBookStart;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Scene")]
    public class VrTests
    {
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
            gaze.gameObject.SendMessage("MsgChangeToGlassMode");
            PlayerLoop.Run(1);
            Assert.True(glasses.GlassCameraLeft.enabled && glasses.GlassCameraRight.enabled);
            Assert.False(glasses.SonCamera.enabled);
            Assert.True(GameObject.Find("GlassCountdown").activeSelf);
            Assert.True(PanoramaBookControl.isGlassMode);

            PlayerLoop.Run(160);
            Assert.Null(GameObject.Find("GlassCountdown"));
            Assert.NotNull(GameObject.Find("SightLeft"));
            Assert.NotEqual(ChoosenState.CanNotChoosen, gaze.MyChoosenState);

            gaze.gameObject.SendMessage("MsgChangeToNormalMode");
            PlayerLoop.Run(3);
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
