using System;
using System.IO;
using System.Linq;
using DreamBookStart;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The app part's jobs on a shown model (touch, gestures, 4D, multi-view, ground) and the language, driven as the
    // start drives them: the Android app's messages, the camera, the screen.
    [Collection("Scene")]
    public class AppTests : IDisposable
    {
        /// <summary>
        /// The app root and the system language are process-wide, so their values are kept here and
        /// put back in Dispose; the Scene collection keeps these tests from running at once.
        /// </summary>
        readonly string m_AppRootBefore = Environment.GetEnvironmentVariable("DREAMBOOK_APP_ROOT");
        /// <summary>
        /// A fresh folder per test instance, so no test reads the books or bundles another one
        /// wrote.
        /// </summary>
        readonly string m_Root = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
        readonly SystemLanguage m_LanguageBefore = Application.systemLanguage;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", m_AppRootBefore);
            Application.systemLanguage = m_LanguageBefore;
            // The gyro commands change the input state, and it outlives the test, so it is reset
            // for the next test in the collection.
            Input.gyro.attitude = Quaternion.identity;
            Input.acceleration = new Vector3(0f, 0f, -1f);
            // Clearing the static controller makes the next test build it again from the restored
            // language instead of reusing this one's.
            typeof(LanguageController).GetField("languageController", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // Some tests never write under the root, and Directory.Delete throws on a missing
            // folder, so it is checked first.
            if (Directory.Exists(m_Root)) Directory.Delete(m_Root, true);
        }

        // The book "sample" under the Android app's folder: one page with a model button (B1 → model M1, the start's pack
        // <pack> when given) and a touch event for the model's part "Collider_Wing"; the model's bundle file beside it.
        void WriteBook(string pack)
        {
            string book = Path.Combine(m_Root, "sample");
            Directory.CreateDirectory(Path.Combine(book, "markers"));
            Directory.CreateDirectory(Path.Combine(book, "models"));
            string examples = ExampleBook();
            File.Copy(Path.Combine(examples, "markers", "P1.png"), Path.Combine(book, "markers", "P1.png"));
            // The config's model path and the bundle's file name share this name: pack "Parrot"
            // gives /models/Parrot.fbx and models/Parrot5x_android.unity3d; no pack gives M1.
            string model = pack ?? "M1";
            File.WriteAllText(Path.Combine(book, "config.xml"),
                "<config><mode>CustomBooksMode</mode><template>0</template><resources>" +
                "<markers><marker><id>P1</id><path>/markers/P1.png</path></marker></markers>" +
                "<models><model><id>M1</id><path>/models/" + model + ".fbx</path></model></models></resources><events>" +
                "<event><event_type>DE_EVENT_TRACKED</event_type><marker_id>P1</marker_id><actions><action><id>B1</id>" +
                "<action_type>DE_ACTION_3D_BUTTON</action_type><parameters><position><x>0.3</x><y>0.2</y></position></parameters></action></actions></event>" +
                "<event><event_type>DE_EVENT_TOUCH_BUTTON</event_type><action_id>B1</action_id><actions><action><id>B1A</id>" +
                "<action_type>DE_ACTION_MODEL</action_type><parameters><model_id>M1</model_id></parameters></action></actions></event>" +
                "<event><event_type>DE_EVENT_TOUCH_MODEL</event_type><collider>Collider_Wing</collider><action_id>T1</action_id></event>" +
                "</events></config>");
            File.WriteAllBytes(Path.Combine(book, "models", model + "5x_android.unity3d"), System.Text.Encoding.ASCII.GetBytes("UnityRaw\0" + model + "5x_android.unity3d\0"));
        }
        static string ExampleBook()
        {
            // Walks up from the test binaries to the folder holding Game.sln; if none is found the
            // test fails here, so the tests need the solution's folder around them.
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return Path.Combine(d.FullName, "start", "book", "sample");
            throw new DirectoryNotFoundException("Game.sln");
        }

        void Start()
        {
            // Set before the scene is rebuilt, so the app that Fresh starts reads this test's
            // folder as its root.
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", m_Root);
            TestScene.Fresh();
        }

        // The page is found and its model button tapped: the model comes out of its bundle (the start's pack, if named).
        GameObject ShowModel(string pack)
        {
            // The book is written before Start, so it is already on disk when the app starts.
            WriteBook(pack);
            Start();
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Program.Execute("send Game LoadBookMarker {\"book_id\":\"sample\"}");
            Program.Execute("wait 5");
            Program.Execute("see 0");
            Program.Execute("wait 10");
            // No frames are run after the tap; the loop below runs them one at a time and stops as
            // soon as the model is there.
            Tap(GameObject.Find("modelB1"), 0);
            GameObject model = null;
            // At most 20 frames; a model that takes longer fails the NotNull below.
            for (int i = 0; i < 20 && model == null; i++) { PlayerLoop.Run(1); model = ModelOperate.Instance.modelGameObject; }
            Assert.NotNull(model);
            Program.Execute("wait 10");
            return model;
        }

        static void Tap(GameObject target, int wait = 3)
        {
            Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
            // Invariant formatting keeps the decimal point a '.', so the command reads the same
            // whatever the machine's culture.
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
            PlayerLoop.Run(wait);
        }

        static T Find<T>(GameObject model, string path) where T : Component { return model.transform.Find(path).GetComponent<T>(); }

        // The parrot's tapped wing opens its touch-event group (MHS_TOUCHEVENT): it flaps, feathers fly, it glows and
        // chirps, and the host is told the touch event; the tail's smoke stays off.
        [Fact]
        public void TappingAModelPartPlaysItsAnimationEffectsAndSoundAndTellsTheHost()
        {
            GameObject parrot = ShowModel("Parrot");
            Tap(parrot.transform.Find("Collider_Wing").gameObject);
            Assert.True(parrot.GetComponent<Animation>().IsPlaying("flap"));
            Assert.True(Find<ParticleSystem>(parrot, "Collider_Wing/Feathers").isPlaying);
            Assert.True(Find<Renderer>(parrot, "Collider_Wing/Glow").enabled);
            Assert.True(Find<AudioSource>(parrot, "Collider_Wing/Chirp").isPlaying);
            Assert.False(Find<Renderer>(parrot, "Collider_Tail/Smoke").enabled);
            Assert.Contains("[host] MsgModelColliderTouchEvent(\"T1\", \"Collider_Wing\")", TestScene.HostCalls);
        }

        // The dragon's tapped head roars (ModelAnimationTouchSetting_V103); the roar's events open the fire group
        // (AnimationEventWL_V103: the fire flickers, the lava scrolls, the lights dim), then switch to the sparks.
        [Fact]
        public void AModelsAnimationEventsSwitchItsEffectGroups()
        {
            GameObject dragon = ShowModel("Dragon");
            Tap(dragon.transform.Find("Collider_Head").gameObject);
            Assert.True(dragon.GetComponent<Animation>().IsPlaying("roar"));
            // Seconds are turned into frames: with a frame step of 1/60 s, 0.7 s is 42 frames (the
            // cast truncates).
            PlayerLoop.Run((int)(0.7f / Time.frameStep));
            Renderer fire = Find<Renderer>(dragon, "Fire");
            float alpha = fire.material.GetColor("_Color").a;
            // The alpha is read, then three more frames are run, so a flickering fire shows a
            // different alpha.
            PlayerLoop.Run(3);
            Assert.True(fire.enabled);
            Assert.NotEqual(alpha, fire.material.GetColor("_Color").a);
            Assert.NotEqual(Vector2.zero, Find<Renderer>(dragon, "Lava").material.mainTextureOffset);
            // Compared to three decimal places.
            Assert.Equal(0.3f, Find<Light>(dragon, "Lights/Lamp").intensity, 3);

            // A further 0.6 s, about 1.3 s after the roar began, by when the roar's later event
            // has switched to the sparks.
            PlayerLoop.Run((int)(0.6f / Time.frameStep));
            Assert.False(fire.enabled);
            Assert.True(Find<Renderer>(dragon, "Sparks").enabled);
            Assert.Equal(1f, Find<Light>(dragon, "Lights/Lamp").intensity, 3);
        }

        // The parrot, set to lock when its page is lost, stays in front of the camera, and is back on the page when it returns.
        [Fact]
        public void APlainBooksModelStaysWhenItsPageIsLostAndReturns()
        {
            GameObject model = ShowModel("Parrot");
            Program.Execute("wait 70");   // tracking comes back two seconds after the model loads
            Program.Execute("lose");
            Program.Execute("wait 10");
            // While the page is lost, the model hangs under the camera.
            Assert.Same(Camera.main.transform, model.transform.parent);
            Program.Execute("see 0");
            Program.Execute("wait 10");
            Assert.True(model != null);
            Assert.Equal("LoadModel", model.transform.parent.name);
        }

        // One finger turns the model, two fingers pinched apart make it bigger, pinched together smaller but not below half.
        [Fact]
        public void DraggingTurnsTheModelAndPinchingScalesItWithinItsLimits()
        {
            Transform model = ShowModel(null).transform;
            Quaternion turned = model.rotation;
            // One finger from (100, 300) to (300, 300) over 20 frames.
            Program.Execute("drag 100 300 300 300 20");
            PlayerLoop.Run(3);
            Assert.NotEqual(turned, model.rotation);

            // Two fingers, each with its start and end: (300, 400) to (200, 400) and (340, 400) to
            // (440, 400), so their gap grows from 40 to 240 pixels.
            Program.Execute("drag 300 400 200 400 340 400 440 400 10");
            PlayerLoop.Run(2);
            float bigger = model.localScale.x;
            Assert.True(bigger > 1f);

            // The gap shrinks from 600 to 20 pixels, far more than half, so the scale should stop
            // at its lower limit; InRange includes 0.5.
            Program.Execute("drag 0 400 290 400 600 400 310 400 30");
            PlayerLoop.Run(2);
            Assert.InRange(model.localScale.x, 0.5f, 0.99f);
        }

        // A 4D item (the phone held up): two fingers moved together carry the model; off the screen's left
        // edge, the left arrow points to it.
        [Fact]
        public void TwoFingersMoveTheModelAndAnArrowPointsToItOffScreen()
        {
            Transform model = PreviewFourDItem(null).transform;
            // Both fingers move 3500 pixels left and stay 60 apart, so the gesture is a move, not
            // a pinch.
            Program.Execute("drag 500 400 -3000 400 560 400 -2940 400 20");
            PlayerLoop.Run(8);
            // A viewport x below 0 is left of the screen's left edge.
            Assert.True(Camera.main.WorldToViewportPoint(model.position).x < 0f);
            Assert.True(GameObject.Find("SphereLeft").GetComponent<UISprite>().enabled);
            Assert.False(GameObject.Find("SphereRight").GetComponent<UISprite>().enabled);
        }

        // The folder of a 4D item the host hands over, holding its model bundle (whose data names the start's pack, if given).
        string FourDItem(string pack)
        {
            string item = Path.Combine(m_Root, "resstore", "item");
            Directory.CreateDirectory(item);
            // With no pack, the bundle's data holds " 4D item" and no bundle name.
            File.WriteAllBytes(Path.Combine(item, "customModel5x_android.unity3d"), System.Text.Encoding.ASCII.GetBytes("UnityRaw\0" + (pack == null ? " 4D item" : pack + "5x_android.unity3d\0")));
            return item;
        }
        // The host previews a scanned QR code's 4D item.
        GameObject PreviewFourDItem(string pack)
        {
            Start();
            // The camera starts level, so the model's place in front of it is known.
            Program.Execute("gyro 0 0 0");
            string item = FourDItem(pack);
            Program.Execute("send Game ShowQrCodeScanningPreviewModelType 0");
            Program.Execute("send Game ShowQrCodeScanningPreviewModel " + item);
            GameObject model = null;
            // Up to 30 frames for the model to appear, one at a time.
            for (int i = 0; i < 30 && model == null; i++) { PlayerLoop.Run(1); model = ModelOperate.Instance.modelGameObject; }
            Assert.NotNull(model);
            Program.Execute("wait 40");
            return model;
        }

        // A 4D item from the host stands in front of the camera where its settings put it, and stays there
        // in space when the camera turns away; the host's reset button is on.
        [Fact]
        public void AFourDItemStandsInFrontOfTheCameraAndStaysInSpace()
        {
            Transform model = PreviewFourDItem("Garden").transform;
            Transform cam = Camera.main.transform;
            // The settings' offset from the camera: its length is how far away the model should
            // stand.
            float distance = model.GetComponent<SetModelTransform>().pos.magnitude;
            Assert.Equal(distance, Vector3.Distance(cam.position, model.position), 3);
            // A dot product above 0.9 of the distance puts the model within about 26 degrees of
            // the camera's forward direction.
            Assert.True(Vector3.Dot(cam.forward, model.position - cam.position) > 0.9f * distance);
            Assert.True(TestScene.HostWasAsked("MsgActiveResetButton"));

            Vector3 where = model.position;
            // A 90 degree turn: the model should now lie about sideways, its dot product near 0.
            Program.Execute("gyro 0 90 0");
            Assert.True(Vector3.Dot(cam.forward, model.position - cam.position) < 0.1f);
            // The model's position must not have followed the camera.
            Assert.Equal(where, model.position);
        }

        // The host opens an item of its resource store with no book open: it stands before the camera, and no book's config is looked for.
        [Fact]
        public void AStoreItemOpensWithNoBookAndNoError()
        {
            Start();
            Program.Execute("gyro 0 0 0");
            Program.Execute("send Game ShowFourDModelDetailEvent " + FourDItem("Parrot"));
            Program.Execute("wait 60");
            Assert.NotNull(GameGlobal.m_fourdexperiencecontrol.getFourDModelGameObject);
            Assert.DoesNotContain(TestScene.Logs, l => l.Contains("VXMLParse"));
        }

        // The garden's photo frame is taken off the model (ImageFrame); a tap on its ground sends the walker there
        // walking (ObjGoToRayPoint_v1); its coins, each tapped, are collected (CollectPoint).
        [Fact]
        public void AFourDItemsFrameRayPointAndCollectedPointsAnswer()
        {
            GameObject garden = PreviewFourDItem("Garden");
            Assert.Equal("Photo", GameGlobal.faceUI.name);
            Assert.Null(GameGlobal.faceUI.transform.parent);

            Transform walker = garden.transform.Find("Walker");
            Transform plane = garden.transform.Find("ClickPlane");
            // One unit along the plane's right, a point the walker is not standing on.
            Vector3 target = plane.position + plane.right * 1f;
            Vector3 p = Camera.main.WorldToScreenPoint(target);
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
            // Measured before any frame runs, so the walker must come closer within the three
            // frames below.
            float before = Vector3.Distance(walker.position, target);
            PlayerLoop.Run(3);
            Assert.True(Vector3.Distance(walker.position, target) < before);
            Assert.True(walker.GetComponent<Animation>().IsPlaying("walk"));

            CollectPoint coins = GameObject.Find("CollectPoint").GetComponent<CollectPoint>();
            // Each tap runs three frames before the next.
            foreach (GameObject coin in coins.points) Tap(coin);
            Assert.All(coins.points, c => Assert.False(c.activeSelf));
            Assert.True(coins.m_IsSuccessCollect);
        }

        // A 4D item with viewpoints inside it, on a phone with a gyroscope: the host is told how many, to show its
        // multi-view buttons; its message moves the camera to the first, hiding what that view leaves out.
        [Fact]
        public void AModelsViewpointsMoveTheCamera()
        {
            GameObject garden = PreviewFourDItem("Garden");
            Assert.Contains("[host] MsgShowMultiViewButton(2)", TestScene.HostCalls);

            // 1 picks the first viewpoint; the message goes to the model's object by its name.
            Program.Execute("send Garden(Clone) SwitchAndUpdateCameraPosition 1");
            Program.Execute("wait 60");
            Assert.Equal(garden.transform.Find("ViewGate").position, GameObject.Find("camGrandparent").transform.position);
            Assert.Equal(10, GameGlobal.faceUI.layer);
        }

        // The host's mute mode silences the app, and leaving it brings the sound back.
        [Fact]
        public void TheHostsMuteModeSilencesTheAppUntilItIsLeft()
        {
            Start();
            Program.Execute("send Game MsgIsMuteMode 1");
            Assert.Equal(0f, AudioListener.volume);
            Program.Execute("send Game MsgIsMuteMode 0");
            Assert.Equal(1f, AudioListener.volume);
        }

        // A model with ground: the host is told so (to show its ground button); its message hides the ground, then shows it again.
        [Fact]
        public void TheHostsGroundButtonHidesAndShowsTheModelsGround()
        {
            GameObject ground = ShowModel("Parrot").transform.Find("Ground").gameObject;
            Assert.True(TestScene.HostWasAsked("MsgUnityHideGroudShow"));
            // The same message toggles: the first hides the ground, the second shows it again.
            Program.Execute("send Game CloseGrounds");
            Assert.False(ground.activeSelf);
            Program.Execute("send Game CloseGrounds");
            Assert.True(ground.activeSelf);
        }

        // On a phone in English, the hints and the stars show their English pictures.
        [Fact]
        public void AnEnglishPhoneGetsTheEnglishPictures()
        {
            Application.systemLanguage = SystemLanguage.English;
            // Cleared after the language is set and before Start, so the controller is built for
            // English.
            typeof(LanguageController).GetField("languageController", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            Start();
            SwitchTipUI tip = GameGlobal.m_switchtipui;
            Assert.Same(tip.drawBookUIs_En[0], tip.GetComponent<Renderer>().material.mainTexture);
            Assert.Same(tip.drawBookUIs_En[3], tip.saomiaoUIs[1].material.mainTexture);
            NftStartValueCrlNGUI stars = GameGlobal.m_gamecontrol.mNftStartValueCrl;
            Assert.Equal(stars.recEffect_En, stars.recEffect);
        }
    }
}
