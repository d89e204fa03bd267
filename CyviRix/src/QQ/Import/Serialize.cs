/*
 * Serializes a LoginStatus to JSON as an extension, using Converter.Settings.
 */
namespace CyviRix.QQ.Import
{
    using Newtonsoft.Json;
    public static class Serialize
    {
        public static string ToJson(this LoginStatus self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }
}
