// Stand-in for Unity's Input: Unity is not available here; the start and the tests queue touches, clicks and keys frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Menu = 319, Mouse0 = 323, Mouse1, Mouse2
    }

    public partial struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public partial class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude { get; set; } = Quaternion.identity;
        public Vector3 rotationRate { get; set; }
        public Vector3 rotationRateUnbiased { get; set; }
        public Vector3 gravity { get; set; } = new Vector3(0f, -1f, 0f);
        public Vector3 userAcceleration { get; set; }
        public float updateInterval { get; set; }
    }

    public static partial class Input
    {
        static readonly Queue<Action> s_Frames = new Queue<Action>();
        static readonly List<Touch> s_Touches = new List<Touch>();
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static Vector3 s_Mouse;

        public static Vector3 mousePosition { get { return s_Mouse; } set { s_Mouse = value; } }
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch[] touches { get { return s_Touches.ToArray(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool multiTouchEnabled { get; set; } = true;
        /// <summary>
        /// Unity reports whether the device supports touch, but this stub always says true.
        /// </summary>
        public static bool touchSupported { get { return true; } }
        public static Vector3 acceleration { get; set; } = new Vector3(0f, 0f, -1f);
        public static Gyroscope gyro { get; } = new Gyroscope();
        public static bool anyKey { get { return s_Held.Count > 0; } }
        public static bool anyKeyDown { get { return s_Down.Count > 0; } }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }
        /// <summary>
        /// Unity throws for a key name it does not know. Here Parse turns such a name into
        /// KeyCode.None, so the query gives false instead of an error.
        /// </summary>
        public static bool GetKey(string name) { return GetKey(Parse(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(Parse(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(Parse(name)); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        /// <summary>
        /// Unity reads virtual buttons such as Fire1 from the input settings and throws for one
        /// that is not set up. This stub parses the name as a key instead, so an unknown button is
        /// not an error.
        /// </summary>
        public static bool GetButton(string name) { return GetKey(Parse(name)); }
        public static bool GetButtonDown(string name) { return GetKeyDown(Parse(name)); }
        public static bool GetButtonUp(string name) { return GetKeyUp(Parse(name)); }
        /// <summary>
        /// Unity throws for an axis that is not set up, and it smooths GetAxis but not GetAxisRaw.
        /// Here both return the value last given to SetAxis, or 0.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return s_Axes.TryGetValue(axisName, out v) ? v : 0f; }
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
        public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }

        // The name a key is asked for by ("a", "space", "escape", "up"...).
        public static KeyCode Parse(string name)
        {
            if (string.IsNullOrEmpty(name)) return KeyCode.None;
            string n = name.Replace(" ", "").ToLowerInvariant();
            switch (n)
            {
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
                case "enter": return KeyCode.Return;
                case "esc": return KeyCode.Escape;
            }
            if (n.Length == 1 && char.IsDigit(n[0])) return KeyCode.Alpha0 + (n[0] - '0');
            foreach (KeyCode k in Enum.GetValues(typeof(KeyCode)))
                if (k.ToString().ToLowerInvariant() == n) return k;
            return KeyCode.None;
        }

        // A key pressed for one frame and let go in the next.
        public static void PressKey(KeyCode key)
        {
            s_Frames.Enqueue(() => { s_Held.Add(key); s_Down.Add(key); });
            s_Frames.Enqueue(() => { s_Held.Remove(key); s_Up.Add(key); });
        }
        // A finger (and the mouse) that touches the screen at (x, y) for one frame and lifts in the next; off the screen it touches nothing.
        public static void Tap(float x, float y)
        {
            Vector2 p = new Vector2(x, y);
            bool down = false;
            s_Frames.Enqueue(() =>
            {
                if (!(down = OnScreen(p))) return;
                s_Touches.Add(new Touch { fingerId = 0, position = p, rawPosition = p, phase = TouchPhase.Began, tapCount = 1 });
                s_Mouse = new Vector3(x, y, 0f);
                s_Held.Add(KeyCode.Mouse0); s_Down.Add(KeyCode.Mouse0);
            });
            s_Frames.Enqueue(() =>
            {
                if (!down) return;
                s_Touches.Add(new Touch { fingerId = 0, position = p, rawPosition = p, phase = TouchPhase.Ended, tapCount = 1, deltaTime = Time.frameStep });
                s_Held.Remove(KeyCode.Mouse0); s_Up.Add(KeyCode.Mouse0);
            });
        }
        // A finger that moves from one point to another over a number of frames; put down off the screen it touches nothing,
        // and it stops at the screen's edge.
        public static void Drag(Vector2 from, Vector2 to, int frames)
        {
            frames = Math.Max(1, frames);
            bool down = false;
            s_Frames.Enqueue(() =>
            {
                if (!(down = OnScreen(from))) return;
                s_Touches.Add(new Touch { position = from, rawPosition = from, phase = TouchPhase.Began, tapCount = 1 });
                s_Mouse = from; s_Held.Add(KeyCode.Mouse0); s_Down.Add(KeyCode.Mouse0);
            });
            for (int i = 1; i <= frames; i++)
            {
                float t0 = (i - 1) / (float)frames, t1 = i / (float)frames;
                s_Frames.Enqueue(() =>
                {
                    if (!down) return;
                    Vector2 prev = ToScreen(Vector2.Lerp(from, to, t0)), p = ToScreen(Vector2.Lerp(from, to, t1));
                    s_Touches.Add(new Touch { position = p, rawPosition = p, deltaPosition = p - prev, deltaTime = Time.frameStep, phase = TouchPhase.Moved, tapCount = 1 });
                    s_Mouse = p; s_Held.Add(KeyCode.Mouse0);
                });
            }
            s_Frames.Enqueue(() =>
            {
                if (!down) return;
                Vector2 end = ToScreen(to);
                s_Touches.Add(new Touch { position = end, rawPosition = end, phase = TouchPhase.Ended, tapCount = 1 });
                s_Held.Remove(KeyCode.Mouse0); s_Up.Add(KeyCode.Mouse0);
            });
        }
        static bool OnScreen(Vector2 p) { return p.x >= 0f && p.y >= 0f && p.x <= Screen.width && p.y <= Screen.height; }
        static Vector2 ToScreen(Vector2 p) { return new Vector2(Mathf.Clamp(p.x, 0f, Screen.width), Mathf.Clamp(p.y, 0f, Screen.height)); }
        public static bool HasQueuedInput { get { return s_Frames.Count > 0; } }

        internal static void BeginFrame()
        {
            s_Touches.Clear();
            s_Down.Clear();
            s_Up.Clear();
            if (s_Frames.Count > 0) s_Frames.Dequeue()();
        }
        internal static void Reset()
        {
            s_Frames.Clear(); s_Touches.Clear(); s_Held.Clear(); s_Down.Clear(); s_Up.Clear(); s_Axes.Clear();
            s_Mouse = Vector3.zero;
            gyro.attitude = Quaternion.identity;
            gyro.gravity = new Vector3(0f, -1f, 0f);
            acceleration = new Vector3(0f, 0f, -1f);
        }
    }
}
