using LormeTec;
using RensaVex;
using RensaVex.Data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LormeTec
{
    /// <summary>
    /// 控制界面脚本
    /// </summary>
    public class KeTangController : MonoBehaviour
    {
        public static KeTangController _Instance;

        private Button m_Button_Back;					//按钮（返回按钮）

        private Toggle m_Toggle_WenBenKuang;

        private Button m_Button_SaoMiao;
        private Toggle m_Toggle_YinPin;                 //Toggle（音频开关）
        private Toggle m_Toggle_BiaoZhu;				//Toggle（标注开关）

        private Button m_Button_SheZhi;
        private Button m_Button_Reset;					//按钮（重置按钮）
        [SerializeField]
        private Button m_Button_Help;					//按钮（帮助按钮）
        [SerializeField]
        private GameObject[] m_Panel_Helps;                   //Panel（提示面板的蒙版）

        private Text m_Text_JiaoHuTip;				//文本（交互提示语）
        private Outline m_outLine_JiaoHuTip;            //文本的描边效果

        private Transform m_Panel_Models;				//Panel（模型显示的面板）
        [SerializeField]
        private GameObject m_Prefab_ModelToggle;        //Prefab（模型脚本切换的选项预制体）
        [SerializeField]
        private GameObject m_Prefab_ModelMainToggle;    //Prefab（主要知识点的模型脚本切换的选项预制体）

        private RectTransform m_Panel_Controller;		//Panel（交互操作的控制区面板）
        private RectTransform m_Panel_Slider;			//Panel（滑动提示的滑杆区域面板）

        private Toggle m_Toggle_Camera;					//Toggle（AR相机开关）
        private Toggle m_Toggle_Gyro;					//Toggle（陀螺仪开关）
        private Toggle m_Toggle_Lock;					//Toggle（锁定开关）

        private bool m_BiaoZhuAvalible;                 //标注文本可用状态的储存
        private bool m_BiaoZhuIsOn;                     //标注开关开启状态的储存

        [System.NonSerialized]
        public bool isHeng;
        [SerializeField]
        GameObject[] hengShuObj;
        [SerializeField]
        private Button[] m_Button_Backs;                 //按钮（返回按钮）

        [SerializeField]
        private Toggle[] m_Toggle_WenBenKuangs;

        [SerializeField]
        private Button[] m_Button_SaoMiaos;
        [SerializeField]
        private Toggle[] m_Toggle_YinPins;                 //Toggle（音频开关）
        [SerializeField]
        private Toggle[] m_Toggle_BiaoZhus;				//Toggle（标注开关）

        [SerializeField]
        private Button[] m_Button_SheZhis;
        [SerializeField]
        private Button[] m_Button_Resets;					//按钮（重置按钮）

        [SerializeField]
        private Text[] m_Text_JiaoHuTips;				//文本（交互提示语）

        [SerializeField]
        private Transform[] m_Panel_Modelss;				//Panel（模型显示的面板）

        [SerializeField]
        private RectTransform[] m_Panel_Controllers;		//Panel（交互操作的控制区面板）
        [SerializeField]
        private RectTransform[] m_Panel_Sliders;			//Panel（滑动提示的滑杆区域面板）

        [SerializeField]
        private Toggle[] m_Toggle_Cameras;				//Toggle（AR相机开关）
        [SerializeField]
        private Toggle[] m_Toggle_Gyros;				//Toggle（陀螺仪开关）
        [SerializeField]
        private Toggle[] m_Toggle_Locks;				//Toggle（锁定开关）

        [SerializeField]
        private Sprite btn_Back_Spr;
        [SerializeField]
        private Sprite btn_Exit_Spr;

        #region API
        private void Awake()
        {
            _Instance = this;
            isHeng = GameGlobal.m_gamecontrol.isHeng;
            Vector2 v22;
            v22 = Vector2.zero;
            float f;
            f = 0;
#if UNITY_IOS
        f = GameInteraction.MsgGetStatusBarHeight();
#endif

            Debug.Log("==statusBarHieight==" + f);
            v22 = new Vector2(140f, 0);
            hengShuObj[0].SetActive(true);
            hengShuObj[1].SetActive(false);
            SetShowObjIndex(0);
            if (GameGlobal.m_gamecontrol.dreamBookMode == DreamBookModes.CustomBooksMode || GameGlobal.m_gamecontrol.dreamBookMode == DreamBookModes.FourDExperienceMode)
            {
                m_Toggle_BiaoZhu.GetComponent<RectTransform>().anchoredPosition += v22;
                m_Toggle_WenBenKuang.GetComponent<RectTransform>().anchoredPosition += v22;
                m_Button_SaoMiao.gameObject.SetActive(false);
            }
        }

	    private void SetShowObjIndex(int index){
		    m_Button_Back = m_Button_Backs[index];
		    m_Button_Back.interactable = false;

		    m_Toggle_WenBenKuang = m_Toggle_WenBenKuangs[index];

		    m_Button_SaoMiao = m_Button_SaoMiaos[index];
		    m_Button_SaoMiao.interactable = false;
		    m_Toggle_YinPin = m_Toggle_YinPins[index];
		    m_Toggle_YinPin.interactable = false;
		    m_Toggle_BiaoZhu = m_Toggle_BiaoZhus[index];

		    m_Button_SheZhi = m_Button_SheZhis[index];
		    m_Button_SheZhi.interactable = false;
		    m_Button_Reset = m_Button_Resets[index];
		    m_Button_Reset.interactable = false;

		    m_Text_JiaoHuTip = m_Text_JiaoHuTips[index];

		    m_Panel_Models = m_Panel_Modelss[index];

		    m_Panel_Controller = m_Panel_Controllers[index];
		    m_Panel_Slider = m_Panel_Sliders[index];

		    m_Toggle_Camera = m_Toggle_Cameras[index];
		    m_Toggle_Gyro = m_Toggle_Gyros[index];
		    m_Toggle_Lock = m_Toggle_Locks[index];
		    m_Button_Help.onClick.RemoveAllListeners();
		    m_Button_Help.onClick.AddListener(() =>
		    {
			    if (!isHeng)
			    {
				    m_Panel_Helps[0].SetActive(true);
			    }
			    else
			    {
				    m_Panel_Helps[1].SetActive(true);
			    }
		    });
	    }


	    #endregion

	    #region PRIVATE
	    public void ShowOrHideWenBenKuang(bool able)
		{
            m_Toggle_WenBenKuang.gameObject.SetActive(able);

            if (able)
            {
                this.m_Toggle_WenBenKuang.isOn = able;
                this.ToggleWenBenKuang(able);
            }
        }

		public void ShowOrHideBiaoZhu(bool able)
		{
           
			this.m_Toggle_BiaoZhu.gameObject.SetActive(able);
		}


        //初始化
        public void Init(List<Data_Nml> modelDatas)
        {
            m_Button_Back.onClick.RemoveAllListeners();
            m_Button_Back.onClick.AddListener(OnClickExit);
            m_Button_Back.interactable = true;

            m_Button_Reset.onClick.RemoveAllListeners();
            m_Button_Reset.onClick.AddListener(ResetModel);
            m_Button_Reset.interactable = true;

            m_Toggle_BiaoZhu.onValueChanged.RemoveAllListeners();
            m_Toggle_BiaoZhu.onValueChanged.AddListener(ToggleBiaoZhu);
            m_Toggle_WenBenKuang.onValueChanged.RemoveAllListeners();
            m_Toggle_WenBenKuang.onValueChanged.AddListener(ToggleWenBenKuang);

            m_Toggle_YinPin.onValueChanged.RemoveAllListeners();
            m_Toggle_YinPin.onValueChanged.AddListener(this.ToggleYinPin);
            m_Toggle_YinPin.interactable = true;
            m_Button_SaoMiao.interactable = true;
            m_Button_SheZhi.interactable = true;
            
            m_outLine_JiaoHuTip = m_Text_JiaoHuTip.gameObject.GetComponent<Outline>();
            m_outLine_JiaoHuTip.gameObject.SetActive(false);

            m_Toggle_Camera.onValueChanged.RemoveAllListeners();
            m_Toggle_Camera.onValueChanged.AddListener(ToggleCamera);

            m_Toggle_Gyro.onValueChanged.RemoveAllListeners();
            m_Toggle_Gyro.onValueChanged.AddListener(ToggleGyro);

            m_Toggle_Lock.onValueChanged.RemoveAllListeners();
            m_Toggle_Lock.onValueChanged.AddListener(ToggleLock);

            if (m_Button_SaoMiao.gameObject.activeSelf)
            {
                m_Button_SaoMiao.onClick.RemoveAllListeners();
                m_Button_SaoMiao.onClick.AddListener(BackSaoMiao);
            }

            StartCoroutine(InitModelBtn(modelDatas));
        }

        /// <summary>
        /// 初始化模型切换的按钮
        /// </summary>
        /// <param name="modelDatas">储存模型相关数据的容器</param>
        private IEnumerator InitModelBtn(List<Data_Nml> modelDatas)
        {
            //获取toggleGroup组件
            ToggleGroup toggleGroup = m_Panel_Models.GetComponent<ToggleGroup>();

            //生成选项对象，绑定数据，添加监听
            for (int i = 0; i < modelDatas.Count; i++)
            {
                Data_Nml nmlData = modelDatas[i];

                GameObject toggleObj = Instantiate(InitMainKnowLedgePointStyle(nmlData.m_IsMainKnowledgePoint), Vector3.zero, Quaternion.identity) as GameObject;

                yield return toggleObj;

                toggleObj.name = m_Prefab_ModelToggle.name + "_" + nmlData.modelName;
                toggleObj.transform.SetParent(m_Panel_Models);
                toggleObj.transform.localScale = Vector3.one;
                toggleObj.transform.localEulerAngles = Vector3.zero;
                toggleObj.transform.SetSiblingIndex(i);

                BindModelToggle(nmlData, toggleObj, toggleGroup, i);
            }
        }

        private GameObject InitMainKnowLedgePointStyle(bool ableMainKnowPoint)
        {
            return ableMainKnowPoint ? m_Prefab_ModelMainToggle : m_Prefab_ModelToggle;
        }

        private void BindModelToggle(Data_Nml nmlData, GameObject toggleObj, ToggleGroup toggleGroup, int index)
        {
            //绑定模型名称
            toggleObj.transform.GetComponentInChildren<Text>().text = nmlData.modelName;
            Toggle toggle = toggleObj.GetComponent<Toggle>();
            //绑定选中状态
            toggle.isOn = index == 0;
            //绑定ToggleGroup组件
            toggle.group = toggleGroup;
            //初始化选项显示状态
            ResetModelToggle(toggleObj, toggle.isOn);
            //绑定选项开关状态改变的监听
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener((bool value) =>
            {
                //点击选中状态
                if (value)
                {
                    //重复点击同一选项
                    if (lastModelToggleIndex == index)
                        return;
                    lastModelToggleIndex = index;

                    //更换模型，启用交互按钮
                    SelectModel(nmlData, toggleObj);
                }
                //状态置为未选中
                else
                {
                    ResetModelToggle(toggleObj, value);
                }
            });
        }
        private void ResetModelToggle(GameObject toggleObj, bool able)
        {
            toggleObj.transform.GetComponentInChildren<Text>().color = able ? Color.white : Color.gray;
        }

        int lastModelToggleIndex = -1;
        //重置交互操作的按钮
        public void ResetController(Data_Nml nmlData)
        {
            bool ables = false;
            for (int i = 0; i < nmlData.modelStateDatas.Count; i++)
            {
                if (nmlData.modelStateDatas[i].wordTags.Count > 0)
                {
                    ables = true;
                    break;
                }
            }
            m_Toggle_BiaoZhu.interactable = false;
            m_Toggle_BiaoZhu.isOn = false;
            m_Toggle_BiaoZhu.targetGraphic.color = Color.white;
            m_Toggle_WenBenKuang.interactable = true;
            m_Toggle_WenBenKuang.isOn = true;
            m_Toggle_WenBenKuang.targetGraphic.color = Color.white;
            m_Toggle_YinPin.interactable = true;
            m_Toggle_YinPin.isOn = true;
            m_Toggle_YinPin.targetGraphic.color = Color.white;

            for (int i = 0; i < m_Panel_Models.childCount; i++)
            {
                m_Panel_Models.GetChild(i).GetComponent<Toggle>().interactable = true;
            }

        }

        //开启标注
        public void OpenBiaoZhuToggle()
        {
            m_Toggle_BiaoZhu.interactable = true;
        }

        //关闭标注
        public void CloseBiaoZhuToggle()
        {
            m_Toggle_BiaoZhu.interactable = false;
            m_Toggle_BiaoZhu.isOn = false;
            m_Toggle_BiaoZhu.targetGraphic.color = Color.white;
        
        }

        //按下返回按钮
        private void OnClickExit()
        {
            if (GameManager._Instance.m_WordTagClicked)
            {
                if (m_Toggle_WenBenKuang.gameObject.activeSelf)
                {
                    m_Toggle_WenBenKuang.isOn = false;
                    m_Toggle_WenBenKuang.targetGraphic.color = Color.white;
                    m_Toggle_WenBenKuang.gameObject.SetActive(false);
                }
               
                GameManager._Instance.SetWordTagUnClick();
            }
            else
            {
                if (!GameManager._Instance.m_Actor.m_RedButtonClick)
                {
                    ExitKeTang();

                }
                else
                {
                    GameManager._Instance.ResetToDefaultState();
                    GameManager._Instance.m_Actor.SetOnClickRedButton(false);
                }
            }
        }

        public void SetBackImage()
        {
            if (GameManager._Instance.m_WordTagClicked || GameManager._Instance.m_Actor.m_RedButtonClick)
            {
                this.m_Button_Back.GetComponent<Image>().sprite = btn_Back_Spr;
            }
            else
            {
                this.m_Button_Back.GetComponent<Image>().sprite = btn_Exit_Spr;
            }
        }

        //离开模型场景
        private void ExitKeTang()
        {
            GameManager._Instance.ExitModel();
        }

        /// <summary>
        /// 点击扫一扫按钮（返回扫一扫场景按钮）
        /// </summary>
        public void BackSaoMiao()
        {
            GameManager._Instance.BackSaoMiao();
        }

        //重置模型场景所有模型的状态
        private void ResetModel()
        {
            GameGlobal.m_NewCourseWareControl.KnowledgePointReset();
        }

        //文本标注按钮的切换
        private void ToggleBiaoZhu(bool able)
        {
            m_BiaoZhuIsOn = able;
            this.m_Toggle_BiaoZhu.targetGraphic.color = able ? Color.clear : Color.white;
            
            GameManager._Instance.ToggleBiaoZhu(able);
        }

        private void ToggleWenBenKuang(bool able)
        {
            if (!this.m_Toggle_WenBenKuang.gameObject.activeSelf)
                return;
            this.m_Toggle_WenBenKuang.targetGraphic.color = able ? Color.clear : Color.white;
			
            GameManager._Instance.ToggleWenBenKuang(able);
        }

        //暂停标注的显示
        public void PauseBiaoZhu()
        {
            GameManager._Instance.ToggleBiaoZhu(false);
            bool biaoZhuIsOn = m_Toggle_BiaoZhu.isOn;
            m_BiaoZhuAvalible = m_Toggle_BiaoZhu.interactable;
            m_Toggle_BiaoZhu.isOn = false;
            m_BiaoZhuIsOn = biaoZhuIsOn;
            m_Toggle_BiaoZhu.targetGraphic.color = Color.white;
            m_Toggle_BiaoZhu.interactable = false;
        }

        //解放暂停标注的显示
        public void UnPauseBiaoZhu()
        {
            GameManager._Instance.ToggleBiaoZhu(m_BiaoZhuIsOn);
            m_Toggle_BiaoZhu.isOn = m_BiaoZhuIsOn;
            m_Toggle_BiaoZhu.targetGraphic.color = m_BiaoZhuIsOn ? Color.clear : Color.white;
            m_Toggle_BiaoZhu.interactable = m_BiaoZhuAvalible;
        }

        //当模型场景的交互提示文本显示并渐隐
        private void UpdateTipText(float delta)
        {
            if (m_Text_JiaoHuTip.color.a > 0)
            {
                Color oldColor1 = m_Text_JiaoHuTip.color;
                oldColor1.a -= delta * 0.5f;
                m_Text_JiaoHuTip.color = oldColor1;

                Color oldColor2 = m_outLine_JiaoHuTip.effectColor;
                oldColor2.a = oldColor1.a / 2;
                m_outLine_JiaoHuTip.effectColor = oldColor2;
            }

            if (m_Text_JiaoHuTip.color.a <= 0)
            {
                m_Text_JiaoHuTip.gameObject.SetActive(false);
            }
        }

        //切换音频播放
        private void ToggleYinPin(bool able)
        {
            this.m_Toggle_YinPin.targetGraphic.color = able ? Color.clear : Color.white;

            GameManager._Instance.TogglePeiYin(able);
        }
        #endregion
        #region AR交互按钮
        //切换AR相机
        private void ToggleCamera(bool able)
        {
            m_Toggle_Camera.targetGraphic.color = able ? Color.white : Color.clear;
            m_Toggle_Camera.transform.GetChild(0).GetComponent<Image>().color = able ? Color.clear : Color.white;

            GameManager._Instance.ShowOrCloseCamera(able);
        }

        //切换陀螺仪
        private void ToggleGyro(bool able)
        {
            m_Toggle_Gyro.targetGraphic.color = able ? Color.white : Color.clear;
            m_Toggle_Gyro.transform.GetChild(0).GetComponent<Image>().color = able ? Color.clear : Color.white;

            StartCoroutine(GameManager._Instance.ChangeGyroState(able));
        }

        //切换观察模型模式
        private void ToggleLock(bool able)
        {
            m_Toggle_Lock.targetGraphic.color = able ? Color.white : Color.clear;
            m_Toggle_Lock.transform.GetChild(0).GetComponent<Image>().color = able ? Color.clear : Color.white;

            GameGlobal.m_gamecontrol.isUpDownRotate = able;

            if (!able)
            {
                GameManager._Instance.ModelReset();
            }
        }

        //切换模型选项
        private void SelectModel(Data_Nml nmlData, GameObject toggleObj)
        {
            ResetModelToggle(toggleObj, true);

            bool bSAR = GameManager._Instance.ReloadModel(nmlData);

            if (bSAR)
            {
                m_Toggle_BiaoZhu.isOn = false;
                m_Toggle_BiaoZhu.targetGraphic.color = Color.white;
                m_Toggle_BiaoZhu.interactable = false;
                m_BiaoZhuIsOn = false;
                m_Toggle_WenBenKuang.isOn = false;
                m_Toggle_WenBenKuang.targetGraphic.color = Color.white;
                m_Toggle_WenBenKuang.interactable = false;
                m_Toggle_YinPin.isOn = true;
                m_Toggle_YinPin.targetGraphic.color = Color.white;
                m_Toggle_YinPin.interactable = false;
                ShowOrHideWenBenKuang(false);
               
                for (int i = 0; i < m_Panel_Models.childCount; i++)
                {
                    m_Panel_Models.GetChild(i).GetComponent<Toggle>().interactable = false;
                }
            }

        }

        //控制游戏的动画播放时间
        float animPlayTime { get { return GameManager._Instance.animPlayTime; } }
        #endregion

    }
}
