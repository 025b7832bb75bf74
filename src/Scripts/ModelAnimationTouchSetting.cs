/*
 * Plays legacy animations in response to touches identified by collider name, switching between an
 * idle clip, an optional path clip and a cycling list of process clips for each touch object.
 * TouchModelEvent finds the touched entry, resets the process index when a different entry is
 * touched, copies that entry's clips and chooses the next clip from the current state. Each play
 * method stops the polling coroutine and restarts it for the new clip. ListenToAnimationStop polls
 * until the clip ends, then returns to idle or resumes the path clip. The path clip's time is
 * saved when a process clip interrupts it and restored when it resumes.
 */
using UnityEngine;
using System.Collections;

public class ModelAnimationTouchSetting : MonoBehaviour {

    //字串
    private string objPathColliderName = string.Empty;

    //動畫組件
    private Animation_obj objPathAnimation;
    /// <summary>
    /// The clip that the polling coroutine watches; when it stops, the state machine picks the next
    /// clip.
    /// </summary>
    private Animation playingAnimation;

    //物件
    public Animation_obj objIdle;
    public objPathClass objPath;
    public Animation_obj objPathIdle;
    public MHS_TouchObject[] touchObjects;
    private Animation_obj[] objIdles;

    //浮點數
    private float pathAnimationLastTime;

    //列舉類
    private AnimationState animationState;

    //上一次碰到的Touch物件
    private int lastColliderIndex = -1;
    private int animationsCount;
    private int processAnimationIndex;

    /// <summary>
    /// True only while the latest matched touch used the path clip's collider name.
    /// </summary>
    private bool enablePathAnimation ;

    private void Awake() {
        // Without a collider name, the path clip is not wired up and objPathColliderName stays
        // empty.
        if (!objPath.colliderName.Equals(string.Empty)) {
            objPathAnimation = objPath.animation;
            objPathColliderName = objPath.colliderName;
        }
        playingAnimation = objIdle.ani;
    }

    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        // Pressing Q runs the same handling as a touch on the collider named Collider1.
        if (Input.GetKeyDown(KeyCode.Q)) {
            TouchModelEvent("Collider1");
        }
    }

    public void TouchModelEvent(string touchColliderName) {
        for (int i = 0; i < touchObjects.Length; i++) {
            if (touchObjects[i].colliderName.Equals(touchColliderName)) {
                // Touching a different entry restarts its process clips from the first one;
                // touching the same entry again continues the cycle.
                if (lastColliderIndex != i) {
                    lastColliderIndex = i;
                    processAnimationIndex = 0;//過程動畫索引歸零
                }
                enablePathAnimation = false;
                //路徑動畫開啟
                if (objPathColliderName.Equals(touchColliderName)){//objPath存在且點選到objPath碰撞組件，才播放路徑動畫
                    enablePathAnimation = true;
                }
                //紀錄被點選物件的過場動畫
                animationsCount = touchObjects[i].allAnimation.Length;
                // When the new entry has no clips, objIdles keeps the previous entry's clips, but
                // animationsCount is then 0, so they are not played.
                if (animationsCount > 0) {

                    objIdles = new Animation_obj[animationsCount];
                    for (int j = 0; j < animationsCount; j++) {
                        objIdles[j] = touchObjects[i].allAnimation[j];
                    }
                }
                // With the path enabled, a touch during idle starts the path clip and a touch
                // during the path clip plays a process clip. Without it, a touch acts only from
                // idle. Touches while a process clip plays are ignored in both cases.
                if (enablePathAnimation) {
                    switch (animationState) {
                        case AnimationState.idleAnimation:
                            PlayPathAnimation();
                            break;
                        case AnimationState.pathAnimation:
                            PlayProcessAnimation();
                            break;
                        default:
                            break;
                    }
                } else {
                    switch (animationState) {
                        case AnimationState.idleAnimation:
                            PlayProcessAnimation();
                            break;
                    }
                }
                break;
            }
        }
    }
    private void PlayIdleAnimation() {
        // Stopping the poll first keeps a single watcher; the string form matches the string form
        // that StartCoroutine uses.
        StopCoroutine("ListenToAnimationStop");

        objIdle.ani[objIdle.name].speed = objIdle.speed;
        objIdle.ani[objIdle.name].wrapMode = objIdle.wrapMode;
        objIdle.ani.Play(objIdle.name);

        animationState = AnimationState.idleAnimation;
        playingAnimation = objIdle.ani;
    }

    private void PlayPathAnimation() {
        StopCoroutine("ListenToAnimationStop");

        // Resumes from the position saved when a process clip interrupted the path clip, or from 0
        // after it last played to the end.
        objPathAnimation.ani[objPathAnimation.name].time = pathAnimationLastTime;
        objPathAnimation.ani[objPathAnimation.name].speed = objPathAnimation.speed;
        objPathAnimation.ani[objPathAnimation.name].wrapMode = objPathAnimation.wrapMode;
        objPathAnimation.ani.Play(objPathAnimation.name);

        animationState = AnimationState.pathAnimation;
        playingAnimation = objPathAnimation.ani;

        if (playingAnimation != null) {
            StartCoroutine("ListenToAnimationStop");
        }

        // objPathIdle, when set, plays alongside the path clip.
        if (objPathIdle != null) {
            objPathIdle.ani[objPathIdle.name].speed = objPathIdle.speed;
            objPathIdle.ani[objPathIdle.name].wrapMode = objPathIdle.wrapMode;
            objPathIdle.ani.Play(objPathIdle.name);
        }
    }

    private void PlayProcessAnimation() {
        StopCoroutine("ListenToAnimationStop");

        if (enablePathAnimation) {
            // Saves the path clip's position before stopping it, so PlayPathAnimation can resume
            // from there.
            pathAnimationLastTime = objPathAnimation.ani[objPathAnimation.name].time;
            objPathAnimation.ani.Stop(objPathAnimation.name);
        }

        //播放那個入場動畫
        int currentIndex = processAnimationIndex;

        if (animationsCount > 0) {
            objIdles[currentIndex].ani[objIdles[currentIndex].name].speed = objIdles[currentIndex].speed;
            objIdles[currentIndex].ani[objIdles[currentIndex].name].wrapMode = objIdles[currentIndex].wrapMode;
            objIdles[currentIndex].ani.Play(objIdles[currentIndex].name);

            animationState = AnimationState.processAnimation;
            playingAnimation = objIdles[currentIndex].ani;

            if (playingAnimation != null) {
                StartCoroutine("ListenToAnimationStop");
            }

            // Cycle example with 3 clips: successive touches play clips 0, 1 and 2, then wrap back
            // to 0.
            processAnimationIndex++;

            if (processAnimationIndex == animationsCount) {
                processAnimationIndex = 0;
            }

        } else if (enablePathAnimation) {
            // With no process clips, the touch falls back to playing the path clip.
            PlayPathAnimation();
        }


    }

    private enum AnimationState {
        idleAnimation,
        pathAnimation,
        processAnimation
    }

    public IEnumerator ListenToAnimationStop() {
        // Yielding an int waits one frame, so the clip is checked once per frame, and each check
        // that finds it still playing starts a fresh copy of this coroutine.
        yield return 10;
        bool animationAllStop = false;
        if (playingAnimation.isPlaying) {
            animationAllStop = false;
        } else {
            animationAllStop = true;
        }

        if (!animationAllStop) {
            StartCoroutine("ListenToAnimationStop");

        } else {
            // When the path clip ends, its saved time resets and idle plays. When a process clip
            // ends, the path clip resumes from its saved time. Without the path, any finished clip
            // returns to idle.
            if (enablePathAnimation) {
                if (playingAnimation.Equals(objPathAnimation.ani)) {
                    pathAnimationLastTime = 0;
                    PlayIdleAnimation();
                } else {
                    PlayPathAnimation();
                }
            } else {
                PlayIdleAnimation();
            }
        }
    }
}

[System.Serializable]
public class objPathClass {
    public Animation_obj animation;
    public string colliderName;
}
