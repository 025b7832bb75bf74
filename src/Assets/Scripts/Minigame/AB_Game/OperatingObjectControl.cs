/*
 * Drives a player-controlled object in a minigame. A joystick turns and moves it on a plane, and a
 * ray through the screen centre places an aiming marker on that plane. Button B drops one of three
 * trigger objects at the marker, then the object turns toward it and walks to it while a line
 * links a fixed origin to it. Button A plays an introduction animation with voice audio. All
 * actions go through a behavior mode, and SwitchBehavior maps each mode to an animation, sounds,
 * collider state and line visibility. Start runs the setup steps in a fixed order, Update polls
 * the marker, line, tracking and the end of the B animations, and button and joystick callbacks
 * change the mode and flags that Update reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class OperatingObjectControl : MonoBehaviour
{

    public float speed = 10;
    /// <summary>
    /// onMove adds speed * ratio along forward on every joystick event, not scaled by frame time;
    /// with the defaults that is 10 * 0.008 = 0.08 units per call.
    /// </summary>
    float ratio = 0.008f;
    public BehaviorMode m_BehaviorMode;
    public CustomAnimationClip[] m_CustomAnimationClips;
    public CustomAudioClip[] m_CustomAudioClips;
    public Button[] m_Buttons;
    public OperatingObjectEvent[] m_OperatingObjectEvents;

    Animation m_Animation;
    ETCJoystick m_ETCJoystick;
    GameObject m_OperatingObjectContent;
    /// <summary>
    /// Counts successful B placements; OnClickB uses it modulo 3 to cycle through TriggerObjects
    /// prefabs 0, 1, 2, and it advances only when a placement happens.
    /// </summary>
    int ButtonBAnimation_Index = 0;
    /// <summary>
    /// Set true only on entering a B animation mode; while false, Update returns before the
    /// end-of-animation checks.
    /// </summary>
    bool startDetAniIsFinished;

    bool canDetRaycastPoint = true;

    private Vector3 euler = new Vector3();
    private Vector3 euler_arrow = new Vector3();
    [HideInInspector]
    public AudioSource m_BehaviorAudio;
    [HideInInspector]
    public AudioSource m_IntroduceAudio;

    [HideInInspector]
    public AudioSource m_BehaviorAudio_TriggerObject;


    public GameObject[] TriggerObjects;

    public CustomParticleSystem[] m_CustomParticleSystem;

    private GameObject m_HitPointView;
    public GameObject m_HitPointPrefab;

    /// <summary>
    /// Earliest Time.time at which OnClickB acts again; it moves forward by fireRate on every
    /// accepted click, even when no object is placed.
    /// </summary>
    private float nextFire = 0f;
    private float m_pointSpeed = 1000f;
    private float fireRate = 1.0f;

    /// <summary>
    /// Rewritten every frame by InstantAuxiliaryPoint; it gates both B placements and OnClickReset.
    /// </summary>
    private bool canPutTriggerObejct = false;

    private bool canResetModel = false;

    public Texture canShotTexture;
    public Texture canNotShotTexture;
    public float minDistance = 8f;

    GameObject goZ;
    GameObject goT;

    LineRenderer m_LineRenderer;
    private GameObject m_LineRendererGameObject;
    private List<Vector3> m_LinePointPositionList;//用作存储所有改变的实体化物体【点】的数据，方便连线

    public Transform originalPoint;//线起始点坐标，固定的

    GameObject m_RootScene;

    GameObject m_CurrentTriggerObject;

    /// <summary>
    /// The default is replaced in InitHitPoint by the world height of the object named MovePlane;
    /// ResetPos puts the object at this height.
    /// </summary>
    private float m_planeHigh = 20;
    private bool canDetLineRenderer = true;

    private Vector3 m_StartPos = Vector3.zero;
    private Vector3 m_EndPos = Vector3.zero;

    /// <summary>
    /// Uniform scale given to the marker whenever a placement is allowed.
    /// </summary>
    private float m_HitPointViewScaleRootRatio = 0.7f;

    /// <summary>
    /// True between a joystick move and its end; OnClickA is ignored while it is set.
    /// </summary>
    private bool isUseingETCJoystick = false;

    public float m_DistanceFromCamera = 8;


    private bool isLocked = true;

    /// <summary>
    /// Cleared while a B animation plays; onMove then still turns the arrow image but does not move
    /// the object.
    /// </summary>
    private bool canUseETCJoystick = true;

    private bool isOpenAssist = true;


    /// <summary>
    /// Needs a scene object named "Line" with a LineRenderer, and must run before Update reads
    /// m_LineRenderer; the two vertices are the origin and the first stored point.
    /// </summary>
    public void InitLineRenderer()
    {

        m_LineRendererGameObject = GameObject.Find("Line");
        m_LineRenderer = m_LineRendererGameObject.GetComponent<LineRenderer>();
        m_LineRenderer.SetVertexCount(2);
        m_LinePointPositionList = new List<Vector3>();

    }


    /// <summary>
    /// The marker is parented to this object's parent, so its local position shares a space with
    /// this object's; goZ and goT are looked up by name here for ResetPos, which Start schedules
    /// later.
    /// </summary>
    public void InitHitPoint()
    {
        m_RootScene = gameObject.transform.parent.gameObject;
        //添加指示点
        m_HitPointView = Instantiate(m_HitPointPrefab) as GameObject;
        m_HitPointView.transform.SetParent(m_RootScene.transform);
        m_planeHigh = GameObject.Find("MovePlane").transform.position.y;
        Debug.Log("m_planeHigh==" + m_planeHigh);

        goZ = GameObject.Find("ResetParentPointForABGame");
        goT = GameObject.Find("ResetPointForABGame");
    }

    /// <summary>
    /// Removes the first stored point equal to v3, if there is one; the line end then falls to the
    /// next stored point or collapses onto the origin.
    /// </summary>
    public void removeEndPos(Vector3 v3)
    {
        if (m_LinePointPositionList != null && m_LinePointPositionList.Count != 0)
        {
            m_LinePointPositionList.Remove(v3);
        }
    }
    /// <summary>
    /// Finds the SoundEffect and SoundIntroduce children of "OperatingObjectAudio" only for sources
    /// not assigned in the inspector.
    /// </summary>
    public void InitSound()
    {
        if (m_BehaviorAudio == null)
        {
            m_BehaviorAudio = GameObject.Find("OperatingObjectAudio").transform.FindChild("SoundEffect").GetComponent<AudioSource>();
        }

        if (m_IntroduceAudio == null)
        {
            m_IntroduceAudio = GameObject.Find("OperatingObjectAudio").transform.FindChild("SoundIntroduce").GetComponent<AudioSource>();
        }


    }

    /// <summary>
    /// Compares local x and z only, so height is ignored: (0,5,0) and (3,0,4) give 5.
    /// </summary>
    public float JugeDistance(GameObject ObjectA, GameObject ObjectB)//xz平面上的距离
    {
        Vector2 vectorA = new Vector2(ObjectA.transform.localPosition.x, ObjectA.transform.localPosition.z);
        Vector2 vectorB = new Vector2(ObjectB.transform.localPosition.x, ObjectB.transform.localPosition.z);
        float distance = Vector2.Distance(vectorA, vectorB);
        return distance;
    }
    private Vector3 tempVec;
    private Vector3 tempPos;

    /// <summary>
    /// Aims a ray at the viewport centre, and a placement is allowed only when it hits MovePlane
    /// more than minDistance (8 by default) from this object on the xz plane. When nothing is hit,
    /// the marker hides but both flags keep their last values.
    /// </summary>
    public void InstantAuxiliaryPoint()
    {
        //拔插头瞄准辅助点位
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // With m_pointSpeed 1000 at 60 fps the factor is about 16.7, which Lerp clamps to 1,
            // so the marker effectively snaps to the hit point.
            m_HitPointView.transform.localPosition = Vector3.Lerp(m_HitPointView.transform.localPosition, hit.point, m_pointSpeed * Time.deltaTime);
            if (hit.collider.gameObject.name.Equals("MovePlane"))
            {
                m_HitPointView.SetActive(true);
                if (JugeDistance(m_HitPointView, this.gameObject) > minDistance)
                {
                    m_HitPointView.GetComponent<MeshRenderer>().material.mainTexture = canShotTexture;
                    canPutTriggerObejct = true;
                    canResetModel = true;
                    m_HitPointView.transform.localScale = Vector3.one * m_HitPointViewScaleRootRatio;
                }
                else
                {
                    m_HitPointView.SetActive(false);
                    canPutTriggerObejct = false;
                    canResetModel = false;
                }
            }
            else
            {
                m_HitPointView.SetActive(false);
                canPutTriggerObejct = false;
                canResetModel = false;
            }
        }
        else
        {
            m_HitPointView.SetActive(false);
        }
    }

    /// <summary>
    /// Atan2(x, y) measures clockwise from up: dir (1,0) gives 90. The arrow is rotated by the
    /// negative angle and placed on a circle of m_JoyStickArrayRadius around the thumb's starting
    /// point; for 90 that is cos(0) = 1, so x gets +120 and y is unchanged.
    /// </summary>
    private void onMove(Vector2 dir)
    {
        float a = Mathf.Atan2(dir.x, dir.y) * Mathf.Rad2Deg;
        euler_arrow.z = a;
        m_JoyStickArrayImage.enabled = true;
        m_JoyStickArrayImage.transform.localRotation = Quaternion.Euler(-euler_arrow);

        float l_x = m_JoyStickThumbOriginalPoint.x + m_JoyStickArrayRadius * Mathf.Cos((90.0f - euler_arrow.z) * Mathf.Deg2Rad);
        float l_y = m_JoyStickThumbOriginalPoint.y + m_JoyStickArrayRadius * Mathf.Sin((90.0f - euler_arrow.z) * Mathf.Deg2Rad);
        m_JoyStickArrayImage.transform.localPosition = new Vector3(l_x, l_y, m_JoyStickArrayImage.transform.localPosition.z);
        // While movement is allowed, joystick input cancels tracking, switches to Move and
        // destroys any placed trigger object.
        if(canUseETCJoystick)
        {
            isUseingETCJoystick = true;
            isTrackingTriggerObject = false;
            setCurrentBehaviorMode(BehaviorMode.Move);
            // Adding the camera's yaw makes pushing up head away from the camera in whatever
            // direction it faces.
            euler.y = a + Camera.main.transform.eulerAngles.y;
            transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(euler), Time.deltaTime * 10);
            float sin = Mathf.Abs(dir.x);
            float cos = Mathf.Abs(dir.y);
            move = transform.forward;
            transform.localPosition += move * speed * ratio;
            DestroyCurrentTriggerObject();
        }
    }
    /// <summary>
    /// Hides the arrow and, if the joystick is allowed, returns to Idel and discards the placed
    /// trigger object.
    /// </summary>
    private void onMoveEnd()
    {
        Debug.Log("==yyy=");
        isUseingETCJoystick = false;
        m_JoyStickArrayImage.enabled = false;
        if (canUseETCJoystick)
        {
            isTrackingTriggerObject = false;
            setCurrentBehaviorMode(BehaviorMode.Idel);
            DestroyCurrentTriggerObject();
        }

    }



    /// <summary>
    /// Turn state shared by Init_Rotate, which sets it, and Rotate_Func, which advances it each
    /// frame.
    /// </summary>
    Quaternion raw_rotation;
    Quaternion lookat_rotation;
    float lerp_speed;
    float lerp_tm;
    public float per_second_rotate = 360;

    [HideInInspector]
    public bool isTrackingTriggerObject;

    /// <summary>
    /// Finds the target rotation by briefly calling LookAt toward the marker at this object's own
    /// height, then restoring the old rotation. lerp_speed is the fraction of the turn per second:
    /// a 90 degree turn at 360 per second gives 4, finishing in 0.25 s. A zero angle gives an
    /// infinite speed, so the turn completes on the first step.
    /// </summary>
    private void Init_Rotate()
    {
        raw_rotation = transform.rotation;
        tempVec = new Vector3(m_HitPointView.transform.localPosition.x, transform.position.y, m_HitPointView.transform.localPosition.z);
        transform.LookAt(tempVec);
        lookat_rotation = transform.rotation;
        transform.rotation = raw_rotation;

        float ang = Quaternion.Angle(raw_rotation, lookat_rotation);
        lerp_speed = per_second_rotate / ang;
        lerp_tm = 0;
    }

    /// <summary>
    /// Quaternion.Lerp clamps its factor, so once lerp_tm passes 1 the rotation stays on the
    /// target.
    /// </summary>
    private void Rotate_Func()
    {
        lerp_tm += Time.deltaTime * lerp_speed;
        transform.rotation = Quaternion.Lerp(raw_rotation, lookat_rotation, lerp_tm);
        if (lerp_tm >= 1f)
        {
            transform.rotation = lookat_rotation;
        }
    }



    /// <summary>
    /// Must run before InitAnimationEvent, which passes this first child as every event's object
    /// parameter.
    /// </summary>
    public void InitGameObejct()
    {
        m_OperatingObjectContent = transform.GetChild(0).gameObject;
    }


    public void InitAnimationEvent()
    {
        if (m_OperatingObjectEvents != null && m_OperatingObjectEvents.Length != 0)
        {
            for (int i = 0; i < m_OperatingObjectEvents.Length; i++)
            {
                AddEvent(m_OperatingObjectEvents[i]);
            }
        }
    }


    /// <summary>
    /// The event calls the method named by eventName's string form at eventTime. An existing event
    /// with the same name and time is replaced and the array is written back to the clip; otherwise
    /// the event is appended, so repeated setup does not add duplicates.
    /// </summary>
    public void AddEvent(OperatingObjectEvent ooe)
    {
        AnimationEvent evt = new AnimationEvent();
        evt.functionName = ooe.eventName.ToString();
        evt.objectReferenceParameter = m_OperatingObjectContent;
        evt.time = ooe.eventTime;
        AnimationEvent[] events = ooe.animationClip.events;
        for (int i = 0; i < events.Length; i++)
        {
            if (events[i].functionName == evt.functionName && events[i].time == evt.time)
            {
                events[i] = evt;
                ooe.animationClip.events = events;
                return;
            }
        }
        ooe.animationClip.AddEvent(evt); //将事件添加到动画的任意秒数上
    }

    /// <summary>
    /// Order matters: InitSound must precede InitAnimation, whose SwitchBehavior stops the audio
    /// sources in Idel. InitGameObejct must precede InitAnimationEvent. InitHitPoint finds goZ and
    /// goT before the delayed ResetPos uses them.
    /// </summary>
    private void Start()
    {
        InitJoystickAndButtons();
        InitSound();
        InitAnimation();
        InitGameObejct();
        InitAnimationEvent();
        InitHitPoint();
        InitLineRenderer();
        InitOperationObjectPosition(0.25f);
    }

    void Update()
    {
        if (canDetRaycastPoint)
        {
            InstantAuxiliaryPoint();
        }

        if (canDetLineRenderer)
        {
            // The line runs from originalPoint to the first stored trigger point, or has zero
            // length when none is stored.
            m_LineRenderer.enabled = true;
            m_StartPos = originalPoint.position;
            m_EndPos = originalPoint.position;
            m_LineRenderer.SetPosition(0, m_StartPos);
            if (m_LinePointPositionList != null && m_LinePointPositionList.Count != 0)
            {
                m_EndPos = m_LinePointPositionList[0];
            }
            m_LineRenderer.SetPosition(1, m_EndPos);
        }
        else
        {
            m_LineRenderer.enabled = false;

        }
        // While tracking, the object turns toward the marker and moves toward the trigger object
        // at speed * m_TrackingRate per second, 10 * 0.25 = 2.5 by default.
        if(isTrackingTriggerObject)
        {
            Rotate_Func();
            if(m_CurrentTriggerObject!=null)
            transform.position = Vector3.MoveTowards(transform.position, m_CurrentTriggerObject.transform.localPosition, speed * Time.deltaTime * m_TrackingRate);
        }
        if (!startDetAniIsFinished)
        {
            return;
        }

        switch (m_BehaviorMode)
        {
            // The three B cases do the same thing: once their clip stops or reaches its end, they
            // return to Idel, re-enable the joystick and collider, and clear the flag so polling
            // stops.
            case BehaviorMode.Animation_B0:
                if (!IsAnimationPlaying(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B0).name))
                {
                    startDetAniIsFinished = false;
                    setCurrentBehaviorMode(BehaviorMode.Idel);
                    canUseETCJoystick = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    Debug.Log("==Animation_B0==");
                }
                break;
            case BehaviorMode.Animation_B1:
                if (!IsAnimationPlaying(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B1).name))
                {
                    startDetAniIsFinished = false;
                    setCurrentBehaviorMode(BehaviorMode.Idel);
                    canUseETCJoystick = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    Debug.Log("==Animation_B1==");
                }
                break;
            case BehaviorMode.Animation_B2:
                if (!IsAnimationPlaying(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B2).name))
                {
                    startDetAniIsFinished = false;
                    setCurrentBehaviorMode(BehaviorMode.Idel);
                    canUseETCJoystick = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    Debug.Log("==Animation_B2==");
                }
                break;
        }
    }

    public Image m_JoyStickArrayImage;
    public RectTransform m_JoyStickThumb;
    Vector3 m_JoyStickThumbOriginalPoint;
    public float m_JoyStickArrayRadius = 120f;
    /// <summary>
    /// Uses the first ETCJoystick in the scene; m_Buttons needs at least three entries, wired as A,
    /// B and reset. The thumb's starting position is stored once here as the centre for the arrow.
    /// </summary>
    public void InitJoystickAndButtons()
    {
        m_ETCJoystick = FindObjectOfType<ETCJoystick>();
        m_ETCJoystick.onMove.AddListener(new UnityEngine.Events.UnityAction<Vector2>(onMove));
        m_ETCJoystick.onMoveEnd.AddListener(new UnityEngine.Events.UnityAction(onMoveEnd));
        m_Buttons[0].onClick.AddListener(() => { OnClickA(); });
        m_Buttons[1].onClick.AddListener(() => { OnClickB(); });
        m_Buttons[2].onClick.AddListener(() => { OnClickReset(); });
        m_JoyStickThumbOriginalPoint = m_JoyStickThumb.localPosition;
        Debug.Log("m_JoyStickThumbOriginalPoint" + m_JoyStickThumbOriginalPoint);
    }

    public void ExitGame()
    {
        print("ExitGame");
        GameGlobal.m_gamecontrol.ResetParameterWhenBack();
    
    }
    public float m_TrackingRate = 0.25f;
    private Vector3 move;//移动向量
    /// <summary>
    /// Delays ResetPos by time seconds through Invoke, called by method name.
    /// </summary>
    public void InitOperationObjectPosition(float time)
    {
        Invoke("ResetPos", time);
    }
    /// <summary>
    /// Assumes goT is a child of goZ, as the end of this method leaves it. goT is set
    /// m_DistanceFromCamera ahead of goZ, goZ's pitch is flattened so goT swings level, then both
    /// are unparented so goT's local position becomes world. The object is placed there at plane
    /// height, facing back toward goZ with yaw only. With the default 8 it lands 8 units ahead of
    /// the camera's heading, facing the camera. goZ is then reattached to the camera and goT to goZ
    /// for the next call.
    /// </summary>
    public void ResetPos()
    {
        goT.transform.localPosition = new Vector3(0f, 0f, m_DistanceFromCamera);
        goZ.transform.SetParent(null);
        Debug.Log("====goZ.transform.position===" + goZ.transform.position);
        goZ.transform.eulerAngles = new Vector3(0, goZ.transform.eulerAngles.y, goZ.transform.eulerAngles.z);
        goT.transform.SetParent(null);
        transform.localPosition = new Vector3(
            goT.transform.localPosition.x,
            m_planeHigh,
            goT.transform.localPosition.z);
        transform.LookAt(goZ.transform);
        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);//保持在一个平面
        goZ.transform.SetParent(Camera.main.transform);
        goZ.transform.localPosition = Vector3.zero;
        goZ.transform.localEulerAngles = Vector3.zero;
        goT.transform.SetParent(goZ.transform);
        goT.transform.localPosition = new Vector3(0f, 0f, m_DistanceFromCamera);
        goZ.transform.localEulerAngles = Vector3.zero;
    }


    public void ResetOperationObjectPosition()
    {
        ResetPos();
    }

    /// <summary>
    /// The Animation sits on the first child; SwitchBehavior starts the clip for the mode set in
    /// the inspector.
    /// </summary>
    public void InitAnimation()
    {

        m_Animation = transform.GetChild(0).GetComponent<Animation>();
        SwitchBehavior();
    }

    /// <summary>
    /// Repositions only when the marker currently allows a placement and the object is idle.
    /// </summary>
    public void OnClickReset()
    {
        if (canPutTriggerObejct)
        {
            if (m_BehaviorMode.Equals(BehaviorMode.Idel))
            {
                ResetOperationObjectPosition();
            }
        }

    }

    /// <summary>
    /// Cancels tracking and any placed trigger object before the introduction;
    /// setCurrentBehaviorMode ignores the request during B animations or an A0 already running.
    /// </summary>
    public void OnClickA()
    {
        if (!isUseingETCJoystick)
        {
            isTrackingTriggerObject = false;
            DestroyCurrentTriggerObject();
            setCurrentBehaviorMode(BehaviorMode.Animation_A0);
           
        }
    }
    /// <summary>
    /// The three cases differ only in the prefab index. Init_Rotate must run before
    /// InstantTriggerObject while the marker still holds the placement point.
    /// </summary>
    public void OnClickB()
    {

        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            switch (ButtonBAnimation_Index % 3)
            {
                case 0:
                    if (canPutTriggerObejct)//动画之前检测
                    {
                        Init_Rotate();
                        isTrackingTriggerObject = true;
                        setCurrentBehaviorMode(BehaviorMode.Move);
                        this.GetComponent<BoxCollider>().enabled = true;
                        InstantTriggerObject(0, m_HitPointView.transform.localPosition);
                        Debug.Log("===m_HitPointView.transform.localPosition===" + m_HitPointView.transform.localPosition);
                        ButtonBAnimation_Index++;
                        canUseETCJoystick = true;//动画之后解禁
                    }
                    break;
                case 1:
                    if (canPutTriggerObejct)//动画之前检测
                    {
                        Init_Rotate();
                        isTrackingTriggerObject = true;
                        setCurrentBehaviorMode(BehaviorMode.Move);
                        this.GetComponent<BoxCollider>().enabled = true;
                        InstantTriggerObject(1, m_HitPointView.transform.localPosition);
                        ButtonBAnimation_Index++;
                        canUseETCJoystick = true;//动画之后解禁
                    }

                    break;
                case 2:
                    if (canPutTriggerObejct)//动画之前检测
                    {
                        Init_Rotate();
                        isTrackingTriggerObject = true;
                        setCurrentBehaviorMode(BehaviorMode.Move);
                        this.GetComponent<BoxCollider>().enabled = true;
                        InstantTriggerObject(2, m_HitPointView.transform.localPosition);
                        ButtonBAnimation_Index++;
                        canUseETCJoystick = true;//动画之后解禁
                    }
                    break;

            }
        }
    }

    /// <summary>
    /// A0 is refused while a B animation or A0 itself is active, so A cannot interrupt them. Any
    /// other request, including the current mode, is applied again through SwitchBehavior.
    /// </summary>
    public void setCurrentBehaviorMode(BehaviorMode behaviorMode)
    {
        if ((m_BehaviorMode.Equals(BehaviorMode.Animation_B0) && behaviorMode.Equals(BehaviorMode.Animation_A0))
           || (m_BehaviorMode.Equals(BehaviorMode.Animation_B1) && behaviorMode.Equals(BehaviorMode.Animation_A0))
           || (m_BehaviorMode.Equals(BehaviorMode.Animation_B2) && behaviorMode.Equals(BehaviorMode.Animation_A0))
           || (m_BehaviorMode.Equals(BehaviorMode.Animation_A0) && behaviorMode.Equals(BehaviorMode.Animation_A0)))
        {
            return;
        }
        m_BehaviorMode = behaviorMode;
        SwitchBehavior();
    }
    public BehaviorMode getCurrentBehaviorMode()
    {
        return m_BehaviorMode;
    }
    public Image m_EyesImage;
    public Sprite[] m_EyesSprite;
    /// <summary>
    /// Each call toggles the assist: sprite 1 shows it off, sprite 0 on. Only the marker's renderer
    /// is hidden, so the raycast and placement checks keep running.
    /// </summary>
    public void closeAssist()
    {
        isOpenAssist = !isOpenAssist;
        if(!isOpenAssist)
        {
            m_EyesImage.overrideSprite = m_EyesSprite[1];
        }

        else
        {
            m_EyesImage.overrideSprite = m_EyesSprite[0];
        }//切换图片
        if(m_HitPointView!=null)
        m_HitPointView.GetComponent<MeshRenderer>().enabled = isOpenAssist;
        if (m_LineRendererGameObject!=null)
            m_LineRendererGameObject.SetActive(isOpenAssist);
    }
    /// <summary>
    /// Treats a clip as finished once its normalized time reaches 1, even if the component still
    /// reports it as playing.
    /// </summary>
    private bool IsAnimationPlaying(string animationName)
    {
        return m_Animation.IsPlaying(animationName) && m_Animation.GetComponent<Animation>()[animationName].normalizedTime < 1f;
    }

    /// <summary>
    /// Each mode needs an entry in m_CustomAnimationClips, or reading .name on the null result
    /// throws. Modes without a case here change nothing.
    /// </summary>
    public void SwitchBehavior()
    {
        if (m_Animation != null && m_CustomAnimationClips != null)
        {
            switch (m_BehaviorMode)
            {
                case BehaviorMode.Idel:
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Idel).name);
                    // Stopping by name only affects coroutines started with the string overload,
                    // as WaitForIntroduceAudioPlayOver is in the A0 case.
                    StopCoroutine("WaitForIntroduceAudioPlayOver");
                    StopSound(m_IntroduceAudio);
                    StopSound(m_BehaviorAudio);
                    StopParticalSysterm();
                    canResetModel = true;
                    canDetLineRenderer = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    break;
                case BehaviorMode.Move:
                    StopCoroutine("WaitForIntroduceAudioPlayOver");
                    StopSound(m_IntroduceAudio);
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Move).name);
                    startDetAniIsFinished = false;
                    canResetModel = false;
                    canDetLineRenderer = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    break;
                // Starts the introduction voice and a timer that returns to Idel when it ends; the
                // collider and the line stay off meanwhile.
                case BehaviorMode.Animation_A0:
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_A0).name);
                    StartCoroutine(PlaySound(m_IntroduceAudio, SoundType.Introduce, false, 0));
                    StartCoroutine("WaitForIntroduceAudioPlayOver");
                    canResetModel = false;
                    canDetLineRenderer = false;
                    this.GetComponent<BoxCollider>().enabled = false;
                    break;
                // B modes lock the joystick and set startDetAniIsFinished, so Update polls for the
                // clip's end and restores Idel.
                case BehaviorMode.Animation_B0:
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B0).name);
                    canUseETCJoystick = false;//控制方向盘使用与否
                    startDetAniIsFinished = true;
                    this.GetComponent<BoxCollider>().enabled = false;
                    canResetModel = false;
                    canDetLineRenderer = false;
                    break;
                case BehaviorMode.Animation_B1:
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B1).name);
                    canUseETCJoystick = false;//控制方向盘使用与否
                    startDetAniIsFinished = true;
                    this.GetComponent<BoxCollider>().enabled = false;
                    canResetModel = false;
                    canDetLineRenderer = false;
                    break;
                case BehaviorMode.Animation_B2:
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B2).name);
                    canUseETCJoystick = false;//控制方向盘使用与否
                    startDetAniIsFinished = true;
                    this.GetComponent<BoxCollider>().enabled = false;
                    canResetModel = false;
                    canDetLineRenderer = false;
                    break;
            }
        }
        else
        {
            Debug.LogError("未指定Animation");
        }
    }

    /// <summary>
    /// Only waits for the named clip's length; it takes no action afterwards.
    /// </summary>
    IEnumerator WaitForAnimationPlayOver(GameObject objWithAnimation, string animationName)
    {
        yield return new WaitForSeconds(objWithAnimation.GetComponent<Animation>()[animationName].length);
    }

    /// <summary>
    /// Waits 0.1 s past the introduction clip's length, so a 4.0 s clip returns to Idel after 4.1
    /// s.
    /// </summary>
    IEnumerator WaitForIntroduceAudioPlayOver()
    {
        Debug.Log("==== m_AudioClips[5].length====" + GetAudioClipBySoundType(SoundType.Introduce).length);
        yield return new WaitForSeconds(GetAudioClipBySoundType(SoundType.Introduce).length + 0.1f);
        StopSound(m_BehaviorAudio);
        setCurrentBehaviorMode(BehaviorMode.Idel);
    }

    /// <summary>
    /// After the delay, restarts the source with the clip for soundType; the clip is null when no
    /// entry matches.
    /// </summary>
    public IEnumerator PlaySound(AudioSource audioSource, SoundType soundType, bool isloop, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        audioSource.Stop();
        audioSource.loop = isloop;
        audioSource.clip = GetAudioClipBySoundType(soundType);
        audioSource.Play();
    }

    public void StopSound(AudioSource audioSource)
    {
        if (audioSource.isPlaying)
        {
            audioSource.Stop();
        }
    }
    /// <summary>
    /// The point is removed from the line list before the object is destroyed, so the line stops
    /// pointing at it.
    /// </summary>
    public void DestroyCurrentTriggerObject()
    {
        if (m_CurrentTriggerObject != null)
        {
            //移除指引线
            removeEndPos(m_CurrentTriggerObject.transform.localPosition);
            Destroy(m_CurrentTriggerObject);
            Debug.Log("Destroy  m_CurrentTriggerObject");
        }

    }
    /// <summary>
    /// Replaces any previous trigger object, then records the position both in the line list and on
    /// the new object's TriggerObjectControl, which the prefab must carry.
    /// </summary>
    public void InstantTriggerObject(int index, Vector3 position)
    {
        DestroyCurrentTriggerObject();
        GameObject go = Instantiate(TriggerObjects[index]) as GameObject;
        go.transform.SetParent(m_RootScene.transform);
        go.transform.localPosition = position;
        //添加指引线
        Debug.Log("m_LinePointPositionList.Add(position);" + position);
        m_LinePointPositionList.Add(position);
        go.transform.GetComponent<TriggerObjectControl>().m_LineEndPoint = position;

        m_CurrentTriggerObject = go;
    }

    /// <summary>
    /// Stops only the systems in the list that are currently playing.
    /// </summary>
    public void StopParticalSysterm()
    {
        for (int i = 0; i < m_CustomParticleSystem.Length; i++)
        {
            if (m_CustomParticleSystem[i].particalSysterm.isPlaying)
            {
                m_CustomParticleSystem[i].particalSysterm.Stop();
                Debug.Log("====event=i ==StopParticalSysterm==");
            }
        }

    }
    /// <summary>
    /// Returns the clip of the first entry whose mode matches, or null when none does.
    /// </summary>
    public AnimationClip GetAnimationClipByBehaviorMode(BehaviorMode behaviorMode)
    {
        AnimationClip temp = null;
        for (int i = 0; i < m_CustomAnimationClips.Length; i++)
        {
            if (behaviorMode.Equals(m_CustomAnimationClips[i].behaviorMode))
            {
                temp = m_CustomAnimationClips[i].animationClip;
                break;
            }
        }
        return temp;
    }

    /// <summary>
    /// Returns the clip of the first entry with a matching sound type, or null when none does.
    /// </summary>
    public AudioClip GetAudioClipBySoundType(SoundType soundType)
    {
        AudioClip temp = null;
        for (int i = 0; i < m_CustomAudioClips.Length; i++)
        {
            if (soundType.Equals(m_CustomAudioClips[i].soundType))
            {
                temp = m_CustomAudioClips[i].audioClip;
                break;
            }
        }
        return temp;
    }


}
