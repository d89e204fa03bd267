/*
 * Reads a quote reply whose top level may hold a quoteResponse with locations and a quote, and a
 * response with a status and error messages. FromJson catches parsing failures and hands back the
 * message instead of throwing.
 */
namespace CyviRix.Olympus
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class Response
    {
        [JsonProperty("quoteResponse")]
        public QuoteResponse QuoteResponse { get; set; }

        [JsonProperty("response")]
        public InnerResponse InnerResponse { get; set; }

        /// <summary>
        /// On success msg stays empty; on any exception the message goes into msg and the result is
        /// null, so callers test the result for null rather than relying on msg.
        /// </summary>
        public static Response FromJson(string json, out string msg)
        {
            msg = "";

            try
            {
                return JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }
    }

    public class QuoteResponse
    {
        [JsonProperty("location")]
        public ResponseLocation[] Location { get; set; }

        [JsonProperty("quote")]
        public ResponseQuote Quote { get; set; }
    }

    public class InnerResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("errorMessages")]
        public ErrorMessages[] ErrorMessages { get; set; }

    }

    public class ScheduledCategory
    {
        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("scheduledItems")]
        public ScheduledItem[] ScheduledItems { get; set; }
    }

    public class ScheduledItem
    {
        [JsonProperty("item")]
        public string Item { get; set; }

        [JsonProperty("subType", NullValueHandling = NullValueHandling.Ignore)]
        public string SubType { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// The value arrives as a JSON string and ParseStringConverter turns it into a long; text
        /// that is not a whole number fails the whole parse, which FromJson then reports through
        /// msg.
        /// </summary>
        [JsonProperty("value")]
        [JsonConverter(typeof(ParseStringConverter))]
        public long Value { get; set; }

        [JsonProperty("purchaseDate")]
        public DateTimeOffset PurchaseDate { get; set; }

        [JsonProperty("appraisalDate")]
        public string AppraisalDate { get; set; }
    }


}
