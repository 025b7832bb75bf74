/*
 * Switches serialized animation events from inspector or animation-event calls: the whole array by
 * an integer flag, or one element by index to run, stop, resume or pause. Each
 * Animation_Event_V103 adds an optional UI controller, flicker, UV scroll and light adjustment,
 * toggled with the same flag as the base effects. SetEventPause switches the collider, particles,
 * legacy animation, renderers and audio directly. It keeps each audio source's paused position and
 * play count in the static AudioMannager dictionaries, so a later resume continues from the paused
 * position. SetEventInit empties those dictionaries.
 */
using UnityEngine;

public class AnimationEventWL_V103 : MonoBehaviour {
    public Animation_Event_V103[] events;

    /// <summary>
    /// Only run == 1 turns the events on; any other value, including 0 and negatives, turns all of
    /// them off.
    /// </summary>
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

    /// <summary>
    /// 可以重新播放
    /// </summary>
    /// <param name="index"></param>
    public void IndexContinue (int index) {
        // Resumes element index through SetEventPause(true), which continues its audio from the
        // time saved by the last pause; an index outside events throws.
        events[index].SetEventPause(true);
    }
    /// <summary>
    /// 可以暫停
    /// </summary>
    /// <param name="index"></param>
    public void IndexPause (int index) {
        // Pauses element index; SetEventPause(false) records each audio source's current time
        // before stopping it, and IndexContinue later restores that time.
        events[index].SetEventPause(false);
    }
}
//animation 允许暂停
[System.Serializable]
public class Animation_Event_V103 : Animation_Event_V101 {
    /// <summary>
    /// Optional extras; SetEvent and SetEventPause skip each one that is left null.
    /// </summary>
    public UIController uiC;
    public AdjustFlicker adjustFlicker;
    public MoveUV moveUV;
    public AdjustLight adjustLight;
    /// <summary>
    /// Factor passed to AdjustLight.Run, which multiplies the stored original intensities by it;
    /// for example, 0.5 halves them.
    /// </summary>
    public float per;

    /// <summary>
    /// is Touch event,
    /// </summary>
    /// <param name="open"></param>
    public override void SetEvent (bool open) {
        // The base effects switch first, then the four extras follow with the same open flag.
        base.SetEvent(open);
        if (uiC != null) {
            if (open) {
                uiC.Run();
            } else {
                uiC.Stop();
            }
        }

        if (adjustFlicker != null) {
            if (open) {
                adjustFlicker.RunFlicker();
            } else {
                adjustFlicker.StopFlicker();
            }
        }

        if (moveUV != null) {
            if (open) {
                moveUV.isRun = true;
            } else {
                moveUV.isRun = false;
            }
        }

        if (adjustLight != null) {
            if (open) {
                adjustLight.Run(per);
            } else {
                adjustLight.Stop();
            }
        }
    }

    /// <summary>
    /// 解决在playbackmode 启动的时候，一进去就播放了音频
    /// </summary>
    public static void SetEventInit () {
        // Clearing both dictionaries resets every audio source: on its next resume it is
        // re-registered with time 0 and count 0, so it plays from the start instead of counting as
        // already played.
        AudioMannager.audioPlayNumber.Clear();
        AudioMannager.audioTimes.Clear();
    }

    /// <summary>
    /// not Touch event
    /// </summary>
    /// <param name="open"></param>
    public void SetEventPause (bool open) {
        // 碰撞体
        if (collider != null) {
            if (open) {
                collider.enabled = true;
            } else {
                collider.enabled = false;
            }
        }

        // 粒子醒来，先不考虑暂停第一次，不必考虑有四次播放时，暂停是直接重置到最初状态。若考虑的话，有四次的粒子还得改部分程序
        if (pss.Length > 0) {
            if (open) {
                foreach (ParticleSystem item in pss) {
                    item.enableEmission = true;
                    item.Play();
                }
            } else {
                foreach (ParticleSystem item in pss) {
                    item.Stop();
                    item.enableEmission = false;
                }
            }
        }

        //动画播放，动画改动幅度，时间轴方向，从模型的话，物体都在原点，
        if (ani) {
            if (open) {
                ani.Play(aniName);
            } else {
                ani.Stop(aniName);
            }
        }

        //渲染
        if (render.Length > 0) {
            // Renderer visibility simply follows the flag.
            foreach (Renderer item in render) {
                item.enabled = open;
            }
        }
        //音频播放
        if (audioSource.Length > 0) {
            for (int i = 0; i < audioSource.Length; i++) {
                // The source's hash code keys its saved time and play count in the shared static
                // dictionaries, so events that reference the same AudioSource share one entry.
                int hashCode = audioSource[i].GetHashCode();
                //初始化dic
                if (!AudioMannager.audioTimes.ContainsKey(hashCode)) {
                    AudioMannager.audioTimes.Add(hashCode , 0);
                }
                if (!AudioMannager.audioPlayNumber.ContainsKey(hashCode)) {
                    AudioMannager.audioPlayNumber.Add(hashCode , 0);
                }
                // playback mode 的音效问情况
                //playback mode 开始时，每个物件还没有记数，执行播放时，将之前没播放的进行播放，已经播放过的，暂停
                //已暂停的再次触发时，从暂停处开始播放
                if (open) {
                    // Time is set after Play, which seeks the playing clip to the position saved
                    // by the last pause, or to 0 if the source was never paused.
                    audioSource[i].Play();
                    audioSource[i].time = AudioMannager.audioTimes[hashCode];

                    AudioMannager.audioPlayNumber[hashCode]++;
                    //第一次播放时，第二次，是暂停
                    if (audioSource[i].time == 0 && AudioMannager.audioPlayNumber[hashCode] > 1) {
                        audioSource[i].Stop();
                        AudioMannager.audioTimes[hashCode] = 0;
                    }
                } else {
                    // The position is stored before Stop, so the next resume can seek back to it.
                    AudioMannager.audioTimes[hashCode] = audioSource[i].time;
                    audioSource[i].Stop();
                }
            }

        }
        // The extras toggle the same way as in SetEvent, so pause and resume also start and stop
        // them.
        if (uiC != null) {
            if (open) {
                uiC.Run();
            } else {
                uiC.Stop();
            }
        }

        if (adjustFlicker != null) {
            if (open) {
                adjustFlicker.RunFlicker();
            } else {
                adjustFlicker.StopFlicker();
            }
        }

        if (moveUV != null) {
            if (open) {
                moveUV.isRun = true;
            } else {
                moveUV.isRun = false;
            }
        }

        if (adjustLight != null) {
            if (open) {
                adjustLight.Run(per);
            } else {
                adjustLight.Stop();
            }
        }
    }
}
