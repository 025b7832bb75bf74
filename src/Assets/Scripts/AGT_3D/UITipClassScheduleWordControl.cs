/*
 * Shows a textured tip whose renderer and animation follow the component's enabled state. At
 * Start, its textures are swapped for English ones when the language controller asks. Other code
 * picks the shown texture through PreRecWordTipChanged, or remaps the first three tips through
 * ChangeRecWordUITips.
 */
using UnityEngine;

public class UITipClassScheduleWordControl : MonoBehaviour
{
    public Texture2D[] recWordUITips;
    public int[] recWordUISounds;
    public Texture2D preRecWordTip;

    public Texture2D[] recWordUITips_En = new Texture2D[6];

    void Start()
    {
        if (LanguageController.Instant().isNeedChangeEnglish())
        {
            // recWordUITips_En must hold at least as many entries as recWordUITips, or the copy
            // goes out of range.
            for (int i = 0; i < this.recWordUITips.Length; i++)
            {
                this.recWordUITips[i] = this.recWordUITips_En[i];
            }
        }
    }

    void OnEnable()
    {
        if (!this.GetComponent<Animation>().isPlaying)
        {
            this.GetComponent<Animation>().Play();
        }
        GetComponent<Renderer>().enabled = true;
    }

    void OnDisable()
    {
        GetComponent<Renderer>().enabled = false;
        if (this.GetComponent<Animation>().isPlaying)
        {
            this.GetComponent<Animation>().Stop();
        }        
    }

    private void ShowRecWordUITips(int index)
    {
        // Texture and sound are bounds-checked separately, so an index past the sound list still
        // changes the texture.
        if (index < recWordUITips.Length)
        {
            this.GetComponent<Renderer>().material.mainTexture = recWordUITips[index];
        }

        if (index < recWordUISounds.Length)
        {
            GameGlobal.m_soundcontrol.soundPlayByIndex(recWordUISounds[index]);
        }
    }

    /// <summary>
    /// 修改识别引导UI
    /// </summary>
    /// <param name="index"></param>
    public void PreRecWordTipChanged(int index)
    {
        // 0 hides the renderer; any other value shows preRecWordTip.
        if (index == 0)
        {
            this.GetComponent<Renderer>().enabled = false;
        }
        else
        {
            this.GetComponent<Renderer>().material.mainTexture = this.preRecWordTip;
            this.GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// 修改识别引导UI
    /// </summary>
    public void ChangeRecWordUITips()
    {
        // recWordUITipsTemp is the same array, so entries 3, 4 and 5 are copied over 0, 1 and 2 in
        // place; the array needs at least six entries.
        Texture2D[] recWordUITipsTemp = this.recWordUITips;
        this.recWordUITips[0] = recWordUITipsTemp[3];
        this.recWordUITips[1] = recWordUITipsTemp[4];
        this.recWordUITips[2] = recWordUITipsTemp[5];
    }
}
