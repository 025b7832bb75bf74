// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle) and SystemInfo as the tracking panels use them:
// there is no screen to draw on, so labels draw nothing; buttons, sliders and grids answer the mouse from Input.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class GUI
    {
        public static bool enabled { get; set; } = true;

        // offsets of the open scroll views (GUI space: y from the top of the screen)
        private static readonly Stack<Vector2> s_Offsets = new Stack<Vector2>();

        private static Rect ToScreen(Rect r)
        {
            Vector2 o = s_Offsets.Count > 0 ? s_Offsets.Peek() : Vector2.zero;
            return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
        }

        private static Vector2 MouseGUI()
        {
            return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        }

        private static bool PressedIn(Rect r)
        {
            return enabled && Input.GetMouseButtonDown(0) && ToScreen(r).Contains(MouseGUI());
        }

        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }

        public static bool Button(Rect position, string text)
        {
            // True on the frame the left button goes down inside the rect; Unity's GUI.Button
            // returns true when the button is released over it.
            return PressedIn(position);
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Rect r = ToScreen(position);
            // The value follows the mouse only while it is inside the rect; Unity keeps dragging a
            // grabbed slider outside it.
            if (!enabled || !Input.GetMouseButton(0) || !r.Contains(MouseGUI()) || r.width <= 0f)
                return value;
            return Mathf.Lerp(leftValue, rightValue, (MouseGUI().x - r.x) / r.width);
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            Rect r = ToScreen(position);
            s_Offsets.Push(new Vector2(r.x - scrollPosition.x, r.y - scrollPosition.y));
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            if (s_Offsets.Count > 0) s_Offsets.Pop();
        }

        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
        {
            if (texts == null || texts.Length == 0 || xCount <= 0) return selected;
            int rows = (texts.Length + xCount - 1) / xCount;
            float w = position.width / xCount, h = position.height / rows;
            for (int i = 0; i < texts.Length; i++)
            {
                Rect cell = new Rect(position.x + (i % xCount) * w, position.y + (i / xCount) * h, w, h);
                if (PressedIn(cell)) return i;
            }
            return selected;
        }
    }

    public partial class GUIStyleState
    {
        public Color textColor;
    }

    public partial class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static partial class SystemInfo
    {
        public static bool supportsGyroscope { get; set; } = true;
    }
}
