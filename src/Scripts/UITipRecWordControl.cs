/*
 * Drives a hint sprite's texture, sound, animation and visibility. Start swaps in English textures
 * when LanguageController asks for English, and enabling or disabling the component switches the
 * renderer and animation together.
 */
using UnityEngine;

public class UITipRecWordControl : MonoBehaviour {
	
	public Texture2D[] recWordUITips;
	public int[] recWordUISounds;

    public Texture2D preRecWordTip;

    public Texture2D[] recWordUITips_En = new Texture2D[6];

	void Start () {


		if(LanguageController.Instant().isNeedChangeEnglish()){
			// Copied index by index, so recWordUITips_En must be at least as long as
			// recWordUITips.
			for(int i = 0;i < recWordUITips.Length;i++){
				
				recWordUITips[i] = recWordUITips_En[i];
			}
		}
		 
		
	}
    void OnEnable()
    {
        if (!GetComponent<Animation>().isPlaying)
        {
            GetComponent<Animation>().Play();
           
        }

        GetComponent<Renderer>().enabled = true;
    }

    void OnDisable()
	{
		GetComponent<Renderer>().enabled = false;

        if (GetComponent<Animation>().isPlaying)
            GetComponent<Animation>().Stop();
	}
	
	void ShowRecWordUITips(int index)
	{	
		
		// Texture and sound are bounds-checked separately, so an index can change one without the
		// other.
		if(index < recWordUITips.Length){

            GetComponent<Renderer>().material.mainTexture = recWordUITips[index];
		}

        if (index < recWordUISounds.Length)
        {
            GameGlobal.m_soundcontrol.soundPlayByIndex(recWordUISounds[index]);

        }

	}

    public void PreRecWordTipChanged(int index)
    {
        if (index == 0)
        {
            GetComponent<Renderer>().enabled = false;
        }
        else
        {
            GetComponent<Renderer>().material.mainTexture = preRecWordTip;
            GetComponent<Renderer>().enabled = true;
        }
    }
    public void ChangeRecWordUITips()
    {
        // temp is the same array, so slots 3–5 are copied onto slots 0–2; this needs at least six
        // entries.
        Texture2D[] temp =  recWordUITips;
        

        recWordUITips[0] = temp[3];
        recWordUITips[1] = temp[4];
        recWordUITips[2] = temp[5];
    }

}
