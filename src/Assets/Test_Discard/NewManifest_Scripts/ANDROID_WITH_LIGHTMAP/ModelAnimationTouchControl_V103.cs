/*
 * Runs the same touch-animation state machine as ModelAnimationTouchControl, reading a
 * ModelAnimationTouchSetting_V103, with three differences. PlayIdleAnimation first calls
 * Animation_Event_V103.SetEventInit, and the path-idle clip restarts from time 0. A non-path
 * collider touched during a process clip either switches to the other clip, when its group has
 * exactly two clips, or otherwise drops back to idle. isAddIndex and addCount carry out that
 * two-clip alternation inside PlayProcessAnimation.
 */
using UnityEngine;
using System.Collections;

public class ModelAnimationTouchControl_V103 : MonoBehaviour
{
    private string objPathColliderName = string.Empty;

    private Animation_obj objIdle;
    private objPathClass_V103 objPath;

    private Animation_obj objPathIdle;
    private Animation_obj objPathAnimation;

    private MHS_TouchObject[] touchObjects;
    private Animation_obj[] objIdles;


    private float pathAnimationLastTime;
    private Animation playingAnimation;
    private AnimationState animationState;

    private int animationsCount;
    private int processAnimationIndex;

    private bool enablePathAnimation;

    private int lastColliderIndex = -1;

    private bool isAddIndex = true;     // 此参数赋值，是为了解决：当动画组只有两个动画时，动画会出现OMO的情况。

    /// <summary>
    /// With two clips, PlayProcessAnimation leaves this pointing at the clip it did not just play.
    /// </summary>
    private int addCount = 1;

    private enum AnimationState
    {
        idleAnimation,
        pathAnimation,
        processAnimation
    }


    void Awake()
    {
        ModelAnimationTouchSetting_V103 modelAnimationTouchSetting = transform.GetComponent<ModelAnimationTouchSetting_V103>();
        objIdle = modelAnimationTouchSetting.objIdle;
        objPath = modelAnimationTouchSetting.objPath;
        touchObjects = modelAnimationTouchSetting.touchObjects;

        if (modelAnimationTouchSetting.objPathIdle != null)
        {
            objPathIdle = modelAnimationTouchSetting.objPathIdle;
        }

        if (!objPath.colliderName.Equals(string.Empty))
        {
            objPathAnimation = objPath.animation;
            objPathColliderName = objPath.colliderName;
        }

        playingAnimation = objIdle.ani;

    }


    // Use this for initialization
    void Start()
    {

    }



    public void TouchModelEvent(string touchColliderName)
    {
        for (int i = 0; i < touchObjects.Length; i++)
        {

            // Only the first touch object with a matching collider name is handled.
            if (touchObjects[i].colliderName.Equals(touchColliderName))
            {

                // Switching to a different collider restarts the cycle at clip 0.
                if (lastColliderIndex != i)
                {
                    lastColliderIndex = i;
                    processAnimationIndex = 0;
                }

                enablePathAnimation = false;
                if (objPathColliderName.Equals(touchColliderName))
                {
                    enablePathAnimation = true;
                }

                animationsCount = touchObjects[i].allAnimation.Length;
                if (animationsCount > 0)
                {
                    objIdles = new Animation_obj[animationsCount];
                    for (int j = 0; j < animationsCount; j++)
                    {
                        objIdles[j] = touchObjects[i].allAnimation[j];
                    }
                }

                if (enablePathAnimation)
                {
                    switch (animationState)
                    {
                        case AnimationState.idleAnimation:
                            PlayPathAnimation();
                            break;
                        case AnimationState.pathAnimation:
                            PlayProcessAnimation();
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    switch (animationState)
                    {
                        case AnimationState.idleAnimation:

                            // Starting from idle sets isAddIndex for a two-clip group, so the
                            // normal cycling index is used.
                            if(touchObjects[i].allAnimation.Length == 2)
                            {
                                isAddIndex = true;
                            }
                            PlayProcessAnimation();
                            
                            break;
                        // During a process clip, a two-clip group switches at once to the other
                        // clip through addCount, and any other group drops back to idle.
                        case AnimationState.processAnimation:

                            if (touchObjects[i].allAnimation.Length == 2)
                            {
                                isAddIndex = false;
                                PlayProcessAnimation();
                            }
                            else
                            {
                                PlayIdleAnimation();
                            }
                            
                            break;
                        default:
                            break;
                    }
                }

                break;

            }

        }
    }


    private void PlayIdleAnimation()
    {

        // Runs on every return to idle, including when a touch interrupts a process clip.
        Animation_Event_V103.SetEventInit();

        StopCoroutine("ListenToAnimationStop");

        objIdle.ani[objIdle.name].speed = objIdle.speed;
        objIdle.ani[objIdle.name].wrapMode = objIdle.wrapMode;
        objIdle.ani.Play(objIdle.name);
        animationState = AnimationState.idleAnimation;

        playingAnimation = objIdle.ani;
    }

    private void PlayPathAnimation()
    {
        StopCoroutine("ListenToAnimationStop");

        objPathAnimation.ani[objPathAnimation.name].time = pathAnimationLastTime;
        objPathAnimation.ani[objPathAnimation.name].speed = objPathAnimation.speed;
        objPathAnimation.ani[objPathAnimation.name].wrapMode = objPathAnimation.wrapMode;
        objPathAnimation.ani.Play(objPathAnimation.name);
        animationState = AnimationState.pathAnimation;

        playingAnimation = objPathAnimation.ani;

        if (playingAnimation != null)
        {
            StartCoroutine("ListenToAnimationStop");
        }

        if (objPathIdle != null)
        {
            objPathIdle.ani[objPathIdle.name].speed = objPathIdle.speed;
            objPathIdle.ani[objPathIdle.name].wrapMode = objPathIdle.wrapMode;
            // The path animation resumes from its saved time, but the path-idle clip always
            // restarts from the beginning.
            objPathIdle.ani[objPathIdle.name].time = 0;
            objPathIdle.ani.Play(objPathIdle.name);
        }
    }

    private void PlayProcessAnimation()
    {
       
        StopCoroutine("ListenToAnimationStop");

        if (enablePathAnimation)
        {
            pathAnimationLastTime = objPathAnimation.ani[objPathAnimation.name].time;
            objPathAnimation.ani.Stop(objPathAnimation.name);
        }

        // Only two-clip groups may use addCount; any other count falls back to the cycling index.
        if (animationsCount != 2)
        {
            isAddIndex = true;
        }

        int i;
        // Two-clip trace: from idle, i = processAnimationIndex = 0, so clip 0 plays, addCount
        // becomes 1 and the index becomes 1. A touch during it takes i = addCount = 1 and sets
        // addCount to 0; the next touch plays 0 again. After returning to idle, the next start
        // uses index 1, so the group begins with the other clip.
        if (isAddIndex)
        {
            i = processAnimationIndex;
            if(i == 0)
            {
                addCount = 1;
            }
            else
            {
                addCount = 0;
            }
        }
        else
        {
            i = addCount;
        }

        if (animationsCount > 0)
        {
            objIdles[i].ani[objIdles[i].name].speed = objIdles[i].speed;
            objIdles[i].ani[objIdles[i].name].wrapMode = objIdles[i].wrapMode;
            objIdles[i].ani.Play(objIdles[i].name);
            animationState = AnimationState.processAnimation;

            playingAnimation = objIdles[i].ani;

            if (playingAnimation != null)
            {
                StartCoroutine("ListenToAnimationStop");
            }

            // Only the cycling branch advances processAnimationIndex; alternating through addCount
            // leaves the index unchanged.
            if (isAddIndex)
            {
                processAnimationIndex++;
                if (processAnimationIndex == animationsCount)
                {
                    processAnimationIndex = 0;
                }
            }
            else
            {
                if(i == 0)
                {
                    addCount = 1;
                }
                else
                {
                    addCount = 0;
                }
            }
        }
        else if (enablePathAnimation)
        {
            PlayPathAnimation();
        }

    }

    /// <summary>
    /// Works like the watcher in ModelAnimationTouchControl: it polls once a frame by restarting
    /// itself by name, then goes to idle or resumes the path when the clip stops.
    /// </summary>
    public IEnumerator ListenToAnimationStop()
    {
        yield return 10;
        bool animationAllStop = false;
        if (playingAnimation.isPlaying)
        {
            animationAllStop = false;
        }
        else
        {
            animationAllStop = true;
        }

        if (!animationAllStop)
        {
            StartCoroutine("ListenToAnimationStop");
        }
        else
        {
            if (enablePathAnimation)
            {
                if (playingAnimation.Equals(objPathAnimation.ani))
                {
                    pathAnimationLastTime = 0;
                    PlayIdleAnimation();
                }
                else
                {
                    PlayPathAnimation();
                }
            }
            else
            {
                PlayIdleAnimation();
            }
        }
    }





}
