/*
 * Keeps one floating tip attached to the current model. setCollider destroys the tip found by tag
 * "uitip" and the one it created before. Outside special mode, it instantiates the "ModelUITip"
 * resource under a model that has at least one BoxCollider. Update then moves the tip to the first
 * collider's transform each frame. hideUITip and showUITip toggle the whole object, while
 * openUiTip and closeUiTip toggle only its MeshRenderer.
 */
using UnityEngine;

public class ModelUIControl : MonoBehaviour
{

    private static ModelUIControl instance;
    private Collider[] colliders;
    /// <summary>
    /// Stays true once set; Update relies on the uiTip null check after the tip is destroyed.
    /// </summary>
    private bool isTrue = false;
    private GameObject ui;
    private GameObject uiTip;

    public static ModelUIControl Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<ModelUIControl>();
            }

            return instance;
        }
    }

    public void setCollider(GameObject model)
    {
        ui = GameObject.FindGameObjectWithTag("uitip");
        if (ui != null)
        {
            GameObject.Destroy(ui);
            ui = null;
        }
        if (uiTip != null)
        {
            GameObject.Destroy(uiTip);
            uiTip = null;
        }

        if (model != null && !GameGlobal.isSpecialMode)
        {

            // Includes the model's own BoxCollider and those on active children.
            colliders = model.GetComponentsInChildren<BoxCollider>();

            if (colliders.Length >= 1)
            {
                uiTip = Instantiate(Resources.Load("ModelUITip")) as GameObject;
                // Parenting under the model means destroying the model also removes the tip.
                uiTip.transform.parent = model.transform;
                isTrue = true;
            }


        }

    }

    public void hideUITip()
    {
        if (uiTip != null)
        {
            uiTip.SetActive(false);
        }
    }

    public void showUITip()
    {
        if (uiTip != null)
        {
            uiTip.SetActive(true);
        }
    }

    void Update()
    {
        if (isTrue)
        {
            if (colliders.Length > 0 && uiTip != null)
            {
                // Uses the collider's transform position, not the centre of its box.
                Vector3 lookUpPos = new Vector3(colliders[0].transform.position.x, colliders[0].transform.position.y,
                    colliders[0].transform.position.z);
                uiTip.transform.position = lookUpPos;
            }
        }
    }

    public void openUiTip()
    {
        // Requires setCollider to have created a tip with a MeshRenderer; otherwise this throws.
        uiTip.GetComponent<MeshRenderer>().enabled = true;
    }

    public void closeUiTip()
    {
        uiTip.GetComponent<MeshRenderer>().enabled = false;
    }
}
