/*
 * Shows a tip quad whose texture is chosen by index, together with a set of scanning renderers,
 * and scales it once at Start to fit the screen. EnableUI hides or shows it. In English mode, some
 * textures are replaced at Start with the drawBookUIs_En entries.
 */
using UnityEngine;

public class SwitchTipUI : MonoBehaviour
{
    public Texture2D[] tipUIs;
    public Renderer[] saomiaoUIs;
    public Texture2D[] drawBookUIs_En;
    
    void Start ()
    {
        ResetScale();
        if (LanguageController.Instant().isNeedChangeEnglish())
        {
            // Needs at least four drawBookUIs_En entries, three tipUIs and two saomiaoUIs.
            this.gameObject.GetComponent<MeshRenderer>().material.mainTexture = this.drawBookUIs_En[0];
            this.tipUIs[1] = this.drawBookUIs_En[1];
            this.tipUIs[2] = this.drawBookUIs_En[2];
            this.saomiaoUIs[1].material.mainTexture = this.drawBookUIs_En[3];
        }        
    }
	
    //切换UI
    public void SwitchTipUIS(int index)
    {
        this.GetComponent<Renderer>().material.mainTexture = this.tipUIs[index];

        // Index 0 also shows the scanning renderers, while other indices leave them as they were;
        // the tip itself is shown in every case.
        if (index == 0)
        {
            foreach (Renderer saomiaoUI in saomiaoUIs)
            {
                saomiaoUI.enabled = true;
            }
        }
        EnableUI(1);
    }

    public void EnableUI(int index)
    {
        // 0 hides the tip and every scanning renderer; any other value shows only the tip.
        if (index == 0)
        {
            GetComponent<Renderer>().enabled = false;
            foreach (Renderer saomiaoUI in saomiaoUIs)
            {
                saomiaoUI.enabled = false;
            }
        }
        else
        {
            GetComponent<Renderer>().enabled = true;
        }
    }

    private void ResetScale()
    {
        float screenWidth = Screen.width;
        float screenHeight = Screen.height;

        float ratioWidth = screenWidth / 640;
        float ratioHeight = screenHeight / 960;
        // The smaller ratio keeps the tip within both dimensions. For example, 1080×1920 gives
        // ratios of 1.6875 and 2.0, so it scales by 1.6875. The current scale is multiplied, so a
        // second call would compound.
        float ratio = Mathf.Min(ratioWidth, ratioHeight);
        transform.localScale = transform.localScale *ratio;
    }
}
