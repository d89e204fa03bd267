/*
 * Reads one wrapped API reply whose Result holds a PolicyDetailsGaragesCoveragesDTO, together with
 * the success flag, error fields and ids that come with it. FromJson is the only entry point. It
 * runs Json.NET with the shared Converter settings, which the other import types here also use.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class ActionResultDTOOfPolicyDetailsGarageCoveragesDTO
    {
        [JsonProperty("Result")]
        public PolicyDetailsGaragesCoveragesDTO PolicyDetailsGaragesCoveragesDTO { get; set; }

        [JsonProperty("CreatedBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("EntityID")]
        public int EntityID { get; set; }

        [JsonProperty("RowSource")]
        public string RowSource { get; set; }

        [JsonProperty("PolicyID")]
        public int PolicyID { get; set; }

        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("ErrorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The JSON key is DisplayMessage, but its value lands in InfoMessage.
        /// </summary>
        [JsonProperty("DisplayMessage")]
        public string InfoMessage { get; set; }


    }

    public partial class ActionResultDTOOfPolicyDetailsGarageCoveragesDTO
    {
        public static ActionResultDTOOfPolicyDetailsGarageCoveragesDTO FromJson(string json) => JsonConvert.DeserializeObject<ActionResultDTOOfPolicyDetailsGarageCoveragesDTO>(json, Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// A JSON null is skipped, so an int keeps 0 and a string stays null. A DateTime property
        /// goes through the ISO converter, which reads a timestamp with no offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
