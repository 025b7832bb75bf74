/*
 * Every frame, casts a ray forward from this camera. If it hits a collider whose name contains
 * PanoAudioObject, that object's AudioSource and the frame time go to AudioMgr's trigger. A miss
 * calls resetTimer instead, and a hit on any other collider does neither.
 */
using UnityEngine;

public class RayHit : MonoBehaviour {
	
	
	
	void Update()
    {
        Transform trans = GetComponent<Camera>().transform;
        Ray ray = new Ray(trans.position, trans.forward);

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            if (hit.collider.name.Contains("PanoAudioObject"))
            {
                Singleton<AudioMgr>.instance.trigger(hit.collider.gameObject.GetComponent<AudioSource>(), Time.deltaTime);
            }
        }
        else
        {
            Singleton<AudioMgr>.instance.resetTimer();
        }


    }
}
