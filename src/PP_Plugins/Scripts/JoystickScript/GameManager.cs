/*
 * Drives loading and playback for the joystick mode through a single instance reachable as
 * _Instance. StartLoad fetches the model asset bundle, decoding its bytes when it is not directly
 * a bundle, then the JSON template, the avatar resources, the UI images, the born effect and the
 * dubbing clips, each awaited before the next. Once loaded it registers clip-to-prefab triggers,
 * attaches MovementManager to the avatar, binds the on-screen buttons, switches the game into
 * joystick mode and plays the born effect. The remaining public methods forward animation and
 * dubbing requests to the actor.
 */
using UnityEngine;
using System.Collections.Generic;
using NetModel.Player;
using LormeTec;
using NetModel.Data;
using NetModel.Resource;
using System.Collections;
using GloBalScript;

namespace JoystickTemplet
{
	public class GameManager : MonoBehaviour
	{
		/// <summary>
		/// Assigned in Init; whichever GameManager ran Init last is the one other scripts reach.
		/// </summary>
		public static GameManager _Instance { get; private set; }

		public JoystickActor m_Actor { get; private set; }
        public JoyStickData m_JoyStickData { get; private set; }

        void Awake()
        {
            Init();
        }

		public void Init()
		{
			_Instance = this;

            // Needs a scene object named Actor with a JoystickActor; if Find returns null this
            // line throws.
            m_Actor = GameObject.Find("Actor").GetComponent<JoystickActor>();
		}

        // 临时初始加载
        public IEnumerator TestLoad()
        {
            // Builds file URLs under the project's data folder; the template and born-effect
            // folders are the same path.
            string modelPath = string.Format("{0}/{1}/{2}/{3}", "file://", Application.dataPath, "Joy_Test", "NMLBundle")
                + "/NmlBundle.unity3d";
            string joystickTempletPath = string.Format("{0}/{1}/{2}/{3}", "file://", Application.dataPath, "Joy_Test", "JoyStick");

			string bornEffectpath = string.Format("{0}/{1}/{2}/{3}", "file://", Application.dataPath, "Joy_Test", "JoyStick");

            Debug.Log("==modelPath==" + modelPath);
            Debug.Log("==joystickTempletPath==" + joystickTempletPath);
            StartCoroutine(StartLoad(modelPath, joystickTempletPath, bornEffectpath, m_Actor));
            // StartLoad is started but not awaited, so loading goes on after this coroutine has
            // finished.
            yield return 1;
        }

        public IEnumerator OnReceivePath(string modelPath, string customTempletePath, string bornEffectPath)
        {
            // Unlike TestLoad, this waits for the whole load to complete.
            yield return StartCoroutine(StartLoad(modelPath, customTempletePath, bornEffectPath, m_Actor));
        }


        public IEnumerator StartLoad(string nmlPath, string joystickTempletePath, string bornEffectPath, BaseActor actor)
        {
            Debug.Log("Final NMLPath:  " + nmlPath);
            WWW www = new WWW(nmlPath);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("Load Data_Nml Error: " + www.error);
                yield break;
            }

            AssetBundle nmlBundle = www.assetBundle;
            // When the download is not directly a bundle, its bytes are decoded in place by
            // whichever scheme DefineIsRSA detects and then loaded from memory.
            if (nmlBundle == null)
            {
                byte[] bytes = www.bytes;
                if (RSADecode.DefineIsRSA(ref bytes))
                {
                    bytes = RSADecode.RSADecodePares(bytes);
                }
                else
                {
                    CommonHelper.DeEnCodeAssetBD(ref bytes);
                }

                AssetBundleCreateRequest abcr = AssetBundle.CreateFromMemory(bytes);
                yield return abcr;
                nmlBundle = abcr.assetBundle;
            }
            // The as cast gives null nmlData when the bundle's main asset is not a Data_Nml.
            Data_Nml nmlData = nmlBundle.mainAsset as Data_Nml;
            Debug.Log("joystickDataWWW Path:" + joystickTempletePath + "/" + Common.GenelDefine.DataName_Joystick);
            // 下载模型后，开始下载配置文件
            Common.CustomWWW joystickDataWWW = new Common.CustomWWW(joystickTempletePath + "/" + Common.GenelDefine.DataName_Joystick);
            yield return joystickDataWWW.www;
            if (!string.IsNullOrEmpty(joystickDataWWW.www.error))
            {
                Debug.LogError("Load joystick Templet Data Error: " + joystickDataWWW.www.error);
                yield break;
            }
            // Replaces m_JoyStickData, so every later step reads the freshly parsed template.
            m_JoyStickData = JoyStickData.Json2JoystickData(joystickDataWWW.www.text);
            joystickDataWWW.Dispose();

            // Unload(false) frees the bundle but keeps assets already loaded from it, such as
            // nmlData, usable.
            nmlBundle.Unload(false);

            Debug.Log("==nmlData==" + (nmlData == null));
            Debug.Log("==m_Actor==" + (m_Actor == null));

            yield return StartCoroutine(ResourcesManager._Instance.LoadNetworkResources<JoystickAvatar>(nmlData, m_Actor));
			// GetComponentInChildren returns the first BaseAvatar under the actor, which is
			// treated as the model just loaded.
			GameObject player = m_Actor.transform.GetComponentInChildren<BaseAvatar>().gameObject;
            // Places the model at x and z of 1000 and at the configured ground height, narrowed
            // from double to float.
            player.transform.position = new Vector3(1000, (float)m_JoyStickData.groundHeight, 1000);
            // 加载杆杆模板数据，包括图片
            yield return StartCoroutine(UIImageManager._Instance.LoadUI(joystickTempletePath));
			// 加载出生效果
			yield return StartCoroutine(LoadBornEffect (bornEffectPath, PreProcessData.GetPreProcessData().bornEffData));
            // 加载配音资源
            yield return StartCoroutine(LoadDubbingResources(m_JoyStickData, joystickTempletePath));

            // Registers clip-to-prefab triggers from nmlData, which stays valid after the bundle
            // unload above.
            _Instance.m_JoyStickData.SetPorps(nmlData);
			m_Actor.GetComponent<JoystickActor>().InitBGM(PreProcessData.GetPreProcessData().GetBGMClip());

			// 解决镜头始终跟着旧Avatar的问题
			player.name = "OperatingObject";

			// 添加移动管理器
			player.AddComponent<MovementManager>();

			// 需要再调用该方法来绑定虚拟按键事件
			UIImageManager._Instance.ButtonBindingEvent ();

			// Global joystick mode is switched on only after every resource has loaded.
			GameGlobal.m_gamecontrol.isABBtnGameMode = true;
            GameInteraction.MsgIsJoystickGameModel(true);

			// The born effect starts last, once the avatar, its triggers and MovementManager are
			// in place.
			playBornEffect();
        }

		public void playBornEffect()
		{
			GameObject actor = m_Actor.transform.GetComponentInChildren<BaseAvatar>().gameObject;
			StartCoroutine(InitBornEffect(actor));
		}

		//出生效果
		public IEnumerator InitBornEffect(GameObject actor)
		{
			//出生效果为空则返回
			if (string.IsNullOrEmpty(PreProcessData.GetPreProcessData().bornEffData.effName))
			{
				yield break;
			}
				
			//出生效果
			GameObject effInstance = Instantiate(PreProcessData.GetPreProcessData().bornEffData.GetBornEffect().m_EffectObj, actor.transform.position, actor.transform.rotation) as GameObject;
			// Parenting and then zeroing the local transform makes the effect sit at the actor's
			// origin with no rotation and follow it.
			effInstance.transform.SetParent (actor.transform);
			//出生效果初始化
			effInstance.transform.localPosition = Vector3.zero;
			effInstance.transform.localEulerAngles = Vector3.zero;

			// The actor's scale is reset to one before the born animation plays.
			actor.transform.localScale = Vector3.one;
			Animation anim_Actor = actor.gameObject.GetComponent<Animation>(); 
			// Records whether the Animation component was added here, so only an added one is
			// destroyed at the end.
			bool addedAnim = false;
			if(!anim_Actor)
			{
				anim_Actor = actor.gameObject.AddComponent<Animation>(); 
				addedAnim = true;
			}
			AnimationClip bornEffAnim = PreProcessData.GetPreProcessData().bornEffData.GetBornEffect().m_ActorAnim;
			// The clip is registered under its own name and made the default clip that Play
			// starts.
			anim_Actor.AddClip(bornEffAnim,bornEffAnim.name);
			anim_Actor.clip = bornEffAnim;

			// Yielding a plain object waits one frame before the delays begin.
			yield return effInstance;

			float animTime = PreProcessData.GetPreProcessData().bornEffData.GetBornEffect().m_ActorAnimDelyTime;
			float soundTime = PreProcessData.GetPreProcessData().bornEffData.GetBornEffect().m_SoundDelyTime;
			// Needs an AudioSource under the effect; sound and animation delays both count from
			// here, e.g. soundTime 0.5 and animTime 1 start the sound half a second before the
			// animation.
			effInstance.transform.GetComponentInChildren<AudioSource>().PlayDelayed(soundTime);

			yield return new WaitForSeconds (animTime);

			anim_Actor.Play ();

			float bornTime = PreProcessData.GetPreProcessData().bornEffData.GetBornEffect().bornTime;
			// Waits out the rest of bornTime after the animation delay and never a negative time;
			// e.g. bornTime 3 and animTime 1 wait 2 more seconds, while bornTime 0.5 waits 0.
			yield return new WaitForSeconds(Mathf.Clamp(bornTime - animTime,0,float.PositiveInfinity));
			if (addedAnim)
			{
				Destroy(anim_Actor);
			}
			Destroy (effInstance);
		}

		/// <summary>
		/// The actor wraps the name in a one-element trigger array for its base class.
		/// </summary>
		public void PlayAnimByName(string animName)
		{
			m_Actor.PlayAnimation(animName);
		}

		public void PlayAnimByName(bool isLoop, string animName)
		{
			m_Actor.PlayAnimation(isLoop, animName);
		}

		public void PlayDubbingByAnimAIndex(int animAIndex)
		{
			// Plays the first dubbing clip of the A-button animation at animAIndex; an
			// out-of-range index, an animation with no dubbing entry or an empty list throws.
			m_Actor.PlayInterAudio(m_JoyStickData.GetDubbingAudioClipByAnimName(m_JoyStickData.animNames_A[animAIndex])[0].GetAudioClip());
		}

		public float GetDubbingLengthByAnimAIndex(int animAIndex)
		{
			// Length in seconds of that same first clip, so callers can time the dubbing.
			return m_JoyStickData.GetDubbingAudioClipByAnimName(m_JoyStickData.animNames_A[animAIndex])[0].GetAudioClip().length;
		}

		public void StopDubbing()
		{
			m_Actor.StopInterAudio();
		}

		private IEnumerator LoadBornEffect(string bornEffPath,PreProcessData.BornEffData bornEffData) {
			//出生效果为空则返回
			if (string.IsNullOrEmpty(bornEffData.effName))
			{
				Debug.Log ("No Born Effect Selected!");
				yield break;
			}
			// The path is the born-effect folder, then the effect's name as a subfolder, then a
			// fixed file name.
			string effPath = string.Format("{0}/{1}/{2}", bornEffPath, bornEffData.effName,Common.GenelDefine.BornEffectName);
			Debug.Log ("==effPath=="+effPath);
			Debug.Log ("==bornEffPath=="+bornEffPath);
			Debug.Log ("==bornEffData=="+bornEffData.effName);
			Debug.Log ("==BornEffectName=="+Common.GenelDefine.BornEffectName);
			Common.CustomWWW www = new Common.CustomWWW(effPath);

			yield return www.www;

			if (!string.IsNullOrEmpty(www.www.error))
			{
				Debug.LogError("Load Born Effect Error: " + www.www.error);
				yield break;
			}
			AssetBundle effAB = www.www.assetBundle;

			// The bundle's main asset must be a BornEffect, since the log on the next line reads
			// bornTime from it.
			BornEffect bornEffect = effAB.mainAsset as BornEffect;
			Debug.Log("==bornEffect.bornTime=="+bornEffect.bornTime);
			// Stores the effect on the shared BornEffData, where InitBornEffect reads it through
			// PreProcessData.
			bornEffData.SetBornEffect (bornEffect);

			www.Dispose();
			// Unload(false) keeps bornEffect's objects alive after the bundle is freed.
			effAB.Unload(false);
		}

		// 加载配音片段
		private IEnumerator LoadDubbingResources(JoyStickData joyStickData, string editPath)
		{
			// Each clip is looked up at template path, dubbing folder, animation name, then clip
			// file name.
			string dubbingFolder = editPath + "/" + Common.GenelDefine.s_JoyStickDubbingPath;

			foreach (var item in joyStickData.joystickDubbingDatas)
			{
				string animName = item.Key;
				List<AudioClipData> audioClipDatas = item.Value;

				for (int i = 0; i < audioClipDatas.Count; i++)
				{
					AudioClipData audioClipData = audioClipDatas[i];
					string dubbingPath = dubbingFolder + "/" + animName + "/" + audioClipData.audioClipName; 
					// Clips load one at a time, in the dictionary's enumeration order.
					yield return StartCoroutine(LoadDubbings(audioClipData, dubbingPath));
				}
			}
		}

		private IEnumerator LoadDubbings(AudioClipData audioClipData, string dubbingPath)
		{
			Debug.Log("==dubbingPath==" + dubbingPath);
			Common.CustomWWW customWWW = new Common.CustomWWW(dubbingPath);

			yield return customWWW.www;

			// On error the clip stays unset, so GetAudioClip later returns null for that entry.
			if (!string.IsNullOrEmpty(customWWW.www.error))
			{
				Debug.LogError(customWWW.www.error);
				customWWW.Dispose();
				yield break;
			}

			byte[] bytes = customWWW.www.bytes;
			AudioClip audioClip = customWWW.www.audioClip;
			audioClip.name = audioClipData.audioClipName;
			audioClipData.SetAudioClip(audioClip);

			customWWW.Dispose();
		}

        // 播放摇杆动画
        private void Play_Anim(JoystickData_AnimPlay interaction)
        {
            // Uses the AnimBackType overload, which clears the current sound and effects first.
            m_Actor.PlayAnimation(interaction.animBackType, interaction.animName);
        }

		// 动画播放结束（用于测试阶段，之后应该会执行摇杆播放dubbing等操作）
		public void test()
		{
			// Sends MovementManager the same signal JoystickAvatar.PlayNext sends, without any
			// animation having ended.
			MovementManager._Instance.OnAnimPlayOver();
		}

        public class BaseJoystickAniData
        {
            public double delayTime;
        }

        /// <summary>
        /// Carries the animation name and back type that Play_Anim passes to the actor.
        /// </summary>
        public class JoystickData_AnimPlay : BaseJoystickAniData
        {
            public string animName;
            public AnimBackType animBackType;
        }
    }
}
