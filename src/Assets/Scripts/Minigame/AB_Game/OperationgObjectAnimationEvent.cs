/*
 * Turns animation events on the operating object's model into camera shake, sounds and particle
 * effects. The sounds and particles belong to the OperatingObjectControl found on the object named
 * "OperatingObject". Each sound or particle event reads that component's current BehaviorMode and
 * plays the clip or the particle entries tagged with the same mode. A mode outside the five cases
 * plays nothing. The "Loop" variants start playback only when it is not already running, while the
 * plain variants restart every time. Every event depends on Start having found the control first.
 */
using UnityEngine;

public class OperationgObjectAnimationEvent : MonoBehaviour
{
    /// <summary>
    /// The cached control whose audio sources, clip lookup and particle list every event below
    /// uses.
    /// </summary>
    private OperatingObjectControl operatingObjectControl;
    private void Start()
    {
        // Looked up once, by object name. If no object is named "OperatingObject", Find returns
        // null and the GetComponent call throws, leaving the field unset.
        if (operatingObjectControl == null)
            operatingObjectControl = GameObject.Find("OperatingObject").GetComponent<OperatingObjectControl>();
    }

    /// <summary>
    /// Adds a ShakeCameraControl to the main camera only when it has none, so repeated events never
    /// add a second one. The shake itself lives in that component.
    /// </summary>
    public void Event_ShakeCamera()
    {
        Debug.Log("====Event_ShakeCamera=====");
        if (!Camera.main.GetComponent<ShakeCameraControl>())
            Camera.main.gameObject.AddComponent<ShakeCameraControl>();
    }
    public void Event_PlaySoundEffectLoop()
    {
        Debug.Log("====Event_ShakeCamera=====");
        // The whole switch is skipped while the behaviour source is still playing. A sound started
        // on an earlier loop cycle therefore runs to its end instead of restarting.
        if (!operatingObjectControl.m_BehaviorAudio.isPlaying)
        {
            // Each mode is paired with the SoundType of the same name. The clip is swapped onto
            // one shared behaviour source, so only one behaviour sound plays at a time.
            switch (operatingObjectControl.getCurrentBehaviorMode())
            {
                case BehaviorMode.Move:
                    // The clip is assigned before Play, so the source starts the newly chosen clip
                    // rather than the previous one.
                    operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Move);
                    operatingObjectControl.m_BehaviorAudio.Play();
                    break;
                case BehaviorMode.Animation_A0:
                    operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_A0);
                    operatingObjectControl.m_BehaviorAudio.Play();
                    break;
                case BehaviorMode.Animation_B0:
                    operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_B0);
                    operatingObjectControl.m_BehaviorAudio.Play();
                    break;
                case BehaviorMode.Animation_B1:
                    operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_B1);
                    operatingObjectControl.m_BehaviorAudio.Play();
                    break;
                case BehaviorMode.Animation_B2:
                    operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_B2);
                    operatingObjectControl.m_BehaviorAudio.Play();
                    break;
            }
        }
    }
    /// <summary>
    /// Unlike the loop variant, this runs unconditionally. AudioSource.Play starts the clip from
    /// its beginning, cutting off any behaviour sound already playing.
    /// </summary>
    public void Event_PlaySoundEffect()
    {
        switch (operatingObjectControl.getCurrentBehaviorMode())
        {
            case BehaviorMode.Move:
                operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Move);
                operatingObjectControl.m_BehaviorAudio.Play();
                break;
            case BehaviorMode.Animation_A0:
                operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_A0);
                operatingObjectControl.m_BehaviorAudio.Play();
                break;
            case BehaviorMode.Animation_B0:
                operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_B0);
                operatingObjectControl.m_BehaviorAudio.Play();
                break;
            case BehaviorMode.Animation_B1:
                operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_B1);
                operatingObjectControl.m_BehaviorAudio.Play();
                break;
            case BehaviorMode.Animation_B2:
                operatingObjectControl.m_BehaviorAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Animation_B2);
                operatingObjectControl.m_BehaviorAudio.Play();
                break;
        }
    }
    /// <summary>
    /// Uses the separate introduce source, so this clip plays alongside the behaviour sound instead
    /// of replacing it.
    /// </summary>
    public void Event_PlaySoundIntroduce()
    {
        operatingObjectControl.m_IntroduceAudio.clip = operatingObjectControl.GetAudioClipBySoundType(SoundType.Introduce);
        operatingObjectControl.m_IntroduceAudio.Play();
    }

    /// <summary>
    /// Starts every particle entry whose behaviorMode matches the current mode, not just the first
    /// match. Entries for other modes are left alone.
    /// </summary>
    public void Event_PlayParticalEffect()
    {
        switch (operatingObjectControl.getCurrentBehaviorMode())
        {
            case BehaviorMode.Move:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    // Several entries may share a mode, and each one that compares equal here is
                    // played.
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Move))
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==111");
                    }
                }
                break;
            // The same full scan repeats for each mode. Only the compared mode and the log text
            // differ.
            case BehaviorMode.Animation_A0:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_A0))
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==zzz");
                    }
                }
                break;
            case BehaviorMode.Animation_B0:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_B0))
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==222");
                    }
                }
                break;
            case BehaviorMode.Animation_B1:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_B1))
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==333");
                    }
                }
                break;
            case BehaviorMode.Animation_B2:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_B2))
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==444");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Loop variant of the particle event. A matching system that is already playing is skipped, so
    /// calling this on each loop of an animation only starts systems that have stopped.
    /// </summary>
    public void Event_PlayParticalEffectLoop()
    {
        switch (operatingObjectControl.getCurrentBehaviorMode())
        {
            case BehaviorMode.Move:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    // Both conditions must hold: the entry's mode matches the current one, and its
                    // system is not playing right now.
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Move) &&
                        !operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.isPlaying)
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==111");
                    }
                }
                break;
            case BehaviorMode.Animation_A0:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_A0) &&
                        !operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.isPlaying)
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==111");
                    }
                }
                break;
            case BehaviorMode.Animation_B0:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_B0) &&
                        !operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.isPlaying)
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==111");
                    }
                }
                break;
            case BehaviorMode.Animation_B1:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_B1) &&
                        !operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.isPlaying)
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==111");
                    }
                }
                break;
            // As in the other cases, if no entry carries this mode, nothing starts.
            case BehaviorMode.Animation_B2:
                for (int i = 0; i < operatingObjectControl.m_CustomParticleSystem.Length; i++)
                {
                    if (operatingObjectControl.m_CustomParticleSystem[i].behaviorMode.Equals(BehaviorMode.Animation_B2) &&
                        !operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.isPlaying)
                    {
                        operatingObjectControl.m_CustomParticleSystem[i].particalSysterm.Play();
                        Debug.Log("====event==Idel=StartParticalSysterm==111");
                    }
                }
                break;
        }
    }
}
