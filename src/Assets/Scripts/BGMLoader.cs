/*
 * Puts a given clip on the referenced AudioSource and starts playing it at once.
 */
using UnityEngine;

public class BGMLoader : MonoBehaviour {
    public AudioSource m_BGM;

    public string clip_Name;

    public void SetAndPlayBGM(AudioClip m_clip)
    {
        m_BGM.clip = m_clip;

        m_BGM.Play();
    }
}
