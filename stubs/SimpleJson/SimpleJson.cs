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

        // Text that doesn't deserialize gives default(T): the callers test the result for null.
        public static T DeserializeObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }
    }
}
