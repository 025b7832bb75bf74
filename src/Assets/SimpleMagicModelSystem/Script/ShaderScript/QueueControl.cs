/*
 * At Start, sets renderQueue to 0 on MeshRenderer and SkinnedMeshRenderer materials below this
 * object's siblings, skipping objects carrying a Queue component.
 */
using UnityEngine;
using System.Collections;

public class QueueControl : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{ 
				// Iterates the parent's children, this object included. It requires a parent, and
				// ChangeQueue alters only their descendants, not these children themselves.
				foreach (Transform childTransform in transform.parent) {
						ChangeQueue (childTransform);  
				}
		}
	
		void ChangeQueue (Transform T)
		{
				
				for (int i=0; i<T.childCount; i++) {
						Transform childTransform = T.GetChild (i);
						if (childTransform.GetComponent<MeshRenderer> () != null && childTransform.GetComponent <Queue> () == null) {
								childTransform.GetComponent<MeshRenderer> ().material.renderQueue = 0;
								
						}				
						if (childTransform.GetComponent<SkinnedMeshRenderer> () != null && childTransform.GetComponent <Queue> () == null) {
								childTransform.GetComponent<SkinnedMeshRenderer> ().material.renderQueue = 0;
						}
			
						ChangeQueue (childTransform); 
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
