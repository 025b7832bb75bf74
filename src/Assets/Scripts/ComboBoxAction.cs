/*
 * StartAction restarts a coroutine that plays the default clip on every active child Animation and
 * waits for the longest of those clips. It then shows each entry in CourseWareControl.tags
 * together with the matching tag_objs entry, one pair every interval seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 课件的开场动作：播放动画后依次显示各知识点的标签和模型
/// </summary>
public class ComboBoxAction : MonoBehaviour {

	//知识点之间的间隔时间
	public float interval = 0.5f;

	public void StartAction(){
		// Stopping by name first keeps two reveal sequences from running at once; this works only
		// because the coroutine is started by its string name.
		StopCoroutine("PlayAction");
		StartCoroutine("PlayAction");
	}

	IEnumerator PlayAction(){
		float actionTime = 0;
		foreach(Animation animation in GetComponentsInChildren<Animation>()){
			animation.Play();
			if(animation.clip != null && animation.clip.length > actionTime)
				actionTime = animation.clip.length;
		}
		yield return new WaitForSeconds(actionTime);
		int count = CourseWareControl.tags != null ? CourseWareControl.tags.Length : 0;
		for(int i=0;i<count;i++){
			if(CourseWareControl.tags[i] != null)
				CourseWareControl.tags[i].SetActive(true);
			if(CourseWareControl.tag_objs != null && i < CourseWareControl.tag_objs.Length && CourseWareControl.tag_objs[i] != null)
				CourseWareControl.tag_objs[i].SetActive(true);
			yield return new WaitForSeconds(interval);
		}
	}
}
