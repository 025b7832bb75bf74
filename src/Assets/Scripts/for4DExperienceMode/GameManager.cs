/*
 * Loads a custom-template character experience and wires up its interactions. startLoad runs the
 * full load: the template's JSON data, then the model bundle (whose word tags it overwrites), the
 * avatar resources, the interaction audio and images, and the born effect. It then builds one
 * hotspot trigger per interaction and starts the entry animation. StartLoadPreviewModel is a
 * shorter path that loads only the model and adds one button per animation clip. The 4D model
 * methods place and reset the object passed to Init_Model; Init must run first because they read
 * the gyro component it caches.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using GloBalScript;
using NetModel.Data;
using NetModel.Player;
using NetModel.Resource;
using Common;
using UnityEngine.UI;

namespace CustomTemplet
{
	public class GameManager : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake, so the most recently awakened instance is the one other code reaches.
		/// </summary>
		public static GameManager _Instance { get; protected set; }
		

		/// <summary>
		/// Cloned once per hotspot by InitTrigger_Normal and InitTrigger_Sub.
		/// </summary>
		public GameObject m_Prefab_Trigger; 
		
		public CustomActor m_Actor { get; protected set; }
		public PreProcessData m_PreProcessorData { get; protected set; }

		/// <summary>
		/// Filled by startLoad or StartLoadPreviewModel from the main asset of the decoded bundle;
		/// ReplaceWordTags and BuildBtn read its clip list.
		/// </summary>
		public NetModel.Data.Data_Nml m_Data_Nml { get; protected set; }
		/// <summary>
		/// Parsed from the template JSON before the model loads, which ReplaceWordTags depends on.
		/// </summary>
		public CustomData m_CustomData { get; protected set; }


		[SerializeField]
		protected SubTriggerPlayer m_Panel_SubTriggers;  //自定义模板
		
		/// <summary>
		/// The object passed to Init_Model; Reset, SetModelTransfromPos, StartGame, ExitGame and
		/// ChangeModelState all act on it, so they need Init_Model to have run.
		/// </summary>
		private UnityEngine.GameObject fourDModel;

		public WordTagDragControl m_WordTagDragControl{ get;set; }

		/// <summary>
		/// While true, hotspot taps are ignored; only StartGame with a drag control present sets
		/// it, and ExitGame clears it.
		/// </summary>
		public bool isGaming{ get; set; }
		
		/// <summary>
		/// Cached by Init from the main camera; Init_Model reads gyroBool from it to choose gyro or
		/// touch placement.
		/// </summary>
		private GyroGameUpdate m_gyrogameupdate = null;
		
		private Vector3 modelPosition = new Vector3 (0, 0.2f, 5);
		private Vector3 modeleule = new Vector3 (0, 180, 0);

		/// <summary>
		/// Folder that video interactions resolve names against; only startLoad sets it, so the
		/// preview path leaves it unset.
		/// </summary>
		private string ResRootPath;

		private void Awake()
		{
			_Instance = this;
		}

		public void Init()
		{
			// Needs a scene object named "Actor" that carries a CustomActor component.
			m_Actor = GameObject.Find("Actor").GetComponent<CustomActor>();
			
			m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();

			UIImageManager uiImageManager = GetComponentInChildren<UIImageManager>();
			// The actor's image player gets the manager before the manager's own Init runs, and
			// this order is kept here.
			m_Actor.GetComponentInChildren<CustomUIImgPlayer>().Init(uiImageManager);
			uiImageManager.Init();
						
			if (m_Panel_SubTriggers) 
			{
				m_Panel_SubTriggers.Init ();
			}
		}

		/// <summary>
		/// Builds the editor-side template and bundle paths under the project's Resources_Edit
		/// folder and runs the full load with them.
		/// </summary>
		IEnumerator TestLoad()
		{
			string preProcessorDataPath = string.Format ("{0}/{1}", Application.dataPath, "Resources_Edit");
			string modelPath = string.Format("{0}/{1}/{2}/{3}", Application.dataPath, "Resources_Edit", GlobalPath.s_Path_Bundle, GlobalPath.s_Name_Bundle);
			string customTempletPath = string.Format("{0}/{1}/{2}", Application.dataPath, "Resources_Edit", "CustomTemplete");
			yield return StartCoroutine (startLoad (modelPath, customTempletPath,m_Actor));
		}

		/// <summary>
		/// 开始加载
		/// </summary>
		/// <returns>The load.</returns>
		/// <param name="nmlPath">主模型的路径</param>
		/// <param name="customTempletePath">模板的路径.</param>
		/// <param name="actor">Actor.</param>
		public IEnumerator startLoad(string nmlPath, string customTempletePath, CustomActor actor)
		{
			Debug.Log("startLoad_DataPath:  " + customTempletePath + "/" + Common.GenelDefine.s_DataName_Custom);
			// Drops the first seven characters of the template path and appends the custom video
			// folder; PlayInteraction_Video then appends each video name. Substring throws if the
			// path is shorter than seven characters.
			ResRootPath = customTempletePath.Substring(7,customTempletePath.Length-7)+"/"+Common.GenelDefine.s_CustomVideoPath;
			CustomWWW customDataWWW = new CustomWWW(customTempletePath + "/" + Common.GenelDefine.s_DataName_Custom);


			// Template data is read first because ReplaceWordTags, called once the bundle opens,
			// looks clips up in its word-tag dictionary.
			yield return customDataWWW.www;

			if(!string.IsNullOrEmpty(customDataWWW.www.error))
			{
				Debug.LogError("Load Custom Templet Data Error: " + customDataWWW.www.error);
				yield break;
			}
			m_CustomData = CustomData.Json2CustomData(customDataWWW.www.text);
			customDataWWW.Dispose();

			AssetBundle nmlBundle = null;

			Debug.Log("startLoad_nmlPath:  " + nmlPath);
			CustomWWW nmlDataWWW = new CustomWWW(nmlPath);
			yield return nmlDataWWW.www;
			if (!string.IsNullOrEmpty(nmlDataWWW.www.error))
			{
				Debug.Log("Load Data_Nml Error: " + nmlDataWWW.www.error);
				yield break;
			}
			
			byte[] bytes = nmlDataWWW.www.bytes;
				// The bundle is created only when both byte checks return true; otherwise
				// nmlBundle stays null and the null check below ends the load.
				if (TaltaVel.ByteHelper.DefineIsRSA (ref bytes)) {

					if (TaltaVel.ByteHelper.DecodeBytes (ref bytes)) {
						AssetBundleCreateRequest abcr = AssetBundle.CreateFromMemory (bytes);
						yield return abcr;
						nmlBundle = abcr.assetBundle;
						m_Data_Nml = nmlBundle.mainAsset as Data_Nml;

						// Runs right after the model data is read, so the replaced texts are in
						// place before resources load or triggers are built.
						ReplaceWordTags ();
					}
				}
			if (nmlBundle == null)
			{
				nmlDataWWW.Dispose();
				Debug.Log("Load Data_Nml Error: bundle not created");
				yield break;
			}

			nmlDataWWW.Dispose();
			// Unload(false) frees the bundle but keeps the Data_Nml asset already read from it.
			nmlBundle.Unload(false);



			m_PreProcessorData = PreProcessData.GetPreProcessData();

			yield return StartCoroutine(ResourcesManager._Instance.LoadNetworkResources<CustomAvatar>(m_Data_Nml, m_Actor));

			m_Actor.m_IdleAnimName = m_PreProcessorData.idleAnimName;

			// Audio and images must be attached to their interaction data before the triggers that
			// play them exist.
			yield return StartCoroutine(LoadArtResForInteraction(m_CustomData, customTempletePath));

			string bornEffectPath = string.Format("{0}/{1}", Application.streamingAssetsPath, "Res_BornEffects");
			Debug.Log("===bornEffectPath==="+bornEffectPath);
			yield return StartCoroutine(LoadBornEffect(bornEffectPath, m_PreProcessorData.bornEffData));
			Debug.Log ("OK=====124");

			// Triggers are built only after every asset above has loaded, so a tap cannot play a
			// missing clip or image.
			InitTriggers(m_CustomData.animInteractions);
			
			// Started without waiting, so startLoad finishes while the entry effect is still
			// running.
			StartCoroutine (InitActor_New ());
		}

		/// <summary>
		/// Overwrites the texts of each clip's word tags with the template's replacements, matched
		/// by clip name and tag position. For example, if the entry for "run" is ["", "Go"] and
		/// that clip has three tags, tag 0 keeps its text because the replacement is empty, tag 1
		/// becomes "Go", and tag 2 is left alone because the list stops at two.
		/// </summary>
		protected void ReplaceWordTags()
		{
			for(int i = 0; i < m_Data_Nml.animClipNum; i++)
			{
				BaseAnimClipInfoData animClipInfo = m_Data_Nml.animClipInfoDatas[i];
				string key = animClipInfo.animClipName;

				if(m_CustomData.wordTagDic.ContainsKey(key))
				{
					List<string> replaceTag = m_CustomData.wordTagDic[key];
					for(int j = 0; j < animClipInfo.wordTags.Count && j < replaceTag.Count; j++)
					{
						WordTag wordTag = animClipInfo.wordTags[j];
						wordTag.textString = string.IsNullOrEmpty(replaceTag[j]) ? wordTag.textString : replaceTag[j];
					}
				}
			}
		}

		#region 模型预览

		/// <summary>
		/// 模型预览
		/// </summary>
		/// <returns>The model preview.</returns>
		public IEnumerator StartLoadPreviewModel(string u3dModelPath)
		{	
			// Waits a frame before the download starts.
			yield return 1;
			AssetBundle nmlBundle = null;
			
			Debug.Log("===u3dModelPath==="+u3dModelPath);
			CustomWWW nmlDataWWW = new CustomWWW(u3dModelPath);
			yield return nmlDataWWW.www;
			if (!string.IsNullOrEmpty(nmlDataWWW.www.error))
			{
				Debug.Log("Load Data_Nml Error: " + nmlDataWWW.www.error);
				yield break;
			}
			
			byte[] bytes = nmlDataWWW.www.bytes;
			if (TaltaVel.ByteHelper.DefineIsRSA (ref bytes)) {
				if (TaltaVel.ByteHelper.DecodeBytes (ref bytes)) {
					AssetBundleCreateRequest abcr = AssetBundle.CreateFromMemory (bytes);
					yield return abcr;
					nmlBundle = abcr.assetBundle;
					m_Data_Nml = nmlBundle.mainAsset as Data_Nml;
			}}
			if (nmlBundle == null)
			{
				nmlDataWWW.Dispose();
				Debug.Log("Load Data_Nml Error: bundle not created");
				yield break;
			}
			
			nmlDataWWW.Dispose();
			nmlBundle.Unload(false); 

			// Unlike startLoad, this path loads no template data, word tags, interaction assets,
			// born effect or triggers; it prepares only the model and its clip buttons.
			yield return StartCoroutine(ResourcesManager._Instance.LoadNetworkResources<CustomAvatar>(m_Data_Nml, m_Actor));
	
			GameObject actorParent = m_Actor.transform.parent.gameObject;

			// Zeroes the actor and avatar offsets so that Init_ModelTransform below places the
			// model only through the actor's parent.
			m_Actor.transform.localPosition = Vector3.zero;
			m_Actor.transform.localScale = Vector3.one;

			GameObject player = m_Actor.transform.GetComponentInChildren<BaseAvatar>().gameObject;
			player.transform.localPosition = Vector3.zero;

			// Switching the courseware mode before Init_ModelTransform lets that call lay the
			// parent out for preview.
			GameGlobal.m_NewCourseWareControl.courseWareMode=NewCourseWareModes.TwoStageNode;
			GameGlobal.m_NewCourseWareControl.Init_ModelTransform(actorParent);

			Debug.Log ("==InitActor_New==1=" + m_Actor.transform.eulerAngles + "==" + m_Actor.transform.position + "==" + m_Actor.transform.localEulerAngles);
			
			yield return 1;
			//删除进度条
			GameInteraction.MsgRemoveCWModelLoadingView();
			Debug.Log("===m_Data_Nml.animClipInfoDatas==="+m_Data_Nml.animClipInfoDatas.Count);

			m_Actor.BackToIdle_Custom(false);

			GameInteraction.MsgSetBackViewVisibility(1);
		
			
			if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.FourDExperienceMode)) 
			{
				GameInteraction.MsgActiveResetButton();
			}

			//预览按钮
			BuildBtn();

			yield return new WaitForSeconds(0.5f);

			// Frame tracking resumes only after the half-second pause, once the idle pose and UI
			// are set.
			Globals.TrackMgr.RunFrameTrack = true;

			GameGlobal.m_gamecontrol.modelButtonId=string.Empty;
		}


		/// <summary>
		/// 点击预览动画
		/// </summary>
		/// <param name="button">Button.</param>
		public void OnClickPreviewBtn(GameObject button)
		{
			// The button's name is the clip name (set in BuildBtn), so it is passed straight on as
			// the animation to play.
			Debug.Log("button.name===="+button.name);
			m_Actor.PlayAnimation(false, new string[]{button.name});
		}

		/// <summary>
		/// Creates the preview canvas and, only when the model has more than one clip, one button
		/// per clip. A single-clip model gets an empty canvas.
		/// </summary>
		public void BuildBtn()
		{
			GameObject goCanvasPreview = Resources.Load("CustomModel/CanvasPreview") as GameObject;
			GameObject goButtonPreview = Resources.Load("CustomModel/ButtonPreview") as GameObject;

			GameObject go = (GameObject)GameObject.Instantiate(goCanvasPreview);
			go.name = "CanvasPreview";
			
			if (m_Data_Nml.animClipInfoDatas != null && m_Data_Nml.animClipInfoDatas.Count > 1) {
				for (int i = 0; i < m_Data_Nml.animClipInfoDatas.Count; i++) {

					GameObject buttonClone = GameObject.Instantiate (goButtonPreview);
					buttonClone.transform.SetParent (go.transform);
					buttonClone.name = m_Data_Nml.animClipInfoDatas [i].animClipName;
					Debug.Log (buttonClone.name);
					// Buttons stack downward 150 units apart from y = -300: clip 0 sits at -300,
					// clip 2 at -600.
					buttonClone.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (150, -300 - 150 * i, 0);
					buttonClone.GetComponent<RectTransform> ().localScale = Vector3.one;
					buttonClone.GetComponentInChildren<Text> ().text = string.IsNullOrEmpty (m_Data_Nml.animClipInfoDatas [i].showName) ? m_Data_Nml.animClipInfoDatas [i].animClipName : m_Data_Nml.animClipInfoDatas [i].showName;

					// Each listener captures its own button, so a click plays the clip that
					// matches that button.
					GameObject go1 = buttonClone;
					buttonClone.GetComponent<Button> ().onClick.AddListener (delegate() { 
						OnClickPreviewBtn (go1);
					});

				}
			}
		}

		#endregion
	
		/// <summary>
		/// 加载交互中需要的资源：图片、音频
		/// </summary>
		/// <returns>The art res for interaction.</returns>
		private IEnumerator LoadArtResForInteraction(CustomData customData, string interactionResPath)
		{
			// Loads in sequence, waiting for each item. Only audio and image data need loading
			// here; an item whose load fails logs and ends only its own coroutine, and the loop
			// goes on to the next one.
			foreach(AnimInteraction animInteraction in customData.animInteractions)
			{
				for(int j = 0; j < animInteraction.interactionDatas.Count; j++)
				{
					BaseInteractionData interactionData = animInteraction.interactionDatas[j];
					if(interactionData is InteractionData_AudioPlay)
					{
						yield return StartCoroutine(LoadAudioClip_Inter(interactionResPath, interactionData as InteractionData_AudioPlay));	
					}
					if(interactionData is InteractionData_ImagePlay)
					{
						yield return StartCoroutine(LoadImage_Inter(interactionResPath, interactionData as InteractionData_ImagePlay));
					}
				}
			}
		}

		/// <summary>
		/// Loads the dubbing file named by the interaction from the template's dubbing folder and
		/// attaches it as an AudioClip; an empty name skips the load.
		/// </summary>
		private IEnumerator LoadAudioClip_Inter(string interResPath, InteractionData_AudioPlay interaction)
		{
			if(string.IsNullOrEmpty(interaction.clipName))
				yield break;
			
			string clipPath = string.Format("{0}/{1}/{2}", interResPath, Common.GenelDefine.s_CustomDubbingPath, interaction.clipName);
			Debug.Log("==clipPath=="+clipPath);
			CustomWWW www = new CustomWWW (clipPath);
			yield return www.www;

			
			
			if(!string.IsNullOrEmpty(www.www.error))
			{
				Debug.LogError("Load Audio Clip of Interaction is Error: " + www.www.error);
				yield break;
			}

			AudioClip clip = null;
			// The extension picks the first decoder to try. If that decode yields a zero-length
			// clip, the other type is tried. Names ending in neither .mp3 nor .wav leave clip null
			// and reach the error branch below.
			if (interaction.clipName.ToLower ().EndsWith (".mp3")) {
				clip = www.www.GetAudioClip(false, false, AudioType.MPEG);
				if (clip.length == 0)
					clip = www.www.GetAudioClip(false, false, AudioType.WAV);
			} else if (clipPath.ToLower ().EndsWith (".wav")) {
				Debug.Log ("=EndsWith wav=");
				clip = www.www.GetAudioClip(false, false, AudioType.WAV);
				if (clip.length == 0) {
					clip = www.www.GetAudioClip (false, false, AudioType.MPEG);
				}
			}

			if (clip == null)
			{
				Debug.LogError("Load Audio Clip of Interaction is Error: unsupported type " + interaction.clipName);
				www.Dispose();
				yield break;
			}
			Debug.Log("=interaction.clipName="+interaction.clipName);
			// The clip is named after its file, and PlayInteraction_Audio logs that name when it
			// plays.
			clip.name = interaction.clipName;
			Debug.Log("=clip.length="+clip.length);
			Debug.Log("=www.www.bytes.Length="+www.www.bytes.Length);
			interaction.SetClip(clip);
			
			www.Dispose();
		}
		
		/// <summary>
		/// Loads the image named by the interaction from the template's image folder as a
		/// Texture2D; an empty name skips it.
		/// </summary>
		private IEnumerator LoadImage_Inter(string interResPath, InteractionData_ImagePlay interaction)
		{
			if(string.IsNullOrEmpty(interaction.imageName))
				yield break;
			
			string imagePath = string.Format("{0}/{1}/{2}", interResPath, Common.GenelDefine.s_CustomImagePath, interaction.imageName);
			CustomWWW www = new CustomWWW (imagePath);
			yield return www.www;
			
			if(!string.IsNullOrEmpty(www.www.error))
			{
				Debug.LogError("Load Image of Interaction is Error: " + www.www.error);
				yield break;
			}
			
			Texture2D tex = www.www.texture;
			tex.name = interaction.imageName;
			interaction.SetImage(tex);
			
			www.Dispose();
		}
		
		/// <summary>
		/// 加载模型出生时的特效
		/// </summary>
		/// <param name="bornEffPath">Born eff path.</param>
		/// <param name="bornEffData">Born eff data.</param>
		private IEnumerator LoadBornEffect(string bornEffPath, PreProcessData.BornEffData bornEffData)
		{
			AssetBundle ab = null;
			
			if(string.IsNullOrEmpty(bornEffData.effName))
			{
				Debug.Log("No Born Effect Selected!");
				yield break;
			}
			
			
			string effPath = string.Format("{0}/{1}/{2}", bornEffPath, bornEffData.effName, GlobalPath.BornEffectName);
			Debug.Log ("=====effPath===="+effPath);
			CustomWWW www = new CustomWWW (effPath);
			yield return www.www;
			
			if(!string.IsNullOrEmpty(www.www.error))
			{
				Debug.LogError("Load Born Effect Error: " + www.www.error);
				yield break;
			}
			
			ab = www.www.assetBundle;
			
			BornEffect bornEffect = ab.mainAsset as BornEffect;
			
			bornEffData.SetBornEffect(bornEffect);
			
			www.Dispose();
			
			// Unload(false) keeps the BornEffect asset and its prefab usable after the bundle is
			// freed.
			ab.Unload(false);
		}


		/// <summary>
		/// 初始化角色
		/// </summary>
		/// <returns>The actor.</returns>
		private IEnumerator InitActor_New()
		{
			GameInteraction.MsgRemoveCWModelLoadingView();

			GameInteraction.MsgActiveResetButton();

			Debug.Log("==InitActor_New==zzz");
			m_Actor.GetComponent<CustomActor>().InitBGM(GloBalScript.PreProcessData.GetPreProcessData().GetBGMClip());

			Debug.Log ("==InitActor_New==000");
			GameObject actorParent = m_Actor.transform.parent.gameObject;
			Debug.Log ("==InitActor_New==111");

			GameGlobal.m_NewCourseWareControl.Init_ModelTransform(actorParent);
		
			Debug.Log ("==InitActor_New==1=" + actorParent.transform.eulerAngles + "==" + actorParent.transform.position + "==" + m_Actor.transform.localEulerAngles + "==" + Camera.main.transform.position);
			yield return 1;

			// Without a born effect the actor goes to idle and frame tracking resumes at once,
			// skipping the timed sequence below.
			if (m_PreProcessorData.bornEffData.GetBornEffect() == null)
			{
				m_Actor.BackToIdle_Custom(false);
				Globals.TrackMgr.RunFrameTrack = true;
				yield break;
			}

			// The effect is parented to the actor's parent with zero local offset and rotation, so
			// it follows the model's placement.
			GameObject effInstance = (GameObject)Instantiate (m_PreProcessorData.bornEffData.GetBornEffect().m_EffectObj, 
				actorParent.transform.position,
				actorParent.transform.rotation);
			effInstance.transform.SetParent (actorParent.transform);
			effInstance.transform.localPosition = Vector3.zero;
			effInstance.transform.localEulerAngles = Vector3.zero;
			
			Animation anim_Actor = m_Actor.gameObject.GetComponent<Animation>();
			if(!anim_Actor)
			{
				// The legacy Animation component is added when missing. It is destroyed after the
				// effect ends either way, including when it was already on the actor.
				anim_Actor = m_Actor.gameObject.AddComponent<Animation>();
			}
			AnimationClip bornEffAnim = m_PreProcessorData.bornEffData.GetBornEffect().m_ActorAnim;
			anim_Actor.AddClip(bornEffAnim, bornEffAnim.name);
			anim_Actor.clip = bornEffAnim;
			


			Debug.Log ("==InitActor_New==2=" + actorParent.transform.eulerAngles + "==" + actorParent.transform.position + "==" + m_Actor.transform.localEulerAngles + "==" + Camera.main.transform.position);
			// Yielding a plain object waits one frame before the timed part starts.
			yield return effInstance;
			
			float animTime = m_PreProcessorData.bornEffData.GetBornEffect().m_ActorAnimDelyTime;
			float soundTime = m_PreProcessorData.bornEffData.GetBornEffect().m_SoundDelyTime;

			// Times run from here. With sound delay 0.5, anim delay 1.0 and born time 3.0, the
			// sound starts at 0.5 s, the actor clip at 1.0 s, and the effect is removed at 3.0 s.
			effInstance.transform.GetComponentInChildren<AudioSource>().PlayDelayed(soundTime);
			
			yield return new WaitForSeconds(animTime);
			Debug.Log("zzz");
			anim_Actor.Play();
			
			
			float bornTime = m_PreProcessorData.bornEffData.GetBornEffect().bornTime;
			// Waits the rest of the born time after the animation delay; when bornTime is shorter
			// than animTime the clamp makes this zero.
			yield return new WaitForSeconds(Mathf.Clamp(bornTime - animTime, 0, float.PositiveInfinity));
			
			Destroy(anim_Actor);
			Destroy(effInstance);
			
			Debug.Log("xxx");

			m_Actor.BackToIdle_Custom(false);
			Debug.Log("ccc");

			if(GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.FourDExperienceMode))
			{
				GameInteraction.MsgActiveResetButton();
			}
			
			yield return new WaitForSeconds(0.5f);


			Globals.TrackMgr.RunFrameTrack = true;

			Debug.Log ("==InitActor_New==3=" + actorParent.transform.eulerAngles + "==" + actorParent.transform.position + "==" + m_Actor.transform.localEulerAngles + "==" + Camera.main.transform.position);
		}

		public void DestroyPrefabs()
		{

		} 


		/// <summary>
		/// Builds one hotspot per Normal or Sub interaction and registers it on the actor. The
		/// index counts only those two types, so names follow list order: [Normal, Sub] gives
		/// Tirgger_0 and Tirgger_1.
		/// </summary>
		protected void InitTriggers(List<AnimInteraction> animInteractions)
		{
			int index = 0;
			foreach(AnimInteraction animInteraction in animInteractions)
			{
				Trigger_Base trigger = null;
				switch(animInteraction.interactionType)
				{
				case InteractionType.Normal:
					trigger = InitTrigger_Normal(index++, animInteraction);
					break;
				case InteractionType.Sub:
					trigger = InitTrigger_Sub(index++, animInteraction);
					break;
				}

				m_Actor.AddHotSpot(trigger);
			}
		}
		
		/// <summary>
		/// Builds a tap hotspot at the interaction's position, scale and parent. A tap clears the
		/// actor's running interaction players and then plays every item of the interaction.
		/// </summary>
		private Trigger_Base InitTrigger_Normal(int index, AnimInteraction interaction)
		{
			GameObject obj = GameObject.Instantiate(m_Prefab_Trigger);
			obj.name = "Tirgger_" + index;

			BaseTrigger trigger = obj.AddComponent<BaseTrigger>();
			trigger.Init(interaction.openTime, interaction.triggerPos.GetVector(), interaction.triggerScale.GetVector(),
			             interaction.GetParent(m_Actor.transform));
			trigger.AddAction(
				delegate
				{
					if (isGaming)
						return;
					m_Actor.ClearInterPlayers();
					playInteraction(interaction);
				});

			return trigger;
		}
	
		/// <summary>
		/// Builds a hotspot that opens the sub-trigger panel instead of playing directly. The panel
		/// receives playInteraction to run the choice made there.
		/// </summary>
		private Trigger_Base InitTrigger_Sub(int index, AnimInteraction interaction)
		{
			GameObject triggerObj = GameObject.Instantiate(m_Prefab_Trigger);
			triggerObj.name = "Tirgger_" + index;

			SubTrigger t = triggerObj.AddComponent<SubTrigger>();
			t.Init(interaction.openTime, interaction.triggerPos.GetVector(), interaction.triggerScale.GetVector(),
			             interaction.GetParent(m_Actor.transform));
			t.AddAction(
				delegate
				{
					if (isGaming)
						return;

					m_Actor.ClearInterPlayers();
					// The panel's Init result decides the word tags: true pauses them while the
					// panel is up, false resumes them.
					if(m_Panel_SubTriggers.Init(triggerObj.transform, interaction, playInteraction))
					{
						m_Actor.PauseWordTags();
					}
					else
					{
						m_Actor.UnPauseWordTags();
					}
				});

			return t;

		}
	
		/// <summary>
		/// Plays each item of an interaction in list order; the items start together in the same
		/// frame, not one after another.
		/// </summary>
		private void playInteraction(AnimInteraction animInteraction)
		{
			StopCoroutine("OnPlayInteraction");
			for(int i = 0; i < animInteraction.interactionDatas.Count; i++)
			{
				OnPlayInteraction(animInteraction.interactionDatas[i]);
			}
		}

		private void playInteraction(BaseInteractionData interactionData)
		{
			OnPlayInteraction(interactionData);
		}

		/// <summary>
		/// 互动
		/// </summary>
		/// <param name="interactionData">Interaction data.</param>
		private void OnPlayInteraction(BaseInteractionData interactionData)
		{
			if(interactionData is InteractionData_AnimPlay)
			{
				PlayInteraction_Anim(interactionData as InteractionData_AnimPlay);
			}
			else if(interactionData is InteractionData_AudioPlay)
			{
				PlayInteraction_Audio(interactionData as InteractionData_AudioPlay);
			}
			else if(interactionData is InteractionData_ImagePlay)
			{
				PlayInteraction_Image(interactionData as InteractionData_ImagePlay);
			}
			else if(interactionData is InteractionData_VideoPlay)
			{
				PlayInteraction_Video(interactionData as InteractionData_VideoPlay);
			}
			else if(interactionData is InteractionData_URLPlay)
			{
				PlayInteraction_URL(interactionData as InteractionData_URLPlay);
			}
		}
	
		private void PlayInteraction_Anim(InteractionData_AnimPlay interaction)
		{
			m_Actor.PlayAnimation(interaction.animBackType, interaction.animName, false);
		}
	
		private void PlayInteraction_Audio(InteractionData_AudioPlay interaction)
		{
			Debug.Log (interaction.GetClip().name);
			m_Actor.PlayInterAudio(interaction.GetClip());
		}
	
		private void PlayInteraction_Image(InteractionData_ImagePlay interaction)
		{
			m_Actor.PlayInterImage(interaction.GetImage());
		}
		
		private void PlayInteraction_Video(InteractionData_VideoPlay interaction)
		{
			string name = "video";
			// Relies on ResRootPath from startLoad.
			string videoPath = ResRootPath + "/" + interaction.videoName;
			Debug.Log("===PlayVideo==="+videoPath);

			GameInteraction.MsgPlayKnowledageVideo (videoPath);
		}
		
		private void PlayInteraction_URL(InteractionData_URLPlay interaction)
		{
			Debug.Log("===PlayURL==="+interaction.url);

			string name = "webview";
			string videoPath = interaction.url;
			GameInteraction.MsgPlayKnowledageWebview (videoPath); 
		}


		#region Android平台专用
		/// <summary>
		/// Entry point for a native call that passes the paths and starts the full load with the
		/// scene actor.
		/// </summary>
		public void OnReceivePath(string modelPath,string customTempletePath,string bornEffectPath)
		{
			StartCoroutine(startLoad (modelPath, customTempletePath,m_Actor));
		}
		#endregion 

		#region Android平台模型预览专用
		/// <summary>
		/// Entry point for a native call that passes a bundle path and starts the preview-only
		/// load.
		/// </summary>
		public void OnReceivePremodelPath(string modelPath)
		{
			StartCoroutine(StartLoadPreviewModel (modelPath));
		}
		#endregion 

		/// <summary>
		/// Takes over the given model for the 4D mode. It switches tracking to gyro, gives the
		/// model a SetModelTransform target, and adds gesture and model-control components. With
		/// gyro support the model aims at (0, -0.5, 5) and is turned toward the camera by
		/// SetModelTransformPosAndScale. Without it the model aims at (0, 0, 5), uses gesture mode
		/// 3, is placed immediately and is allowed to move.
		/// </summary>
		public void Init_Model(GameObject fbx)
		{
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode ();
			fourDModel = fbx;
			fourDModel.transform.localScale = Vector3.one;

			SetModelTransform setScript = fourDModel.GetComponent<SetModelTransform> ();
			if (setScript == null) {
				fourDModel.AddComponent<SetModelTransform>();
				setScript = fourDModel.GetComponent<SetModelTransform> ();
			}
			setScript.pos = new Vector3 (0, -0.5f, 5);
			setScript.rot = new Vector3 (0, 180, 0);
			if (m_gyrogameupdate.gyroBool == true) {
				fourDModel.AddComponent<GestureControlForARGyro> ();
				setScript.setIsSupportGyro = true;
			} else {
				setScript.pos = new Vector3 (0, 0.0f, 5);
				setScript.rot = new Vector3 (0, 180, 0);
				fourDModel.AddComponent<GestureControlForARGyro> ();
				GestureControlForARGyro ggd = fourDModel.GetComponent<GestureControlForARGyro> ();
				if (ggd != null) {
					ggd.switchGestureMode (3);
				}
				setScript.setIsSupportGyro = false;
			}
			fourDModel.AddComponent<FourDExperienceModelControl> ();

			Debug.Log ("================================Init_Model==========================AddComponent<FourDExperienceModelControl>====");
			if (m_gyrogameupdate.gyroBool == true) {
				StartCoroutine (SetModelTransformPosAndScale (fourDModel, false));
			} else {
				FourDExperienceModelControl fmc = fourDModel.GetComponent<FourDExperienceModelControl>();
				if (fmc != null) {
					fmc.InitModelTransformRotAndScale();
					GameGlobal.canMove = true;

					GestureControlForARGyro setGestureModeForNoGyro = fourDModel.GetComponent<GestureControlForARGyro> ();
					if (setGestureModeForNoGyro != null) {
						setGestureModeForNoGyro.isNoGyroMove = true;
					}
				}
			}
		}
		
		public void Reset()
		{
			Debug.Log("===Reset===");
			// Puts the 4D model back to its stored rotation and scale and returns the actor to
			// idle.
			FourDExperienceModelControl fmcs = fourDModel.GetComponent<FourDExperienceModelControl> ();
			if (fmcs != null) {

				fmcs.InitModelTransformRotAndScale ();
			}
			m_Actor.BackToIdle_Custom(false);
			Debug.Log ("==ModelReset==1=" + fmcs.transform.eulerAngles + "==" + fmcs.transform.position + "==" + m_Actor.transform.localEulerAngles);
			
		}

		/// <summary>
		/// Sets a new rotation and position target, stops the model's position updates and
		/// reapplies the rotation a frame later.
		/// </summary>
		public IEnumerator SetModelTransfromPos(Vector3 rotAng, Vector3 m_Pos)
		{
			FourDExperienceModelControl fmcs = fourDModel.GetComponent<FourDExperienceModelControl> ();
			if (fmcs != null) {
				
				SetModelTransform setScript = fourDModel.GetComponent<SetModelTransform> ();
				setScript.rot = rotAng;
				setScript.pos = m_Pos;
				
				fmcs.StopUpdateModelTransformPos ();
				fmcs.islookTransformPos = false;
				
				yield return 2;
				fmcs.InitModelTransformRot ();


				float new_Ang = fourDModel.transform.eulerAngles.y;
                //防止用户转到模型底部
                if (new_Ang < 180)
                {
                    Vector3 camVec = Camera.main.transform.up;
                    // Applies only when the camera's up vector leans back (z below -0.25) while
                    // still mostly up (y above 0.25). With up = (0.3, 0.5, -0.4), dropping z gives
                    // (0.3, 0.5, 0), which is about 31 degrees from world up, so the yaw grows by
                    // about 16 degrees.
                    if (camVec.z < -0.25f && camVec.y > 0.25f)
                    {
                        camVec = new Vector3(camVec.x, camVec.y, 0);
                        new_Ang += Vector3.Angle(camVec, Vector3.up) - 15;
                        fourDModel.transform.eulerAngles = new Vector3(0, new_Ang, 0);
                    }
                }
            }
		}
		
		/// <summary>
		/// Stops position updates, waits a frame, sets whether the model keeps looking at its
		/// position, and reapplies the stored transform. It then yaws the model to the camera's yaw
		/// plus the stored rotation. For example, camera 300 plus rotation 180 gives 480, which
		/// wraps to 120; camera 90 plus 180 gives 270 with no wrap.
		/// </summary>
		public IEnumerator SetModelTransformPosAndScale(GameObject obj, bool able)
		{
			MDLog.Log ("==SetModelTransformPosAndScale==1" + obj.transform.localScale);
			FourDExperienceModelControl fmc = obj.GetComponent<FourDExperienceModelControl> ();
			if (fmc != null) {
				SetModelTransform setScript = obj.GetComponent<SetModelTransform> ();
				MDLog.Log ("==SetModelTransformPosAndScale==" + setScript.scale);
				fmc.StopUpdateModelTransformPos ();
				yield return 1;
				fmc.islookTransformPos = able;
				fmc.InitModelTransformRotAndScale ();

				float cam_Ang = Camera.main.transform.eulerAngles.y;
				float new_Ang = obj.transform.eulerAngles.y;

				float ang = cam_Ang + setScript.rot.y;
				// A single wrap step keeps the sum in range when the stored yaw is within one
				// turn.
				if(ang > 360)
				{
					ang -= 360;
				}
				else if(ang < 0)
				{
					ang +=360;
				}
				obj.transform.eulerAngles = new Vector3(0, ang, 0);
			}
			MDLog.Log ("==SetModelTransformPosAndScale==2" + obj.transform.localScale + "====" + obj.transform.localEulerAngles + "====" + obj.transform.eulerAngles);
		}

		/// <summary>
		/// Writes a new position and scale target and reapplies it at once, without stopping
		/// position updates or turning toward the camera.
		/// </summary>
		public IEnumerator SetModelTransformPosAndScale2(GameObject obj, bool isTrue, Vector3 rotAng, Vector3 m_Pos, Vector3 m_Scale)
		{
			Debug.Log ("==SetModelTransformPosAndScale==1" + obj.transform.localScale);
			Debug.Log ("modelpos======dev" + m_Pos);
			FourDExperienceModelControl fmc = obj.GetComponent<FourDExperienceModelControl> ();
			if (fmc != null) {
				SetModelTransform setScript = obj.GetComponent<SetModelTransform> ();
				setScript.pos = m_Pos;
				setScript.scale = m_Scale;
				fmc.InitModelTransformRotAndScale ();
			}
			Debug.Log ("==SetModelTransformPosAndScale==2" + obj.transform.localScale + "===" + obj.transform.eulerAngles + "===" + obj.transform.localEulerAngles);
			yield return 2;
		}

		public void WordTagSubmitSelect()
		{
			if(m_WordTagDragControl != null)
			{
				m_WordTagDragControl.SubmitSelect();
			}
		}
		
		/// <summary>
		/// Enters game mode. It hides the head and operation UI, clears interaction players, closes
		/// the sub-trigger panel, resumes word tags and re-places the model with position-looking
		/// turned on. isGaming is set only when a drag control exists, so without one, hotspots
		/// stay active.
		/// </summary>
		public void StartGame()
		{
			if(m_WordTagDragControl != null)
			{
				isGaming = true;
				m_WordTagDragControl.StartGame();
			}

			Debug.Log ("zzzzz  StartGame");

			GameInteraction.MsgHideHeadViews ();
			GameInteraction.MsgShowOperatinView (false);

			GameInteraction.MsgSetHeadFooterVisibility (false);

			m_Actor.ClearInterPlayers ();
			m_Panel_SubTriggers.ClosePanel ();
			m_Actor.UnPauseWordTags();

			StartCoroutine (SetModelTransformPosAndScale (fourDModel, true));
		}

		/// <summary>
		/// Leaves game mode by restoring the UI, re-enabling gestures and re-placing the model with
		/// position-looking off.
		/// </summary>
		public void ExitGame()
		{
			isGaming = false;

			Debug.Log ("zzzzz  ExitGame");

			GameInteraction.MsgShowHeadViews ();
			GameInteraction.MsgShowOperatinView (true);

			ChangeModelState (true);
			StartCoroutine (SetModelTransformPosAndScale (fourDModel, false));
		}

		/// <summary>
		/// Turns the model's gesture component on or off; a model without one is left unchanged.
		/// </summary>
		public void ChangeModelState(bool able)
		{
			GestureControlForARGyro gcc = fourDModel.GetComponent<GestureControlForARGyro> ();
			if (gcc != null) {
				gcc.enabled = able;
			}
		}
	}
}
