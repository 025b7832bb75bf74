using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DreamBookStart;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests of one xUnit collection never run in parallel; these share the static scene, tracker
    /// and host-call state, so they must stay in "Scene".
    /// </summary>
    [Collection("Scene")]
    public class TrackingTests
    {
        // A book whose first page's marker image is missing: that page is never found, the next one is.
        [Fact]
        public void APageWhoseMarkerImageIsMissingIsNeverFound()
        {
            Fresh();
            string book = "book-" + Guid.NewGuid().ToString("N");
            string dir = GameGlobal.appPath + book;
            // Only P1's image is written; P0 stays listed in the config with no file behind it.
            Directory.CreateDirectory(dir + "/markers");
            File.WriteAllBytes(dir + "/markers/P1.png", new Texture2D(40, 30).EncodeToPNG());
            File.WriteAllText(dir + "/config.xml", "<config><mode>CustomBooksMode</mode><resources><markers>"
                + "<marker><id>P0</id><path>/markers/P0.png</path></marker><marker><id>P1</id><path>/markers/P1.png</path></marker>"
                + "</markers></resources><events></events></config>");
            List<int> found = new List<int>();
            TrackerEvents.MarkerEvent onAppear = m => found.Add(m.Index);
            TrackerEvents.WhenMarkerAppear += onAppear;
            try
            {
                Program.Execute("send Game LoadBookMarker {\"book_id\":\"" + book + "\"}");
                Program.Execute("wait 5");
                // Ten frames with P0 in view must bring no appearance.
                Program.Execute("see 0");
                Program.Execute("wait 10");
                Assert.Empty(found);
                // P1 is reported with its index, 1, as soon as it comes into view.
                Program.Execute("see 1");
                Assert.Equal(new[] { 1 }, found);
            }
            finally
            {
                // The tracker events are static, so a handler left attached would go on recording
                // in later tests.
                TrackerEvents.WhenMarkerAppear -= onAppear;
                milpcStandIn.See(-1);
                Directory.Delete(dir, true);
            }
        }

        // The scene's Watermark copies the APK's pass file to the external files folder and hands it to the licence
        // check, which refuses this copy.
        [Fact]
        public void TheWatermarkCheckRefusesThePassFile()
        {
            string pass = Path.Combine(Application.streamingAssetsPath, "Pass.dat");
            string copied = GameUtils.VecUChar2String(milpc.MIL_GetExternalFilesDirAndroid()) + "/Pass.dat";
            // The pass file has to exist before the scene is built, because the build is what
            // copies it.
            File.WriteAllText(pass, "pass data of this copy");
            List<string> log = new List<string>();
            milLogCallback handler = message => log.Add(message);
            // The callback is set before the build so that the refusal logged during the build is
            // caught.
            milpc.MILThread_SetCallBack(handler);
            try
            {
                TestScene.Fresh();
                Assert.Equal("pass data of this copy", File.ReadAllText(copied));
                Assert.Contains(log, message => message.StartsWith("WatermarkCheck: refused"));
            }
            finally
            {
                milpc.MILThread_SetCallBack(null);
                // Keeps the handler reachable until the callback has been cleared, so the delegate
                // cannot be collected while it is still registered.
                GC.KeepAlive(handler);
                File.Delete(pass);
                File.Delete(copied);
            }
        }

        // The start's scene with its tracking part; the tracker forgets what an earlier scene loaded and sees nothing.
        static void Fresh()
        {
            // Cleared before the rebuild, so nothing an earlier test loaded is still known to the
            // tracker.
            milpc.Options.Clear();
            TestScene.Fresh();
            // The tracking part is added to the scene that TestScene.Fresh builds, so it has to
            // come after it.
            MainScene.BuildTracking();
        }

        static void See(int marker, int frames)
        {
            Program.Execute(marker < 0 ? "lose" : "see " + marker);
            // The two frames taken off are those the see or lose line runs, so frames is the whole
            // time in view: See(2, 6) gives six pre-read events.
            PlayerLoop.Run(frames - 2);
        }

        // A recognition model (the tracker's format) that knows this many cards.
        static string RecognitionModel(int cards)
        {
            string path = Path.Combine(Path.GetTempPath(), "cards-" + Guid.NewGuid().ToString("N") + ".tellalor");
            // One header line, then one picture name per card: 3 cards give card0.png to
            // card2.png, ids 0 to 2, so id 5 is unknown.
            File.WriteAllText(path, "milpc recognition model\n" + string.Join("\n", Enumerable.Range(0, cards).Select(i => "card" + i + ".png")) + "\n");
            milpc.Options.Recognizer.loadMarker(path);
            Globals.TrackMgr.RunRecognition = true;
            return path;
        }

        /// <summary>
        /// A substring count, so a call given with its arguments counts only that exact message.
        /// </summary>
        static int HostCount(string call) { return TestScene.HostCalls.Count(c => c.Contains(call)); }

        // A card held in view is reported once it has been recognised on seven frames in a row (a glimpse is not);
        // once it has been out of view for six frames, its loss is reported.
        [Fact]
        public void ARecognisedCardIsReportedAfterItsDebounceAndItsLossAfterSixEmptyFrames()
        {
            Fresh();
            string model = RecognitionModel(3);
            List<int> read = new List<int>(), lost = new List<int>(), pre = new List<int>();
            TrackerEvents.RecognitionEvent onRead = id => read.Add(id), onLost = id => lost.Add(id), onPre = id => pre.Add(id);
            TrackerEvents.WhenReadRecognitionEvent += onRead;
            TrackerEvents.WhenReadRecognitionLostEvent += onLost;
            TrackerEvents.WhenPreReadRecognitionEvent += onPre;
            try
            {
                See(2, 6);
                Assert.Empty(read);
                // Each of the six frames brings a pre-read event; the read itself waits for the
                // seventh.
                Assert.Equal(6, pre.Count(id => id == 2));
                PlayerLoop.Run(1);
                Assert.Equal(new[] { 2 }, read);
                Assert.Equal(2, VideoCam.instance.getRecognitionIDValue);

                // Five empty frames are not yet a loss; the sixth is, and the recognised id goes
                // back to -1.
                See(-1, 5);
                Assert.Empty(lost);
                PlayerLoop.Run(1);
                Assert.Single(lost);
                Assert.Equal(-1, VideoCam.instance.getRecognitionIDValue);

                // a card the model does not know is never reported
                See(5, 20);
                Assert.Single(read);
            }
            finally
            {
                TrackerEvents.WhenReadRecognitionEvent -= onRead;
                TrackerEvents.WhenReadRecognitionLostEvent -= onLost;
                TrackerEvents.WhenPreReadRecognitionEvent -= onPre;
                milpcStandIn.See(-1);
                milpc.Options.Recognizer.clearMarker();
                File.Delete(model);
            }
        }

        // The encyclopedia book: a card wavering with another for three seconds makes the host show both as similar
        // cards ([a,b,-1]); a card held steadily is reported after 37 frames (not 7) and the hint is hidden.
        [Fact]
        public void TheEncyclopediaBookShowsSimilarCardsAndWaitsLongerForOne()
        {
            Fresh();
            string model = RecognitionModel(3);
            List<int> read = new List<int>();
            TrackerEvents.RecognitionEvent onRead = id => read.Add(id);
            TrackerEvents.WhenReadRecognitionEvent += onRead;
            try
            {
                // The mode is switched after the scene is built; from then on the same cards take
                // 37 frames.
                GameGlobal.m_gamecontrol.dreamBookMode = DreamBookModes.BaiKeBookMode;
                // Bouts of 20 frames are under the 37 this mode waits, so neither card is read;
                // there are at most five rounds, stopping once the host is asked.
                for (int i = 0; i < 5 && !TestScene.HostWasAsked("MsgShowSimilarMarker"); i++)
                {
                    See(1, 20);
                    See(0, 20);
                }
                // The pair comes lower id first and is closed by -1, though card 1 was seen first.
                Assert.Contains(TestScene.HostCalls, c => c.Contains("MsgShowSimilarMarker(\"[0,1,-1]\")"));
                Assert.Empty(read);

                See(2, 36);
                Assert.Empty(read);
                // Counted now, so hides sent while the cards wavered are left out.
                int hidden = HostCount("MsgHideSimilarMarker");
                PlayerLoop.Run(1);
                Assert.Equal(new[] { 2 }, read);
                // The frame that reads the card hides the hint exactly once.
                Assert.Equal(hidden + 1, HostCount("MsgHideSimilarMarker"));
            }
            finally
            {
                TrackerEvents.WhenReadRecognitionEvent -= onRead;
                milpcStandIn.See(-1);
                milpc.Options.Recognizer.clearMarker();
                File.Delete(model);
            }
        }

        // The host opens "scan"; a barcode in view goes to the host as scanning data and scanning stops, so the code
        // still in view is not sent again; scanning again, a QR code goes the same way.
        [Fact]
        public void AQRCodeOrBarcodeInViewIsSentToTheHostOnce()
        {
            Fresh();
            try
            {
                Program.Execute("send Game OpenHomeScan");
                // The barcode comes into view after scanning opens; the three frames let it be
                // read and sent.
                Program.Execute("code bar 9787020002207");
                PlayerLoop.Run(3);
                // dataType 1 marks a barcode; the QR code below comes as 0.
                Assert.Equal(1, HostCount("MsgSendScanningData(\"{\"dataType\":1,\"dataContent\":\"9787020002207\"}\")"));
                Assert.Equal("9787020002207", VideoCam.BarcodeID);
                Assert.False(GameGlobal.m_ScanCoverToBookControl.saoMiao_UI.activeSelf);
                // Five more frames with the code still in view send nothing, because scanning has
                // stopped.
                PlayerLoop.Run(5);
                Assert.Equal(1, HostCount("MsgSendScanningData"));

                // This time the code is in view before scanning reopens, and it is still sent
                // once.
                Program.Execute("code qr http://book/7");
                Program.Execute("send Game OpenHomeScan");
                PlayerLoop.Run(5);
                Assert.Equal(1, HostCount("MsgSendScanningData(\"{\"dataType\":0,\"dataContent\":\"http://book/7\"}\")"));
                Assert.Equal("http://book/7", VideoCam.QRID);
            }
            finally
            {
                // Takes both codes out of view for the tests after this one.
                milpcStandIn.SeeCodes(null, null);
            }
        }

        // The host enters the DIY "magic lamp" mode; framing a picture lights three stars and the shot button;
        // the shot saves the framed camera picture, the page with its colour, as 1.jpg, tells the host to put the lamp, and makes
        // the photo the marker: seen again, the lamp stands on it; a tap on the lamp lights it, and the host is asked for the book cover.
        [Fact]
        public void TheMagicLampPhotographsThePictureAndStandsOnIt()
        {
            Fresh();
            string photo = GameGlobal.appPath + "1.jpg";
            // Removed first, so the file read below can only come from this shot.
            File.Delete(photo);
            Color32 colour = new Color32(200, 60, 30, 255);
            Texture2D framed = new Texture2D(300, 200);
            // One colour fills the whole picture, so the centre of the saved shot must show it.
            framed.SetPixels32(Enumerable.Repeat(colour, 300 * 200).ToArray());
            string picture = Path.Combine(Path.GetTempPath(), "framed-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(picture, framed.EncodeToPNG());
            try
            {
                Program.Execute("send Game EnterDIYType");
                NftStartValueCrlNGUI stars = GameGlobal.m_gamecontrol.mNftStartValueCrl;
                Button shot = GameGlobal.m_gamecontrol.ShenDengUIList[0].GetComponent<Button>();
                // Before anything is framed there are no stars and the shot button is off.
                Assert.Same(stars.recEffect[0], stars.GetComponent<Image>().overrideSprite);
                Assert.False(shot.enabled);

                Program.Execute("see " + picture);
                // About two seconds of frames; with a step of 0.02 s that is 99.
                PlayerLoop.Run((int)(2f / Time.frameStep) - 1);
                Assert.Same(stars.recEffect[3], stars.GetComponent<Image>().overrideSprite);
                Assert.True(shot.enabled);
                // The DIY mode runs with colour AR off.
                Assert.False(milpc.Options.IsColAR);

                Controls.Tap(shot.gameObject);
                PlayerLoop.Run(1);
                Assert.True(TestScene.HostWasAsked("MsgPutMagicLamp"));
                Texture2D shotPicture = new Texture2D(2, 2);
                Assert.True(shotPicture.LoadImage(File.ReadAllBytes(photo)));
                Assert.Equal(colour, (Color32)shotPicture.GetPixel(shotPicture.width / 2, shotPicture.height / 2));
                // The photo's path is now the NFTBook's first marker.
                Assert.Equal(GameObject.Find("NFTBook").GetComponent<TrackerMarker>().Markers[0].Name, photo);

                // The picture is lost for three frames first, so seeing it again is a fresh
                // appearance of the new marker.
                See(-1, 3);
                See(0, 10);
                GameObject lamp = GameGlobal.m_gamecontrol.customBookModelGameObject;
                Assert.NotNull(lamp);
                Assert.Equal("Alading(Clone)", lamp.name);
                Assert.Equal("LoadModel", lamp.transform.parent.name);

                Transform button = lamp.transform.Find("Lamp/Collider");
                // Invariant formatting writes the coordinates the same way in every culture.
                Vector3 p = Camera.main.WorldToScreenPoint(button.position);
                Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
                Assert.True(button.Find("Alading").GetComponent<ParticleSystem>().isPlaying);
                Assert.False(TestScene.HostWasAsked("MsgShowBookCover"));
                // The cover request comes about six seconds after the tap, not before.
                Program.Execute("wait " + ((int)(6f / Time.frameStep) + 2));
                Assert.True(TestScene.HostWasAsked("MsgShowBookCover"));
                // Logs holds every Unity message since TestScene.Fresh, so this check covers the
                // whole run.
                Assert.DoesNotContain(TestScene.Logs, l => l.Contains("Exception"));
            }
            finally
            {
                milpcStandIn.See(-1);
                File.Delete(photo);
                File.Delete(picture);
            }
        }

        // The stars and the shot button follow the tracker's rating of the framed picture, the part of the middle of
        // the camera picture it covers: a small picture lights none, a bigger one one star, then two and the button works,
        // then three.
        [Fact]
        public void TheStarsAndTheShotButtonFollowHowMuchOfThePictureIsFramed()
        {
            Fresh();
            Program.Execute("send Game EnterDIYType");
            NftStartValueCrlNGUI stars = GameGlobal.m_gamecontrol.mNftStartValueCrl;
            Button shot = GameGlobal.m_gamecontrol.ShenDengUIList[0].GetComponent<Button>();
            // Fills of 0.2, 0.3, 0.4 and 0.8 give star sprites 0 to 3; the button works from 0.4
            // (i = 2) on.
            string[] fills = { "0.2", "0.3", "0.4", "0.8" };
            for (int i = 0; i < fills.Length; i++)
            {
                Program.Execute("see 0 " + fills[i]);
                Program.Execute("wait " + (int)(2f / Time.frameStep));
                Assert.Same(stars.recEffect[i], stars.GetComponent<Image>().overrideSprite);
                Assert.Equal(i >= 2, shot.enabled);
            }
            // Outside a finally; TestScene.Fresh takes the picture out of view for the next test
            // anyway.
            milpcStandIn.See(-1);
        }

        // A picture of the temp folder registered as the one marker, as the DIY shot and the courseware pages do.
        static string RegisterPicture()
        {
            string picture = Path.Combine(Path.GetTempPath(), "picture-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(picture, new Texture2D(300, 300).EncodeToPNG());
            // One picture as the only marker; two frames let it be registered.
            GameGlobal.m_mxrsdkfunction.OnLineTrack(new[] { picture }, false);
            PlayerLoop.Run(2);
            return picture;
        }

        // A freshly made page marker is registered in place of the book's and found when seen; registered while a
        // courseware model loads, tracking goes on and the host's loading view is removed.
        [Fact]
        public void AFreshlyRegisteredMarkerIsFoundWhenSeen()
        {
            Fresh();
            List<TrackerMarker> found = new List<TrackerMarker>();
            TrackerEvents.MarkerEvent onAppear = m => found.Add(m);
            TrackerEvents.WhenMarkerAppear += onAppear;
            string picture = RegisterPicture();
            try
            {
                See(0, 5);
                // The freshly registered picture is found as the NFTBook.
                Assert.Equal("NFTBook", Assert.Single(found).name);
                Assert.False(TestScene.HostWasAsked("MsgRemoveCWModelLoadingView"));

                // With this flag set, the next registration counts as the courseware one.
                GameGlobal.m_mxrsdkfunction.isAlreadyRegister = true;
                // Only the host call and the running camera are checked, so the second picture is
                // deleted straight away.
                File.Delete(RegisterPicture());
                Assert.True(TestScene.HostWasAsked("MsgRemoveCWModelLoadingView"));
                Assert.True(VideoCam.Run);
            }
            finally
            {
                TrackerEvents.WhenMarkerAppear -= onAppear;
                milpcStandIn.See(-1);
                File.Delete(picture);
            }
        }

        // With the camera picture closed, the picture is hidden and a page in view is not tracked; reopened with the
        // delay, tracking comes back two seconds later.
        [Fact]
        public void ClosingTheCameraPictureStopsTrackingUntilItIsReopened()
        {
            Fresh();
            int appeared = 0;
            TrackerEvents.MarkerEvent onAppear = m => appeared++;
            TrackerEvents.WhenMarkerAppear += onAppear;
            string picture = RegisterPicture();
            try
            {
                VideoPlaneControl.Instance.closeVideoPlaneFunc();
                Assert.False(GameObject.Find("VideoPlane").GetComponent<MeshRenderer>().enabled);
                See(0, 10);
                // Ten frames in view with the picture closed find nothing.
                Assert.Equal(0, appeared);

                VideoPlaneControl.Instance.openVideoPlaneFunc();
                Assert.True(GameObject.Find("VideoPlane").GetComponent<MeshRenderer>().enabled);
                See(0, 5);
                Assert.Equal(1, appeared);

                // The page is lost first, so the next sight counts as a new appearance.
                See(-1, 10);
                VideoPlaneControl.Instance.closeNFTFunc();
                Assert.False(GameGlobal.m_linemove.enabled);
                VideoPlaneControl.Instance.openOrCloseNFTDelay();
                // Five frames short of two seconds, the page is still not tracked.
                See(0, (int)(2f / Time.frameStep) - 5);
                Assert.Equal(1, appeared);
                // Ten more frames get past the two seconds, and the page is found again.
                PlayerLoop.Run(10);
                Assert.Equal(2, appeared);
            }
            finally
            {
                TrackerEvents.WhenMarkerAppear -= onAppear;
                milpcStandIn.See(-1);
                File.Delete(picture);
            }
        }

        // The tracker options follow the scene's switches each frame and keep the tracking kind the tracker set;
        // colour AR is turned off by the DIY mode and on again by a book mode's switch.
        [Fact]
        public void TrackerOptionsFollowTheSwitchesAndKeepTheTrackingKind()
        {
            Fresh();
            // The tracker sets NFT-based tracking; one frame later that kind is kept while mirror
            // and debug follow the switches.
            milpc.Options.UpdateTrackOptions(milpc.TRACKOPT_ENABLE_TRACK_NFT_BASED, 0);
            Globals.TrackOptions.trackOptions.MIRROR = true;
            Globals.TrackOptions.debugOptions.DEBUG_CONTOURS = true;
            PlayerLoop.Run(1);
            Assert.True(milpc.Options.TRACKOPT_IS_TRACK_NFT_BASED());
            Assert.False(milpc.Options.TRACKOPT_IS_TRACK_NORMAL());
            Assert.True(milpc.Options.TRACKOPT_IS_MIRROR());
            // Exactly the contours bit: no other debug option is on.
            Assert.Equal((uint)milpc.TRACKOPT_ENABLE_DEBUG_CONTOURS, milpc.Options.GetDebugOptions());
            Assert.True(milpc.Options.IsColAR);

            Program.Execute("send Game EnterDIYType");
            Assert.False(milpc.Options.IsColAR);
            // Both 1 and 2 turn colour AR back on after the DIY mode turned it off.
            Globals.TrackOptions.EnableIsColorAR(1);
            PlayerLoop.Run(1);
            Assert.True(milpc.Options.IsColAR);
            Globals.TrackOptions.EnableIsColorAR(2);
            PlayerLoop.Run(1);
            Assert.True(milpc.Options.IsColAR);
        }

        // With gyro stabilisation running, the camera turns with the phone's gyro; without it, it does not.
        [Fact]
        public void TheGyroStabilisedCameraTurnsWithThePhone()
        {
            Fresh();
            Transform camera = Camera.main.transform;
            camera.gameObject.AddComponent<Gyro>();
            Globals.TrackMgr.RunGyroStab = true;
            PlayerLoop.Run(2);
            // The rotation after two frames is the level one that the gyro turns from.
            Quaternion level = camera.localRotation;
            Vector3 place = camera.position;

            Program.Execute("gyro 20 30 0");
            // Expected: the attitude applied to the level rotation, with the position left as it
            // was.
            Quaternion turned = Input.gyro.attitude * level;
            Assert.True(Quaternion.Angle(turned, camera.localRotation) < 0.01f);
            Assert.Equal(place, camera.position);

            // With stabilisation off, a new attitude leaves the camera where the last one put it.
            Globals.TrackMgr.RunGyroStab = false;
            Program.Execute("gyro 0 0 0");
            Assert.True(Quaternion.Angle(turned, camera.localRotation) < 0.01f);
        }

        // A screenshot is written once as a PNG of the screen's size to the external files folder, and copied to
        // the photo album when asked.
        [Fact]
        public void AScreenshotIsSavedOnceAndCopiedToTheAlbum()
        {
            Fresh();
            string folder = GameUtils.VecUChar2String(milpc.MIL_GetExternalFilesDirAndroid());
            string album = Path.Combine(Path.GetDirectoryName(folder), "album");
            string pattern = "Screen_" + Screen.width + "x" + Screen.height + "_*.png";
            Directory.CreateDirectory(folder);
            // Shots left by earlier runs are listed first and left out of the count.
            string[] earlier = Directory.GetFiles(folder, pattern);
            new GameObject("Screenshot").AddComponent<Screenshot>();
            PlayerLoop.Run(1);

            Screenshot.TakeScreenshot(true);
            PlayerLoop.Run(3);
            // Exactly one new file after three frames.
            string shot = Assert.Single(Directory.GetFiles(folder, pattern).Except(earlier));
            try
            {
                // A PNG file starts with 0x89 followed by "PNG".
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(shot).Take(4));
                Assert.True(File.Exists(Path.Combine(album, Path.GetFileName(shot))));
                // Three more frames bring no second file.
                PlayerLoop.Run(3);
                Assert.Single(Directory.GetFiles(folder, pattern).Except(earlier));
            }
            finally
            {
                File.Delete(shot);
                File.Delete(Path.Combine(album, Path.GetFileName(shot)));
            }
        }
    }
}
