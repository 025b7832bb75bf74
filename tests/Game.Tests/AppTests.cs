using System;
using System.IO;
using System.Linq;
using DreamBookStart;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    [Collection("Scene")]
    public class AppTests
    {
        readonly ITestOutputHelper m_Out;
        public AppTests(ITestOutputHelper o) { m_Out = o; }

        [Fact]
        public void Scratch()
        {
            Environment.SetEnvironmentVariable("DREAMBOOK_APP_ROOT", "/tmp/app2book");
            TestScene.Fresh();
            AndroidJavaObject.SetAnswer("MsgGetMarkerIsLocked", false);
            Program.Execute("send Game LoadBookMarker {\"book_id\":\"sample\"}");
            Program.Execute("wait 5");
            Program.Execute("see 0");
            Program.Execute("wait 10");
            GameObject b = GameObject.Find("modelB2");
            Vector3 p = Camera.main.WorldToScreenPoint(b.transform.position);
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
            Program.Execute("wait 20");
            Input.Drag(new Vector2(100, 100), new Vector2(200, 120), 5);
            Program.Execute("wait 10");
            foreach (string l in TestScene.Logs.Where(l => l.Contains("Exception")).Distinct()) m_Out.WriteLine(l);
            m_Out.WriteLine("----");
            foreach (string l in TestScene.Logs.Skip(Math.Max(0, TestScene.Logs.Count - 80))) m_Out.WriteLine(l);
        }
    }
}
