using System.Collections.Generic;
using System.Linq;
using DreamBookStart;
using UnityEngine;

namespace Game.Tests
{
    // A fresh main scene as the start builds it, with what the app logs and asks the Android app.
    public static class TestScene
    {
        public static readonly List<string> Logs = new List<string>();
        static bool s_Hooked;

        public static void Fresh()
        {
            PlayerLoop.Reset();
            AndroidJavaObject.ResetAnswers();
            milpcStandIn.See(-1);
            milpcStandIn.SeeCodes(null, null);
            milpc.Options.Recognizer.clearMarker();
            Logs.Clear();
            if (!s_Hooked) { Application.logMessageReceived += (text, stack, type) => Logs.Add(text); s_Hooked = true; }
            MainScene.Build();
            PlayerLoop.Run(1);
        }

        public static IEnumerable<string> HostCalls { get { return AndroidJavaObject.s_Calls; } }
        public static bool HostWasAsked(string method) { return AndroidJavaObject.s_Calls.Any(c => c.Contains(method + "(")); }
    }
}
