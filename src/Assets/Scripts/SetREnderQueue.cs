/*
 * Shifts this object's material render queue by a fixed offset once, at Start.
 */
using UnityEngine;

public class SetREnderQueue : MonoBehaviour
{
    public int queue;
        
	void Start ()
    {
        // Renderer.material gives this renderer its own material instance, so other objects
        // sharing the asset keep their queue; for example, 2000 with queue 10 becomes 2010.
        this.GetComponent<Renderer>().material.renderQueue = this.GetComponent<Renderer>().material.renderQueue + queue;
	}
	
	void Update ()
    {
	
	}
}
