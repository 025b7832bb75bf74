using System.Collections;
using UnityEngine;
using KeJian.Data;

namespace KeJian.Manager
{
	public partial class GameManager
	{
        /// <summary>
        /// 初始化4D模型(无知识点首页)的模型、动作、音效.
        /// </summary>
        public IEnumerator InitAllAssets(GameObject fbx,
            RuntimeAnimatorController animCtrl,
            ModelGroundData groundData,
            AudioClipData.Data[] audioClipDatas,
            SoundClipData soundClipData,
            UIImageData[] uiImageDatas,
            BaseEffData[] effDatas,
            ActionData actionDatas,
            UIImageData_FrameAnim[] uiImageDatas_Frame)
        {
            m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
            m_Actor = GameObject.Find("Actor").GetComponent<BaseActor>();
            m_HomePageControl = GameObject.Find("NewCourseWarePage").GetComponent<HomePageControl>();
            m_SpeedIndex = m_Speeds.Length / 2;
            m_ActionDatas = actionDatas.m_ActionDatas;
            // No home page: the home view is where the model stands before the camera (its SetModelTransform).
            SetModelTransform place = fbx.GetComponent<SetModelTransform>();
            if (place == null)
            {
                place = fbx.AddComponent<SetModelTransform>();
            }
            m_ModelHomeData = new ViewPointData { m_AngleVector = place.rot, m_PosVector = place.pos };

            yield return StartCoroutine(Actor.Init(fbx, animCtrl, groundData, audioClipDatas, soundClipData, effDatas, uiImageDatas, uiImageDatas_Frame));

            m_Actor.BackToIdle();
            // Loaded: the page's mask goes, as the lesson's home page takes its own away.
            m_HomePageControl.m_MaskObj.SetActive(false);
        }
	}
}
