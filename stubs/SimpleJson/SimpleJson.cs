// Stands in for the SimpleJson library (namespace SimpleJson, static class SimpleJson): its two
// calls hand on to Newtonsoft.Json, which reads and writes public fields and properties, nested
// classes, lists and string-keyed dictionaries.
using Newtonsoft.Json;

namespace SimpleJson
{
    public static class SimpleJson
    {
        public static string SerializeObject(object json)
        {
            return JsonConvert.SerializeObject(json);
        }

        // Text that isn't JSON throws, as SimpleJson does; JSON of another shape gives default(T).
        public static T DeserializeObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                try
                {
                    Newtonsoft.Json.Linq.JToken.Parse(json);
                }
                catch (JsonReaderException)
                {
                    throw new System.Runtime.Serialization.SerializationException("Invalid JSON string");
                }
                return default(T);
            }
        }
    }
}
