using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Scene")]
    public class TrackingTests
    {
        [Fact]
        public void ALoadedPageIsFoundWhileTheCameraSeesItAndNotAfter()
        {
            string page = Path.Combine(Path.GetTempPath(), "page-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(page, new Texture2D(400, 300).EncodeToPNG());
            tellalorTrackOptions options = milpc.Options;
            milTrackResults results = new milTrackResults();
            try
            {
                milpc.MILThread_Init(ThreadMode.THREAD_AUTO, 640, 480, 30.0f, CameraPixelFormat.YUY2, CameraPixelFormat.RGB24, tellalorVideoRegionMode.TELLALOR_VIDREG_MOTION, false, true, 0);
                milpc.MILThread_Start();
                options.Clear();
                options.UpdateTrackOptions(milpc.TRACKOPT_ENABLE_TRACK_NORMAL, 0);
                milpc.MILThread_SetRunFrameTrack(true);
                Assert.True(milpc.MILThread_LoadFrame(0, "cover.jpg", string.Empty, -1, 65.0f, false, true));
                Assert.True(milpc.MILThread_LoadFrame(0, page, string.Empty, -1, 65.0f, false, false));

                milpcStandIn.See(1);
                milpc.MILThread_RequestImg(results);
                Assert.True(results.IsNew);
                Assert.Equal(1, results.Vec.Count);
                milTrackResult found = results.Vec[0];
                Assert.True(found.FoundFlag);
                Assert.Equal(1, found.PageIdx);
                Assert.Equal(4.0 / 3.0, (double)found.MarkerSize[0].Width / found.MarkerSize[0].Height, 2);
                Assert.True(found.FrameT.Pos.Z > 0);
                Assert.Equal(4, found.Corners.Count);

                milpcStandIn.See(-1);
                milpc.MILThread_RequestImg(results);
                Assert.False(results.Vec[0].FoundFlag);
            }
            finally
            {
                milpcStandIn.See(-1);
                options.Clear();
                milpc.MILThread_Stop();
                File.Delete(page);
            }
        }

        [Fact]
        public void TheWatermarkCheckRefuses()
        {
            List<string> log = new List<string>();
            milLogCallback handler = message => log.Add(message);
            milpc.MILThread_SetCallBack(handler);
            try
            {
                milpc.MIL_WatermarkCheck("pass data of this copy");
                Assert.Contains(log, message => message.StartsWith("WatermarkCheck: refused"));
            }
            finally
            {
                milpc.MILThread_SetCallBack(null);
                GC.KeepAlive(handler);
            }
        }
    }
}
