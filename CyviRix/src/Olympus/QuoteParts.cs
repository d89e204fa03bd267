namespace CyviRix.Olympus
{
    using Newtonsoft.Json;

    /// <summary>
    /// Request body; wraps the quote request as Response wraps the quote response.
    /// </summary>
    public class Request
    {
        [JsonProperty("quoteRequest")]
        public QuoteRequest QuoteRequest { get; set; }
    }

    public class Producer
    {
    }

    public class ContractTerm
    {
    }

    public class OtherPolicy
    {
    }

    public class PolicyHolder
    {
    }

    public class Location
    {
    }

    public class ResponseLocation
    {
    }

    public class ResponseQuote
    {
    }

    public class ErrorMessages
    {
    }
}
