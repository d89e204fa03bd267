using Newtonsoft.Json;

namespace CyviRix.Root
{
    public class AuthResponse
    {
        [JsonProperty("bearerToken", NullValueHandling = NullValueHandling.Ignore)]
        public string BearerToken { get; set; }

        public static AuthResponse FromJson(string json) => JsonConvert.DeserializeObject<AuthResponse>(json);
    }

    public class AuthErrorResponse
    {
        [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)]
        public string Error { get; set; }

        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        public static AuthErrorResponse FromJson(string json) => JsonConvert.DeserializeObject<AuthErrorResponse>(json);
    }

    /// <summary>
    /// Answer to the quote request: the quote, or the error text.
    /// </summary>
    public class Response
    {
        [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)]
        public string Error { get; set; }

        [JsonProperty("quote", NullValueHandling = NullValueHandling.Ignore)]
        public ResponseQuote Quote { get; set; }

        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json);
    }

    public class ResponseQuote
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("fullTermPayment", NullValueHandling = NullValueHandling.Ignore)]
        public string FullTermPayment { get; set; }
    }

    /// <summary>
    /// The quote as read back by id; its full term payment carries the premium.
    /// </summary>
    public class GetQuoteResponse
    {
        [JsonProperty("quote", NullValueHandling = NullValueHandling.Ignore)]
        public QuoteDetail Quote { get; set; }
    }

    public class QuoteDetail
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("fullTermPayment", NullValueHandling = NullValueHandling.Ignore)]
        public Payment FullTermPayment { get; set; }
    }

    public class Payment
    {
        [JsonProperty("totalAmountInDollars", NullValueHandling = NullValueHandling.Ignore)]
        public string TotalAmountInDollars { get; set; }
    }
}
