/*
 * Holds the joystick template configuration that LitJson builds from JSON: movement and rotation
 * speeds, button image names, animation name lists and per-animation dubbing lists. Sprites and
 * audio clips are not read from the JSON; they sit in private fields filled afterwards through
 * setters. SetPorps copies animation-clip-to-prefab pairs from a Data_Nml into a private
 * dictionary that GetTriggers hands out.
 */
using System.Collections.Generic;
using UnityEngine;
using NetModel.Data;
using LitJson;

namespace JoystickTemplet
{
    public class JoyStickData
    {
		// key：动画名称 value：动画对应的配音列表
		public Dictionary<string, List<AudioClipData>> joystickDubbingDatas;

        public double moveSpeed;
        public double moveSpeed_UpDown;
        public double rotateSpeed;
        public double minDistance;

        // 按键是不是长按（对应B键）
        public B_Type b_Type;

        public string imageName_LeftJoyStick;
        public string imageName_LeftThumb;

        public string imageName_A;
        public string imageName_B;

        public string imageName_RightJoyStick;
        public string imageName_RightThumb;
		private Sprite m_Image_LeftJoyStick;

		public Sprite GetImage_LeftJoyStick() {	return m_Image_LeftJoyStick; }
		public void SetImage_LeftJoyStick(Sprite sprite) { m_Image_LeftJoyStick = sprite; }

		private Sprite m_Image_LeftThumb;

		public Sprite GetImage_LeftThumb() { return m_Image_LeftThumb; }
		public void SetImage_LeftThumb(Sprite sprite) { m_Image_LeftThumb = sprite; }


		private Sprite m_Image_A;

		public Sprite GetImage_A() { return m_Image_A; }
		public void SetImage_A(Sprite sprite) { m_Image_A = sprite; }


		private Sprite m_Image_B;

		public Sprite GetImage_B() { return m_Image_B; }
		public void SetImage_B(Sprite sprite) { m_Image_B = sprite; }



		private Sprite m_Image_RightJoyStick;

		public Sprite GetImage_RightJoyStick() { return m_Image_RightJoyStick; }
		public void SetImage_RightJoyStick(Sprite sprite) { m_Image_RightJoyStick = sprite; }



		private Sprite m_Image_RightThumb;

		public Sprite GetImage_RightThumb() { return m_Image_RightThumb; }
		public void SetImage_RightThumb(Sprite sprite) { m_Image_RightThumb = sprite; }

        public double groundHeight;
        public double horizontalDistanceFromCamera;

        public string animName_Move;
        public string animName_RightJoyStick;

        public List<string> animNames_A;
        public List<string> animNames_B;

        public B_LoopType BLoopType;

        public JoyStickData()
        {
			// LitJson creates the object through this constructor, so collections missing from the
			// JSON stay empty rather than null.
			joystickDubbingDatas = new Dictionary<string, List<AudioClipData>>();
            animNames_A = new List<string>();
            animNames_B = new List<string>();
        }

		public static JoyStickData Json2JoystickData(string jsonDataString)
		{
			var resultData = JsonMapper.ToObject<JoyStickData>(jsonDataString);

			return resultData;
		}

		/// <summary>
		/// Desc:根据动画名称获取它的所有配音文件
		/// </summary>
		public List<AudioClipData> GetDubbingAudioClipByAnimName(string animName)
		{
			// The indexer throws KeyNotFoundException for a name with no dubbing entry;
			// GameManager also takes element 0 of the result, so an empty list fails as well.
			return joystickDubbingDatas[animName];
		}

        // key：动画片段 value:关联道具
        private Dictionary<string, GameObject> triggers = new Dictionary<string, GameObject>();

        public void SetPorps(Data_Nml nmldata)
        {
            List<BaseAnimClipInfoData> temp = nmldata.animClipInfoDatas;

            Debug.Log("==temp.Count==" + (temp != null ? temp.Count : 0));

            // A null or empty clip list leaves triggers unchanged, and entries lacking a clip name
            // or a prefab are skipped.
            if (temp != null && temp.Count != 0)
            {
                for (int i = 0; i < temp.Count; i++)
                {
                    if (temp[i].animClipName != null && temp[i].relatedPrefab != null)
                    {
                        Debug.Log("i:" + i + "temp[i].animClipName:" + temp[i].animClipName);
                        // Add throws ArgumentException for a clip name already present, including
                        // one added by an earlier call, since triggers is not cleared here.
                        triggers.Add(temp[i].animClipName, temp[i].relatedPrefab);
                    }
                }
            }
        }

        public Dictionary<string,GameObject> GetTriggers()
        {
            // Returns the live dictionary, so changes made by a caller show up in later lookups.
            return triggers;
        }
	}
}
