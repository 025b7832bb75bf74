/*
 * Manages child Images that slide horizontally into slots to show sprites, each with a GL Line
 * added in Init that links the image to a model. ShowImage picks a slot, sets the sprite and uses
 * iTween to move it to the slot's target x. When that finishes, "Toggle" is sent to the image,
 * which reaches Line.Toggle with the model transform. HideImage slides the image to the slot's
 * hide x and then calls ClearImg on this object with the image. ShowImage_Back starts the slide
 * part way, according to a time. ClearAll stops tweens, resets x, clears sprites and turns lines
 * off.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace CustomTemplet
{
    public partial class UIImageManager : MonoBehaviour
    {
        public Material m_LineMat;

        Image[] m_Images;

        float[] m_TargetPos;
        float[] m_HidePos;


        void Awake()
        {

        }

        /// <summary>
        /// Needs at least four children, since slots 0 to 3 of the position arrays are set
        /// directly; slots past 3 keep x 0.
        /// </summary>
        public void Init()
        {
            //Init Image
            m_Images = new Image[transform.childCount];
            for (int i = 0; i < m_Images.Length; i++)
            {
                m_Images[i] = transform.GetChild(i).GetComponent<Image>();
                var line = m_Images[i].gameObject.AddComponent<Line>();
                // Each line's tag camera is the Camera on the first child of this object's parent.
                line.m_TagCam = transform.parent.GetChild(0).GetComponent<Camera>();
                line.m_Mat = m_LineMat;
                // Narrower than the Line default of 0.025 viewport units.
                line.m_Width = 0.01f;
            }
            //Init Images Pos
            float width, offset;
            #region Init Pos
            var sizeDelta = m_Images[0].gameObject.GetComponent<RectTransform>().sizeDelta;
            width = sizeDelta.x;
            // The offset is the absolute local x of the second image.
            var offsetVec = m_Images[1].transform.localPosition;
            offset = Mathf.Abs(offsetVec.x);
            m_TargetPos = new float[m_Images.Length];
            // With width 100 and offset 30, targets are −100, 70, 70, −100 and hides are 0, −30,
            // −30, 0. Slots 0 and 3 share positions, as do 1 and 2.
            m_TargetPos[0] = m_TargetPos[3] = width * -1;
            m_TargetPos[1] = m_TargetPos[2] = width - offset;
            m_HidePos = new float[m_Images.Length];
            m_HidePos[0] = m_HidePos[3] = 0;
            m_HidePos[1] = m_HidePos[2] = offset * -1;
            #endregion
        }

        public void ShowImage(Sprite sprite, Transform linkModelTrans)
        {
            //获取第一个空位置（或已放置同一图片的位置）,用来放置Image
            int posIndex = -1;
            // A slot already holding this sprite wins, even after an empty slot; otherwise the
            // first empty slot is used. For [A, null, B, null], B gives 2 and C gives 1.
            for (int i = 0; i < m_Images.Length; i++)
            {
                if (m_Images[i].sprite == sprite)
                {
                    posIndex = i;
                    break;
                }
                if (posIndex < 0 && m_Images[i].sprite == null)
                {
                    posIndex = i;
                }
            }
            // posIndex stays −1 when every slot holds another sprite.
            if (posIndex < 0 || posIndex >= m_Images.Length)
            {
                Debug.LogError("UI Image Pos Index Error : " + posIndex);
                return;
            }

            m_Images[posIndex].sprite = sprite;
            OnShowImage(m_Images[posIndex], m_TargetPos[posIndex], linkModelTrans);
        }

        private void OnShowImage(Image image, float posX, Transform modelPoint = null)
        {
            // Stopping first keeps a running hide from completing and clearing the image just
            // shown.
            iTween.Stop(image.gameObject);
            if (modelPoint == null)
            {
                // The image's own transform makes Line.Toggle clear the target, so the line stays
                // off.
                modelPoint = image.transform;
            }
            iTween.MoveTo(image.gameObject, iTween.Hash("x", posX, "time", 0.2f, "islocal", true, "oncomplete", "Toggle", "oncompletetarget", image.gameObject, "oncompleteparams", modelPoint));
        }

        public void HideImage(Sprite sprite)
        {
            for (int i = 0; i < m_Images.Length; i++)
            {
                if (m_Images[i].sprite == sprite)
                {
                    // Only the first match is hidden. Its sprite stays until ClearImg runs on
                    // completion.
                    OnHideImage(m_Images[i], m_HidePos[i]);
                    return;
                }
            }
        }
        public void OnHideImage(Image image, float posX)
        {
            iTween.Stop(image.gameObject);
            // The completion target is this manager, not the image, with the image as the
            // parameter.
            iTween.MoveTo(image.gameObject, iTween.Hash("x", posX, "time", 0.3f, "islocal", true, "oncomplete", "ClearImg", "oncompletetarget", base.gameObject, "oncompleteparams", image));
        }

        public void ShowImage_Back(Sprite sprite, Transform linkModelTrans, float time)
        {
            int posIndex = -1;
            for (int i = 0; i < m_Images.Length; i++)
            {
                if (m_Images[i].sprite == sprite)
                {
                    posIndex = i;
                    break;
                }
                if (posIndex < 0 && m_Images[i].sprite == null)
                {
                    posIndex = i;
                }
            }
            if (posIndex < 0 || posIndex >= m_Images.Length)
            {
                Debug.LogError("UI Image Pos Index Error: " + posIndex);
                return;
            }

            m_Images[posIndex].sprite = sprite;
            OnShowImage_Back(m_Images[posIndex], posIndex, time, linkModelTrans);

        }
        void OnShowImage_Back(Image image, int posIndex, float time, Transform modelPoint = null)
        {
            iTween.Stop(image.gameObject);
            if (modelPoint == null)
            {
                modelPoint = image.transform;
            }
            #region Runaway Image
            // Example: time 0.1 gives factor 0.5. Slot 1 with hide −30 and target 70 jumps to 20,
            // then tweens to 70 over the full 0.2 s.
            float factor = Mathf.Clamp(time / 0.2f, 0, 1);
            float goX = Mathf.Lerp(m_HidePos[posIndex], m_TargetPos[posIndex], factor);
            Vector3 imagePos = image.transform.localPosition;
            imagePos.x = goX;
            image.transform.localPosition = imagePos;
            #endregion
            iTween.MoveTo(image.gameObject, iTween.Hash("x", m_TargetPos[posIndex], "time", 0.2f, "islocal", true, "oncomplete", "Toggle", "oncompletetarget", image.gameObject, "oncompleteparams", modelPoint));

        }
        public void ClearAll()
        {
            for (int i = 0; i < m_Images.Length; i++)
            {
                iTween.Stop(m_Images[i].gameObject);
                //进行清空操作
                RectTransform rect = m_Images[i].GetComponent<RectTransform>();
                Vector2 rectAnchoredPos = rect.anchoredPosition;
                rectAnchoredPos.x = 0;
                // The reset sets anchored x to 0, not the slot's hide position.
                rect.anchoredPosition = rectAnchoredPos;
                m_Images[i].sprite = null;
                // Toggle(null) clears the line's target and disables it.
                m_Images[i].GetComponent<Line>().Toggle(null);
            }
        }
    }
}
