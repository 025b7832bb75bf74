/*
 * Drives the game's mini games, 2D Spine page scenes, config authoring tool, texture cross-fade
 * and movie control through the test scene. Input goes in as command lines to Program.Execute, and
 * frames are stepped with PlayerLoop. Each test first calls TestScene.Fresh, then builds the files
 * it needs on disk: books and game packs under GameGlobal.appPath plus defaultResourcePath, and
 * Spine folders and pages in a per-instance temp folder that Dispose deletes. The game then
 * reaches those files the way the host would hand them over, through "send Game ..." messages
 * naming a book or a path.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DreamBookStart;
using QuaneLor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Mini games (AB-button games, level games, drag and paint) and 2D Spine scenes, DreamPaiPai config, movie plane.
    [Collection("Scene")]
    public class GamesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own folder under
        /// the system temp path, named with a fresh GUID.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "games-" + Guid.NewGuid().ToString("N"));

        public GamesTests() { Directory.CreateDirectory(m_Dir); }
        /// <summary>
        /// An IOException while deleting, such as a file still in use, is swallowed so cleanup
        /// cannot change the test's result; other exceptions still propagate.
        /// </summary>
        public void Dispose() { try { Directory.Delete(m_Dir, true); } catch (IOException) { } }

        // ---- files ----

        static byte[] Xor(byte[] bytes) { SpineHelper.DeEnCodeBytes(ref bytes); return bytes; }

        // A Spine character folder as the book ships it: png, json and atlas, each XOR-coded.
        static void WriteSpine(string folder, string name, params string[] animations)
        {
            Directory.CreateDirectory(folder);
            // The 4x4 picture matches the atlas's "size: 4,4" and its single region "body" at 0,0.
            File.WriteAllBytes(Path.Combine(folder, name + ".png"), Xor(new Texture2D(4, 4).EncodeToPNG()));
            // Every animation named turns the root bone from 0 to 90 degrees over 1.5 s; ("Talk",
            // "Idle") gives "\"Talk\":{...},\"Idle\":{...}" joined by a comma inside the
            // animations object.
            string anims = string.Join(",", animations.Select(a => "\"" + a + "\":{\"bones\":{\"root\":{\"rotate\":[{\"time\":0,\"angle\":0},{\"time\":1.5,\"angle\":90}]}}}"));
            File.WriteAllBytes(Path.Combine(folder, name + ".json"), Xor(Encoding.UTF8.GetBytes("{\"skeleton\":{\"spine\":\"3.6.53\"},\"bones\":[{\"name\":\"root\"}],\"animations\":{" + anims + "}}")));
            // The atlas text is a blank line, the page file name, its size and format, then the
            // region name with its indented xy line.
            File.WriteAllBytes(Path.Combine(folder, name + ".atlas.txt"), Xor(Encoding.UTF8.GetBytes("\n" + name + ".png\nsize: 4,4\nformat: RGBA8888\nbody\n  xy: 0, 0\n")));
        }

        // A page with one Spine character speaking, then one dialog box typing its text; the scene is the page's
        // image size, and the places of the box and of its text are in the scene's units from its corner.
        string WritePage(string page)
        {
            string path = Path.Combine(m_Dir, page);
            WriteSpine(Path.Combine(path, "SpineResource", "fox"), "fox", "Talk", "Idle");
            // The voice lasts 0.5 s; when it ends the fox gives way to the dialog box, which is
            // what the scene test waits for.
            File.WriteAllBytes(Path.Combine(path, "SpineResource", "fox", "fox.wav"), TestScene.Wav(0.5f));
            string dialog = Path.Combine(path, "DialogReource", "bubble");
            Directory.CreateDirectory(dialog);
            File.WriteAllBytes(Path.Combine(dialog, "bubble.png"), new Texture2D(8, 4).EncodeToPNG());
            // The first element is the scene size, 400 by 300, matching the 400x300 marker picture
            // and the markerSize assertion. The fox then stands at 10,20 with its voice. The
            // dialog box is 200x100 at 150,150, and its text is 190x90 at 155,155, 5 units inside
            // each edge (155+190 = 345, within 150+200 = 350). The text types at 10 letters a
            // second. All coordinates are strings.
            File.WriteAllText(Path.Combine(path, "2DAnimJson.txt"),
                "[{\"x\":\"400\",\"y\":\"300\",\"z\":\"0\"}," +
                "{\"spineData\":{\"isResLib\":false,\"showName\":\"Fox\",\"spineName\":\"fox\",\"spinePos\":{\"x\":\"10\",\"y\":\"20\",\"z\":\"0\"},\"audioName\":\"fox.wav\"}}," +
                "{\"dialogData\":{\"dialogImageName\":\"bubble\",\"dialogPos\":{\"x\":\"150\",\"y\":\"150\",\"z\":\"0\"},\"dialogScale\":{\"x\":\"200\",\"y\":\"100\",\"z\":\"0\"},\"dialogContent\":\"Hello\",\"fontSize\":20," +
                "\"contentPos\":{\"x\":\"155\",\"y\":\"155\",\"z\":\"0\"},\"contentScale\":{\"x\":\"190\",\"y\":\"90\",\"z\":\"0\"},\"contentSpeed\":10}}]");
            return path;
        }

        // A custom book with one page P0 (marker image and config.xml), in the app's folder; the page folder gets a 2D scene.
        string WriteBookWithScene()
        {
            string id = "games-" + Guid.NewGuid().ToString("N");
            string dir = GameGlobal.appPath + GameGlobal.defaultResourcePath + id;
            Directory.CreateDirectory(dir + "/markers");
            // The marker picture has the same 4:3 shape as the scene, 400 by 300.
            File.WriteAllBytes(dir + "/markers/P0.png", new Texture2D(400, 300).EncodeToPNG());
            // The config declares CustomBooksMode with one marker, P0, at the picture's path and
            // no events.
            File.WriteAllText(dir + "/config.xml", "<config><mode>CustomBooksMode</mode><template>0</template><resources><markers><marker><id>P0</id><path>/markers/P0.png</path></marker></markers></resources><events></events></config>");
            string scene = WritePage("P0");
            // The page is built in m_Dir and moved into the book as P0, so Dispose's deletion of
            // m_Dir does not take it. The book folder's GUID name means no P0 exists there yet,
            // which Directory.Move requires.
            Directory.Move(scene, dir + "/P0");
            return id;
        }

        // ---- AB-button AR game ----

        // A book page in the app's folder holding a game pack's bundle file; its path as the host names it.
        static string GameBook(string bundle, params string[] others)
        {
            string book = "games-" + Guid.NewGuid().ToString("N");
            string dir = GameGlobal.appPath + GameGlobal.defaultResourcePath + book;
            // The bundle goes under P0/, and the other files are relative to the book's root, such
            // as others/... for a linked model.
            foreach (string file in new[] { "P0/" + bundle }.Concat(others))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dir + "/" + file));
                // Each file holds the text "UnityFS\0" followed by its own relative path. For
                // example, GameBook("levelgame.game") writes P0/levelgame.game and returns only
                // the folder name "games-<guid>", to which callers append "/P0/...".
                File.WriteAllText(dir + "/" + file, "UnityFS\0" + file);
            }
            return book;
        }

        static void Run(string line) { Program.Execute(line); }

        // The box a rect covers on the screen, seen by the main camera.
        static Rect ScreenRect(Transform t)
        {
            Vector3[] corners = new Vector3[4];
            ((RectTransform)t).GetWorldCorners(corners);
            // GetWorldCorners gives the corners clockwise from bottom-left, so corners 0 and 2 are
            // opposite. Min and max are taken because the projection may swap their order on
            // screen.
            Vector3 a = Camera.main.WorldToScreenPoint(corners[0]), b = Camera.main.WorldToScreenPoint(corners[2]);
            return Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
        }

        // The host opens a page's A/B game; the player, without a gyroscope, drags the view down to aim at the ground
        // (with one, holds the phone forward).
        static T LoadABGame<T>(string stem, bool gyro = false) where T : MonoBehaviour
        {
            TestScene.Fresh();
            if (gyro) Run("gyro 0 0 0");
            // The host names the .game file, but the pack on disk is the bundle: stem "abgame"
            // becomes "abgame" + unityVersionInt + "x_android.unity3d" in P0. The missing-book
            // test below shows the same name mapping.
            Run("send Game LoadABBtnGame " + GameBook(stem + GameGlobal.unityVersionInt + "x_android.unity3d") + "/P0/" + stem + ".game");
            Run("wait 60");
            // Loading must ask the host to turn to landscape, and the screen must end up
            // LandscapeLeft before any input.
            Assert.True(TestScene.HostWasAsked("MsgRealChangeLandScape"));
            Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
            // Without a gyroscope, the 100-pixel downward drag tilts the view toward the ground.
            if (!gyro) Run("drag 360 600 360 700 5");
            return UnityEngine.Object.FindObjectOfType<T>();
        }

        [Fact]
        public void TheABGameWalksToBsObjectAndActsOnItWalksByTheJoystickPlaysAAndResets()
        {
            OperatingObjectControl game = LoadABGame<OperatingObjectControl>("abgame");
            Vector3 start = game.transform.position;

            Run("tap 600 300");   // B
            // Tapping B spawns a clone of Trigger0 beside the character, under the same parent.
            GameObject target = game.transform.parent.Find("Trigger0(Clone)").gameObject;
            Assert.Equal(BehaviorMode.Move, game.getCurrentBehaviorMode());
            // The guide line's second point is the target's local position, so it runs to B's
            // object.
            Assert.Equal(target.transform.localPosition, GameObject.Find("Line").GetComponent<LineRenderer>().GetPosition(1));
            Run("wait 25");
            Assert.Equal(BehaviorMode.Animation_B0, game.getCurrentBehaviorMode());
            Assert.True(Vector3.Distance(game.transform.position, target.transform.position) < 2f);
            Run("wait 30");
            // Unity's overloaded == reports a destroyed object as null, so this checks the target
            // was destroyed once acted on.
            Assert.True(target == null);
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());

            Vector3 before = game.transform.position;
            Run("drag 150 150 150 210 10");   // the joystick
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());
            Assert.True(Vector3.Distance(before, game.transform.position) > 0.5f);

            Run("tap 600 150");   // A: the introduction, its sound, and the clip's sound effect
            Run("wait 6");
            Assert.Equal(BehaviorMode.Animation_A0, game.getCurrentBehaviorMode());
            Assert.True(game.m_IntroduceAudio.isPlaying);
            Assert.Equal("Animation_A0", game.m_BehaviorAudio.clip.name);
            Run("wait 30");
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());

            Run("tap 600 450");   // Reset
            // Reset puts the character back exactly where it was loaded, not just near it.
            Assert.Equal(start, game.transform.position);
        }

        [Fact]
        public void TheABGameV1PutsBsObjectWhereTheCharacterWalksToItByTheJoystick()
        {
            OperatingObjectControl_V1 game = LoadABGame<OperatingObjectControl_V1>("abgame_v1");
            Vector3 start = game.transform.position;

            Run("tap 600 300");   // B
            GameObject target = game.transform.parent.Find("Trigger0(Clone)").gameObject;
            // Unlike the first version, B only places the object; the character stays idle until
            // the joystick walks it there.
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());
            Run("drag 150 150 150 210 40");
            Assert.Equal(BehaviorMode.Animation_B0, game.getCurrentBehaviorMode());
            Run("wait 33");
            Assert.True(target == null);
            Assert.Equal(BehaviorMode.Idel, game.getCurrentBehaviorMode());

            Run("tap 600 150");   // A
            Assert.Equal(BehaviorMode.Animation_A0, game.getCurrentBehaviorMode());
            Run("wait 40");
            Run("tap 600 450");   // Reset
            Assert.Equal(start, game.transform.position);
        }

        [Fact]
        public void TheABGameV2FliesByTheLeftStickShootsOnALandsByTheRightStickAndResets()
        {
            // The gyroscope is set, so LoadABGame skips the aiming drag and the phone is held
            // forward.
            OperatingObjectControl_V2 game = LoadABGame<OperatingObjectControl_V2>("abgame_v2", true);
            Transform actor = game.transform.Find("Actor");
            Animator animator = actor.GetComponentInChildren<Animator>();
            Vector3 start = actor.position;
            Assert.Equal(12f, actor.localPosition.y);

            Run("drag 150 150 210 150 10");   // the left stick
            Assert.True(actor.position.x - start.x > 0.5f);
            Run("tap 600 350");   // A: the trigger is set, or already taken by the state of its name
            // The trigger may already have been consumed by the frame the tap ran, so either the
            // bool is still set or the Shoot state is playing.
            Assert.True(animator.GetBool("Shoot") || animator.GetCurrentAnimatorStateInfo(0).IsName("Shoot"));
            Run("drag 570 150 570 50 90");   // the right stick down to the ground
            Assert.True(game.m_IsLanding);
            // Holding the right stick down for 90 steps brings the actor from its local height of
            // 12 to below 1.
            Assert.True(actor.localPosition.y < 1f);

            Run("tap 600 500");   // Reset: the actor is on the screen, before the phone held forward
            Assert.Equal(12f, actor.localPosition.y);
            Vector3 seen = Camera.main.WorldToScreenPoint(actor.position);
            // z > 0 puts the actor in front of the camera, and x and y must fall inside the
            // screen.
            Assert.True(seen.z > 0 && seen.x >= 0 && seen.x <= Screen.width && seen.y >= 0 && seen.y <= Screen.height);
        }

        [Fact]
        public void AnABButtonGameNotYetDownloadedIsLeftForTheDownload()
        {
            TestScene.Fresh();
            Run("send Game LoadABBtnGame nobook/P0/game.game");
            // With no book on disk, the game records the bundle path it wants downloaded, mapped
            // from game.game as in LoadABGame.
            Assert.EndsWith("nobook/P0/game" + GameGlobal.unityVersionInt + "x_android.unity3d", GameGlobal.downLoadingModelPath);
            Assert.True(GameGlobal.m_mxrsdkfunction.isGameCallBack);
            // The head views are not hidden, so the host's own screen stays up during the
            // download.
            Assert.False(TestScene.HostWasAsked("MsgHideHeadViews"));
        }

        // ---- level game with drag, choose and paint levels ----

        [Fact]
        public void TheLevelGameTakesARightAndAWrongAnswerOnEachLevelAndEndsOnItsLinkedModel()
        {
            TestScene.Fresh();
            // The linked model's bundle sits in the book's others folder, named with the same
            // version suffix.
            string book = GameBook("levelgame.game", "others/gamemodel" + GameGlobal.unityVersionInt + "x_android.unity3d");
            Run("send Game MsgGetBookGUID " + book);
            Run("send Game SetGameLinkModelID gamemodel.mxrfbx");
            Run("send Game SetGameShowType 1");   // a portrait game
            Run("send Game IsGameTypeModel");
            Run("send Game ShowFourDModelDetailEvent " + book + "/P0/levelgame.game");
            Run("wait 60");
            NormalGameController_v201 game = UnityEngine.Object.FindObjectOfType<NormalGameController_v201>();
            AudioSource yx = game.YxObj.GetComponent<AudioSource>();

            // Dragging item 1 onto slot 2 plays the "wrong" clip; slot 1 plays "right" and, after
            // the frames that follow, moves to level 1.
            Run("drag 200 1000 520 700 10");   // item 1 onto slot 2
            Assert.Equal("wrong", yx.clip.name);
            PlayerLoop.Run(20);
            Run("drag 200 1000 200 700 10");   // item 1 onto slot 1
            Assert.Equal("right", yx.clip.name);
            PlayerLoop.Run(40);
            Assert.Equal(1, game.levelindex);
            Assert.True(GameObject.Find("ChoosePanel").activeSelf);

            Run("tap 150 900");
            Assert.Equal("wrong", yx.clip.name);
            Run("tap 360 900");
            Assert.Equal("right", yx.clip.name);
            PlayerLoop.Run(40);
            Assert.Equal(2, game.levelindex);

            // On the paint level, "Sure" with the blank still uncoloured is a wrong answer;
            // tapping the blank first makes it right.
            Run("tap 360 900");   // "Sure" with the blank not coloured
            Run("wait 3");
            Assert.Equal("wrong", yx.clip.name);
            Run("tap 360 200");   // colour the blank
            Run("wait 3");
            Run("tap 360 900");
            Run("wait 3");
            Assert.Equal("right", yx.clip.name);

            Run("tap 360 640");   // the end's button to the linked model
            Run("wait 30");
            // The level game destroys itself when the linked model is opened, which the overloaded
            // == reports as null.
            Assert.True(game == null);
            Assert.Equal("gamemodel" + GameGlobal.unityVersionInt + "x_android(Clone)", GameGlobal.m_mxrsdkfunction.modelGameObject.name);
        }

        // ---- texture cross-fade ----

        [Fact]
        public void KeyAFadesTheMaterialToTheNextTextureAndIgnoresItselfWhileFading()
        {
            TestScene.Fresh();
            GameObject obj = new GameObject("Globe");
            // On an inactive object, Unity delays the added component's startup until activation,
            // so durationTime and allTs are set before TextureSelect first runs.
            obj.SetActive(false);
            Material material = new Material(Shader.Find("Custom/TextureSelect"));
            obj.AddComponent<MeshRenderer>().material = material;
            Texture2D[] texs = { new Texture2D(2, 2) { name = "t0" }, new Texture2D(2, 2) { name = "t1" }, new Texture2D(2, 2) { name = "t2" } };
            TextureSelect select = obj.AddComponent<TextureSelect>();
            select.durationTime = 0.5f;
            select.allTs = new[] { new TSObject { tsIndex = TSMaterialIndex.All, texs = texs } };
            obj.SetActive(true);
            PlayerLoop.Run(1);
            // The material is read again after the first frame, because Renderer.material hands
            // back the renderer's own instance, not the one assigned.
            material = obj.GetComponent<Renderer>().material;

            Run("key a");
            Run("wait 1");
            Assert.Same(texs[0], material.mainTexture);
            Assert.Same(texs[1], material.GetTexture("_Tex"));
            // One frame into a 0.5 s fade, the progress sits strictly between 0 and 1, with t0
            // shown and t1 fading in.
            Assert.InRange(material.GetFloat("_Progress"), 0.01f, 0.99f);
            // This second press comes mid-fade and is ignored: after the wait, _Tex is still t1
            // and the progress has reached exactly 1.
            Run("key a");
            Run("wait 18");
            Assert.Same(texs[1], material.GetTexture("_Tex"));
            Assert.Equal(1f, material.GetFloat("_Progress"));

            // Called from code once the fade is done, the next step makes t1 the main texture and
            // t2 the incoming one.
            select.NextTexture();
            Assert.Same(texs[1], material.mainTexture);
            Assert.Same(texs[2], material.GetTexture("_Tex"));
        }

        // ---- DreamPaiPai config authoring ----

        [Fact]
        public void TheAuthoringKeysWriteAVideoButtonForPageFiveIntoTheConfig()
        {
            TestScene.Fresh();
            string dir = Application.dataPath + "/DreamPaiPai/Tools/XMLParse";
            Directory.CreateDirectory(dir);
            // File.Delete does not throw when the file is missing, so this runs safely on a first
            // run.
            File.Delete(dir + "/config.xml");
            try
            {
                new GameObject("XMLParse").AddComponent<DPPXMLParseControl>();
                PlayerLoop.Run(1);
                Run("key a");

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(dir + "/config.xml");
                Assert.Equal("P5", doc.SelectSingleNode("config/events/event/marker_id").InnerText);
                System.Xml.XmlNode button = doc.SelectSingleNode("config/events/event/actions/action");
                Assert.Equal("DE_ACTION_3D_BUTTON", button["action_type"].InnerText);
                Assert.Equal("VIDEO_CAPTURE", button["parameters"]["image_id"].InnerText);
                Assert.Equal("1.5", button["parameters"]["position"]["x"].InnerText);
                // The video path is /P5/ followed by a 17-digit number and .mp4.
                Assert.Matches("^/P5/[0-9]{17}\\.mp4$", doc.SelectSingleNode("config/resources/videos/video/path").InnerText);
            }
            finally { File.Delete(dir + "/config.xml"); }
        }

        // ---- streaming movie ----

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
            // Given a file path, SetMoviesPath makes the player's first movie a streaming one.
            Assert.Equal(MoviePlayer.Movie_Type.STREAMING, player.Movies[0].Type);
            player.PlayMovie();
            control.pause();
            // The status is read back from milpc's movie player, so each control call is checked
            // at that level.
            Assert.Equal(VideoStatus.VID_STATUS_PAUSED, milpc.MIL_MoviePlayerGetStatus());
            control.play();
            Assert.Equal(VideoStatus.VID_STATUS_PLAYING, milpc.MIL_MoviePlayerGetStatus());

            // Loading the next movie replaces the first entry and keeps playing without a separate
            // play call.
            control.loadNext(second);
            Assert.Equal(second, player.Movies[0].MovieFile);
            Assert.Equal(VideoStatus.VID_STATUS_PLAYING, milpc.MIL_MoviePlayerGetStatus());
            control.stop();
            Assert.Equal(VideoStatus.VID_STATUS_STOPPED, milpc.MIL_MoviePlayerGetStatus());
        }

        // ---- 2D Spine scene ----

        [Fact]
        public void ThePageInViewPlaysIts2DSceneCharacterThenDialogStopsWhenLostAndReplaysWhenSeenAgain()
        {
            TestScene.Fresh();
            // The host answers that the marker is not locked, so seeing P0 goes on to show its
            // content.
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Run("send Game LoadBookMarker {\"book_id\":\"" + WriteBookWithScene() + "\"}");
            Run("see 0");
            Run("wait 18");
            Transform loadModel = GameObject.Find("LoadModel").transform;
            TwoDimensionPlayer player = loadModel.parent.GetComponentInChildren<TwoDimensionPlayer>();
            // markerSize comes from the first element of 2DAnimJson.txt, 400 by 300.
            Assert.Equal(new Vector3(400, 300, 0), player.markerSize);
            GameObject fox = player.transform.Find("fox").gameObject;
            Assert.True(fox.activeSelf);
            // The buttons are showing, so LoadModel is scaled to zero while the 2D scene under the
            // same parent keeps a real scale.
            Assert.Equal(Vector3.zero, loadModel.localScale);   // buttons shown: the models are hidden, not the scene
            Assert.NotEqual(Vector3.zero, fox.transform.lossyScale);
            // The scene lies on the page, facing the viewer: its rect covers an area inside the page's box on the screen
            // (the 4:3 page spans 0.8 of the camera picture's width), and the fox faces the camera.
            Rect scene = ScreenRect(player.transform);
            // The page box is 1024 by 768 pixels (872 - (-152) = 1024 wide, 1024 - 256 = 768 high,
            // 4:3), centred at 360,640. At 0.8 of the picture's width, the camera picture is 1280
            // wide.
            Rect page = Rect.MinMaxRect(-152, 256, 872, 1024);
            Assert.True(scene.width > 100 && scene.height > 100 && page.Contains(scene.min) && page.Contains(scene.max), scene.ToString());
            Assert.True(Vector3.Dot(fox.transform.forward, Camera.main.transform.forward) > 0.99f);
            Assert.Equal("Talk", fox.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
            Assert.True(fox.GetComponent<AudioSource>().isPlaying);
            Text text = player.GetComponentsInChildren<Text>(true).Single();
            Assert.Equal(string.Empty, text.text);
            Assert.Equal("DialogFont", text.font.name);

            PlayerLoop.Run(15);   // the voice (0.5 s) ends: the dialog box comes and types at 10 letters a second
            GameObject bubble = text.transform.parent.gameObject;
            Assert.False(fox.activeSelf);
            Assert.True(bubble.activeSelf);
            // The box is its dialogScale at its dialogPos in the scene, and its text stands inside it.
            Rect box = ScreenRect(bubble.transform), content = ScreenRect(text.transform);
            // One scene unit is scene.width / 400 pixels, because the scene is 400 units wide.
            float unit = scene.width / 400;
            // Each box measure is divided by the unit and rounded, which absorbs projection error;
            // a box 150 units right of and above the scene's corner reads "150 150".
            Assert.Equal("150 150 200 100", string.Join(" ", new[] { box.x - scene.x, box.y - scene.y, box.width, box.height }.Select(v => Mathf.RoundToInt(v / unit))));
            Assert.True(box.Contains(content.min) && box.Contains(content.max), content.ToString());
            Assert.InRange(text.text.Length, 1, 4);
            // The argument order checks that "Hello" starts with the typed text, so the 1 to 4
            // letters shown so far are a prefix of it.
            Assert.StartsWith(text.text, "Hello");
            PlayerLoop.Run(30);
            Assert.Equal("Hello", text.text);
            // Once the whole text is typed, the dialog box is hidden again.
            Assert.False(bubble.activeSelf);

            Run("lose");
            Run("wait 8");
            Assert.False(player.gameObject.activeSelf);
            // Losing the marker hides the scene and clears the typed text, so it starts empty when
            // seen again.
            Assert.Equal(string.Empty, text.text);

            Run("see 0");   // seen again: the scene plays from its start
            Run("wait 3");
            player = loadModel.parent.GetComponentInChildren<TwoDimensionPlayer>();
            Assert.True(player.transform.Find("fox").gameObject.activeSelf);
        }

        [Fact]
        public void ADialogWhosePictureFailsToLoadStillTypesItsTextAndStopsWhenLost()
        {
            TestScene.Fresh();
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            string book = WriteBookWithScene();
            // Only the dialog picture is removed; the text still types and is still cleared when
            // the marker is lost.
            File.Delete(GameGlobal.appPath + GameGlobal.defaultResourcePath + book + "/P0/DialogReource/bubble/bubble.png");
            Run("send Game LoadBookMarker {\"book_id\":\"" + book + "\"}");
            Run("see 0");
            Run("wait 18");
            PlayerLoop.Run(45);
            Text text = GameObject.Find("LoadModel").transform.parent.GetComponentInChildren<TwoDimensionPlayer>().GetComponentsInChildren<Text>(true).Single();
            Assert.Equal("Hello", text.text);

            Run("lose");
            Run("wait 8");
            Assert.Equal(string.Empty, text.text);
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

            // The loader is a coroutine run on a helper MonoBehaviour, and the callback flips
            // ended when it finishes.
            new GameObject("Loader").AddComponent<SpineAnimationHelper>().StartCoroutine(SpineReader.LoadSpineAnimation(folder, "cat", actor, obj => ended = true));
            PlayerLoop.Run(10);
            Assert.Contains(TestScene.Logs, l => l.StartsWith("Not Found Json or Bytes"));
            Assert.Null(actor.GetComponent<Spine.Unity.SkeletonAnimation>());
            // On a missing skeleton file the callback is never called, and no SkeletonAnimation is
            // added to the actor.
            Assert.False(ended);
            // Without its json, the folder also fails SpineHelper's path check.
            Assert.False(SpineHelper.CheckSpinePathLegal(folder));
        }
    }
}
