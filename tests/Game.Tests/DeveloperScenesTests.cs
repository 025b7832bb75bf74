using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DreamBookStart;
using JoystickTemplet;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // The developers' scenes (start --scene <name>), driven as the start drives them.
    [Collection("Scene")]
    public class DeveloperScenesTests : IDisposable
    {
        /// <summary>
        /// Captured when the test class is constructed, so Dispose puts back whatever value the
        /// process had before this test.
        /// </summary>
        readonly string m_AppRootBefore = Environment.GetEnvironmentVariable("DREAMBOOK_APP_ROOT");

        public void Dispose()
        {
            // Restores the app root and the other shared statics below, so the next test in the
            // "Scene" collection does not start with this test's settings.
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", m_AppRootBefore);
            Application.isEditor = false;
            milpcStandIn.SeeFace(0, 0, 0);
        }

        // A developers' scene in place of the main one (the tracker without the markers an earlier scene loaded).
        static void Scene(Action build)
        {
            // Order matters: the scene, the frame loop and the tracker thread are reset, and the
            // logs cleared, before build() runs, so only this scene's objects and log lines are
            // there.
            TestScene.Fresh();
            PlayerLoop.Reset();
            milpc.MILThread_Stop(true);
            TestScene.Logs.Clear();
            build();
            // One frame runs so the scene's components have started before the test drives it.
            PlayerLoop.Run(1);
        }

        static void Write(string path, byte[] bytes)
        {
            // File.WriteAllBytes does not create missing folders. CreateDirectory does nothing if
            // the folder is already there.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }

        // The tracker's debug scene runs the face trackers; a face in view poses the 3D face, which goes with it.
        [Fact]
        public void TheTrackerDebugSceneFollowsAFaceInView()
        {
            Scene(DeveloperScenes.TrackerDebug);
            Transform head = Globals.Head.transform;
            Assert.Same(GameObject.Find("Face 3D Tracking").transform, head.parent);
            Assert.False(head.GetComponent<Renderer>().enabled);

            Program.Execute("wait 5");
            Program.Execute("face 320 240 120");
            Assert.True(head.GetComponent<Renderer>().enabled);
            Vector3 ahead = Camera.main.transform.InverseTransformPoint(head.position);
            // The face is placed 16 units in front of the camera.
            Assert.Equal(16f, ahead.z, 3);
            Program.Execute("face 480 240 120");
            // Moving the face from x 320 to x 480 (160 pixels) moves the head 4 units sideways at
            // that depth, which is 40 pixels per unit.
            Assert.Equal(4f, Camera.main.transform.InverseTransformPoint(head.position).x - ahead.x, 3);

            Program.Execute("face off");
            Program.Execute("wait 20");
            // By 20 frames after the face leaves, the head is hidden again.
            Assert.False(head.GetComponent<Renderer>().enabled);
        }

        // Its buttons run a test marker, which the camera then finds (and the app asks the host about), and take
        // a screenshot; it counts the frame rate.
        [Fact]
        public void TheTrackerDebugButtonsRunAMarkerAndTakeAScreenshot()
        {
            // The marker image has to exist before the scene is built and the button is tapped.
            Write(Application.streamingAssetsPath + "/Markers/SingleNFT.png", new Texture2D(32, 24).EncodeToPNG());
            Scene(DeveloperScenes.TrackerDebug);
            Program.Execute("tap 90 736");
            Program.Execute("wait 5");
            TrackerMarker nft = GameObject.Find("SingleNFT").GetComponent<TrackerMarker>();
            Assert.True(nft.LoadMarker);
            Assert.Contains(nft, Globals.TrackMgr.MarkersList.Cast<TrackerMarker>());
            Program.Execute("see 0");
            Assert.True(nft.Visible);
            Assert.Contains("[host] MsgGetMarkerIsLocked(0)", TestScene.HostCalls);

            // Files already there are listed first, so Except leaves just the screenshot this tap
            // adds, even when earlier runs left some behind.
            string[] before = Directory.GetFiles(Application.persistentDataPath, "Screen_720x1280_*.png");
            Program.Execute("tap 270 736");
            Assert.Single(Directory.GetFiles(Application.persistentDataPath, "Screen_720x1280_*.png").Except(before));

            Program.Execute("wait 15");
            Fps fps = GameObject.Find("DebugGUI").GetComponent<Fps>();
            // FPS is a private field and is read through reflection. The range is a band rather
            // than an exact rate.
            Assert.InRange((double)typeof(Fps).GetField("FPS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fps), 25.0, 35.0);
        }

        // The joystick test loads the template from Joy_Test without the host; its left stick walks the bear, which
        // stops when let go.
        [Fact]
        public void TheJoystickTestLoadsTheTemplateFromItsFolderAndTheStickWalksTheActor()
        {
            string dir = Application.dataPath + "/Joy_Test";
            // The template files are written before the scene starts, because the scene reads them
            // from this folder. "Idle" here is the trigger the actor is expected to hold.
            Write(dir + "/PreProcessData.nml", Encoding.UTF8.GetBytes("{\"editMode\":0,\"idleAnimName\":\"Idle\",\"bornEffData\":{\"effName\":\"\"}}"));
            Write(dir + "/NMLBundle/NmlBundle.unity3d", Encoding.ASCII.GetBytes("UnityRaw\0NmlBundle\0"));
            Write(dir + "/JoyStick/Joystick.nml", Encoding.UTF8.GetBytes("{\"moveSpeed\":10,\"moveSpeed_UpDown\":5,\"rotateSpeed\":1,\"b_Type\":1,"
                + "\"BLoopType\":0,\"groundHeight\":0,\"animName_Move\":\"Walk\",\"animNames_A\":[\"Jump\",\"Wave\"],\"animNames_B\":[\"Eat\"]}"));
            Scene(DeveloperScenes.JoystickTest);
            Program.Execute("wait 90");
            Transform bear = GameObject.Find("OperatingObject").transform;
            Assert.Same(GameObject.Find("Actor").transform, bear.parent);
            Assert.Equal("Idle", bear.GetComponent<JoystickAvatar>().m_CurrentTrigger);

            Vector3 before = bear.position;
            Assert.InRange(Camera.main.WorldToViewportPoint(before).y, 0f, 1f);   // placed before the camera
            Program.Execute("drag 98 528 98 628");
            // The drag ends by letting go, so after moving the actor is expected back on Idle.
            Assert.True(Vector3.Distance(before, bear.position) > 0.1f);
            Assert.Equal("Idle", bear.GetComponent<JoystickAvatar>().m_CurrentTrigger);
        }

        // The tool's keys add a button to config.xml (A) and move the page's button (H); Q reads the buttons back; J removes
        // the page's button with its video.
        [Fact]
        public void ThePageConfigKeysWriteAndEditConfigXmlAndQReadsItBack()
        {
            string config = Application.dataPath + DPPXMLParseControl.EDITOR_PATH;
            // Deleting the file first makes the counts below start from nothing. A and H together
            // leave two buttons and two videos.
            if (File.Exists(config)) File.Delete(config);
            Scene(DeveloperScenes.PageConfig);
            Program.Execute("key a");
            Program.Execute("key h");
            string xml = File.ReadAllText(config);
            Assert.Equal(2, xml.Split("DE_ACTION_3D_BUTTON").Length - 1);
            Assert.Equal(2, xml.Split("<video>").Length - 1);
            Assert.Contains("<x>4.5</x>", xml);

            Program.Execute("key q");
            Transform page = GameObject.Find("OffLineUI").transform.Find("Page");
            Assert.Equal(2, page.childCount);
            Transform old = page.Find("Button20140505140004856");
            // The position read back by Q matches the <x>4.5</x> that H wrote.
            Assert.Equal(new Vector3(4.5f, 4.5f, 4.5f), old.localPosition);
            Assert.Equal("AddButton", old.gameObject.tag);

            Program.Execute("key j");
            xml = File.ReadAllText(config);
            Assert.DoesNotContain("Button20140505140004856", xml);
            Assert.DoesNotContain("/P5/20140505140004856.mp4", xml);
            // J leaves one button: the page's button and its video are gone.
            Assert.Equal(1, xml.Split("DE_ACTION_3D_BUTTON").Length - 1);
        }

        // The Spine test: A runs the character left, flipped, and letting go idles it; D runs it back right.
        [Fact]
        public void TheSpineTestKeysRunAndStopItsCharacter()
        {
            Scene(DeveloperScenes.SpineTest);
            Transform hero = GameObject.Find("hero").transform;
            SkeletonAnimation spine = hero.GetComponent<SkeletonAnimation>();
            Program.Execute("key a");
            Assert.True(spine.skeleton.flipX);
            Assert.True(hero.position.x < 0);
            Assert.Equal("Idle", spine.AnimationName);
            Program.Execute("key d");
            Assert.False(spine.skeleton.flipX);
            // D brings the character back by exactly the distance A took it, so x returns to 0.
            Assert.Equal(0f, hero.position.x, 3);
        }

        // The KeJian UI test: a tag button for each name, the last playing them all, each joined to its brief by a line;
        // once the host has opened a lesson (two points), the second tag's tap plays the second point's clip.
        [Fact]
        public void TheKeJianUITagButtonsAreJoinedToTheirBriefsAndPlayTheLessonsPoints()
        {
            Scene(DeveloperScenes.KeJianUI);
            Transform root = GameObject.Find("MainUIRoot").transform;
            Assert.Equal(new[] { "Roots", "Stem", "Leaves", GenelDefine.AUTOPLAYBTNNAME },
                Enumerable.Range(0, 4).Select(i => root.Find("TagButton" + i).GetComponentInChildren<Text>().text));
            // The tags run top to bottom in name order.
            Assert.True(root.Find("TagButton0").localPosition.y > root.Find("TagButton1").localPosition.y);
            Assert.NotNull(GameObject.Find("line2"));
            // There is no line3, so the fourth button, which plays all the tags, has no brief
            // line.
            Assert.Null(GameObject.Find("line3"));

            // A unique folder keeps parallel runs and reruns apart.
            string lesson = Path.Combine(Path.GetTempPath(), "kejian-" + Guid.NewGuid().ToString("N")) + "/KeJianAsset/";
            string view = "(0,0,0)/0/(0,-1,5)/0";
            Write(lesson + "action.txt", Encoding.UTF8.GetBytes("Point0\t0\tAct0\t" + view + "\nPoint1\t0\tAct1\t" + view));
            Write(lesson + "view.txt", Encoding.UTF8.GetBytes(view + "\t0/360\t-1/1\t-1/1\t1/10\n" + view));
            Write(lesson + "zhishidianbtn.txt", Encoding.UTF8.GetBytes("btn0.png\t\nbtn1.png\t"));
            Write(GameGlobal.appPath + "common/ZiYuanKu/Model/modelAnim.unity3d", Encoding.ASCII.GetBytes("UnityRaw\0modelAnim.unity3d\0"));
            // The trailing slash means two GetDirectoryName calls are needed to reach the folder
            // above KeJianAsset. For example, "/tmp/kejian-x/KeJianAsset/" becomes
            // "/tmp/kejian-x/KeJianAsset" and then "/tmp/kejian-x".
            Program.Execute("send Game Show4DCourseWare " + Path.GetDirectoryName(Path.GetDirectoryName(lesson)));
            Program.Execute("wait 120");
            Program.Execute("tap 160 680");
            // The tap on the second tag plays Act1, the clip named on the second line of
            // action.txt.
            Assert.True(GameObject.Find("Actor").GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Act1"));
        }

        // The tuning test: the right arrow widens the model and dims its rim light, which fades back in.
        [Fact]
        public void TheTuningKeysScaleTheModel()
        {
            Scene(DeveloperScenes.ModelTuning);
            GameObject model = GameObject.Find("Model");
            Material face = model.GetComponent<changeSize>().m_matFace;
            Program.Execute("key right");
            // One frame of the right arrow widens the model by 1/30, which gives 1.0333.
            Assert.Equal(1f + 1f / 30f, model.transform.localScale.x, 4);
            Assert.True(face.GetFloat("_Amount") < 0.6f);
            Program.Execute("wait 40");
            // Within 40 frames the rim amount fades back to 0.6.
            Assert.Equal(0.6f, face.GetFloat("_Amount"), 3);
        }

        // The viewer (as in the editor) draws its LoadImg button, which puts the photo, its music and two sound spots
        // on the sphere; a spot gazed at for a second plays; the lifting of a tap splits the view for glasses (the
        // button's tap too) or joins it.
        [Fact]
        public void ThePanoramaViewersButtonLoadsThePhotoASpotGazedAtPlaysAndATapSplitsTheView()
        {
            string root = Path.Combine(Path.GetTempPath(), "apps-" + Guid.NewGuid().ToString("N")) + "/";
            string others = root + "A1BE7B838B3E4FB7A52114D31F41178E/others/";
            Write(others + "qiantai.jpg", new Texture2D(64, 32).EncodeToPNG());
            foreach (string sound in new[] { "P071_A1_1.mp3", "waterfall.mp3", "demo.mp3" }) Write(others + sound, TestScene.Wav(2f));
            // The variable is set before Scene() so that the viewer reads its photo and sounds
            // from this root. Dispose restores it afterwards.
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", root);
            Scene(DeveloperScenes.PanoramaPhoto);
            Program.Execute("tap 450 1186");
            Program.Execute("wait 3");
            GameObject sphere = GameObject.Find("PanoSphere");
            Assert.Equal(64, sphere.GetComponent<Renderer>().material.mainTexture.width);
            Assert.True(sphere.GetComponent<AudioSource>().isPlaying);
            // Only the two spot sounds are PanoAudioObjects. The sphere's own music is not one of
            // them. They are sorted by name so the comparison does not depend on search order.
            Assert.Equal(new[] { "demo.mp3", "waterfall.mp3" }, Object.FindObjectsOfType<AudioSource>()
                .Where(a => a.name == "PanoAudioObject").Select(a => a.clip.name).OrderBy(n => n));

            Camera left = GameObject.Find("PanoFirstCamera").GetComponent<Camera>();
            Assert.Equal(new Rect(0f, 0f, 0.5f, 1f), left.rect);
            Assert.NotNull(GameObject.Find("PanoSecondCamera"));
            AudioSource waterfall = Object.FindObjectsOfType<AudioSource>().Single(a => a.name == "PanoAudioObject" && a.clip.name == "waterfall.mp3");
            Program.Execute("gyro 0 -90 0");
            Program.Execute("wait 13");
            // After 13 frames of gazing the spot is still silent. By 33 frames it plays.
            Assert.False(waterfall.isPlaying);
            Program.Execute("wait 20");
            Assert.True(waterfall.isPlaying);
            Program.Execute("tap 100 100");
            Assert.Equal(new Rect(0f, 0f, 1f, 1f), left.rect);
            Assert.Null(GameObject.Find("PanoSecondCamera"));
        }
    }
}
