/*
 * Stretches this object along x with the right and left arrows and along z with up and down. While
 * any arrow is held, the material's _Amount is held 0.15 below its starting value, and after
 * release it eases back over about one second.
 */
using UnityEngine;

public class changeSize : MonoBehaviour {
	
	public float m_scaleSpeed;
	public Material m_matFace;

	private float m_initEmiision;		//RimLight的初始值
	private bool  m_CanSub;				//控制渐入是否执行
	private float m_Progress;			//控制变量

	void Start ()
	{
		m_initEmiision = m_matFace.GetFloat ("_Amount");
		m_Progress = 0.0f;
	}
	
	void Update ()
	{
		m_CanSub = true;

		if(Input.GetKey(KeyCode.RightArrow))
		{
			init ();
			transform.localScale += new Vector3(m_scaleSpeed, 0.0f, 0.0f) * Time.deltaTime;
		}
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			init ();
			transform.localScale -= new Vector3(m_scaleSpeed, 0.0f, 0.0f) * Time.deltaTime;
		}
		if(Input.GetKey(KeyCode.UpArrow))
		{
			init ();
			transform.localScale += new Vector3(0.0f, 0.0f, m_scaleSpeed) * Time.deltaTime;
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			init ();
			transform.localScale -= new Vector3(0.0f, 0.0f, m_scaleSpeed) * Time.deltaTime;
		}

		//RimLight渐入
		if (m_CanSub == true && m_Progress < 1.01f)
		{
			// Lerp clamps at 1, so the 1.01 limit just stops writing once the value is back; after
			// 0.5 s it sits 0.075 below the start.
			m_Progress += Time.deltaTime;
			m_matFace.SetFloat("_Amount", Mathf.Lerp (m_initEmiision - 0.15f, m_initEmiision, m_Progress));
		}
	}

	//进行初始化
	private void init()
	{
		m_matFace.SetFloat ("_Amount", m_initEmiision - 0.15f);
		m_CanSub = false;
		m_Progress = 0.0f;
	}
}
