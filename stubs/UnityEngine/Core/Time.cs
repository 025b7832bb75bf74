// Stand-in for Unity's Time: Unity is not available here; time advances a fixed step each frame.
namespace UnityEngine
{
    public static partial class Time
    {
        // The length of one frame in seconds (a setting of the start and the tests).
        public static float frameStep = 1f / 30f;
        static float s_Time, s_Unscaled, s_Delta;
        static int s_Frame;

        public static float time { get { return s_Time; } }
        public static float timeSinceLevelLoad { get { return s_Time; } }
        public static float unscaledTime { get { return s_Unscaled; } }
        public static float realtimeSinceStartup { get { return s_Unscaled; } }
        public static float deltaTime { get { return s_Delta; } }
        public static float smoothDeltaTime { get { return s_Delta; } }
        public static float unscaledDeltaTime { get { return frameStep; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get { return s_Time; } }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get { return s_Frame; } }

        internal static void BeginFrame()
        {
            s_Frame++;
            s_Delta = frameStep * timeScale;
            s_Time += s_Delta;
            s_Unscaled += frameStep;
        }
        internal static void Reset()
        {
            s_Time = s_Unscaled = s_Delta = 0f;
            s_Frame = 0;
            timeScale = 1f;
        }
    }
}
