using UnityEngine;

public class DestroyGameObject : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
	}
	
    /// <summary>
    /// Removes the whole GameObject, not just this component, once the current frame ends.
    /// </summary>
    public void DestroyObj() {
        Destroy(this.gameObject);
    }
}
