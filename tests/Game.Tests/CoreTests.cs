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
            string file = "书本数据-" + System.Guid.NewGuid().ToString("N") + ".bin";
            byte[] content = { 1, 2, 3, 250 };
            File.WriteAllBytes(file, content);
            string[] before = Directory.GetFiles(Application.persistentDataPath);
            try
            {
                CustomWWW loader = new CustomWWW("file://" + file);
                string[] copies = Directory.GetFiles(Application.persistentDataPath).Except(before).ToArray();
                Assert.Single(copies);
                Assert.EndsWith(".bin", copies[0]);
                Assert.Equal(content, loader.www.bytes);
                loader.Dispose();
                Assert.False(File.Exists(copies[0]));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AssetBundleHeadObfuscationIsUndoneByTheSameCall()
        {
            byte[] head = Encoding.ASCII.GetBytes("UnityFS\0\0\0\0\x06" + "5.x.x\0 more bytes of the bundle body");
            byte[] bytes = (byte[])head.Clone();
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            Assert.NotEqual(head, bytes);
            Assert.Equal(head.Skip(40), bytes.Skip(40));
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            Assert.Equal(head, bytes);
        }

        [Fact]
        public void ShortBundleIsObfuscatedOnlyAsFarAsItGoes()
        {
            byte[] bytes = { 0x55, 0x6E };
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            CommonHelper.DeEnCodeAssetBD(ref bytes);
            Assert.Equal(new byte[] { 0x55, 0x6E }, bytes);
        }

        [Fact]
        public void RsaMarkIsStrippedOnlyFromMarkedPackages()
        {
            byte[] marked = Encoding.UTF8.GetBytes("RSAEnCode" + "payload");
            Assert.True(TaltaVel.ByteHelper.DefineIsRSA(ref marked));
            Assert.Equal("payload", Encoding.UTF8.GetString(marked));

            byte[] plain = Encoding.UTF8.GetBytes("UnityFS bundle bytes");
            Assert.False(TaltaVel.ByteHelper.DefineIsRSA(ref plain));
            Assert.Equal("UnityFS bundle bytes", Encoding.UTF8.GetString(plain));
        }

        [Fact]
        public void RsaDecodeRefusesWithTheKeyTheCodeHolds()
        {
            byte[] bytes = new byte[200];
            byte[] copy = (byte[])bytes.Clone();
            Assert.False(TaltaVel.ByteHelper.DecodeBytes(ref bytes));
            Assert.Equal(copy, bytes);
        }

        [Fact]
        public void CameraViewsRoundTripThroughTheirCodec()
        {
            ViewPointData[] views =
            {
                new ViewPointData(new Vector3(10f, 20f, 0f), 3.5f, new Vector3(0f, 1f, 2f), 1.5f),
                new ViewPointData(new Vector3(0f, 90f, 0f), 2f, Vector3.zero, 0f)
            };
            string coded = DeEnCode.EnCodeCamViewDatas(views);
            ViewPointData[] back = DeEnCode.DeCodeCamViewDatas(coded.TrimEnd(';'));
            Assert.Equal(2, back.Length);
            Assert.Equal(views[0].m_AngleVector, back[0].m_AngleVector);
            Assert.Equal(views[0].m_PosVector, back[0].m_PosVector);
            Assert.Equal(3.5f, back[0].m_CamToModelDis);
            Assert.Equal(1.5f, back[0].m_MoveTime);
            Assert.Null(DeEnCode.DeCodeCamViewDatas(""));
        }

        [Fact]
        public void KnowledgeNamesDecodeIntoNameAndUrl()
        {
            LinkKJName[] names = DeEnCode.DeCodeKJNames("心脏_heart.unity3d;肺_lung.unity3d");
            Assert.Equal(new[] { "心脏", "肺" }, names.Select(n => n.name));
            Assert.Equal("lung.unity3d", names[1].url);
            Assert.Null(DeEnCode.DeCodeKJNames(null));
        }
    }
}
