/*
 * Each frame eases this rotation toward Target's by the fraction Time.deltaTime times Speed, so it
 * slows as it nears.
 */
using UnityEngine;

//開啟時把物件的角度轉向目標物件的角度（飛船上昇及潛降）
public class ChangeRotateToTransform : MonoBehaviour {
	public Transform Target;
	public float Speed = 2f;

	void Update(){
		if(Target == null){
			return;
		}
		transform.rotation = Quaternion.Slerp(transform.rotation, Target.rotation, Time.deltaTime * Speed);
	}
}
