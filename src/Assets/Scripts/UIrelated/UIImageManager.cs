using KeJian.Data;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using static KeJian.Data.UIImageData;

public partial class UIImageManager : BaseMono
{
    public Material m_LineMat;

    private Image[] m_Images;
    /// <summary>
    /// One coroutine per image slot, so HideFrame can stop the one ShowFrame started in the same
    /// slot.
    /// </summary>
    private IEnumerator[] m_Ienumerators_Frame;

    /// <summary>
    /// Both arrays hold eight entries; the half-offset indexing lines up with them when there are
    /// eight images.
    /// </summary>
    private float[] m_TargetPos;
    private float[] m_HidePos;

    private bool isshowing;
    private UIImage[] nowuiImages;

    private bool isVertical=true;
    private float nowposx = 320;
    public void Init()
    {
        // Counts every grandchild, which each must carry an Image.
        int imgsCout=0;
        for (int i = 0; i < transform.childCount; i++)
        {
            imgsCout += transform.GetChild(i).childCount;
        }
        m_Images = new Image[imgsCout];
        m_Ienumerators_Frame=new IEnumerator[imgsCout];
        int count = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            for (int j = 0; j < transform.GetChild(i).childCount; j++)
            {
                m_Images[count] = transform.GetChild(i).GetChild(j).gameObject.GetComponent<Image>();
               Line line= m_Images[count].gameObject.AddComponent<Line>();
                line.m_Mat = m_LineMat;
                // Uses the first Camera under the grandparent for the start-point projection.
                line.m_TagCam = transform.parent.parent.GetComponentInChildren<Camera>();
                line.m_Width = 0.01f;
                count++;
            }
        }

        float imgAx = m_Images[0].rectTransform.sizeDelta.x;
        float imgBx = m_Images[m_Images.Length / 2].rectTransform.sizeDelta.x;

        RectTransform canvasTran=transform.parent.parent.GetComponent<RectTransform>();
        float canvas_dx = canvasTran.sizeDelta.x / 2;
        float canvas_dy = canvasTran.sizeDelta.y / 2;

         // The first four values are x targets (right, left, left, right) that keep the image one
         // width inside the edge. The last four are y targets built the same way. A canvas 1920
         // wide with images 300 wide gives 660 against a hide position of 960.
         m_TargetPos = new float[]
        {
            imgAx * -1f + canvas_dx,
            imgAx-canvas_dx,
            imgAx - canvas_dx,
            imgAx * -1 + canvas_dx,
            imgBx -canvas_dy,
            imgBx * -1+canvas_dy,
            imgBx * -1+canvas_dy,
            imgBx - canvas_dy,
        };

        m_HidePos = new float[]
        {
            canvas_dx,
            canvas_dx*-1,
            canvas_dx*-1,
            canvas_dx, 

           -canvas_dy,
            canvas_dy, 
            canvas_dy, 
           -canvas_dy,
         };
    }

    public void ShowImg(UIImage[] uiImages)
    {
        isshowing = true;
        nowuiImages = uiImages;
        for (int i = 0; i < uiImages.Length; i++)
        {
            // Default images take slot i in list order; the others use their enum value, which
            // must stay below half the image count.
            if (uiImages[i].m_PosType == ImgPosType.Default)
            {
                if (isVertical)
                {
                    m_Images[i].sprite = uiImages[i].m_Image;
                    MoveImg(m_Images[i], m_TargetPos[i],uiImages[i].m_LinkTrans);
                }
                else
                {
                    m_Images[i + m_Images.Length / 2].sprite = uiImages[i].m_Image;
                    MoveImg(m_Images[i + m_Images.Length / 2], m_TargetPos[i + m_Images.Length / 2],uiImages[i].m_LinkTrans);
                }

            }
            else
            {
                if (isVertical)
                {
                    m_Images[(int)uiImages[i].m_PosType].sprite = uiImages[i].m_Image;
                    MoveImg(m_Images[(int)uiImages[i].m_PosType], m_TargetPos[(int)uiImages[i].m_PosType], uiImages[i].m_LinkTrans);
                }
                else
                {
                    m_Images[(int)uiImages[i].m_PosType + m_Images.Length / 2].sprite = uiImages[i].m_Image;
                    MoveImg(m_Images[(int)uiImages[i].m_PosType + m_Images.Length / 2], m_TargetPos[(int)uiImages[i].m_PosType + m_Images.Length / 2], uiImages[i].m_LinkTrans);
                }
            }
        }
    }

    public void HideImg(UIImage[] uiImages)
    {
        isshowing = false;
        for (int i = 0; i < uiImages.Length; i++)
        {
            if (uiImages[i].m_PosType == ImgPosType.Default)
            {
                if (isVertical)
                {
                    HideImg(m_Images[i], m_HidePos[i]);
                }
                else
                {
                    HideImg(m_Images[i + m_Images.Length / 2], m_HidePos[i + m_Images.Length / 2]);
                }
            }
            else
            {
                if (isVertical)
                {
                    HideImg(m_Images[(int)uiImages[i].m_PosType], m_HidePos[(int)uiImages[i].m_PosType]);
                }
                else
                {
                    HideImg(m_Images[(int)uiImages[i].m_PosType + m_Images.Length / 2], m_HidePos[(int)uiImages[i].m_PosType + m_Images.Length / 2]);
                }
            }
        }
    }

    void MoveImg(Image image,float posX,Transform modelPoint=null)
    {
        iTween.Stop(image.gameObject);
        // On arrival iTween sends Toggle with the link transform; Line.Toggle then tags this
        // image, targets the model, and enables the line only when that transform is non-null.
        if(isVertical)
        iTween.MoveTo(image.gameObject, iTween.Hash("x", posX , "time", 0.3f, "islocal",true,"oncomplete", "Toggle", "oncompletetarget", image.gameObject, "oncompleteparams", modelPoint));
        else
            iTween.MoveTo(image.gameObject, iTween.Hash("y", posX, "time", 0.3f, "islocal",true, "oncomplete", "Toggle", "oncompletetarget", image.gameObject, "oncompleteparams", modelPoint));
        // Drawing is switched on at once but shows only when both Line transforms are set and
        // active.
        image.gameObject.GetComponent<Line>().Show(true);
    }

    void HideImg(Image image, float PosX)
    {
        iTween.Stop(image.gameObject);
        if (isVertical)
        {
            iTween.MoveTo(image.gameObject,
                iTween.Hash("x", PosX, "time", 0.3f, "islocal", true, "oncomplete", "ClearImg", "oncompletetarget", gameObject, "oncompleteparams",
                    image));
        }
        else
        {
            iTween.MoveTo(image.gameObject,
                iTween.Hash("y", PosX, "time", 0.3f, "islocal", true, "oncomplete", "ClearImg", "oncompletetarget", gameObject, "oncompleteparams",
                    image));
        }
        // The line disappears immediately while the image is still sliding out.
        image.gameObject.GetComponent<Line>().Show(false);
    }

    public void Clear()
    {
        isshowing = false;
        // Snaps the first half to anchored x 0 and the second half to y 0, stopping their tweens
        // and clearing sprites and lines.
        for (int i = 0; i < m_Images.Length/2; i++)
        {
            iTween.Stop(m_Images[i].gameObject);
            RectTransform rel = m_Images[i].GetComponent<RectTransform>();
            Vector2 recVector2 = rel.anchoredPosition;
            recVector2.x = 0;
            rel.anchoredPosition = recVector2;
            m_Images[i].sprite = null;
            m_Images[i].GetComponent<Line>().Show(false);
        }

        for (int i = m_Images.Length / 2; i < m_Images.Length; i++)
        {
            iTween.Stop(m_Images[i].gameObject);
            RectTransform rel = m_Images[i].GetComponent<RectTransform>();
            Vector2 recVector2 = rel.anchoredPosition;
            recVector2.y = 0;
            rel.anchoredPosition = recVector2;
            m_Images[i].sprite = null;
            m_Images[i].GetComponent<Line>().Show(false);
        }
    }


    public void ChangeScreen()
    {
        isVertical = !isVertical;
        // Only ShowImg sets isshowing and nowuiImages, so an orientation change replays only
        // static images, in the other half.
        if (isshowing)
        {
            Clear();
            ShowImg(nowuiImages);
        }
    }

    public void ShowFrame(KeJian.Data.UIImageData_FrameAnim.UIImage[] uiImages)
    {
        int offset = isVertical ? 0 : m_Images.Length / 2;
        for (int i = 0; i < uiImages.Length; i++)
        {
            if (uiImages[i].m_PosType == ImgPosType.Default)
            {
                OnShowFrame(i + offset, m_Images[i + offset], uiImages[i].m_Images);
                MoveImg(m_Images[i + offset], m_TargetPos[i + offset],  uiImages[i].m_LinkTrans);
            }
            else
            {
                int index = (int) uiImages[i].m_PosType + offset;
                OnShowFrame(index, m_Images[index], uiImages[i].m_Images);
                MoveImg(m_Images[index], m_TargetPos[index], uiImages[i].m_LinkTrans);
            }
        }
    }

    void OnShowFrame(int index, Image image, Sprite[] sprites)
    {
        // Keeping the IEnumerator lets StopCoroutine stop exactly this instance later.
        m_Ienumerators_Frame[index] = ShowFrame(image, sprites);
        StartCoroutine(m_Ienumerators_Frame[index]);
    }

    /// <summary>
    /// 30帧动画
    /// </summary>
    /// <param name="image"></param>
    /// <param name="sprites"></param>
    /// <returns></returns>
    IEnumerator ShowFrame(Image image, Sprite[] sprites)
    {
        // After the last sprite, i becomes 0 then 1. So 3 sprites play 0,1,2,1,2,… without end,
        // one sprite shows once, and an empty array ends at once. 0.0333 s is about 30 frames per
        // second.
        int i = 0;
        while (i < sprites.Length)
        {
            image.sprite = sprites[i];
            yield return new WaitForSeconds(0.0333f);

            if (i == sprites.Length - 1)
            {
                i = 0;
            }
            i++;

        }
    }

    public void HideFrame(KeJian.Data.UIImageData_FrameAnim.UIImage[] uiImages)
    {
        int offset = isVertical ? 0 : m_Images.Length / 2;
        for (int i = 0; i < uiImages.Length; i++)
        {
            if (uiImages[i].m_PosType == ImgPosType.Default)
            {
                // Stops the animation in the slot that ShowFrame used for this image.
                StopCoroutine(m_Ienumerators_Frame[i + offset]);
                HideImg(m_Images[i + offset], m_HidePos[i + offset]);
            }
            else
            {
                int index = (int)uiImages[i].m_PosType + offset;
                StopCoroutine(m_Ienumerators_Frame[index]);
                HideImg(m_Images[index], m_HidePos[index]);
            }
        }
    }

    public void OnShowViewToggleImg(bool able)
    {
        // Hides or shows every image and its line in place, without moving them.
        for (int i = 0; i < m_Images.Length; i++)
        {
            m_Images[i].enabled = able;
            m_Images[i].gameObject.GetComponent<Line>().Show(able);
        }
    }
}
