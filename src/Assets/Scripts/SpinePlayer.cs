/*
 * Drives a Spine character from the keyboard: A and D switch it to a looping Run facing left or
 * right and move it one world unit per second while held. Releasing either key returns it to Idle,
 * J plays Attack once, and S tints the renderer red.
 */
using UnityEngine;
using Spine.Unity;

public class SpinePlayer : MonoBehaviour {

	[SerializeField]
	private SkeletonAnimation m_SkeletonAnimation;

	// Use this for initialization
	void Start () 
	{
		// The serialized reference is overwritten here, so any Inspector assignment is replaced by
		// this object's own SkeletonAnimation.
		m_SkeletonAnimation = GetComponent<SkeletonAnimation>();
		//开始默认播放Idle
		m_SkeletonAnimation.state.SetAnimation(1,"Idle",false);
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(Input.GetKeyDown(KeyCode.A))
		{
			//当主角朝左时，随即翻转动画
			m_SkeletonAnimation.skeleton.flipX = true;

			m_SkeletonAnimation.AnimationName = "Run";
			m_SkeletonAnimation.loop = true;
		}


		if(Input.GetKey(KeyCode.A))
		{
			transform.Translate(Vector3.left*Time.deltaTime,Space.World);
		}

		if(Input.GetKeyUp(KeyCode.A))
		{
			m_SkeletonAnimation.AnimationName = "Idle";
			m_SkeletonAnimation.loop = true;
		}





		if(Input.GetKeyDown(KeyCode.D))
		{
			//当主角朝右时，随即翻转动画
			m_SkeletonAnimation.skeleton.flipX = false;
			//开始循环播放Run
			m_SkeletonAnimation.AnimationName = "Run";
			m_SkeletonAnimation.loop = true;
		}



		if(Input.GetKey(KeyCode.D))
		{
			transform.Translate(Vector3.right*Time.deltaTime,Space.World);
		}

		if(Input.GetKeyUp(KeyCode.D))
		{
			//播放Idle
			m_SkeletonAnimation.AnimationName = "Idle";
			m_SkeletonAnimation.loop = true;
		}


		if(Input.GetKeyDown(KeyCode.J))
		{
			m_SkeletonAnimation.AnimationName = "Attack";
			m_SkeletonAnimation.loop = false;
		}

		if(Input.GetKeyDown(KeyCode.S))
		{
			//变色
			GetComponent<MeshRenderer>().material.color = Color.red;
		}

	}
}
