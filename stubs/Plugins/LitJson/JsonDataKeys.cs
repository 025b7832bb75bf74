// Stand-in for LitJson (members read by the custom template's data): LitJson is a library that is not served here; these JsonData members read the same parsed Newtonsoft token.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public partial class JsonData
    {
        public JsonData this[string prop_name]
        {
            get
            {
                JObject obj = m_Token as JObject;
                if (obj == null)
                    throw new InvalidOperationException("Instance of JsonData is not a dictionary");
                JToken value;
                if (!obj.TryGetValue(prop_name, out value))
                    throw new KeyNotFoundException("The given key was not present in the dictionary: " + prop_name);
                return new JsonData(value);
            }
        }

        /// <summary>
        /// Each read here builds a new list of the names. LitJson instead returns the key
        /// collection of its own dictionary.
        /// </summary>
        public ICollection<string> Keys
        {
            get
            {
                JObject obj = m_Token as JObject;
                if (obj == null)
                    throw new InvalidOperationException("Instance of JsonData is not a dictionary");
                return obj.Properties().Select(p => p.Name).ToList();
            }
        }

        public static explicit operator string(JsonData data)
        {
            JValue value = data.m_Token as JValue;
            if (value == null || value.Type != JTokenType.String)
                throw new InvalidCastException("Instance of JsonData doesn't hold a string");
            return (string)value.Value;
        }
    }
}
