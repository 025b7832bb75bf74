using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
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
            // The log event outlives each Fresh, so the handler is added only once; adding it on
            // every call would record each message several times in Logs.
            if (!s_Hooked) { Application.logMessageReceived += (text, stack, type) => Logs.Add(text); s_Hooked = true; }
            MainScene.Build();
            PlayerLoop.Run(1);
        }

        // Silence as a WAV file (8 kHz, mono, 16 bit), as a book's sound files come.
        public static byte[] Wav(float seconds)
        {
            // Mono 16-bit samples take two bytes each: one second is 8000 samples, 16000 data
            // bytes and a RIFF size of 36 + 16000 = 16036.
            int rate = 8000, samples = (int)(rate * seconds);
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + samples * 2); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(samples * 2); w.Write(new byte[samples * 2]);
            return m.ToArray();
        }

        public static IEnumerable<string> HostCalls { get { return AndroidJavaObject.s_Calls; } }
        /// <summary>
        /// Matching the name with its "(" keeps a call to a longer name with the same start from
        /// counting.
        /// </summary>
        public static bool HostWasAsked(string method) { return AndroidJavaObject.s_Calls.Any(c => c.Contains(method + "(")); }
    }
}
