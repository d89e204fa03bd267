/*
 * Quotes private flood insurance through a carrier's REST API, as a ServiceFloodCarrier subclass
 * whose overrides the base class calls. CarrierSpecificTranslator maps the client, home and flood
 * inputs into private fields, and CreateRequestObject serializes those fields into a JSON Request,
 * so the translator has to run first. GetToken stores an auth token that CreateRestRequest sends
 * in the Authorization header. ParseForCarrierResults then turns the JSON Response into a quote,
 * or into a zero quote with messages. The stagingEnv flag, set in the constructor, picks UAT or
 * production URLs and credentials, and every step appends user-facing notes to fqMessages.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix.Neptune;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace CyviRix
{
    /// <summary>
    /// Each field below is written by CarrierSpecificTranslator or GetQuotingLogins and read later
    /// by CreateRequestObject, so fields a given input never sets keep their defaults (0, false or
    /// null).
    /// </summary>
    class Service_Neptune_Flood : ServiceFloodCarrier
    {
        /// <summary>
        /// Read by GetTokenURL, GetSubmitURL and GetToken, so all three calls go to the same
        /// environment.
        /// </summary>
        private bool stagingEnv = false; //change this to true to use UAT environment

        //All mapping variables required
        private int floor;
        /// <summary>
        /// Stays 0 when the submitted year built is blank.
        /// </summary>
        private int yearBuilt;
        private int dwellingCoverage;
        private int contentsCoverage;
        private int deductible;
        private string occupancyType;
        private string foundationType;
        private string stories;
        private string constructionType;
        private string propertyType;
        private string phoneNumber;
        private bool hasImmediateClosing;
        private string inceptionDate;
        private bool isMailingSameAsProperty;
        private string mailingAddr1;
        private string mailingAddr2;
        private string mailingCity;
        private string mailingState;
        private string mailingZip;
        private string userName;
        private string password;
        /// <summary>
        /// Holds the raw body of the token response, which is sent unchanged as the Authorization
        /// header value.
        /// </summary>
        private string token;
        private string productType;
        /// <summary>
        /// Filled by CarrierSpecificTranslator from the login's AgencyId, or from userName when
        /// that is empty.
        /// </summary>
        private string agencyId = null;
        /// <summary>
        /// CarrierSpecificTranslator always resets this to false, even when an elevation
        /// certificate exists.
        /// </summary>
        private bool hasEC = false;
        private bool optionalPPRC = false;
        private string deliveryMethod;
        private string claims;
        private string floodZone;
        private string qrFloodZone;

        //////////////////////////////////////// UAT
        readonly string UATSource = "UAT_SOURCE_PLACEHOLDER";
        readonly string UATKey = "UAT_KEY_PLACEHOLDER";

        ////////////////////////////////////////PROD
        readonly string ProdSource = "PROD_SOURCE_PLACEHOLDER";
        readonly string ProdKey = "PROD_KEY_PLACEHOLDER";

        public override string CarrierName
        {
            get { return "Neptune"; }
        }

        public override Guid Carrier_Id
        {
            get { return new Guid("a0ff2b59-33b1-11ea-b9f6-000d3a7ae61a"); }
        }
        public override Guid Endpoint_Id
        {
            get { return new Guid("0f7f1f09-292c-4257-9f86-ba39f8d37c5e"); }
        }

        /// <summary>
        /// The token call uses API v5 while quote submission uses v4, so the two URLs differ in
        /// both host and version.
        /// </summary>
        private string GetTokenURL()
        {
            if (stagingEnv)
                return "https://api-uat.neptuneflood.com/api/v5/auth/getToken";
            else
                return "https://api.neptuneflood.com/api/v5/auth/getToken";
        }
        protected override string GetSubmitURL()
        {
            if (stagingEnv)
                return "https://api-uat.neptuneflood.com/api/v4/rater/quotes";
            else
                return "https://api.neptuneflood.com/api/v4/rater/quotes";
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Calls the token endpoint with HTTP Basic auth and returns the token. On failure it
        /// records a zero quote and sets tokenError, and the returned value stays whatever token
        /// already held.
        /// </summary>
        protected override string GetToken()
        {
            var client = new RestClient(GetTokenURL());
            if (stagingEnv)
                client.Authenticator = new HttpBasicAuthenticator(UATSource, UATKey);
            else
                client.Authenticator = new HttpBasicAuthenticator(ProdSource, ProdKey);
            var request = new RestRequest(Method.GET);
            request.AddHeader("Content-Type", "application/json");
            IRestResponse response = client.Execute(request);
            // Treated as a failure when the response has a non-blank ErrorMessage, a body
            // containing "Bad Gateway", a blank body, or the status description "Unauthorized".
            if (!(String.IsNullOrWhiteSpace(response.ErrorMessage) && !response.Content.Contains("Bad Gateway") && !String.IsNullOrWhiteSpace(response.Content)) || response?.StatusDescription == "Unauthorized")
            {
                // The ?? only skips a null ErrorMessage, so an empty ErrorMessage gives an empty
                // rError, which leads to the "service is down" text below.
                string rError = response?.ErrorMessage ?? response?.StatusDescription;
                if (!String.IsNullOrEmpty(response?.Content))
                    fqMessages += "\r\n" + response.Content + "\r\n";
                if (!String.IsNullOrWhiteSpace(rError))
                    rError = "Unable to retrieve Auth Token. Error: " + rError;
                else
                    rError = "Neptune service is down. Try again later.";
                CreateZeroQuote(rError, "", fqMessages);
                this.result = "Error retrieving Auth Token";
                // PerformWebService stops on tokenError, so no quote is sent without a token.
                tokenError = true;
            }
            else
            {
                Logging.writeLog("Auth Token retrieved.", LogFileName);
                // The whole body becomes the token with no parsing, so any extra text in the body
                // is sent in the header too.
                token = response?.Content;
            }
            return token;
        }

        /// <summary>
        /// Runs the base lookup first, and only when no login was found asks LoginToolBox by
        /// carrier, user email and the uppercased state. userName and password stay null if both
        /// lookups fail.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            base.GetQuotingLogins();
            if (CLI == null)
            {
                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Neptune", QRGlobals.User.EmailAddress, ho.State.ToUpper(), false);
            }
            this.userName = CLI?.Username;
            this.password = CLI?.Password;
        }

        /// <summary>
        /// GetQuotingLogins has to run before the staging check, because that check reads userName.
        /// </summary>
        public Service_Neptune_Flood(Client C, HO H, Flood F, bool HandsFree = false) : base(C, H, F)
        {
            if (CLI == null) GetQuotingLogins();

            // The staging environment is chosen only when the login is the "XX00000" placeholder
            // user and the agency's QR id matches one of the BelmeRoCompanyQRIDs, so no real
            // agency's quote goes to UAT.
            if (userName == "XX00000" && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                stagingEnv = true;
        }

        /// <summary>
        /// No defaults are set here; every request value comes from CarrierSpecificTranslator.
        /// </summary>
        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Builds the request from the translated fields. IsDirectToConsumer and HasReplacementCost
        /// are fixed, and the mailing fields are null whenever the mailing address matched the
        /// property.
        /// </summary>
        protected override string CreateRequestObject()
        {
            Request fReq = new Request
            {
                AgencyId = this.agencyId,
                IsDirectToConsumer = false,
                Application = new Application
                {
                    FirstName = client.NameFirst,
                    LastName = client.NameLast,
                    Email = client.EmailAddress,
                    Phone = this.phoneNumber,
                    CoApplicantFirstName = client.CoApplicantNameFirst,
                    CoApplicantLastName = client.CoApplicantNameLast,
                    IsMailingSameAsProperty = this.isMailingSameAsProperty,
                    MailingAddr1 = this.mailingAddr1,
                    MailingAddr2 = this.mailingAddr2,
                    MailingCity = this.mailingCity,
                    MailingState = this.mailingState,
                    MailingZip = this.mailingZip,
                    Addr1 = ho.Address,
                    Addr2 = ho.Address2,
                    City = ho.City,
                    State = ho.State,
                    Zip = ho.Zip,
                    ProductType = this.productType,
                    YearBuilt = yearBuilt,
                    Occupancy = this.occupancyType,
                    FoundationType = this.foundationType,
                    NumberOfStories = this.stories,
                    CondoFloor = floor,
                    ConstructionType = this.constructionType,
                    PropertyType = this.propertyType,
                    BuildingCoverage = dwellingCoverage,
                    ContentCoverage = contentsCoverage,
                    Deductible = deductible,
                    HasOptionalReplacementCost = this.optionalPPRC,
                    HasReplacementCost = 1,
                    FloodZone = this.floodZone,
                    HasImmediateClosing = this.hasImmediateClosing,
                    InceptionDate = this.inceptionDate,
                    HasEC = this.hasEC,
                    DeliveryMethod = this.deliveryMethod,
                    Claims = this.claims
                }
            };
            var json = Serialize.ToJson(fReq);
            // A copy of the JSON is written to requestFileName only when IsQRMaster is set; the
            // JSON is returned either way.
            if (QRGlobals.IsQRMaster)
                File.WriteAllText(this.requestFileName, json);
            return json;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            var request = new RestRequest(Method.POST);
            // Uses the token field set by GetToken, with no scheme prefix, so GetToken has to run
            // before this request is built.
            request.AddHeader("Authorization", this.token);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }
        protected override RestClient CreateRestClient()
        {
            // A new client is built for the submit URL on each call, so a change to stagingEnv
            // takes effect right away.
            return new RestClient(GetSubmitURL());
        }
        /// <summary>
        /// Sorts carrier errors into declines and site-fix items, then makes either a zero quote or
        /// a full quote from the Response.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            var jResponse = Response.FromJson(rContent);
            bool hasError = false;
            string warningMsgs = "";

            // Null when the Response or its Policy is missing; the empty check below relies on
            // this.
            var premium = jResponse?.Policy?.TotalPremium.ToString();
            // Errors with IsRatable true go to ParsedMessages (site-fix items); errors with
            // IsRatable false go to ratableMessages (declines).
            if (jResponse?.Errors != null && jResponse?.Errors.Length != 0)
            {
                // Collect ratable errors
                List<string> lstTemp = jResponse.Errors.Where(x => x.IsRatable == true).Select(x => x.ErrorMsg).ToList();
                string ParsedMessages = string.Join("\r\n", lstTemp);

                // Collect unratable errors
                List<string> lstNonRatable = jResponse.Errors.Where(x => x.IsRatable == false).Select(x => x.ErrorMsg).ToList();
                string ratableMessages = string.Join("\r\n", lstNonRatable);

                // Any error with IsRatable false sets hasError, and that forces a zero quote later
                // even when a premium came back.
                if (!String.IsNullOrEmpty(ratableMessages))
                {
                    hasError = true;
                    // Special case: exactly one decline, mentioning the flood zone. With a
                    // premium, a note joins the fix items and warningMsgs stays empty; without
                    // one, a warning is set and a line is added to the declines.
                    if (lstNonRatable.Count == 1 && ratableMessages.Contains("Unable to select a flood zone above"))
                    {
                        if (!String.IsNullOrEmpty(premium))
                            ParsedMessages += "Flood Zone not available, check site for more options.";
                        else
                        {
                            warningMsgs = "No premium returned, check quote messages.";
                            ratableMessages += "\r\nFlood Zone not available. VIP quote did not return a premium, Carrier may provide it in the site.\r\n";
                        }
                    }
                    else
                        warningMsgs = "Risk is ineligible, please check quote messages.";
                    // Insert(0, ...) puts each heading in front of its list, and the fix-items
                    // heading is added even when no IsRatable true errors exist.
                    fqMessages += ratableMessages.Insert(0, "\r\n\r\nDeclines:\r\n");
                    fqMessages += ParsedMessages.Insert(0, "\r\n\r\nRequired Items to fix on site:\r\n");
                }
                else
                {
                    // Only site-fix items came back, so hasError stays false and a full quote can
                    // still be made.
                    fqMessages += ParsedMessages.Insert(0, "\r\n\r\nRequired Items to fix on site:\r\n");
                }
            }

            // A zero quote is also made when Policy or Application is missing. In that case, with
            // no errors, result becomes the empty warningMsgs.
            if (hasError || jResponse?.Policy == null || jResponse?.Application == null)
            {
                CreateZeroQuote(warningMsgs, jResponse?.QuoteNumber, fqMessages);
                this.result = warningMsgs;
                return;
            }
            // Create quote
            var qApp = jResponse?.Application;

            // Response values are copied over first, and CreateQuote is called last, after all of
            // them are set.
            FQ.PolicyId = jResponse?.QuoteNumber;
            FQ.PremiumText = premium;
            FQ.CoverageA = qApp?.BuildingCoverage.ToString();
            FQ.CoverageC = qApp?.ContentCoverage.ToString();
            FQ.EffectiveDate = qApp?.EffectiveDate;
            // Compares the formatted dates, so a carrier that moves the start date away from
            // inceptionDate produces a note.
            if (CF.FormatDate(FQ.EffectiveDate) != CF.FormatDate(inceptionDate))
                fqMessages += "\r\nCarrier adjusted effective date to " + CF.FormatDate(FQ.EffectiveDate) + ".\r\n";
            FQ.FloodDeductible = String.Format(new DeductibleFormatter(), "{0}", qApp?.Deductible.ToString());
            FQ.FloodZone = qApp?.FloodZone;
            // Example: submitted zone "AE" and returned zone "X" give "Flood Zone AE not
            // available, quoted with flood zone X."; a blank submitted zone gives only "Quoted
            // with flood zone X."
            if (this.floodZone != FQ.FloodZone)
            {
                if (String.IsNullOrEmpty(this.floodZone))
                    fqMessages += "\r\nQuoted with flood zone " + FQ.FloodZone + ".\r\n";
                else
                    fqMessages += "\r\nFlood Zone " + this.floodZone + " not available, quoted with flood zone " + FQ.FloodZone + ".\r\n";
            }
            FQ.urlQuote = jResponse?.Link.ToString();
            CreateQuote();
        }

        /// <summary>
        /// Returns false only for mobile homes, after recording a zero quote; otherwise it fills
        /// every request field and returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            this.productType = "residential";

            // Falls back to the login user name when the login has no AgencyId.
            this.agencyId = String.IsNullOrEmpty(CLI?.AgencyId) ? this.userName : CLI?.AgencyId;

            if (ho.StructureType == "Mobile Home")  // Skip Mobile Homes
            {
                CreateZeroQuote("Neptune is not available to quote mobile homes.", "", "");
                return false;
            }
            addDesc += "(Private Market Flood)";

            //Required Items
            if (!String.IsNullOrWhiteSpace(ho.YearBuilt))
                yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);

            // occupancyType has to be set before the condo floor check just below.
            occupancyType = GetOccupancy(ho.StructureType);

            if (this.occupancyType == "condo")
                floor = CF.ConvertStringToInteger(ho.Floor);

            foundationType = FoundationType(ho.FoundationType);
            stories = GetStories(ho.Stories);
            constructionType = GetConstructionType(ho.Construction);
            propertyType = GetPropertyType(ho.UsageType);
            phoneNumber = GetPhoneNumber(client.PhoneNumber, client.PhoneNumberAlt, client.PhoneCell);

            //Waiting period
            if (flood.WaitingPeriod == "Loan Closing - No Wait" || flood.WaitingPeriod == "Rollover/Transfer")
            {
                hasImmediateClosing = true;
                inceptionDate = (CF.GetDaysDifferenceFromDate(flood.FloodExpirationDate) >= 0 && !String.IsNullOrEmpty(flood.FloodExpirationDate)) ? flood.FloodExpirationDate : DateTime.Today.ToShortDateString();
                fqMessages += "\r\nStandard 10-day waiting period waived. Per Carrier, supporting documentation must be provided.\r\n";
            }
            else
            {
                // Example: with no expiration date on file, a quote made today starts ten days
                // from now.
                inceptionDate = (CF.GetDaysDifferenceFromDate(flood.FloodExpirationDate) >= 0 && !String.IsNullOrEmpty(flood.FloodExpirationDate)) ? flood.FloodExpirationDate : DateTime.Today.AddDays(10).ToShortDateString();
                fqMessages += "\r\nStandard 10-day waiting period. Effective date set to " + inceptionDate + "\r\n";
            }

            isMailingSameAsProperty = true;
            // Only the first address line is compared, ignoring case and outer spaces; when they
            // match, every mailing field stays null.
            if (client.Address.ToUpper().Trim() != ho.Address.ToUpper().Trim())
            {
                isMailingSameAsProperty = false;

                mailingAddr1 = client.Address;
                mailingAddr2 = client.Address2;
                mailingCity = client.City;
                mailingState = client.State;
                mailingZip = client.Zip;
            }

            // The flood building amount is preferred and the home's CoverageA is the fallback. The
            // result is clamped to 50,000–4,000,000: a converted 30,000 becomes 50,000 and
            // 5,000,000 becomes 4,000,000, each with a log line and a message.
            string cCoverageA = CF.GetNumbersAndDecimalOnly(!String.IsNullOrWhiteSpace(flood.BuildingCoverage) ? flood.BuildingCoverage : ho.CoverageA);
            dwellingCoverage = CF.ConvertStringToInteger(cCoverageA);
            if (dwellingCoverage > 4000000)
            {
                Logging.writeLog($"Original Dwelling Coverage of ({dwellingCoverage}) was set to the $4,000,000 maximum.)", LogFileName);
                dwellingCoverage = 4000000;
                fqMessages += "Dwelling Coverage was lowered to the $4,000,000 maximum." + Environment.NewLine;
            }
            else if (dwellingCoverage < 50000)
            {
                Logging.writeLog($"Original Dwelling Coverage of ({dwellingCoverage}) was set to the $50,000 minimum.)", LogFileName);
                dwellingCoverage = 50000;
                fqMessages += "Dwelling Coverage was increased to the $50,000 minimum." + Environment.NewLine;
            }

            // Contents has a 500,000 cap but no minimum, so 0 stays 0.
            string cCoverageC = CF.GetNumbersAndDecimalOnly(!String.IsNullOrWhiteSpace(flood.ContentsCoverage) ? flood.ContentsCoverage : ho.CoverageC);
            contentsCoverage = CF.ConvertStringToInteger(cCoverageC);
            if (contentsCoverage > 500000)
            {
                Logging.writeLog($"Original Contents Coverage of ({contentsCoverage}) was set to the $500,000 maximum.)", LogFileName);
                contentsCoverage = 500000;
                fqMessages += "Contents Coverage was lowered to the $500,000 maximum." + Environment.NewLine;
            }

            // Optional personal property replacement cost is only passed on when there is contents
            // coverage; otherwise it stays false.
            if (contentsCoverage > 0)
                this.optionalPPRC = ho.OptionalPersonalPropertyReplacementCost;

            this.deductible = GetFloodDeductible(flood.FloodDeductible);
            this.hasEC = false;
            // The request always reports no elevation certificate, so the user is told to enter it
            // on the site.
            if (flood.HaveFloodElevationCert)
            {
                this.fqMessages += "Elevation Certificate set to 'No' to complete quote. Please update accordingly on site and enter EC Elevation.\r\n\r\n";
            }

            deliveryMethod = "print";
            if (ho.EPolicy) deliveryMethod = "electronic";

            // Only the lead's claims whose ClaimDetail is "Flood" count. Checks run in order: none
            // when the prior-loss answer is blank or "No" and there are no claims; two or more
            // claims give twoOrMore whatever the answer is.
            var clientPropertyClaims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id).Where(x => x.ClaimDetail == "Flood");
            if ((String.IsNullOrEmpty(flood.PriorFloodLoss) || flood.PriorFloodLoss == "No") && !(clientPropertyClaims.Any()))
                claims = "none";
            else if (clientPropertyClaims.Count() >= 2)
                claims = "twoOrMore";
            else if (clientPropertyClaims.Count() == 1)
            {
                // One claim: an amount of 25,000 or more gives oneOver25k, so "30000" gives
                // oneOver25k and "12000" gives oneUnder25k.
                if (CF.ConvertStringToInteger(clientPropertyClaims.FirstOrDefault().Amount) >= 25000)
                    claims = "oneOver25k";
                else
                {
                    if (String.IsNullOrEmpty(clientPropertyClaims.FirstOrDefault().Amount))
                        fqMessages += "\r\nNo claim amount provided for prior loss. Quoted with one flood loss under $25K.\r\n";
                    claims = "oneUnder25k";
                }
            }
            else if (flood.PriorFloodLoss == "Yes") //no flood claims on record, but prior flood loss = yes
            {
                claims = "oneUnder25k";
                fqMessages += "\r\nPrior flood loss set to 'Yes' but no details were provided. Quoted with one flood loss under $25K.\r\n";
            }

            // Set last; the flood record's zone is preferred over the home's, as GetFloodZone
            // shows.
            floodZone = GetFloodZone();
            return true;
        }

        private string GetFloodZone()
        {
            return String.IsNullOrEmpty(flood.FloodZone) ? ho.FloodZone : flood.FloodZone;
        }

        /// <summary>
        /// Rounds the submitted deductible up to one of 1,000, 1,250, 2,000 or 5,000. For example,
        /// "$500" gives 1,000 and "$1,500" gives 2,000, while unknown or null text gives 5,000.
        /// </summary>
        private int GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    return 1000;
                case "$1,250":
                    return 1250;
                case "$1,500":
                case "$2,000":
                    return 2000;
                case "$2,500":
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                default:
                    return 5000;
            }
        }
        /// <summary>
        /// Takes the first non-blank of the main, alternate and cell numbers and keeps only its
        /// digits. A result longer than ten digits is cut to its first ten, and the result is empty
        /// when all three are blank.
        /// </summary>
        private string GetPhoneNumber(string phoneNumber, string phoneNumberAlt, string phoneCell)
        {
            string parsedPhoneNumber = string.Empty;

            if (!string.IsNullOrWhiteSpace(phoneNumber))
                parsedPhoneNumber = CF.GetNumbersOnly(phoneNumber);
            else if (!string.IsNullOrWhiteSpace(phoneNumberAlt))
                parsedPhoneNumber = CF.GetNumbersOnly(phoneNumberAlt);
            else if (!string.IsNullOrWhiteSpace(phoneCell))
                parsedPhoneNumber = CF.GetNumbersOnly(phoneCell);

            if (!string.IsNullOrWhiteSpace(parsedPhoneNumber))
            {
                if (parsedPhoneNumber.Length < 10)
                {
                    return parsedPhoneNumber; // Return whatever we have, even if it's less than 10 digits
                }
                else
                {
                    // Return up to the first 10 digits of the parsed phone number
                    return parsedPhoneNumber.Substring(0, 10);
                }
            }

            return parsedPhoneNumber;
        }

        /// <summary>
        /// The HO-4 renters form turns both "Primary" and "Rental" into rentalTenant. "Secondary"
        /// and "Seasonal" give secondaryHome, and anything unknown gives primaryHome.
        /// </summary>
        private string GetPropertyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    if (ho.FormType == "HO-4: Renters Policy. (Renting property and just insuring contents.)")
                        return "rentalTenant";
                    else
                        return "primaryHome";
                case "Secondary":
                case "Seasonal":
                    return "secondaryHome";
                case "Rental":
                    if (ho.FormType == "HO-4: Renters Policy. (Renting property and just insuring contents.)")
                        return "rentalTenant";
                    else
                        return "rentalOwner";
                default:
                    return "primaryHome";
            }
        }

        /// <summary>
        /// Mixed masonry and frame types are settled by mapping a second construction field:
        /// FrameConstruction for the 50/50 mix, MasonryConstruction for the other mixes. Unknown
        /// values give masonry.
        /// </summary>
        private string GetConstructionType(string construction)
        {
            switch (construction)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Superior":
                    return "concrete";
                case "Solid Brick":
                case "Solid Stone":
                    return "masonry";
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
                    return "wood";
                case "Masonry 50% - Frame 50%":
                    return GetConstructionType(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%": case "Masonry 67% - Frame 33%":
                    return GetConstructionType(ho.MasonryConstruction);
                default:
                    return "masonry";
            }
        }


        /// <summary>
        /// The branch depends on the home's structure type, not on the argument. Condos and
        /// apartments pass the value through, with 4 or more sent as "4". Other homes are bucketed,
        /// so "2.5" and "4" give "3", "Bi-Level" gives "2", and blank or unknown values give "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            if (ho.StructureType == "Condo" || ho.StructureType == "Apartment")
            {
                if (CF.ConvertStringToInteger(Submitted) >= 4)
                    return "4";
                else
                    return Submitted;
            }
            else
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
                    case "4":
                        return "3";
                    case "Bi-Level":
                        return "2";
                    case "Tri-Level":
                        return "3";
                    default:
                        return "1";
                }
            }
        }

        /// <summary>
        /// Open foundations and every crawl-space share give crawlspaceSubgrade; unknown values
        /// fall back to slab.
        /// </summary>
        private string FoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "slab";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "crawlspaceSubgrade";
                case "Piers (elevated)":
                    return "elevatedOnPostPilesPiers";
                case "Basement":
                    return "basement";
                default:
                    return "slab";
            }
        }

        /// <summary>
        /// Townhouses and rowhouses count as single family, duplex through quadplex as
        /// multi-family, and unknown types as single family.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "singleFamily";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "multiFamily";
                case "Condo":
                case "Apartment":
                    return "condo";
                case "Mobile Home":
                    return "manufactured";
                default:
                    return "singleFamily";
            }
        }
    }
}
