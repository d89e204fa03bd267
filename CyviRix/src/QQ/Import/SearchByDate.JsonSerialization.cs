using System.Globalization;
using System.Net.Http;

namespace CyviRix.QQ.Import
{
    /// <summary>
    /// Extension method so any SearchByDate can be serialized with the matching settings.
    /// </summary>
    public static class SerializeSearchByDate
    {
        /// <summary>
        /// Null members are left out of the output entirely rather than written as null. The
        /// receiving side must treat an absent key as unset.
        /// </summary>
        public static string ToJson(this SearchByDate self) => Newtonsoft.Json.JsonConvert.SerializeObject(self, ConverterSearchByDate.Settings);
    }

    internal static class ConverterSearchByDate
    {
        /// <summary>
        /// A DateTime written through this converter goes out in ISO 8601 form.
        /// </summary>
        public static readonly Newtonsoft.Json.JsonSerializerSettings Settings = new Newtonsoft.Json.JsonSerializerSettings
        {
            MetadataPropertyHandling = Newtonsoft.Json.MetadataPropertyHandling.Ignore,
            DateParseHandling = Newtonsoft.Json.DateParseHandling.None,
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
