// Stand-in for Unity's immediate-mode GUI: Unity is not available here; nothing is drawn (the controls themselves are in GUIControls.cs), this keeps the GUI state the scripts set.
namespace UnityEngine
{
    public static partial class GUI
    {
        // Drawing order of the OnGUI scripts (kept only: nothing is drawn).
        public static int depth { get; set; }
    }
}
