/*
 * Describes one hotspot read from JSON: its type, opening time, parent node, local position and
 * scale, plus its interactions. Json2AnimInteraction lets LitJson fill the plain fields, then
 * rebuilds interactionDatas. Each entry is created as the class its "type" names, and unknown ones
 * are dropped. GetParent resolves parentName by a depth-first search under the actor and falls
 * back to the actor itself.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace CustomTemplet
{
    //======================                  热点交互数据类                 =============================

    /// <summary>
    /// 一个热点：位置、大小、挂点、打开时间，以及点击后播放的交互列表
    /// </summary>
    public class AnimInteraction
    {
        public InteractionType interactionType = InteractionType.Normal;   //热点类型
        public float openTime = 0;                                          //动画开始多久后打开热点
        public string parentName = null;                                    //热点挂在模型的哪个节点下（空则挂在Actor下）
        public CVector3 triggerPos = new CVector3();                        //热点的本地坐标
        public CVector3 triggerScale = new CVector3(1, 1, 1);               //热点的本地缩放

        public List<BaseInteractionData> interactionDatas;                  //交互列表

        public AnimInteraction()
        {
            interactionDatas = new List<BaseInteractionData>();
        }

        /// <summary>
        /// 热点的父节点：模型上名为parentName的节点，找不到则为Actor
        /// </summary>
        public Transform GetParent(Transform actor)
        {
            if (string.IsNullOrEmpty(parentName))
                return actor;

            // The actor itself is never matched. Children are searched depth first in order, so
            // with actor/A/B and actor/C/B the B under A wins.
            Transform parent = FindDeepChild(actor, parentName);
            if (parent == null)
            {
                Debug.LogError("Trigger Parent Not Found: " + parentName);
                return actor;
            }
            return parent;
        }

        private static Transform FindDeepChild(Transform root, string name)
        {
            for (int i = 0; i < root.childCount; i++)
            {
                Transform child = root.GetChild(i);
                if (child.name == name)
                    return child;

                Transform result = FindDeepChild(child, name);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// 解析一个热点；交互列表的每一项由 "type" 指明其交互类
        /// </summary>
        public static AnimInteraction Json2AnimInteraction(JsonData jsonData)
        {
            // Any interactionDatas this mapping builds could only hold BaseInteractionData
            // objects, so the list is replaced below with typed entries.
            AnimInteraction resultData = JsonMapper.ToObject<AnimInteraction>(jsonData.ToJson());

            resultData.interactionDatas = new List<BaseInteractionData>();
            if (jsonData.Keys.Contains("interactionDatas"))
            {
                JsonData datas = jsonData["interactionDatas"];
                for (int i = 0; i < datas.Count; i++)
                {
                    BaseInteractionData data = Json2InteractionData(datas[i]);
                    // Unknown or untyped entries come back null and are skipped, so the list can
                    // be shorter than the JSON array.
                    if (data != null)
                        resultData.interactionDatas.Add(data);
                }
            }

            return resultData;
        }

        private static BaseInteractionData Json2InteractionData(JsonData jsonData)
        {
            // A missing "type" gives the empty string, which matches no case and is logged as
            // unknown.
            string type = jsonData.Keys.Contains("type") ? (string)jsonData["type"] : string.Empty;
            string json = jsonData.ToJson();

            // Names must match a class name exactly, case included. A new interaction class needs
            // its own case here, or its entries are dropped.
            switch (type)
            {
                case "InteractionData_AnimPlay":
                    return JsonMapper.ToObject<InteractionData_AnimPlay>(json);
                case "InteractionData_AudioPlay":
                    return JsonMapper.ToObject<InteractionData_AudioPlay>(json);
                case "InteractionData_ImagePlay":
                    return JsonMapper.ToObject<InteractionData_ImagePlay>(json);
                case "InteractionData_VideoPlay":
                    return JsonMapper.ToObject<InteractionData_VideoPlay>(json);
                case "InteractionData_URLPlay":
                    return JsonMapper.ToObject<InteractionData_URLPlay>(json);
            }

            Debug.LogError("Unknown Interaction Data Type: " + type);
            return null;
        }
    }
}
