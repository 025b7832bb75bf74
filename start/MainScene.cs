// The start's main scene: the GameObjects that the scripts find by name or tag, each with the components they take from it.
using UnityEngine;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        public static void Build()
        {
            BuildApp();
            BuildBookModes();
            BuildVR();
            BuildVRPacks();
            BuildKeJian();
            BuildLormeTec();
            BuildCustomTemplet();
            BuildJoystick();
            // BuildTracking runs after BuildVR, because it parents to Camera.main and so needs the
            // camera BuildVR tags.
            BuildTracking();
            BuildGamePacks();
            BuildPacksBooks();
        }

        // What the camera sees: a marker index, or -1 for nothing.
        public static void See(int markerIndex)
        {
            milpcStandIn.See(markerIndex);
        }
    }
}
