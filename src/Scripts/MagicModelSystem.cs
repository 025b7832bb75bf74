/*
 * Drives one scene object along a path, switches its idle, pause and event animations and sounds,
 * and on a touch flies the shared main camera out to orbit the object, then back. Three state
 * fields coordinate this: MyMoveingState follows the path playback, MyEventState marks a running
 * event on objects that are not cars, and MyRotateState tells Update whether the camera is flying
 * out, orbiting or flying back. TouchEvent starts the camera sequence, Update moves the camera
 * each frame until it arrives, and GoBack asks the MagicModelSystem on MoveToObj to bring the
 * camera back. Timed actions live in the TimeDelayEventSystem array. Each entry is started as a
 * coroutine found by its name, and when it finishes it can start further entries by index.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.IO;

//对象系统
//1.对象移动 
//2.对象动画 
//3.点击事件 
//4.注视事件 
//5.二次岔路
//6.自由漫游 粒子特效开启又停止粒子系统clear parttices
//7.进入方式：相机移动到位置 相机移动到物体 相机环绕物体旋转。
public class MagicModelSystem : MonoBehaviour
{
    /// <summary>
    /// Taken from the first child of "UI Root" in Init. RotateAround uses it to close the sight UI
    /// while the camera orbits, and MoveingBackToCar uses it to reopen that UI.
    /// </summary>
    private VRUIControl VRUIControl;

    //移动状态 播放 暂停 播完停止 播完重新开始
    private MoveingState MyMoveingState;
    //播动画状态 大循环动作/ 点击事件动作
    private EventState MyEventState;
    //选中相机旋转状态 进入后点击环绕事件 转至 进入前 转出至初始点
    private RotateState MyRotateState;
    /// <summary>
    /// 选中相机
    /// </summary>
    private Transform CameraTrackObjParent;
    /// <summary>
    /// 选中相机 环绕 进入前记录角度
    /// </summary>
    private Transform CameraTempObjParent;
    /// <summary>
    /// The IsCar flag switches several branches. Cars keep their path running and toggle ray
    /// detection, while non-cars enter MyEventState and send the camera back after a timer.
    /// IsFirstCamera makes Init attach the camera to this object at startup.
    /// </summary>
    public AnimalSystem AnimalSystem = new AnimalSystem();
    public Transform mainCam;
    /// <summary>
    /// 相机镜头转向
    /// </summary>
    private TrackObj TrackObj;

    /// <summary>
    /// 要移动到的目标对象
    /// </summary>
    private GameObject MoveToObj;
   /// <summary>
   /// 移动至最初点
   /// </summary>
    private Vector3 MovetoPosition;
    private Vector3 MoveFromPosition;
    /// <summary>
    /// 移动系统
    /// </summary>
    public PathSystem PathSystem = new PathSystem();

    /// <summary>
    /// 动画系统
    /// </summary>
    public AnimationSystem AnimationSystem = new AnimationSystem();

    /// <summary>
    /// 进入后环绕系统
    /// </summary>
    public RotateAroundSystem RotateAroundSystem = new RotateAroundSystem();
    /// <summary>
    /// Holds the path speed that DoMove replaces with ChangeRunSpeed on always-run paths, so that
    /// EventEnd can put that speed back.
    /// </summary>
    private float IdleSpeed;
    /// <summary>
    /// 左右键盘操控相机，暂停自动停止（左右键为最高优先级）
    /// </summary>
    private bool IsSlefPause;

    /// <summary>
    /// 延时时间事件系統
    /// </summary>
    public TimeDelayEventSystem[] TimeDelayEventSystem = new TimeDelayEventSystem[0];

    /// <summary>
    /// Init runs first so the camera and UI references exist before any timed event that triggers
    /// on start.
    /// </summary>
    void Start()
    {
        Init();

        for (int i = 0; i < TimeDelayEventSystem.Length; i++)
        {
            if (TimeDelayEventSystem[i].IsTriggerOnStart)
            {
                // The coroutine is found by its name string. An entry named StartMove becomes
                // "IEStartMove" and runs that method below with the entry as its argument.
                string TempIEName = "IE" + TimeDelayEventSystem[i].TimeDelayEventSystemName.ToString();
                StartCoroutine(TempIEName, TimeDelayEventSystem[i]);
            }
        }
    }

    private Vector3 PathStartPosition = new Vector3();

    private void Init()
    {
        // The scene must contain objects named "Main Camera" and "UI Root", and this object's root
        // must have CameraObjParent with both camera parent children, or the lookups below fail.
        mainCam = GameObject.Find("Main Camera").transform;
        CameraTrackObjParent = transform.root.FindChild(
            "CameraObjParent").FindChild("CameraTrackObjParent").transform;
        CameraTempObjParent = transform.root.FindChild(
            "CameraObjParent").FindChild("CameraTempObjParent").transform;
        TrackObj = CameraTrackObjParent.GetComponent<TrackObj>();
        VRUIControl = GameObject.Find("UI Root").transform.GetChild(0).GetComponent<VRUIControl>();
        PathStartPosition = transform.localPosition;

        // The idle clip and idle audio begin at once, before any path or touch.
        PlayIdleAni();
        /*为了第一个动物的侧移特效****/
        if (AnimalSystem.IsFirstCamera)
        {
            // Attaching the camera to the tracking pivot at zero local offset puts the view on
            // this object's track from the first frame.
            mainCam.transform.parent = CameraTrackObjParent;
            mainCam.transform.localPosition = Vector3.zero;

            // Pointing TrackObj at this object's CameraTrackObj also makes TouchEvent treat the
            // camera as already here, so a touch goes straight to EventStart.
            TrackObj.TrackingObj = PathSystem.CameraTrackObj.transform;
        }

        /********有随机几条路线********/
        if (PathSystem.RandomPath.Length > 0)
        {
            // The integer form of Random.Range excludes its upper bound. With three paths it
            // returns 0, 1 or 2.
            int TempRandam = UnityEngine.Random.Range(0, PathSystem.RandomPath.Length);
            PathSystem.Path = PathSystem.RandomPath[TempRandam];
            // The object is placed on the first child of the chosen path, which is taken as the
            // start point.
            transform.position = PathSystem.Path.gameObject.transform.GetChild(0).position;
        }

    }

    /// <summary>
    /// 进入后环绕系统控制（后期可以离开环绕）
    /// </summary>
    void Update()
    {
        #region 进入前移动系统
        // The camera is flying toward MovetoPosition before the orbit begins.
        if (MyRotateState.Equals(RotateState.MoveingTo))
        {

            /*进入前移动中***************/
            if (mainCam.transform.position.x.ToString("F2") == MovetoPosition.x.ToString("F2") &&
                mainCam.transform.position.y.ToString("F2") == MovetoPosition.y.ToString("F2") &&
                mainCam.transform.position.z.ToString("F2") == MovetoPosition.z.ToString("F2"))
            {
                // Arrival counts only when every coordinate rounds to the same two-decimal string.
                // For example, 1.004 and 0.996 both give "1.00". RotateAround then sets the state
                // to Rotateing, so this branch stops on the next frame.
                RotateAround();
            }
            // The step per frame is deltaTime × MoveSpeed × 20. At 60 fps with MoveSpeed 0.5 that
            // is about 0.167 units. MoveTowards never overshoots, so the camera finally lands
            // exactly on the target.
            mainCam.transform.position = Vector3.MoveTowards(
                    mainCam.transform.position, MovetoPosition, Time.deltaTime * RotateAroundSystem.MoveSpeed * 20);

        }
        #endregion

        #region 结束后后移动系统
        // The camera is returning to this object's track point after the orbit.
        if (MyRotateState.Equals(RotateState.MoveingBack))
        {

            // This uses the same two-decimal arrival test. On arrival the camera is reattached to
            // the tracking pivot, and DidMoveBackCar sets NotRotate, which ends this branch.
            if (mainCam.transform.position.x.ToString("F2") == MovetoPosition.x.ToString("F2") &&
                mainCam.transform.position.y.ToString("F2") == MovetoPosition.y.ToString("F2") &&
                mainCam.transform.position.z.ToString("F2") == MovetoPosition.z.ToString("F2"))
            {
                //雨天--可点
                mainCam.transform.parent = CameraTrackObjParent;
                mainCam.transform.localPosition = Vector3.zero;
                DidMoveBackCar();
                // This balances the ChangeDoNotRay call made in MoveToAnimal before the flight
                // out.
                mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
            }
            mainCam.transform.position = Vector3.MoveTowards(
                    mainCam.transform.position, MovetoPosition, Time.deltaTime * RotateAroundSystem.MoveSpeed *20);
        }
        #endregion
    }

    /// <summary>
    /// Runs after every Update, so it sees the path and animation state as they stand at the end of
    /// the frame.
    /// </summary>
    void LateUpdate()
    {
        #region 移动判定
        if (PathSystem.IsCanMove)
        {
            //移动状态 
            if (MyMoveingState.Equals(MoveingState.Moveing))
            {
                // The path stopped on its own while the state still says Moveing, so it reached
                // its end. PauseMove sets Pauseing first, which means a paused path never lands
                // here.
                if (!PathSystem.Path.isPlaying)
                {
                    StopMove();

                    /****动物不用回车*/
                    if (AnimalSystem.IsCar)
                    {
                        // Only cars run EventEnd when the path ends. The event state of other
                        // objects ends through the teach-audio check below.
                        EventEnd();
                    }
                }
            } 
        }
        #endregion

        #region 动画判定
        //idle 大循环/点击Eventstate动画

        if (!AnimalSystem.IsCar)
        {
            // For objects that are not cars, the idle clip restarts whenever nothing is playing,
            // which keeps the model animated even with clips that do not loop.
            if (!AnimationSystem.Model.isPlaying)
            {
                PlayIdleAni();
            }
        }
        #endregion

        #region 展板结束后回到Idle状态切换（非动物）
        if (!AnimalSystem.IsCar)
        {
            // An event lasts as long as its teach audio. With no TeachAudio it ends in the first
            // LateUpdate after EventStart. Because EventEnd sets IdleState, this runs only once
            // per event.
            if (MyEventState.Equals(EventState.EventState))
            {
                if (AnimationSystem.TeachAudio == null || !AnimationSystem.TeachAudio.isPlaying)
                {
                    EventEnd();
                }
            }
        }
        #endregion

        #region 播放完毕关闭暂停
        // Only paths that cannot be paused update TestIsPlayFinal. It is false while moving and
        // true when paused or not started.
        if (!PathSystem.IsCanPause)
        {
            if (MyMoveingState.Equals(MoveingState.Moveing))
            {
                TestIsPlayFinal = false;
            }
            if (MyMoveingState.Equals(MoveingState.Pauseing))
            {
                TestIsPlayFinal = true;
            }
            if (MyMoveingState.Equals(MoveingState.NotStart))
            {
                TestIsPlayFinal = true;
            }

        }
        #endregion
    }

    #region 点击进入后环绕系统

    //进入按钮
    public bool TestIsPlayFinal = true;

    /// <summary>
    /// MoveToObj is the object whose MagicModelSystem will later be paused and asked to bring the
    /// camera back.
    /// </summary>
    public void TouchEvent(GameObject TempMoveToObj)
    {
        MoveToObj = TempMoveToObj;
        // If the camera already tracks this object's point, there is no flight and the event
        // starts at once. Otherwise the camera first flies out through MoveToAnimal.
        if (TrackObj.TrackingObj.Equals(PathSystem.CameraTrackObj.transform))
            EventStart();
        else
            MoveToAnimal();
    }
  
    //进入后环绕效果：
    public void EventStart()
    {
        // Only objects that are not cars enter EventState. LateUpdate then waits for the teach
        // audio to end.
        if (!AnimalSystem.IsCar)
        {
            MyEventState = EventState.EventState;
        }
        else
        {
            // Cars toggle ray detection on the camera here.
            mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
        }
        #region 动画系统调整
        ///非车可以接收点击动画
        ///车在镜头看向动物时（在动物点击）
        ///车在镜头不看动物时（在车点击）

        if (!AnimalSystem.IsCar)
        {
            // Objects that are not cars always swap to their event objects. Cars swap only when
            // the camera is already on their own track point.
            for (int i = 0; i < AnimationSystem.EventCloseObj.Length; i++)
            {
                AnimationSystem.EventCloseObj[i].SetActive(false);
            }
            for (int i = 0; i < AnimationSystem.EventOpenObj.Length; i++)
            {
                AnimationSystem.EventOpenObj[i].SetActive(true);
            }
        }
        else if (TrackObj.TrackingObj.Equals(PathSystem.CameraTrackObj.transform))
        {
            for (int i = 0; i < AnimationSystem.EventCloseObj.Length; i++)
            {
                AnimationSystem.EventCloseObj[i].SetActive(false);
            }
            for (int i = 0; i < AnimationSystem.EventOpenObj.Length; i++)
            {
                AnimationSystem.EventOpenObj[i].SetActive(true);
            }
        }

        // The Last lists are swapped in every case, car or not.
        for (int i = 0; i < AnimationSystem.LastEventCloseObj.Length; i++)
        {
            AnimationSystem.LastEventCloseObj[i].SetActive(false);
        }
        for (int i = 0; i < AnimationSystem.LastEventOpenObj.Length; i++)
        {
            AnimationSystem.LastEventOpenObj[i].SetActive(true);
        }
        #endregion

        // This starts the event clip, the event audio and the teach audio together.
        PlayEventAni();
        /***不能反复点击路径暂停功能*/
        if (PathSystem.IsCanMove)
        {
            // DoMove toggles movement. A second touch can pause, stop or resume the path,
            // depending on MyMoveingState.
            DoMove();
        }
        if (PathSystem.IsCanPause)
        {
            mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
        }
        /*喇叭特效***************************************/
        for (int i = 0; i < TimeDelayEventSystem.Length; i++)
        {
            // Entries flagged for this trigger start on every EventStart. A once-only entry clears
            // its flag, so later events skip it.
            if (TimeDelayEventSystem[i].IsTriggerOnCollider)
            {
                string TempIEName = "IE" + TimeDelayEventSystem[i].TimeDelayEventSystemName.ToString();
                StartCoroutine(TempIEName, TimeDelayEventSystem[i]);

                if (TimeDelayEventSystem[i].IsTriggerOnlyOnce)
                {
                    TimeDelayEventSystem[i].IsTriggerOnCollider = false;
                }
            }
        }
        // Always-run paths are resumed here, and a paused state is lifted to Moveing so LateUpdate
        // can detect the end of the path.
        if (PathSystem.IsAlwaysRun)
        {
            PathSystem.Path.Play();
            if (MyMoveingState.Equals(MoveingState.Pauseing))
            {
                MyMoveingState = MoveingState.Moveing;
            }
        }

        #region 非车点击生物回车
        //首先动物不要点击  不应该回车 应该有点击动画+说话（点击动画直播完）
        if (!AnimalSystem.IsCar)
        {
            // Started by name. StopAllIE, IEStopAllIE and OnDisable cancel it along with every
            // other coroutine, so the camera would then not be sent back.
            StartCoroutine("GoBack");
        }
        #endregion

    }
    /// <summary>
    /// This undoes EventStart with the idle lists, using the same car rule for the first pair and
    /// always swapping the Last pair.
    /// </summary>
    public void EventEnd()
    {
        if (!AnimalSystem.IsCar)
        {
            for (int i = 0; i < AnimationSystem.IdleCloseObj.Length; i++)
            {
                AnimationSystem.IdleCloseObj[i].SetActive(false);
            }
            for (int i = 0; i < AnimationSystem.IdleOpenObj.Length; i++)
            {
                AnimationSystem.IdleOpenObj[i].SetActive(true);
            }
        }
        else if (TrackObj.TrackingObj.Equals(PathSystem.CameraTrackObj.transform))
        {
            for (int i = 0; i < AnimationSystem.IdleCloseObj.Length; i++)
            {
                AnimationSystem.IdleCloseObj[i].SetActive(false);
            }
            for (int i = 0; i < AnimationSystem.IdleOpenObj.Length; i++)
            {
                AnimationSystem.IdleOpenObj[i].SetActive(true);
            }
        }
        for (int i = 0; i < AnimationSystem.LastIdleCloseObj.Length; i++)
        {
            AnimationSystem.LastIdleCloseObj[i].SetActive(false);
        }
        for (int i = 0; i < AnimationSystem.LastIdleOpenObj.Length; i++)
        {
            AnimationSystem.LastIdleOpenObj[i].SetActive(true);
        }
        if (!AnimalSystem.IsCar)
        {
            MyEventState = EventState.IdleState;
        }
        //如果是循环Icon点击时会改变速度
        if (PathSystem.IsAlwaysRun)
        {
            // The speed is restored only when ChangeRunSpeed is nonzero, which matches DoMove
            // saving it only then. For example, with pathSpeed 2 and ChangeRunSpeed 5, DoMove
            // saves 2 and sets 5, and this line sets 2 again.
            if (PathSystem.ChangeRunSpeed != 0)
            {
                PathSystem.Path.pathSpeed = IdleSpeed;
                PlayIdleAni();
            }
        }

        /*喇叭特效***************************************/
        for (int i = 0; i < TimeDelayEventSystem.Length; i++)
        {
            // Entries run at the end of an event. Once-only entries clear their flag, as in
            // EventStart.
            if (TimeDelayEventSystem[i].IsTriggerOnEventEnd)
            {
                string TempIEName = "IE" + TimeDelayEventSystem[i].TimeDelayEventSystemName.ToString();
                StartCoroutine(TempIEName, TimeDelayEventSystem[i]);

                if (TimeDelayEventSystem[i].IsTriggerOnlyOnce)
                {
                    TimeDelayEventSystem[i].IsTriggerOnEventEnd = false;
                }
            }
        }
    }

    /// <summary>
    /// 计时返回
    /// </summary>
    /// <returns></returns>
    public IEnumerator GoBack()
    {

        // When SonCamera is disabled and a nonzero GlassRotateAroundTime is set, that time is used
        // instead of RotateAroundTime.
        float TempRotateAroundTime = RotateAroundSystem.RotateAroundTime;
        /*是用眼镜效果的环绕事件*/
        if (!GameObject.Find("Main Camera").transform.
            FindChild("SonCamera").GetComponent<Camera>().enabled &&
                RotateAroundSystem.GlassRotateAroundTime != 0)
        {
            TempRotateAroundTime = RotateAroundSystem.GlassRotateAroundTime;
        }

        // The wait is counted in scaled seconds while the orbit tween runs.
        yield return new WaitForSeconds(TempRotateAroundTime);

        // Turning off the tween stops the orbit at its current angle before the flight back.
        CameraTrackObjParent.GetComponent<TweenRotation>().enabled = false;
        PlayIdleAni();
        // MoveingBackToCar runs on MoveToObj's component, so that object must carry a
        // MagicModelSystem.
        MoveToObj.GetComponent<MagicModelSystem>().MoveingBackToCar();

    }

    /// <summary>
    /// 进入后移动完成
    /// </summary>
    public void DidMoveBackCar()
    {
        // A pause the user made through DoMove (IsSlefPause) survives the return. Other paused
        // paths resume.
        if (!IsSlefPause)
        {
            ContinueMove();
        }
        // NotRotate ends Update's return branch.
        MyRotateState = RotateState.NotRotate;
    }

    #endregion

    #region 不同的进入效果
    /// <summary>
    /// 进入前移动动画控制
    /// </summary>
    public void MoveToAnimal()
    {
        // With SonCamera disabled and a nonzero GlassRadius, that radius replaces Radius.
        float TempRadius = RotateAroundSystem.Radius;
        /*戴谷歌效果*/
        if (!GameObject.Find("Main Camera").transform.
            FindChild("SonCamera").GetComponent<Camera>().enabled &&
                RotateAroundSystem.GlassRadius != 0)
        {
            TempRadius = RotateAroundSystem.GlassRadius;
        }

        // The distance is measured only in the horizontal x and z plane.
        Vector2 TempPos = new Vector2(PathSystem.CameraTrackObj.transform.position.x,
            PathSystem.CameraTrackObj.transform.position.z);
        float CarToAnimal = UnityEngine.Vector2.Distance(new Vector2(mainCam.transform.position.x,
            mainCam.transform.position.z), TempPos);
        if (TempRadius != 0)
        {
            // The target point sits on the line from the camera to the track point, TempRadius
            // short of it, using the factor 1 − r/d. For example, camera at (0,0), track at (10,0)
            // and r 4 give d 10, factor 0.6 and x 6. When the camera is nearer than r, say r 12,
            // the factor is −0.2 and x is −2, still 12 from the track point.
            float _x1 = mainCam.transform.position.x + (1 - TempRadius / (CarToAnimal)) *
                (PathSystem.CameraTrackObj.transform.position.x - mainCam.transform.position.x);
            float _z1 = mainCam.transform.position.z + (1 - TempRadius / (CarToAnimal)) *
                (PathSystem.CameraTrackObj.transform.position.z - mainCam.transform.position.z);
            // The camera takes the track point's height, not its own.
            float _y1 = PathSystem.CameraTrackObj.transform.position.y;
            MovetoPosition = new Vector3(_x1, _y1, _z1);
        }
        else
        {
            // With a zero radius the camera flies onto the track point itself.
            MovetoPosition = PathSystem.CameraTrackObj.transform.position;
        }
        //记录进入之前的角度
        CameraTempObjParent.transform.localPosition = CameraTrackObjParent.transform.localPosition;
        // The camera is detached from the orbit pivot into the temp parent, which holds a copy of
        // the current pose, so the flight does not inherit any pivot rotation.
        CameraTempObjParent.transform.eulerAngles = CameraTrackObjParent.transform.eulerAngles;
        mainCam.transform.parent = CameraTempObjParent;
        //相机镜头######
        TrackObj.TrackingObj = PathSystem.CameraTrackObj.transform;

        // This hands control to Update's flight-out branch, which calls RotateAround on arrival.
        MyRotateState = RotateState.MoveingTo;
        //相机停止对动物路线的移动(相机锁定在合适位置)
        MoveToObj.GetComponent<MagicModelSystem>().PauseMove();

        /*选中相机计算可不可以相应射线******/
        mainCam.GetComponent<MagicGlassRayDetection>().ChangeDoNotRay();

        /*由loop动画进入时要把动作切换到idle**/
        if (PathSystem.IsAlwaysRun &&
            GetCurrentPlayingAnimationClip(AnimationSystem.Model.gameObject) == AnimationSystem.EventAniName)
        {
            // On always-run paths in the middle of the event clip, the path pauses and the model
            // drops to idle.
            PathSystem.Path.Pause();
            if (MyMoveingState.Equals(MoveingState.Moveing))
            {
                MyMoveingState = MoveingState.Pauseing;
            }
            PlayIdleAni();
        }
        /*由idle动画进入时要跳转到loop动画**/
        if (PathSystem.IsAlwaysRun &&
            GetCurrentPlayingAnimationClip(AnimationSystem.Model.gameObject) == AnimationSystem.IdelAniName)
        {
            // When the idle clip is playing, the path pauses and the model crossfades to the clip
            // literally named "Idle".
            PathSystem.Path.Pause();
            if (MyMoveingState.Equals(MoveingState.Moveing))
            {
                MyMoveingState = MoveingState.Pauseing;
            }
            AnimationSystem.Model.CrossFade("Idle");
        }

        /*****北京车*/
        if (AnimalSystem.IsCar && MyMoveingState.Equals(MoveingState.Moveing))
        {
            // A moving car pauses before the camera flies out.
            PauseMove();
        }
    }
    /// <summary>
    /// 进入后环绕系统(已经进入后)
    /// </summary>
    private void RotateAround()
    {
        // Rotateing stops Update's flight branch. Reattaching the camera to CameraTrackObjParent
        // lets the pivot's TweenRotation turn it.
        MyRotateState = RotateState.Rotateing;
        mainCam.transform.parent = CameraTrackObjParent;
        /*UI控制***/
        if (!AnimalSystem.IsCar)
        {
            /*Tween环绕镜头转***/
            if (RotateAroundSystem.Radius != 0)
            {
                /*自动环绕时间设置***/
                if (RotateAroundSystem.RotateAroundCirle != 0)
                {
                    // The tween duration comes from RotateAroundCirle, or 30 if that is zero.
                    CameraTrackObjParent.GetComponent<TweenRotation>().duration = RotateAroundSystem.RotateAroundCirle;
                }
                else
                {
                    // This is the default duration used when RotateAroundCirle is zero.
                    CameraTrackObjParent.GetComponent<TweenRotation>().duration = 30;
                }
                /*****使用场景不一样时间*/
                if (
                    !GameObject.Find("Main Camera").transform.
                    FindChild("SonCamera").GetComponent<Camera>().enabled &&
                    RotateAroundSystem.GlassRadius != 0)
                {
                    // With SonCamera disabled and a GlassRadius set, GlassRotateAroundCirle is
                    // used instead, with a default of 60.
                    if (RotateAroundSystem.GlassRotateAroundCirle != 0)
                    {
                        CameraTrackObjParent.GetComponent<TweenRotation>().duration = RotateAroundSystem.GlassRotateAroundCirle;
                    }
                    else
                    {
                        CameraTrackObjParent.GetComponent<TweenRotation>().duration = 60;
                    }

                }
                // The orbit runs only for objects that are not cars and have a nonzero Radius.
                // Cars and zero-radius objects skip the tween.
                CameraTrackObjParent.GetComponent<TweenRotation>().enabled = true;
            }
            VRUIControl.CloseSightUI();
        }

        // Arriving here always starts the event, whatever the orbit settings.
        EventStart();
    }
    /// <summary>
    /// 视线返回
    /// </summary>
    private void MoveingBackToCar()
    {
        /*结束前暂停路径**/
        if (MyMoveingState.Equals(MoveingState.Moveing))
        {
            // A moving path pauses before the camera leaves. The model drops to idle.
            MyMoveingState = MoveingState.Pauseing;
            PathSystem.Path.Pause();
            PlayIdleAni();
        }

        UnityEngine.Vector2 TempPos = new Vector2(PathSystem.CameraTrackObj.transform.position.x,
            PathSystem.CameraTrackObj.transform.position.z);
        float AnimalToCar = UnityEngine.Vector2.Distance(new Vector2(mainCam.transform.position.x,
            mainCam.transform.position.z), TempPos);
        // The return target is this object's own track point, with no radius offset.
        MovetoPosition = PathSystem.CameraTrackObj.transform.position;
        CameraTempObjParent.transform.localPosition = CameraTrackObjParent.transform.localPosition;
        CameraTempObjParent.transform.eulerAngles = CameraTrackObjParent.transform.eulerAngles;
        // As on the flight out, the camera travels under the temp parent, away from the pivot.
        mainCam.transform.parent = CameraTempObjParent;
        // Update's return branch takes over from here and reattaches the camera on arrival.
        MyRotateState = RotateState.MoveingBack;
        /********************************/
        VRUIControl.OpenSightUI();

        /*镜头直接看向车轨迹*/
        TrackObj.TrackingObj = PathSystem.CameraTrackObj.transform;
    }

    #endregion
    #region 同类系统
    /// <summary>
    /// 停止旋转
    /// </summary>
    public void StopRotateAround()
    {
        // Only the state changes. An orbit tween that is running stays enabled.
        MyRotateState = RotateState.NotRotate;
    }

    /// <summary>
    /// 移动系统开始
    /// </summary>
    public void DoMove()
    {
        // For always-run paths this only swaps in the faster speed. Other paths treat the call as
        // a toggle driven by MyMoveingState.
        if (PathSystem.IsAlwaysRun)
        {
            if (PathSystem.ChangeRunSpeed != 0)
            {
                IdleSpeed = PathSystem.Path.pathSpeed;
                PathSystem.Path.pathSpeed = PathSystem.ChangeRunSpeed;
            }
        }
        else
        {
            switch (MyMoveingState)
            {
                case MoveingState.NotStart:
                    // Not started, so the path plays from its beginning.
                    ReStartMove();
                    break;
                case MoveingState.Moveing:
                    if (PathSystem.IsCanPause)
                    {
                        // Marking the pause as user-made keeps DidMoveBackCar from resuming it.
                        PauseMove();
                        IsSlefPause = true;
                    }
                    else
                    {
                        // Paths that cannot pause are stopped outright, which also fires the
                        // events that trigger at the end of a move.
                        StopMove();
                    }
                    break;
                case MoveingState.Pauseing:
                    // A paused path resumes.
                    ContinueMove();
                    break;
                default:
                    break;
            }
        }

    }
    public void StartMove()
    {
        // The state is set even when IsCanMove is false. In that case only the animation changes.
        MyMoveingState = MoveingState.Moveing;
        if (PathSystem.IsCanMove)
        {
            PathSystem.Path.Play();
        }
        PlayEventAni();
    }
    public void StopMove()
    {
        // NotStart lets the next DoMove restart from the beginning.
        MyMoveingState = MoveingState.NotStart;
        if (PathSystem.IsCanMove)
        {
            PathSystem.Path.Stop();
        }
        PlayIdleAni();
        #region 全局Event结束
        for (int i = 0; i < TimeDelayEventSystem.Length; i++)
        {
            // Entries that trigger at the end of a move run once per StopMove. Once-only entries
            // clear their flag.
            if (TimeDelayEventSystem[i].IsTriggerOnMoveEnd)
            {
                string TempIEName = "IE" + TimeDelayEventSystem[i].TimeDelayEventSystemName.ToString();
                StartCoroutine(TempIEName, TimeDelayEventSystem[i]);

                if (TimeDelayEventSystem[i].IsTriggerOnlyOnce)
                {
                    TimeDelayEventSystem[i].IsTriggerOnMoveEnd = false;
                }
            }
        }
        #endregion
    }
    public void PauseMove()
    {
        // The pause applies only while the path is actually playing, so calling it on a stopped
        // path leaves the state unchanged.
        if (PathSystem.Path.isPlaying)
        {
            MyMoveingState = MoveingState.Pauseing;
            if (PathSystem.IsCanMove)
            {
                PathSystem.Path.Pause();
            }
            PlayPauseAni();
        }
    }
    public void ContinueMove()
    {
        // Only a paused path resumes. Calls from NotStart or Moveing do nothing, and IsSlefPause
        // stays as it is.
        if (MyMoveingState.Equals(MoveingState.Pauseing))
        {
            MyMoveingState = MoveingState.Moveing;
            if (PathSystem.IsCanMove)
            {
                PathSystem.Path.Play();
            }
            PlayContinueAni();
            IsSlefPause = false;
        }
    }
    public void ReStartMove()
    {
        MyMoveingState = MoveingState.Moveing;
        if (PathSystem.IsCanMove)
        {
            // Seek(0) rewinds the path before playback. The animation is left unchanged.
            PathSystem.Path.Seek(0);
            PathSystem.Path.Play();
        }

    }

    #region 对象动作
    //切换状态时
    //1.loop和Idle互相播放（是否打断需要测试）
    //1.loop和Idle与点击不能互相打断
    /// <summary>
    /// 动画播放系统
    /// Idle/Loop Pause Event 动画
    /// </summary>
    public void PlayIdleAni()
    {
        // An empty idle name skips the crossfade. When the idle and event names match, the
        // crossfade is also skipped, so the shared clip is not restarted.
        if (!AnimationSystem.IdelAniName.Equals(string.Empty))
        {
            if (AnimationSystem.IdelAniName != AnimationSystem.EventAniName)
            {
                AnimationSystem.Model.CrossFade(AnimationSystem.IdelAniName);
            }
        }

        if (AnimationSystem.IdelAudio != null)
        {
            AnimationSystem.IdelAudio.Play();
        }
        if (AnimationSystem.EventAudio != null)
        {
            AnimationSystem.EventAudio.Stop();
        }
    }
    /// <summary>
    /// Returns early if the model has nothing playing.
    /// </summary>
    public void PlayPauseAni()
    {
        if (!AnimationSystem.Model.isPlaying)
        {
            return;
        }
        // With a pause clip set, that clip plays with the event audio. Without one, the model
        // falls back to the idle clip and idle audio.
        if (!AnimationSystem.PauseAniName.Equals(string.Empty))
        {
            AnimationSystem.Model.CrossFade(AnimationSystem.PauseAniName);

            if (AnimationSystem.IdelAudio != null)
            {
                AnimationSystem.IdelAudio.Stop();
            }
            if (AnimationSystem.EventAudio != null)
            {
                AnimationSystem.EventAudio.Play();
            }
        }
        else
        {
            AnimationSystem.Model.CrossFade(AnimationSystem.IdelAniName);
            if (AnimationSystem.IdelAudio != null)
            {
                AnimationSystem.IdelAudio.Play();
            }
            if (AnimationSystem.EventAudio != null)
            {
                AnimationSystem.EventAudio.Stop();
            }
        }
    }
    /// <summary>
    /// Returns early if the model has nothing playing. Then the same name guards as PlayIdleAni
    /// apply before crossfading to the event clip.
    /// </summary>
    public void PlayContinueAni()
    {
        if (!AnimationSystem.Model.isPlaying)
        {
            return;
        }
        if (!AnimationSystem.IdelAniName.Equals(string.Empty))
        {
            if (AnimationSystem.IdelAniName != AnimationSystem.EventAniName)
            {
                AnimationSystem.Model.CrossFade(AnimationSystem.EventAniName);
            }
        }
        // The audio swaps to event audio even when the crossfade was skipped.
        if (AnimationSystem.IdelAudio != null)
        {
            AnimationSystem.IdelAudio.Stop();
        }
        if (AnimationSystem.EventAudio != null)
        {
            AnimationSystem.EventAudio.Play();
        }
    }
    /// <summary>
    /// Returns the first state, in enumeration order, that is playing. During a crossfade more than
    /// one may play, so the result depends on that order. It returns an empty string when there is
    /// no Animation or nothing plays.
    /// </summary>
    private string GetCurrentPlayingAnimationClip(GameObject go)
    {
        if (go == null || go.GetComponent<Animation>() == null || !go.GetComponent<Animation>().isPlaying)
        {
            return string.Empty;
        }

        foreach (AnimationState state in go.GetComponent<Animation>())
        {
            if (go.GetComponent<Animation>().IsPlaying(state.name))
            {
                return state.name;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// The guard tests the idle name, not the event name, before crossfading to EventAniName.
    /// </summary>
    public void PlayEventAni()
    {
        if (!AnimationSystem.IdelAniName.Equals(string.Empty))
        {
            AnimationSystem.Model.CrossFade(AnimationSystem.EventAniName);
        }

        if (AnimationSystem.IdelAudio != null)
        {
            AnimationSystem.IdelAudio.Stop();
        }
        if (AnimationSystem.EventAudio != null)
        {
            AnimationSystem.EventAudio.Play();
        }
        // TeachAudio decides how long the event lasts, through the LateUpdate check.
        if (AnimationSystem.TeachAudio != null)
        {
            AnimationSystem.TeachAudio.Play();
        }

    }
    #endregion


    #region 事件系统
    public void StopAllIE()
    {
        // This also cancels GoBack and every chained timed event on this component.
        StopAllCoroutines();
    }
    /// <summary>
    /// 触发定时事件
    /// </summary>
    public void TriggerPlayIE(int TimeDelayEventSystemNo)
    {
        // The index must fall inside the TimeDelayEventSystem array.
        string TempIEName = "IE" + TimeDelayEventSystem[TimeDelayEventSystemNo].TimeDelayEventSystemName.ToString();
        StartCoroutine(TempIEName, TimeDelayEventSystem[TimeDelayEventSystemNo]);

    }
    /// <summary>
    /// 停止所有事件
    /// </summary>
    public IEnumerator IEStopAllIE(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        // Nothing chains after this, because OnEventFinish is never reached.
        StopAllCoroutines();
        yield return 0;
    }
    /// <summary>
    /// 停止某个事件
    /// </summary>
    public IEnumerator IEStopChoosenIE(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        // Like every IE method below, this waits DelayTime scaled seconds, acts, and then lets
        // OnEventFinish start the follow-up entries.
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // ChoosenIE is an index into the array. StopCoroutine with a string stops the coroutines
        // started under that method name on this component.
        string EventName = "IE" + TimeDelayEventSystem[TempTimeDelayEventSystem.ChoosenIE].TimeDelayEventSystemName.ToString();
        StopCoroutine(EventName);
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 改变移动速度
    /// </summary>
    public IEnumerator IEChangeMoveSpeed(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // The new speed lasts until DoMove, EventEnd or another entry changes it.
        PathSystem.Path.pathSpeed = TempTimeDelayEventSystem.ChangeSpeed;
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 开始移动
    /// </summary>
    public IEnumerator IEStartMove(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // Unlike StartMove, this changes no animation or audio.
        MyMoveingState = MoveingState.Moveing;
        if (PathSystem.IsCanMove)
        {
            PathSystem.Path.Play();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 停止移动
    /// </summary>
    public IEnumerator IEStopMove(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // Unlike StopMove, this fires no move-end entries and leaves the animation alone.
        MyMoveingState = MoveingState.NotStart;
        if (PathSystem.IsCanMove)
        {
            PathSystem.Path.Stop();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 暂停移动
    /// </summary>
    public IEnumerator IEPauseMove(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        //只有在移动状态下点击才能暂停
        if (PathSystem.Path.isPlaying)
        {
            MyMoveingState = MoveingState.Pauseing;
            if (PathSystem.IsCanMove)
            {
                PathSystem.Path.Pause();
            }
            PlayPauseAni();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 继续移动
    /// </summary>
    public IEnumerator IEContinueMove(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // Unlike ContinueMove, this leaves IsSlefPause set.
        if (MyMoveingState.Equals(MoveingState.Pauseing))
        {
            MyMoveingState = MoveingState.Moveing;
            if (PathSystem.IsCanMove)
            {
                PathSystem.Path.Play();
            }
            PlayContinueAni();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 重新开始
    /// </summary>
    public IEnumerator IEReStartMove(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        MyMoveingState = MoveingState.Moveing;
        if (PathSystem.IsCanMove)
        {
            // This rewinds like ReStartMove after the delay.
            PathSystem.Path.Seek(0);
            PathSystem.Path.Play();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 开物体
    /// </summary>
    public IEnumerator IEOpenObj(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        for (int i = 0; i < TempTimeDelayEventSystem.OpenObj.Length; i++)
        {
            // Every listed object is activated. An empty OpenObj array does nothing.
            TempTimeDelayEventSystem.OpenObj[i].SetActive(true);
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 关物体
    /// </summary>
    public IEnumerator IECloseObj(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        for (int i = 0; i < TempTimeDelayEventSystem.CloseObj.Length; i++)
        {
            // Every listed object is deactivated.
            TempTimeDelayEventSystem.CloseObj[i].SetActive(false);
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 播放动画
    /// </summary>
    public IEnumerator IEPlayAni(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // AnimationObj must carry an Animation component that has a clip named AniEventString.
        TempTimeDelayEventSystem.AnimationObj.GetComponent<Animation>().
            CrossFade(TempTimeDelayEventSystem.AniEventString);
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 播放音频
    /// </summary>
    public IEnumerator IEPlayAudio(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        for (int i = 0; i < TempTimeDelayEventSystem.PlayAudio.Length; i++)
        {
            // Every listed source plays in array order.
            TempTimeDelayEventSystem.PlayAudio[i].Play();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 停止音频
    /// </summary>
    public IEnumerator IEStopAudio(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        for (int i = 0; i < TempTimeDelayEventSystem.StopAudio.Length; i++)
        {
            // Every listed source stops.
            TempTimeDelayEventSystem.StopAudio[i].Stop();
        }
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    /// 开粒子
    /// </summary>
    public IEnumerator IEPlayParticleSystem(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // The configured particle system plays.
        TempTimeDelayEventSystem.ParticleSystemObj.Play();
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    ///关粒子
    /// </summary>
    public IEnumerator IEStopParticleSystem(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // The configured particle system stops.
        TempTimeDelayEventSystem.ParticleSystemObj.Stop();
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    ///改变位置
    /// </summary>
    public IEnumerator IEChangePosition(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // The position is set in local space, relative to the object's parent.
        TempTimeDelayEventSystem.ChangeObj.transform.localPosition = TempTimeDelayEventSystem.ChangePosition;
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    ///改变角度
    /// </summary>
    public IEnumerator IEChangeEulerAngles(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // Local Euler angles are replaced outright, with no interpolation.
        TempTimeDelayEventSystem.ChangeObj.transform.localEulerAngles = TempTimeDelayEventSystem.ChangeEulerAngles;
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    ///改变缩放
    /// </summary>
    public IEnumerator IEChangeScale(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // The local scale is replaced outright.
        TempTimeDelayEventSystem.ChangeObj.transform.localScale = TempTimeDelayEventSystem.ChangeScale;
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    ///改变父物体
    /// </summary>
    public IEnumerator IEChangeParent(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // Assigning the parent keeps the object's world pose.
        TempTimeDelayEventSystem.ChangeObj.transform.parent = TempTimeDelayEventSystem.ChangeObjParent;
        OnEventFinish(TempTimeDelayEventSystem);
    }
    /// <summary>
    ///改变Fog
    /// </summary>
    public IEnumerator IEChangeFogSet(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
        // These fog values are scene-wide render settings.
        RenderSettings.fogColor = TempTimeDelayEventSystem.RenderSettingsfogColor;
        RenderSettings.fogDensity = TempTimeDelayEventSystem.RenderSettingsfogDensity;
        RenderSettings.fogStartDistance = TempTimeDelayEventSystem.RenderSettingsfogStartDistance;
        RenderSettings.fogEndDistance = TempTimeDelayEventSystem.RenderSettingsfogEndDistance;

        // The chain continues after all four fog values are set.
        OnEventFinish(TempTimeDelayEventSystem);
    }
    #endregion
    /// <summary>
    /// 对象事件完,执行下一步事件
    /// </summary>
    private void OnEventFinish(TimeDelayEventSystem TempTimeDelayEventSystem)
    {
        // Each value in OnFinishEvent is an index into the array, and its entry starts by name.
        // Entries that list each other repeat forever. For example, A lists 1 and B lists 0, so
        // they alternate, each after its own delay.
        if (TempTimeDelayEventSystem.OnFinishEvent.Length != 0)
        {
            for (int i = 0; i < TempTimeDelayEventSystem.OnFinishEvent.Length; i++)
            {
                string TempIEName = "IE" + TimeDelayEventSystem[TempTimeDelayEventSystem.OnFinishEvent[i]].TimeDelayEventSystemName.ToString();
                StartCoroutine(TempIEName, TimeDelayEventSystem[TempTimeDelayEventSystem.OnFinishEvent[i]]);
            }
        }
    }

    private void OnDisable()
    {
        // Every pending timed event and a pending GoBack stop when the component is disabled, and
        // re-enabling does not restart them.
        StopAllCoroutines();
    }
    #endregion
}
