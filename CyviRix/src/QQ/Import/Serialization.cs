/*
 * Shared Json.NET settings for the import code. Metadata keys are ignored, the reader leaves date
 * strings unparsed, and nulls are skipped. IsoDateTimeConverter with AssumeUniversal reads ISO
 * dates that have no offset as UTC. This class is separate from the AmericanTraditions Converter
 * despite the same name.
 */
namespace CyviRix.QQ.Import
{
    using System;
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    #region Serialization

    public static class Serialization
    {
        public static class Converter
        {
            public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
            {
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                DateParseHandling = DateParseHandling.None,

                NullValueHandling = NullValueHandling.Ignore,
                Converters =
                {
                    new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
                },
            };
        }
    }

    #endregion
}
