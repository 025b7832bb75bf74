/*
 * Places a model in front of the main camera, using the pos, rot and scale held by a
 * SetModelTransform on the same object. An outside caller runs one of the Init methods or
 * ARToFourDExperience. Each one picks a branch from the camera's GyroGameUpdate.gyroBool and
 * GameGlobal.m_gamecontrol.isSuperFourD, then puts the model at pos in camera space, usually by
 * briefly parenting it to the camera. The gyro branches then start a coroutine that restarts
 * itself each frame, re-placing the model or its lerp target for Update while Input.acceleration.z
 * lies outside (-0.3, 0.1). These coroutines hold GameGlobal.canMove false meanwhile and end once
 * z enters that window.
 */
using UnityEngine;
using System.Collections;

public class FourDExperienceModelControl : MonoBehaviour
{
    public static float AngleY;


    /// <summary>
    /// Looked up on Camera.main by every Init method and by ARToFourDExperience, then read
    /// directly, so Camera.main must carry a GyroGameUpdate; its gyroBool selects the gyro branch
    /// over the plain one.
    /// </summary>
    private GyroGameUpdate m_gyrogameupdate;

    /// <summary>
    /// Source of pos, rot and scale; when the object has none, the Init methods skip all placement
    /// but still run the face handling and the final scale check.
    /// </summary>
    private SetModelTransform m_setmodeltransform;

    /// <summary>
    /// pos is an offset in the camera's local space, reloaded on each Init call and sometimes
    /// raised 0.8 on y; every coroutine pass reuses it, so a value set through GetPos changes where
    /// the running loop puts the model.
    /// </summary>
    private Vector3 pos;
    private Vector3 rot;
    private Vector3 scale;

    private float f_avrModelScale = 4;
    private float f_scaleFactor = 1.5f;

    /// <summary>
    /// Reads or replaces pos directly; a value set here lasts only until the next Init or
    /// ARToFourDExperience call reloads pos from SetModelTransform.
    /// </summary>
    public Vector3 GetPos
    {
        get
        {
            return pos;
        }
        set
        {
            pos = value;
        }
    }
    public static bool IsCameraViewInModel = true;

    /// <summary>
    /// World position that Update eases toward while isLerpValue is true; written by
    /// ARToFourDExperience and refreshed each frame by UpdateModelTransformPosWhenARMode.
    /// </summary>
    private Vector3 targetPosition;//设置一个目标位置
    /// <summary>
    /// Used only inside ARToFourDExperience, where it is applied straight to transform.rotation
    /// rather than eased.
    /// </summary>
    private Quaternion targetRotation;

    /// <summary>
    /// Turned on only by the gyro branch of ARToFourDExperience; its plain branch and
    /// FourDExperienceToAR turn it off.
    /// </summary>
    private bool isLerpValue;

    /// <summary>
    /// When true the follow coroutines treat z as 1, outside the stop window, so the model keeps
    /// following the camera, unless unlocked or isSuperFourD override it afterwards.
    /// </summary>
    public bool islookTransformPos;

    public GameObject ModelTemp;

    /// <summary>
    /// CameraRot is the camera's Euler rotation stored while CheckModelForCameraView.isRendering is
    /// false; CameraRotY is a later yaw minus that stored yaw, with no wrap: stored 350 and current
    /// 10 give -340.
    /// </summary>
    public Vector3 CameraRot;
    public float CameraRotY;

    void Awake()
    {
        // GameObject.Find returns null when no active object has this name, so ModelTemp may be
        // null.
        ModelTemp = GameObject.Find("ModelTemp");
    }

    void Start()
    {
        // Runs before any Init call has placed the model; CameraRotY stays 0 until a gyro Init
        // call finds isRendering true.
        if (transform.GetComponent<GestureControlForARGyro>() != null)
        {
            transform.GetComponent<GestureControlForARGyro>().RestRotValue(this.transform);
        }
        CameraRotY = 0;
    }

    void Update()
    {
        // Eases with t = Time.deltaTime × 5: at 60 fps t ≈ 0.083, so each frame closes about 8% of
        // the remaining gap and the model approaches without landing exactly; a frame over 0.2 s
        // gives t ≥ 1, which Vector3.Lerp clamps, snapping to the target.
        if(isLerpValue)
        {
            //位置
            transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * 5.0f);
        }
    }

    /// <summary>
    /// Places the model from pos and rot only and leaves its scale as it is; SetModelTransform must
    /// already hold its values when this runs.
    /// </summary>
    public void InitModelTransformRot()
    {
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
        m_setmodeltransform = transform.GetComponent<SetModelTransform>();
        if (m_setmodeltransform != null)
        { 
            // With scale adjustment on in gyro mode, books that are not new raise the offset 0.8
            // along the camera's y axis, e.g. (0, 0, 3) becomes (0, 0.8, 3); every other case uses
            // pos as stored.
            if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
            {
                if (GameGlobal.m_gamecontrol.IsNewBook)
                {
                    pos = m_setmodeltransform.pos;
                }
                else
                {
                    pos = m_setmodeltransform.pos + new Vector3(0, 0.8f, 0);
                }
                   
            }
            else
            {
                pos = m_setmodeltransform.pos;
            }
            rot = m_setmodeltransform.rot;
            // gyroBool picks the branch; inside each branch isSuperFourD decides between placing
            // the model under its current parent and placing it through the camera.
            if (m_gyrogameupdate.gyroBool)
            {//在ARgyro中进入
                // Super 4D keeps the current parent and writes pos as a local position, then puts
                // ModelNode back at its parent's origin with unit scale and halts both ray-point
                // movers so they do not carry the model off that spot.
                if (GameGlobal.m_gamecontrol.isSuperFourD)
                {
                    transform.localPosition = pos;

                    GameObject ModelNode = GameObject.Find("ModelNode");
                    if (ModelNode != null)
                    {
                        ModelNode.transform.localPosition = Vector3.zero;
                        ModelNode.transform.localScale = Vector3.one;
                        if (transform.GetComponent<ObjGoToRayPoint>())
                        {
                            transform.GetComponent<ObjGoToRayPoint>().StopMove();
                        }

                        if (transform.GetComponent<ObjGoToRayPoint_v1>())
                        {
                            transform.GetComponent<ObjGoToRayPoint_v1>().StopMove();
                        }
                    }
                }
                else
                {
                    // Parenting to the camera makes rot and pos camera-relative; the world yaw is
                    // then read back and pitch and roll are zeroed, so the model stands upright
                    // whatever the phone's tilt. Setting parent to null keeps the world pose,
                    // leaving the model fixed in the world rather than carried by the camera.
                    transform.parent = Camera.main.transform;
                    transform.localEulerAngles = rot;

                    float angleY = transform.eulerAngles.y;
                    transform.eulerAngles = new Vector3(0, angleY, 0);

                   

                    transform.localPosition = pos;


                    transform.parent = null;

                    // Re-places the model in front of the camera each frame until the device's z
                    // acceleration reaches the stop window.
                    StartCoroutine("UpdateModelTransformPos");
                }
            }
            else
            {
            
                // Plain super 4D also turns the camera to local yaw -90 before the ModelNode
                // reset.
                if (GameGlobal.m_gamecontrol.isSuperFourD)
                {
                    transform.localPosition = pos;
                    Camera.main.transform.localEulerAngles = new Vector3(0, -90, 0);

                    GameObject ModelNode = GameObject.Find("ModelNode");
                    if (ModelNode != null)
                    {
                        ModelNode.transform.localPosition = Vector3.zero;
                        ModelNode.transform.localScale = Vector3.one;
                        if (transform.GetComponent<ObjGoToRayPoint>())
                        {
                            transform.GetComponent<ObjGoToRayPoint>().StopMove();
                        }

                        if (transform.GetComponent<ObjGoToRayPoint_v1>())
                        {
                            transform.GetComponent<ObjGoToRayPoint_v1>().StopMove();
                        }
                    }


                    if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
                    {
                        transform.localPosition = pos + new Vector3(0, 0.4f, 0);
                    }
                    else
                    {
                        transform.localPosition = pos;
                    }
                }
                else
                {
                    // Here the model stays a child of the camera, so it moves with the camera
                    // afterwards and no coroutine is started.
                    transform.parent = Camera.main.transform;
                    transform.localEulerAngles = rot;
                    if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
                    {
                        transform.localPosition = pos + new Vector3(0, 0.4f, 0);
                    }
                    else
                    {
                        transform.localPosition = pos;
                    }
                    transform.localPosition = pos;

                }
            }
        }

		//人脸的特殊处理
        if (transform.GetComponentInChildren<ImageFrame>())
        {
            // The child ImageFrame is detached to the scene root with zero world rotation and kept
            // in GameGlobal.faceUI, so later moves of the model no longer carry it.
            GameGlobal.faceUI = transform.GetComponentInChildren<ImageFrame>().gameObject;
            GameGlobal.faceUI.transform.parent = null;
            GameGlobal.faceUI.transform.eulerAngles = Vector3.zero;
        }

        if (GameGlobal.m_gamecontrol.isSuperFourD)
        {
            return;
        }
		}

    /// <summary>
    /// Same branching as InitModelTransformRot, but it also applies SetModelTransform's scale. In
    /// gyro mode outside super 4D, with scale adjustment on, it then shrinks the model by distance;
    /// scale is reloaded first, so repeated calls do not compound that shrink.
    /// </summary>
    public void InitModelTransformRotAndScale()
    {
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
        m_setmodeltransform = transform.GetComponent<SetModelTransform>();
        if (m_setmodeltransform != null)
        {
            if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
            {
                if (GameGlobal.m_gamecontrol.IsNewBook)
                {
                    pos = m_setmodeltransform.pos;
                }
                else
                {
                    pos = m_setmodeltransform.pos + new Vector3(0, 0.8f, 0);
                }
            }
            else
            {
                pos = m_setmodeltransform.pos;
            }

            rot = m_setmodeltransform.rot;
            scale = m_setmodeltransform.scale;
            Debug.Log("===scale==zzz=" + scale);

            Debug.Log("=GameGlobal.m_gamecontrol.isSuperFourD=" + GameGlobal.m_gamecontrol.isSuperFourD);
            if (m_gyrogameupdate.gyroBool)
            {//在ARgyro中进入
                Debug.Log("=11111=");
                if (GameGlobal.m_gamecontrol.isSuperFourD)
                {
                    // Detaching first turns the following local values into world values: the
                    // model sits at pos in world space with zero rotation.
                    transform.SetParent(null);
                    Debug.Log("=2222=");
                    transform.localPosition = pos;
                    transform.localEulerAngles = Vector3.zero;
                    transform.localScale = scale;
                    Debug.Log("===transform.parent==zzz=" + transform.parent);
                    Debug.Log("==transform.localPosition==" + transform.localPosition);
                    Debug.Log("==transform.localEulerAngles==" + transform.localEulerAngles);
                    Debug.Log("==transform.localScale==" + transform.localScale);
                    Debug.Log("==transform.position==" + transform.position);
                    Debug.Log("==transform.eulerAngles==" + transform.eulerAngles);

                    GameObject ModelNode = GameObject.Find("ModelNode");
                    if (ModelNode != null)
                    {
                        Debug.Log("=3333=");
                        ModelNode.transform.localPosition = Vector3.zero;
                        Debug.Log("==ModelNode.transform.position==" + ModelNode.transform.position);
                        Debug.Log("==ModelNode.transform.eulerAngles==" + ModelNode.transform.eulerAngles);
                        ModelNode.transform.localScale = Vector3.one;
                        if (transform.GetComponent<ObjGoToRayPoint>())
                        {
                            transform.GetComponent<ObjGoToRayPoint>().StopMove();
                        }

                        if (transform.GetComponent<ObjGoToRayPoint_v1>())
                        {
                            transform.GetComponent<ObjGoToRayPoint_v1>().StopMove();
                        }
                    }
                }
                else
                {
                    Debug.Log("=4444=");
                    // A pass with isRendering false records the camera rotation; a pass with it
                    // true stores in CameraRotY how far the camera has yawed since that record.
                    if (!CheckModelForCameraView.isRendering)
                    {
                        CameraRot = Camera.main.transform.rotation.eulerAngles;
                    }
                    else
                    {
                        
                        CameraRotY = Camera.main.transform.rotation.eulerAngles.y - CameraRot.y;
                        
                    }
                    MDLog.Log("----------iiiiiiiiiiiiiiiii:" + Camera.main.transform.eulerAngles);
                    transform.SetParent(Camera.main.transform);
                    // Rotation is zeroed, set to rot and flattened to yaw as in
                    // InitModelTransformRot; scale is set while parented, and SetParent(null)
                    // keeps world scale, so any scale on the camera carries into the model's final
                    // scale.
                    transform.localEulerAngles = Vector3.zero;
                    transform.localEulerAngles = rot;
                    float angleY = transform.eulerAngles.y;
                    transform.eulerAngles = new Vector3(0, angleY, 0);
                    transform.localScale = scale;
                    Debug.Log("==242==scale==" + scale);
                    transform.localPosition = pos;
                    transform.SetParent(null);
                    Debug.Log("ok"+243);
                    if (transform.GetComponent<GestureControlForARGyro>())
                    {          
                        transform.GetComponent<GestureControlForARGyro>().RestRotValue(this.transform);
                        
                    }
                    // Starts the follow loop only after the gesture component has been given the
                    // placed transform.
                    StartCoroutine("UpdateModelTransformPos");
                }
            }
            else
            {
                // Plain mode: super 4D leaves the model under its current parent with the camera
                // at yaw -90; otherwise the model stays a child of the camera with rot, pos and
                // scale in camera space.
                if (GameGlobal.m_gamecontrol.isSuperFourD)
                {
                    transform.localPosition = pos;
                    Camera.main.transform.localEulerAngles = new Vector3(0, -90, 0);

                    GameObject ModelNode = GameObject.Find("ModelNode");
                    if (ModelNode != null)
                    {
                        ModelNode.transform.localPosition = Vector3.zero;
                        ModelNode.transform.localScale = Vector3.one;
                        if (transform.GetComponent<ObjGoToRayPoint>())
                        {
                            transform.GetComponent<ObjGoToRayPoint>().StopMove();
                        }

                        if (transform.GetComponent<ObjGoToRayPoint_v1>())
                        {
                            transform.GetComponent<ObjGoToRayPoint_v1>().StopMove();
                        }
                    }

                    if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
                    {
                        transform.localPosition = pos + new Vector3(0, 0.4f, 0);
                    }
                    else
                    {
                        transform.localPosition = pos;
                    }
                    transform.localScale = scale;
                }
                else
                {
                    transform.parent = Camera.main.transform;
                    transform.localEulerAngles = rot;
                    if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
                    {
                        transform.localPosition = pos + new Vector3(0, 0.4f, 0);
                    }
                    else
                    {
                        transform.localPosition = pos;
                    }

                    transform.localScale = scale;
                }
            }
        }

        //人脸的特殊处理
        if (transform.GetComponentInChildren<ImageFrame>())
        {
            GameGlobal.faceUI = transform.GetComponentInChildren<ImageFrame>().gameObject;
            GameGlobal.faceUI.transform.parent = null;
            GameGlobal.faceUI.transform.eulerAngles = Vector3.zero;
        }

        if (GameGlobal.m_gamecontrol.isSuperFourD)
        {
            return;
        }

        // Reached only outside super 4D and after placement, so the distance is measured from the
        // model's final world position.
        if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
        {
            AdjustModelScale();
        }
    }

    /// <summary>
    /// Like InitModelTransformRotAndScale but never reads rot: the gyro branches either keep the
    /// current rotation (super 4D) or set world rotation to zero, and the follow loop is the
    /// variant that unlocked can freeze. The plain non-super branch still applies rot, which holds
    /// whatever an earlier call stored, or zero.
    /// </summary>
    public void InitModelTransformRotAndScale2()
    {
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
        m_setmodeltransform = transform.GetComponent<SetModelTransform>();
        if (m_setmodeltransform != null)
        {
            if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
            {
                if (GameGlobal.m_gamecontrol.IsNewBook)
                {
                    pos = m_setmodeltransform.pos;
                }
                else
                {
                    pos = m_setmodeltransform.pos + new Vector3(0, 0.8f, 0);
                }
            }
            else
            {
                pos = m_setmodeltransform.pos;
            }

            scale = m_setmodeltransform.scale;
            Debug.Log("===scale==zzz=" + scale);

            Debug.Log("=GameGlobal.m_gamecontrol.isSuperFourD=" + GameGlobal.m_gamecontrol.isSuperFourD);
            if (m_gyrogameupdate.gyroBool)
            {//在ARgyro中进入
                Debug.Log("=11111=");
                if (GameGlobal.m_gamecontrol.isSuperFourD)
                {
                    transform.SetParent(null);
                    Debug.Log("=2222=");
                    transform.localPosition = pos;
                    transform.localScale = scale;
                    Debug.Log("===transform.parent==zzz=" + transform.parent);
                    Debug.Log("==transform.localPosition==" + transform.localPosition);
                    Debug.Log("==transform.localEulerAngles==" + transform.localEulerAngles);
                    Debug.Log("==transform.localScale==" + transform.localScale);
                    Debug.Log("==transform.position==" + transform.position);
                    Debug.Log("==transform.eulerAngles==" + transform.eulerAngles);

                    GameObject ModelNode = GameObject.Find("ModelNode");
                    if (ModelNode != null)
                    {
                        Debug.Log("=3333=");
                        ModelNode.transform.localPosition = Vector3.zero;
                        Debug.Log("==ModelNode.transform.position==" + ModelNode.transform.position);
                        Debug.Log("==ModelNode.transform.eulerAngles==" + ModelNode.transform.eulerAngles);
                        ModelNode.transform.localScale = Vector3.one;
                        if (transform.GetComponent<ObjGoToRayPoint>())
                        {
                            transform.GetComponent<ObjGoToRayPoint>().StopMove();
                        }

                        if (transform.GetComponent<ObjGoToRayPoint_v1>())
                        {
                            transform.GetComponent<ObjGoToRayPoint_v1>().StopMove();
                        }
                    }
                }
                else
                {
                    Debug.Log("=4444=");
                    if (!CheckModelForCameraView.isRendering)
                    {
                        CameraRot = Camera.main.transform.rotation.eulerAngles;
                    }
                    else
                    {

                        CameraRotY = Camera.main.transform.rotation.eulerAngles.y - CameraRot.y;

                    }
                    MDLog.Log("----------iiiiiiiiiiiiiiiii:" + Camera.main.transform.eulerAngles);
                    transform.SetParent(Camera.main.transform);
                    transform.localScale = scale;
                    Debug.Log("==242==scale==" + scale);
                    transform.localPosition = pos;
                    // World rotation is zeroed after pos is set and while still parented, so the
                    // model faces the world axes instead of the camera; the unparent keeps that
                    // pose.
                    transform.eulerAngles = Vector3.zero;
                    transform.SetParent(null);
                    Debug.Log("ok" + 243);
                    if (transform.GetComponent<GestureControlForARGyro>())
                    {
                        transform.GetComponent<GestureControlForARGyro>().RestRotValue(this.transform);

                    }
                    StartCoroutine("UpdateModelTransformPos2");
                }
            }
            else
            {
                if (GameGlobal.m_gamecontrol.isSuperFourD)
                {
                    transform.localPosition = pos;
                    Camera.main.transform.localEulerAngles = new Vector3(0, -90, 0);

                    GameObject ModelNode = GameObject.Find("ModelNode");
                    if (ModelNode != null)
                    {
                        ModelNode.transform.localPosition = Vector3.zero;
                        ModelNode.transform.localScale = Vector3.one;
                        if (transform.GetComponent<ObjGoToRayPoint>())
                        {
                            transform.GetComponent<ObjGoToRayPoint>().StopMove();
                        }

                        if (transform.GetComponent<ObjGoToRayPoint_v1>())
                        {
                            transform.GetComponent<ObjGoToRayPoint_v1>().StopMove();
                        }
                    }

                    if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
                    {
                        transform.localPosition = pos + new Vector3(0, 0.4f, 0);
                    }
                    else
                    {
                        transform.localPosition = pos;
                    }
                    transform.localScale = scale;
                }
                else
                {
                    transform.parent = Camera.main.transform;
                    transform.localEulerAngles = rot;
                    if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
                    {
                        transform.localPosition = pos + new Vector3(0, 0.4f, 0);
                    }
                    else
                    {
                        transform.localPosition = pos;
                    }

                    transform.localScale = scale;
                }
            }
        }

        //人脸的特殊处理
        if (transform.GetComponentInChildren<ImageFrame>())
        {
            GameGlobal.faceUI = transform.GetComponentInChildren<ImageFrame>().gameObject;
            GameGlobal.faceUI.transform.parent = null;
            GameGlobal.faceUI.transform.eulerAngles = Vector3.zero;
        }

        if (GameGlobal.m_gamecontrol.isSuperFourD)
        {
            return;
        }

        if (GameGlobal.needAdjustModelScale && m_gyrogameupdate.gyroBool)
        {
            AdjustModelScale();
        }
    }


    //根据摄像头世界坐标与模型朝向点世界坐标的距离缩放
    private void AdjustModelScale()
    {
        
        // adjustScale multiplies the distance and is 1 here, so c is the plain distance.
        float adjustScale = 1;

        // The plane passes through the camera with its forward as normal, so GetDistanceToPoint
        // gives the model's signed depth along the view, positive in front, whatever its sideways
        // offset.
        Plane cameraPlane = new Plane(Camera.main.transform.forward, Camera.main.transform.position);
        float distance = cameraPlane.GetDistanceToPoint(transform.position);
        float c = distance * adjustScale;

        // Three square roots give c^(1/8): depth 16 divides scale by √2 ≈ 1.41, depth 2 by about
        // 1.09, and depth 1 leaves it unchanged. Depth 0.5 enlarges it by about 1.09, depth 0
        // makes the divisor 0, and a negative depth makes Mathf.Sqrt return NaN.
        transform.localScale /= Mathf.Sqrt(Mathf.Sqrt(Mathf.Sqrt(c)));
    }

    /// <summary>
    /// While z is outside (-0.3, 0.1), e.g. -0.5 or 0.2, it sets canMove false and moves the model
    /// back to pos in camera space; only position changes, because world rotation survives the
    /// parent swap. A z such as 0 or -0.2 ends the chain with canMove true after one last
    /// placement.
    /// </summary>
    private IEnumerator UpdateModelTransformPos()
    {
        float userAcceleration = Input.acceleration.z;
        if (islookTransformPos)
        {
            userAcceleration = 1;
        }

        // Checked after islookTransformPos, so super 4D wins and the chain ends on its first pass
        // without moving the model.
        if(GameGlobal.m_gamecontrol.isSuperFourD)
        {
            userAcceleration = 0;
        }

        if (userAcceleration > -0.3f && userAcceleration < 0.1f)
        {
            GameGlobal.canMove = true;
            if(!GameGlobal.m_gamecontrol.isSuperFourD)
            {
                transform.parent = Camera.main.transform;
                transform.localPosition = pos;
                transform.parent = null;
            }
        }
        else
        {
            GameGlobal.canMove = false;
            transform.parent = Camera.main.transform;
            transform.localPosition = pos;
            transform.parent = null;

            // A plain yield value waits one frame; the loop then continues in a new coroutine
            // started by name, which StopUpdateModelTransformPos can cancel.
            yield return 1;
            StartCoroutine("UpdateModelTransformPos");
        }
    }


    /// <summary>
    /// Read only by UpdateModelTransformPos2, where true forces z to 0, so the next pass ends that
    /// chain and leaves the model at its current world pose.
    /// </summary>
    public bool unlocked = false;//是否锁定摄像头位置

    /// <summary>
    /// 模型的微动
    /// </summary>
    /// <returns></returns>
	 private IEnumerator UpdateModelTransformPos2()
    {
        // Same window and restart scheme as UpdateModelTransformPos; the overrides apply in the
        // order islookTransformPos, unlocked, isSuperFourD, so either of the last two ends the
        // chain even when islookTransformPos is set.
        float userAcceleration = Input.acceleration.z;
        if (islookTransformPos)
        {
            userAcceleration = 1;
        }

        if(unlocked)//在当前角度锁死摄像机
        {
            userAcceleration = 0;
        }

        if(GameGlobal.m_gamecontrol.isSuperFourD)
        {
            userAcceleration = 0;
        }

        if (userAcceleration > -0.3f && userAcceleration < 0.1f)
        {
            GameGlobal.canMove = true;
            if(!GameGlobal.m_gamecontrol.isSuperFourD)
            {
                transform.parent = Camera.main.transform;
                transform.localPosition = pos;
                transform.parent = null;
            }
        }
        else
        {
            GameGlobal.canMove = false;
            transform.parent = Camera.main.transform;
            transform.localPosition = pos;
            transform.parent = null;

            yield return 1;
            // Started under its own name, so StopUpdateModelTransformPos does not cancel it; among
            // this class's methods only the acceleration window, unlocked or isSuperFourD end it.
            StartCoroutine("UpdateModelTransformPos2");
        }
    }
		
		
    /// <summary>
    /// StopCoroutine with a string stops coroutines started with that same string, so this ends the
    /// UpdateModelTransformPos chain at its current pass; canMove keeps whatever the last pass set,
    /// possibly false.
    /// </summary>
    public void StopUpdateModelTransformPos()
    {
        Debug.Log("===StopUpdateModelTransformPos===");
        StopCoroutine("UpdateModelTransformPos");
    }
    
    /// <summary>
    /// AR模式增加按钮逻辑变化时，带有动画地从AR切换至4D体验
    /// /// </summary>
    public void ARToFourDExperience()
    {
        // Uses SetModelTransform's pos without the 0.8 raise and detaches the model before any
        // target is computed.
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
        m_setmodeltransform = transform.GetComponent<SetModelTransform>();
        if (m_setmodeltransform != null)
        {
            pos = m_setmodeltransform.pos;
            rot = m_setmodeltransform.rot;
            scale = m_setmodeltransform.scale;
            transform.parent = null;

            if (m_gyrogameupdate.gyroBool)
            {//在ARgyro中进入
                // Camera position plus camera rotation applied to pos is where pos would land as a
                // local position under the camera, ignoring camera scale: with the camera at the
                // origin facing +x, pos (0, 0, 2) gives (2, 0, 0).
                targetPosition = (Camera.main.transform.position + Camera.main.transform.rotation * pos);
                // The combined rotation is cut down to its yaw and applied at once; only position
                // is eased, by Update once isLerpValue is set.
                targetRotation = Camera.main.transform.rotation * Quaternion.Euler(rot);
                float angleY = targetRotation.eulerAngles.y;
                targetRotation = Quaternion.Euler(new Vector3(0, angleY, 0));

                transform.rotation = targetRotation;
                transform.localScale = scale;
                isLerpValue = true;

                // Moves the lerp target along with the camera each frame while the device is
                // outside the acceleration window.
                StartCoroutine("UpdateModelTransformPosWhenARMode");
            }
            else
            {
                // Without gyro the model snaps to the target, shifted 0.5 along world z. It keeps
                // the full camera-relative rotation including pitch and roll, and is free to move
                // at once.
                targetPosition = (Camera.main.transform.position + Camera.main.transform.rotation * pos + new Vector3(0,0,0.5f));
                targetRotation = Camera.main.transform.rotation * Quaternion.Euler(rot);
                transform.rotation = targetRotation;
                transform.position = targetPosition;
                transform.localScale = scale;
                isLerpValue = false;
                GameGlobal.canMove = true;
            }
        }
    }

    /// <summary>
    /// Freezes the model at its current eased position; a running UpdateModelTransformPosWhenARMode
    /// chain may still refresh targetPosition, which has no effect until isLerpValue is set again.
    /// </summary>
    public void FourDExperienceToAR()
    {
        isLerpValue = false;
    }

    //AR状态下的update
    private IEnumerator UpdateModelTransformPosWhenARMode()
    {
        // Unlike the other loops this one never moves the transform: it only refreshes
        // targetPosition from the current camera pose, one last time when z enters (-0.3, 0.1),
        // and Update does the moving. No flag overrides z here.
        float userAcceleration = Input.acceleration.z;

        if (userAcceleration > -0.3f && userAcceleration < 0.1f)
        {
            GameGlobal.canMove = true;
            targetPosition = (Camera.main.transform.position + Camera.main.transform.rotation * pos);
        }
        else
        {
            GameGlobal.canMove = false;
            targetPosition = (Camera.main.transform.position + Camera.main.transform.rotation * pos);
            yield return 1;
            StartCoroutine("UpdateModelTransformPosWhenARMode");
        }
    }
}
