/*
 * Parses the custom template's JSON. wordTagDic is mapped as is, and each animInteractions entry
 * goes through AnimInteraction.Json2AnimInteraction so its interactions get their concrete types.
 * Keys missing from the JSON leave the empty collections built by the constructor.
 */
using System.Collections.Generic;
using LitJson;

namespace CustomTemplet
{
    /// <summary>
    /// 自定义模板的配置（CustomData.nml）
    /// </summary>
    public class CustomData
    {
        // 热点列表
        public List<AnimInteraction> animInteractions;

        // key：动画名称 value：替换该动画词条的文字（按词条顺序，空字符串表示不替换）
        public Dictionary<string, List<string>> wordTagDic;

        public CustomData()
        {
            animInteractions = new List<AnimInteraction>();
            wordTagDic = new Dictionary<string, List<string>>();
        }

        public static CustomData Json2CustomData(string jsonDataString)
        {
            CustomData resultData = new CustomData();

            JsonData jsonData = JsonMapper.ToObject(jsonDataString);

            if (jsonData.Keys.Contains("wordTagDic"))
            {
                // Example: {"Walk": ["", "Run fast"]} keeps Walk's first word-tag text and
                // replaces its second with Run fast.
                resultData.wordTagDic = JsonMapper.ToObject<Dictionary<string, List<string>>>(jsonData["wordTagDic"].ToJson());
            }

            if (jsonData.Keys.Contains("animInteractions"))
            {
                JsonData interactions = jsonData["animInteractions"];
                // Array order is kept, so hotspot indices match the JSON.
                for (int i = 0; i < interactions.Count; i++)
                {
                    resultData.animInteractions.Add(AnimInteraction.Json2AnimInteraction(interactions[i]));
                }
            }

            return resultData;
        }
    }
}
