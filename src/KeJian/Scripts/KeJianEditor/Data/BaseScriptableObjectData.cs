using System.Collections.Generic;
using System.Globalization;
using System.Text;
using KeJian.Effect;

using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif


namespace KeJian.Data
{
    /// <summary>
    /// 动作座位信息
    /// </summary>
    public class ActionData : ScriptableObject
    {
        public Data[] m_ActionDatas;

        public ActionData()
        {
        }

        public ActionData(Data[] datas)
        {
            this.m_ActionDatas = datas;
        }

        public override string ToString()
        {
            string resultValue = string.Empty;

            for (int i = 0; i < m_ActionDatas.Length; i++)
            {
                resultValue += m_ActionDatas[i].ToString();
                if (i != m_ActionDatas.Length - 1)
                    resultValue += "\n";
            }

            return resultValue;
        }

        public static ActionData Convert(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            string[] tempArray = value.Split('\n');

            Data[] datas = new Data[tempArray.Length];

            for (int i = 0; i < datas.Length; i++)
            {
                datas[i] = Data.Convert(tempArray[i]);
            }

            return new ActionData(datas);
        }

        [System.Serializable]
        public class Data
        {
            public string m_ActionName;
            public int m_AvatarIndex;
            public string m_AnimListString;
            public ViewPointData[] m_CamData = new ViewPointData[1];

            public Data()
            {
                m_CamData = new ViewPointData[1];
            }

            public Data(string actionName, int avatarIndex, string animListString, ViewPointData[] camData)
            {
                this.m_ActionName = actionName;
                m_AvatarIndex = avatarIndex;
                m_AnimListString = animListString;
                m_CamData = camData;
            }

            public override string ToString()
            {
                string resultData = string.Empty;

                string avatarTrans = m_AvatarIndex.ToString();

                string allAnims = m_AnimListString;

                string cams = string.Empty;

                for (int i = 0; i < m_CamData.Length; i++)
                {
                    cams += m_CamData[i].ToString();

                    if (i != m_CamData.Length - 1)
                        cams += ";";
                }

                resultData = m_ActionName + '\t' + avatarTrans + '\t' + allAnims + '\t' + cams;

                return resultData;
            }

            public static Data Convert(string stringValue)
            {
                string[] allValue = stringValue.Split('\t');
                if (allValue.Length == 4)
                {
                    string actionName = allValue[0];
                    string actorIndex = allValue[1];
                    int actorTransIndex = int.Parse(actorIndex);
                    string actorAnims = allValue[2];
                    string actorAnimString = actorAnims;
                    string viewdatas = allValue[3];
                    string[] datasplitStrings = viewdatas.Split(';');
                    ViewPointData[] datas = new ViewPointData[datasplitStrings.Length];
                    for (int i = 0; i < datasplitStrings.Length; i++)
                    {
                        datas[i] = ViewPointData.Convert(datasplitStrings[i]);
                    }
                    Data result = new Data(actionName, actorTransIndex, actorAnimString, datas);
                    return result;
                }
                else if (allValue.Length == 3)
                {
                    string actorIndex = allValue[0];
                    int actorTransIndex = int.Parse(actorIndex);
                    string actorAnims = allValue[1];
                    string actorAnimString = actorAnims;
                    string viewdatas = allValue[2];
                    string[] datasplitStrings = viewdatas.Split(';');
                    ViewPointData[] datas = new ViewPointData[datasplitStrings.Length];
                    for (int i = 0; i < datasplitStrings.Length; i++)
                    {
                        datas[i] = ViewPointData.Convert(datasplitStrings[i]);
                    }
                    Data result = new Data(string.Empty, actorTransIndex, actorAnimString, datas);
                    return result;
                }

                return null;
            }
        }
    }

    public class AudioClipData : ScriptableObject
    {
        public Data[] m_ClipDatas;

        public AudioClipData()
        {
        }

        public AudioClipData(Data[] clipDatas)
        {
            this.m_ClipDatas = clipDatas;
        }

        public void Init(AudioClip[] clips)
        {
            for (int i = 0; i < m_ClipDatas.Length; i++)
            {
                m_ClipDatas[i].m_Clip = clips[i];
            }
        }

        public override string ToString()
        {
            string resultValue = string.Empty;

            for (int i = 0; i < m_ClipDatas.Length; i++)
            {
                resultValue += m_ClipDatas[i].ToString();
                if (i != m_ClipDatas.Length - 1)
                    resultValue += '\n';
            }

            return resultValue;
        }

        public static new AudioClipData Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
                return new AudioClipData(new Data[0]);

            string[] tempStrings = stringValue.Split('\n');

            Data[] datas = new Data[tempStrings.Length];

            for (int i = 0; i < datas.Length; i++)
                datas[i] = Data.Convert(tempStrings[i]);

            return new AudioClipData(datas);
        }

        [System.Serializable]
        public class Data
        {
            public string m_ClipName;
            [HideInInspector]
            public AudioClip m_Clip;
            public bool m_CanLoop;
            [HideInInspector]
            public bool m_IsPlayed;

            public Data()
            {
            }

            public Data(string clipName, bool canLoop)
            {
                this.m_ClipName = clipName;
                this.m_CanLoop = canLoop;
            }

            public override string ToString()
            {
                string resultValue = string.Empty;

                string soloString = m_CanLoop.ToString();

                resultValue = m_ClipName + '\t' + soloString;

                return resultValue;
            }

            public static Data Convert(string stringValue)
            {
                if (string.IsNullOrEmpty(stringValue))
                    return null;

                string[] tempStrings = stringValue.Split('\t');

                return new Data(tempStrings[0], bool.Parse(tempStrings[1]));
            }
        }
    }


    public class CameraViewData : ScriptableObject
    {
        public CamAnglePosValue m_AnglePosValue;
        public ViewPointData[] m_data;

        public CameraViewData()
        {
            m_AnglePosValue = new CamAnglePosValue();
            m_data = new ViewPointData[0];
        }

        public CameraViewData(CamAnglePosValue anglePosValue, ViewPointData[] data)
        {
            m_AnglePosValue = anglePosValue;
            m_data = data;
        }

        public override string ToString()
        {
            string resultValue = string.Empty;

            string allAngle = m_AnglePosValue.ToString();

            string allView = string.Empty;

            for (int i = 0; i < m_data.Length; i++)
            {
                allView += m_data[i].ToString();
                if (i != m_data.Length - 1)
                    allView += '\t';
            }

            string str = allAngle + '\n' + allView;

            return str;
        }

        public static CameraViewData Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
                return null;

            string[] allValues = stringValue.Split('\n');

            CamAnglePosValue anglaPos = CamAnglePosValue.Convert(allValues[0]);

            string[] actorViews = allValues[1].Split(new[] { '\t' }, System.StringSplitOptions.RemoveEmptyEntries);

            ViewPointData[] viewdatas = new ViewPointData[actorViews.Length];

            for (int i = 0; i < viewdatas.Length; i++)
            {
                viewdatas[i] = ViewPointData.Convert(actorViews[i]);
            }

            return new CameraViewData(anglaPos, viewdatas);
        }

    }


    [System.Serializable]
    public class ViewPointData
    {
        /// <summary>
        /// 旋转角
        /// </summary>
        public Vector3 m_AngleVector;

        /// <summary>
        /// 移动距离(人物)
        /// </summary>
        public Vector3 m_PosVector;

        /// <summary>
        /// 旋转中心点到人物的距离(相机)
        /// </summary>
        public float m_CamToModelDis;

        /// <summary>
        /// 移动时间
        /// </summary>
        public float m_MoveTime;

        public ViewPointData()
        {
        }

        public ViewPointData(Vector3 camAngle, float camDis, Vector3 actorPos)
        {
            m_AngleVector = camAngle;
            m_CamToModelDis = camDis;
            m_PosVector = actorPos;
            m_MoveTime = 0;
        }

        public ViewPointData(Vector3 camAngle, float camDis, Vector3 actorPos, float moveTime)
        {
            m_AngleVector = camAngle;
            m_CamToModelDis = camDis;
            m_PosVector = actorPos;
            m_MoveTime = moveTime;
        }

        /// <summary>
        /// 判断是否是空(相机角度，人物位置，相机距离)
        /// </summary>
        public static bool IsNull(ViewPointData data)
        {
            if (data.m_AngleVector == Vector3.zero && data.m_PosVector == Vector3.zero && data.m_CamToModelDis == 0)
                return true;
            return false;
        }

        public override string ToString()
        {
            string angle = m_AngleVector.ToString("f4");
            string dis = m_CamToModelDis.ToString("f4");
            string actor = m_PosVector.ToString("f4");
            string time = m_MoveTime.ToString();

            string str = string.Format("{0}/{1}/{2}/{3}", angle, m_CamToModelDis, actor, time);

            return str;
        }

        public static ViewPointData Convert(string dataString)
        {
            if (string.IsNullOrEmpty(dataString))
                return null;

            string[] allValues = dataString.Split('/');

            Vector3 camangle = ToV3(allValues[0]);
            float camdis = float.Parse(allValues[1], CultureInfo.InvariantCulture);
            Vector3 modelpos = ToV3(allValues[2]);
            float movetime = float.Parse(allValues[3], CultureInfo.InvariantCulture);
            ViewPointData data = new ViewPointData(camangle, camdis, modelpos, movetime);
            return data;
        }

        private static Vector3 ToV3(string value)
        {
            value = value.Remove(0, 1);
            value = value.Remove(value.Length - 1, 1);
            string[] values = value.Split(',');
            float x = float.Parse(values[0], CultureInfo.InvariantCulture);
            float y = float.Parse(values[1], CultureInfo.InvariantCulture);
            float z = float.Parse(values[2], CultureInfo.InvariantCulture);

            Vector3 v3 = new Vector3(x, y, z);
            return v3;
        }
    }

    [System.Serializable]
    public class CamAnglePosValue
    {
        public ViewPointData m_IdleViewData;
        public FloatRange m_AngleRange;
        public FloatRange m_PosXRange;
        public FloatRange m_PosYRange;
        public FloatRange m_PosZRange;

        public CamAnglePosValue()
        {
        }

        public CamAnglePosValue(ViewPointData idleView, FloatRange angleRange, FloatRange posx, FloatRange posy, FloatRange posz)
        {
            m_IdleViewData = idleView;
            m_AngleRange = angleRange;
            m_PosXRange = posx;
            m_PosYRange = posy;
            m_PosZRange = posz;
        }

        public override string ToString()
        {
            string resultValue = string.Empty;

            string idleView = m_IdleViewData.ToString();
            string xvalue = m_AngleRange.ToString();
            string yvalue = m_PosXRange.ToString();
            string zvalue = m_PosYRange.ToString();
            string min = m_PosZRange.ToString();

            resultValue = idleView + '\t' + xvalue + '\t' + yvalue + '\t' + zvalue + '\t' + min;

            return resultValue;
        }

        public static CamAnglePosValue Convert(string stringValue)
        {
            string[] allValues = stringValue.Split('\t');

            ViewPointData idleView = ViewPointData.Convert(allValues[0]);
            FloatRange xvalue = FloatRange.Convert(allValues[1]);
            FloatRange yvalue = FloatRange.Convert(allValues[2]);
            FloatRange zvalue = FloatRange.Convert(allValues[3]);
            FloatRange min = FloatRange.Convert(allValues[4]);

            return new CamAnglePosValue(idleView, xvalue, yvalue, zvalue, min);
        }

        [System.Serializable]
        public class FloatRange
        {
            public float m_MinValue;
            public float m_MaxValue;

            public FloatRange()
            {
            }

            public FloatRange(float min, float max)
            {
                this.m_MinValue = min;
                this.m_MaxValue = max;
            }

            public override string ToString()
            {
                return m_MinValue + "/" + m_MaxValue;
            }

            public static FloatRange Convert(string stringValue)
            {
                string[] tempArray = stringValue.Split('/');

                return new FloatRange(float.Parse(tempArray[0], CultureInfo.InvariantCulture), float.Parse(tempArray[1], CultureInfo.InvariantCulture));
            }
        }
    }
}
