/*
 * Holds the Newtonsoft settings that Eligibility and ErrorResponse pass in FromJson; date-like
 * text stays raw, and JSON nulls are skipped, so a null status leaves Status at 0 instead of
 * throwing.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Concurrent;
using System.Dynamic;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;

namespace CyviRix.SageSure
{
    internal class Converter
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
        };  
    }
}
