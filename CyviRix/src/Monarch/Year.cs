/*
 * Defines the JSON data model for a quote exchange: a Request is built and serialized with the
 * Serialize.ToJson extension, and the reply is parsed with Response.FromJson. Both directions
 * share Converter.Settings, so property handling is the same in each. A Response carries
 * eligibility, a list of rate results and a Stages object whose prefill and rating parts each
 * report a completion flag and errors.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace CyviRix.Monarch
{
    public class Losses
    {
        [JsonProperty("declared")]
        public DeclaredLoss[] Declared { get; set; }
    }

    public class Prefill
    {
        [JsonProperty("complete")]
        public bool Complete { get; set; }

        [JsonProperty("errors")]
        public Error[] Errors { get; set; }
    }

    public class Property
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }
    }

    public class Rating
    {
        [JsonProperty("complete")]
        public bool Complete { get; set; }

        [JsonProperty("errors")]
        public Error[] Errors { get; set; }
    }

    public class Request
    {
        [JsonProperty("carrier")]
        public string Carrier { get; set; }

        [JsonProperty("productType")]
        public string ProductType { get; set; }

        /// <summary>
        /// Kept as a plain string, so no date conversion happens on either serialization or
        /// parsing.
        /// </summary>
        [JsonProperty("effectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty("referenceId")]
        public string ReferenceId { get; set; }

        /// <summary>
        /// Typed as object so whatever JSON value the caller assigns is written unchanged; when
        /// left null it is dropped from the output because nulls are ignored.
        /// </summary>
        [JsonProperty("agencyLocationCode")]
        public object AgencyLocationCode { get; set; }

        [JsonProperty("locationId")]
        public object LocationId { get; set; }

        [JsonProperty("property")]
        public Property Property { get; set; }

        [JsonProperty("inputs")]
        public Inputs Inputs { get; set; }

        [JsonProperty("losses")]
        public Losses Losses { get; set; }
    }

    public class Response
    {
        [JsonProperty("agentPortalLink")]
        public string AgentPortalLink { get; set; }

        [JsonProperty("carrier")]
        public string Carrier { get; set; }

        [JsonProperty("quoteId")]
        public string QuoteId { get; set; }

        [JsonProperty("eligibility")]
        public Eligibility Eligibility { get; set; }

        [JsonProperty("rateResults")]
        public List<Result> RateResults { get; set; }

        [JsonProperty("stages")]
        public Stages Stages { get; set; }

        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
    }

    public class Result
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("group")]
        public string Group { get; set; }

        /// <summary>
        /// Named TheResult because a C# member may not share its enclosing type's name Result; the
        /// attribute still maps it to "result".
        /// </summary>
        [JsonProperty("result")]
        public string TheResult { get; set; }

        [JsonProperty("display")]
        public bool Display { get; set; }
    }

    public static class Serialize
    {
        /// <summary>
        /// Unset reference properties are left out of the JSON rather than written as null.
        /// </summary>
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);

        /// <summary>
        /// Parses a standalone eligibility document with the same settings as Response.FromJson.
        /// </summary>
        public static Eligibility FromJson(string json) => JsonConvert.DeserializeObject<Eligibility>(json, Converter.Settings);
    }

    public static class Converter
    {
        /// <summary>
        /// Ignore treats "$id" or "$type" keys as ordinary data, None leaves date-like strings
        /// unparsed, and null values are skipped when writing and leave defaults when reading.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
        };
    }

    public class Stages
    {
        [JsonProperty("prefill")]
        public Prefill Prefill { get; set; }

        [JsonProperty("rating")]
        public Rating Rating { get; set; }
    }
}
