/*
 * Tracks one current car. SetModelSystem accepts only models whose MagicModelSystem or
 * MagicModelSystem_v1 marks them as a car, records the model, and sets the first Animation on it
 * or its children to normal speed. PauseLastCarAnim sets that model's speeds to zero. Call it
 * before SetModelSystem, because SetModelSystem replaces LastCar without pausing the previous car.
 */
using UnityEngine;

//车的动画控制：选中新车时暂停上一辆车的动画
public class CarCtrl : MonoBehaviour {
	public GameObject LastCar;

	public void PauseLastCarAnim(){
		SetAnimSpeed(LastCar, 0f);
	}

	public void SetModelSystem(GameObject model){
		MagicModelSystem system = model.GetComponent<MagicModelSystem>();
		MagicModelSystem_v1 system_v1 = model.GetComponent<MagicModelSystem_v1>();
		if(!(system != null && system.AnimalSystem.IsCar) && !(system_v1 != null && system_v1.AnimalSystem_v1.IsCar)){
			return;
		}
		LastCar = model;
		SetAnimSpeed(LastCar, 1f);
	}

	void SetAnimSpeed(GameObject car, float speed){
		if(car == null){
			return;
		}
		Animation ani = car.GetComponentInChildren<Animation>();
		if(ani == null){
			return;
		}
		foreach(AnimationState state in ani){
			state.speed = speed;
		}
	}
}
