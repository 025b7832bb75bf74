/*
 * Swaps the AudioSource's clip to audioFinal without playing it, and reports that clip's length in
 * seconds.
 */
using UnityEngine;

public class ChangeFinalAudio : MonoBehaviour {

    public AudioClip audioFinal;
    public AudioSource audioSource;
    
    public void ChangeAudio () {
        audioSource.clip = audioFinal;
    }

    public float playAudioTime() {
        return audioFinal.length;
    }
}
