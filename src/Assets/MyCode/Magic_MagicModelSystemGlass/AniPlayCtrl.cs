/*
 * Plays the named clip on an Animation, which is taken from this object when none is set. When the
 * name is empty, it plays the default clip instead.
 */
using UnityEngine;

//被射线选中时播放动画
public class AniPlayCtrl : MonoBehaviour {
	public Animation Ani;
	public string AniName = string.Empty;

	void Awake(){
		if(Ani == null){
			Ani = GetComponent<Animation>();
		}
	}

	public void SetPlayAnimation(){
		if(Ani == null){
			return;
		}
		if(AniName != string.Empty){
			Ani.Play(AniName);
		} else {
			Ani.Play();
		}
	}
}
