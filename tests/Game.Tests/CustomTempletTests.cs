/*
 * Drives the custom template's GameManager as the host would. Each test writes a temporary book (a
 * model pack, and a common folder holding pre-process data and the template's CustomData JSON),
 * sends host messages through Program.Execute, steps frames, and inspects scene objects along with
 * the host calls that TestScene records. The model pack holds only the RSA tag and filler, so
 * loading it logs a CryptographicException and leaves m_Data_Nml null. Tests that need a model,
 * hotspots or labels build that state themselves through LoadDecodedModel, Hotspots, Labels and
 * reflection into private members. Tap and OnScreen convert world points and UI controls into
 * screen pixels, so the asserts check layout in pixels.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DreamBookStart;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Xunit.Abstractions;

namespace Game.Tests
{
    [Collection("Scene")]
    public class CustomTempletTests
    {
        /// <summary>
        /// The output sink used by Dump and by the placement test to print the captured logs and
        /// host calls.
        /// </summary>
        readonly ITestOutputHelper m_Out;
        public CustomTempletTests(ITestOutputHelper o) { m_Out = o; }

        /// <summary>
        /// Three hotspots: the first is Normal (type 0) at the origin with a web page, a video and
        /// two pictures; the second is Sub (type 1) at x=1 with openTime 2 and one sound item shown
        /// as "say"; the third is Normal at x=-1 with four pictures. wordTagDic maps Idle to an
        /// empty entry and "tail".
        /// </summary>
        const string CustomDataJson = "{\"wordTagDic\":{\"Idle\":[\"\",\"tail\"]},\"animInteractions\":["
            + "{\"interactionType\":0,\"openTime\":0,\"triggerPos\":{\"x\":0,\"y\":0,\"z\":0},\"triggerScale\":{\"x\":1,\"y\":1,\"z\":1},"
            + "\"interactionDatas\":[{\"type\":\"InteractionData_URLPlay\",\"url\":\"http://example.org/a\"},{\"type\":\"InteractionData_VideoPlay\",\"videoName\":\"v.mp4\"},"
            + "{\"type\":\"InteractionData_ImagePlay\",\"imageName\":\"p.png\"},{\"type\":\"InteractionData_ImagePlay\",\"imageName\":\"q.png\"}]},"
            + "{\"interactionType\":1,\"openTime\":2,\"triggerPos\":{\"x\":1,\"y\":0,\"z\":0},\"interactionDatas\":[{\"type\":\"InteractionData_AudioPlay\",\"showName\":\"say\",\"clipName\":\"hi.wav\"}]},"
            + "{\"interactionType\":0,\"openTime\":0,\"triggerPos\":{\"x\":-1,\"y\":0,\"z\":0},\"interactionDatas\":[{\"type\":\"InteractionData_ImagePlay\",\"imageName\":\"r.png\"},"
            + "{\"type\":\"InteractionData_ImagePlay\",\"imageName\":\"s.png\"},{\"type\":\"InteractionData_ImagePlay\",\"imageName\":\"t.png\"},{\"type\":\"InteractionData_ImagePlay\",\"imageName\":\"u.png\"}]}]}";

        static string Write(string path, byte[] bytes)
        {
            // The parent folders are created first, so a nested path such as
            // NMLBundle/NmlBundle.unity3d can be written in one call.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            return path;
        }

        // A two-stage-node book: its model pack (RSA-tagged) and the common folder with the pre-process data and the template's data.
        static string[] Book()
        {
            // A fresh GUID-named root per call keeps each test's book apart from the others'.
            string root = Path.Combine(Path.GetTempPath(), "ct-" + Guid.NewGuid().ToString("N"));
            string book = root + "/book", common = root + "/common";
            // The RSA tag followed by 300 filler bytes.
            Write(book + "/NMLBundle/NmlBundle.unity3d", Encoding.ASCII.GetBytes("RSAEnCode" + new string('x', 300)));
            // The pre-process data names the CustomTemplete edit mode and Idle as the idle
            // animation, and leaves the music and born-effect names empty.
            Write(common + "/PreProcessData.nml", Encoding.UTF8.GetBytes("{\"editMode\":\"CustomTemplete\",\"idleAnimName\":\"Idle\",\"bgmName\":\"\",\"bornEffData\":{\"effName\":\"\"}}"));
            Write(common + "/CustomTemplete/CustomData.nml", Encoding.UTF8.GetBytes(CustomDataJson));
            return new[] { book, common };
        }

        // The host opens the book; the template's data is read and its objects made (the model pack is refused: see below).
        static CustomTemplet.GameManager Open(string[] b)
        {
            // The model path is sent first, then the resource path, then getCustomModel, and the
            // script waits 20 before the singleton is read.
            Program.Execute("send Game getNewCourseWareModelPath " + b[0]);
            Program.Execute("send Game getNewCourseWareResPath " + b[1]);
            Program.Execute("send Game getCustomModel");
            Program.Execute("wait 20");
            return CustomTemplet.GameManager._Instance;
        }

        // What startLoad does once the model is in: the hotspots on the actor, the actor placed.
        static GameObject Place(CustomTemplet.GameManager manager)
        {
            // The model object is the actor's parent.
            GameObject model = manager.m_Actor.transform.parent.gameObject;
            // Placement goes through the course-ware control; two frames let its placement and
            // added components take effect before the caller checks them.
            GameGlobal.m_NewCourseWareControl.Init_ModelTransform(model);
            PlayerLoop.Run(2);
            return model;
        }

        // What a decoded model pack brings (a model with these animations), loaded onto the template's actor.
        static NetModel.Data.Data_Nml LoadDecodedModel(CustomTemplet.GameManager manager, params string[] clips)
        {
            // A Cat prefab with an Animator, linked into a Data_Nml through the private
            // m_Prefab_Model field, with one clip info per name and animClipNum matching the name
            // count.
            GameObject model = GameObject.CreatePrefab("Cat");
            model.AddComponent<Animator>();
            NetModel.Data.Data_Nml nml = ScriptableObject.CreateInstance<NetModel.Data.Data_Nml>();
            typeof(NetModel.Data.Data_Nml).GetField("m_Prefab_Model", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(nml, model);
            foreach (string clip in clips) nml.animClipInfoDatas.Add(new NetModel.Data.BaseAnimClipInfoData(clip));
            nml.animClipNum = clips.Length;
            // ResourcesManager's loader runs as a coroutine on the manager, targeting the actor,
            // for 10 frames.
            manager.StartCoroutine(NetModel.Resource.ResourcesManager._Instance.LoadNetworkResources<CustomTemplet.CustomAvatar>(nml, manager.m_Actor));
            PlayerLoop.Run(10);
            return nml;
        }

        static void Hotspots(CustomTemplet.GameManager manager)
        {
            // The private InitTriggers is called with the parsed interactions, the model is
            // placed, and then Open is called on every Trigger_Base in the scene.
            typeof(CustomTemplet.GameManager).GetMethod("InitTriggers", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(manager, new object[] { manager.m_CustomData.animInteractions });
            Place(manager);
            foreach (CustomTemplet.Trigger_Base t in Object.FindObjectsOfType<CustomTemplet.Trigger_Base>()) t.Open();
            PlayerLoop.Run(1);
        }

        void Dump()
        {
            foreach (var l in TestScene.Logs) m_Out.WriteLine(l);
            foreach (var l in TestScene.HostCalls) m_Out.WriteLine(l);
        }

        static void Tap(Vector3 world)
        {
            // World to screen pixels; invariant culture keeps a '.' decimal separator in the
            // command text.
            Vector3 p = Camera.main.WorldToScreenPoint(world);
            Program.Execute("tap " + p.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.y.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // A UI control's rectangle on the screen (its canvas lies on the screen in pixels).
        static Rect OnScreen(GameObject control)
        {
            // GetWorldCorners returns the corners clockwise from the bottom left, so index 0 is
            // the minimum and index 2 is the maximum.
            Vector3[] corners = new Vector3[4];
            ((RectTransform)control.transform).GetWorldCorners(corners);
            return Rect.MinMaxRect(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
        }

        // The quads a picture's line draws (viewport points), as its frame's OnGUI draws them.
        static Vector3[] LineOf(UnityEngine.UI.Image picture)
        {
            // The private OnGUI is invoked by reflection; afterwards GL.lastBatch holds the
            // vertices it emitted.
            typeof(CustomTemplet.Line).GetMethod("OnGUI", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(picture.GetComponent<CustomTemplet.Line>(), null);
            return GL.lastBatch;
        }

        // The model's word labels as the actor makes them for one animation: a point and a text node on the model per label.
        static CustomTemplet.CustomWordTagPlayer Labels(CustomTemplet.GameManager manager, params string[] words)
        {
            // Each word i gets a point "p"+i and a text node "t"+i at local (i, 1, 0), both under
            // a fresh Model child of the actor.
            Transform model = new GameObject("Model").transform;
            model.SetParent(manager.m_Actor.transform, false);
            NetModel.Data.BaseAnimClipInfoData clip = new NetModel.Data.BaseAnimClipInfoData { animClipName = "Idle", wordTags = new System.Collections.Generic.List<NetModel.Data.WordTag>() };
            for (int i = 0; i < words.Length; i++)
            {
                new GameObject("p" + i).transform.SetParent(model, false);
                new GameObject("t" + i).transform.SetParent(model, false);
                model.Find("t" + i).localPosition = new Vector3(i, 1, 0);
                clip.wordTags.Add(new NetModel.Data.WordTag { lineTarget = "p" + i, textTarget = "t" + i, textString = words[i] });
            }
            CustomTemplet.CustomWordTagPlayer player = manager.m_Actor.GetComponentInChildren<CustomTemplet.CustomWordTagPlayer>();
            // Init runs as a coroutine; words.Length + 2 frames are stepped, e.g. 5 for three
            // words.
            player.StartCoroutine(player.Init(new System.Collections.Generic.List<NetModel.Data.BaseAnimClipInfoData> { clip }, model));
            PlayerLoop.Run(words.Length + 2);
            return player;
        }

        // A finger drags a chip of the game from its place in the grid and lets it go on a label.
        static void Drop(WordTagDragControl game, string word, NetModel.Player.WordTag_New label)
        {
            // The chip is the parent of the enabled Text that shows the word.
            GameObject chip = game.m_GameParent.GetComponentsInChildren<UnityEngine.UI.Text>().First(t => t.enabled && t.text == word).transform.parent.gameObject;
            Vector2 from = Controls.Place(chip), to = Controls.Place(label.gameObject);
            // The drag runs from the chip's screen place to the label's, formatted with invariant
            // culture.
            Program.Execute(FormattableString.Invariant($"drag {from.x} {from.y} {to.x} {to.y} 5"));
        }

        [Fact]
        public void OpeningATwoStageNodeBookReadsTheTemplateAndRefusesTheUnsignedModelPack()
        {
            TestScene.Fresh();
            CustomTemplet.GameManager manager = Open(Book());

            CustomTemplet.CustomData data = manager.m_CustomData;
            // The interaction types follow the JSON's 0, 1, 0.
            Assert.Equal(new[] { CustomTemplet.InteractionType.Normal, CustomTemplet.InteractionType.Sub, CustomTemplet.InteractionType.Normal }, data.animInteractions.Select(a => a.interactionType));
            Assert.IsType<CustomTemplet.InteractionData_URLPlay>(data.animInteractions[0].interactionDatas[0]);
            // The video item reports m_Single, although the JSON never sets it.
            Assert.True(data.animInteractions[0].interactionDatas[1].m_Single);
            Assert.Equal("say", data.animInteractions[1].interactionDatas[0].showName);
            Assert.Equal("tail", data.wordTagDic["Idle"][1]);
            Assert.NotNull(manager.m_Actor);
            // The pack's decode fails and is logged, so no Data_Nml is set and the host is never
            // asked to remove its loading view.
            Assert.Contains(TestScene.Logs, l => l.Contains("CryptographicException"));
            Assert.Null(manager.m_Data_Nml);
            Assert.False(TestScene.HostWasAsked("MsgRemoveCWModelLoadingView"));
        }

        // A template with no born effect (as Book()'s) still ends the actor's start: tracking runs again.
        [Fact]
        public void WithoutABornEffectTheActorsStartEndsAndTrackingRunsAgain()
        {
            TestScene.Fresh();
            CustomTemplet.GameManager manager = Open(Book());
            LoadDecodedModel(manager, "Idle");
            // m_PreProcessorData is set by reflection to the data read back from PreProcessData.
            typeof(CustomTemplet.GameManager).GetProperty("m_PreProcessorData").SetValue(manager, GloBalScript.PreProcessData.GetPreProcessData());
            // Clearing the flag first means the assert below shows that InitActor_New turned it
            // back on.
            Globals.TrackMgr.RunFrameTrack = false;

            manager.StartCoroutine((System.Collections.IEnumerator)typeof(CustomTemplet.GameManager).GetMethod("InitActor_New", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(manager, null));
            PlayerLoop.Run(5);

            Assert.True(Globals.TrackMgr.RunFrameTrack);
        }

        [Fact]
        public void TappingAHotspotOpensItsWebPageAndVideoInTheHostAndShowsItsPicture()
        {
            TestScene.Fresh();
            string[] book = Book();
            CustomTemplet.GameManager manager = Open(book);
            Hotspots(manager);
            // The pictures of both hotspots (two and four), as the template's data names them once the pack has decoded.
            foreach (CustomTemplet.AnimInteraction hotspot in manager.m_CustomData.animInteractions)
                foreach (CustomTemplet.InteractionData_ImagePlay image in hotspot.interactionDatas.OfType<CustomTemplet.InteractionData_ImagePlay>())
                    image.SetImage(new Texture2D(4, 4));
            // The later check for errors scans only the lines logged after this point.
            int logged = TestScene.Logs.Count;

            // The actor's position is the first hotspot's trigger at local (0, 0, 0).
            Tap(manager.m_Actor.transform.position);
            PlayerLoop.Run(20);

            Assert.True(TestScene.HostWasAsked("MsgPlayKnowledageWebview"));
            // The video path is the common folder plus /CustomTemplete/Video/ plus the video name.
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgPlayKnowledageVideo(\"" + book[1] + "/CustomTemplete/Video/v.mp4\")"));
            Shown(manager, 0);
            // A tap on the other hotspot while these show: its own four take their places.
            Tap(manager.m_Actor.transform.TransformPoint(new Vector3(-1, 0, 0)));
            PlayerLoop.Run(20);
            Shown(manager, 2);
            Assert.DoesNotContain(TestScene.Logs.Skip(logged), l => l.Contains("Exception") || l.Contains("Error"));
        }

        // The hotspot's pictures stand beside the model, each with the others still there, each joined to the model by its
        // line, drawn each frame: each wholly on the screen, off the model and apart from the others.
        static void Shown(CustomTemplet.GameManager manager, int hotspot)
        {
            // The pictures are the Image children, inactive ones included, that hold a sprite;
            // their order must match the order of the hotspot's picture items.
            UnityEngine.UI.Image[] pictures = manager.GetComponentsInChildren<UnityEngine.UI.Image>(true).Where(i => i.sprite != null).ToArray();
            Assert.Equal(manager.m_CustomData.animInteractions[hotspot].interactionDatas.OfType<CustomTemplet.InteractionData_ImagePlay>().Select(i => i.GetImage()),
                pictures.Select(p => p.sprite));
            // Each picture's Line targets the same model transform.
            Transform model = pictures[0].GetComponent<CustomTemplet.Line>().m_TargetTrans;
            Assert.NotNull(model);
            Vector2 onModel = Camera.main.WorldToScreenPoint(model.position);
            Rect[] places = pictures.Select(p => OnScreen(p.gameObject)).ToArray();
            for (int i = 0; i < places.Length; i++)
            {
                Rect place = places[i];
                // Each rectangle must lie fully inside the screen.
                Assert.True(place.xMin >= 0f && place.yMin >= 0f && place.xMax <= Screen.width && place.yMax <= Screen.height, "picture at " + place);
                // A picture must not cover the model point's screen position.
                Assert.False(place.Contains(onModel), "picture at " + place + " on the model at " + onModel);
                // Each place is checked against every earlier one, so every pair is compared once.
                for (int j = 0; j < i; j++) Assert.False(places[j].Overlaps(place), "pictures at " + places[j] + " and " + place);
            }
            // The places not in use wait off the screen.
            foreach (Transform slot in pictures[0].transform.parent)
                if (slot.GetComponent<UnityEngine.UI.Image>().sprite == null)
                    Assert.False(OnScreen(slot.gameObject).Overlaps(new Rect(0f, 0f, Screen.width, Screen.height)), slot.name + " at " + OnScreen(slot.gameObject));
            foreach (UnityEngine.UI.Image picture in pictures)
            {
                Assert.Same(model, picture.GetComponent<CustomTemplet.Line>().m_TargetTrans);
                // The line's quads run from the picture's link point on the screen to the model's (viewport points).
                Vector3[] line = LineOf(picture);
                // The line's start is the fourth vertex of the first quad, and its end is the
                // first vertex of the last quad.
                Vector2 from = line[3], to = line[line.Length - 4];
                // Dividing the link point's pixel position by the screen size gives viewport
                // units, to compare with the line's start.
                Assert.True(Vector2.Distance((Vector2)picture.transform.Find("LinkPoint").position / new Vector2(Screen.width, Screen.height), from) < 1e-3f);
                Assert.True(Vector2.Distance(Camera.main.WorldToViewportPoint(model.position), to) < 1e-3f);
                // The two ends must be more than 0.05 viewport units apart.
                Assert.True(Vector2.Distance(from, to) > 0.05f, "line from " + from + " to " + to);
            }
        }

        [Fact]
        public void ASubHotspotOpensAfterItsTimeAndASecondTapClosesItsMenu()
        {
            TestScene.Fresh();
            CustomTemplet.GameManager manager = Open(Book());
            Hotspots(manager);
            // The first action button in the trigger UI, found even while inactive.
            GameObject button = GameGlobal.m_NewCourseWareControl.triggerObj.GetComponentsInChildren<UnityEngine.UI.Button>(true).First(b => b.name == "Button_Action0").gameObject;
            Vector3 hotspot = manager.m_Actor.transform.TransformPoint(new Vector3(1, 0, 0));

            // A tap at once does not show the menu, because the Sub hotspot is not yet open.
            Tap(hotspot);
            Assert.False(button.activeSelf);

            // After 70 frames the hotspot is open, and a tap shows the menu with the item's
            // showName.
            PlayerLoop.Run(70);
            Tap(hotspot);
            Assert.True(button.activeSelf);
            Assert.Equal("say", button.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text);

            // A second tap on the hotspot closes the menu.
            Tap(hotspot);
            Assert.False(button.activeSelf);

            // Its menu button plays its item (the sound the template's data names, loaded once the pack has decoded).
            AudioClip say = AudioClip.Create("hi.wav", 8000, 1, 8000, false);
            ((CustomTemplet.InteractionData_AudioPlay)manager.m_CustomData.animInteractions[1].interactionDatas[0]).SetClip(say);
            Tap(hotspot);
            Controls.Tap(button);
            // Choosing the item plays the clip on an AudioSource of the actor and closes the menu.
            Assert.Contains(manager.m_Actor.GetComponents<AudioSource>(), a => a.clip == say && a.isPlaying);
            Assert.False(button.activeSelf);
        }

        [Fact]
        public void TheModelsWordLabelsAskTheHostForTheGameButtonAndShowWhenPlayed()
        {
            TestScene.Fresh();
            CustomTemplet.GameManager manager = Open(Book());
            CustomTemplet.CustomWordTagPlayer player = Labels(manager, "head", "tail");
            NetModel.Player.WordTag_New label = player.GetComponentsInChildren<NetModel.Player.WordTag_New>(true).First(t => t.content == "tail");
            // Labels start inactive until they are shown.
            Assert.False(label.gameObject.activeSelf);

            // Index 1 of Idle's tags is "tail".
            player.ShowWordTag("Idle", 1);
            PlayerLoop.Run(2);

            Assert.True(TestScene.HostWasAsked("MsgShowBuiltInGameBtn"));
            Assert.True(label.gameObject.activeSelf);
            Assert.Equal("tail", label.GetTagText().text);
        }

        [Fact]
        public void TheWordDragGameCountsDropsAndScoresTheRightLabels()
        {
            TestScene.Fresh();
            CustomTemplet.GameManager manager = Open(Book());
            Place(manager);
            CustomTemplet.CustomWordTagPlayer player = Labels(manager, "head", "tail", "leg");
            NetModel.Player.WordTag_New[] labels = player.GetComponentsInChildren<NetModel.Player.WordTag_New>(true);
            WordTagDragControl game = manager.m_WordTagDragControl;
            // Every label is shown before the game starts, so each one can take a drop.
            for (int i = 0; i < labels.Length; i++) player.ShowWordTag("Idle", i);
            PlayerLoop.Run(2);

            Program.Execute("send Game unityStartBuiltInGame");
            Program.Execute("wait 20");
            Assert.True(manager.isGaming);
            Assert.True(TestScene.HostWasAsked("MsgHideHeadViews"));
            Assert.Contains("MsgSetHeadFooterVisibility(false)", TestScene.HostCalls.Last(c => c.Contains("MsgSetHeadFooterVisibility")));
            // The words are sorted before comparing, so the chips' order in the grid does not
            // matter.
            Assert.Equal(new[] { "head", "leg", "tail" }, game.m_GameParent.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text).OrderBy(w => w));
            // While the game runs, the labels' own texts are hidden.
            Assert.All(labels, l => Assert.False(l.GetTagText().enabled));

            // Only "head" lands on its own label; "leg" and "tail" go to each other's labels, so
            // the progress text shows one done out of three.
            Drop(game, "head", labels[0]);
            Assert.Equal("已完成 1/3", game.m_ProgressRate.text);
            Drop(game, "leg", labels[1]);
            Drop(game, "tail", labels[2]);
            // The submit button appears only once all three chips are placed.
            Assert.True(game.m_Btn_Submit.activeSelf);

            Controls.Tap(game.m_Btn_Submit);
            // The score counts one right out of three.
            Assert.Equal("正确率: <color=#00D2FF>1</color>/3", game.m_ProgressRate.text);
            Assert.True(labels[1].isWrong && labels[2].isWrong && !labels[0].isWrong);

            // Exit ends the game, and the host is asked to show the operation view again.
            Controls.Tap(game.m_Panel_Btn.transform.Find("Btn_Exit").gameObject);
            Assert.False(manager.isGaming);
            Assert.Contains("MsgShowOperatinView(true)", TestScene.HostCalls.Last(c => c.Contains("MsgShowOperatinView")));
        }

        [Fact]
        public void PreviewingAnUnsignedModelPackMakesNoAnimationButtons()
        {
            TestScene.Fresh();
            string[] book = Book();

            // A preview takes the pack's file URL directly rather than the book's paths.
            Program.Execute("send Game ShowCustom4DCourseWareByPreviewModel file://" + book[0] + "/NMLBundle/NmlBundle.unity3d");
            Program.Execute("wait 20");

            Assert.NotNull(CustomTemplet.GameManager._Instance.m_Actor);
            Assert.Contains(TestScene.Logs, l => l.Contains("CryptographicException"));
            // With no decoded pack there are no animations, so no preview canvas is made.
            Assert.Null(GameObject.Find("CanvasPreview"));
            Assert.False(TestScene.HostWasAsked("MsgRemoveCWModelLoadingView"));
        }

        // Once the previewed pack has decoded and its model is on the actor, the preview has one button per
        // animation, and a tap on one plays it.
        [Fact]
        public void APreviewHasOneButtonPerAnimationAndATapPlaysIt()
        {
            TestScene.Fresh();
            Program.Execute("send Game ShowCustom4DCourseWareByPreviewModel file://" + Book()[0] + "/NMLBundle/NmlBundle.unity3d");
            Program.Execute("wait 20");
            CustomTemplet.GameManager manager = CustomTemplet.GameManager._Instance;
            // m_Data_Nml is set by reflection to a pack with two clips, so BuildBtn has animations
            // to list.
            typeof(CustomTemplet.GameManager).GetProperty("m_Data_Nml").SetValue(manager, LoadDecodedModel(manager, "Idle", "Run"));

            manager.BuildBtn();
            Transform preview = GameObject.Find("CanvasPreview").transform;
            // One button per clip, each named after its clip, in clip order.
            Assert.Equal(new[] { "Idle", "Run" }, preview.Cast<Transform>().Select(b => b.name));
            Controls.Tap(preview.GetChild(1).gameObject);
            Assert.Equal("Run", manager.m_Actor.m_CurrentAnimName);
        }

        [Fact]
        public void PlacingTheModelPutsItBeforeTheCameraFacingTheViewer()
        {
            TestScene.Fresh();
            CustomTemplet.GameManager manager = Open(Book());

            GameObject model = Place(manager);

            // The model is placed 5 units along world z from the camera.
            Assert.Equal(new Vector3(0, 0, 5), model.transform.position - Camera.main.transform.position);
            // A yaw of 180 degrees turns the model to face back toward the viewer.
            Assert.Equal(180f, model.transform.eulerAngles.y, 3);
            Assert.NotNull(model.GetComponent<GestureControlForARGyro>());
            Assert.True(GameGlobal.canMove);
            // The captured log lines are printed to the test output.
            foreach (var l in TestScene.Logs) m_Out.WriteLine(l);
        }
    }
}
