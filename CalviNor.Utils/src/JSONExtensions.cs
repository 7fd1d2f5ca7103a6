using Newtonsoft.Json;

namespace CalviNor.Generic
{
    /// <summary>JSON text (e.g. a REST answer) to objects, by Newtonsoft.Json.</summary>
    public static class JSONExtensions
    {
        /// <summary>The object of type T written in json; default(T) for empty text.</summary>
        public static T FromJSON<T>(this string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return default(T);
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>The JSON tree of json (objects, arrays, values); null for empty text.</summary>
        public static object FromJSON(this string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;
            return JsonConvert.DeserializeObject(json);
        }
    }
}
