using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrinoNo.Ticketing
{
    /// <summary>
    /// One static HttpClient is shared across calls so connections are reused.
    /// </summary>
    public class TicketingClient
    {
        private static readonly string qr_apiKey = "YOUR_TICKETING_API_KEY";
        private static readonly Uri ticketingURI = new Uri("https://tickets.example/api_support.php");
        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// The body is parsed whatever the HTTP status, so the caller sees failures through Status
        /// and Message. A body that is not JSON makes FromJson throw.
        /// </summary>
        public static async Task<TicketResponse> CreateTicket(TicketFields ticketFields)
        {
            TicketInfo ticketInfo = new TicketInfo(ticketFields)
            {
                ApiKey = qr_apiKey
            };
            // No media type is given, so StringContent sends text/plain with charset utf-8.
            var content = new StringContent(ticketInfo.ToJson(), Encoding.UTF8);
            string responseContent;
            using (var response = await HttpClient.PostAsync(ticketingURI, content))
            {
                responseContent = await response.Content.ReadAsStringAsync();
            }

            return TicketResponse.FromJson(responseContent);
        }
    }

    /// <summary>
    /// Wire envelope: api_key at the top level and the ticket fields nested under "action".
    /// </summary>
    public class TicketInfo
    {
        public TicketInfo(TicketFields ticketFields)
        {
            TicketFields = ticketFields;
        }

        [JsonProperty("api_key")]
        public string ApiKey { get; set; }

        [JsonProperty("action")]
        public TicketFields TicketFields { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore omits unset TicketFields properties instead of sending nulls.
        /// Any DateTime without a zone is treated as UTC.
        /// </summary>
        internal static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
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

    public class TicketResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public TicketData Data { get; set; }

        /// <summary>
        /// Same settings for reading. DateParseHandling.None keeps date strings unconverted.
        /// </summary>
        internal static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };

        public static TicketResponse FromJson(string json) => JsonConvert.DeserializeObject<TicketResponse>(json, serializerSettings);
    }

    public class TicketData
    {
        /// <summary>
        /// Ticket id.
        /// </summary>
        [JsonProperty("ID")]
        public long Id { get; set; }

        /// <summary>
        /// the username of the internal staff assigned to the ticket.
        /// </summary>
        [JsonProperty("AssignedTo")]
        public string AssignedTo { get; set; }

        /// <summary>
        /// the status of the ticket.
        /// </summary>
        [JsonProperty("TicketStatus")]
        public string TicketStatus { get; set; }

        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("missingFields")]
        public List<string> MissingFields { get; set; }
    }

    /// <summary>
    /// The enums themselves are never serialized. GetIdentifier turns them into the strings that
    /// the string properties carry.
    /// </summary>
    public class TicketFields
    {
        public enum Assignments { Billing, Programmers, Sales, TechnicalSupport, VirtualBotSupport }
        public enum Products { BelmeRoDesktop, QuoteBot, VirtualBot }
        public enum LOB { Home, Flood, Auto, NotApplicable }
        
        [JsonProperty("method")]
        public string Method { get; set; }

        /// <summary>
        /// Name of agent who submitted the ticket.
        /// </summary>
        [JsonProperty("submitted_by")]
        public string SubmittedBy { get; set; }

        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [JsonProperty("agent_email")]
        public string AgentEmail { get; set; }

        /// <summary>
        /// This assigns the ticket the person responsible for attending the ticket.
        /// </summary>
        [JsonProperty("assign_to")]
        public string AssignTo { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("desc")]
        public string Desc { get; set; }

        /// <summary>
        /// Ticket importance level, HIGH, NORMAL, LOW
        /// </summary>
        [JsonProperty("priority")]
        public string Priority { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        /// <summary>
        /// The client concerned by policy, ticket, lead..
        /// </summary>
        [JsonProperty("client_name")]
        public string ClientName { get; set; }

        /// <summary>
        /// The ticket status to be opened.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("product")]
        public string Product { get; set; }

        /// <summary>
        /// The line of business of the lead.
        /// </summary>
        [JsonProperty("lineOfBusiness")]
        public string LineOfBusiness { get; set; }

        [JsonProperty("carrier")]
        public string Carrier { get; set; }

        [JsonProperty("pc_Name")]
        public string PcName { get; set; }

        /// <summary>
        /// Values outside the enum fall back to the TechnicalSupport identifier.
        /// </summary>
        public static string GetIdentifier(Assignments assignemt) => assignemt switch
        {
            Assignments.Billing             => "4a1cdcbe-8649-11eb-9c7e-000d3adfb11a",
            Assignments.Programmers         => "4a1cdc35-8649-11eb-9c7e-000d3adfb11a",
            Assignments.Sales               => "4a1cdd7b-8649-11eb-9c7e-000d3adfb11a",
            Assignments.TechnicalSupport    => "4a1cd98f-8649-11eb-9c7e-000d3adfb11a",
            Assignments.VirtualBotSupport   => "4a1cdd25-8649-11eb-9c7e-000d3adfb11a",
            _ => "4a1cd98f-8649-11eb-9c7e-000d3adfb11a",
        };

        /// <summary>
        /// Values outside the enum fall back to the BelmeRoDesktop identifier.
        /// </summary>
        public static string GetIdentifier(Products product) => product switch
        {
            Products.BelmeRoDesktop   => "dbc3077e-b233-11ea-9234-000d3a7cbc3c",
            Products.QuoteBot           => "dbc30a66-b233-11ea-9234-000d3a7cbc3c",
            Products.VirtualBot         => "dbc30a86-b233-11ea-9234-000d3a7cbc3c",
            _ => "dbc3077e-b233-11ea-9234-000d3a7cbc3c"
        };

        /// <summary>
        /// NotApplicable sends the literal text "Not Applicable" instead of an identifier.
        /// </summary>
        public static string GetIdentifier(LOB lob) => lob switch
        {
            LOB.Home            => "578d1577-4e6f-11ea-bffc-000d3a7ae61a",
            LOB.Flood           => "5b926b7f-4e6f-11ea-bffc-000d3a7ae61a",
            LOB.Auto            => "59c83bb5-4e6f-11ea-bffc-000d3a7ae61a",
            LOB.NotApplicable   => "Not Applicable",
            _ => "Not Applicable"
        };
    }

    static class Extensions
    {
        /// <summary>
        /// Serialized with TicketInfo's settings, so null fields are left out of the request.
        /// </summary>
        internal static string ToJson(this TicketInfo self) =>
            JsonConvert.SerializeObject(self, TicketInfo.serializerSettings);
    }
}
