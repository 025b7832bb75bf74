/*
 * Switches an array of Animation_Event_V101 entries on or off. It can switch all of them from an
 * integer flag, where only 1 means on, or a single entry by index.
 */
using UnityEngine;

public class AnimationEventWL_V101 : MonoBehaviour {
    public Animation_Event_V101[] events;

    public void SetEvent(int run) {
        bool openEvent = false;

        if (run == 1) {
            openEvent = true;
        }

        foreach (Animation_Event item in events) {
            item.SetEvent(openEvent);
        }
    }

    public void IndexRun(int index) {
        events[index].SetEvent(true);
    }

    public void IndexStop(int index) {
        events[index].SetEvent(false);
    }
}
