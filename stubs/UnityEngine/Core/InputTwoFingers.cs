// Stand-in for Unity's Input, two fingers: Unity is not available here; the start and the tests queue two touches
// moving together, frame by frame, as a pinch or a two-finger drag on a phone's screen gives them.
using System;

namespace UnityEngine
{
    public static partial class Input
    {
        // Two fingers put down at a0 and b0 that move to a1 and b1 over a number of frames and lift in the next; a finger put
        // down off the screen touches nothing, and each stops at the screen's edge.
        public static void TwoFingers(Vector2 a0, Vector2 b0, Vector2 a1, Vector2 b1, int frames)
        {
            frames = Math.Max(1, frames);
            bool[] down = new bool[2];
            s_Frames.Enqueue(() =>
            {
                down[0] = OnScreen(a0); down[1] = OnScreen(b0);
                TwoTouches(down, a0, b0, Vector2.zero, Vector2.zero, TouchPhase.Began);
            });
            for (int i = 1; i <= frames; i++)
            {
                float t0 = (i - 1) / (float)frames, t1 = i / (float)frames;
                s_Frames.Enqueue(() =>
                {
                    Vector2 a = ToScreen(Vector2.Lerp(a0, a1, t1)), b = ToScreen(Vector2.Lerp(b0, b1, t1));
                    // The phase is Moved even for a finger that stays put. Unity reports
                    // Stationary for a finger that does not move.
                    TwoTouches(down, a, b, a - ToScreen(Vector2.Lerp(a0, a1, t0)), b - ToScreen(Vector2.Lerp(b0, b1, t0)), TouchPhase.Moved);
                });
            }
            s_Frames.Enqueue(() => TwoTouches(down, ToScreen(a1), ToScreen(b1), Vector2.zero, Vector2.zero, TouchPhase.Ended));
        }

        static void TwoTouches(bool[] down, Vector2 a, Vector2 b, Vector2 da, Vector2 db, TouchPhase phase)
        {
            if (down[0]) s_Touches.Add(new Touch { fingerId = 0, position = a, rawPosition = a, deltaPosition = da, deltaTime = Time.frameStep, phase = phase, tapCount = 1 });
            if (down[1]) s_Touches.Add(new Touch { fingerId = 1, position = b, rawPosition = b, deltaPosition = db, deltaTime = Time.frameStep, phase = phase, tapCount = 1 });
        }
    }
}
