/*
 * Audio hotspot that plays its AudioSource clip and hides the "Biao" marker mesh while playing.
 * SetAudioClip must run first, to find the collider and the AudioSource. Play sets isScriptBool;
 * Update then calls Stop once the source stops playing, which shows the marker again and clears
 * the flag.
 */
using UnityEngine;


public class AudioPoint : IPoint
{
    private AudioSource audio;
    public AudioPoint()
    {

    }

    public override void Play()
    {
        base.Play();

        //---------资源点动态加载--调节坐标模型贴图--------------
        transform.FindChild("Biao").GetComponent<MeshRenderer>().enabled = false;
        //---------资源点动态加载--调节坐标模型贴图--------------

        if (audio != null)
        {
            audio.Play();
        }
        isScriptBool = true;
    }

    public override void Stop()
    {
        base.Stop();

        //---------资源点动态加载--调节坐标模型贴图--------------
        transform.FindChild("Biao").GetComponent<MeshRenderer>().enabled = true;
        //---------资源点动态加载--调节坐标模型贴图--------------

        if (audio != null)
        {
            audio.Stop();
        }
        isScriptBool = false;
    }

    private void Update()
    {
        // With no AudioSource, the first Update after Play stops the point at once.
        if (isScriptBool && (audio == null || !audio.isPlaying))
        {
            Stop();
        }
    }

    public void SetAudioClip(AudioClip audioClip)
    {
        SetCollider();
        audio = GetComponent<AudioSource>();
        if (audio != null)
        {
            audio.clip = audioClip;
        }
    }
}
