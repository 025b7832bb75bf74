/*
 * Turns one-finger drags, pinches and two-finger drags on a model into rotation, scaling and
 * movement. The rotation rule depends on the device's tilt, whether a gyroscope is usable, and the
 * mode chosen through switchGestureMode. The FingerGestures handlers registered in OnEnable either
 * update shared state (deltaRotateVec, idealScaleValue, dragValue) or rotate the transform
 * directly. Apply runs once in Start and then every LateUpdate: it reads the accelerometer to set
 * LandscapeLeft and LandscapeRight, eases rotation and scale toward their targets, and applies
 * drag offsets. Several rotation paths briefly parent the model to the main camera and reuse
 * m_ARObj's local rotation as a scratch value. Every fifth frame, Update shows or hides eight edge
 * sprites according to where the model sits in the camera's viewport.
 */
using System;
using UnityEngine;



[RequireComponent(typeof(CheckModelForCameraView))]
public class GestureControlForARGyro : MonoBehaviour {

    /// <summary>
    /// Gate checked in OnFingerDragBegin. switchGestureMode sets it per mode, a two-finger drag
    /// clears it while dragging, and OnTwoFingerDragEnd sets it back to true.
    /// </summary>
    public bool canRotate = true;
    /// <summary>
    /// Gate checked in OnPinchBegin; OnTwoFingerDragEnd always sets it back to true.
    /// </summary>
    public bool canZoom = true;
    public bool canDrag = true;

    /// <summary>
    /// Degrees of rotation per pixel of finger movement in the drag handlers: a 20 pixel swipe
    /// gives 20 * 0.15 = 3 degrees.
    /// </summary>
    public float rotateSensitivity = 0.15f;
    /// <summary>
    /// Used two ways. In Apply it is the Lerp rate for the AR modes: Time.deltaTime * 8 is about
    /// 0.13 of the remaining angle per frame at 60 fps. In the touch-only branch of
    /// OnFingerDragMove it is degrees per pixel per second.
    /// </summary>
    public float rotateSpeed = 8f;
    //控制模式对模型有无影响
    //模式2，全程陀螺仪，可上下旋转
    //模式1，模拟AR效果有陀螺仪，不可上下旋转
    //模式3，纯触摸演示，只能横向旋转
    //模式4，模拟AR纯触摸演示，只能横向旋转
    Quaternion correctQuat;
    /// <summary>
    /// True between an accepted drag begin and its end. OnFingerDragMove does nothing without it,
    /// and Apply eases toward the AR target only while it is set.
    /// </summary>
    bool isRotating;
    bool isDraging;
    /// <summary>
    /// Euler offset in degrees that Apply places between the camera rotation and correctQuat in the
    /// AR modes. AR drag moves add to it; drag begin and switchGestureMode reset it. The Gyrol2
    /// path also overwrites it as a scratch copy of the local angles.
    /// </summary>
    Vector3 deltaRotateVec = Vector3.zero;

    /// <summary>
    /// Change of the zoom ratio per unit of pinch delta: a pinch delta of 100 raises the target
    /// ratio by 0.5.
    /// </summary>
    public float zoomSensitivity = 0.005f;
    /// <summary>
    /// Lerp rate for easing scaleValue toward idealScaleValue in Apply.
    /// </summary>
    public float zoomSpeed = 8f;
    public bool clampScale = true;
    /// <summary>
    /// The limits are ratios of the scale captured in Init, not absolute sizes. With an initial
    /// scale of 2, the limits 0.5 and 3 allow local scales from 1 to 6.
    /// </summary>
    public float minScaleValue = 0.5f;
    public float maxScaleValue = 3f;
    /// <summary>
    /// Local scale read in Init. Every zoom ratio multiplies this value, so the model's starting
    /// size is the 1.0 reference.
    /// </summary>
    Vector3 initialScaleValue;
    /// <summary>
    /// Current eased zoom ratio, moved toward idealScaleValue by Apply while isZooming is set.
    /// </summary>
    float scaleValue = 1f;
    bool isZooming;
    float idealScaleValue = 1f;

    public float dragSensitivity = 0.5f;
    public float dragSpeed = 8f;
   
    /// <summary>
    /// Latest and last-applied two-finger positions in pixels; Apply moves the model by the world
    /// distance between them.
    /// </summary>
    Vector2 dragValue = Vector2.one;
    Vector2 prevValue = Vector2.one;

    /// <summary>
    /// After any switchGestureMode call, at most one of these four flags is true. They choose the
    /// branch in OnFingerDragBegin and OnFingerDragMove. isGestureControlForAR and
    /// isGestureControlForAR1 also enable the eased camera-relative target in Apply.
    /// </summary>
    public bool isGestureControlForARGyrol1;
    public bool isGestureControlForARGyrol2;
    
    public bool isGestureControlForAR;
    public bool isGestureControlForAR1;
    /// <summary>
    /// Rewritten on every Apply from the accelerometer's x value. The two are never both true, and
    /// both are false when the gyroscope is absent or reported unusable by jugeGyro.
    /// </summary>
    public bool LandscapeLeft = false;
    public bool LandscapeRight = false;
    /// <summary>
    /// Read only by the gyroscope branch of OnFingerDragMove in the AR modes, where it sends the
    /// swipe to the y offset instead of z; switchGestureMode always clears it.
    /// </summary>
    public bool isNormalToFourDMode;
    /// <summary>
    /// Set from SystemInfo in Awake, then replaced in Init by the value on the camera's
    /// GyroGameUpdate. When false, Apply clears both landscape flags, so OnFingerDragMove falls
    /// through to its touch-only branch.
    /// </summary>
    public bool gyroBool;
    /// <summary>
    /// Swipe angles in degrees. RestRotValue zeroes them before most uses, so in those paths they
    /// hold only the current frame's increment, not a running total.
    /// </summary>
    float deltaY;
    float deltaX;
    /// <summary>
    /// Pitch and roll captured at drag begin and held fixed while the Gyrol paths change only yaw.
    /// </summary>
    float angleX;
    float angleZ;

    /// <summary>
    /// Source of the gyroscope flag copied in Init; it is taken from Camera.main in Awake.
    /// </summary>
    GyroGameUpdate m_gyrogameupdate;
    Gyroscope gyro;
    /// <summary>
    /// Starts true and becomes false for good if the single probe in jugeGyro sees a zero or
    /// identity attitude.
    /// </summary>
    bool canGetGyro = true;
    /// <summary>
    /// Call counter for jugeGyro; only the call that finds it at 0 probes the gyroscope.
    /// </summary>
    int time;
    //eulerAngle角度、、
    //向左的lanndscape正值。
    //vector3.left正值

    #region 四维
    public static UISprite m_SphereLeft;
    /// <summary>
    /// These fields are static, so every instance shares the same eight edge sprites, and each
    /// instance's Awake overwrites them with the objects found by name.
    /// </summary>
    public static UISprite m_SphereRight;
    public static UISprite m_SphereTop;
    public static UISprite m_SphereBottom;
    public static UISprite m_SphereTop_Right;
    public static UISprite m_SphereTop_Left;
    public static UISprite m_SphereBottom_Right;
    public static UISprite m_SphereBottom_Left;
    /// <summary>
    /// Viewport point from the last Update check. On-screen x and y lie in 0..1; values outside
    /// that range mean the point is off that edge.
    /// </summary>
    Vector3 temp;
    Vector3 forward;

    GameObject ModelNode;

     /// <summary>
     /// Found by name in Start. Drag paths overwrite its local rotation with the current swipe
     /// increment and read it back as a rotation value, so the object keeps the last increment
     /// afterwards.
     /// </summary>
     public GameObject m_ARObj;

    /// <summary>
    /// Rotation snapshot that the world-yaw paths of OnFingerDragMove rotate from; RestRotValue
    /// refreshes it before each increment.
    /// </summary>
    Quaternion TrsBackRot;
    //被创建时机的四个象限
    public BornLandSpace m_BornLandSpace;
    public bool FirstLoadModel;

     /// <summary>
     /// Init needs m_gyrogameupdate from Awake and must run before Apply, because Apply's gyroscope
     /// test reads the gyroBool that Init copies. The first Apply also sets the landscape flags
     /// and, when gyroBool is set, makes the one jugeGyro probe before any touch arrives.
     /// </summary>
     void Start()
    {
        FirstLoadModel = true;
        m_ARObj = GameObject.Find("m_ARCamera").gameObject;
        TrsBackRot = transform.rotation;
        Init();
        Apply();

        JudgeInitialLandSpace();
    }

    /// <summary>
    /// When set, Apply swaps the y and z parts of the world drag offset, so vertical finger
    /// movement pushes the model along z instead of y.
    /// </summary>
    public bool isNoGyroMove;
    /// <summary>
    /// Object moved by super-4D two-finger drags; Init sets it to this transform.
    /// </summary>
    public Transform MoveObj;


    /// <summary>
    /// Camera whose yaw orients ParentObj at the start of a super-4D drag. Init finds it by name
    /// when none is assigned.
    /// </summary>
    public Camera ShowCamera;
    public GameObject ZeroObj;
    float ScreenW, ScreenH;

    /// <summary>
    /// Temporary pivot for super-4D drags. It is placed at the model and turned to the camera's
    /// yaw, so the model's local x and z follow the camera's horizontal axes.
    /// </summary>
    public GameObject ParentObj;
    Vector3 lastMoveCubepos;
    /// <summary>
    /// MoveObj's local position under ParentObj at drag start. Super-4D drag moves offset from this
    /// fixed origin rather than from the previous frame.
    /// </summary>
    Vector3 lastMoveWorldCubepos;


    /// <summary>
    /// Classifies the tilt once from the accelerometer's x value, using the same ±0.2 thresholds as
    /// Apply. For example, x = -0.5 gives CrossLeft and 0.5 gives CrossRight. Anything between -0.2
    /// and 0.2, or beyond ±1, gives Vertical.
    /// </summary>
    public void JudgeInitialLandSpace()
    {
        float x = Input.acceleration.x;
        float y = Input.acceleration.y;
        float z = Input.acceleration.z;
        if (x >= -1 && x <= -0.2f)
        {
            m_BornLandSpace = BornLandSpace.CrossLeft;
        }
        else if (x <= 1 && x >= 0.2f)
        {
            m_BornLandSpace = BornLandSpace.CrossRight;
        }
        else
        {
            m_BornLandSpace = BornLandSpace.Vertical;
        }

        MDLog.Log("M_BornLandSPace!!!!!!!" + m_BornLandSpace);
    }
    /// <summary>
    /// Every lookup here is by object name. If a named object is missing, GameObject.Find returns
    /// null and the chained GetComponent throws before Start runs.
    /// </summary>
    void Awake() {
        gameObject.AddComponent<CheckModelForCameraView>();
        // Camera.main must carry GyroGameUpdate, because Init reads its gyroBool.
        m_gyrogameupdate =Camera.main.GetComponent<GyroGameUpdate>();
        gyroBool = SystemInfo.supportsGyroscope;
        m_SphereLeft = GameObject.Find("SphereLeft").GetComponent<UISprite>();
        m_SphereRight = GameObject.Find("SphereRight").GetComponent<UISprite>();
        m_SphereTop = GameObject.Find("SphereTop").GetComponent<UISprite>();
        m_SphereBottom = GameObject.Find("SphereBottom").GetComponent<UISprite>();
        m_SphereTop_Right = GameObject.Find("SphereTop_Right").GetComponent<UISprite>();
        m_SphereTop_Left = GameObject.Find("SphereTop_Left").GetComponent<UISprite>();
        m_SphereBottom_Right = GameObject.Find("SphereBottom_Right").GetComponent<UISprite>();
        m_SphereBottom_Left = GameObject.Find("SphereBottom_Left").GetComponent<UISprite>();
        ModelNode = GameObject.Find("ModelNode");
    }
    /// <summary>
    /// Clears both swipe angles and snapshots the given rotation, so the next step is computed from
    /// where the model is now. OnFingerDragMove calls it with this transform before most rotation
    /// increments.
    /// </summary>
    public void RestRotValue(Transform Item)
    {
        deltaY = 0;
        deltaX = 0;
        TrsBackRot = Item.transform.rotation;

    }
    int Framenum = 0;
    void Update()
    {
        // The sprites are refreshed only on frames whose count is a multiple of 5, so they can lag
        // the model by up to four frames.
        if (Time.frameCount % 5 == 0)
        {
            // This branch needs super-4D mode and no two-finger drag; during such a drag the else
            // branch runs instead. It uses ModelNode's world position and wider bands: left of
            // -0.6, right of 1.5, above 1 and below -1.
            if (GameGlobal.m_gamecontrol.isSuperFourD && !isDraging)
            {
                temp = Camera.main.WorldToViewportPoint(ModelNode.transform.position);
                forward = Camera.main.transform.TransformDirection(Vector3.forward);
                Vector3 toOther = this.transform.position - Camera.main.transform.position;
                // For example, temp = (-0.7, 0.5) enables only the left sprite, and (1.6, 1.2)
                // only the top-right one. Because the side bands use -0.8 while the corner bands
                // use -0.6, a point with x between -0.8 and -0.6 and y above 1 enables both the
                // top and top-left sprites.
                m_SphereLeft.enabled = (temp.x < -0.6f && temp.y <= 1 && temp.y >= -1) ? true : false;
                m_SphereRight.enabled = (temp.x > 1.5 && temp.y <= 1 && temp.y >= -1) ? true : false;
                m_SphereTop.enabled = ((temp.y > 1 && temp.x < 1.5 && temp.x > -0.8f)) ? true : false;
                m_SphereBottom.enabled = (temp.y < -1 && temp.x < 1.5 && temp.x > -0.8f) ? true : false;
                m_SphereTop_Right.enabled = (temp.x > 1.5 && temp.y > 1) ? true : false;
                m_SphereTop_Left.enabled = (temp.x < -0.6f && temp.y > 1) ? true : false;
                m_SphereBottom_Right.enabled = (temp.y < -1 && temp.x > 1.5) ? true : false;
                m_SphereBottom_Left.enabled = (temp.y < -1 && temp.x < -0.6f) ? true : false;

            }
            else
            {
                // Here the viewport point comes from this transform's localPosition. The sprites
                // change only when the object is in front of the camera, meaning a positive dot
                // product of the camera's forward with the direction to the object. Behind the
                // camera, they keep their last state.
                temp = Camera.main.WorldToViewportPoint(this.transform.localPosition);
                forward = Camera.main.transform.TransformDirection(Vector3.forward);
                Vector3 toOther = this.transform.position - Camera.main.transform.position;
                if (Vector3.Dot(forward, toOther.normalized) > 0)
                {
                    // The bands lie a quarter screen beyond each edge. temp = (-0.3, 0.5) enables
                    // only the left sprite, (1.3, 1.3) only the top-right one, and any point with
                    // x and y inside -0.25..1.25 enables none. An x above 5, or DIY mode with
                    // canMove true, leaves the sprites untouched.
                    if (temp.x <= 5 && GameGlobal.canMove && GameGlobal.m_gamecontrol.dreamBookMode != DreamBookModes.DIY)
                    {
                        m_SphereLeft.enabled = (temp.x < -0.25f && temp.y <= 1.25f && temp.y >= -0.25f) ? true : false;
                        m_SphereRight.enabled = (temp.x > 1.25f && temp.y <= 1.25f && temp.y >= -0.25f) ? true : false;
                        m_SphereTop.enabled = ((temp.y > 1.25f && temp.x <= 1.25f && temp.x >= -0.25f)) ? true : false;
                        m_SphereBottom.enabled = (temp.y < -0.25f && temp.x <= 1.25f && temp.x >= -0.25f) ? true : false;
                        m_SphereTop_Right.enabled = (temp.y > 1.25f && temp.x > 1.25f) ? true : false;
                        m_SphereTop_Left.enabled = (temp.y > 1.25f && temp.x < -0.25f) ? true : false;
                        m_SphereBottom_Right.enabled = (temp.y < -0.25f && temp.x > 1.25f) ? true : false;
                        m_SphereBottom_Left.enabled = (temp.y < -0.25f && temp.x < -0.25f) ? true : false;
                    }
                    else if (temp.x <= 5 && !GameGlobal.canMove)
                    {
                        // With movement disabled, all eight sprites are hidden.
                        m_SphereLeft.enabled = false;
                        m_SphereRight.enabled = false;
                        m_SphereTop.enabled = false;
                        m_SphereBottom.enabled = false;
                        m_SphereTop_Right.enabled = false;
                        m_SphereTop_Left.enabled = false;
                        m_SphereBottom_Right.enabled = false;
                        m_SphereBottom_Left.enabled = false;
                    }
                }
            }

        }
    }
    #endregion

    /// <summary>
    /// Because it runs after every Update of the frame, Apply sees state written during Update,
    /// such as a camera rotated there.
    /// </summary>
    void LateUpdate() {
        Apply();
    }

    void Init() {
        gyroBool = m_gyrogameupdate.gyroBool;
        // Quaternion.Euler(localEulerAngles) equals the local rotation, so the camera rotation
        // times correctQuat gives back the starting local rotation. Apply relies on this to hold
        // the model fixed relative to the camera, plus deltaRotateVec.
        correctQuat = Quaternion.Inverse(Camera.main.transform.rotation) * Quaternion.Euler(transform.localEulerAngles);
        isRotating = false;
        deltaRotateVec = transform.eulerAngles;

        isZooming = false;
        // Captured once here; zoom ratios in OnPinchBegin and Apply are measured against this
        // value.
        initialScaleValue = transform.localScale;
        deltaY = 0;

        MoveObj = this.transform;

        ScreenW = Screen.width;
        ScreenH = Screen.height;

        // When nothing was assigned in the inspector, an empty object is created and placed at the
        // world origin.
        if (ZeroObj == null)
        {
            ZeroObj = new GameObject();     
        }
        ZeroObj.transform.position = Vector3.zero;
        // The drag pivot must exist before OnTwoFingerDragBegin uses it, so an empty one is
        // created when none is assigned.
        if (ParentObj == null)
        {
            ParentObj = new GameObject();  
        }
        if (ShowCamera == null)
        {
            ShowCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        }
    }

    /// <summary>
    /// FingerGestures events are reached through the class, so every handler added here needs the
    /// matching removal in OnDisable. Otherwise a disabled component would still receive gestures.
    /// </summary>
    void OnEnable() {
        FingerGestures.OnFingerDragBegin += OnFingerDragBegin;
        FingerGestures.OnFingerDragMove += OnFingerDragMove;
        FingerGestures.OnFingerDragEnd += OnFingerDragEnd;
        FingerGestures.OnFingerTap += OnFingerTap;
        FingerGestures.OnPinchMove += OnPinchMove;
        FingerGestures.OnPinchBegin += OnPinchBegin;
        FingerGestures.OnPinchEnd += OnPinchEnd;
        FingerGestures.OnRotationBegin += OnRotationBegin;
        FingerGestures.OnRotationMove += OnRotationMove;
        FingerGestures.OnRotationEnd += OnRotationEnd;
        FingerGestures.OnFingerLongPress += OnFingerLongPress;
        FingerGestures.OnTwoFingerDragBegin += OnTwoFingerDragBegin;
        FingerGestures.OnTwoFingerDragMove += OnTwoFingerDragMove;
        FingerGestures.OnTwoFingerDragEnd+=OnTwoFingerDragEnd;
    }

    void OnDisable() {
        FingerGestures.OnFingerDragBegin -= OnFingerDragBegin;
        FingerGestures.OnFingerDragMove -= OnFingerDragMove;
        FingerGestures.OnFingerDragEnd -= OnFingerDragEnd;
        FingerGestures.OnFingerTap -= OnFingerTap;
        FingerGestures.OnPinchMove -= OnPinchMove;
        FingerGestures.OnPinchBegin -= OnPinchBegin;
        FingerGestures.OnPinchEnd -= OnPinchEnd;
        FingerGestures.OnRotationBegin -= OnRotationBegin;
        FingerGestures.OnRotationMove -= OnRotationMove;
        FingerGestures.OnRotationEnd -= OnRotationEnd;
        FingerGestures.OnFingerLongPress -= OnFingerLongPress;
        FingerGestures.OnTwoFingerDragBegin -= OnTwoFingerDragBegin;
        FingerGestures.OnTwoFingerDragMove -= OnTwoFingerDragMove;
        FingerGestures.OnTwoFingerDragEnd -= OnTwoFingerDragEnd;
        // Only the left sprite is null-checked; Awake assigns all eight together.
        if (m_SphereLeft != null)
        {
            m_SphereLeft.enabled = false;
            m_SphereRight.enabled = false;
            m_SphereTop.enabled = false;
            m_SphereBottom.enabled = false;
            m_SphereTop_Right.enabled = false;
            m_SphereTop_Left.enabled = false;
            m_SphereBottom_Right.enabled = false;
            m_SphereBottom_Left.enabled = false;
        }
    }

    /// <summary>
    /// Rotation starts only when allowed, outside super-4D mode and not during a pinch. It then
    /// captures the reference angles the active mode uses.
    /// </summary>
    void OnFingerDragBegin(int fingerIndex, Vector2 fingerPos, Vector2 startPos) {

        if (canRotate&&!GameGlobal.m_gamecontrol.isSuperFourD && !isZooming)
        {
            isRotating = true;
            if (isGestureControlForARGyrol2)//half
            {
                // Keeps the current local pitch and roll; moves then change only local yaw.
                angleX = transform.localEulerAngles.x;
                angleZ = transform.localEulerAngles.z;
            }
            else if (isGestureControlForAR)//gyro
            {
                // Re-bases correctQuat on the current camera and model and clears the offset.
                // Apply's target therefore starts equal to the model's present rotation, and the
                // swipe only adds to it.
                correctQuat = Quaternion.Inverse(Camera.main.transform.rotation) * Quaternion.Euler(transform.localEulerAngles);
                deltaRotateVec = Vector3.zero;
            }
            else if (isGestureControlForAR1)
            {
            }
            else
            {                //no gyro
                // Captures world pitch and roll. This branch also serves the Gyrol1 flag, whose
                // move path writes world euler angles built from these values.
                angleX = transform.eulerAngles.x;
                angleZ = transform.eulerAngles.z;
            }
        }
    }

    /// <summary>
    /// The rotation rule comes from the flags Apply set, tested in this order: landscape-left,
    /// landscape-right, gyroscope present, touch only. Within each, the larger swipe component
    /// decides whether the swipe counts as vertical or horizontal.
    /// </summary>
    void OnFingerDragMove(int fingerIndex, Vector2 fingerPos, Vector2 delta) {
        if (isRotating&&!GameGlobal.m_gamecontrol.isSuperFourD)
        {
            #region left
            if (LandscapeLeft)
            {
                if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
                {
                    if (isGestureControlForAR || isGestureControlForAR1)
                    {
                        // The AR modes only accumulate here; Apply eases toward the result each
                        // frame. A 10 pixel swipe adds -1.5 degrees of z.
                        deltaRotateVec += new Vector3(0, 0, -delta.y * rotateSensitivity);
                    }
                    else if (isGestureControlForARGyrol1)
                    {
                        deltaRotateVec += new Vector3(-delta.y * rotateSensitivity, 0, 0);
                        // Subtracting a negated value adds: a 10 pixel swipe raises yaw by 1.5
                        // degrees. The yaw is wrapped into 0..360 and written as world angles with
                        // the captured pitch and roll.
                        deltaY -= -delta.y * rotateSensitivity;
                        deltaY = ClampAngle(deltaY);
                        transform.eulerAngles = new Vector3(angleX, deltaY, angleZ);
                    }
                    else if (isGestureControlForARGyrol2)
                    {
                        // Reads the current local yaw each time instead of accumulating, so the
                        // new yaw is the present one plus delta.y * sensitivity.
                        deltaRotateVec = transform.localEulerAngles;
                        deltaY = deltaRotateVec.y - -delta.y * rotateSensitivity;
                        deltaY = ClampAngle(deltaY);
                        transform.localEulerAngles = new Vector3(angleX, deltaY, angleZ);
                    }
                    else//旋转面太多，分为Z轴划分
                    {
                        Debug.Log("LandscapeLeft");
                        // RestRotValue zeroes deltaX first, so deltaX holds only this frame's
                        // step. A 10 pixel swipe gives 1.5, and -10 gives 358.5 after ClampAngle.
                        // Every case of the switch below then gives m_ARObj a yaw of minus that
                        // step.
                        RestRotValue(this.transform);
                        m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        deltaX += delta.y * rotateSensitivity;
                        deltaX = ClampAngle(deltaX);
                        Quaternion TempQt = m_ARObj.transform.localRotation;
                        switch (m_BornLandSpace)
                        {
                            case BornLandSpace.CrossLeft:
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                Debug.Log("------CrossLeft" + m_BornLandSpace);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaX, 0));
                                break;
                            case BornLandSpace.CrossRight:
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                Debug.Log("------CrossRight" + m_BornLandSpace);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaX, 0));
                                break;
                            default:
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaX, 0));
                                Debug.Log("------Verital" + m_BornLandSpace);
                                break;
                        }
                        // The inverse of a yaw of minus the step, applied on the left of the
                        // snapshot, turns the model about the world y axis by the step: +1.5
                        // degrees for the 10 pixel swipe above.
                        transform.rotation = Quaternion.Inverse(m_ARObj.transform.localRotation) * TrsBackRot;
                        Debug.Log(transform.localRotation);
                    }
                }
                else
                {
                    // Swipes with equal components, including a zero delta, are dropped;
                    // horizontal rotation here also needs isUpDownRotate.
                    if (Mathf.Abs(delta.y) == Mathf.Abs(delta.x))
                        return;
                    if (!GameGlobal.m_gamecontrol.isUpDownRotate)
                    {
                        return;
                    }
                    // Parenting to the camera keeps the world pose, so the product below applies
                    // the yaw in the camera's frame. The turn is about the camera's local y axis,
                    // not the world's. Unparenting afterwards, again keeping the world pose,
                    // leaves the model in place but turned: a 10 pixel swipe turns it -1.5
                    // degrees.
                    RestRotValue(this.transform);
                    deltaY += delta.x * rotateSensitivity;
                    deltaY = ClampAngle(deltaY);
                    Quaternion TempQt = m_ARObj.transform.localRotation;
                    switch (m_BornLandSpace)
                    {
                        case BornLandSpace.CrossLeft:
                            gameObject.transform.SetParent(Camera.main.transform);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaY, 0));
                            break;
                        case BornLandSpace.CrossRight:
                            gameObject.transform.SetParent(Camera.main.transform);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaY, 0));
                            break;
                        default:
                            gameObject.transform.SetParent(Camera.main.transform);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaY, 0));
                            Debug.Log("------Verital" + m_BornLandSpace);
                            break;
                    }
                    transform.localRotation = m_ARObj.transform.localRotation * transform.localRotation;
                    gameObject.transform.SetParent(null);
                }
            }
            #endregion
            #region Right Draging
            else if (LandscapeRight)
            {
                // Follows the landscape-left rules, but reverses the sign of delta.y in the AR,
                // Gyrol and default vertical paths. The horizontal path keeps the same sign.
                if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
                {
                    if (isGestureControlForAR || isGestureControlForAR1)
                    {
                        deltaRotateVec += new Vector3(0, 0, delta.y * rotateSensitivity);
                    }
                    else if (isGestureControlForARGyrol1)
                    {
                        deltaRotateVec += new Vector3(delta.y * rotateSensitivity, 0, 0);
                        deltaY -= delta.y * rotateSensitivity;
                        deltaY = ClampAngle(deltaY);
                        transform.eulerAngles = new Vector3(angleX, deltaY, angleZ);
                    }
                    else if (isGestureControlForARGyrol2)
                    {
                        deltaRotateVec = transform.localEulerAngles;
                        deltaY = deltaRotateVec.y - delta.y * rotateSensitivity;
                        deltaY = ClampAngle(deltaY);
                        transform.localEulerAngles = new Vector3(angleX, deltaY, angleZ);
                    }
                    else
                    {
                        Debug.Log("LandscapeRight");
                        RestRotValue(this.transform);
                        m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        deltaX += delta.y * rotateSensitivity;
                        deltaX = ClampAngle(deltaX);
                        Quaternion TempQt = m_ARObj.transform.localRotation;
                        switch (m_BornLandSpace)
                        {
                            case BornLandSpace.CrossLeft:
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, deltaX, 0));
                                break;
                            case BornLandSpace.CrossRight:
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, deltaX, 0));
                                break;
                            default:
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, deltaX, 0));

                                break;
                        }
                        // Here m_ARObj is yawed by plus the step, so the model turns about world y
                        // by minus the step. A 10 pixel swipe turns it -1.5 degrees, opposite to
                        // the landscape-left result.
                        transform.rotation = Quaternion.Inverse(m_ARObj.transform.localRotation) * TrsBackRot;
                        Debug.Log(transform.localRotation);
                    }
                }
                else
                {
                    if (Mathf.Abs(delta.y) == Mathf.Abs(delta.x))
                        return;
                    if (!GameGlobal.m_gamecontrol.isUpDownRotate)
                    {
                        return;
                    }
                    RestRotValue(this.transform);
                    m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    deltaY += delta.x * rotateSensitivity;
                    deltaY = ClampAngle(deltaY);
                    Quaternion TempQt = m_ARObj.transform.localRotation;
                    switch (m_BornLandSpace)
                    {
                        case BornLandSpace.CrossLeft:
                            gameObject.transform.SetParent(Camera.main.transform);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaY, 0));
                            break;
                        case BornLandSpace.CrossRight:
                            gameObject.transform.SetParent(Camera.main.transform);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaY, 0));
                            break;
                        default:
                            gameObject.transform.SetParent(Camera.main.transform);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, (-1) * deltaY, 0));
                            break;
                    }
                    // Same camera-frame composition as the landscape-left horizontal path; the
                    // model is unparented again right after.
                    transform.localRotation = m_ARObj.transform.localRotation * transform.localRotation;
                    gameObject.transform.SetParent(null);
                }
            }
            #endregion
            #region HorizontalMode
            else if (gyroBool)//有陀螺仪的情况
            {
                #region 陀螺仪初始化状态
                // A mostly vertical swipe counts as vertical only when isUpDownRotate is set.
                // Otherwise it drops to the horizontal branch below and turns the model by its x
                // component.
                if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x) && GameGlobal.m_gamecontrol.isUpDownRotate)
                {
                    if (isGestureControlForAR || isGestureControlForAR1)
                    {
                        if (isNormalToFourDMode)
                        {
                            // With isNormalToFourDMode, the offset goes to y with delta.x's sign
                            // flipped; otherwise it goes to z.
                            deltaRotateVec += new Vector3(0, -delta.x * rotateSensitivity, 0);
                        }
                        else
                        {
                            deltaRotateVec += new Vector3(0, 0, delta.x * rotateSensitivity);
                        }
                    }
                    else if (isGestureControlForARGyrol1)
                    {
                        deltaRotateVec += new Vector3(delta.x * rotateSensitivity, 0, 0);
                        deltaY -= delta.x * rotateSensitivity;
                        deltaY = ClampAngle(deltaY);
                        transform.eulerAngles = new Vector3(angleX, deltaY, angleZ);
                    }
                    else if (isGestureControlForARGyrol2)
                    {
                        deltaRotateVec = transform.localEulerAngles;
                        deltaY = deltaRotateVec.y - delta.x * rotateSensitivity;
                        deltaY = ClampAngle(deltaY);
                        transform.localEulerAngles = new Vector3(angleX, deltaY, angleZ);
                    }
                    else//旋转面太多，分为Z轴划分
                    {
                        // Pitch step from delta.y, applied about the camera's local x axis by the
                        // same parent, multiply and unparent sequence as the landscape paths. A 10
                        // pixel swipe pitches 1.5 degrees.
                        RestRotValue(this.transform);
                        deltaX += delta.y * rotateSensitivity;
                        deltaX = ClampAngle(deltaX);
                        Quaternion TempQt = m_ARObj.transform.localRotation;
                        switch (m_BornLandSpace)
                        {
                            case BornLandSpace.CrossLeft:
                                gameObject.transform.SetParent(Camera.main.transform);
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(deltaX, 0, 0));

                                break;
                            case BornLandSpace.CrossRight:
                                gameObject.transform.SetParent(Camera.main.transform);
                                m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(deltaX, 0, 0));

                                break;
                            default:
                                gameObject.transform.SetParent(Camera.main.transform);
                                m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(deltaX, 0, 0));
                                MDLog.Log("CameraRot------------------" + Camera.main.transform.eulerAngles);
                                Debug.Log("=deltaX=" + deltaX);
                                break;
                        }
                        transform.localRotation = m_ARObj.transform.localRotation * transform.localRotation;
                        Debug.Log("transform.localRotation------------------" + transform.localRotation);
                        transform.SetParent(null);
                    }
                }
                #endregion
                else
                {
                    if ((Mathf.Abs(delta.y) == Mathf.Abs(delta.x)))
                        return;
                    // Same world-yaw step as the landscape-left default path but with positive
                    // yaw, and reached by every mode flag. A 10 pixel swipe gives deltaY 1.5 and
                    // m_ARObj yaw 1.5, turning the model -1.5 degrees about world y.
                    RestRotValue(this.transform);
                    deltaY += delta.x * rotateSensitivity;
                    deltaY = ClampAngle(deltaY);
                    Quaternion TempQt = m_ARObj.transform.localRotation;
                    switch (m_BornLandSpace)
                    {
                        case BornLandSpace.CrossLeft:
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, deltaY, 0));
                            break;
                        case BornLandSpace.CrossRight:
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, deltaY, 0));
                            break;
                        default:
                            Debug.Log("CameraVector" + Camera.main.transform.rotation);
                            m_ARObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            m_ARObj.transform.localRotation = Quaternion.Euler(new Vector3(0, deltaY, 0));
                            break;
                    }

                    Debug.Log("<color=red>" + m_ARObj.transform.localRotation + "</color>");
                    transform.rotation = Quaternion.Inverse(m_ARObj.transform.localRotation) * TrsBackRot;                 
                }
            }
            #endregion
            else
            {
                // Without a gyroscope, the model turns about its own position: about world -z by
                // delta.x, then about world x by delta.y if isUpDownRotate is set. Both are scaled
                // by frame time, so a 20 pixel move at 60 fps with rotateSpeed 8 is about 2.7
                // degrees.
                transform.RotateAround(this.transform.position, Vector3.back, delta.x * Time.deltaTime * rotateSpeed);
                if (GameGlobal.m_gamecontrol.isUpDownRotate)
                {
                    transform.RotateAround(this.transform.position, Vector3.right, delta.y * Time.deltaTime * rotateSpeed);
                }
            }
        }
    }
    /// <summary>
    /// Ending the drag also stops Apply's easing toward the AR target, leaving the model wherever
    /// the ease had reached.
    /// </summary>
    void OnFingerDragEnd(int fingerIndex, Vector2 fingerPos) {
        if (isRotating)
        {
            isRotating = false;
        }
    }

    void OnFingerTap(int fingerIndex, Vector2 fingerPos, int tapCount) {

    }

    /// <summary>
    /// Derives the current zoom ratio from the x scale, so zoom resumes from the present size:
    /// local x scale 3 over initial x scale 2 starts at 1.5. Target and current start equal, so
    /// nothing jumps.
    /// </summary>
    void OnPinchBegin(Vector2 fingerPos1, Vector2 fingerPos2) {
        if (canZoom)
        {
            isZooming = true;
            ModelUIControl.Instance.hideUITip();
           
            scaleValue = transform.localScale.x / initialScaleValue.x;
            idealScaleValue = scaleValue;
        }
    }

    /// <summary>
    /// Adds the pinch delta to the target ratio. Abs turns an overshoot below zero positive before
    /// the clamp: from 1.0, a delta of -300 gives -0.5, then 0.5, which the default limits accept.
    /// </summary>
    void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta) {
        if (isZooming) {
            // update ideal scale
            idealScaleValue += delta * zoomSensitivity;
            idealScaleValue = Mathf.Abs(idealScaleValue);

            if (clampScale) {
                idealScaleValue = Mathf.Clamp(idealScaleValue, minScaleValue, maxScaleValue);
            }
        }
    }

    void OnPinchEnd(Vector2 fingerPos1, Vector2 fingerPos2) {
        if (isZooming) {
            isZooming = false;
        }
    }

    void OnRotationBegin(Vector2 fingerPos1, Vector2 fingerPos2) {

    }

    void OnRotationMove(Vector2 fingerPos1, Vector2 fingerPos2, float rotationAngleDelta) {

    }

    void OnRotationEnd(Vector2 fingerPos1, Vector2 fingerPos2, float totalRotationAngle) {

    }

    void OnFingerLongPress(int fingerIndex, Vector2 fingerPos) {

    }

    /// <summary>
    /// Declared as Vector3, so GetWorldPos calls with these fields pick the Vector3 overload, which
    /// returns viewport fractions rather than world points.
    /// </summary>
    Vector3 lastfingerpos;
    Vector3 currentfingerpos;

    /// <summary>
    /// A two-finger drag starts only when movement is allowed or super-4D mode is on.
    /// </summary>
    void OnTwoFingerDragBegin(Vector2 fingerPos, Vector2 startPos)
    {
        if (GameGlobal.canMove || GameGlobal.m_gamecontrol.isSuperFourD)
        {
            if (GameGlobal.m_gamecontrol.isSuperFourD)
            {
                // Holds the drag's starting pixel position unchanged for the whole drag, so each
                // move computes the total offset from the start.
                lastfingerpos = fingerPos;
                ParentObj.transform.position = MoveObj.position;
                ParentObj.transform.localEulerAngles = new Vector3(0, ShowCamera.transform.eulerAngles.y, 0);
                // The parent setter keeps world position, and ParentObj sits exactly at MoveObj,
                // so MoveObj's local position becomes zero. The stored origin is therefore the
                // pivot itself.
                MoveObj.transform.parent = ParentObj.transform;
                lastMoveWorldCubepos = MoveObj.localPosition;
                lastMoveCubepos = ShowCamera.WorldToViewportPoint(MoveObj.localPosition);
            }
            // Starting a drag stops rotation and blocks new rotation until OnTwoFingerDragEnd.
            // Both positions start equal, so Apply moves nothing until the fingers travel more
            // than 5 pixels.
            isDraging = true;
            canRotate = false;
            isRotating = false;
            prevValue = fingerPos;
            dragValue = fingerPos;
        }
    }
    void OnTwoFingerDragMove( Vector2 fingerPos, Vector2 startPos) {
        // Outside super-4D mode, only the positions are recorded; Apply performs the move.
        if (!GameGlobal.m_gamecontrol.isSuperFourD)
        {
            prevValue = dragValue;
            dragValue = fingerPos;
        }

        if (GameGlobal.m_gamecontrol.isSuperFourD)
        {
            if (isDraging)
            {
                currentfingerpos = fingerPos;
                // Worked example: on a 1000 x 2000 screen, moving 100 px right and 50 px up gives
                // viewport (0.1, 0.025, 0). That becomes (0.1, 0, 0.025), then times
                // fingerposMoveSpeed 10 gives (1, 0, 0.25) added to the start position. The offset
                // is in the camera-yawed pivot's space.
                MoveObj.localPosition = ViewportToWorldPointOnPlane(ChangeYToZ(GetWorldPos(currentfingerpos) - GetWorldPos(lastfingerpos)));
            }
        }
    }
    /// <summary>
    /// Restores rotation and zoom permission whatever switchGestureMode last chose, including modes
    /// 1 and 4, which set canRotate to false. In super-4D mode, MoveObj is detached with its world
    /// position kept.
    /// </summary>
    void OnTwoFingerDragEnd(Vector2 fingerPos) {
        isDraging = false;
        canRotate = true;
        canZoom = true;
        if (GameGlobal.m_gamecontrol.isSuperFourD)
        {
            MoveObj.transform.parent = null;
        }
    }

    /// <summary>
    /// Wraps once by 360: -10 gives 350 and 370 gives 10. Values below -360 or above 720 stay out
    /// of range, which the small per-frame steps here do not reach.
    /// </summary>
    static float ClampAngle(float angle) {
        if (angle < 0f) angle += 360;
        if (angle > 360f) angle -= 360;
        return angle;
    }

    /// <summary>
    /// Converts pixels to viewport fractions and then to a world point 10 units in front of the
    /// main camera. The difference of two such points is a world displacement on that plane.
    /// </summary>
    Vector3 GetWorldPos(Vector2 screenPos) {
        var cam = Camera.main;
        return (cam.ViewportToWorldPoint(new Vector3(screenPos.x / Screen.width, screenPos.y / Screen.height, Math.Abs(10f))));

    }

    /// <summary>
    /// Casts a ray from the main camera through the screen point and returns the first collider's
    /// object, or null when nothing is hit.
    /// </summary>
    GameObject GetGameObject(Vector2 screenPos) {
        Ray ray = Camera.main.ScreenPointToRay(screenPos);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit)) {
            return hit.collider.gameObject;
        }
        else {
            return null;
        }
    }

    /// <summary>
    /// Classifies orientation from the accelerometer, eases rotation and scale toward their
    /// targets, and applies the non-super-4D drag offset.
    /// </summary>
    void Apply() {
        //横竖处理，看图效果
        //不是用Natural，根据重力加速度进行相应变化

        //处理方式，判断横屏的方式。横屏的时候会闪烁。竖屏时获取不到陀螺仪数据。需处理到正确的数据
        float x = Input.acceleration.x;
        // Same thresholds as JudgeInitialLandSpace. x = -0.5 sets LandscapeLeft, 0.5 sets
        // LandscapeRight, and -0.1 clears both. Any reading when the gyroscope is absent or
        // unusable also clears both.
        float y = Input.acceleration.y;
        float z = Input.acceleration.z;
        if (gyroBool && jugeGyro())
        {
            if (x >= -1 && x <= -0.2f)
            {
                LandscapeLeft = true;
                LandscapeRight = false;
                y = 0;
            }
            else if (x <= 1 && x >= 0.2f)
            {
                LandscapeLeft = false;
                LandscapeRight = true;
                y = 0;
            }
            else
            {
                LandscapeLeft = false;
                LandscapeRight = false; y = 0;
                x = 0;
            }
        }
        else
        {
            LandscapeLeft = false;
            LandscapeRight = false;
            y = 0;x = 0;
        }
        // Easing toward the target happens only during a drag with a gyroscope available. Other
        // modes rotate the transform directly in OnFingerDragMove.
        if (isRotating&&gyroBool)
        {
            
            if (isGestureControlForAR || isGestureControlForAR1)
            {
                // The target follows the camera: camera rotation, then the swipe offset, then the
                // model's camera-relative rotation from correctQuat.
                Quaternion target = Camera.main.transform.rotation * Quaternion.Euler(deltaRotateVec) * correctQuat;
                this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation, target, Time.deltaTime * rotateSpeed);
            }
            else
            {
            }
        }

        if (isZooming)
        {
            // Lerp with Time.deltaTime * zoomSpeed closes about 13% of the remaining gap per frame
            // at 60 fps. In super-4D mode the ratio scales ModelNode instead of this object.
            scaleValue = Mathf.Lerp(scaleValue, idealScaleValue, Time.deltaTime * zoomSpeed);

            if (GameGlobal.m_gamecontrol.isSuperFourD)
            {
                ModelNode.transform.localScale = initialScaleValue * scaleValue;
            }
            else
            {
                transform.localScale = initialScaleValue * scaleValue;
            }
        }

        if (isDraging)
        {
            if (!GameGlobal.m_gamecontrol.isSuperFourD)
            {
                   float moveDis = Vector2.Distance(prevValue, dragValue);
                   float value = 5;
                   // Moves are applied only after the fingers travel more than 5 pixels from the
                   // last applied position.
                   if (moveDis > value)
                   {
                       Debug.Log("transform position" + this.transform.localPosition);
                       if (isNoGyroMove)
                       {
                           Vector3 temp = GetWorldPos(dragValue) - GetWorldPos(prevValue);
                           // Swapping y and z makes a vertical finger movement move the model
                           // along z.
                           temp = new Vector3(temp.x, temp.z, temp.y);
                           this.transform.localPosition += temp;
                       }
                       else
                       {
                           this.transform.localPosition += GetWorldPos(dragValue) - GetWorldPos(prevValue);
                       }
                       // prevValue advances only when a move is applied, so slow movement
                       // accumulates until it passes 5 pixels instead of being lost.
                       prevValue = dragValue;
                   }
               }
            else
            {
                float moveDis = Vector2.Distance(prevValue, dragValue);
                float value = 5;
                if (moveDis > value)
                {
                    this.transform.localPosition += GetWorldPos(dragValue) - GetWorldPos(prevValue);
                }
            }

        }
    }
    /// <summary>
    /// Selects one of five control modes. Modes 1 to 4 set exactly one flag, and mode 0 clears all
    /// four, giving the default rotation paths. Modes 1 and 4 also forbid one-finger rotation. Any
    /// other value leaves every field unchanged.
    /// </summary>
    public void switchGestureMode(int type) {
        switch (type) {
            case 0://gyrocanmove
                isGestureControlForARGyrol1 = false;
                isGestureControlForARGyrol2 = false;
                isGestureControlForAR = false;
                isGestureControlForAR1 = false;
                isNormalToFourDMode = false;
                canRotate = true;
                // Modes 0 and 2 seed the offset with the current world angles; modes 1, 3 and 4
                // clear it.
                deltaRotateVec = transform.eulerAngles;
                break;
            case 1:
                isGestureControlForARGyrol1 = true;
                isGestureControlForARGyrol2 = false;
                isGestureControlForAR = false;
                isGestureControlForAR1 = false;
                isNormalToFourDMode = false;
                canRotate = false;
                deltaRotateVec = Vector3.zero;
                break;
            case 2:
                isGestureControlForARGyrol1 = false;
                isGestureControlForARGyrol2 = true;
                isGestureControlForAR = false;
                isGestureControlForAR1 = false;
                isNormalToFourDMode = false;
                canRotate = true;
                deltaRotateVec = transform.eulerAngles;
                break;
            case 3:
                isGestureControlForARGyrol1 = false;
                isGestureControlForARGyrol2 = false;
                isGestureControlForAR = true;
                isGestureControlForAR1 = false;
                isNormalToFourDMode = false;
                canRotate = true;
                deltaRotateVec = Vector3.zero;
                break;
            //Normalmode
            case 4:
                isGestureControlForARGyrol1 = false;
                isGestureControlForARGyrol2 = false;
                isGestureControlForAR = false;
                isGestureControlForAR1 = true;
                isNormalToFourDMode = false;
                canRotate = false;
                deltaRotateVec = Vector3.zero;
                break;
        }
    }

    /// <summary>
    /// Probes the gyroscope only on its first call, enabling it and reading its attitude. An
    /// all-zero or exact identity attitude marks it unusable for the rest of this component's life;
    /// later calls return the stored result.
    /// </summary>
    bool jugeGyro()
    {
        if (time++ < 1 && gyroBool)
        {
            gyro = Input.gyro;          
            gyro.enabled = true;
            if (gyro.attitude.w == 0 && gyro.attitude.x == 0 && gyro.attitude.y == 0 && gyro.attitude.z == 0 || gyro.attitude.w == 1 && gyro.attitude.x == 0 && gyro.attitude.y == 0 && gyro.attitude.z == 0)
            {
                canGetGyro = false;
            }
        }
        return canGetGyro;
    }

    /// <summary>
    /// Overload for Vector3 positions: returns x and y as fractions of the screen size and leaves z
    /// unchanged, with no camera projection.
    /// </summary>
    Vector3 GetWorldPos(Vector3 fingerpos)
    {
        return new Vector3(fingerpos.x / Screen.width, fingerpos.y / Screen.height, fingerpos.z);
    }
    /// <summary>
    /// Offsets the drag's starting local position by the viewport delta scaled by
    /// fingerposMoveSpeed.
    /// </summary>
    Vector3 ViewportToWorldPointOnPlane(Vector3 fingerpos)
    {
        return lastMoveWorldCubepos + fingerpos * fingerposMoveSpeed;
    }
    /// <summary>
    /// Maps a screen-plane delta onto the horizontal plane: screen y becomes z and the result has
    /// no height.
    /// </summary>
    Vector3 ChangeYToZ(Vector3 usepos) {
        return new Vector3(usepos.x, 0, usepos.y);
    }

    /// <summary>
    /// Local units moved per full screen width or height of finger travel in super-4D drags.
    /// </summary>
    public float fingerposMoveSpeed = 10;

}
