// Stand-in for Unity's CanvasScaler: Unity is not available here; it keeps the reference resolution and gives its canvas the scale Unity would compute for the screen.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public partial class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters = 0, Millimeters = 1, Inches = 2, Points = 3, Picas = 4 }

        public ScaleMode uiScaleMode { get; set; } = ScaleMode.ConstantPixelSize;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; } = ScreenMatchMode.MatchWidthOrHeight;
        public float matchWidthOrHeight { get; set; }
        public Unit physicalUnit { get; set; } = Unit.Points;
        public float fallbackScreenDPI { get; set; } = 96f;
        public float defaultSpriteDPI { get; set; } = 96f;
        public float dynamicPixelsPerUnit { get; set; } = 1f;

        internal float ComputeScaleFactor()
        {
            switch (uiScaleMode)
            {
                case ScaleMode.ScaleWithScreenSize:
                    {
                        Vector2 screen = new Vector2(Screen.width, Screen.height);
                        Vector2 reference = referenceResolution;
                        if (reference.x <= 0f || reference.y <= 0f) return 1f;
                        switch (screenMatchMode)
                        {
                            case ScreenMatchMode.Expand: return Mathf.Min(screen.x / reference.x, screen.y / reference.y);
                            case ScreenMatchMode.Shrink: return Mathf.Max(screen.x / reference.x, screen.y / reference.y);
                            default:
                                float logWidth = Mathf.Log(screen.x / reference.x, 2f);
                                float logHeight = Mathf.Log(screen.y / reference.y, 2f);
                                return Mathf.Pow(2f, Mathf.Lerp(logWidth, logHeight, matchWidthOrHeight));
                        }
                    }
                case ScaleMode.ConstantPhysicalSize:
                    {
                        float dpi = Screen.dpi > 0f ? Screen.dpi : fallbackScreenDPI;
                        float target = physicalUnit == Unit.Centimeters ? 2.54f : physicalUnit == Unit.Millimeters ? 25.4f : physicalUnit == Unit.Inches ? 1f : physicalUnit == Unit.Points ? 72f : 6f;
                        // Unity's CanvasScaler in this mode also sets the canvas's reference
                        // pixels per unit to referencePixelsPerUnit * target / defaultSpriteDPI,
                        // but this stub only returns dpi / target and never reads defaultSpriteDPI
                        // or referencePixelsPerUnit.
                        return dpi / target;
                    }
                default:
                    return scaleFactor;
            }
        }
    }
}
