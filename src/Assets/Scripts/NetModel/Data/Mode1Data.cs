/*
 * Model asset definitions: Data_Nml is a ScriptableObject that ties a model prefab, an animator
 * controller, ground and mirror marker assets and resource info to a list of per-clip records.
 * Each BaseAnimClipInfoData record is found by clip name through the string indexer and carries
 * that clip's sound entries, effect entries, text tags and an extra prefab. The sound and effect
 * lookups go through the indexer first and then index into the record's lists. ResInfoData holds
 * the platform name and background music, and WordTag stores bilingual label text plus runtime
 * transforms set later through SetTrans.
 */
using UnityEngine;

namespace NetModel.Data
{
    /// <summary>
    /// 模型数据 存储数据关系
    /// </summary>
    public class Data_Nml : ScriptableObject
    {
        #region 模型基础信息

        /// <summary>
        /// 资源信息
        /// </summary>
        public ResInfoData resInfoData;
        /// <summary>
        ///模型prefab
        /// </summary>
        [SerializeField]
        private GameObject m_Prefab_Model;
        /// <summary>
        /// 动画组件
        /// </summary>
        [SerializeField]
        private RuntimeAnimatorController m_AnimCtrl;
        /// <summary>
        /// 可踩踏物
        /// </summary>
        [SerializeField]
        private ModelGroundData m_ModelGroundData;
        /// <summary>
        /// 镜子数据
        /// </summary>
        [SerializeField]
        private ModelMirrorData m_ModelMirrorData;
        /// <summary>
        /// 动画数量
        /// </summary>
        [HideInInspector]
        public int animClipNum;
        /// <summary>
        /// 待机动画index
        /// </summary>
        public int idleAnimIndex;
        /// <summary>
        /// 待机动画是否循环
        /// </summary>
        public bool isIdleAnimLoop;
        /// <summary>
        /// 动画资源数据
        /// </summary>
        public System.Collections.Generic.List<BaseAnimClipInfoData> animClipInfoDatas;

        #endregion

        /// <summary>
        /// Starts with empty resource info and an empty clip list; animClipNum stays 0, and the
        /// serialized prefab, controller and marker fields stay unassigned.
        /// </summary>
        public Data_Nml()
        {
            resInfoData = new ResInfoData();
            animClipInfoDatas = new System.Collections.Generic.List<BaseAnimClipInfoData>();
        }

        /// <summary>
        /// animClipNum is taken from the list's count only here, and a null list throws; the list
        /// itself is stored by reference.
        /// </summary>
        public Data_Nml(ResInfoData resInfoData, System.Collections.Generic.List<BaseAnimClipInfoData> animClipDatas)
        {
            this.resInfoData = resInfoData;
            this.animClipNum = animClipDatas.Count;
            this.animClipInfoDatas = animClipDatas;
        }
        /// <summary>
        /// 模型prefab
        /// </summary>
        public GameObject prefab_Model { get { return m_Prefab_Model; } }
        /// <summary>
        /// 动画组件
        /// </summary>
        public RuntimeAnimatorController animCtrl { get { return m_AnimCtrl; } }
        /// <summary>
        /// 可踩踏物
        /// </summary>
        public ModelGroundData modelGroundData { get { return m_ModelGroundData; } }

        /// <summary>
        /// 镜子数据
        /// </summary>
        public ModelMirrorData modelMirrorData { get { return m_ModelMirrorData; } }

        /// <summary>
        /// 获取动画数据
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public BaseAnimClipInfoData this[string value]
        {
            get
            {
                // List.Find returns the first record whose animClipName equals value, so with
                // duplicate names the later ones are never returned here; with no match it returns
                // null.
                return
                    this.animClipInfoDatas.Find(
                        delegate(BaseAnimClipInfoData item)
                        {
                            return item.animClipName == value;
                        });
            }
        }

        /// <summary>
        /// 获取待机动画Data
        /// </summary>
        /// <returns></returns>
        public BaseAnimClipInfoData GetIdleAnimData()
        {
            // idleAnimIndex must lie in 0 to Count-1 or the list indexer throws
            // ArgumentOutOfRangeException; e.g. with three clips only 0, 1 and 2 work.
            return this.animClipInfoDatas[this.idleAnimIndex];
        }

        /// <summary>
        /// 获取当前动画的某声音素材
        /// </summary>
        /// <param name="animName">具体动画名称</param>
        /// <param name="index">当前动画的具体声音位置</param>
        /// <returns></returns>
        public AudioClipData GetSoundClipData(string animName, int index)
        {
            // An unknown animName makes the indexer return null, so the member access throws
            // NullReferenceException; an index outside soundDatas throws
            // ArgumentOutOfRangeException.
            return this[animName].soundDatas[index];
        }

        /// <summary>
        /// 获取当前动画的某特效素材
        /// </summary>
        /// <param name="animName">具体动画名称</param>
        /// <param name="index">当前动画的具体特效位置</param>
        /// <returns></returns>
        public EffectData GetEffectData(string animName, int index)
        {
            // Fails the same ways as GetSoundClipData, here against effectDatas.
            return this[animName].effectDatas[index];
        }
    }

    /// <summary>
    /// 资源信息数据
    /// </summary>
    [System.Serializable]
    public class ResInfoData
    {
        /// <summary>
        /// 平台名称
        /// </summary>
        public string platform;

        /// <summary>
        /// 背景音乐名称名称
        /// </summary>
        public string bgmName;

        /// <summary>
        /// 背景声音
        /// </summary>
        [SerializeField]
        private AudioClip bgm;

        public ResInfoData() { }

        /// <summary>
        /// Sets only the music name; the clip stays unassigned.
        /// </summary>
        public ResInfoData(string platform, string bgmName)
        {
            this.platform = platform;
            this.bgmName = bgmName;
        }

        /// <summary>
        /// Sets only the clip; bgmName stays null.
        /// </summary>
        public ResInfoData(string platform, AudioClip bgm)
        {
            this.platform = platform;
            this.bgm = bgm;
        }

        /// <summary>
        /// bgm is private but serialized, and these two accessors read and replace it from code.
        /// </summary>
        public AudioClip GetBGM()
        {
            return bgm;
        }

        public void SetBGM(AudioClip bgm)
        {
            this.bgm = bgm;
        }
    }

    /// <summary>
    /// 动画信息数据
    /// </summary>
    [System.Serializable]
    public class BaseAnimClipInfoData
    {
        /// <summary>
        /// 动画展示名称
        /// </summary>
        public string showName;

        /// <summary>
        /// 动画名称
        /// </summary>
        public string animClipName;

        /// <summary>
        /// 音效素材
        /// </summary>
        public System.Collections.Generic.List<AudioClipData> soundDatas;

        /// <summary>
        /// 特效素材 用集合 会存在一个动画播放过程中执行多个特性 为方便管理 集合中的所有元素 有可能会在Model中充当父特效
        /// </summary>
        public System.Collections.Generic.List<EffectData> effectDatas;

        /// <summary>
        /// 文本素材
        /// </summary>
        public System.Collections.Generic.List<WordTag> wordTags;

        /// <summary>
        /// 其他关联素材
        /// </summary>
        public GameObject relatedPrefab;

        /// <summary>
        /// Leaves all three lists null in code; the clip-name constructor below is the one that
        /// creates them empty.
        /// </summary>
        public BaseAnimClipInfoData() { }

        /// <summary>
        /// Creates empty sound, effect and text-tag lists so entries can be added straight away.
        /// </summary>
        public BaseAnimClipInfoData(string clipName)
        {
            animClipName = clipName;
            this.soundDatas = new System.Collections.Generic.List<AudioClipData>();
            this.effectDatas = new System.Collections.Generic.List<EffectData>();
            this.wordTags = new System.Collections.Generic.List<WordTag>();
        }
    }

    /// <summary>
    /// 文本标记
    /// </summary>
    [System.Serializable]
    public class WordTag
    {
        /// <summary>
        /// 标签对象（本地物体）
        /// </summary>
        public string textTarget;

        /// <summary>
        /// 标签连接线（本地物体）
        /// </summary>
        public string lineTarget;

        /// <summary>
        /// 中文文本
        /// </summary>
        public string textString;

        /// <summary>
        /// 英文文本
        /// </summary>
        public string englishText;

        /// <summary>
        /// 本地transform引用
        /// </summary>
        private Transform textTrans, lineTrans;

        /// <summary>
        /// 语言类型
        /// </summary>
        public enum LanguageType
        {
            Chinese,
            English,
        }

        public WordTag() { }

        /// <summary>
        /// 运行时调用 设置变化
        /// </summary>
        public void SetTrans(Transform lineTrans, Transform TextTrans)
        {
            // These transforms are private and not marked for serialization, so they exist only at
            // runtime, and both getters return null until SetTrans runs. Note the argument order:
            // the line comes first, the text second.
            this.lineTrans = lineTrans;
            this.textTrans = TextTrans;
        }

        /// <summary>
        /// 获取TextTag运行时的transform引用
        /// </summary>
        public Transform GetTextTrans()
        {
            return textTrans;
        }

        /// <summary>
        /// 获取LineTag运行时的transform引用
        /// </summary>
        public Transform GetLineTrans()
        {
            return lineTrans;
        }

        /// <summary>
        /// 获取文本
        /// </summary>
        public string GetText(LanguageType lt)
        {
            // Chinese, and any value outside the two named members, returns textString; English
            // returns englishText.
            switch (lt)
            {
                case LanguageType.Chinese:
                    return this.textString;
                case LanguageType.English:
                    return this.englishText;

                default:
                    return this.textString;
            }
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        public void SetText(string text, LanguageType lt)
        {
            // A value other than the two named members leaves both texts unchanged.
            switch (lt)
            {

                case LanguageType.Chinese:
                    this.textString = text;
                    break;

                case LanguageType.English:
                    this.englishText = text;
                    break;
            }

        }
    }
}
