/*
 * Drives a controllable object in a minigame from a joystick and three UI buttons. Each frame,
 * Update casts a ray from the screen centre to move an aiming marker onto "MovePlane". It also
 * draws a line from originalPoint to the newest placed object, and while a B animation is being
 * watched it returns the object to Idel when that animation ends. Mode changes go through
 * setCurrentBehaviorMode, which filters some requests and then runs SwitchBehavior. SwitchBehavior
 * plays the clip for the mode and sets the shared flags (canUseETCJoystick, canDetLineRenderer,
 * startDetAniIsFinished) that onMove and Update read. Button B places prefabs at the marker, and
 * button Reset moves the object back in front of the camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OperatingObjectControl_V1 : MonoBehaviour
{
    /// <summary>
    /// Multiplied by ratio for each onMove call: with the defaults, 10 * 0.008 moves the object
    /// 0.08 local units along its forward per call.
    /// </summary>
    public float speed = 10;
    private float ratio = 0.008f;
    /// <summary>
    /// Cleared by SwitchBehavior for the B modes and set again by Update when the B clip finishes.
    /// While it is false, joystick input still turns the arrow but neither moves the object nor
    /// changes the mode.
    /// </summary>
    private bool canUseETCJoystick = true;
    //是否可用摇杆控制PathObject运动
    public BehaviorMode m_BehaviorMode = BehaviorMode.Idel;//行为模式（枚举）
    private Animation m_Animation;
    /// <summary>
    /// Searched by behaviorMode in GetAnimationClipByBehaviorMode, and the first match wins. Every
    /// mode that SwitchBehavior or Update plays needs an entry, because a missing one yields null
    /// before .name is read.
    /// </summary>
    public CustomAnimationClip[] m_CustomAnimationClips;
    /// <summary>
    /// Searched by soundType in GetAudioClipBySoundType; the Introduce entry is used by the A
    /// behaviour and its wait coroutine.
    /// </summary>
    public CustomAudioClip[] m_CustomAudioClips;
    private ETCJoystick m_ETCJoystick;
    public Button[] m_Buttons;
    /// <summary>
    /// Each entry is turned into an AnimationEvent on its clip in InitAnimationEvent.
    /// </summary>
    public OperatingObjectEvent[] m_OperatingObjectEvents;
    private GameObject m_OperatingObjectContent;//挂载在Animation上的对象，执行Event事件的对象
    /// <summary>
    /// Counts the placed trigger objects, and the count modulo 3 picks the prefab: after 4
    /// placements the next one uses TriggerObjects[1].
    /// </summary>
    private int ButtonBAnimation_Index = 0;//B按钮的Animation索引
    /// <summary>
    /// True only between entering a B mode and Update seeing that B clip end.
    /// </summary>
    private bool startDetAniIsFinished = false;//开始检测Animation是否执行完毕
   
    /// <summary>
    /// Only y is written; it holds the target yaw that onMove eases toward.
    /// </summary>
    Vector3 euler = Vector3.zero;
    Vector3 euler_arrow = Vector3.zero;//摇杆对应箭头的欧拉角变量
    Vector3 move = Vector3.zero;
    [HideInInspector]
    public AudioSource m_BehaviorAudio;
    [HideInInspector]
    public AudioSource m_IntroduceAudio;
    [HideInInspector]
    public AudioSource m_BehaviorAudio_TriggerObject;
    public GameObject[] TriggerObjects;
    public CustomParticleSystem[] m_CustomParticleSystem;

    private GameObject m_HitPointView;//辅助点显示对象
    public GameObject m_HitPointPrefab;//辅助点预设
    private float m_pointSpeed = 1000;//辅助点跟随速度
    /// <summary>
    /// With fireRate 1, a B press is accepted only when Time.time is past this value, so presses
    /// less than a second apart are ignored. A press that places nothing also starts the wait.
    /// </summary>
    private float nextFire = 0;//下一次开火时间
    private float fireRate = 1;//射击间隔
    /// <summary>
    /// Recomputed by InstantAuxiliaryPoint every frame; it gates both placing objects and resetting
    /// the position.
    /// </summary>
    private bool canPutTriggerObejct = false;//是否可以放置对象
    private bool canResetModel = false;//是否可以放置对象
    public Texture canShotTexture;//可定点射击纹理
    public Texture canNotShotTexture;//不可定点射击纹理
    /// <summary>
    /// Compared with the XZ distance from JugeDistance, so objects cannot be placed closer to this
    /// object than this.
    /// </summary>
    public float minDistance = 8;//最小距离
    /// <summary>
    /// The distance that ResetPos puts goT ahead of goZ, which sets how far in front of the camera
    /// the object lands.
    /// </summary>
    public float m_DistanceFromCamera = 8;//离摄像机v的距离
    private bool isLocked = true;
    private bool canDetRaycastPoint = true;//是否检测辅助点
    /// <summary>
    /// goZ is kept as a child of the camera at zero offset, and goT as its child at
    /// m_DistanceFromCamera along z; ResetPos relies on this pair.
    /// </summary>
    private GameObject goZ;
    private GameObject goT;
    private LineRenderer m_LineRenderer;//画线器
    private GameObject m_LineRendererGameObject;//画线器所在的GameObject
    private bool canDetLineRenderer = true;//是否绘制线条
    /// <summary>
    /// Positions of the placed trigger objects, in placement order; the last one is the line's end
    /// point.
    /// </summary>
    private List<Vector3> m_LinePointPositionList;//绘制线条的所有坐标
    private Vector3 m_StartPos = Vector3.zero;//线条的起点
    private Vector3 m_EndPos = Vector3.zero;//线条的终点
    /// <summary>
    /// Read each frame as the line's start point.
    /// </summary>
    public Transform originalPoint;
    
    private GameObject m_RootScene;//添加对象的根节点
    /// <summary>
    /// Overwritten in InitHitPoint with the y of "MovePlane"; ResetPos puts the object at this
    /// height.
    /// </summary>
    private float m_planeHigh = 20;
    private float m_HitPointViewScaleRootRatio = 0.7f;//对象辅助点是ScaleRoot对象的大小

    /// <summary>
    /// Toggled by closeAssist; it hides the marker's renderer and the line object.
    /// </summary>
    private bool isOpenAssist = true;//是否打开辅助线（眼睛按钮）
    public Image m_JoyStickArrayImage;//摇杆对应的箭头
    public RectTransform m_JoyStickThumb;
    /// <summary>
    /// Centre of the circle on which onMove places the arrow image.
    /// </summary>
    private Vector3 m_JoyStickThumbOriginalPoint;
    public float m_JoyStickArrayRadius = 120;
    public Image m_EyesImage;//辅助线眼睛按钮 Image
    /// <summary>
    /// Index 0 is shown while the assist is open and index 1 while it is closed.
    /// </summary>
    public Sprite[] m_EyesSprite;//辅助线眼睛两种状态

    // Use this for initialization
    void Start()
    {
        // The order matters. InitSound must run before InitAnimation, because SwitchBehavior's
        // Idel case stops both audio sources. InitGameObejct must run before InitAnimationEvent,
        // because each event carries m_OperatingObjectContent. InitHitPoint finds goZ, goT and the
        // plane height that ResetPos later uses.
        InitJoystickAndButtons();
        InitSound();
        InitAnimation();
        InitGameObejct();
        InitAnimationEvent();
        InitHitPoint();
        InitOperationObjectPosition();
        InitLineRenderer();
    }
    //初始化画线器
    public void InitLineRenderer()
    {
        // Needs a scene object named "Line" that has a LineRenderer.
        m_LineRendererGameObject = GameObject.Find("Line");
        m_LineRenderer = m_LineRendererGameObject.GetComponent<LineRenderer>();
        // Two vertices: index 0 is the start and index 1 is the end, both rewritten in Update.
        m_LineRenderer.SetVertexCount(2);//设置顶点数量为2
        m_LinePointPositionList = new List<Vector3>();
    }
    public void InitHitPoint()
    {
        // The marker and the placed objects are parented to this object's parent, so they share
        // the local space that JugeDistance compares.
        m_RootScene = this.gameObject.transform.parent.gameObject;

        m_HitPointView = (GameObject)GameObject.Instantiate(m_HitPointPrefab);
        m_HitPointView.transform.SetParent(m_RootScene.transform);
        m_planeHigh = GameObject.Find("MovePlane").transform.position.y - 0f;
        Debug.Log("m_planeHigh==" + m_planeHigh);
        goZ = GameObject.Find("ResetParentPointForABGame");
        goT = GameObject.Find("ResetPointForABGame");
    }
    /// <summary>
    /// List.Remove drops only the first equal entry. The line end then falls back to the previous
    /// placed point, or to originalPoint once the list is empty.
    /// </summary>
    public void removeEndPos(Vector3 v3)
    {
        if (m_LinePointPositionList != null && m_LinePointPositionList.Count != 0)
        {
            m_LinePointPositionList.Remove(v3);
        }
    }
    public void InitSound()
    {
        // Looked up by child name under "OperatingObjectAudio", only when not already assigned.
        if (m_BehaviorAudio == null)
        {
            m_BehaviorAudio = GameObject.Find("OperatingObjectAudio").transform.FindChild("SoundEffect").GetComponent<AudioSource>();
        }
        if (m_IntroduceAudio == null)
        {
            m_IntroduceAudio = GameObject.Find("OperatingObjectAudio").transform.FindChild("SoundIntroduce").GetComponent<AudioSource>();
        }
    }
    //计算辅助点与操作对象点的距离（2D上的距离）
    public float JugeDistance(GameObject ObjectA, GameObject ObjectB)
    {
        // Height is ignored: localPositions (0,5,0) and (3,0,4) give a distance of 5.
        Vector2 pos1 = new Vector2(ObjectA.transform.localPosition.x, ObjectA.transform.localPosition.z);
        Vector2 pos2 = new Vector2(ObjectB.transform.localPosition.x, ObjectB.transform.localPosition.z);
        float value = Vector2.Distance(pos1, pos2);
        return value;
    }
    //射箭（动态创建目标指示点）及检测显示状态
    public void InstantAuxiliaryPoint()
    {
        // Viewport (0.5, 0.5) is the centre of the screen, so the marker follows where the camera
        // points.
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));//射线直接打到平面
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // The lerp factor is 1000 * deltaTime, which is about 16.7 at 60 fps and clamped to 1,
            // so the marker reaches the hit point in a single frame whenever deltaTime is at least
            // 0.001 s.
            m_HitPointView.transform.localPosition = Vector3.Lerp(m_HitPointView.transform.localPosition, hit.point, m_pointSpeed * Time.deltaTime);
            // A hit on any other collider hides the marker and blocks both placing and resetting.
            if ((hit.collider.gameObject).name.Equals("MovePlane"))//当射线打在Plane上时打开
            {
                m_HitPointView.SetActive(true);
                // With minDistance 8, a marker 5 units away is hidden and placing is refused,
                // while one 9 units away shows canShotTexture.
                if (JugeDistance(m_HitPointView, this.gameObject) > minDistance)//距离大于最小距离才可以放置对象
                {
                    m_HitPointView.GetComponent<MeshRenderer>().material.mainTexture = canShotTexture;
                    canPutTriggerObejct = true;
                    canResetModel = true;
                    m_HitPointView.transform.localScale = Vector3.one * m_HitPointViewScaleRootRatio;
                }
                else//不可以放置对象，隐藏辅助点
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
            // On a miss the marker is hidden but both flags keep their values from the last hit.
            m_HitPointView.SetActive(false);
        }
    }


    //执行事件
    void onMove(Vector2 dir)
    {
        //摇杆对应的小三角代码  ///
        float camade = Mathf.Atan2(dir.x, dir.y) * Mathf.Rad2Deg;
        // Atan2(x, y) measures clockwise from straight up in degrees: (0,1) gives 0, (1,0) gives
        // 90 and (-1,0) gives -90.
        euler_arrow.z = camade;
        m_JoyStickArrayImage.enabled = true;
        m_JoyStickArrayImage.transform.localRotation = Quaternion.Euler(-euler_arrow);
        //设置JoyStickArray的位置
        float arrow_posX = m_JoyStickThumbOriginalPoint.x + m_JoyStickArrayRadius * Mathf.Cos((90 - euler_arrow.z) * Mathf.Deg2Rad);
        // (90 - angle) turns the clockwise-from-up angle back into a standard math angle; for a
        // stick pushed right (90) the cosine is 1, so the arrow sits m_JoyStickArrayRadius to the
        // right of the thumb's start.
        float arrow_postY = m_JoyStickThumbOriginalPoint.y + m_JoyStickArrayRadius * Mathf.Sin((90 - euler_arrow.z) * Mathf.Deg2Rad);
        m_JoyStickArrayImage.rectTransform.localPosition = new Vector3(arrow_posX, arrow_postY, m_JoyStickArrayImage.rectTransform.localPosition.z);
        if (canUseETCJoystick)
        {
            setCurrentBehaviorMode(BehaviorMode.Move);

            // Adding the camera's yaw makes pushing the stick up turn the object away from the
            // camera, whatever way the camera faces.
            euler.y = camade + Camera.main.transform.eulerAngles.y;//获取旋转向量

            // The factor 10 * deltaTime eases the rotation toward the target over several calls
            // instead of snapping to it.
            transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(euler), Time.deltaTime * 10);

            float ax = Mathf.Abs(dir.x);

            float ay = Mathf.Abs(dir.y);

            // The object moves along its current forward, which is still turning, and the step per
            // call does not depend on the stick's magnitude or on deltaTime.
            move = transform.forward;

            //移动
            transform.localPosition += move * speed * ratio;
        }
    }

    void onMoveEnd()
    {
        // The arrow is hidden even while the joystick is locked, but the mode returns to Idel only
        // when joystick control is allowed.
        m_JoyStickArrayImage.enabled = false;
        if (canUseETCJoystick)
        {
            setCurrentBehaviorMode(BehaviorMode.Idel);
        }
    }
    public void InitGameObejct()
    {
        // The same first child that InitAnimation takes the Animation from, so the events are sent
        // to the object that plays the clips.
        m_OperatingObjectContent = transform.GetChild(0).gameObject;//子物体
    }



    public void InitAnimationEvent()//添加事件
    {
        if (m_OperatingObjectEvents != null && m_OperatingObjectEvents.Length > 0)
        {
            for (int i = 0; i < m_OperatingObjectEvents.Length; i++)
            {
                AddEvent(m_OperatingObjectEvents[i]);
            }
        }

    }
    public void AddEvent(OperatingObjectEvent ooe)
    {
        // The event calls the method named by eventName on the animated object and passes
        // m_OperatingObjectContent as its object parameter.
        AnimationEvent ae = new AnimationEvent();
        ae.functionName = (ooe.eventName).ToString();
        ae.objectReferenceParameter = (GameObject)m_OperatingObjectContent;
        ae.time = ooe.eventTime;
        AnimationEvent[] events = ooe.animationClip.events;
        for (int i = 0; i < events.Length; i++)
        {
            // If the clip already has an event with the same function and time, that event is
            // replaced and the array is written back, so starting again with the same clip does
            // not add a duplicate.
            if (events[i].functionName == ae.functionName && events[i].time == ae.time)
            {
                events[i] = ae;
                ooe.animationClip.events = events;
                return;
            }
        }
        ooe.animationClip.AddEvent(ae);
    }

    // Update is called once per frame
    /// <summary>
    ///  执行相应动作
    /// </summary>
    void Update()
    {
        if (canDetRaycastPoint)
        {
            InstantAuxiliaryPoint();//实例化辅助点
        }
        // When nothing has been placed, both ends are originalPoint, so the line has zero length.
        if (canDetLineRenderer)
        {
            m_LineRenderer.enabled = true;
            m_StartPos = originalPoint.position;
            m_EndPos = originalPoint.position;
            m_LineRenderer.SetPosition(0, m_StartPos);
            if (m_LinePointPositionList != null && m_LinePointPositionList.Count != 0)
            {
                m_EndPos = m_LinePointPositionList[m_LinePointPositionList.Count - 1];
            }
            m_LineRenderer.SetPosition(1, m_EndPos);
        }
        else if (!canDetLineRenderer)
        {
            m_LineRenderer.enabled = false;
        }
        // The rest of the frame runs only while a B clip is being watched.
        if (!startDetAniIsFinished)
        {
            return;
        }
        switch (m_BehaviorMode)
        {
            case BehaviorMode.Animation_B0://B行为1播放完成，则转变为Idel（静止）状态
                // Once the clip has stopped or reached normalizedTime 1, the object returns to
                // Idel and the joystick and BoxCollider disabled by SwitchBehavior come back.
                if (!IsAnimationPlaying(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B0).name))
                {
                    startDetAniIsFinished = false;
                    setCurrentBehaviorMode(BehaviorMode.Idel);
                    canUseETCJoystick = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    Debug.Log("==Animation_B0==");
                }
                break;
            case BehaviorMode.Animation_B1://B行为2播放完成，则转变为Idel（静止）状态
                if (!IsAnimationPlaying(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B1).name))
                {
                    startDetAniIsFinished = false;
                    setCurrentBehaviorMode(BehaviorMode.Idel);
                    canUseETCJoystick = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    Debug.Log("==Animation_B1==");
                }
                break;
            case BehaviorMode.Animation_B2://B行为3播放完成，则转变为Idel（静止）状态
                if (!IsAnimationPlaying(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B2).name))
                {
                    startDetAniIsFinished = false;
                    setCurrentBehaviorMode(BehaviorMode.Idel);
                    canUseETCJoystick = true;
                    this.GetComponent<BoxCollider>().enabled = true;
                    Debug.Log("==Animation_B2==");
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Uses the first ETCJoystick found in the scene. m_Buttons must hold at least three buttons: 0
    /// is A, 1 is B and 2 is Reset. The thumb's starting localPosition is stored as the arrow
    /// circle's centre.
    /// </summary>
    public void InitJoystickAndButtons()
    {
        m_ETCJoystick = FindObjectOfType<ETCJoystick>();
        m_ETCJoystick.onMove.AddListener(onMove);
        m_ETCJoystick.onMoveEnd.AddListener(onMoveEnd);

        m_Buttons[0].onClick.AddListener(() => { OnClickA(); });
        m_Buttons[1].onClick.AddListener(() => { OnClickB(); });
        m_Buttons[2].onClick.AddListener(() => { OnClickReset(); });
        //获取摇杆对应的小箭头的初始位置
        m_JoyStickThumbOriginalPoint = m_JoyStickThumb.localPosition;
        Debug.Log("m_JoyStickThumbOriginalPoint" + m_JoyStickThumbOriginalPoint);
    }

    public void ExitGame()
    {
        print("ExitGame");
        MDLog.Log("===ExitGame===");
        GameGlobal.m_gamecontrol.ResetParameterWhenBack();//退出行为数据采集活动程序
    }
    /// <summary>
    /// 初始化操作对象位置(延迟0.25秒调用)
    /// </summary>
    public void InitOperationObjectPosition()
    {
        // Invoke calls ResetPos by name 0.25 s after Start.
        this.Invoke("ResetPos", 0.25f);//延迟0.25秒
    }

    public void closeAssist()//关闭辅助点，辅助线
    {
        // Only the marker's MeshRenderer is hidden, so the raycast, placing and resetting still
        // work while the assist is off.
        isOpenAssist = !isOpenAssist;
        if (!isOpenAssist)
        {
            m_EyesImage.overrideSprite = m_EyesSprite[1];
        }
        else
        {
            m_EyesImage.overrideSprite = m_EyesSprite[0];
        }
        if (m_HitPointView != null)
        {
            m_HitPointView.GetComponent<MeshRenderer>().enabled = isOpenAssist;
        }
        if (m_LineRendererGameObject != null)
            m_LineRendererGameObject.SetActive(isOpenAssist);
    }

    //计算退出后物体的坐标位置
    public void ResetPos()
    {
        // Expects goT to be a child of goZ, as the end of this method leaves it. goZ is detached
        // and its pitch cleared, which drags goT to m_DistanceFromCamera ahead of the camera on
        // the horizontal. goT is then detached so its localPosition holds those coordinates.
        // Example: with a distance of 8 and a camera yaw of 90, the object lands 8 units along +x
        // from the camera.
        goT.transform.localPosition = new Vector3(0, 0, m_DistanceFromCamera);
        goZ.transform.SetParent(null);
        Debug.Log("====goZ.transform.position===" + goZ.transform.position);
        goZ.transform.eulerAngles = new Vector3(0, goZ.transform.eulerAngles.y, goZ.transform.eulerAngles.z);//方向复位
        goT.transform.SetParent(null);
        this.transform.localPosition = new Vector3(goT.transform.localPosition.x, m_planeHigh, goT.transform.localPosition.z);

        // Turning toward goZ and then keeping only the yaw leaves the object upright and facing
        // the camera.
        this.transform.LookAt(goZ.transform);
        this.transform.localEulerAngles = new Vector3(0, this.transform.localEulerAngles.y, 0);//方向复位
        // goZ and goT are put back under the camera so the next reset starts from the same layout.
        goZ.transform.SetParent(Camera.main.transform);
        goZ.transform.localPosition = Vector3.zero;
        goZ.transform.localEulerAngles = Vector3.zero;
        goT.transform.SetParent(goZ.transform);
        goT.transform.localPosition = new Vector3(0, 0, m_DistanceFromCamera);
        goZ.transform.localEulerAngles = Vector3.zero;
    }
    //初始化操作对象位置
    public void ResetOperationObjectPosition()
    {
        ResetPos();
    }
    /// <summary>
    /// 初始化动画代码
    /// </summary>
    public void InitAnimation()
    {
        // SwitchBehavior runs here with the starting mode (Idel by default), which needs the audio
        // sources from InitSound.
        m_Animation = transform.GetChild(0).GetComponent<Animation>();
        SwitchBehavior();
    }
    public void OnClickReset()//回复PathObject状态
    {

        // A reset happens only while the marker is on the plane and far enough away, and the
        // object is idle.
        if (canPutTriggerObejct && m_BehaviorMode.Equals(BehaviorMode.Idel))
        {
            ResetOperationObjectPosition();
        }
    }
    /// <summary>
    /// 当对象始终指向屏幕中心处点击按钮时
    /// </summary>
    public void OnClickA()
    {
        // Ignored by setCurrentBehaviorMode while moving, during a B mode or during A0 itself.
        setCurrentBehaviorMode(BehaviorMode.Animation_A0);
    }
    public void OnClickB()
    {
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            // The three cases differ only in the prefab index; the counter advances only when an
            // object is placed, so the prefabs cycle 0, 1, 2, 0.
            switch (ButtonBAnimation_Index % 3)
            {
                case 0:
                    if (canPutTriggerObejct)
                    {
                        InstantTriggerObject(0, m_HitPointView.transform.localPosition);
                        ButtonBAnimation_Index++;
                    }
                    break;
                case 1:
                    if (canPutTriggerObejct)
                    {
                        InstantTriggerObject(1, m_HitPointView.transform.localPosition);
                        ButtonBAnimation_Index++;
                    }
                    break;
                case 2:
                    if (canPutTriggerObejct)
                    {
                        InstantTriggerObject(2, m_HitPointView.transform.localPosition);
                        ButtonBAnimation_Index++;
                    }
                    break;
                default:
                    break;
            }
        }
    }
    ///选择行为模式
    public void setCurrentBehaviorMode(BehaviorMode behaviorMode)
    {
        // Only Animation_A0 requests are ever rejected. Every other request is applied, even one
        // for the current mode, so each onMove call runs SwitchBehavior for Move again.
        if ((m_BehaviorMode == BehaviorMode.Move && behaviorMode == BehaviorMode.Animation_A0)
           || (m_BehaviorMode == BehaviorMode.Animation_B0 && behaviorMode == BehaviorMode.Animation_A0)
           || (m_BehaviorMode == BehaviorMode.Animation_B1 && behaviorMode == BehaviorMode.Animation_A0)
           || (m_BehaviorMode == BehaviorMode.Animation_B2 && behaviorMode == BehaviorMode.Animation_A0)
           || (m_BehaviorMode == BehaviorMode.Animation_A0 && behaviorMode == BehaviorMode.Animation_A0)
            )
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
    /// <summary>
    /// 判断动画是否正在播放
    /// </summary>
    /// <param name="animationName"></param>
    /// <returns></returns>
    private bool IsAnimationPlaying(string animationName)
    {
        // Both tests use the same Animation component: the named clip must be playing and its
        // normalizedTime still below 1.
        return m_Animation.IsPlaying(animationName) && m_Animation.GetComponent<Animation>()[animationName].normalizedTime < 1;
    }
    /// <summary>
    /// 选择行为模式
    /// </summary>
    public void SwitchBehavior()
    {
        // Without an Animation or a clip table, no mode takes effect and an error is logged.
        if (m_Animation != null && m_CustomAnimationClips != null)
        {
            switch (m_BehaviorMode)
            {
                case BehaviorMode.Idel://道具处于静止状态
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Idel).name);
                    StopCoroutine("WaitForIntroduceAudioPlayOver");//停止Settings行为音频
                    StopSound(m_BehaviorAudio);
                    StopSound(m_IntroduceAudio);

                    StopParticalSysterm();
                    canResetModel = true;
                    canDetLineRenderer = true;
                    break;
                case BehaviorMode.Move://道具处于移动状态
                    StopCoroutine("WaitForIntroduceAudioPlayOver");//停止Settings行为音频
                    StopSound(m_IntroduceAudio);

                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Move).name);
                    // Entering Move ends any watch for a B clip, so Update no longer waits for
                    // that clip to finish.
                    startDetAniIsFinished = false;
                    canResetModel = false;
                    canDetLineRenderer = true;
                    break;

                case BehaviorMode.Animation_A0://A行为

                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_A0).name);
                    // The sound starts with no delay and no loop; the coroutine started next waits
                    // for the clip's length and then returns to Idel.
                    StartCoroutine(PlaySound(m_IntroduceAudio, SoundType.Introduce, false, 0));//播放Settings行为音频
                    StartCoroutine("WaitForIntroduceAudioPlayOver");//等待Settings行为音频播放完毕，执行完毕后，执行切换至Static
                    canResetModel = false;
                    canDetLineRenderer = false;
                    break;
                case BehaviorMode.Animation_B0://B行为1
                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B0).name);
                    // Each B mode locks the joystick, disables the BoxCollider and asks Update to
                    // watch for the clip's end.
                    canUseETCJoystick = false;
                    startDetAniIsFinished = true;
                    this.GetComponent<BoxCollider>().enabled = false;

                    canResetModel = false;

                    canDetLineRenderer = false;
                    break;
                case BehaviorMode.Animation_B1://B行为2

                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B1).name);
                    canUseETCJoystick = false;
                    startDetAniIsFinished = true;
                    this.GetComponent<BoxCollider>().enabled = false;
                    
                    canResetModel = false;
                    canDetLineRenderer = false;
                    break;
                case BehaviorMode.Animation_B2://B行为3

                    m_Animation.Play(GetAnimationClipByBehaviorMode(BehaviorMode.Animation_B2).name);
                    canUseETCJoystick = false;
                    startDetAniIsFinished = true;
                    this.GetComponent<BoxCollider>().enabled = false;
                    
                    canResetModel = false;

                    canDetLineRenderer = false;
                    break;
                default:
                    break;
            }
        }
        else
        {
            Debug.LogError("未指定Animation");
        }
    }



    /// <summary>
    /// 等待动画执行完毕后，才执行下一行代码
    /// </summary>
    /// <param name="objWithAnimation"></param>
    /// <param name="animationName"></param>
    /// <returns></returns>
    IEnumerator WaitForAnimationPlayOver(GameObject objWithAnimation, string animationName)
    {
        // Waits the clip's length in seconds; a calling coroutine has to yield on it to wait too.
        yield return new WaitForSeconds(objWithAnimation.GetComponent<Animation>()[animationName].length);
    }

    /// <summary>
    /// 等待音频播放完毕后，才执行下一行代码
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitForIntroduceAudioPlayOver()
    {
        Debug.Log("==== m_AudioClips[5].length====" + GetAudioClipBySoundType(SoundType.Introduce).length);
        // A 0.1 s margin past the clip: a 3.2 s Introduce clip returns the object to Idel after
        // 3.3 s.
        yield return new WaitForSeconds(GetAudioClipBySoundType(SoundType.Introduce).length + 0.1f);
        StopSound(m_BehaviorAudio);
        setCurrentBehaviorMode(BehaviorMode.Idel);
    }
    public IEnumerator PlaySound(AudioSource audioSource, SoundType soundType, bool isloop, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        // Stopping first lets a new clip replace whatever the source was playing.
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

    public void InstantTriggerObject(int index, Vector3 position)
    {
        // index comes from OnClickB as 0, 1 or 2, so TriggerObjects needs three entries. Adding
        // the position to the list makes it the line's new end point, and the prefab needs a
        // TriggerObjectControl_V1 to receive that same point.
        GameObject go = (GameObject)GameObject.Instantiate(TriggerObjects[index]);
        go.transform.SetParent(m_RootScene.transform);
        go.transform.localPosition = position;
        m_LinePointPositionList.Add(position);
        go.transform.GetComponent<TriggerObjectControl_V1>().m_LineEndPoint = position;
    }
    public void StopParticalSysterm()
    {
        // Only systems that are playing are stopped; this runs whenever the object becomes Idel.
        for (int i = 0; i < m_CustomParticleSystem.Length; i++)
        {
            if (m_CustomParticleSystem[i].particalSysterm.isPlaying)
            {
                m_CustomParticleSystem[i].particalSysterm.Stop();
                Debug.Log("====event=i ==StopParticalSysterm==");
            }
        }
    }
    public AnimationClip GetAnimationClipByBehaviorMode(BehaviorMode behaviorMode)
    {
        // Returns null when no entry has the mode.
        AnimationClip ac = null;
        for (int i = 0; i < m_CustomAnimationClips.Length; i++)
        {
            if (behaviorMode.Equals(m_CustomAnimationClips[i].behaviorMode))
            {
                ac = m_CustomAnimationClips[i].animationClip;
                break;
            }
        }
        return ac;
    }
    public AudioClip GetAudioClipBySoundType(SoundType soundType)
    {
        // Returns null when no entry has the sound type.
        AudioClip ac = null;
        for (int i = 0; i < m_CustomAudioClips.Length; i++)
        {
            if (soundType.Equals(m_CustomAudioClips[i].soundType))
            {
                ac = m_CustomAudioClips[i].audioClip;
                break;
            }
        }
        return ac;
    }
}
