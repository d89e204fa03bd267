using System;
using System.Text.Json;
using Newtonsoft.Json;
using CyviRix;
using RestSharp;

namespace FloodRiskSolutions
{
    /// <summary>
    /// Runs one quote per Start call. Translator fills the fields below, and CreateQuoteRequest and
    /// ParseReponse read them later, so the steps only work in the order Start runs them.
    /// </summary>
    public class Service_FloodRiskSolutions_Flood
    {

        #region Private and Public Variables

        public CyviRix.EllaNia.CarrierLoginInfo CLI { get; private set; }

        private readonly Guid apiKey = new Guid("00000000-0000-0000-0000-000000000000");

        private FormBelmeRo mainForm;

        private Client client;

        private HO ho;

        private Flood flood;

        private string dateTime;

        private string logFileName;

        private string carrier;

        private bool valid;

        private string result;

        public FloodQuote FQ { get; set; } = new FloodQuote();

        private string agentEmailAddress;

        private int yearBuilt;

        private int squareFeet;

        private int stories;

        private int buildingCoverage;

        private int contentsCoverage;

        private int deductible;

        private decimal? milesToCoast;

        private string effectiveDate;

        private string floodZone;

        private string insuredName;

        private string usageType;

        private string construction;

        private string foundation;

        private long zipCode;

        private string jsonFileName;

        private string fqMessages;

        private string addDesc;

        private bool finishedBasement;

        private bool priorLoss;

        #endregion

        /// <summary>
        /// Returns result, which only the non-OK status branch of ParseReponse assigns. Every other
        /// outcome is reported through FloodQuote.SetQuote.
        /// </summary>
        public string Start(FormBelmeRo MainForm, Client C, HO H, Flood Flood)
        {
            mainForm = MainForm;
            client = C;
            ho = H;
            flood = Flood;

            // A digits-only time stamp goes into the log and JSON file names so repeated quotes
            // for the same client get separate files.
            dateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
            carrier = "Flood Risk Solutions";
            logFileName = $"{client.NameLast}_{carrier.Replace(" ", "_")}_VIP_{dateTime}";
            string logFile = System.IO.Path.Combine(QRGlobals.LoggingFolder, $"{logFileName}.log");
            // Request and response copies share this base name. The response copy adds "_Resp"
            // before ".json".
            jsonFileName = $"{carrier}_{client.NameLast}_{client.NameFirst}_{dateTime}.json".Replace(" ", "");

            // Starts this run's log fresh. A failed delete is ignored so logging trouble never
            // stops the quote.
            try { if (System.IO.File.Exists(logFile)) System.IO.File.Delete(logFile); } catch { }
            CF.LogAgencyAndPCDetails(logFileName);

            // Must run before CreateQuoteRequest because it sets every field the request reads and
            // creates FQ.
            valid = Translator();
            Logging.writeLog("Translated data to carrier format", logFileName);

            if (valid)
            {
                IRestResponse response = SendQuoteRequest(CreateQuoteRequest());
                ParseReponse(response);
            }
            
            return result;
        }

        private void ParseReponse(IRestResponse response)
        {
            Logging.writeLog("Quote Response Received", logFileName);
            // The raw body is written to disk before any parsing, so a reply that fails to
            // deserialize is still kept.
            var file = System.IO.Path.Combine(System.IO.Path.Combine(QRGlobals.JSONFileFolder, "Response"), jsonFileName.Replace(".json", "_Resp.json"));
            Logging.writeLog($"Status - {response?.StatusDescription}", logFileName);
            Logging.writeLog($"Error Message - {response?.ErrorMessage}", logFileName);
            Logging.writeLog($"API Response - {response.Content}", logFileName);
            System.IO.File.WriteAllText(file, response.Content);

            // Compares the status text, not the numeric code. Message precedence: transport error,
            // then the carrier's Message from the body, then the Unauthorized text, then a generic
            // error.
            if (response.StatusDescription != "OK")
            {
                if (!string.IsNullOrWhiteSpace(response.ErrorMessage)) result = response.ErrorMessage;
                else if (!string.IsNullOrWhiteSpace(response.Content))
                    result = JsonConvert.DeserializeObject<FRSQuoteResponse>(response.Content).Message;
                else if (response.StatusDescription == "Unauthorized") result = "Unauthorized to quote at this time. Username and/or password may be invalid.";
                else result = "ERROR in quote response. Unable to retrieve premium at this time.";

                // The local FQ hides the property. It is built from this.FQ with zero premium and
                // an empty policy id, and that is what gets saved.
                var FQ = new FloodQuote(this.FQ)
                {
                    Premium = 0,
                    PremiumText = $"{0:C}",
                    PolicyId = "",
                    Messages = fqMessages
                };

                FloodQuote.SetQuote(FQ, result);
            }
            else
            {
                FRSQuoteResponse frsQuoteResponse = JsonConvert.DeserializeObject<FRSQuoteResponse>(response.Content);

                // An HTTP OK can still carry Success = false. The carrier's Message is used when
                // non-empty, otherwise the fallback text.
                if (!frsQuoteResponse.Success)
                {
                    var FQ = new FloodQuote(this.FQ)
                    {
                        Premium = 0,
                        PremiumText = $"{0:C}",
                        PolicyId = "",
                        Messages = fqMessages
                    };

                    string message = "No premium returned from carrier.";
                    if (!string.IsNullOrEmpty(frsQuoteResponse.Message))
                        message = frsQuoteResponse.Message;

                    FloodQuote.SetQuote(FQ, message);
                }
                else
                {
                    // A successful reply must include at least one option, the echoed Request and
                    // a QuoteLink, because all three are read here without checks.
                    FQ.PremiumText = frsQuoteResponse.Options[0].TotalPremium.ToString();
                    FQ.CoverageA = frsQuoteResponse.Request.BuildingLimit.ToString();
                    FQ.CoverageC = frsQuoteResponse.Request.ContentsLimit.ToString();
                    FQ.EffectiveDate = frsQuoteResponse.Request.EffectiveDate;
                    FQ.FloodDeductible = string.Format(new DeductibleFormatter(), "{0}", frsQuoteResponse.Request.BuildingDeductible.ToString());
                    // The flood zone is never sent to the carrier, so it is saved from the local
                    // input.
                    FQ.FloodZone = floodZone;
                    FQ.urlQuote = frsQuoteResponse.QuoteLink.ToString();
                    FQ.Messages = fqMessages;

                    FloodQuote.SetQuote(FQ, $" Reference #: {frsQuoteResponse.ReferenceNumber}, {frsQuoteResponse.Options[0].Type},");
                }
            }
            Logging.writeLog("Quote Saved", logFileName);
        }

        /// <summary>
        /// Building and contents each use one amount for both limit and replacement cost. The same
        /// deductible applies to both, and additional living expense is always 0.
        /// </summary>
        private FRSQuoteRequest CreateQuoteRequest() => new FRSQuoteRequest 
        {
            InsuredName = insuredName,
            EffectiveDate = effectiveDate,
            PropertyAddress = ho.Address,
            PropertyCity = ho.City,
            PropertyState = Address.GetFullStateName(ho.State),
            PropertyZip = zipCode,
            RiskType = "Residential Single Family",
            BuildingUse = usageType,
            YearBuilt = yearBuilt,
            SquareFootage = squareFeet,
            NumberOfFloors = stories,
            ConstructionType = construction,
            FoundationType = foundation,
            FinishedBasement = finishedBasement,
            PriorLosses = priorLoss,
            BuiltOverWater = ho.underwriting.OverWater,
            BuildingReplacementCost = buildingCoverage,
            BuildingLimit = buildingCoverage,
            BuildingDeductible = deductible,
            ContentsReplacementCost = contentsCoverage,
            ContentsLimit = contentsCoverage,
            ContentsDeductible = deductible,
            AdditionalLivingExpense = 0
        };
        
        /// <summary>
        /// The request JSON is saved under the Request folder before sending, so it exists even if
        /// the call fails.
        /// </summary>
        private IRestResponse SendQuoteRequest(FRSQuoteRequest request)
        {
            Logging.writeLog($"Quote Request Made", logFileName);
            var file = System.IO.Path.Combine(System.IO.Path.Combine(QRGlobals.JSONFileFolder, "Request"), jsonFileName);
            System.IO.File.WriteAllText(file, request.ToJson());
            RestClient client = new RestClient("https://www.floodsol.com/api/v2/quote");
            RestRequest restRequest = new RestRequest(Method.POST);
            restRequest.AddHeader("Content-Type", "application/json");
            // Guid interpolates in its default hyphenated 36-character form.
            restRequest.AddHeader("Token", $"{apiKey}");
            restRequest.AddJsonBody(request);
            Logging.writeLog("Sending Quote Request", logFileName);

            // RestSharp's Execute reports transport failures on the response (ErrorMessage,
            // StatusDescription) instead of throwing, so ParseReponse handles them.
            return client.Execute(restRequest);
        }

        private bool Translator()
        {
            // CLI is used below only to decide FranchiseService_Id.
            CLI = CyviRix.EllaNia.LoginToolBox.GetCarrierLogins(carrier, QRGlobals.User.EmailAddress, ho.State.ToUpper(), false, "Flood");
            var user = CF.GetQuotingAgencyUser();

            FQ = new FloodQuote
            {
                User_Id = user.Id,
                AgencyUser_Id = user.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                SiteName = carrier,
                LogFileName = logFileName,
                Lead_Id = client.Id,
                PropertyId = ho.Id,
                BotSubmission_Id = QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = true,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = QRGlobals.SendToBotPressed ? ExecutionType.Bot : CF.GetExecutionType(),
                Premium = 0,
                PremiumText = $"{0:C}"
            };

            // This notice is saved in Messages on every outcome: error, declined or priced.
            fqMessages += $"VIP Carrier Quote.\r\n\r\nPer carrier, all Flood Risk Solutions VIP quotes cannot be opened with your login credentials. " +
                            $"You can click on the carrier button to open the quote from the Flood Quote History tab and you will be able to open/save the pdf with the quote details.\r\n" +
                            $"To bind or for any questions about the quote, please e-mail quote@floodsol.com.\r\n";

            agentEmailAddress = CF.GetValidEMail(user.EmailAddress);
            zipCode = CF.ConvertStringToInteger(ho.Zip);
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            stories = CF.ConvertStringToInteger(ho.Stories);
            // A non-blank flood form value wins over the home CoverageA. Only digits and the
            // decimal point are kept, then the value is rounded up, e.g. "$250,000.40" becomes
            // 250001.
            string d = CF.GetNumbersAndDecimalOnly(!string.IsNullOrWhiteSpace(flood.BuildingCoverage) ? flood.BuildingCoverage : ho.CoverageA);
            buildingCoverage = ConvertToIntAndRoundUp(d);
            var d2 = CF.GetNumbersAndDecimalOnly(!string.IsNullOrWhiteSpace(flood.ContentsCoverage) ? flood.ContentsCoverage : ho.CoverageC);
            // Same conversion as ConvertToIntAndRoundUp. Convert.ToInt32 throws OverflowException
            // above int.MaxValue.
            contentsCoverage = Convert.ToInt32(Math.Ceiling(CF.ConvertStringToDouble(d2)));
            deductible = GetFloodDeductible(flood.FloodDeductible);
            milesToCoast = GetMilesToCoast(ho.MilesToCoast);
            effectiveDate = GetEffectiveDate(flood.WaitingPeriod);
            floodZone = GetFloodZone(flood.FloodZone, ho.FloodZone);
            insuredName = GetInsuredName(client.NameFirst, client.NameLast);
            usageType = GetUsageType(ho.UsageType);
            construction = GetConstruction(ho.Construction);
            foundation = GetFoundation(ho.FoundationType);

            // Only a Basement foundation with exactly "100%" finished counts. Any partial or blank
            // value leaves it false.
            if (foundation == "Basement")
            {
                if (ho.BasementPercentFinished == "100%")
                {
                    finishedBasement = true;
                }
            }

            // Only the exact text "Yes" sets prior loss.
            if (flood.PriorFloodLoss == "Yes")
            {
                priorLoss = true;
            } 

            return true;  
        }

        /// <summary>
        /// Exact, case-sensitive match. Null or unknown values fall to "Slab On Grade".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                   return "Slab On Grade";

                case "Open Foundation":
                   return "Crawl Space Not Enclosed";

                // Both 25% and 50% enclosed map to partially enclosed.
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                   return "Crawl Space Partially Enclosed";

                case "Crawl Space (100%)":
                   return "Crawl Space Fully Enclosed";

                case "Piers (elevated)":
                   return "Elevated Floor Not Enclosed";

                case "Basement":
                   return "Basement";

                default:
                    return "Slab On Grade";
            }
        }

        /// <summary>
        /// Mixed walls count as Masonry only at 75% masonry. 67% and 50% count as Frame, and so do
        /// all sidings and veneers. Null or unknown values become Masonry.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "Masonry";

                case "Concrete Block - Stucco":
                    return "Stucco/Concrete";

                case "Solid Brick":

                case "Solid Stone":
                case "Superior":
                    return "Masonry";

                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                case "Logs":
                case "Asbestos":
                    return "Frame";

                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return "Frame";

                case "Masonry 75% - Frame 25%":
                    return "Masonry";

                default:
                    return "Masonry";       
            }
        }

        /// <summary>
        /// The five known values pass through unchanged. Anything else, including null, becomes
        /// Primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
           {
                case "Primary":
                    return "Primary";

                case "Secondary":
                    return "Secondary";

                case "Seasonal":
                    return "Seasonal";

                case "Rental":
                    return "Rental";

                case "Vacant":
                    return "Vacant";

                default:
                    return "Primary";
             }       
        }

        /// <summary>
        /// Returns null when the value is not numeric.
        /// </summary>
        private decimal? GetMilesToCoast(string milesToCoast)
        {
            if (!CF.IsNumeric(milesToCoast))
            {
                return null;
            }
            else
            {
                return Convert.ToDecimal(CF.ConvertStringToDouble(ho.MilesToCoast));
            }
        }

        /// <summary>
        /// In the custom format "/" is replaced by the current culture's date separator. Loan
        /// Closing returns PurchaseDate as entered, without reformatting. An unknown period gives
        /// tomorrow, e.g. Standard 30 Day wait on Jan 10 gives Feb 9.
        /// </summary>
        private string GetEffectiveDate(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard 30 Day wait":
                    return DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");

                case "Loan Closing":
                    if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                    {
                        return ho.PurchaseDate;
                    }

                    return DateTime.Now.ToString("MM/dd/yyyy");

                case "Map Revision":
                    return DateTime.Now.ToString("MM/dd/yyyy");

                case "Transfer":
                    return DateTime.Now.ToString("MM/dd/yyyy");

                default:
                    return DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");
            }       
        }

        /// <summary>
        /// Rounds the chosen deductible up to a tier of 1000, 2000 or 5000, e.g. "$1,250" gives
        /// 2000 and "$500" gives 1000. Unlisted values and null give 5000.
        /// </summary>
        private int GetFloodDeductible(string floodDeductible)
        {
            switch (floodDeductible)
            {
                case "$500":
                case "$1,000":
                    return 1000;

                case "$1,250":
                case "$1,500":
                case "$2,000":
                    return 2000;

                case "$2,500":
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                    return 5000;
            }
            return 5000;
        }

        /// <summary>
        /// The flood form zone wins, then the home zone. Both blank gives an empty string.
        /// </summary>
        private string GetFloodZone(string floodZone, string hoFloodZone)
        {
            if (string.IsNullOrWhiteSpace(floodZone))
            {
                if (string.IsNullOrWhiteSpace(hoFloodZone))
                    return string.Empty;
                else
                    return hoFloodZone;
            }
            else
                return floodZone;      
        }

        /// <summary>
        /// Formats as "Last, First". Blank names still produce the comma.
        /// </summary>
        private string GetInsuredName(string nameFirst, string nameLast) => $"{nameLast}, {nameFirst}";

        /// <summary>
        /// Rounds any fraction up, e.g. "1200.01" gives 1201.
        /// </summary>
        private int ConvertToIntAndRoundUp(string amount) => Convert.ToInt32(Math.Ceiling(CF.ConvertStringToDouble(amount)));
    }
}
