/*
 * Shows one of four recognition-level sprites on this object's UI Image and lets a button toggle
 * that Image's visibility. Start swaps in the English sprite set when LanguageController asks for
 * English. The Recognition...Start methods pick sprites 0 to 3 by index, and StarControl flips
 * isVisible, enables or disables the Image and updates m_Text.
 */
using UnityEngine;
using UnityEngine.UI;
public class NftStartValueCrlNGUI : MonoBehaviour {

    string StartEnable="StartEnable";
    string StartDisable = "StartDisable";
    public bool isVisible;
    public Text m_Text;

	public Sprite[] recEffect;

	 
	public Sprite[] recEffect_En;

	void Start () {

		// Copies entry by entry, so recEffect_En needs at least as many sprites as recEffect.
		if (LanguageController.Instant().isNeedChangeEnglish()){
			for (int i = 0; i < recEffect.Length; i++)
			{
				recEffect[i] = recEffect_En[i];
			}
		}

	}

	void Update () {
	
	}

    public void RecognitionThreeStart() {
		// Indices 0 to 3 are used, so recEffect needs at least four sprites.
		transform.GetComponent<UnityEngine.UI.Image>().overrideSprite = recEffect[3];

    }
    public void RecognitionTwoStart()

    {
		transform.GetComponent<UnityEngine.UI.Image>().overrideSprite = recEffect[2];
    }
    public void RecognitionOneStart() {
		transform.GetComponent<UnityEngine.UI.Image>().overrideSprite = recEffect[1];
    }
    public void RecognitionZeroStart() {
		transform.GetComponent<UnityEngine.UI.Image>().overrideSprite = recEffect[0];
    }

    public void DisableStar(){
		transform.GetComponent<UnityEngine.UI.Image>().enabled = false;
    }
    public void EnableStar()
    {
		transform.GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void StarControl()
    {
        isVisible = !isVisible;

       
            if (isVisible)
            {
                EnableStar();
				m_Text.text = "隐藏识别度";
            }
            else
            {
                DisableStar();
				m_Text.text = "显示识别度";
            }
    }
}
