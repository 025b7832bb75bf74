using System;
using System.IO;
using System.Linq;
using DreamBookStart;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    // The book modes: puzzle, TaoBao card, colouring, encyclopedia, class schedule, scan, word cards, courseware pages.
    [Collection("Scene")]
    public class BookModesTests : IDisposable
    {
        readonly System.Collections.Generic.List<string> m_Books = new System.Collections.Generic.List<string>();

        public void Dispose()
        {
            foreach (string book in m_Books)
                if (Directory.Exists(GameGlobal.appPath + book)) Directory.Delete(GameGlobal.appPath + book, true);
        }

        // A book in the app's folder: config.xml naming its mode, and per page a marker image, a model and an audio button;
        // its recognition model (the tracker's format) knows the same pages.
        string WriteBook(string mode, int pages)
        {
            string id = "book-" + Guid.NewGuid().ToString("N");
            string dir = GameGlobal.appPath + id;
            Directory.CreateDirectory(dir + "/markers");
            string markers = "", models = "", events = "";
            for (int i = 0; i < pages; i++)
            {
                File.WriteAllBytes(dir + "/markers/P" + i + ".png", new Texture2D(400, 300).EncodeToPNG());
                Directory.CreateDirectory(dir + "/P" + i);
                File.WriteAllText(dir + "/P" + i + "/model5x_android.unity3d", "UnityFS " + id + " P" + i);
                markers += "<marker><id>P" + i + "</id><path>/markers/P" + i + ".png</path></marker>";
                models += "<model><id>M" + i + "</id><path>/P" + i + "/model.unity3d</path></model>";
                events += "<event><event_type>DE_EVENT_TRACKED</event_type><marker_id>P" + i + "</marker_id><actions><action><id>A" + i
                    + "</id><action_type>DE_ACTION_MODEL</action_type><parameters><model_id>M" + i + "</model_id></parameters></action>"
                    + "<action><id>B" + i + "</id><action_type>DE_ACTION_3D_BUTTON</action_type><parameters><position><x>0.1</x><y>0.2</y></position></parameters></action></actions></event>"
                    + "<event><event_type>DE_EVENT_TOUCH_BUTTON</event_type><action_id>B" + i + "</action_id><actions><action><id>S" + i
                    + "</id><action_type>DE_ACTION_AUDIO</action_type><parameters><audio_id>S" + i + "</audio_id></parameters></action></actions></event>";
            }
            File.WriteAllText(dir + "/markers/wordrecognition_Model3.tellalor", "milpc recognition model\n"
                + string.Join("\n", Enumerable.Range(0, pages).Select(i => dir + "/markers/P" + i + ".png")) + "\n");
            m_Books.Add(id);
            File.WriteAllText(dir + "/config.xml", "<config><mode>" + mode + "</mode><resources><models>" + models + "</models><markers>" + markers
                + "</markers></resources><events>" + events + "</events></config>");
            return id;
        }

        // A fresh scene; the tracker forgets what an earlier scene loaded (the app itself never rebuilds its scene).
        static void Fresh()
        {
            milpc.Options.Clear();
            TestScene.Fresh();
        }

        // The Android app opens a new book of this mode (with more of the book's JSON if given).
        string Open(string mode, string extra = "")
        {
            string book = WriteBook(mode, 2);
            Send("LoadBookMarker", "{\"book_id\":\"" + book + "\"" + extra + "}");
            PlayerLoop.Run(5);
            return book;
        }

        static void Send(string method, string argument = "")
        {
            GameObject.Find("Game").SendMessage(method, argument);
            PlayerLoop.Run(1);
        }

        static void See(int page, int frames)
        {
            MainScene.See(page);
            PlayerLoop.Run(frames);
        }

        static int Asked(string method) { return TestScene.HostCalls.Count(c => c.Contains(method + "(")); }
        static Renderer Pin { get { return GameObject.Find("AimATUI").GetComponent<Renderer>(); } }

        // B1/B2: the first page is free; a later page of a book that is not activated stops tracking, hides the page model
        // and asks for the activation screen.
        [Theory]
        [InlineData("PuzzleMode")]
        [InlineData("TaoBaoCardMode")]
        public void ALaterPageOfABookNotActivatedAsksForTheActivationScreen(string mode)
        {
            Fresh();
            Open(mode);
            See(0, 5);
            See(-1, 10);
            Assert.Equal(0, Asked("MsgIfActiveThisBook"));

            See(1, 5);
            Assert.True(TestScene.HostWasAsked("MsgIfActiveThisBook"));
            Assert.True(TestScene.HostWasAsked("MsgGoToActiveView"));
            Assert.False(Globals.TrackMgr.RunFrameTrack);
            Assert.Equal(Vector3.zero, GameObject.Find("LoadModel").transform.localScale);
        }

        // B1/B2: the first page, filling most of the camera picture, sticks out of the frame the game wants; held farther
        // away, wholly inside it, it is taken and its model loads behind the host's training view.
        [Theory]
        [InlineData("PuzzleMode")]
        [InlineData("TaoBaoCardMode")]
        public void AFirstPageHeldWhollyInTheFrameIsTaken(string mode)
        {
            Fresh();
            Open(mode);
            Program.Execute("see 0");
            Program.Execute("wait 30");
            Assert.False(TestScene.HostWasAsked("MsgShowTrainMarkerLoading"));
            Program.Execute("see 0 0.4");
            Program.Execute("wait 40");
            Assert.True(TestScene.HostWasAsked("MsgShowTrainMarkerLoading"));
        }

        // B3: a colouring page held fully in view is photographed: the page texture for the model and the new marker are
        // written, the host is told it is a wire-frame page, and the page's model is loaded.
        [Fact]
        public void AColouringPageInViewIsPhotographedForItsModel()
        {
            Fresh();
            string book = Open("DrawBooksMode");
            See(0, 120);

            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgTellDrawBooksModeMarker(1)"));
            Assert.True(File.Exists(GameGlobal.appPath + book + "/P0/modelTexture.jpg"));
            Assert.True(File.Exists(GameGlobal.appPath + book + "/markers/markerTemp0.jpg"));
            Assert.Equal(new Vector2(768, 768), ImageSize(GameGlobal.appPath + book + "/P0/modelTexture.jpg"));
            Assert.NotNull(GameGlobal.m_drawbookcontrol.getModel);
        }

        static Vector2 ImageSize(string path)
        {
            Texture2D t = new Texture2D(2, 2);
            t.LoadImage(File.ReadAllBytes(path));
            return new Vector2(t.width, t.height);
        }

        // B3: the coloured model wears the child's picture, and a tap on its collider plays its animations.
        [Fact]
        public void TheColouredModelWearsThePictureAndATapPlaysIt()
        {
            Fresh();
            Open("DrawBooksMode");
            GameObject model = new GameObject("DrawModel");
            model.transform.position = new Vector3(0, 0, 10);
            GameObject body = new GameObject("Body");
            body.transform.SetParent(model.transform, false);
            Renderer bodyRenderer = body.AddComponent<MeshRenderer>();
            bodyRenderer.sharedMaterial = new Material(Shader.Find("Standard"));
            Animation animation = body.AddComponent<Animation>();
            animation.AddClip(new AnimationClip { name = "dance", length = 0.5f }, "dance");
            animation.clip = animation.GetClip("dance");
            GameObject collider = new GameObject("TheCollider");
            collider.transform.SetParent(model.transform, false);
            collider.AddComponent<BoxCollider>().size = new Vector3(4, 4, 1);
            ResetModelRenderer parts = model.AddComponent<ResetModelRenderer>();
            parts.modelRenderers = new[] { bodyRenderer };
            parts.animations = new[] { animation };
            DrawBookModelControl control = model.AddComponent<DrawBookModelControl>();
            PlayerLoop.Run(1);

            Texture2D picture = new Texture2D(768, 768);
            control.ResetRendererMaterial(picture);
            Assert.Same(picture, bodyRenderer.material.mainTexture);

            Input.Tap(Screen.width / 2f, Screen.height / 2f);
            PlayerLoop.Run(2);
            Assert.True(animation.isPlaying);
            PlayerLoop.Run(60);
            Assert.False(animation.isPlaying);
        }

        // B4/B10: an encyclopedia page recognised for long enough: recognition stops, the cognition-card pin shows its
        // picture 2 (also in the uGUI twin), the host is told the page and the camera picture is hidden.
        [Fact]
        public void AnEncyclopediaPageRecognisedShowsThePinAndTellsTheHost()
        {
            Fresh();
            Open("BaiKeBookMode");
            See(1, 100);

            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(1)"));
            Assert.False(Globals.TrackMgr.RunRecognition);
            Assert.True(Pin.enabled);
            Assert.Same(RenZhiKaAimAtControl.instance.aimAtUITexs[2], Pin.material.mainTexture);
            Assert.True(GameObject.Find("BaiKeAimUI").GetComponent<UnityEngine.UI.Image>().enabled);
            Assert.False(GameGlobal.m_baikebookcontrol.m_cameraTex.enabled);
        }

        // B4/B8: a recognised page lost once scanning is on again: the pin goes back to picture 0, and five seconds later
        // the hint overlay plays instead, from the other prompt's pictures when the book asks for them.
        [Fact]
        public void AnEncyclopediaPageLostShowsTheHintOverlayFiveSecondsLater()
        {
            Fresh();
            Texture2D otherPrompt = GameGlobal.m_uitiprecwordcontrol.recWordUITips[3];
            Open("BaiKeBookMode", ",\"prompt_type\":\"1\"");
            See(0, 100);
            Send("resetBaikeScan");
            PlayerLoop.Run(20);
            Assert.True(Globals.TrackMgr.RunRecognition);

            See(-1, 10);
            Assert.Same(RenZhiKaAimAtControl.instance.aimAtUITexs[0], Pin.material.mainTexture);
            Assert.False(GameGlobal.m_uitiprecwordcontrol.enabled);
            PlayerLoop.Run((int)(5f / Time.frameStep) + 5);
            Assert.True(GameGlobal.m_uitiprecwordcontrol.enabled);
            Renderer overlay = GameObject.Find("RecWordTipUI").GetComponent<Renderer>();
            Assert.True(overlay.enabled);
            Assert.Same(otherPrompt, overlay.material.mainTexture);
            Assert.False(Pin.enabled);
        }

        // B5: a class-schedule card on a locked book: the host is asked once, no model is picked, the pin shows picture 0.
        [Fact]
        public void AClassScheduleCardOfALockedBookShowsNoModel()
        {
            Fresh();
            Open("ClassScheduleMode");
            See(0, 40);

            Assert.Equal(1, Asked("MsgNeedUnLockBook"));
            Assert.False(TestScene.HostWasAsked("MsgGetRandomModelPathIndex"));
            Assert.Same(RenZhiKaAimAtControl.instance.aimAtUITexs[0], Pin.material.mainTexture);
        }

        // B5: on an unlocked book the host picks the card's model; the unlock question is asked again only after the host's
        // unlock call-back (two seconds later); choosing a card moves the progress bar.
        [Fact]
        public void AClassScheduleCardPicksARandomModelAndMovesTheProgressBar()
        {
            Fresh();
            AndroidJavaObject.SetAnswer("MsgNeedUnLockBook", false);
            AndroidJavaObject.SetAnswer("MsgGetRandomModelPathIndex", 1);
            Open("ClassScheduleMode");
            See(0, 60);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(1)"));
            Assert.Equal(1, Asked("MsgNeedUnLockBook"));

            Send("unlockCollBack");
            PlayerLoop.Run((int)(2f / Time.frameStep) + 5);
            Globals.TrackMgr.RunRecognition = true;
            See(-1, 10);
            See(0, 40);
            Assert.Equal(2, Asked("MsgNeedUnLockBook"));

            Send("ClassScheduleModelMarkerChanged", "4");
            PlayerLoop.Run(200);
            UnityEngine.UI.Image bar = GameGlobal.m_classschedulecontrol.m_CanBaoBaoControl.progressBar;
            Assert.True(bar.gameObject.activeInHierarchy);
            Assert.True(bar.fillAmount > 0f);
        }

        // B6: "scan" trains the covers in the host's cover folder; a recognised cover is sent to the host as JSON and
        // scanning stops; a QR code or a barcode in view is sent the same way, with its own type.
        [Fact]
        public void AScannedBookCoverIsSentToTheHostAndScanningStops()
        {
            Fresh();
            string covers = Path.Combine(Path.GetTempPath(), "covers-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(covers);
            try
            {
                File.WriteAllBytes(covers + "/bookA.png", new Texture2D(40, 30).EncodeToPNG());
                File.WriteAllBytes(covers + "/bookB.png", new Texture2D(40, 30).EncodeToPNG());
                AndroidJavaObject.SetAnswer("MsgGetBookCoverFloder", covers);
                Send("LoadBookCoverMarker");
                PlayerLoop.Run(40);
                Assert.True(File.Exists(covers + "/bookCover.tellalor"));
                Assert.True(GameGlobal.m_ScanCoverToBookControl.saoMiao_UI.activeSelf);
                Assert.True(TestScene.HostWasAsked("MsgRemoveGameLoadingView"));

                // the trained model lists the covers in marker order
                int bookB = File.ReadAllLines(covers + "/bookCover.tellalor").Skip(1).ToList().FindIndex(l => l.EndsWith("bookB.png"));
                See(bookB, 20);
                Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSendScanningData(\"{\"dataType\":2,\"dataContent\":\"bookB\"}\")"));
                Assert.False(Globals.TrackMgr.RunRecognition);
                Assert.False(GameGlobal.m_ScanCoverToBookControl.saoMiao_UI.activeSelf);

                See(-1, 1);
                Program.Execute("code qr http://book/42");
                Send("OpenHomeScan");
                PlayerLoop.Run(2);
                Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSendScanningData(\"{\"dataType\":0,\"dataContent\":\"http://book/42\"}\")"));
                Assert.False(Globals.TrackMgr.RunQRDecode);

                Program.Execute("code bar 9787020002207");
                Send("OpenHomeScan");
                PlayerLoop.Run(2);
                Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSendScanningData(\"{\"dataType\":1,\"dataContent\":\"9787020002207\"}\")"));
                Assert.False(Globals.TrackMgr.RunBarcodeDecode);
            }
            finally
            {
                milpcStandIn.SeeCodes(null, null);
                Directory.Delete(covers, true);
            }
        }

        // B6: a cover folder the host names but that does not exist yet is made; scanning opens with nothing trained,
        // and a page seen sends nothing.
        [Fact]
        public void ScanningWithoutCoversOpensAndSendsNothing()
        {
            Fresh();
            string covers = Path.Combine(Path.GetTempPath(), "covers-" + Guid.NewGuid().ToString("N"));
            try
            {
                AndroidJavaObject.SetAnswer("MsgGetBookCoverFloder", covers);
                Send("LoadBookCoverMarker");
                PlayerLoop.Run(20);
                Assert.True(Directory.Exists(covers));
                Assert.False(File.Exists(covers + "/bookCover.tellalor"));
                Assert.True(GameGlobal.m_ScanCoverToBookControl.saoMiao_UI.activeSelf);

                See(0, 20);
                Assert.False(TestScene.HostWasAsked("MsgSendScanningData"));
            }
            finally
            {
                if (Directory.Exists(covers)) Directory.Delete(covers, true);
            }
        }

        // B7: a word card that is locked shows nothing (the host handles the purchase); once unlocked and scanning again,
        // a card shows the tip and its item buttons.
        [Fact]
        public void AWordCardShowsItsTipAndButtonsOnlyWhenNotLocked()
        {
            Fresh();
            Open("WordRecognitionMode");
            PlayerLoop.Run((int)(3f / Time.frameStep) + 5);
            See(0, 20);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetDownloadMarkerIndex(0)"));
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgGetMarkerIsLocked(0)"));
            Assert.False(TestScene.HostWasAsked("MsgShowWordRecognitionTip"));
            Assert.False(GameGlobal.m_gamecontrol.isShowBtnList);
            Assert.False(Globals.TrackMgr.RunRecognition);
            Assert.False(TestScene.HostWasAsked("MsgSendScanningData"));

            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Send("EnableWordRecognitionEvent");
            See(1, 20);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetDownloadMarkerIndex(1)"));
            Assert.True(TestScene.HostWasAsked("MsgShowWordRecognitionTip"));
            Assert.True(GameGlobal.m_gamecontrol.isShowBtnList);
        }

        // B7: the button-list variant puts a card's item buttons in the list, without the tip.
        [Fact]
        public void TheButtonListVariantShowsTheButtonsWithoutTheTip()
        {
            Fresh();
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Open("WordRecognitionModeForBtnList");
            PlayerLoop.Run((int)(3f / Time.frameStep) + 5);
            See(0, 20);

            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetDownloadMarkerIndex(0)"));
            Assert.Equal(1, GameObject.Find("WordUIBtn").transform.childCount);
            Assert.False(TestScene.HostWasAsked("MsgShowWordRecognitionTip"));
        }

        // B8: the host's guide request plays the class-schedule hint overlay step by step; stopping the sound tips hides it.
        [Fact]
        public void TheGuideRequestPlaysTheClassScheduleHintOverlay()
        {
            Fresh();
            Open("ClassScheduleMode");
            UITipClassScheduleWordControl tip = GameGlobal.m_uitipSchedule;
            Send("ShowGuideUITip");
            Renderer overlay = tip.GetComponent<Renderer>();
            Assert.True(overlay.enabled);
            Assert.Same(tip.recWordUITips[0], overlay.material.mainTexture);
            PlayerLoop.Run((int)(2f / Time.frameStep) + 2);
            Assert.Same(tip.recWordUITips[1], overlay.material.mainTexture);

            GameGlobal.m_gamecontrol.StopAllSoundTip();
            Assert.False(overlay.enabled);
        }

        // B9: the host asks for a courseware model by click: it is loaded (behind the host's model-loading view) and
        // becomes the courseware model.
        [Fact]
        public void ACoursewareModelAskedByTheHostIsLoaded()
        {
            Fresh();
            string book = Open("CourseWareMode");
            Send("ShowFourDModelDetailEvent", book + "/P1/model.unity3d");
            PlayerLoop.Run(10);

            Assert.True(TestScene.HostWasAsked("MsgShowModelLoadingView"));
            Assert.True(TestScene.HostWasAsked("MsgRemoveModelLoadingView"));
            GameObject model = GameGlobal.m_courseWareControl.setCourseWareModelGameObject;
            Assert.NotNull(model);
            Assert.StartsWith("model5x_android", model.name);
            Assert.NotNull(model.GetComponent<ResetDrawLine>());
        }

        // B9: a courseware page seen tells the host the page; tapping a knowledge-point label joins it to its tag on the
        // model by the line and plays that point's sound and animations.
        [Fact]
        public void ACoursewareLabelTapJoinsItsTagAndPlaysThePoint()
        {
            Fresh();
            Open("CourseWareMode");
            See(0, 20);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(0)"));

            GameObject model = new GameObject("Courseware");
            GameObject point = new GameObject("Point0");
            point.transform.SetParent(model.transform, false);
            GameObject tag = new GameObject("Tag0");
            tag.transform.SetParent(point.transform, false);
            Animation tagAnimation = tag.AddComponent<Animation>();
            tagAnimation.AddClip(new AnimationClip { name = "button", length = 1f }, "button");
            AudioSource sound = point.AddComponent<AudioSource>();
            sound.clip = AudioClip.Create("point0", 44100, 1, 44100, false);
            SciencePublishAnimationEvent science = point.AddComponent<SciencePublishAnimationEvent>();
            science.modelTagMounts = new[] { tag };
            science.audios = new[] { sound };
            point.AddComponent<ControlSciencePublishAnimationEvent>();
            model.AddComponent<ComboBoxModel>().tagObj = new[] { tag };
            GameGlobal.m_courseWareControl.setCourseWareModelGameObject = model;
            PlayerLoop.Run(1);

            EventSystem.Click(GameObject.Find("modeltag0"));
            PlayerLoop.Run(2);
            Assert.Same(tag.transform, GameGlobal.m_drawline.model);
            Assert.Same(GameObject.Find("modeltag0").transform, GameGlobal.m_drawline.ui);
            Assert.True(GameGlobal.m_drawline.enabled);
            Assert.True(sound.isPlaying);
            Assert.True(tagAnimation.IsPlaying("button"));
        }

        // The scan-line variants nothing in the app starts, on their own objects: the 3D line sweeps down and back up
        // while enabled and is hidden at the top when disabled; the uGUI line steps down and starts over at the top.
        [Fact]
        public void TheScanLinesSweepWhileEnabled()
        {
            Fresh();
            GameObject frame = new GameObject("DrawLineFrame");
            frame.SetActive(false);
            GameObject line = new GameObject("Line");
            line.transform.SetParent(frame.transform, false);
            Renderer lineRenderer = line.AddComponent<MeshRenderer>();
            DrawLineMove sweep = frame.AddComponent<DrawLineMove>();
            sweep.line = line;
            sweep.moveSpeed = 10f;
            frame.SetActive(true);
            float top = line.transform.localPosition.y;
            Assert.True(lineRenderer.enabled && top > 0);
            PlayerLoop.Run(10);
            Assert.Equal(top - 100f, line.transform.localPosition.y, 2);
            PlayerLoop.Run(60);
            Assert.True(line.transform.localPosition.y > -top && sweep.getLinePosY > line.transform.localPosition.y - 20f);
            sweep.enabled = false;
            Assert.False(lineRenderer.enabled);
            Assert.Equal(top, line.transform.localPosition.y);

            GameObject uiLine = new GameObject("UILine");
            uiLine.AddComponent<RectTransform>();
            LineMoveingControl steps = uiLine.AddComponent<LineMoveingControl>();
            RectTransform rect = (RectTransform)uiLine.transform;
            PlayerLoop.Run(10);
            Assert.Equal(steps.FrontLine - 60f, rect.anchoredPosition.y, 2);
            PlayerLoop.Run(Mathf.CeilToInt((steps.FrontLine - steps.DownLine) / 6f) + 1 - 10);
            Assert.Equal(steps.FrontLine, rect.anchoredPosition.y, 2);
        }
    }
}
