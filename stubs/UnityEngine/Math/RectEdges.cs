// Stand-in for Unity's Rect members from older Unity versions that the scripts still use: Unity is not available here.
namespace UnityEngine
{
    public partial struct Rect
    {
        [System.Obsolete("use xMin")] public float left { get { return xMin; } }
        [System.Obsolete("use xMax")] public float right { get { return xMax; } }
        [System.Obsolete("use yMin")] public float top { get { return yMin; } }
        [System.Obsolete("use yMax")] public float bottom { get { return yMax; } }
    }
}
