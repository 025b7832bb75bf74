using UnityEngine;
using System.Collections;

public class Queue : MonoBehaviour {
	public int m_queue;
	// Use this for initialization
	void Start () {
		MeshRenderer render = GetComponent<MeshRenderer> ();
		// Reading material gives this renderer its own material copy, so only this object's queue
		// changes.
		render.material.renderQueue = m_queue;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
