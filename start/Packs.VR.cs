// The VR books' packs: the safety quiz that a panorama book's model hotspot loads, and the scenes of the magic-mirror
// books, one per safari version (MagicModelSystem, MagicModelSystem_v1) and the trial edition with its tutorial.
using UnityEngine;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        public static void BuildVRPacks()
        {
            AssetBundle.AddBundle("firesafety5x_android.unity3d", VrQuizPack());
            AssetBundle.AddBundle("safari5x_android.unity3d", VrSafariPack());
            AssetBundle.AddBundle("safarinew5x_android.unity3d", VrSafariPack_v1(false));
            AssetBundle.AddBundle("safaritrial5x_android.unity3d", VrSafariPack_v1(true));
        }

        // The fire-safety quiz, round the panorama camera's place (0, 25, 0): four answers (wrong, correct, summary, exit)
        // that the quiz spreads round the viewer, the replay button below them, the pages each answer shows over a black
        // backdrop, and the kitchen ahead, whose pan catches fire in slow motion for the wrong answer while the camera
        // circles it, and whose lid goes on for the right one.
        static GameObject VrQuizPack()
        {
            Vector3 eye = new Vector3(0f, 25f, 0f);
            GameObject root = GameObject.CreatePrefab("FireSafety");
            VrPackSound(root.transform, "BGM", 20f).loop = true;
            VrChild(root.transform, "OtherSettings").AddComponent<MagicGlassOtherSettings>();
            Transform rig = VrPackRig(root.transform, UITweener.Style.Once);
            rig.position = eye;

            Transform kitchen = VrChild(root.transform, "Kitchen").transform;
            kitchen.position = eye + new Vector3(0f, -1f, 12f);
            Animation scene = VrPackAnimation(kitchen.gameObject, "fire", 4f, false);
            scene.AddClip(new AnimationClip { name = "lid", length = 3f }, "lid");

            GameObject systemObject = VrChild(root.transform, "SecuritySystem");
            SecuritySystem_v1 system = systemObject.AddComponent<SecuritySystem_v1>();
            // After the burning pan has stood still and the camera has gone round it, the scene plays on to its end.
            Animation resume = VrPackAnimation(systemObject, "resume", 13f, false);
            resume.GetClip("resume").AddEvent(new AnimationEvent { functionName = "ChangeisDoAccelerateAni", time = 13f });
            AudioSource summary = VrPackSound(systemObject.transform, "Summary", 1f);

            Transform ui = VrChild(root.transform, "SecurityUI").transform;
            ui.position = eye;
            SecurityModelUI wrong = VrPackAnswer(ui, "Wrong", system), correct = VrPackAnswer(ui, "Correct", system);
            SecurityModelUI final = VrPackAnswer(ui, "Final", system), exit = VrPackAnswer(ui, "Exit", system);
            wrong.SecurityUIObj.GetComponent<SecurityChooseUI_v1>().IsPlayWrongUI = true;
            correct.SecurityUIObj.GetComponent<SecurityChooseUI_v1>().IsPlayCorrectUI = true;
            final.SecurityUIObj.GetComponent<SecurityChooseUI_v1>().IsPlayFinalUI = true;
            exit.SecurityUIObj.GetComponent<SecurityChooseUI_v1>().IsExitUI = true;
            ChangeFinalAudio finalAudio = final.SecurityUIObj.AddComponent<ChangeFinalAudio>();
            finalAudio.audioFinal = AudioClip.Create("summary", 44100 * 13 / 2, 1, 44100, false);
            finalAudio.audioSource = summary;
            system.ChooseUIs = new[] { wrong, correct, final, exit };
            system.ExitUI = VrPackPlane(exit.SecurityUIObj.transform.GetChild(0).gameObject);

            // The replay button stays in view (the quiz only fades it down, to its own alpha).
            SecurityModelUI replay = VrPackAnswer(ui, "Replay", system);
            replay.SecurityUIObj.GetComponent<SecurityChooseUI_v1>().IsReplayUI = true;
            replay.SecurityUIObj.transform.GetChild(0).localPosition = new Vector3(0f, -4f, 10f);
            replay.MeshRenderer.sharedMaterial.color = Color.white;
            replay.LowestAlpha = 1f;
            replay.ReturnEvent = true;
            system.ReplayUI = replay;
            system.ChooseBackUI = VrPackPlane(replay.MeshRenderer.gameObject);
            system.ChooseBackUI.LowestAlpha = 1f;

            // The backdrop behind the answers darkens the kitchen by half.
            system.BlackUI = VrPackPlane(VrPackPage(ui, "Black", 14f, new Vector3(40f, 30f, 1f)));
            system.BlackUI.ToLowestAlphaSpeed = 0.2f;
            system.BlackUI.HighestAlpha = 0.5f;
            system.WrongUI = VrPackPages(ui, "WrongPages", 2, 3f);
            system.CorrectUI = VrPackPages(ui, "CorrectPages", 2, 3f);
            system.FinalUI = VrPackPages(ui, "SummaryPages", 13, 0f);
            system.FinalUI.ChangeTextureList = new Texture[13];
            system.FinalUI.ChangeTextureSpeed = 15;

            system.CameraTrackObjParent = rig.Find("CameraTrackObjParent");
            system.CameraTempObjParent = rig.Find("CameraTempObjParent");
            system.SecurityTrackObj = kitchen;
            system.SecurityWaitSystem = new[] {
                VrPackStep(SecurityStep.ShowWrongUI, 0f), VrPackStep(SecurityStep.HideWrongUI, 0f), VrPackStep(SecurityStep.PlayWrongAni, 1f),
                VrPackStep(SecurityStep.ShowCorrectUI, 0f), VrPackStep(SecurityStep.HideCorrectUI, 0f), VrPackStep(SecurityStep.PlayCorrectAni, 1f),
                VrPackStep(SecurityStep.ShowFinalUI, 0f), VrPackStep(SecurityStep.HideFinalUI, 0f),
            };
            system.SecurityModel = new[] {
                new SecurityModel { SecurityStep = SecurityStep.PlayWrongAni, OnEventStart = true, Ani = resume, AniName = "resume" },
                new SecurityModel { SecurityStep = SecurityStep.PlayWrongAni, OnEventStart = true, Ani = scene, AniName = "fire", StopTime = 2f, SlowTime = 0.5f },
                new SecurityModel { SecurityStep = SecurityStep.PlayCorrectAni, OnEventStart = true, Ani = scene, AniName = "lid" },
            };
            system.SecurityAudio = new[] { new SecurityAudio { SecurityStep = SecurityStep.ShowFinalUI, OnEventStart = true, IsUseWaitTime = true, AudioSource = summary } };
            return root;
        }

        // An answer: a pivot at the viewer, which the quiz turns to its place round him, with its plane ahead.
        static SecurityModelUI VrPackAnswer(Transform ui, string name, SecuritySystem_v1 system)
        {
            GameObject pivot = VrChild(ui, name);
            pivot.AddComponent<SecurityChooseUI_v1>().SecuritySystem_v1 = system;
            GameObject plane = VrPackPage(pivot.transform, "Plane", 10f, new Vector3(3f, 2f, 1f));
            plane.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0.1f);
            SecurityModelUI face = VrPackPlane(plane);
            face.SecurityUIObj = pivot;
            return face;
        }

        // Pages shown one after another ahead of the viewer, for a time.
        static SecurityModelUI VrPackPages(Transform ui, string name, int count, float time)
        {
            SecurityModelUI pages = VrPackPlane(VrPackPage(ui, name, 9f, new Vector3(6f, 4f, 1f)));
            pages.ChangeTextureList = new Texture[count];
            for (int i = 0; i < count; i++) pages.ChangeTextureList[i] = new Texture2D(4, 3) { name = name + (i + 1) };
            pages.ChangeTextureSpeed = 45;
            pages.ChangeTextureTime = time;
            pages.ReturnEvent = true;
            return pages;
        }

        // A see-through plane at a distance ahead.
        static GameObject VrPackPage(Transform parent, string name, float distance, Vector3 scale)
        {
            GameObject plane = VrChild(parent, name);
            plane.transform.localPosition = new Vector3(0f, 0f, distance);
            plane.transform.localScale = scale;
            plane.AddComponent<MeshFilter>();
            plane.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Transparent")) { color = new Color(1f, 1f, 1f, 0f) };
            return plane;
        }

        // How the quiz fades a plane: a quarter of the way each step.
        static SecurityModelUI VrPackPlane(GameObject plane)
        {
            return new SecurityModelUI { SecurityUIObj = plane, MeshRenderer = plane.GetComponent<MeshRenderer>(), ToHighestAlphaSpeed = 0.25f, ToLowestAlphaSpeed = 0.25f };
        }

        // A step that goes on to the next when its fade or scene has ended.
        static SecurityWaitSystem VrPackStep(SecurityStep step, float wait)
        {
            return new SecurityWaitSystem { SecurityStep = step, IsEventEndChangeStep = true, EventEndWaitTime = wait };
        }

        // The camera rig under a scene's root: the parent the camera rides on (it follows a target and circles it) and
        // the parent that keeps the camera's place while it flies. Both are turned as the gyro script turns the camera's
        // own parent, so that the phone's attitude gives the same view on the rig; circling turns them round the upright.
        static Transform VrPackRig(Transform root, UITweener.Style circling)
        {
            Vector3 gyroFrame = new Vector3(90f, 90f, 0f);
            Transform rig = VrChild(root, "CameraObjParent").transform;
            GameObject track = VrChild(rig, "CameraTrackObjParent");
            track.transform.localEulerAngles = gyroFrame;
            track.AddComponent<TrackObj>();
            TweenRotation orbit = track.AddComponent<TweenRotation>();
            orbit.from = gyroFrame;
            orbit.to = gyroFrame + new Vector3(0f, 360f, 0f);
            orbit.duration = 6f;
            orbit.style = circling;
            orbit.enabled = false;
            VrChild(rig, "CameraTempObjParent").transform.localEulerAngles = gyroFrame;
            return rig;
        }

        static AudioSource VrPackSound(Transform parent, string name, float seconds)
        {
            AudioSource source = VrChild(parent, name).AddComponent<AudioSource>();
            source.clip = AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
            source.playOnAwake = false;
            return source;
        }

        static Animation VrPackAnimation(GameObject go, string clip, float length, bool loop)
        {
            Animation animation = VrNeed<Animation>(go);
            animation.playAutomatically = false;
            animation.AddClip(new AnimationClip { name = clip, length = length, wrapMode = loop ? WrapMode.Loop : WrapMode.Once }, clip);
            return animation;
        }

        // What both safari versions show: from the seat of car A, its bonnet ahead, car C parked to the right, a lion to
        // the left ahead (its head turned to car A, its sign to the viewer), and the waterhole on car A's way, where the
        // guide speaks as the car passes. The scripts take the camera to have arrived when its position reads as the
        // target's to two decimals; no place the camera goes to lies on an axis, where a rounding error can read "-0.00".
        class VrSafari
        {
            public GameObject Root, List, CarA, CarC, Lion, Guide, Waterhole;
            public Transform Rig, Track;
            public CameraPathBezierAnimator PathA, PathC;
            public AudioSource Narration;
        }

        static VrSafari VrSafariScene(string name, bool trial)
        {
            VrSafari s = new VrSafari();
            s.Root = GameObject.CreatePrefab(name);
            GameObject settings = VrChild(s.Root.transform, "OtherSettings");
            if (trial)
            {
                // The trial edition's tutorial: the guide's lines, each a sound of its own.
                GameObject tutorial = VrChild(settings.transform, "IsTiYanBan");
                foreach (string line in new[] { "rotateyourphone", "putyourphoneintomagicglass", "fireagain", "fireanimalwitharrow", "animalyoulike", "itsgoodonbegin" })
                    VrPackSound(tutorial.transform, line, 3f);
            }
            s.Rig = VrPackRig(s.Root.transform, UITweener.Style.Loop);
            s.Track = s.Rig.Find("CameraTrackObjParent");
            s.List = VrChild(s.Root.transform, "AnimalList");

            s.CarA = VrSafariCar(s, "CarA", new Vector3(-2f, 0f, -4f), new Vector3(-2f, 0f, 36f), out s.PathA);
            s.CarA.AddComponent<Rigidbody>().isKinematic = true;
            s.CarC = VrSafariCar(s, "CarC", new Vector3(10f, 0f, -4f), new Vector3(10f, 0f, 36f), out s.PathC);

            s.Lion = VrChild(s.List.transform, "Lion");
            s.Lion.transform.position = new Vector3(-10f, 0f, 16f);
            VrPackAnimation(s.Lion, "idle", 2f, true);
            VrPackAnimation(s.Lion, "roar", 2f, false);
            s.Narration = VrPackSound(s.Lion.transform, "Narration", 4f);
            VrChild(s.Lion.transform, "Collider0").AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 3f);
            s.Lion.transform.Find("Collider0").localPosition = new Vector3(0f, 1f, 0f);
            VrChild(s.Lion.transform, "LionCamera").transform.localPosition = new Vector3(0f, 1.5f, 0f);
            GameObject head = VrChild(s.Lion.transform, "Head");
            head.transform.localPosition = new Vector3(0f, 1.5f, 1.5f);
            head.AddComponent<ObjLookAtObj>().LookAtObj = s.CarA.transform.Find("CarCamera");
            GameObject sign = VrChild(s.Lion.transform, "Sign");
            sign.transform.localPosition = new Vector3(0f, 3f, 0f);
            sign.AddComponent<MagicLookAtCamera>();
            sign.AddComponent<TextMesh>().text = "Lion";

            s.Waterhole = VrChild(s.Root.transform, "Waterhole");
            s.Waterhole.transform.position = new Vector3(-2f, 0.2f, 21f);
            BoxCollider zone = s.Waterhole.AddComponent<BoxCollider>();
            zone.size = new Vector3(6f, 0.4f, 2f);
            zone.isTrigger = true;
            s.Guide = VrPackSound(s.Waterhole.transform, "Guide", 3f).gameObject;
            return s;
        }

        // A car on its path: the seat the camera rides (CarCamera), its bonnet to gaze at (Collider0), its body's
        // animations (standing, driving) and its wheels, which roll when the car is gazed at.
        static GameObject VrSafariCar(VrSafari s, string name, Vector3 from, Vector3 to, out CameraPathBezierAnimator path)
        {
            GameObject car = VrChild(s.List.transform, name);
            car.transform.position = from;
            VrPackAnimation(car, "idle", 2f, true);
            VrPackAnimation(car, "drive", 1f, true);
            VrChild(car.transform, "CarCamera").transform.localPosition = new Vector3(0f, 1.5f, 0f);
            GameObject bonnet = VrChild(car.transform, "Collider0");
            bonnet.transform.localPosition = new Vector3(0f, 0.5f, 2.5f);
            bonnet.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 1.5f);
            GameObject wheels = VrChild(car.transform, "Wheels");
            AniPlayCtrl roll = wheels.AddComponent<AniPlayCtrl>();
            roll.Ani = VrPackAnimation(wheels, "roll", 1f, true);
            roll.AniName = "roll";

            GameObject way = VrChild(s.Root.transform, name + "Path");
            VrChild(way.transform, "P0").transform.position = from;
            VrChild(way.transform, "P1").transform.position = to;
            path = way.AddComponent<CameraPathBezierAnimator>();
            path.animationObject = car.transform;
            path.mode = CameraPathBezierAnimator.AnimationModes.Once;
            return car;
        }

        // The safari of MagicModelSystem: the camera starts in car A.
        static GameObject VrSafariPack()
        {
            VrSafari s = VrSafariScene("Safari", false);
            s.Root.transform.Find("OtherSettings").gameObject.AddComponent<MagicGlassOtherSettings>();
            MagicModelSystem carA = VrSafariSystem(s.CarA, s.PathA), carC = VrSafariSystem(s.CarC, s.PathC);
            carA.AnimalSystem.IsFirstCamera = true;
            carA.TimeDelayEventSystem = new[] { new TimeDelayEventSystem { TimeDelayEventSystemName = TimeDelayEventSystemName.PlayAudio, PlayAudio = new[] { s.Guide.GetComponent<AudioSource>() }, OnFinishEvent = new int[0] } };
            MagicModelSystem lion = VrSafariSystem(s.Lion, null);
            lion.AnimationSystem.EventAniName = "roar";
            lion.AnimationSystem.TeachAudio = s.Narration;
            lion.RotateAroundSystem.Radius = 5f;
            lion.RotateAroundSystem.RotateAroundTime = 6f;
            lion.RotateAroundSystem.RotateAroundCirle = 6f;

            MagicModelSystemControl control = s.List.AddComponent<MagicModelSystemControl>();
            control.MagicModelSystemList = new[] { carA, carC, lion };
            control.LastCar = s.CarA;
            s.List.AddComponent<CarCtrl>().LastCar = s.CarA;
            MagicModelTrigger trigger = s.Waterhole.AddComponent<MagicModelTrigger>();
            trigger.TriggerEventSystem = new[] { new TriggerEventSystem { EventObj = s.CarA, EventCondition = TriggerEventCondition.OnTriggerEnter } };
            return s.Root;
        }

        // A car (with its path) or an animal: where the camera goes to see it, its animations.
        static MagicModelSystem VrSafariSystem(GameObject go, CameraPathBezierAnimator path)
        {
            MagicModelSystem system = go.AddComponent<MagicModelSystem>();
            system.AnimalSystem.IsCar = path != null;
            system.PathSystem.Path = path;
            system.PathSystem.CameraTrackObj = (go.transform.Find("CarCamera") ?? go.transform.Find("LionCamera")).gameObject;
            system.PathSystem.IsCanMove = system.PathSystem.IsCanPause = path != null;
            AnimationSystem a = system.AnimationSystem;
            a.Model = go.GetComponent<Animation>();
            a.IdelAniName = "idle";
            a.EventAniName = "drive";
            system.RotateAroundSystem.Radius = 0f;
            return system;
        }

        // The safari of MagicModelSystem_v1, with the sky that follows the camera and, as the camera boards car C, the
        // view that turns to the way car C drives; the trial edition adds the tutorial.
        static GameObject VrSafariPack_v1(bool trial)
        {
            VrSafari s = VrSafariScene(trial ? "SafariTrial" : "SafariNew", trial);
            s.Root.transform.Find("OtherSettings").gameObject.AddComponent<MagicGlassOtherSettings_v1>();
            VrChild(s.Rig, "Sky").AddComponent<GameObjectTrackMainCamera>();
            ChangeRotateToTransform turn = s.Track.gameObject.AddComponent<ChangeRotateToTransform>();
            turn.Target = s.CarC.transform.Find("CarCamera");
            turn.Target.localEulerAngles = new Vector3(90f, 90f, 0f);
            turn.enabled = false;

            MagicModelSystem_v1 carA = VrSafariSystem_v1(s.CarA, s.PathA), carC = VrSafariSystem_v1(s.CarC, s.PathC);
            carA.AnimalSystem_v1.IsFirstCamera = true;
            carA.TimeDelayEventSystem_v1 = new[] { new TimeDelayEventSystem_v1 { TimeDelayEventSystemName_v1 = TimeDelayEventSystemName_v1.PlayAudio, PlayAudio = new[] { s.Guide.GetComponent<AudioSource>() }, OnFinishEvent = new int[0] } };
            carC.TimeDelayEventSystem_v1 = new[] { new TimeDelayEventSystem_v1 { IsTriggerOnCollider = true, TimeDelayEventSystemName_v1 = TimeDelayEventSystemName_v1.ChangeFeiChuanRotation, ChangeFeiChuanRotationObj = s.Track.gameObject, OnFinishEvent = new int[0] } };
            MagicModelSystem_v1 lion = VrSafariSystem_v1(s.Lion, null);
            lion.AnimationSystem_v1.EventAniName = "roar";
            lion.AnimationSystem_v1.TeachAudio = s.Narration;
            lion.RotateAroundSystem_v1.Radius = 5f;
            lion.RotateAroundSystem_v1.RotateAroundTime = 6f;
            lion.RotateAroundSystem_v1.RotateAroundCirle = 6f;

            MagicModelSystemControl_v1 control = s.List.AddComponent<MagicModelSystemControl_v1>();
            control.MagicModelSystemList = new[] { carA, carC, lion };
            control.LastCar = s.CarA;
            s.List.AddComponent<CarCtrl>().LastCar = s.CarA;
            MagicModelTrigger_v1 trigger = s.Waterhole.AddComponent<MagicModelTrigger_v1>();
            trigger.TriggerEventSystem_v1 = new[] { new TriggerEventSystem_v1 { EventObj = s.CarA, EventCondition = TriggerEventCondition_v1.OnTriggerEnter } };
            return s.Root;
        }

        static MagicModelSystem_v1 VrSafariSystem_v1(GameObject go, CameraPathBezierAnimator path)
        {
            MagicModelSystem_v1 system = go.AddComponent<MagicModelSystem_v1>();
            system.AnimalSystem_v1.IsCar = path != null;
            system.PathSystem_v1.Path = path;
            system.PathSystem_v1.CameraTrackObj = (go.transform.Find("CarCamera") ?? go.transform.Find("LionCamera")).gameObject;
            system.PathSystem_v1.IsCanMove = system.PathSystem_v1.IsCanPause = path != null;
            AnimationSystem_v1 a = system.AnimationSystem_v1;
            a.Model = go.GetComponent<Animation>();
            a.IdelAniName = "idle";
            a.EventAniName = "drive";
            system.RotateAroundSystem_v1.Radius = 0f;
            return system;
        }
    }
}
