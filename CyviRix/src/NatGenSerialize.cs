/*
 * Holds the JSON settings shared by the NatGen models, plus ToJson extensions for the token
 * request and response.
 */
namespace CyviRix
{
    public static class NatGenSerialize
    {
        public static string ToJson(this NatGenTokenRequest self) => Newtonsoft.Json.JsonConvert.SerializeObject(self, NatGenConverter.Settings);
        public static string ToJson(this NatGenTokenResponse self) => Newtonsoft.Json.JsonConvert.SerializeObject(self, NatGenConverter.Settings);
    }

    internal static class NatGenConverter
    {
        /// <summary>
        /// These settings are shared by every NatGen FromJson and ToJson. They do not interpret
        /// $type-style metadata, and they leave date strings unparsed unless the target is a date
        /// type. They also skip nulls in both directions and ignore unknown members.
        /// </summary>
        public static readonly Newtonsoft.Json.JsonSerializerSettings Settings = new Newtonsoft.Json.JsonSerializerSettings
        {
            MetadataPropertyHandling = Newtonsoft.Json.MetadataPropertyHandling.Ignore,
            DateParseHandling = Newtonsoft.Json.DateParseHandling.None,
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
            MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore,
        };
    }
}
