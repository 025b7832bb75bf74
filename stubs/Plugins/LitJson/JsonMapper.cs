// Stand-in for LitJson: LitJson is a library that is not served here; JsonMapper and JsonData hand their work to Newtonsoft.Json, mapping public fields and properties as LitJson does.
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace LitJson
{
    public static partial class JsonMapper
    {
        static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
        {
            // LitJson fills a member with a new value rather than adding to the one the constructor made.
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Error,
            ContractResolver = new DefaultContractResolver(),
            FloatParseHandling = FloatParseHandling.Double,
        };

        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, s_Settings);
        }

        public static JsonData ToObject(string json)
        {
            return new JsonData(JToken.Parse(json));
        }

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.None, s_Settings);
        }
    }

    // A parsed JSON value: an array or object whose items are JsonData in turn.
    public partial class JsonData
    {
        readonly JToken m_Token;

        internal JsonData(JToken token) { m_Token = token; }

        public int Count
        {
            get
            {
                if (m_Token is JArray) return ((JArray)m_Token).Count;
                if (m_Token is JObject) return ((JObject)m_Token).Count;
                throw new InvalidOperationException("Instance of JsonData is not a collection");
            }
        }

        public JsonData this[int index]
        {
            get
            {
                if (m_Token is JArray) return new JsonData(((JArray)m_Token)[index]);
                if (m_Token is JObject) return new JsonData(((JObject)m_Token).Properties().ElementAt(index).Value);
                throw new InvalidOperationException("Instance of JsonData is not a collection");
            }
        }

        public string ToJson() { return m_Token.ToString(Formatting.None); }
    }
}
