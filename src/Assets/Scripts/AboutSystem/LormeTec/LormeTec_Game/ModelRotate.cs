/*
 * Lets touch input turn and scale the object this component sits on, but only while nowParent is
 * set; OnDisable clears it. A one-finger drag either turns the object about its local Y axis or,
 * with isCanUpDownRotate, tilts nowParent around an axis built from the drag and moves that tilt
 * into the object on release. A two-finger pinch changes its uniform scale.
 */
using UnityEngine;

public class ModelRotate : MonoBehaviour {

	private float lastPosX=0, lastPosY= 0;
	public float rotateSpeed = 0.5f;

	/// <summary>
	/// Radius of the virtual sphere the drag is projected onto; originalDir points at its pole with
	/// the same length.
	/// </summary>
	private float radius=1080;
	private float currentRotY;
	private float currentRotX;

	private  Vector3 firstPos;
	private  Vector3 secondPos;
	private Vector3 originalDir = new Vector3(0, 0, 1080);
	private Vector2 startPos;
	private Vector2 tempPos;
	public Transform nowParent;
	public bool isCanUpDownRotate=false;
	bool gyroBool;
	
	void Awake(){
		 gyroBool = SystemInfo.supportsGyroscope;
	}

	void Start()
	{
	}

	void OnDisable()
	{
		nowParent=null;
	}

	// Update is called once per frame
	void Update () {

		// Input is ignored until nowParent is assigned again.
		if(nowParent==null)return;
		//当屏幕有一个手指点击
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				startPos = Input.GetTouch(0).position;
				currentRotY = transform.localEulerAngles.y;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				tempPos = Input.GetTouch(0).position;

				float  x= tempPos.x - startPos.x;
				float  y = tempPos.y - startPos.y;

				if (isCanUpDownRotate)
				{
					// Lifts the drag offset onto the sphere. For example, x=0, y=0 gives
					// (0,0,1080) and angle 0, while x=1080, y=0 gives c=0 and angle 90, so
					// nowParent turns 900 degrees. Drags beyond the radius clamp c to 0.
					float c = Mathf.Sqrt(Mathf.Max(0f, radius * radius - x * x-y*y ));
					Vector3 vec = new Vector3(x, -y, c);
					float angle = Mathf.Acos(Vector3.Dot(originalDir.normalized, vec.normalized)) * Mathf.Rad2Deg;
					Vector3 normal = getNormal(nowParent.localPosition, originalDir, vec);
					nowParent.localRotation = Quaternion.AngleAxis(10 * angle, normal);
				}
				else
				{
                 
					// startPos moves every frame, so the turn is incremental at one degree per
					// pixel. When isHeng is set, the vertical offset is used instead of the
					// horizontal one.
					if(GameGlobal.m_gamecontrol.isHeng)
                 transform.localEulerAngles = new Vector3(0, (currentRotY - y), 0);
					else
					     transform.localEulerAngles = new Vector3(0, (currentRotY - x), 0);
					currentRotY = transform.localEulerAngles.y;
					startPos = tempPos;
				}
			}
			if (Input.GetTouch(0).phase == TouchPhase.Ended&&isCanUpDownRotate)
			{
				// Detaching keeps the object's world pose, the parent is then reset, and
				// reattaching keeps that pose, so the tilt moves from nowParent into the object.
				transform.SetParent(null);
				nowParent.localRotation = Quaternion.identity;
				transform.SetParent(nowParent);

			}


		}


		//二根手指缩放模型
		if (Input.touchCount == 2)
		{
			//记录开始触碰屏幕的两跟手指的位置
			if (Input.GetTouch(1).phase == TouchPhase.Began)
			{
				firstPos = Input.GetTouch(0).position;
				secondPos = Input.GetTouch(1).position;
				return;
			}
			//计算出当前两点触屏点的位置
			if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				Vector2 TempLastPos = Input.GetTouch(0).position;
				Vector2 TempLastSecondPos = Input.GetTouch(1).position;

				//上一次触屏点的位置差值
				float tempDistance = Vector3.Distance(firstPos, secondPos);
				//当前触屏点位置的差值
				float tempCurrentDistance = Vector3.Distance(TempLastPos, TempLastSecondPos);

				//反映屏幕上两只手指矩离的变化 > 0 为放大， < 0为缩小
				float scaleFactor = (tempCurrentDistance - tempDistance) / 100.0f;
				//获得当前模型的大小
				Vector3 currentScale = transform.localScale;

				//得到模型放大的大小
				Vector3 targetScale = new Vector3(currentScale.x + scaleFactor, currentScale.y + scaleFactor, currentScale.z + scaleFactor);
				// Spreading the fingers from 200 to 300 pixels apart adds 1 to each axis. A step
				// whose x scale would leave [0.5, 5] is dropped, but the finger positions are
				// still recorded.
				if (targetScale.x >= 0.5f && targetScale.x <= 5f)
				{
					transform.localScale = targetScale;
				}
				//记录当前的值，下次缩放的时候用到
				firstPos = TempLastPos;
				secondPos = TempLastSecondPos;
			}
		}

	}
	/// <summary>
	/// Cross product of (p2-p1) and (p3-p1), returned with the y component negated.
	/// </summary>
	Vector3 getNormal(Vector3 p1, Vector3 p2, Vector3 p3)
	{
		float x = (p2.y - p1.y) * (p3.z - p1.z) - (p2.z - p1.z) * (p3.y - p1.y);
		float y = (p2.z - p1.z) * (p3.x - p1.x) - (p2.x - p1.x) * (p3.z - p1.z);
		float z = (p2.x - p1.x) * (p3.y - p1.y) - (p2.y - p1.y) * (p3.x - p1.x);

		return new Vector3(x, -y, z);
	}


}
