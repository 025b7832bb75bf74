// Stand-in for FingerGestures, its end: FingerGestures is a Unity plug-in that is not in the repository; when its hidden
// object goes (the player is reset, as when the app's process ends), the scripts' gesture listeners go with it.
public partial class FingerGestures
{
    void OnDestroy()
    {
        if (s_Instance != this) return;
        s_Instance = null;
        s_FingerDown = null; s_FingerUp = null; s_FingerTap = null; s_FingerLongPress = null;
        s_FingerDragBegin = null; s_FingerDragMove = null; s_FingerDragEnd = null;
        s_PinchBegin = null; s_PinchMove = null; s_PinchEnd = null;
        s_RotationBegin = null; s_RotationMove = null; s_RotationEnd = null;
        s_TwoFingerDragBegin = null; s_TwoFingerDragMove = null; s_TwoFingerDragEnd = null;
    }
}
