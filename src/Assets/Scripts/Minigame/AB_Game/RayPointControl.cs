/*
 * Logs a message when a collider tagged "triggerobejct" enters this object's trigger.
 */
using UnityEngine;

public class RayPointControl : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag.Equals("triggerobejct"))
        {
            Debug.Log("==no");
        }
    }

    private void OntriggerExit()
    {
        if (this.GetComponent<Collider>().gameObject.tag.Equals("triggerobejct"))
        {
            Debug.Log("==yes");
        }
    }
}
