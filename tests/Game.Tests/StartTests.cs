using System;
using System.IO;
using System.Linq;
using DreamBookStart;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The start's scene and the app part's jobs, driven as the start drives them: the Android app's messages, the camera, the screen.
    [Collection("Scene")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The variable is process-wide, so its value before the test is kept for Dispose to
        /// restore.
        /// </summary>
        readonly string m_AppRootBefore = Environment.GetEnvironmentVariable("DREAMBOOK_APP_ROOT");
        string m_Temp;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", m_AppRootBefore);
            // Only tests that make their own folder set this; the rest use the example book in
            // place.
            if (m_Temp != null) Directory.Delete(m_Temp, true);
        }

        // The folder that holds the start's example book (start/book).
        static string ExampleBooks()
        {
            // This walks up from the build output to the folder holding Game.sln, and throws when
            // no parent holds it.
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return Path.Combine(d.FullName, "start", "book");
            throw new DirectoryNotFoundException("Game.sln");
        }

        // A copy of the example book in a folder of its own, with another mode, or no config at all.
        string CopyOfExampleBook(string mode)
        {
            m_Temp = Path.Combine(Path.GetTempPath(), "books-" + Guid.NewGuid().ToString("N"));
            string book = Path.Combine(m_Temp, "sample");
            // Only the marker image and the config are copied. A test that needs more files writes
            // them into the copy.
            Directory.CreateDirectory(Path.Combine(book, "markers"));
            string from = Path.Combine(ExampleBooks(), "sample");
            File.Copy(Path.Combine(from, "markers", "P1.png"), Path.Combine(book, "markers", "P1.png"));
            // With no mode there is no config.xml at all. Otherwise every "CustomBooksMode" in the
            // text is replaced.
            if (mode != null)
                File.WriteAllText(Path.Combine(book, "config.xml"), File.ReadAllText(Path.Combine(from, "config.xml")).Replace("CustomBooksMode", mode));
            return m_Temp;
        }

        // The start with the Android app's book folder at root; the host opens the book "sample".
        static void OpenBook(string root, bool unlocked)
        {
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", root);
            TestScene.Fresh();
            // Without this answer the host reports the page locked.
            if (unlocked) AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Program.Execute("send Game LoadBookMarker {\"book_id\":\"sample\"}");
            Program.Execute("wait 5");
        }
        static void SeePage()
        {
            Program.Execute("see 0");
            Program.Execute("wait 10");
        }
        static void LosePage()
        {
            Program.Execute("lose");
            Program.Execute("wait 10");
        }

        static GameObject[] PageButtons()
        {
            GameObject arUI = GameObject.Find("ARUI");
            // No ARUI means no buttons rather than a failure.
            return arUI == null ? new GameObject[0]
                : arUI.GetComponentsInChildren<Transform>().Select(t => t.gameObject).Where(g => g.CompareTag("OnLineButton")).ToArray();
        }
        /// <summary>
        /// Buttons are hidden by scaling ARUI, so full scale means they are shown.
        /// </summary>
        static bool ButtonsShown() { return GameObject.Find("ARUI").transform.localScale == Vector3.one; }
        static bool ScanLineOn()
        {
            LineMove lineMove = GameGlobal.m_linemove;
            // The line counts as on only when its mover and its renderer are both enabled.
            return lineMove.enabled && lineMove.line.GetComponent<Renderer>().enabled;
        }
        static void Tap(GameObject target)
        {
            Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
            // The wait lets the tap's handlers run before the caller checks the host calls.
            Program.Execute("wait 3");
        }

        // The flow of README's example, with the page unlocked.
        [Fact]
        public void AnUnlockedPageOfTheExampleBookShowsItsButtonsUntilItIsLost()
        {
            OpenBook(ExampleBooks(), true);
            SeePage();
            Assert.True(TestScene.HostWasAsked("MsgGetMarkerIsLocked"));
            Assert.Contains("[host] MsgSetCurMarkerIndex(0)", TestScene.HostCalls);
            // Sorting by name keeps the check independent of the order of the page's children.
            Assert.Equal(new[] { "audioB2", "videoB1" }, PageButtons().Select(b => b.name).OrderBy(n => n));
            Assert.True(ButtonsShown());

            LosePage();
            Assert.False(ButtonsShown());
            Assert.Contains("[host] MsgSetCurMarkerIndex(-1)", TestScene.HostCalls);
            Assert.True(ScanLineOn());
        }

        // The book's marker goes to the tracker, the scan line is on, the host is told.
        [Fact]
        public void OpeningABookLoadsItsMarkerIntoTheTrackerAndStartsTheScan()
        {
            OpenBook(ExampleBooks(), false);
            TrackerMarker book = GameObject.Find("NFTBook").GetComponent<TrackerMarker>();
            Assert.Single(book.Markers);
            // The marker's name uses forward slashes whatever the platform.
            Assert.EndsWith("/sample/markers/P1.png", book.Markers[0].Name);
            Assert.True(ScanLineOn());
            Assert.True(GameGlobal.m_linemove.scanText.activeSelf);
            Assert.True(TestScene.HostWasAsked("MsgSetHeadFooterVisibility"));
            Assert.Contains("[host] MsgIsNewResetModel(false)", TestScene.HostCalls);
        }

        // The mode comes from the book's config, for GameControl and the mode controllers alike.
        [Fact]
        public void TheBooksConfigDecidesItsMode()
        {
            OpenBook(CopyOfExampleBook("DrawBooksMode"), false);
            Assert.Equal(DreamBookModes.DrawBooksMode, GameGlobal.m_gamecontrol.dreamBookMode);
            Assert.Equal(DreamBookModes.DrawBooksMode, GameGlobal.m_drawbookcontrol.dreamBookMode);
            Assert.Equal(DreamBookModes.DrawBooksMode, Globals.TrackMgr.dreamBookMode);
            Assert.False(GameGlobal.m_linemove.enabled);
        }

        // A book whose config is missing opens in the plain mode with nothing to track.
        [Fact]
        public void ABookWithoutItsConfigLoadsNoMarker()
        {
            OpenBook(CopyOfExampleBook(null), false);
            Assert.Equal(DreamBookModes.CustomBooksMode, GameGlobal.m_gamecontrol.dreamBookMode);
            Assert.Null(GameObject.Find("NFTBook"));
            Assert.Contains(TestScene.Logs, l => l.StartsWith("VXMLParse: no config"));
        }

        // The host's answer "locked" (its own): nothing shown, the scan line and the tracking stop.
        [Fact]
        public void ALockedPageShowsNothing()
        {
            OpenBook(ExampleBooks(), false);
            Program.Execute("see 0");
            Assert.True(TestScene.HostWasAsked("MsgGetMarkerIsLocked"));
            Assert.False(GameGlobal.m_linemove.enabled);
            // A locked page stops the scan and tracking at once, before any wait.
            Assert.False(Globals.TrackMgr.RunFrameTrack);

            Program.Execute("wait 10");
            // Even after the wait, the host is never told index 0.
            Assert.DoesNotContain("[host] MsgSetCurMarkerIndex(0)", TestScene.HostCalls);
            Assert.Empty(PageButtons());
        }

        // A page the host has no data for: the host shows its "no data" view, the app nothing.
        [Fact]
        public void APageTheHostHasNoDataForShowsNothing()
        {
            OpenBook(ExampleBooks(), true);
            AndroidJavaObject.SetAnswer("MsgIsMarkerNotExist", true);
            SeePage();
            Assert.True(TestScene.HostWasAsked("MsgIsNoData"));
            Assert.Empty(PageButtons());
        }

        // The same page found again shows its buttons again, not a second set.
        [Fact]
        public void APageFoundAgainShowsTheSameButtons()
        {
            OpenBook(ExampleBooks(), true);
            SeePage();
            LosePage();
            SeePage();
            Assert.True(ButtonsShown());
            // The count is two, not four, because the same buttons are reused.
            Assert.Equal(2, PageButtons().Length);
        }

        // A tapped hotspot hands its resource to the host; a video also shows the gaze hint.
        [Fact]
        public void TappingAPageButtonHandsItsResourceToTheHost()
        {
            string root = ExampleBooks();
            OpenBook(root, true);
            SeePage();
            // The host gets forward slashes and no trailing slash. For example, "C:\b\" becomes
            // "C:/b", then "C:/b/sample".
            string book = Path.GetFullPath(root).Replace('\\', '/').TrimEnd('/') + "/sample";

            Tap(GameObject.Find("videoB1"));
            Assert.Contains(TestScene.HostCalls, c => c.StartsWith("[host] MsgBtnClick(0, \"B1\", \"" + book + "/videos/V1.mp4\""));
            Assert.True(GameGlobal.m_gamecontrol.yaoyiyaoUI.activeSelf);

            Tap(GameObject.Find("audioB2"));
            Assert.Contains(TestScene.HostCalls, c => c.StartsWith("[host] MsgBtnClick(1, \"B2\", \"" + book + "/audios/A1.mp3\""));
            Assert.True(GameObject.Find("audioB2").transform.GetChild(0).GetComponentInChildren<UIAnimation>().enabled);
        }

        // A model button loads the model's downloaded bundle onto the page, in place of the buttons.
        [Fact]
        public void TappingAModelButtonShowsItsModelOnThePage()
        {
            string root = CopyOfExampleBook("CustomBooksMode");
            string config = Path.Combine(root, "sample", "config.xml");
            // These search texts must match the example config exactly, whitespace included. A
            // mismatch changes nothing, and the page keeps its audio button.
            File.WriteAllText(config, File.ReadAllText(config)
                .Replace("<audios>", "<models><model><id>M1</id><path>/models/M1.fbx</path></model></models><audios>")
                .Replace("<id>B2A</id>\n          <action_type>DE_ACTION_AUDIO</action_type>\n          <parameters><audio_id>A1</audio_id></parameters>",
                         "<id>B2A</id><action_type>DE_ACTION_MODEL</action_type><parameters><model_id>M1</model_id></parameters>"));
            Directory.CreateDirectory(Path.Combine(root, "sample", "models"));
            File.WriteAllBytes(Path.Combine(root, "sample", "models", "M15x_android.unity3d"), System.Text.Encoding.ASCII.GetBytes("UnityRaw\0 model bundle"));
            OpenBook(root, true);
            SeePage();

            Tap(GameObject.Find("modelB2"));
            Program.Execute("wait 10");
            Transform model = GameObject.Find("LoadModel").transform;
            Assert.Equal(1, model.childCount);
            // The loaded object's name starts with the bundle's file name.
            Assert.StartsWith("M15x_android", model.GetChild(0).name);
            Assert.Contains("[host] MsgIsShowModel(1)", TestScene.HostCalls);
            Assert.False(ButtonsShown());
        }

        // The example book, unlocked, its first button moved to the given place on the page, and its page seen.
        void SeeExamplePageWithItsButtonAt(string position)
        {
            string root = CopyOfExampleBook("CustomBooksMode");
            string config = Path.Combine(root, "sample", "config.xml");
            // The search text must match the first button's place in the example config exactly,
            // or the button stays where it is.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<x>-0.3</x><y>0.2</y>", position));
            OpenBook(root, true);
            SeePage();
        }

        // A page button in the screen's left column, where the courseware labels stand, is the page's alone: the
        // labels are hidden until a courseware model loads.
        [Fact]
        public void APageButtonWhereTheCoursewareLabelsStandHandsOnlyItsResource()
        {
            SeeExamplePageWithItsButtonAt("<x>0.7</x><y>0.3</y>");
            // Only logs written after the tap are checked.
            int logged = TestScene.Logs.Count;
            Program.Execute("tap 208 553");
            Program.Execute("wait 3");
            Assert.Contains(TestScene.HostCalls, c => c.StartsWith("[host] MsgBtnClick(0, \"B1\""));
            Assert.DoesNotContain(TestScene.Logs.Skip(logged), l => l.Contains("Exception"));
        }

        // After a video, keeping the page's centre button in the middle of the view for 1.25 s taps it again; not once
        // the page is lost.
        [Fact]
        public void GazingAtAButtonTapsIt()
        {
            SeeExamplePageWithItsButtonAt("<x>0</x><y>0</y>");
            Tap(GameObject.Find("videoB1"));
            Assert.Single(TestScene.HostCalls, c => c.StartsWith("[host] MsgBtnClick(0, \"B1\""));

            // Thirty frames fall short of the gaze time, and fifteen more pass it, giving exactly
            // one more click.
            Program.Execute("wait 30");
            Assert.Single(TestScene.HostCalls, c => c.StartsWith("[host] MsgBtnClick(0, \"B1\""));
            Program.Execute("wait 15");
            Assert.Equal(2, TestScene.HostCalls.Count(c => c.StartsWith("[host] MsgBtnClick(0, \"B1\"")));

            // Tapped again, the host plays the video and the page is lost: its buttons, scaled to nothing, are gazed at no more.
            Tap(GameObject.Find("videoB1"));
            Program.Execute("send Game PlayVideo /videos/V1.mp4");
            Program.Execute("lose");
            // The count stays at three, two taps and one gaze: a lost page's buttons add no gaze
            // click however long the wait.
            Program.Execute("wait 400");
            Assert.Equal(3, TestScene.HostCalls.Count(c => c.StartsWith("[host] MsgBtnClick(0, \"B1\"")));
        }

        // While a book waits for its page, the scan line sweeps down the screen.
        [Fact]
        public void TheScanLineSweepsWhileTheBookWaitsForItsPage()
        {
            OpenBook(ExampleBooks(), false);
            Transform line = GameGlobal.m_linemove.line.transform;
            float top = line.localPosition.y;
            Program.Execute("wait 10");
            // The line moves down the screen, so its y drops.
            Assert.True(line.localPosition.y < top);
        }

        // Back from a found page goes back to scanning; back while scanning leaves the book.
        [Fact]
        public void BackFromAPageResumesTheScanAndBackAgainLeavesTheBook()
        {
            OpenBook(ExampleBooks(), true);
            SeePage();
            Program.Execute("send Game ResetParameterWhenBack");
            Program.Execute("wait 15");
            Assert.True(ScanLineOn());
            Assert.False(ButtonsShown());
            // The first back returns to scanning and tells the host reset type 1, without asking
            // to leave.
            Assert.Contains("[host] MsgSetResetType(1)", TestScene.HostCalls);
            Assert.False(TestScene.HostWasAsked("MsgClickBackBtnWhenCustomBooksMode"));

            Program.Execute("send Game ResetParameterWhenBack");
            // The second back asks the host to leave the book at once, with no wait.
            Assert.True(TestScene.HostWasAsked("MsgClickBackBtnWhenCustomBooksMode"));
        }

        // The host's "take a picture": the screen is written where the host keeps shared pictures, and the host told.
        [Fact]
        public void APictureOfTheScreenIsHandedToTheHost()
        {
            m_Temp = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
            // A new, empty root: no book is needed for a picture, and Dispose deletes the folder
            // with the picture in it.
            OpenBook(m_Temp, false);
            Program.Execute("send Game PickerImage");
            Program.Execute("wait 2");
            string picture = Path.Combine(m_Temp, "share", "shared_picture.png");
            Assert.True(File.Exists(picture));
            // 0x89 is the first byte of every PNG file's signature.
            Assert.Equal(0x89, File.ReadAllBytes(picture)[0]);
            Assert.True(TestScene.HostWasAsked("MsgOnFinishCapture"));
        }

        // A page video from the host plays on the page's plane; losing the page hides it and resumes the scan.
        [Fact]
        public void APageVideoPlaysOnThePageAndGoesWithIt()
        {
            OpenBook(ExampleBooks(), true);
            SeePage();
            Program.Execute("send Game PlayVideo /videos/V1.mp4");
            Assert.True(GameGlobal.videoTrackingPlane.GetComponent<MeshRenderer>().enabled);

            LosePage();
            Assert.False(GameGlobal.videoTrackingPlane.GetComponent<MeshRenderer>().enabled);
            Assert.True(ScanLineOn());
            Assert.True(TestScene.HostWasAsked("MsgDisActiveResetButton"));
        }
    }

    // The UI controls as a finger finds them on the screen.
    public static class Controls
    {
        // The middle of a UI control, where its canvas shows it on the screen.
        public static Vector2 Place(GameObject control)
        {
            // The root canvas's layout is forced up to date first, so a control placed this frame
            // reports its final corners.
            Canvas canvas = control.GetComponentInParent<Canvas>().rootCanvas;
            ((RectTransform)canvas.transform).ForceUpdateRectTransforms();
            Vector3[] corners = new Vector3[4];
            ((RectTransform)control.transform).GetWorldCorners(corners);
            // GetWorldCorners returns bottom-left, top-left, top-right, bottom-right. Corners 0
            // and 2 are opposite, so their mean is the middle.
            Vector3 p = (corners[0] + corners[2]) * 0.5f;
            // A world-space canvas is projected through its camera; otherwise the corners are
            // taken as screen pixels already.
            return canvas.renderMode == RenderMode.WorldSpace ? (Vector2)canvas.worldCamera.WorldToScreenPoint(p) : (Vector2)p;
        }

        // The start's `tap` at a UI control's place.
        public static void Tap(GameObject control)
        {
            Vector2 p = Place(control);
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
        }
    }
}
