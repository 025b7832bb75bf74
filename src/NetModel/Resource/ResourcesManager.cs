/*
 * Resource manager exposed as a scene singleton. Awake stores the instance in _Instance.
 * Start-load and end-load events are held here; registering replaces any earlier listeners.
 * LoadNetworkResources hands the data to the actor's own Init coroutine. LoadBGM fetches an audio
 * clip through CustomWWW and passes it to both the resource data and the actor.
 */
using Common;
using NetModel.Data;
using NetModel.Player;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace NetModel.Resource
{
    /// <summary>
    /// 资源管理
    /// </summary>
    public class ResourcesManager : MonoBehaviour
    {
        /// <summary>
        /// Holds whichever instance ran Awake last, and stays null before any Awake.
        /// </summary>
        public static ResourcesManager _Instance;

        public Data_Nml Data_Nml
        {
            get
            {
                return m_CustomData_Nml;
            }
        }

        #region 私有变量

        /// <summary>
        /// 默认加载模型节点名称
        /// </summary>
        static readonly string m_ModelName = "Model";
        /// <summary>
        /// 默认加载动画控制器名称
        /// </summary>
        static readonly string m_AnimCtrlName = "AnimCtrl";
        /// <summary>
        /// 默认加载模型地面数据节点名称
        /// </summary>
        static readonly string m_GroundDataName = "ModelGroundData";

        static readonly string m_MirrorDataName = "ModelMirrorData";
        /// <summary>
        /// 默认 Nml 特效 Bundle 包节点名称
        /// </summary>
        static readonly string m_ModelEffBundleName = "NmlBundle.unity3d";

        /// <summary>
        /// 加载中的模型对象
        /// </summary>
        GameObject m_ModelObject;

        Data_Nml m_CustomData_Nml;

        /// <summary>
        /// 资源开始加载的事件通知
        /// </summary>
        UnityEvent m_Event_StartLoad = new UnityEvent();
        /// <summary>
        /// 资源加载完毕的事件通知
        /// </summary>
        UnityEvent m_Event_EndLoad = new UnityEvent();

        #endregion

        /// <summary>
        /// The protected constructor stops other classes from writing new ResourcesManager();
        /// instances come from the scene or AddComponent.
        /// </summary>
        protected ResourcesManager() { }

        void Awake()
        {
            // 注入 Unity 单例对象
            _Instance = this;
        }

        #region 对外接口

        #region 注册事件回调
        public void RegisterStartLoadEvents(params UnityAction[] calls)
        {
            // Registration replaces rather than appends: a second call drops the first set of
            // listeners, and a call with no arguments leaves none.
            m_Event_StartLoad.RemoveAllListeners();
            for (int i = 0; i < calls.Length; i += 1)
            {
                UnityAction action = calls[i];
                m_Event_StartLoad.AddListener(action);
            }
        }
        public void RegisterEndLoadEvents(params UnityAction[] calls)
        {
            // Same replace-not-append rule as the start event.
            m_Event_EndLoad.RemoveAllListeners();
            for (int i = 0; i < calls.Length; i += 1)
            {
                UnityAction action = calls[i];
                m_Event_EndLoad.AddListener(action);
            }
        }
        #endregion

        #endregion

        #region 资源整合

        /// <summary>
        /// Lets a caller yield on the whole actor setup. T is the avatar component type the actor
        /// adds to its model.
        /// </summary>
        public IEnumerator LoadNetworkResources<T>(Data_Nml nmlData, BaseActor actor) where T : BaseAvatar
        {
            yield return StartCoroutine(actor.Init<T>(nmlData));
        }

        /// <summary>
        /// 加载背景音乐
        /// </summary>
        /// <param name="url"></param>
        /// <param name="resInfoData"></param>
        /// <param name="actor"></param>
        /// <returns></returns>
        protected IEnumerator LoadBGM(string url, ResInfoData resInfoData, BaseActor actor)
        {
            // With no music name, this only waits one frame and leaves the actor's music
            // untouched.
            if (string.IsNullOrEmpty(resInfoData.bgmName))
                yield return null;
            else
            {
                CustomWWW www = new CustomWWW(url + "/" + resInfoData.bgmName);

                yield return www.www;
                // On error, the message is logged and neither the data nor the actor receives a
                // clip.
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError("Loading BGM Error: " + www.www.error);
                }
                else
                {
                    // The clip is taken before Dispose below releases the request.
                    AudioClip bgmClip = www.www.audioClip;
                    resInfoData.SetBGM(bgmClip);
                    actor.InitBGM(bgmClip);
                }
                // Runs on both the error and success paths, so any temporary copy is removed
                // either way.
                www.Dispose();
            }
        }

        #endregion
    }
}
