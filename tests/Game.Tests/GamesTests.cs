using System;
using System.IO;
using System.Linq;
using System.Text;
using DreamBookStart;
using QuaneLor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using NGC = NormalGameController_v201;

namespace Game.Tests
{
    // Mini games (AB-button games, level games, drag and paint) and 2D Spine scenes, DreamPaiPai config, movie plane.
    [Collection("Scene")]
    public class GamesTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "games-" + Guid.NewGuid().ToString("N"));

        public GamesTests() { Directory.CreateDirectory(m_Dir); }
        public void Dispose() { try { Directory.Delete(m_Dir, true); } catch (IOException) { } }

        // ---- files ----

        static byte[] Xor(byte[] bytes) { SpineHelper.DeEnCodeBytes(ref bytes); return bytes; }

        // A Spine character folder as the book ships it: png, json and atlas, each XOR-coded.
        static void WriteSpine(string folder, string name, params string[] animations)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name + ".png"), Xor(new Texture2D(4, 4).EncodeToPNG()));
            string anims = string.Join(",", animations.Select(a => "\"" + a + "\":{\"bones\":{\"root\":{\"rotate\":[{\"time\":0,\"angle\":0},{\"time\":1.5,\"angle\":90}]}}}"));
            File.WriteAllBytes(Path.Combine(folder, name + ".json"), Xor(Encoding.UTF8.GetBytes("{\"skeleton\":{\"spine\":\"3.6.53\"},\"bones\":[{\"name\":\"root\"}],\"animations\":{" + anims + "}}")));
            File.WriteAllBytes(Path.Combine(folder, name + ".atlas.txt"), Xor(Encoding.UTF8.GetBytes("\n" + name + ".png\nsize: 4,4\nformat: RGBA8888\nbody\n  xy: 0, 0\n")));
        }

        // A page with one Spine character speaking, then one dialog box typing its text.
        string WritePage(string page)
        {
            string path = Path.Combine(m_Dir, page);
            WriteSpine(Path.Combine(path, "SpineResource", "fox"), "fox", "Talk", "Idle");
            File.WriteAllBytes(Path.Combine(path, "SpineResource", "fox", "fox.wav"), TestScene.Wav(0.5f));
            string dialog = Path.Combine(path, "DialogReource", "bubble");
            Directory.CreateDirectory(dialog);
            File.WriteAllBytes(Path.Combine(dialog, "bubble.png"), new Texture2D(8, 4).EncodeToPNG());
            File.WriteAllText(Path.Combine(path, "2DAnimJson.txt"),
                "[{\"x\":\"800\",\"y\":\"600\",\"z\":\"0\"}," +
                "{\"spineData\":{\"isResLib\":false,\"showName\":\"Fox\",\"spineName\":\"fox\",\"spinePos\":{\"x\":\"10\",\"y\":\"20\",\"z\":\"0\"},\"audioName\":\"fox.wav\"}}," +
                "{\"dialogData\":{\"dialogImageName\":\"bubble\",\"dialogPos\":{\"x\":\"0\",\"y\":\"0\",\"z\":\"0\"},\"dialogScale\":{\"x\":\"200\",\"y\":\"100\",\"z\":\"0\"},\"dialogContent\":\"Hello\",\"fontSize\":20," +
                "\"contentPos\":{\"x\":\"5\",\"y\":\"5\",\"z\":\"0\"},\"contentScale\":{\"x\":\"190\",\"y\":\"90\",\"z\":\"0\"},\"contentSpeed\":10}}]");
            return path;
        }

        // A custom book with one page P0 (marker image and config.xml), in the app's folder; the page folder gets a 2D scene.
        string WriteBookWithScene()
        {
            string id = "games-" + Guid.NewGuid().ToString("N");
            string dir = GameGlobal.appPath + GameGlobal.defaultResourcePath + id;
            Directory.CreateDirectory(dir + "/markers");
            File.WriteAllBytes(dir + "/markers/P0.png", new Texture2D(400, 300).EncodeToPNG());
            File.WriteAllText(dir + "/config.xml", "<config><mode>CustomBooksMode</mode><template>0</template><resources><markers><marker><id>P0</id><path>/markers/P0.png</path></marker></markers></resources><events></events></config>");
            string scene = WritePage("P0");
            Directory.Move(scene, dir + "/P0");
            return id;
        }

        static void Send(string method, string argument)
        {
            GameObject.Find("Game").SendMessage(method, argument);
            PlayerLoop.Run(5);
        }

        // ---- M1: AB-button AR game ----

        // The game prefab as its bundle carries it: the character (model with clips and event script), joystick, A/B/Reset, line, ground, sounds.
        static OperatingObjectControl ABGame(out Button[] buttons, out AudioClip intro)
        {
            Camera.main.transform.position = Vector3.zero;
            Camera.main.transform.eulerAngles = new Vector3(20, 0, 0);
            GameObject plane = new GameObject("MovePlane");
            plane.transform.position = new Vector3(0, -5, 0);
            plane.AddComponent<BoxCollider>().size = new Vector3(200, 0.01f, 200);
            new GameObject("Line").AddComponent<LineRenderer>();
            new GameObject("ResetParentPointForABGame");
            new GameObject("ResetPointForABGame");
            GameObject audio = new GameObject("OperatingObjectAudio");
            new GameObject("SoundEffect").AddComponent<AudioSource>().transform.SetParent(audio.transform);
            new GameObject("SoundIntroduce").AddComponent<AudioSource>().transform.SetParent(audio.transform);
            new GameObject("Joystick").AddComponent<ETCJoystick>().transform.position = new Vector3(100, 100, 0);
            buttons = new[] { new GameObject("A").AddComponent<Button>(), new GameObject("B").AddComponent<Button>(), new GameObject("Reset").AddComponent<Button>() };
            GameObject hitPoint = new GameObject("HitPoint");
            hitPoint.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Unlit/Texture"));
            GameObject target = GameObject.CreatePrefab("Target");
            target.AddComponent<TriggerObjectControl>();
            target.AddComponent<BoxCollider>().isTrigger = true;

            GameObject root = new GameObject("GameRoot");
            GameObject obj = new GameObject("OperatingObject");
            obj.SetActive(false);
            obj.transform.SetParent(root.transform);
            obj.AddComponent<BoxCollider>();
            obj.AddComponent<Rigidbody>();
            GameObject model = new GameObject("Model");
            model.transform.SetParent(obj.transform);
            Animation animation = model.AddComponent<Animation>();
            model.AddComponent<OperationgObjectAnimationEvent>();
            BehaviorMode[] modes = { BehaviorMode.Idel, BehaviorMode.Move, BehaviorMode.Animation_A0, BehaviorMode.Animation_B0 };
            AnimationClip[] all = modes.Select(m => new AnimationClip { name = m.ToString(), length = 1f, wrapMode = m == BehaviorMode.Idel || m == BehaviorMode.Move ? WrapMode.Loop : WrapMode.Once }).ToArray();
            foreach (AnimationClip c in all) animation.AddClip(c, c.name);
            intro = AudioClip.Create("intro", 8000, 1, 8000, false);

            OperatingObjectControl game = obj.AddComponent<OperatingObjectControl>();
            game.m_CustomAnimationClips = modes.Select((m, i) => new CustomAnimationClip { behaviorMode = m, animationClip = all[i] }).ToArray();
            game.m_CustomAudioClips = new[] { new CustomAudioClip { soundType = SoundType.Introduce, audioClip = intro }, new CustomAudioClip { soundType = SoundType.Animation_A0, audioClip = AudioClip.Create("roar", 8000, 1, 8000, false) } };
            game.m_OperatingObjectEvents = new[] { new OperatingObjectEvent { eventName = "Event_PlaySoundEffect", eventTime = 0.2f, animationClip = all[2] } };
            game.m_CustomParticleSystem = new CustomParticleSystem[0];
            game.m_Buttons = buttons;
            game.m_JoyStickThumb = new GameObject("Thumb", typeof(RectTransform)).GetComponent<RectTransform>();
            game.m_JoyStickArrayImage = new GameObject("Arrow").AddComponent<Image>();
            game.m_HitPointPrefab = hitPoint;
            game.TriggerObjects = new[] { target, target, target };
            game.originalPoint = obj.transform;
            game.minDistance = 2f;
            obj.SetActive(true);
            PlayerLoop.Run(10);
            return game;
        }

        [Fact]
        public void TheHostsABButtonGameLoadsTheGameBundleAndTurnsTheScreenToLandscape()
        {
            TestScene.Fresh();
            string dir = GameGlobal.appPath + GameGlobal.defaultResourcePath + "games-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/game" + GameGlobal.unityVersionInt + "x_android.unity3d", "UnityFS game");
            string relative = dir.Substring((GameGlobal.appPath + GameGlobal.defaultResourcePath).Length) + "/game.game";

            Send("LoadABBtnGame", relative);
            PlayerLoop.Run(60);
            Assert.True(TestScene.HostWasAsked("MsgRealChangeLandScape"));
            Assert.True(TestScene.HostWasAsked("MsgHideHeadViews"));
            Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
            Assert.NotNull(GameGlobal.m_mxrsdkfunction.modelGameObject);
        }

        [Fact]
        public void AnABButtonGameNotYetDownloadedIsLeftForTheDownload()
        {
            TestScene.Fresh();
            Send("LoadABBtnGame", "nobook/P0/game.game");
            Assert.EndsWith("nobook/P0/game" + GameGlobal.unityVersionInt + "x_android.unity3d", GameGlobal.downLoadingModelPath);
            Assert.True(GameGlobal.m_mxrsdkfunction.isGameCallBack);
            Assert.False(TestScene.HostWasAsked("MsgHideHeadViews"));
        }

        [Fact]
        public void ButtonAPlaysTheIntroductionWithItsSoundThenTheCharacterIdlesAgain()
        {
            TestScene.Fresh();
            Button[] buttons; AudioClip intro;
            OperatingObjectControl game = ABGame(out buttons, out intro);
            Animation animation = game.transform.GetChild(0).GetComponent<Animation>();
            Assert.True(animation.IsPlaying("Idel"));

            buttons[0].onClick.Invoke();
            PlayerLoop.Run(1);
            Assert.Equal(BehaviorMode.Animation_A0, game.getCurrentBehaviorMode());
            Assert.True(animation.IsPlaying("Animation_A0"));
            Assert.Same(intro, game.m_IntroduceAudio.clip);
            Assert.True(game.m_IntroduceAudio.isPlaying);
            PlayerLoop.Run(8);   // the clip's event at 0.2 s plays the A sound effect
            Assert.Equal("roar", game.m_BehaviorAudio.clip.name);

            PlayerLoop.Run(30);  // the introduction (1 s) is over
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());
            Assert.True(animation.IsPlaying("Idel"));
            Assert.False(game.m_IntroduceAudio.isPlaying);
        }

        [Fact]
        public void ButtonBPutsATargetWhereTheCameraAimsAndTheCharacterWalksToItAlongTheGuideLine()
        {
            TestScene.Fresh();
            Button[] buttons; AudioClip intro;
            OperatingObjectControl game = ABGame(out buttons, out intro);
            GameObject hitPoint = game.transform.parent.Find("HitPoint(Clone)").gameObject;
            Assert.True(hitPoint.activeSelf);
            Assert.Equal(-5f, hitPoint.transform.position.y, 1);
            float before = Vector3.Distance(game.transform.position, hitPoint.transform.position);
            Vector3 aim = hitPoint.transform.localPosition;

            buttons[1].onClick.Invoke();
            PlayerLoop.Run(1);
            GameObject target = game.transform.parent.Find("Target(Clone)").gameObject;
            Assert.Equal(aim, target.transform.localPosition);
            Assert.True(game.isTrackingTriggerObject);
            Assert.Equal(target.transform.localPosition, GameObject.Find("Line").GetComponent<LineRenderer>().GetPosition(1));
            PlayerLoop.Run(10);
            Assert.True(Vector3.Distance(game.transform.position, target.transform.position) < before);
            PlayerLoop.Run(50);
            Assert.True(target == null);
            Assert.Equal(BehaviorMode.Animation_B0, game.getCurrentBehaviorMode());
        }

        [Fact]
        public void TheJoystickWalksTheCharacterAndLettingGoStopsIt()
        {
            TestScene.Fresh();
            Button[] buttons; AudioClip intro;
            OperatingObjectControl game = ABGame(out buttons, out intro);
            Vector3 start = game.transform.position;

            Input.Drag(new Vector2(100, 100), new Vector2(100, 160), 10);
            PlayerLoop.Run(5);
            Assert.Equal(BehaviorMode.Move, game.getCurrentBehaviorMode());
            Assert.True(game.m_JoyStickArrayImage.enabled);
            PlayerLoop.Run(10);
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());
            Assert.False(game.m_JoyStickArrayImage.enabled);
            Assert.True(Vector3.Distance(start, game.transform.position) > 0.1f);
        }

        // ---- M2 / M3: level game with drag-and-drop ----

        static NGC.OneOperation Op(NGC.DoTime when, NGC.OperateMode mode, GameObject obj, AudioClip clip = null)
        {
            return new NGC.OneOperation { OperateDoTime = when, operateMode = mode, ShowGameObject = new[] { obj }, YinXiao = clip, Nextoperation = new NGC.Nextoperation[0] };
        }

        // A two-level drag game as its prefab carries it: each level shows its picture at the beginning, says "right" or "wrong"
        // with a sound; the items "item-N" go onto the slot "itemp-N" of the same number.
        static NormalDargController DragGame(out NGC game, out GameObject[] pictures, out GameObject item, out GameObject[] slots)
        {
            GameObject root = new GameObject("LittleGame", typeof(RectTransform));
            root.SetActive(false);
            root.AddComponent<Canvas>();
            item = new GameObject("item-1", typeof(RectTransform), typeof(Image), typeof(CanvasGroup));
            item.tag = "item";
            item.transform.SetParent(root.transform);
            slots = new GameObject[2];
            for (int i = 0; i < 2; i++)
            {
                slots[i] = new GameObject("itemp-" + (i + 1), typeof(RectTransform), typeof(Image));
                slots[i].tag = "itemp";
                slots[i].transform.SetParent(root.transform);
            }
            pictures = new[] { new GameObject("Picture0"), new GameObject("Picture1") };
            foreach (GameObject picture in pictures) picture.SetActive(false);
            GameObject yx = new GameObject("Yx", typeof(AudioSource));
            AudioClip right = AudioClip.Create("right", 8000, 1, 8000, false), wrong = AudioClip.Create("wrong", 8000, 1, 8000, false);

            game = root.AddComponent<NGC>();
            game.YxObj = yx;
            game.ExitDelayTime = 0.5f;
            game.Levels = pictures.Select(picture => new NGC.OneLevel
            {
                NextLevelDelayTime = 0.5f,
                Operations = new[]
                {
                    Op(NGC.DoTime.Begin, NGC.OperateMode.ShowGameObject, picture),
                    Op(NGC.DoTime.Right, NGC.OperateMode.PlayYinXiao, null, right),
                    Op(NGC.DoTime.Wrong, NGC.OperateMode.PlayYinXiao, null, wrong),
                }
            }).ToArray();
            NormalDargController drag = root.AddComponent<NormalDargController>();
            drag.canvas = root.GetComponent<Canvas>();
            drag.m_initCanvas = root;
            drag.nowItemSprite = new GameObject[0];
            drag.DragMode = NormalDargController.Mode.DanGe;
            drag.Levels = new[] { new NormalDargController.OneLevel(), new NormalDargController.OneLevel() };
            root.SetActive(true);
            PlayerLoop.Run(1);
            return drag;
        }

        // What the event system hands the drag controller: the press on an item, the release over whatever is under the finger.
        static void DragOnto(NormalDargController drag, GameObject item, GameObject over)
        {
            drag.OnPointerDown(new PointerEventData(null) { pointerCurrentRaycast = new RaycastResult { gameObject = item } });
            drag.OnPointerUp(new PointerEventData(null) { pointerCurrentRaycast = new RaycastResult { gameObject = over } });
        }

        [Fact]
        public void DraggingTheRightItemOnEachLevelGoesToTheNextLevelAndAfterTheLastTheGameExits()
        {
            TestScene.Fresh();
            GameGlobal.m_gamecontrol.isGameMode = true;
            NGC game; GameObject[] pictures; GameObject item; GameObject[] slots;
            NormalDargController drag = DragGame(out game, out pictures, out item, out slots);
            AudioSource yx = game.YxObj.GetComponent<AudioSource>();
            Assert.True(pictures[0].activeSelf);
            Assert.False(pictures[1].activeSelf);

            DragOnto(drag, item, slots[0]);
            PlayerLoop.Run(1);
            Assert.Equal("right", yx.clip.name);
            Assert.Equal(0, game.levelindex);
            PlayerLoop.Run(20);
            Assert.Equal(1, game.levelindex);
            Assert.True(pictures[1].activeSelf);

            DragOnto(drag, item, slots[0]);
            PlayerLoop.Run(20);
            Assert.False(GameGlobal.m_gamecontrol.isGameMode);
            Assert.True(TestScene.HostWasAsked("MsgIsScanMode"));
        }

        [Fact]
        public void TheWrongSlotSaysWrongAndTheItemGoesBack()
        {
            TestScene.Fresh();
            NGC game; GameObject[] pictures; GameObject item; GameObject[] slots;
            NormalDargController drag = DragGame(out game, out pictures, out item, out slots);

            DragOnto(drag, item, slots[1]);
            PlayerLoop.Run(1);
            Assert.Equal("wrong", game.YxObj.GetComponent<AudioSource>().clip.name);
            Assert.False(item.GetComponent<Image>().enabled);
            Assert.Equal(2, game.GetComponentsInChildren<CanvasGroup>().Length);
            PlayerLoop.Run(20);
            Assert.True(item.GetComponent<Image>().enabled);
            Assert.Single(game.GetComponentsInChildren<CanvasGroup>());
            Assert.Equal(0, game.levelindex);
        }

        // ---- M4: texture cross-fade ----

        [Fact]
        public void KeyAFadesTheMaterialToTheNextTextureAndIgnoresItselfWhileFading()
        {
            TestScene.Fresh();
            GameObject obj = new GameObject("Globe");
            obj.SetActive(false);
            Material material = new Material(Shader.Find("Custom/TextureSelect"));
            obj.AddComponent<MeshRenderer>().material = material;
            Texture2D[] texs = { new Texture2D(2, 2) { name = "t0" }, new Texture2D(2, 2) { name = "t1" }, new Texture2D(2, 2) { name = "t2" } };
            TextureSelect select = obj.AddComponent<TextureSelect>();
            select.durationTime = 0.5f;
            select.allTs = new[] { new TSObject { tsIndex = TSMaterialIndex.All, texs = texs } };
            obj.SetActive(true);
            PlayerLoop.Run(1);
            material = obj.GetComponent<Renderer>().material;

            Input.PressKey(KeyCode.A);
            PlayerLoop.Run(3);
            Assert.Same(texs[0], material.mainTexture);
            Assert.Same(texs[1], material.GetTexture("_Tex"));
            Assert.InRange(material.GetFloat("_Progress"), 0.01f, 0.99f);
            Input.PressKey(KeyCode.A);
            PlayerLoop.Run(20);
            Assert.Same(texs[1], material.GetTexture("_Tex"));
            Assert.Equal(1f, material.GetFloat("_Progress"));

            select.NextTexture();
            Assert.Same(texs[1], material.mainTexture);
            Assert.Same(texs[2], material.GetTexture("_Tex"));
        }

        // ---- S3: DreamPaiPai config authoring ----

        [Fact]
        public void TheAuthoringKeysWriteAVideoButtonForPageFiveIntoTheConfig()
        {
            TestScene.Fresh();
            string dir = Application.dataPath + "/DreamPaiPai/Tools/XMLParse";
            Directory.CreateDirectory(dir);
            File.Delete(dir + "/config.xml");
            try
            {
                new GameObject("XMLParse").AddComponent<DPPXMLParseControl>();
                PlayerLoop.Run(1);
                Input.PressKey(KeyCode.A);
                PlayerLoop.Run(2);

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(dir + "/config.xml");
                Assert.Equal("P5", doc.SelectSingleNode("config/events/event/marker_id").InnerText);
                System.Xml.XmlNode button = doc.SelectSingleNode("config/events/event/actions/action");
                Assert.Equal("DE_ACTION_3D_BUTTON", button["action_type"].InnerText);
                Assert.Equal("VIDEO_CAPTURE", button["parameters"]["image_id"].InnerText);
                Assert.Equal("1.5", button["parameters"]["position"]["x"].InnerText);
                Assert.Matches("^/P5/[0-9]{17}\\.mp4$", doc.SelectSingleNode("config/resources/videos/video/path").InnerText);
            }
            finally { File.Delete(dir + "/config.xml"); }
        }

        // ---- S4: streaming movie ----

        [Fact]
        public void TheMovieControlPlaysPausesAndLoadsTheNextMovieOnItsPlayer()
        {
            TestScene.Fresh();
            string first = Path.Combine(m_Dir, "a.mp4"), second = Path.Combine(m_Dir, "b.mp4");
            File.WriteAllBytes(first, new byte[16]);
            File.WriteAllBytes(second, new byte[16]);
            GameObject screen = new GameObject("MovieScreen");
            MoviePlayer player = screen.AddComponent<MoviePlayer>();
            MoviePlayControl control = screen.AddComponent<MoviePlayControl>();

            control.SetMoviesPath(first);
            Assert.Equal(MoviePlayer.Movie_Type.STREAMING, player.Movies[0].Type);
            player.PlayMovie();
            control.pause();
            Assert.Equal(VideoStatus.VID_STATUS_PAUSED, milpc.MIL_MoviePlayerGetStatus());
            control.play();
            Assert.Equal(VideoStatus.VID_STATUS_PLAYING, milpc.MIL_MoviePlayerGetStatus());

            control.loadNext(second);
            Assert.Equal(second, player.Movies[0].MovieFile);
            Assert.Equal(VideoStatus.VID_STATUS_PLAYING, milpc.MIL_MoviePlayerGetStatus());
            control.stop();
            Assert.Equal(VideoStatus.VID_STATUS_STOPPED, milpc.MIL_MoviePlayerGetStatus());
        }

        // ---- S1 / S2: 2D Spine scene ----

        [Fact]
        public void ThePageInViewPlaysIts2DSceneCharacterThenDialogStopsWhenLostAndReplaysWhenSeenAgain()
        {
            TestScene.Fresh();
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Send("LoadBookMarker", "{\"book_id\":\"" + WriteBookWithScene() + "\"}");

            MainScene.See(0);
            PlayerLoop.Run(20);
            TwoDimensionPlayer player = GameObject.Find("LoadModel").GetComponentInChildren<TwoDimensionPlayer>();
            Assert.Equal(new Vector3(800, 600, 0), player.markerSize);
            GameObject fox = player.transform.Find("fox").gameObject;
            Assert.True(fox.activeSelf);
            Assert.Equal("Talk", fox.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
            Assert.True(fox.GetComponent<AudioSource>().isPlaying);
            Text text = player.GetComponentsInChildren<Text>(true).Single();
            Assert.Equal(string.Empty, text.text);

            PlayerLoop.Run(15);   // the voice (0.5 s) ends: the dialog box comes and types at 10 letters a second
            GameObject bubble = text.transform.parent.gameObject;
            Assert.False(fox.activeSelf);
            Assert.True(bubble.activeSelf);
            Assert.InRange(text.text.Length, 1, 4);
            Assert.StartsWith(text.text, "Hello");
            PlayerLoop.Run(30);
            Assert.Equal("Hello", text.text);
            Assert.False(bubble.activeSelf);

            MainScene.See(-1);
            PlayerLoop.Run(10);
            Assert.False(player.gameObject.activeSelf);
            Assert.Equal(string.Empty, text.text);

            MainScene.See(0);   // seen again: the scene plays from its start
            PlayerLoop.Run(5);
            player = GameObject.Find("LoadModel").GetComponentInChildren<TwoDimensionPlayer>();
            Assert.True(player.transform.Find("fox").gameObject.activeSelf);
        }

        [Fact]
        public void ASpineFolderWithoutSkeletonDataLogsTheErrorAndBuildsNoCharacter()
        {
            TestScene.Fresh();
            string folder = Path.Combine(m_Dir, "cat");
            WriteSpine(folder, "cat", "Idle");
            File.Delete(Path.Combine(folder, "cat.json"));
            GameObject actor = new GameObject("cat");
            bool ended = false;

            new GameObject("Loader").AddComponent<SpineAnimationHelper>().StartCoroutine(SpineReader.LoadSpineAnimation(folder, "cat", actor, obj => ended = true));
            PlayerLoop.Run(10);
            Assert.Contains(TestScene.Logs, l => l.StartsWith("Not Found Json or Bytes"));
            Assert.Null(actor.GetComponent<Spine.Unity.SkeletonAnimation>());
            Assert.False(ended);
            Assert.False(SpineHelper.CheckSpinePathLegal(folder));
        }
    }
}
