/*
 * Prepares UI image and frame-animation data for an actor and passes show and hide requests by
 * index to a shared UIImageManager. Init finds the manager under a scene object named
 * "UIImageManager" and initializes it. It then resolves each image's m_LinkTransName to a child of
 * the actor and writes the result into m_LinkTrans on the data objects themselves. A null array
 * leaves the matching field null, and calls that index into it then throw.
 */
using KeJian.Data;
using UnityEngine;

namespace KeJian
{
    public class UIImgPlayer : MonoBehaviour
    {
        UIImageManager m_UiImageManager;
        UIImageData[] m_ImageDatas;
        UIImageData_FrameAnim[] m_ImageDatas_Frame;
        class RealLinkData
        {
            public Transform m_Trans;
            public int m_ImgID;
        }

        public void Init(UIImageData[] uiImgDatas,UIImageData_FrameAnim[]uiimageDatas_Frame, Transform actorTrans)
        {

            m_UiImageManager = GameObject.Find("UIImageManager").transform.GetComponentInChildren<UIImageManager>();
            m_UiImageManager.Init();

            if (uiImgDatas != null)
            {
                for (int i = 0; i < uiImgDatas.Length; i++)
                {

                    UIImageData data = uiImgDatas[i];

                    for (int j = 0; j < data.m_UIImages.Length; j++)
                    {
                        // Transform lookups return null when no child matches, so m_LinkTrans
                        // stays null for a name that does not resolve.
                        data.m_UIImages[j].m_LinkTrans = actorTrans.FindChild(data.m_UIImages[j].m_LinkTransName);
                    }
                }
                m_ImageDatas = uiImgDatas;
            }


            if (uiimageDatas_Frame != null)
            {
                for (int i = 0; i < uiimageDatas_Frame.Length; i++)
                {

                    UIImageData_FrameAnim data = uiimageDatas_Frame[i];

                    for (int j = 0; j < data.m_UIImages.Length; j++)
                    {
                        data.m_UIImages[j].m_LinkTrans = actorTrans.FindChild(data.m_UIImages[j].m_LinkTransName);
                    }
                }
                m_ImageDatas_Frame = uiimageDatas_Frame;
            }
        }

       

        /// <summary>
        /// index refers to the UIImageData array given to Init.
        /// </summary>
        public void ShowImage(int index)
        {
            m_UiImageManager.ShowImg(m_ImageDatas[index].m_UIImages);
        }

        public void HideImage(int linkID)
        {
            m_UiImageManager.HideImg(m_ImageDatas[linkID].m_UIImages);
        }

        public void ShowFrame(int index)
        {

            m_UiImageManager.ShowFrame(m_ImageDatas_Frame[index].m_UIImages);
        }

        public void HideFrame(int index)
        {
            m_UiImageManager.HideFrame(m_ImageDatas_Frame[index].m_UIImages);
        }

        

        /// <summary>
        /// Clearing is delegated entirely to the shared manager.
        /// </summary>
        public void Clear()
        {
            m_UiImageManager.Clear();
        }

        public void ShowViewToggle(bool able)
        {
            m_UiImageManager.OnShowViewToggleImg(able);
        }

    }
}
