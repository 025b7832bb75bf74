/*
 * Forwards animation events and trigger contacts from this object to the object two levels up by
 * message name. The names match OperatingObjectControl_V2's PlayAudioClip, PlayEffect, OnLand and
 * OffLand.
 */
using UnityEngine;

public class OperationgObjectAnimationEvent_V2 : MonoBehaviour
{
    void PlayAudio(int index)
    {
        transform.parent.parent.SendMessage("PlayAudioClip", index);
    }

    void PlayEffect(int index)
    {
        transform.parent.parent.SendMessage("PlayEffect", index);
    }

    public void OnTriggerEnter(Collider other)
    {
        transform.parent.parent.SendMessage("OnLand", other);
    }

    public void OnTriggerExit(Collider other)
    {
        transform.parent.parent.SendMessage("OffLand", other);
    }
}
