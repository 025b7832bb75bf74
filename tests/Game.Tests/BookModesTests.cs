using System;
using System.IO;
using System.Linq;
using DreamBookStart;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The book modes: puzzle, TaoBao card, colouring, encyclopedia, class schedule, scan, word cards, courseware pages.
    [Collection("Scene")]
    public class BookModesTests : IDisposable
    {
        /// <summary>
        /// Book folders made by WriteBook, removed after each test; the cover folders of the scan
        /// tests are cleaned by those tests themselves.
        /// </summary>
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
            // A new id per book, so each test reads only its own files even though every book sits
            // under the shared app path.
            string id = "book-" + Guid.NewGuid().ToString("N");
            string dir = GameGlobal.appPath + id;
            Directory.CreateDirectory(dir + "/markers");
            string markers = "", models = "", events = "";
            for (int i = 0; i < pages; i++)
            {
                // Every page gets the same 400x300 marker picture; pages are told apart by id and
                // by their line in the recognition model, not by image content.
                File.WriteAllBytes(dir + "/markers/P" + i + ".png", new Texture2D(400, 300).EncodeToPNG());
                Directory.CreateDirectory(dir + "/P" + i);
                // The config names model.unity3d, but the file on disk is written under the name
                // the app loads, the stem plus 5x_android.unity3d, as OpenWithPack does for
                // Maze.fbx and Maze5x_android.unity3d.
                File.WriteAllText(dir + "/P" + i + "/model5x_android.unity3d", "UnityFS " + id + " P" + i);
                markers += "<marker><id>P" + i + "</id><path>/markers/P" + i + ".png</path></marker>";
                models += "<model><id>M" + i + "</id><path>/P" + i + "/model.unity3d</path></model>";
                // Ids carry the page index (P marker, M model, A model action, B 3D button, S
                // audio), so they stay unique within a book and the touch event finds its button
                // B<i>.
                events += "<event><event_type>DE_EVENT_TRACKED</event_type><marker_id>P" + i + "</marker_id><actions><action><id>A" + i
                    + "</id><action_type>DE_ACTION_MODEL</action_type><parameters><model_id>M" + i + "</model_id></parameters></action>"
                    + "<action><id>B" + i + "</id><action_type>DE_ACTION_3D_BUTTON</action_type><parameters><position><x>0.1</x><y>0.2</y></position></parameters></action></actions></event>"
                    + "<event><event_type>DE_EVENT_TOUCH_BUTTON</event_type><action_id>B" + i + "</action_id><actions><action><id>S" + i
                    + "</id><action_type>DE_ACTION_AUDIO</action_type><parameters><audio_id>S" + i + "</audio_id></parameters></action></actions></event>";
            }
            // A header line, then one marker path per line in page order, so line k after the
            // header is page k; the scan test relies on this with Skip(1).
            File.WriteAllText(dir + "/markers/wordrecognition_Model3.tellalor", "milpc recognition model\n"
                + string.Join("\n", Enumerable.Range(0, pages).Select(i => dir + "/markers/P" + i + ".png")) + "\n");
            // Registered before the config is written, so Dispose removes the folder even if that
            // last write throws.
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
            // Always two pages: page 0 is the free one and page 1 a later one.
            string book = WriteBook(mode, 2);
            // extra is spliced into the JSON object as it stands, so it has to start with a comma,
            // e.g. ",\"prompt_type\":\"1\"" gives {"book_id":"book-...","prompt_type":"1"}.
            Send("LoadBookMarker", "{\"book_id\":\"" + book + "\"" + extra + "}");
            PlayerLoop.Run(5);
            return book;
        }

        // The Android app opens a new book of this mode whose pages' model is the start's pack <pack>: the book names the
        // model /models/<pack>.fbx, and its bundle file is there as the app looks for it.
        string OpenWithPack(string mode, string pack)
        {
            string book = WriteBook(mode, 2);
            string dir = GameGlobal.appPath + book;
            string config = File.ReadAllText(dir + "/config.xml");
            for (int i = 0; i < 2; i++)
            {
                // Both pages point to the same pack, and each page's own bundle is deleted, so
                // only the pack can be loaded.
                config = config.Replace("/P" + i + "/model.unity3d", "/models/" + pack + ".fbx");
                File.Delete(dir + "/P" + i + "/model5x_android.unity3d");
            }
            File.WriteAllText(dir + "/config.xml", config);
            Directory.CreateDirectory(dir + "/models");
            // The bundle is named after the model's stem: Maze.fbx is looked up as
            // Maze5x_android.unity3d.
            File.WriteAllText(dir + "/models/" + pack + "5x_android.unity3d", "UnityRaw\0" + pack + "5x_android.unity3d\0");
            Send("LoadBookMarker", "{\"book_id\":\"" + book + "\"}");
            PlayerLoop.Run(5);
            return book;
        }

        /// <summary>
        /// frames counts the whole wait including two frames taken with the tap command; 2 runs no
        /// extra frame here, as for the coloured model's tap.
        /// </summary>
        static void Tap(Transform target, int frames)
        {
            Vector3 p = Camera.main.WorldToScreenPoint(target.position);
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
            PlayerLoop.Run(frames - 2);
        }

        static void Send(string method, string argument = "") { Program.Execute("send Game " + method + " " + argument); }

        static void See(int page, int frames)
        {
            // A negative page takes every page out of view.
            Program.Execute(page < 0 ? "lose" : "see " + page);
            PlayerLoop.Run(frames - 2);
        }

        /// <summary>
        /// Counts calls rather than testing for one; the trailing "(" keeps a longer method name
        /// starting with the same text from being counted.
        /// </summary>
        static int Asked(string method) { return TestScene.HostCalls.Count(c => c.Contains(method + "(")); }
        /// <summary>
        /// Looked up on each use, because Fresh rebuilds the scene and an earlier renderer would be
        /// stale.
        /// </summary>
        static Renderer Pin { get { return GameObject.Find("AimATUI").GetComponent<Renderer>(); } }

        // The first page is free; a later page of a book that is not activated stops tracking, hides the page model
        // and asks for the activation screen.
        [Theory]
        [InlineData("PuzzleMode")]
        [InlineData("TaoBaoCardMode")]
        public void ALaterPageOfABookNotActivatedAsksForTheActivationScreen(string mode)
        {
            Fresh();
            Open(mode);
            See(0, 5);
            // The first page is lost before page 1 is shown, so page 1 counts as a new
            // recognition.
            See(-1, 10);
            Assert.Equal(0, Asked("MsgIfActiveThisBook"));

            See(1, 5);
            Assert.True(TestScene.HostWasAsked("MsgIfActiveThisBook"));
            Assert.True(TestScene.HostWasAsked("MsgGoToActiveView"));
            Assert.False(Globals.TrackMgr.RunFrameTrack);
            Assert.Equal(Vector3.zero, GameObject.Find("LoadModel").transform.localScale);
        }

        // The first page, wider than the camera picture, sticks out of the frame the game wants; held farther
        // away, wholly inside the 640x480 picture, it is taken behind the host's training view (a puzzle page is
        // photographed as a new marker: the white page through), and the page's model stands on the page, where its floor
        // was; its tapped door spins, and the spin's event rings the bell.
        [Theory]
        [InlineData("PuzzleMode")]
        [InlineData("TaoBaoCardMode")]
        public void APageHeldWhollyInTheFrameIsTakenAndShowsItsModel(string mode)
        {
            Fresh();
            string book = OpenWithPack(mode, "Maze");
            // The second value of see is how the page is held: 1.2 must not trigger training
            // within 30 frames, 0.7 must trigger it within 150.
            Program.Execute("see 0 1.2");
            Program.Execute("wait 30");
            Assert.False(TestScene.HostWasAsked("MsgShowTrainMarkerLoading"));
            Program.Execute("see 0 0.7");
            Program.Execute("wait 150");
            Assert.True(TestScene.HostWasAsked("MsgShowTrainMarkerLoading"));
            if (mode == "PuzzleMode")
            {
                Texture2D marker = new Texture2D(2, 2);
                marker.LoadImage(File.ReadAllBytes(GameGlobal.appPath + book + "/markers/markerTemp0.jpg"));
                // Only the inside, 2 pixels in from every edge, has to be pure white.
                Assert.Equal(0, marker.GetPixels(2, 2, marker.width - 4, marker.height - 4).Count(c => c != Color.white));
            }
            Transform maze = GameObject.Find("LoadModel").transform.Find("Maze(Clone)");
            Assert.Equal(Vector3.zero, maze.localPosition);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(0)"));

            // A wait of 0.3 seconds in frames; at a step of 1/60 s that is 18.
            Tap(maze.Find("Collider_Door"), (int)(0.3f / Time.frameStep));
            Assert.True(maze.GetComponent<Animation>().IsPlaying("spin"));
            Assert.True(maze.Find("Bell").GetComponent<AudioSource>().isPlaying);
        }

        // A second card of an activated TaoBao book, shown while the first card's model stands, loads its own model.
        [Fact]
        public void ASecondTaoBaoCardShownWhileTheFirstCardsModelStandsLoadsItsModel()
        {
            Fresh();
            OpenWithPack("TaoBaoCardMode", "Maze");
            // The book answers as activated, so the second card is not held back by the activation
            // check of the first test.
            AndroidJavaObject.SetAnswer("MsgIfActiveThisBook", 1);
            foreach (string line in new[] { "see 0 0.4", "wait 150", "lose", "wait 10", "see 1 0.4", "wait 150" }) Program.Execute(line);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(1)"));
            Assert.DoesNotContain(TestScene.Logs, l => l.Contains("Exception"));
        }

        // A colouring page held fully in view is photographed: the page texture for the model and the new marker are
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
            // The model texture is always 768x768, whatever the page size (400x300 here).
            Assert.Equal(new Vector2(768, 768), ImageSize(GameGlobal.appPath + book + "/P0/modelTexture.jpg"));
            Assert.NotNull(GameGlobal.m_drawbookcontrol.getModel);
        }

        // A colour as a JPEG keeps it, to a few steps.
        static void Near(Color32 expected, Color actual)
        {
            Color32 a = actual;
            // Alpha is not compared; each colour channel may drift by up to 3 steps.
            Assert.True(Math.Abs(a.r - expected.r) <= 3 && Math.Abs(a.g - expected.g) <= 3 && Math.Abs(a.b - expected.b) <= 3, expected + " != " + a);
        }

        static Vector2 ImageSize(string path)
        {
            Texture2D t = new Texture2D(2, 2);
            t.LoadImage(File.ReadAllBytes(path));
            return new Vector2(t.width, t.height);
        }

        // The colouring page's model, once the page (a JPEG) is photographed, wears the page's picture (its body, and its
        // head but for the eyes), coloured as the page is, as is modelTexture.jpg, and a tap on its collider plays its dance.
        [Fact]
        public void TheColouredModelWearsThePictureAndATapPlaysIt()
        {
            Fresh();
            string book = OpenWithPack("DrawBooksMode", "ColourBird");
            Texture2D page = new Texture2D(400, 300);
            // If the page fills the 768x768 picture, this square's centre (200,150) on the 400x300
            // page lands at (384,384).
            page.SetPixels(150, 100, 100, 100, Enumerable.Repeat((Color)new Color32(0, 120, 200, 255), 100 * 100).ToArray());
            // The red corner covers x 0-50 and y 250-300 on the page, i.e. x 0-96 and y 640-768 in
            // the picture, so (20,747) lies inside it.
            page.SetPixels(0, 250, 50, 50, Enumerable.Repeat(Color.red, 50 * 50).ToArray());
            // The page's file holds a JPEG (its name is the book's).
            File.WriteAllBytes(GameGlobal.appPath + book + "/markers/P0.png", page.EncodeToJPG());
            See(0, 120);
            Transform body = GameGlobal.m_drawbookcontrol.getModel.transform.GetChild(0);
            Texture picture = body.GetComponent<Renderer>().material.mainTexture;
            Assert.Equal(768, picture.width);
            Texture2D written = new Texture2D(2, 2);
            written.LoadImage(File.ReadAllBytes(GameGlobal.appPath + book + "/P0/modelTexture.jpg"));
            foreach (Texture2D t in new[] { (Texture2D)picture, written })
            {
                Near(new Color32(0, 120, 200, 255), t.GetPixel(384, 384));
                Near(new Color32(255, 0, 0, 255), t.GetPixel(20, 747));
                Near(new Color32(255, 255, 255, 255), t.GetPixel(20, 20));
            }
            Material[] head = body.Find("Head").GetComponent<Renderer>().materials;
            // Material 1 of the head wears the page; material 0 (the eyes) keeps its own texture.
            Assert.Same(picture, head[1].mainTexture);
            Assert.NotSame(picture, head[0].mainTexture);

            Tap(body.Find("TheCollider"), 2);
            Animation dance = body.GetComponent<Animation>();
            Assert.True(dance.isPlaying);
            PlayerLoop.Run(60);
            // The dance has to end within 60 frames after the tap.
            Assert.False(dance.isPlaying);
        }

        // An encyclopedia page recognised for long enough: recognition stops, the cognition-card pin shows its
        // picture 2 (also in the uGUI twin), the host is told the page and the camera picture is hidden; then the page's model shows.
        [Fact]
        public void AnEncyclopediaPageRecognisedShowsThePinAndTellsTheHost()
        {
            Fresh();
            Open("BaiKeBookMode");
            Program.Execute("see 1");
            // Capped at 100 frames so a recognition that never stops fails the assertion below
            // instead of hanging.
            for (int i = 0; i < 100 && Globals.TrackMgr.RunRecognition; i++) PlayerLoop.Run(1);

            Assert.False(Globals.TrackMgr.RunRecognition);
            Assert.True(Pin.enabled);
            Assert.Same(RenZhiKaAimAtControl.instance.aimAtUITexs[2], Pin.material.mainTexture);
            Assert.True(GameObject.Find("BaiKeAimUI").GetComponent<UnityEngine.UI.Image>().enabled);
            Assert.False(GameGlobal.m_baikebookcontrol.m_cameraTex.enabled);

            // The page's audio button: the host is asked to play the page's sound.
            Vector3 audio = GameObject.Find("Game").GetComponent<ModelClickControlForProduct>().uiCamera.WorldToScreenPoint(GameObject.Find("AudioPlayUI").transform.position);
            Program.Execute(FormattableString.Invariant($"tap {audio.x} {audio.y}"));
            // Checked with no frame run after the tap: the host is asked on the tap itself, for
            // page 1.
            Assert.Contains("[host] MsgPlayBaiKeAudio(1)", TestScene.HostCalls);
            PlayerLoop.Run(60);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(1)"));
            Assert.NotNull(GameGlobal.m_baikebookcontrol.getModel);
            Assert.Same(ModelOperate.Instance.modelGameObject, GameGlobal.m_baikebookcontrol.getModel);
        }

        // The encyclopedia page's model is locked before the camera where
        // its LockModelState puts it, the page being lost while it loads.
        [Fact]
        public void AnEncyclopediaModelLocksBeforeTheCameraWhenLost()
        {
            Fresh();
            OpenWithPack("BaiKeBookMode", "Lion");
            See(1, 100);
            PlayerLoop.Run(60);
            Transform lion = GameObject.Find("Lion(Clone)").transform;
            Assert.Same(Camera.main.transform, lion.parent);
            Assert.Equal(new Vector3(0f, -1f, 6f), lion.localPosition);
            Assert.Equal(Vector3.one * 0.5f, lion.localScale);
        }

        // A recognised page without a model lost once scanning is on again: the pin goes back to picture 0, and five seconds later
        // the hint overlay plays instead, from the other prompt's pictures when the book asks for them.
        [Fact]
        public void AnEncyclopediaPageLostShowsTheHintOverlayFiveSecondsLater()
        {
            Fresh();
            // Read before the book opens; prompt_type "1" must make the overlay take its picture
            // from index 3 of these tips.
            Texture2D otherPrompt = GameGlobal.m_uitiprecwordcontrol.recWordUITips[3];
            string book = Open("BaiKeBookMode", ",\"prompt_type\":\"1\"");
            // Page 0 keeps its marker but loses its model, so recognising it loads nothing.
            File.Delete(GameGlobal.appPath + book + "/P0/model5x_android.unity3d");
            See(0, 100);
            // Recognition stopped when the page was recognised; this host call turns it back on.
            Send("resetBaikeScan");
            PlayerLoop.Run(20);
            Assert.True(Globals.TrackMgr.RunRecognition);

            See(-1, 10);
            Assert.Same(RenZhiKaAimAtControl.instance.aimAtUITexs[0], Pin.material.mainTexture);
            Assert.False(GameGlobal.m_uitiprecwordcontrol.enabled);
            // Five seconds in frames plus five frames of margin; before that the overlay
            // controller stays disabled.
            PlayerLoop.Run((int)(5f / Time.frameStep) + 5);
            Assert.True(GameGlobal.m_uitiprecwordcontrol.enabled);
            Renderer overlay = GameObject.Find("RecWordTipUI").GetComponent<Renderer>();
            Assert.True(overlay.enabled);
            Assert.Same(otherPrompt, overlay.material.mainTexture);
            Assert.False(Pin.enabled);
        }

        // A class-schedule card on a locked book: the host is asked once, no model is picked, the pin shows picture 0.
        [Fact]
        public void AClassScheduleCardOfALockedBookShowsNoModel()
        {
            Fresh();
            Open("ClassScheduleMode");
            See(0, 40);

            // The default answer leaves the book locked; over 40 frames of the card in view the
            // host is asked only once.
            Assert.Equal(1, Asked("MsgNeedUnLockBook"));
            Assert.False(TestScene.HostWasAsked("MsgGetRandomModelPathIndex"));
            Assert.Same(RenZhiKaAimAtControl.instance.aimAtUITexs[0], Pin.material.mainTexture);
        }

        // On an unlocked book the host picks the card's model, which shows; the unlock question is asked again only after the host's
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
            Assert.NotNull(GameGlobal.m_classschedulecontrol.getModel);
            Assert.Equal(1, Asked("MsgNeedUnLockBook"));

            Send("unlockCollBack");
            // Two seconds plus five frames of margin for the delayed unlock call-back.
            PlayerLoop.Run((int)(2f / Time.frameStep) + 5);
            // Recognition is switched on directly so the same card is recognised again after it is
            // lost.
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

        // The class-schedule card's model brings its stars to collect;
        // each tapped is collected, and all collected open the host's quiz.
        [Fact]
        public void CollectingAClassScheduleModelsStarsOpensTheQuiz()
        {
            Fresh();
            AndroidJavaObject.SetAnswer("MsgNeedUnLockBook", false);
            AndroidJavaObject.SetAnswer("MsgGetRandomModelPathIndex", 1);
            OpenWithPack("ClassScheduleMode", "Alien");
            See(0, 120);
            CollectPoint stars = GameObject.Find("CollectPoint").GetComponent<CollectPoint>();
            // The stars are left at the scene root and not under the model.
            Assert.Null(stars.transform.parent);

            // Three frames per tap leave one frame run after each tap command.
            foreach (GameObject star in stars.points) Tap(star.transform, 3);
            Assert.All(stars.points, star => Assert.False(star.activeSelf));
            Assert.True(TestScene.HostWasAsked("MsgShowAnserView"));
        }

        // "scan" trains the covers in the host's cover folder; a recognised cover is sent to the host as JSON and
        // scanning stops; a QR code or a barcode in view is sent the same way, with its own type.
        [Fact]
        public void AScannedBookCoverIsSentToTheHostAndScanningStops()
        {
            Fresh();
            // The cover folder lives outside the app path, so it is removed in the finally block
            // and not by Dispose.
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
                // dataType 2 is a cover and dataContent its file name without extension; 0 is a QR
                // code and 1 a barcode, as below.
                Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSendScanningData(\"{\"dataType\":2,\"dataContent\":\"bookB\"}\")"));
                Assert.False(Globals.TrackMgr.RunRecognition);
                Assert.False(GameGlobal.m_ScanCoverToBookControl.saoMiao_UI.activeSelf);

                // The cover is taken out of view before the codes, so only a code can be decoded.
                See(-1, 1);
                Program.Execute("code qr http://book/42");
                // Each code is found only after the host reopens scanning, and decoding stops
                // after the first result.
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
                // Codes stay in view until cleared, so they are cleared here even when an
                // assertion fails.
                milpcStandIn.SeeCodes(null, null);
                Directory.Delete(covers, true);
            }
        }

        // A cover folder the host names but that does not exist yet is made; scanning opens with nothing trained,
        // and a page seen sends nothing.
        [Fact]
        public void ScanningWithoutCoversOpensAndSendsNothing()
        {
            Fresh();
            // Not created here: the test checks that loading the covers makes the folder.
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
                // Guarded because a failure before the load leaves no folder to delete.
                if (Directory.Exists(covers)) Directory.Delete(covers, true);
            }
        }

        // A word card that is locked shows nothing (the host handles the purchase); once unlocked and scanning again,
        // a card shows the tip and its item buttons, and the next card's buttons replace them.
        [Fact]
        public void AWordCardShowsItsTipAndButtonsOnlyWhenNotLocked()
        {
            Fresh();
            Open("WordRecognitionMode");
            // Three seconds plus five frames pass before the first card is shown.
            PlayerLoop.Run((int)(3f / Time.frameStep) + 5);
            See(0, 20);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetDownloadMarkerIndex(0)"));
            // With no answer given the card counts as locked: recognition stops, but nothing is
            // shown and nothing is sent.
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgGetMarkerIsLocked(0)"));
            Assert.False(TestScene.HostWasAsked("MsgShowWordRecognitionTip"));
            Assert.False(GameGlobal.m_gamecontrol.isShowBtnList);
            Assert.False(Globals.TrackMgr.RunRecognition);
            Assert.False(TestScene.HostWasAsked("MsgSendScanningData"));

            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            // Scanning has to be turned back on before each new card.
            Send("EnableWordRecognitionEvent");
            See(1, 20);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetDownloadMarkerIndex(1)"));
            Assert.True(TestScene.HostWasAsked("MsgShowWordRecognitionTip"));
            Assert.True(GameGlobal.m_gamecontrol.isShowBtnList);

            Send("EnableWordRecognitionEvent");
            See(0, 20);
            // The button is named after its id B<i> with an "audio" prefix; only audioB0 remains,
            // so page 1's buttons were removed.
            Assert.Equal(new[] { "audioB0" }, GameObject.Find("ARUI").transform.Cast<Transform>().Select(t => t.name));
        }

        // The button-list variant puts a card's item buttons in the list, without the tip.
        [Fact]
        public void TheButtonListVariantShowsTheButtonsWithoutTheTip()
        {
            Fresh();
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Open("WordRecognitionModeForBtnList");
            PlayerLoop.Run((int)(3f / Time.frameStep) + 5);
            See(0, 20);

            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetDownloadMarkerIndex(0)"));
            // One child, the page's single 3D button from WriteBook.
            Assert.Equal(1, GameObject.Find("WordUIBtn").transform.childCount);
            Assert.False(TestScene.HostWasAsked("MsgShowWordRecognitionTip"));
        }

        // The host's guide request plays the class-schedule hint overlay step by step; stopping the sound tips hides it.
        [Fact]
        public void TheGuideRequestPlaysTheClassScheduleHintOverlay()
        {
            Fresh();
            Open("ClassScheduleMode");
            UITipClassScheduleWordControl tip = GameGlobal.m_uitipSchedule;
            Send("ShowGuideUITip");
            Renderer overlay = tip.GetComponent<Renderer>();
            Assert.True(overlay.enabled);
            // The first picture shows at once and the next after two seconds plus two frames.
            Assert.Same(tip.recWordUITips[0], overlay.material.mainTexture);
            PlayerLoop.Run((int)(2f / Time.frameStep) + 2);
            Assert.Same(tip.recWordUITips[1], overlay.material.mainTexture);

            GameGlobal.m_gamecontrol.StopAllSoundTip();
            // Hidden at once, with no frame run.
            Assert.False(overlay.enabled);
        }

        // On a courseware page (the phone held upright) the host asks for the page's model by click: it loads behind
        // the host's model-loading view into the gyro view, and its opening action shows the point's label and model;
        // tapping a knowledge-point label then joins it to its tag mount on the model by the line and plays that tag's
        // sound and animations.
        [Fact]
        public void ACoursewareLabelTapJoinsItsTagAndPlaysThePoint()
        {
            Fresh();
            // Tilt set before the book opens, so the page is met with the phone upright.
            Program.Execute("gyro 0 0 0");
            string book = OpenWithPack("CourseWareMode", "Heart");
            See(0, 20);
            Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgSetCurMarkerIndex(0)"));
            // The model path is relative to the app path and names the same .fbx the book's config
            // names.
            Send("ShowFourDModelDetailEvent", book + "/models/Heart.fbx");
            PlayerLoop.Run((int)(3f / Time.frameStep));
            Assert.True(TestScene.HostWasAsked("MsgShowModelLoadingView"));
            Assert.True(TestScene.HostWasAsked("MsgRemoveModelLoadingView"));
            GameObject heart = GameGlobal.m_courseWareControl.setCourseWareModelGameObject;
            Assert.NotNull(heart.GetComponent<ResetDrawLine>());
            Transform chambers = heart.transform.Find("Points/Chambers");
            Assert.True(chambers.gameObject.activeSelf);
            // The point must sit on screen vertically in the gyro view.
            Assert.InRange(Camera.main.WorldToViewportPoint(chambers.position).y, 0f, 1f);
            Assert.InRange(chambers.lossyScale.x, 0.1f, 10f);   // the gyro view's distance scaling keeps it finite

            GameObject label = GameObject.Find("modeltag1");
            // Label modeltagN pairs with MountN and SoundN on the model.
            Controls.Tap(label);
            Assert.Same(chambers.Find("Mount1"), GameGlobal.m_drawline.model);
            Assert.Same(label.transform, GameGlobal.m_drawline.ui);
            Assert.True(GameGlobal.m_drawline.enabled);
            Assert.True(chambers.Find("Sound1").GetComponent<AudioSource>().isPlaying);
            Assert.True(chambers.Find("Mount1").GetComponent<Animation>().IsPlaying("button"));
            Assert.True(chambers.Find("Ventricle").GetComponent<Animation>().IsPlaying("suface"));
            // The line runs from the mount to the label on the screen; the fourth label joins its own mount.
            LineJoins(chambers.Find("Mount1"), label);
            Controls.Tap(GameObject.Find("modeltag3"));
            Assert.True(chambers.Find("Sound3").GetComponent<AudioSource>().isPlaying);
            LineJoins(chambers.Find("Mount3"), GameObject.Find("modeltag3"));
        }

        // The camera's line, drawn in the next frames, joins the tag mount's place on the screen to the label's (its quads'
        // first and last points, in viewport coordinates).
        static void LineJoins(Transform mount, GameObject label)
        {
            PlayerLoop.Run(2);
            Vector3[] line = GL.lastBatch;
            Assert.Same(mount, GameGlobal.m_drawline.model);
            // Quad points are in viewport coordinates, so the mount's place is compared in
            // viewport space within 1e-3.
            Assert.True(Vector2.Distance(Camera.main.WorldToViewportPoint(mount.position), line[3]) < 1e-3f);
            // The label's screen place is divided by the screen size to give viewport coordinates.
            Assert.True(Vector2.Distance(Controls.Place(label) / new Vector2(Screen.width, Screen.height), line[line.Length - 4]) < 1e-3f);
        }

        // The scan-line variants nothing in the app starts, on their own objects: the 3D line sweeps down and back up
        // while enabled and is hidden at the top when disabled; the uGUI line steps down and starts over at the top.
        [Fact]
        public void TheScanLinesSweepWhileEnabled()
        {
            Fresh();
            GameObject frame = new GameObject("DrawLineFrame");
            // The components are added while the object is inactive, so they only become enabled
            // at SetActive(true), after line and moveSpeed have been set.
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
            // After 60 more frames the line has turned and stays above -top.
            Assert.True(line.transform.localPosition.y > -top && sweep.getLinePosY > line.transform.localPosition.y - 20f);
            sweep.enabled = false;
            Assert.False(lineRenderer.enabled);
            // Disabling hides the line and puts it back at the top at once.
            Assert.Equal(top, line.transform.localPosition.y);

            GameObject uiLine = new GameObject("UILine");
            uiLine.AddComponent<RectTransform>();
            LineMoveingControl steps = uiLine.AddComponent<LineMoveingControl>();
            RectTransform rect = (RectTransform)uiLine.transform;
            PlayerLoop.Run(10);
            // The uGUI line moves 6 per frame: 10 frames put it 60 below FrontLine.
            Assert.Equal(steps.FrontLine - 60f, rect.anchoredPosition.y, 2);
            // ceil((FrontLine - DownLine) / 6) frames reach DownLine and one more restarts at the
            // top; with a span of 300 that is 51 frames, 41 after the 10 already run.
            PlayerLoop.Run(Mathf.CeilToInt((steps.FrontLine - steps.DownLine) / 6f) + 1 - 10);
            Assert.Equal(steps.FrontLine, rect.anchoredPosition.y, 2);
        }
    }
}
