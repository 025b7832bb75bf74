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
            m_ModelHomeData = new ViewPointData();

            yield return StartCoroutine(Actor.Init(fbx, animCtrl, groundData, audioClipDatas, soundClipData, effDatas, uiImageDatas, uiImageDatas_Frame));

            m_Actor.BackToIdle();
        }
	}
}
