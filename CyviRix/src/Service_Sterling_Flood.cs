/*
 * Runs one flood quote request for a single client and property. Start stores its inputs, deletes
 * the previous log for the client's last name and calls Translator, which maps the property,
 * client and flood fields into carrier wording and capped coverage values. Start then calls
 * CreateQuoteObject, which writes the request JSON, and SendQuoteObject, which POSTs it with
 * RestSharp, saves the response and records a FloodQuote through FloodQuote.SetQuote. All steps
 * share state through instance fields, so the two quote methods depend on Start and Translator
 * having run first. The serialization classes at the end share one Newtonsoft settings object.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace CyviRix
{
    class Service_Sterling_Flood
    {
        #region Class Variables
        FormBelmeRo mainForm;
        Client client;
        HO ho;
        Flood flood;
        /// <summary>
        /// Set once in Start from CF.GetNumbersOnly on the current time string, then reused in both
        /// file names so a request file and its response file carry the same stamp.
        /// </summary>
        string dateTime;
        string logFileName;
        string carrier;
        string quoteURL;
        string jsonRequestFolder;
        string jsonResponseFolder;
        string jsonRequestFileName;
        SterlingRequest request;
        string jsonResponseFileName;
        bool valid;
        int yearBuilt;
        string structureType;
        string foundationType;
        string stories;
        string constructionType;
        string occupnacyType;
        string phoneNumber;
        int dwellingCoverage;
        int contentsCoverage;
        int deductible;
        string jsonRequestString;
        string result;
        string agentEmailAddress;
        /// <summary>
        /// Stays null when no login is found; SendQuoteObject reads it only through ?., so a null
        /// login yields Guid.Empty for the franchise id.
        /// </summary>
        CyviRix.EllaNia.CarrierLoginInfo CLI;
        string userName;
        string password;
        #endregion Class Variables

        #region Class Methods and Functions
        /// <summary>
        /// Only the error paths of SendQuoteObject assign result, so on a fresh instance a
        /// successful quote returns null and a failed one returns its message.
        /// </summary>
        public string Start(FormBelmeRo MainForm, Client C, HO H, Flood Flood)
        {
            mainForm = MainForm;
            client = C;
            ho = H;
            flood = Flood;
            dateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
            carrier = "Sterling";
            logFileName = client.NameLast + "_Sterling";

            jsonRequestFolder = Path.Combine(QRGlobals.JSONFileFolder, "Request");
            jsonResponseFolder = Path.Combine(QRGlobals.JSONFileFolder, "Response");

            // Deleting the old log keeps only this run's entries; a failed delete, such as on a
            // locked file, is swallowed so quoting still goes ahead.
            string logFile = Path.Combine(QRGlobals.LoggingFolder, logFileName + ".log");
            if (File.Exists(logFile)) { try { File.Delete(logFile); } catch { } }

            CF.LogAgencyAndPCDetails(logFileName);

            // Must come before CreateQuoteObject and SendQuoteObject, because it sets CLI and
            // every mapped field they read.
            valid = Translator();

            quoteURL = "https://backoffice.sterlingsu.com/api/v1/quote";

            if (valid)
            {
                CreateQuoteObject();
                SendQuoteObject();
            }
            return result;
        }

        private void CreateQuoteObject()
        {
            // Example: last name "Van Dyke", first "Ann" gives
            // "VanDyke_Ann_<carrier>_<stamp>.json" once the next line strips the spaces.
            string fileNameAddition = client.NameLast + "_" + client.NameFirst + "_" +  carrier + "_" + dateTime + ".json";
            fileNameAddition = fileNameAddition.Replace(" ", "");
            jsonRequestFileName = Path.Combine(jsonRequestFolder, fileNameAddition);
            request = new SterlingRequest();
            jsonRequestString = SterlingSerialize.ToJson(request);
            // WriteAllText replaces any file with the same name and throws if the Request folder
            // does not exist.
            File.WriteAllText(jsonRequestFileName, jsonRequestString);
        }

        private void SendQuoteObject()
        {
            var restClient = new RestClient(quoteURL);
            var req = new RestRequest(Method.POST);
            req.AddHeader("Content-Type", "application/json");
            req.AddParameter("application/json; charset=utf-8", jsonRequestString, ParameterType.RequestBody);
            // RestSharp's Execute does not throw on transport failures; it reports them through
            // ErrorMessage, which is checked next.
            var response = restClient.Execute(req);

            // A transport failure returns before any file is written or any FloodQuote is set, so
            // FQ keeps its previous value.
            if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
            {
                result = "RESPONSE ERROR: " + response.ErrorMessage;
                return;
            }

            string fileNameAddition = client.NameLast + "_" + client.NameFirst + "_" + carrier + "_RESPONSE_" + dateTime + ".json";
            fileNameAddition = fileNameAddition.Replace(" ", "");
            jsonResponseFileName = Path.Combine(jsonResponseFolder, fileNameAddition);
            // The body is saved before the status is checked, so error responses are kept on disk
            // too.
            File.WriteAllText(jsonResponseFileName, response.Content);

            // The first clause can never be true here, because a non-empty ErrorMessage already
            // returned above, so the status code and description decide this branch. Internal Server
            // Error is matched as a substring, while Unauthorized must match exactly.
            if ((!string.IsNullOrWhiteSpace(response.ErrorMessage)) || (response.StatusDescription != null && response.StatusDescription.Contains("Internal Server Error")) || (response.StatusDescription == "Unauthorized") || ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500))
            {
                // Example: a 401 whose description is "Unauthorized" gets the credentials message,
                // while a 404 gets the generic premium message.
                if (!string.IsNullOrWhiteSpace(response.ErrorMessage)) result = response.ErrorMessage; else if (response.StatusDescription == "Unauthorized") result = "Unauthorized to quote at this time. Username and/or password may be invalid."; else result = "ERROR in quote response. Unable to retrieve premium at this time.";

                // PremiumText "0" records a zero premium. The franchise id is used only when the
                // access list is exactly "FRANCHISE".
                FQ = new FloodQuote()
                {
                    SiteName = carrier,
                    PremiumText = "0",
                    Lead_Id = client.Id,
                    PropertyId = ho.Id,
                    FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty
                };

                FloodQuote.SetQuote(FQ, result);
                
                return;
            }
            // Uses the shared converter settings; if the content is not valid JSON, JsonConvert
            // throws and the exception leaves Start.
            SterlingResponse quote = SterlingResponse.FromJson(response.Content);

            FQ = new FloodQuote()
            {
                Lead_Id = client.Id,
                PropertyId = ho.Id,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty
            };

            // An empty message goes with the success path, while the error path passes its text as
            // the message.
            FloodQuote.SetQuote(FQ, "");

            return;
        }

        private bool Translator()
        {
            // A selected agent is used only in multi-user mode; otherwise the logged-in user's
            // email picks the carrier login.
            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null) agentEmailAddress = QRGlobals.SelectedAgent;
            else agentEmailAddress = QRGlobals.User.EmailAddress;

            // The state is upper-cased before the lookup, so ho.State must not be null.
            CLI = CyviRix.EllaNia.LoginToolBox.GetCarrierLogins("Sterling", agentEmailAddress, ho.State.ToUpper(), false, "");

            // With no login found, both credentials become empty strings rather than null.
            if (CLI != null)
            {
                userName = CLI.Username;
                password = CLI.Password;
            }
            else
            {
                userName = "";
                password = "";
            }
            // A blank year leaves yearBuilt at its earlier value, which is 0 on a fresh instance.
            if (!string.IsNullOrWhiteSpace(ho.YearBuilt)) yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            structureType = GetStructureType(ho.StructureType);
            foundationType = FoundationType(ho.FoundationType);
            stories = GetStories(ho.Stories);
            constructionType = GetConstructionType(ho.Construction, ho.MasonryConstruction, ho.FrameConstruction);
            occupnacyType = GetOccupancyType(ho.UsageType);
            phoneNumber = GetPhoneNumber(client.PhoneNumber, client.PhoneNumberAlt, client.PhoneCell);
            // Flood building coverage wins when filled; otherwise CoverageA is used. A parsed
            // 750000 is capped to 500000 below.
            string tempDC = CF.GetNumbersAndDecimalOnly(!string.IsNullOrWhiteSpace(flood.BuildingCoverage) ? flood.BuildingCoverage : ho.CoverageA);
            dwellingCoverage = CF.ConvertStringToInteger(tempDC);
            if (dwellingCoverage > 500000) dwellingCoverage = 500000;
            // The choice of source depends on whether BuildingCoverage is filled: if it is,
            // ContentsCoverage is read, else CoverageC. The value is then capped at 200000.
            string tempCC = CF.GetNumbersAndDecimalOnly(!string.IsNullOrWhiteSpace(flood.BuildingCoverage) ? flood.ContentsCoverage : ho.CoverageC);
            contentsCoverage = CF.ConvertStringToInteger(tempCC);
            if (contentsCoverage > 200000) contentsCoverage = 200000;
            deductible = GetFloodDeductible(flood.FloodDeductible);

            // Returns true for every input, so Start always goes on to build and send the request.
            return true;
        }

        /// <summary>
        /// Maps each listed amount to 1000, 1250, 2000, 2500 or 5000, never lower than the
        /// submitted amount. Example: "$1,500" gives 2000 and "$3,000" gives 5000. An unlisted text
        /// or null gives 5000.
        /// </summary>
        private int GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                    case "$500":
                        return 1000;
                    case "$1,000":
                        return 1000;
                    case "$1,250":
                        return 1250;
                    case "$1,500":
                        return 2000;
                    case "$2,000":
                        return 2000;
                    case "$2,500":
                        return 2500;
                    case "$3,000":
                        return 5000;
                    case "$3,500":
                        return 5000;
                    case "$4,000":
                        return 5000;
                    case "$4,500":
                        return 5000;
                    case "$5,000":
                        return 5000;
            }
            return 5000;
        }

        /// <summary>
        /// Takes the first non-blank of the primary, alternate and cell numbers and keeps at most
        /// 10 characters of the digit result. Returns empty when all three are blank.
        /// </summary>
        private string GetPhoneNumber(string phoneNumber, string phoneNumberAlt, string phoneCell)
        {
            string phoneNum = string.Empty;
            if (!string.IsNullOrWhiteSpace(phoneNumber)) phoneNum = CF.GetNumbersOnly(phoneNumber);
            else if (!string.IsNullOrWhiteSpace(phoneNumberAlt)) phoneNum = CF.GetNumbersOnly(phoneNumberAlt);
            else if (!string.IsNullOrWhiteSpace(phoneCell)) phoneNum = CF.GetNumbersOnly(phoneCell);

            if (!string.IsNullOrWhiteSpace(phoneNum))
            {
                if (phoneNum.Length > 10) return phoneNum.Substring(0, 10);
            }
            return phoneNum;
        }

        /// <summary>
        /// The form-type match is an exact string match. A renters form turns Primary or Rental
        /// into the tenant answer; null and unknown values give the primary-home answer.
        /// </summary>
        private string GetOccupancyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    if (ho.FormType == "HO-4: Renters Policy. (Renting property and just insuring contents.)") return "IT IS A RENTAL AND I AM THE TENANT";
                    else return "IT IS A PRIMARY HOME";
                case "Secondary":
                case "Seasonal":
                    return "IT IS A SECONDARY OR SEASONAL HOME";
                case "Rental":
                    if (ho.FormType == "HO-4: Renters Policy. (Renting property and just insuring contents.)") return "IT IS A RENTAL AND I AM THE TENANT";
                    else return "IT IS A RENTAL AND I AM THE OWNER";
            }
            return "IT IS A PRIMARY HOME";
        }

        /// <summary>
        /// The mixed masonry/frame values recurse on the named sub-construction with null
        /// arguments, so nesting ends after one level. Example: "Masonry 75% - Frame 25%" with
        /// masonry "Solid Brick" gives "Masonry (e.g. brick, stone)". Null and unknown values fall
        /// to default masonry.
        /// </summary>
        private string GetConstructionType(string construction, string masonryConstruction, string frameConstruction)
        {
            switch (construction)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "Concrete";
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry (e.g. brick, stone)";
                case "Superior":
                    return "Concrete";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                    return "Wood Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry (e.g. brick, stone)";
                case "Logs":
                case "Asbestos":
                    return "Wood Frame";
                case "Masonry 50% - Frame 50%":
                    return GetConstructionType(frameConstruction, null, null);
                case "Masonry 75% - Frame 25%":
                case "Masonry 67% - Frame 33%":
                    return GetConstructionType(masonryConstruction, null, null);
                default:
                    return "Masonry (e.g. brick, stone)";
            }
        }

        /// <summary>
        /// Half stories round up, so "1.5" gives "2". An empty string gives "1", but null matches
        /// no case and gives "4 or more".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "1";
                case "1.5":
                case "2":
                    return "2";
                case "2.5":
                case "3":
                    return "3";
                case "4":
                    return "4 or more";
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    return "4 or more";
            }
        }
        /// <summary>
        /// A basement counts as finished only when its percent text is exactly "100%". Null and
        /// unknown values give "Slab".
        /// </summary>
        private string FoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                    return "Open Foundation";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawlspace";
                case "Basement":
                    if (ho.BasementPercentFinished == "100%") return "Basement Finished";
                    return "Basement Unfinished";
                case "Piers (elevated)":
                    return "Stilts or Pilings-Enclosure with Vents";
                default:
                    return "Slab";
            }
        }

        /// <summary>
        /// Townhouses and rowhouses count as single family, and condos and apartments share one
        /// answer. Null and unknown values give "Single Family".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Single Family";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "2-4 Family";
                case "Condo":
                case "Apartment":
                    return "Condo Which Floor";
                case "Mobile Home":
                    return "Manufactured/Mobile Home";
                default:
                    return "Single Family";
            }
        }
        #endregion Class Methods and Functions

        #region Properties
        /// <summary>
        /// Starts as an empty FloodQuote, so it can be read before any send; SendQuoteObject
        /// replaces it on the status paths.
        /// </summary>
        public FloodQuote FQ { get; set; } = new FloodQuote();
        #endregion
    }

    #region Serialization

    #region Request
    public class SterlingRequest
    {
        /// <summary>
        /// Reads request JSON with the same settings used to write it, so dates are handled the
        /// same way in both directions.
        /// </summary>
        public static SterlingRequest FromJson(string json) => JsonConvert.DeserializeObject<SterlingRequest>(json, SterlingConverter.Settings);
    }
    #endregion

    #region Response
    public class SterlingResponse
    {
        public static SterlingResponse FromJson(string json) => JsonConvert.DeserializeObject<SterlingResponse>(json, SterlingConverter.Settings);
    }
    #endregion

    public static class SterlingSerialize
    {
        /// <summary>
        /// An extension method, which CreateQuoteObject calls in static form.
        /// </summary>
        public static string ToJson(this SterlingRequest self) => JsonConvert.SerializeObject(self, SterlingConverter.Settings);
    }

    internal static class SterlingConverter
    {
        /// <summary>
        /// One static instance serves every call. Ignore treats "$"-prefixed names as ordinary
        /// properties. DateParseHandling.None keeps date-like strings as strings when reading.
        /// AssumeUniversal makes the ISO converter treat dates without a zone as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
    #endregion Serialization
}
