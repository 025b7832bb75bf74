/*
 * Runs the game's shared helpers and scene scripts under xUnit. It covers file loading through
 * CustomWWW, the self-inverting byte transform on bundle heads, the RSA tag check, the camera-view
 * and knowledge-name text codecs, the logging switches, and several MonoBehaviours. Scene tests
 * first call TestScene.Fresh() to reset shared scene state, then advance frames with
 * PlayerLoop.Run so that component start and update code has run before the asserts. Membership in
 * the "Scene" collection keeps xUnit from running these tests in parallel with other classes in
 * that collection, since they share global scene state.
 */
using System.IO;
using System.Linq;
using System.Text;
using Common;
using KeJian.Data;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Scene")]
    public class CoreTests
    {
        [Fact]
        public void CustomWWWCopiesAChinesePathAndRemovesTheCopyOnDispose()
        {
            // A non-ASCII name plus a GUID gives a path that is unique per run; it is relative, so
            // the source sits in the working directory and not in persistentDataPath.
            string file = "书本数据-" + System.Guid.NewGuid().ToString("N") + ".bin";
            byte[] content = { 1, 2, 3, 250 };
            File.WriteAllBytes(file, content);
            // A snapshot taken before the loader is built, so the set difference below isolates
            // the copy that the constructor makes.
            string[] before = Directory.GetFiles(Application.persistentDataPath);
            try
            {
                // Construction alone makes the copy; no frame is stepped before the check.
                CustomWWW loader = new CustomWWW("file://" + file);
                string[] copies = Directory.GetFiles(Application.persistentDataPath).Except(before).ToArray();
                // Exactly one new file appears, and it keeps the source's .bin extension.
                Assert.Single(copies);
                Assert.EndsWith(".bin", copies[0]);
                // The loaded bytes match the source, including 250, which lies above the ASCII
                // range.
                Assert.Equal(content, loader.www.bytes);
                loader.Dispose();
                // Dispose deletes the copy; the finally block removes the source even if an assert
                // fails.
                Assert.False(File.Exists(copies[0]));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AssetBundleHeadObfuscationIsUndoneByTheSameCall()
        {
            // The header begins like a UnityFS bundle and is padded with body text to 48 bytes (12
            // + 6 + 30), so 8 bytes lie past the first 40.
            byte[] head = Encoding.ASCII.GetBytes("UnityFS\0\0\0\0\x06" + "5.x.x\0 more bytes of the bundle body");
            byte[] bytes = (byte[])head.Clone();
            // The call works in place through ref, and the first call must change the buffer.
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            Assert.NotEqual(head, bytes);
            // Only the first 40 bytes change; the 8 trailing bytes compare equal.
            Assert.Equal(head.Skip(40), bytes.Skip(40));
            // The same call applied again restores the input, so one method serves both
            // directions.
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            Assert.Equal(head, bytes);
        }

        [Fact]
        public void ShortBundleIsObfuscatedOnlyAsFarAsItGoes()
        {
            // The buffer holds only two bytes, fewer than the 40 the transform covers; the call
            // must stay in bounds, and two calls must still give back the input.
            byte[] bytes = { 0x55, 0x6E };
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            Assert.Equal(new byte[] { 0x55, 0x6E }, bytes);
        }

        [Fact]
        public void RsaMarkIsStrippedOnlyFromMarkedPackages()
        {
            // A marked package is the literal tag followed by the payload; DefineIsRSA returns
            // true and replaces the array with the bytes after the tag.
            byte[] marked = Encoding.UTF8.GetBytes("RSAEnCode" + "payload");
            Assert.True(TaltaVel.ByteHelper.DefineIsRSA(ref marked));
            Assert.Equal("payload", Encoding.UTF8.GetString(marked));

            // Without the tag, the result is false and the array is left untouched.
            byte[] plain = Encoding.UTF8.GetBytes("UnityFS bundle bytes");
            Assert.False(TaltaVel.ByteHelper.DefineIsRSA(ref plain));
            Assert.Equal("UnityFS bundle bytes", Encoding.UTF8.GetString(plain));
        }

        [Fact]
        public void RsaDecodeRefusesWithTheKeyTheCodeHolds()
        {
            // The input is 200 zero bytes; DecodeBytes returns false, and the comparison with the
            // clone shows that the array is unchanged.
            byte[] bytes = new byte[200];
            byte[] copy = (byte[])bytes.Clone();
            Assert.False(TaltaVel.ByteHelper.DecodeBytes(ref bytes));
            Assert.Equal(copy, bytes);
        }

        [Fact]
        public void CameraViewsRoundTripThroughTheirCodec()
        {
            // The second view uses a zero offset and a zero move time, so zero values go through
            // the codec too.
            ViewPointData[] views =
            {
                new ViewPointData(new Vector3(10f, 20f, 0f), 3.5f, new Vector3(0f, 1f, 2f), 1.5f),
                new ViewPointData(new Vector3(0f, 90f, 0f), 2f, Vector3.zero, 0f)
            };
            string coded = DeEnCode.EnCodeCamViewDatas(views);
            // Any trailing ';' from the encoder is trimmed before decoding; the decoder yields one
            // view per coded entry.
            ViewPointData[] back = DeEnCode.DeCodeCamViewDatas(coded.TrimEnd(';'));
            Assert.Equal(2, back.Length);
            Assert.Equal(views[0].m_AngleVector, back[0].m_AngleVector);
            Assert.Equal(views[0].m_PosVector, back[0].m_PosVector);
            Assert.Equal(3.5f, back[0].m_CamToModelDis);
            Assert.Equal(1.5f, back[0].m_MoveTime);
            // Empty input decodes to null, not to an empty array.
            Assert.Null(DeEnCode.DeCodeCamViewDatas(""));
        }

        [Fact]
        public void KnowledgeNamesDecodeIntoNameAndUrl()
        {
            // Entries are separated by ';', and each entry splits at '_' into the name before it
            // and the url after it.
            LinkKJName[] names = DeEnCode.DeCodeKJNames("心脏_heart.unity3d;肺_lung.unity3d");
            Assert.Equal(new[] { "心脏", "肺" }, names.Select(n => n.name));
            Assert.Equal("lung.unity3d", names[1].url);
            // Null input gives null rather than throwing.
            Assert.Null(DeEnCode.DeCodeKJNames(null));
        }

        // ADLog and Debuger speak only in debug mode; DebugLogger always.
        [Fact]
        public void DebugLinesPrintOnlyInDebugModeExceptDebugLoggers()
        {
            TestScene.Fresh();
            try
            {
                Debuger.Log("quiet log");
                ADLog.LogError("quiet error", null);
                DebugLogger.LogWarnning("always");
                // Debug mode is switched on only after the quiet calls, so Debuger.LogError must
                // follow the ADLog.isDebugMode flag; finally resets the static flag so that it
                // does not leak into later tests.
                ADLog.isDebugMode = true;
                Debuger.LogError("loud error");
            }
            finally { ADLog.isDebugMode = false; }
            // The asserts run after the flag is restored, against the lines captured by
            // TestScene.Logs.
            Assert.DoesNotContain("quiet log", TestScene.Logs);
            Assert.DoesNotContain("quiet error", TestScene.Logs);
            Assert.Contains("always", TestScene.Logs);
            Assert.Contains("loud error", TestScene.Logs);
        }

        // A callout's label shows its picture while the model point is on screen and hides while it is not.
        [Fact]
        public void ACalloutLabelHidesWhileItsModelPointIsOffScreen()
        {
            TestScene.Fresh();
            // The global game control gets a transparent material before the callout is built.
            GameGlobal.m_gamecontrol.bm_Transparent = new Material(Shader.Find("Unlit/Transparent"));
            Transform cam = Camera.main.transform;
            GameObject model = new GameObject("Model");
            // The model sits 5 units straight ahead of the camera, so its point projects inside
            // the view.
            model.transform.position = cam.position + cam.forward * 5f;
            GameObject label = new GameObject("Label");
            label.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Unlit/Transparent"));
            label.transform.position = model.transform.position + cam.up;
            Texture2D picture = new Texture2D(4, 4);
            // The callout ties the model point to the label transform and the picture.
            UIController callout = CommanClass.AddUIController(model.transform, null, model.transform, label.transform, picture);
            // The second end of the callout's line is pointed at the label.
            callout.line.t2 = label.transform;
            // One frame lets the controller's update run before visibility is checked.
            PlayerLoop.Run(1);
            MeshRenderer shown = label.GetComponent<MeshRenderer>();
            Assert.True(shown.enabled);
            Assert.Same(picture, shown.material.mainTexture);

            // Moved 50 units sideways at a depth of 5, the point is about 84 degrees off axis,
            // outside the view, so the label renderer is disabled; moving it back turns it on
            // again.
            model.transform.position += cam.right * 50f;
            PlayerLoop.Run(1);
            Assert.False(shown.enabled);
            model.transform.position -= cam.right * 50f;
            PlayerLoop.Run(1);
            Assert.True(shown.enabled);
        }

        /// <summary>
        /// Makes a named child of parent (a scene root when parent is null) that keeps its local
        /// transform, with a renderer using a fresh Standard material.
        /// </summary>
        static MeshRenderer Part(string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent, false);
            MeshRenderer r = go.AddComponent<MeshRenderer>();
            r.material = new Material(Shader.Find("Standard"));
            return r;
        }

        // A part with Queue takes its queue, QueueControl puts the model's other parts first, SetREnderQueue adds.
        [Fact]
        public void RenderOrderScriptsSetTheQueuesOfTheirParts()
        {
            TestScene.Fresh();
            Transform root = new GameObject("Package").transform;
            Transform model = new GameObject("Model").transform;
            model.SetParent(root, false);
            // Halo has no parent, so it sits outside the package and the model.
            MeshRenderer plain = Part("Body", model), glass = Part("Glass", model), halo = Part("Halo", null);
            glass.gameObject.AddComponent<Queue>().m_queue = 3100;
            Part("Control", root).gameObject.AddComponent<QueueControl>();
            halo.gameObject.AddComponent<SetREnderQueue>().queue = 5;
            PlayerLoop.Run(1);
            // QueueControl on a sibling of the model puts Body, which has no Queue component, at
            // queue 0; Glass keeps its 3100; Halo gets 2000, the Standard geometry queue, plus 5.
            Assert.Equal(0, plain.material.renderQueue);
            Assert.Equal(3100, glass.material.renderQueue);
            Assert.Equal(2005, halo.material.renderQueue);
        }

        // ReverseNormals turns a mesh inside out (normals, winding) and mirrors its picture.
        [Fact]
        public void ReverseNormalsTurnsTheMeshInsideOut()
        {
            TestScene.Fresh();
            GameObject sphere = new GameObject("Sphere");
            // One triangle with winding 0,1,2 and every normal pointing back (-z).
            Mesh mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.right, Vector3.up }, normals = new[] { Vector3.back, Vector3.back, Vector3.back }, triangles = new[] { 0, 1, 2 } };
            sphere.AddComponent<MeshFilter>().mesh = mesh;
            MeshRenderer r = sphere.AddComponent<MeshRenderer>();
            r.material = new Material(Shader.Find("Unlit/Texture"));
            sphere.AddComponent<ReverseNormals>();
            PlayerLoop.Run(1);
            Mesh turned = sphere.GetComponent<MeshFilter>().mesh;
            // Each normal is negated to +z, the first two indices of the triangle are swapped so
            // the winding reverses, and an x texture scale of -1 mirrors the picture.
            Assert.All(turned.normals, n => Assert.Equal(Vector3.forward, n));
            Assert.Equal(new[] { 1, 0, 2 }, turned.triangles);
            Assert.Equal(new Vector2(-1f, 1f), r.material.GetTextureScale("_MainTex"));
        }

        // The UI root is scaled so that the screen's height is 2 units.
        [Fact]
        public void TheUIRootIsScaledToTheScreenHeight()
        {
            TestScene.Fresh();
            GameObject root = new GameObject("UIRoot");
            root.AddComponent<UIRootControl>();
            PlayerLoop.Run(1);
            // With a screen 1080 pixels high, the y scale would be 2/1080 ≈ 0.001852; the
            // comparison is to six decimal places.
            Assert.Equal(2f / Screen.height, root.transform.localScale.y, 6);
        }
    }
}
