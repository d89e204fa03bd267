/*
 * Turns one client's auto policy, drivers and vehicles into an ACORD-style XML quote request for a
 * single carrier's partner gateway, posts it, and turns the XML reply into either a priced quote
 * or a zero-premium quote that carries the collected messages. CarrierSpecificTranslator maps the
 * stored answers into the private string fields, and the Create* builders read those fields when
 * CreateRequestObject assembles the document, so the translator has to run first. CreateRestClient
 * and CreateRestRequest carry the document to the URL chosen by the staging flag.
 * ParseForCarrierResults then picks a payment plan, premium, quote number and link from the
 * response. Notes meant for the user build up in aqMessages and addDesc through every one of these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Policy;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using CyviRix.Automation;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using RestSharp.Serialization.Json;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter built on ServiceAutoCarrier. It supplies the identity, the URL, the
    /// translation of stored answers into carrier codes, the XML builders and the response parser.
    /// Its coverage and vehicle values are held in instance fields between the translate step and
    /// the build step, so one instance handles one quote run.
    /// </summary>
    class Service_TheGeneral_Auto : ServiceAutoCarrier
    {
        #region attributes

        public override string CarrierName { get { return "The General"; } }
        /// <summary>
        /// Each read parses the literal into a new Guid value, so repeated reads compare equal but
        /// are not the same object; the same applies to Endpoint_Id below.
        /// </summary>
        public override Guid Carrier_Id { get { return new Guid("ce21e77b-2413-41dd-9cc8-27513c0b172c"); } }
        public override Guid Endpoint_Id { get { return new Guid("38b89ecf-2b35-4e1f-9eb7-57377b6aa4c1"); } }

        /// <summary>
        /// The choice depends only on stagingEnv, which the constructor can force to true whatever
        /// the caller asked for.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (stagingEnv) return "https://www.thegeneraltest.com/TGP/partnerGateway";
            else return "https://www.thegeneral.com/TGP/partnerGateway";
        }

        /// <summary>
        /// CreateRestClient and CreateRestRequest both branch on this value, so while it returns
        /// XML only their XML branches run.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.XML;
        }

        /// <summary>
        /// Filled by CreateClientPhones with the keys Home, Mobile and Business; each entry becomes
        /// one PhoneInfo element whose id attribute is the key.
        /// </summary>
        Dictionary<string, string> clientPhones;
        /// <summary>
        /// Set once in the constructor and read by GetSubmitURL and by the translator, which notes
        /// staging quotes in addDesc and aqMessages.
        /// </summary>
        bool stagingEnv;

        /// <summary>
        /// Either 6 or 12, from GetPolicyTerm; it is written as the month count in
        /// ContractTerm/DurationPeriod.
        /// </summary>
        int policyTerm;
        /// <summary>
        /// Used both ways: the translator loads a stored quote id into it so that it is sent back,
        /// and a successful parse overwrites it with the CompanysQuoteNumber from the response.
        /// </summary>
        string quoteNumber;
        string currentlyInsured;
        string continuousInsurance;
        /// <summary>
        /// The per-person and per-accident BI limits are always set together by SetBodilyInjury;
        /// when both are blank, the BI coverage node is left out of the request.
        /// </summary>
        string bodilyInjuryPerPerson;
        string bodilyInjuryPerAcc;
        string propertyDamage;
        string medicalPayments;
        /// <summary>
        /// Set as a pair by SetUninsuredMotorist and read again by GetStackedCovUMBI, which sends
        /// no stacking option when both are blank.
        /// </summary>
        string uninsuredMotoristBIPerPerson;
        string uninsuredMotoristBIPerAcc;
        string pipDeductible;
        string rentalPerOcc;
        string rentalPerDay;
        string towingPerOcc;
        /// <summary>
        /// Generated once per translation and written into both the InsuranceSvcRq and the
        /// PersAutoPolicyQuoteInqRq RqUID elements, so the two always match.
        /// </summary>
        string rquid;
        string transReqDt;
        string transEffDt;
        string producerSubcode;
        string paperless;
        string creditScore;
        string motorClub;
        string residenceType;
        string yearsWithPrevCarrier;
        string mostRecentBodilyInjury;
        string previousCarrier;
        string stackedCoverageUMBI;
        string optionPIP;

        /// <summary>
        /// Matched as substrings by GetPriorCarrier in list order, so the order of entries decides
        /// which name is sent when more than one is contained in the submitted carrier name.
        /// </summary>
        readonly List<string> priorCarriers = new List<string>() {
            "Alert Auto",
            "Allstate",
            "Auto Owners",
            "Bristol West",
            "Dairyland",
            "Foremost ARS",
            "Gainsco",
            "Infinity",
            "Kemper",
            "Mercury",
            "National General",
            "Nationwide",
            "Progressive",
            "Safeco",
            "Travelers",
            "Victoria"
        };

        /// <summary>
        /// Sent as the MiscParty InsurerId next to MiscPartyRoleCd AFFIL in PersPolicy.
        /// </summary>
        string insurerId = "QR1";

        #endregion

        #region constructor

        /// <summary>
        /// Every argument except Staging is passed straight to the base constructor; Staging only
        /// seeds stagingEnv before the agency-id override below.
        /// </summary>
        public Service_TheGeneral_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null, bool Staging = false)
            : base(C, H, AP, D, A, HandsFree, TreeNode)
        {
            stagingEnv = Staging;
            // Certain agency ids are forced to staging whatever the caller passed, so those
            // accounts never reach the production gateway.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR404391183135")) stagingEnv = true;
        }

        #endregion

        #region ServiceAutoCarrier abstract method overrides
        /// <summary>
        /// Always returns true; unsupported values are not treated as failures but are dropped or
        /// adjusted, with a note added to aqMessages. Translation has to finish before
        /// CreateRequestObject, because every builder reads the fields set here.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            if (stagingEnv) 
            { 
                addDesc += " Quoted in Staging Environment,"; 
                aqMessages += "Quoted in Staging Environment" + Environment.NewLine + Environment.NewLine; 
            }

            // A stored carrier quote id is resent so the carrier can requote against the same
            // quote instead of opening a new one.
            if (!string.IsNullOrWhiteSpace(autoPolicy.TheGeneralQuoteId)) 
            { 
                quoteNumber = autoPolicy.TheGeneralQuoteId; 
            }

            // Both lines read the same answer. For example, "Lapse within last 30 days - 8 to 14
            // days" gives currentlyInsured "YES" and continuousInsurance "LapseLT30", while "No
            // Prior Insurance" gives "NO" and "NoPrior".
            currentlyInsured = GetCurrentlyInsured(autoPolicy.CurrentlyInsured);
            continuousInsurance = GetContinuousInsurance(autoPolicy.CurrentlyInsured);
            // Any term text other than "12 Month" becomes 6.
            policyTerm = GetPolicyTerm(autoPolicy.CurrentPolicyTerm);
            // The tier comes from the client's assumed score; CreateCreditScore later marks it as
            // ESTIMATED.
            creditScore = GetCreditScore(client.AssumedCreditScore);

            SetBodilyInjury(autoPolicy.BodilyInjury);
            propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
            medicalPayments = GetMedicalPayments(autoPolicy.MedicalPayments);

            SetUninsuredMotorist(autoPolicy.UninsuredMotorist);
            // Must run after SetUninsuredMotorist, because it reads the UM limits that call sets;
            // with no UM limits the stacking option is omitted.
            stackedCoverageUMBI = GetStackedCovUMBI(autoPolicy.StackedCoverage, uninsuredMotoristBIPerPerson, uninsuredMotoristBIPerAcc);
            pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
            // Deductible and option come from the same field: "500 + Rel" gives deductible 500 and
            // option WR, while plain "500" gives WI.
            optionPIP = GetPIPOption(autoPolicy.PIPDeductible);

            // Rental and towing are sent once at policy level even though they are chosen per
            // vehicle; see the loops inside each setter.
            SetAutoRental(autosList);
            SetAutoTowing(autosList);

            // A new Guid on every translation, so even a requote sends a new request id.
            rquid = Guid.NewGuid().ToString();
            // "ff" is hundredths of a second, not seconds, so 14:05:37.42 is written as
            // "14:05:42". DateTime.UtcNow is used, so the hour is UTC.
            transReqDt = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ff");
            // Must run after policyTerm and the coverage fields only by convention; the order
            // matters only because aqMessages collects translator notes in the order they are
            // called.
            transEffDt = GetEffectiveDate(autoPolicy.EffectiveDate);
            
            // Rebuilt on every translation, so phone changes on the client show up in the next
            // request.
            clientPhones = CreateClientPhones();
            // The same username is also used as the basic-auth user name in CreateRestClient.
            producerSubcode = CLI.Username;

            // Sent as "YES" or "NO" to match the other yes/no answers in the request.
            paperless = GetYesNoFromBool(client.EPolicy).ToUpper();
            motorClub = GetMotorClub(autoPolicy.AAAMember);
            
            // Each of these four feeds a PersPolicy element directly; unmapped input falls back to
            // the default branch of each mapper (DW, LESS_THAN_6_MONTHS, NONE, "Other Standard").
            residenceType = GetResidenceType(autoPolicy.ResidenceType);
            yearsWithPrevCarrier = GetTimeWithPriorCarrier(autoPolicy.YearsWithCurrentCarrier);

            mostRecentBodilyInjury = GetPriorBI(autoPolicy.PriorLiabilityLimits);
            previousCarrier = GetPriorCarrier(autoPolicy.CurrentCarrier);

            return true;
        }

        /// <summary>
        /// Builds the whole ACORD document from the translated fields and returns it as the request
        /// body; the only side effects are the file written at requestFileName and the log line.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // The empty encoding in the declaration leaves the encoding attribute out of the saved
            // file.
            XDocument requestXmlDoc = new XDocument(
                new XDeclaration("1.0", "", null),
                new XElement("ACORD", new[] {
                    CreateSignOnRQ(),
                    CreateInsuranceSvcRq()
                })
            );
            // The request is written to disk and read back, so the returned string is exactly what
            // was saved to the log file.
            requestXmlDoc.Save(requestFileName);

            string temp = string.Empty;
            StreamReader streamReader = new StreamReader(requestFileName);
            temp = streamReader.ReadToEnd();
            streamReader.Close();
            // The copy kept on disk has the login fields blanked; the string sent was read above.
            foreach (XElement e in requestXmlDoc.Descendants().Where(x => x.Name.LocalName == "Pswd" || x.Name.LocalName == "CustLoginId")) e.Value = "";
            requestXmlDoc.Save(requestFileName);
            // Only the file name is logged, not the request contents.
            Logging.writeLog(CarrierName + " XML file created:\r\n File Name:  " + requestFileName, LogFileName);

            return temp;
        }

        /// <summary>
        /// No token step is used; authentication is HTTP basic, set in CreateRestClient.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }

        protected override RestClient CreateRestClient()
        {
            // The URL is resolved when the client is created, so the staging choice made in the
            // constructor is fixed for this client.
            RestClient restClient = new RestClient(GetSubmitURL());
            restClient.Authenticator = new HttpBasicAuthenticator(CLI?.Username, CLI?.Password);
            if (GetServiceFormat() == ServiceFormat.XML)
            {
                // XML responses are given to a JSON deserializer; the parsing here uses the raw
                // content string and does not depend on it.
                restClient.AddHandler("application/xml", () => new JsonDeserializer());
            }
            return restClient;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            // Only POST to the client's base URL is used; no resource path is added.
            RestRequest restRequest = new RestRequest();
            restRequest.Method = Method.POST;
            if (GetServiceFormat() == ServiceFormat.XML)
            {
                // In XML mode the content type comes from the body parameter name, not a separate
                // header.
                restRequest.AddParameter("text/xml; charset=utf-8", requestObject, ParameterType.RequestBody);
            } else
            {
                restRequest.AddHeader("Content-Type", "application/json");
                restRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            }
            return restRequest;
        }

        /// <summary>
        /// Nothing is preset here; fallback values come from the default branches of the
        /// translator's mapping methods.
        /// </summary>
        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Ends in one of three outcomes: a zero quote for a blank or unparseable body, a zero
        /// quote when no premium is found, or a real quote through CreateQuote. valid is set to
        /// false on every failure path.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {

            // check if result object is empty
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response was blank", LogFileName);

                // An empty body ends the run with a zero-premium quote so the user still sees a
                // result with the collected messages.
                CreateZeroQuote("There was no response returned from The General", "", aqMessages, "");
                result = "Blank response.";
                valid = false;
                return;
            }

            // Replaced by the parsed document below; an empty XDocument is never used past the
            // catch, because that branch returns.
            XDocument xmlDoc = new XDocument();

            try
            {
                xmlDoc = XDocument.Parse(rContent);
            } catch (Exception e)
            {
                Logging.writeLog("Issue while parsing the response: " + e.Message, LogFileName);

                // Malformed XML is reported to the user the same way as a blank response; the
                // parser message goes only to the log.
                CreateZeroQuote("There was no response returned from The General", "", aqMessages, "");
                valid = false;
                return;
            }

            string premiumTerm = "";
            // Matched by LocalName, so namespace prefixes in the response do not matter. When
            // PersPolicy is missing, perspolicy is null, no payment options are read, the premium
            // stays empty and the method takes the failure branch.
            XElement perspolicy = xmlDoc.Descendants().Where(e => e.Name.LocalName == "PersPolicy").FirstOrDefault();

            // Carrier adjustments arrive as ChangeStatus entries under the first MsgStatus; each
            // one becomes a user-visible message. A missing MsgStatus leaves changes null, which
            // the loop below treats as empty.
            var changes = xmlDoc.Descendants().Where(e => e.Name.LocalName == "MsgStatus")?.FirstOrDefault()?.Descendants().Where(e => e.Name.LocalName == "ChangeStatus");

            foreach (var change in changes ?? Enumerable.Empty<XElement>())
            {
                // Either value can be null when the element is absent, which leaves a gap in the
                // message text rather than throwing.
                string messageChange = change?.Descendants().Where(e => e.Name.LocalName == "ChangeDesc")?.FirstOrDefault()?.Value;
                string messageFrom = change?.Descendants().Where(e => e.Name.LocalName == "PreviousValue")?.FirstOrDefault()?.Value;
                aqMessages += "The submitted " + messageChange + " of " + messageFrom + " was changed by the carrier to complete the quote." + Environment.NewLine;
            }

            // -1 means no parseable option has been seen yet, which works because a valid
            // down-payment percentage is never negative in this comparison.
            double paymentPlanBest = -1;
            string paymentPlanName = "";
            // Only PaymentOption elements inside the chosen PersPolicy are considered.
            var payments = perspolicy?.Descendants().Where(e => e.Name.LocalName == "PaymentOption");
            foreach (var payment in payments ?? Enumerable.Empty<XElement>())
            {
                double downPaymentPct = CF.ConvertStringToDouble(payment?.Descendants().Where(e => e.Name.LocalName == "DownPaymentPct")?.FirstOrDefault()?.Value);
                if (downPaymentPct == -1) continue;

                // Keeps the plan with the lowest parseable down payment percentage; an option
                // whose percentage cannot be parsed comes back as -1 and is skipped. The first
                // parseable option seeds the best value, so with options 0, 20 and 10 the loop
                // keeps 0.
                if (paymentPlanBest < 0 || downPaymentPct <= paymentPlanBest) paymentPlanBest = downPaymentPct;
                // Runs after the best value may have just been lowered, so an option equal to the
                // new best falls through and overwrites premium and plan name; on ties the later
                // option in document order wins.
                if (downPaymentPct > paymentPlanBest) continue;

                // Premium text comes from FullTermAmt/Amt of the chosen payment option, not from a
                // policy-level total, which is why the description notes the site may show a
                // different premium.
                premiumTerm = payment?.Descendants().Where(e => e.Name.LocalName == "FullTermAmt")?.FirstOrDefault()
                    ?.Descendants().Where(a => a.Name.LocalName == "Amt")?.FirstOrDefault()?.Value;
                // The plan name comes from the same PaymentOption as the premium, so the two stay
                // consistent even when ties replace an earlier choice.
                paymentPlanName = payment?.Descendants().Where(e => e.Name.LocalName == "Description")?.FirstOrDefault()?.Value;
            }

            // An empty premium is treated as a failed quote even when the XML parsed; the first
            // RemarkText, if present, is taken as the carrier's error.
            if (string.IsNullOrWhiteSpace(premiumTerm))
            {
                string messageStr = xmlDoc.Descendants().Where(e => e.Name.LocalName == "RemarkText")?.FirstOrDefault()?.Value;
                if (string.IsNullOrWhiteSpace(messageStr)) messageStr = "There was no premium returned with the quote";
                else
                {
                    Logging.writeLog("Error: " + messageStr, LogFileName);
                    // Only the exact text known to TranslateError is reworded; every other carrier
                    // message is shown as it was received.
                    messageStr = TranslateError(messageStr);
                }
                CreateZeroQuote(messageStr, "", aqMessages, "");
                result = "Error returned from carrier";
                valid = false;
            } else
            {
                // These notes are added only on the success path, after a premium has been found.
                addDesc += " Payment plan selected by carrier: " + paymentPlanName + ",";
                addDesc += " Premium shown is after all fees. Site may show a different premium,";
                // When the response has no CompanysQuoteNumber, this is null and the stored quote
                // id on the policy is left as it was, since it is saved only when non-blank.
                quoteNumber = perspolicy?.Descendants().Where(e => e.Name.LocalName == "CompanysQuoteNumber")?.FirstOrDefault()?.Value;

                // On success the same first RemarkText element is read again and stored as the
                // quote link, so RemarkText is read as an error on failure and as a link on
                // success.
                string carrierQuoteUrl = xmlDoc.Descendants().Where(e => e.Name.LocalName == "RemarkText")?.FirstOrDefault()?.Value;

                if (!string.IsNullOrWhiteSpace(quoteNumber))
                {
                    addDesc += " Quote Number: " + quoteNumber + ",";
                    aqMessages += "Quote Number: " + quoteNumber + Environment.NewLine + Environment.NewLine;
                    // Saving the quote number on the policy lets the next run send it back as
                    // CompanysQuoteNumber; see the check in CarrierSpecificTranslator.
                    autoPolicy.TheGeneralQuoteId = quoteNumber;
                }

                AQ.PremiumText = premiumTerm;
                // The term is copied from the policy's submitted term text, not read from the
                // response.
                AQ.Term = autoPolicy.CurrentPolicyTerm;
                AQ.urlQuote = carrierQuoteUrl;

                // Runs only after the premium, term and link have been set above.
                CreateQuote();
            }
        }

        #endregion


        #region Translator Methods
        /// <summary>
        /// Exact string comparison only; a message with extra spaces or a different code passes
        /// through unchanged.
        /// </summary>
        private string TranslateError(string submittedError)
        {
            string rString = submittedError;
            if (submittedError == "PD limit is mandatory. (POL0007)")
            {
                rString = "Property Damage is required. Check the Messages button in BelmeRo for potential value differences.";
            }
            return rString;
        }

        /// <summary>
        /// Every lapse option still counts as insured ("YES"); only "No Prior Insurance" and
        /// unknown or null text give "NO". The lapse detail is sent separately through
        /// GetContinuousInsurance.
        /// </summary>
        private string GetCurrentlyInsured(string submitted)
        {
            switch (submitted)
            {
                case "Continuous Insurance - 6+ months":
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                case "More than 30 days lapse in last 6 months":
                    return "YES";
                case "No Prior Insurance":
                    return "NO";
                default:
                    return "NO";
            }

        }

        /// <summary>
        /// The three short-lapse options share "LapseLT30"; continuous coverage and unknown text
        /// both give an empty value.
        /// </summary>
        private string GetContinuousInsurance(string submitted)
        {
            switch (submitted)
            {
                case "Continuous Insurance - 6+ months":
                    return "";
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                    return "LapseLT30";
                case "More than 30 days lapse in last 6 months":
                    return "Unknown";
                case "No Prior Insurance":
                    return "NoPrior";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each branch sets both fields, so no value is left over from a previous translation. A
        /// blank pair makes CreateLimit return null twice, and CreateCoverage then drops BI.
        /// </summary>
        private void SetBodilyInjury(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                    bodilyInjuryPerPerson = "";
                    bodilyInjuryPerAcc = "";
                    break;
                case "10/20":
                    bodilyInjuryPerPerson = "10000";
                    bodilyInjuryPerAcc = "20000";
                    break;
                case "15/30":
                // 15/30 is raised to 25/50, with no message added, unlike the unsupported values
                // below.
                case "25/50":
                    bodilyInjuryPerPerson = "25000";
                    bodilyInjuryPerAcc = "50000";
                    break;
                case "50/100":
                    bodilyInjuryPerPerson = "50000";
                    bodilyInjuryPerAcc = "100000";
                    break;
                case "100/300":
                    bodilyInjuryPerPerson = "100000";
                    bodilyInjuryPerAcc = "300000";
                    break;
                case "250/500":
                case "500/500":
                case "50 CSL":
                case "100 CSL":
                case "300 CSL":
                case "500 CSL":
                    // The coverage is left out entirely, so CreateCoverage omits the BI element
                    // for these values.
                    aqMessages += "The Bodily Injury value of " + submitted + " was not sent since the carrier does not offer this value." + Environment.NewLine;
                    bodilyInjuryPerPerson = "";
                    bodilyInjuryPerAcc = "";
                    break;
                default:
                    bodilyInjuryPerPerson = "";
                    bodilyInjuryPerAcc = "";
                    break;
            }
        }

        /// <summary>
        /// Example: "15000" is raised silently to "25000", while "250000" becomes "50000" with a
        /// note. Unknown text returns blank, so CreateLimit returns null and the PD coverage is
        /// omitted.
        /// </summary>
        private string GetPropertyDamage(string submitted)
        {
            switch (submitted)
            {
                case "State Minimum":
                case "10000":
                    return "10000";
                case "15000":
                case "25000":
                    return "25000";
                case "50000":
                    return "50000";
                case "100000":
                case "250000":
                case "500000":
                    // Limits above 50000 are lowered to 50000, not dropped, so a PD coverage is
                    // still sent.
                    aqMessages += "The Property Damage value of " + submitted + " was changed to 50000 since the carrier does not offer this value." + Environment.NewLine;
                    return "50000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only "500" is ever sent; every other value, including larger limits, returns blank, so
        /// MEDPM is left out with no message.
        /// </summary>
        private string GetMedicalPayments(string submitted)
        {
            // special scenario where this can be just not sent
            if (string.IsNullOrWhiteSpace(submitted) || submitted == "None" || submitted == "No Coverage") return "";
            else if (submitted == "500") return "500";
            else return "";
        }

        /// <summary>
        /// Each branch sets both UM fields. Note the order of use: GetStackedCovUMBI runs after
        /// this and reads the result, so blank limits here also suppress the stacking option.
        /// </summary>
        private void SetUninsuredMotorist(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                    uninsuredMotoristBIPerPerson = "";
                    uninsuredMotoristBIPerAcc = "";
                    break;
                case "10/20":
                    uninsuredMotoristBIPerPerson = "10000";
                    uninsuredMotoristBIPerAcc = "20000";
                    break;
                case "15/30":
                // Same as BI: 15/30 is raised to 25/50 without a note.
                case "25/50":
                    uninsuredMotoristBIPerPerson = "25000";
                    uninsuredMotoristBIPerAcc = "50000";
                    break;
                case "50/100":
                    uninsuredMotoristBIPerPerson = "50000";
                    uninsuredMotoristBIPerAcc = "100000";
                    break;
                // Unlike BI, 100/300 is treated as unsupported here and UM is not sent.
                case "100/300":
                case "250/500":
                case "500/500":
                case "50 CSL":
                case "100 CSL":
                case "300 CSL":
                case "500 CSL":
                    aqMessages += "The Uninsured Motorist value of " + submitted + " was not sent since the carrier does not offer this value." + Environment.NewLine;
                    uninsuredMotoristBIPerPerson = "";
                    uninsuredMotoristBIPerAcc = "";
                    break;
                default:
                    uninsuredMotoristBIPerPerson = "";
                    uninsuredMotoristBIPerAcc = "";
                    break;
            }
        }

        private string GetStackedCovUMBI(bool submitted, string umbiPerPer, string umbiPerAcc)
        {
            // Stacking only has meaning when a UM limit is sent; returning blank makes
            // CreateOption drop the Option node.
            if (string.IsNullOrWhiteSpace(umbiPerPer) && string.IsNullOrWhiteSpace(umbiPerAcc)) return "";
            else return submitted ? "ST" : "NS";
        }

        /// <summary>
        /// Unknown deductible text gives "0", not blank. "0" is still a non-blank amount, so
        /// CreateDeductible always emits a Deductible element for PIP.
        /// </summary>
        private string GetPIPDeductible(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                case "0":
                    return "0";
                case "250":
                case "250 + Rel":
                    return "250";
                case "500":
                case "500 + Rel":
                    return "500";
                case "1000":
                case "1000 + Rel":
                    return "1000";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Reads the same field as GetPIPDeductible. Any value without "+ Rel", including unknown
        /// text, gives WI, so the PIP Option node is always present.
        /// </summary>
        private string GetPIPOption(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                case "0":
                case "250":
                case "500":
                case "1000":
                    return "WI";
                case "250 + Rel":
                case "500 + Rel":
                case "1000 + Rel":
                    return "WR";
                default:
                    return "WI";
            }
        }

        /// <summary>
        /// Example: "Valid" with license state "Canada" gives "International", while "Valid" with a
        /// US state gives "Active" and "Permit" gives "Learner". Unknown status text falls back to
        /// "Active".
        /// </summary>
        private string GetDriverLicenseStatus(string submitted, string licenseState)
        {
            bool isIntl = false;
            // Licenses from Mexico, Canada or marked International give status International only
            // when valid; other statuses are sent unchanged.
            if (licenseState == "Mexico" || licenseState == "Canada" || licenseState == "International") isIntl = true;

            switch (submitted)
            {
                case "Valid":
                    if (isIntl) return "International";
                    return "Active";
                case "Permit":
                    return "Learner";
                case "Expired":
                    return "Expired";
                case "Suspended":
                    return "Suspended";
                case "Cancelled":
                    return "Cancelled";
                case "Not Licensed":
                    return "Never Licensed";
                case "Permanently Revoked":
                    return "Revoked";
                default:
                    return "Active";
            }
        }

        /// <summary>
        /// Uses the same three license-state values as GetDriverLicenseStatus; the two lists must
        /// change together or Country and status can disagree.
        /// </summary>
        private string GetLicenseCountry(string licenseState)
        {
            if (licenseState == "Mexico" || licenseState == "Canada" || licenseState == "International") return "International";
            else return "USA";
        }

        /// <summary>
        /// Paired with GetSR22FR44 on the same answer: "SR-22 Required" gives "Y" here and "SR22"
        /// there, while "No" or unknown gives "N" and blank.
        /// </summary>
        private string HasSR22FR44(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return "N";
                case "SR-22 Required":
                case "FR-44 Required":
                    return "Y";
                default:
                    return "N";
            }
        }

        private string GetSR22FR44(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return "";
                case "SR-22 Required":
                    return "SR22";
                case "FR-44 Required":
                    return "FR44";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Drivers are numbered by their position in driversList, the same way as in CreateDrivers,
        /// so i + 1 here must keep matching the PersDriver id.
        /// </summary>
        private List<XElement> GetAccidentViolations()
        {
            List<XElement> xElements = new List<XElement>();

            for (var i = 0; i < driversList.Count; i++)
            {
                Driver driver = driversList[i];
                List<DriverViolation> driverViolations = driver.DriverViolationsList;
                string exlPrefix = "";
                
                // A null or empty list is skipped here.
                if (driverViolations == null || driverViolations.Count < 1) continue;

                // The reference must match the id built in CreateDrivers, including the EXCLUDED
                // prefix, or the violation will not link to its driver.
                if (driver.RatedDriver == "Excluded") exlPrefix = "EXCLUDED";
                string driverRef = string.Format("{0}Drv{1}", exlPrefix, i + 1);

                foreach (DriverViolation violation in driverViolations)
                {
                    // One AccidentViolation per entry, with the violation date converted by the
                    // same date helper used for the other dates in the request.
                    XElement xViolation = new XElement("AccidentViolation",
                        new XAttribute("DriverRef", driverRef),
                        new XElement("AccidentViolationCd", GetViolationCode(violation.Violation)),
                        new XElement("AccidentViolationDt", CF.ConvertDateFromMiddleEndianToBigEndian(violation.ViolationDate))
                    );

                    xElements.Add(xViolation);
                }
            }

            // Returning null rather than an empty list adds no content to PersPolicy.
            return xElements.Count > 0? xElements : null;
        }

        /// <summary>
        /// Several inputs share a code: "Failure To Report Accident" and "Leave Scene of Accident"
        /// both give 11, and "Careless/Reckless driving" and "Other Major Violations" both give 4,
        /// so the carrier cannot tell them apart.
        /// </summary>
        private string GetViolationCode(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "2";
                case "Accident - Not At Fault":
                    return "3";
                case "Careless/Reckless driving":
                    return "4";
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                    // Both comprehensive claim sizes map to the same code, so the claim amount is
                    // not sent.
                    return "100";
                case "Drag Racing":
                    return "9";
                case "Driving Under The Influence":
                    return "5";
                case "Driving With A Suspended/Revoked License":
                    return "29";
                case "Failure To Report Accident":
                    return "11";
                case "Failure to stop for a school bus":
                    return "39";
                case "Failure to Yield":
                    return "21";
                case "Failure to Obey Traffic Device":
                    return "22";
                case "Felony Involving a Motor Vehicle":
                    return "8";
                case "Following Too Closely":
                    return "27";
                case "Improper Passing":
                    return "24";
                case "Improper Turn":
                    return "23";
                case "Leave Scene of Accident":
                    return "11";
                case "Open Container":
                    return "13";
                case "Other Major Violations":
                    return "4";
                case "Other Minor Violation":
                    return "26";
                case "Seat belt violation":
                case "Improper child restraint":
                    return "37";
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return "20";
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                    // Speeding is split into two codes at 16 mph over the limit.
                    return "220";
                case "Carpool violation":
                case "Unsafe vehicle/equipment":
                    return "80";
                case "Vehicular Manslaughter":
                    return "7";
                case "Wrong way/wrong lane":
                    return "25";
                default:
                    // Unknown violations go in as the generic minor violation code.
                    return "26";
            }
        }

        /// <summary>
        /// Example: "100" is sent as 250, "1000" as 1000, and "2500" as blank with a note, so
        /// CreateCoverage drops COLL for that vehicle.
        /// </summary>
        private string GetAutoCollision(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                case "0":
                    return "";
                // Deductibles under 250 are raised to 250, the lowest value this mapping sends.
                case "50":
                case "100":
                case "200":
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                case "2500":
                case "5000":
                    // Large collision deductibles drop the COLL coverage rather than rounding
                    // down; comprehensive has no such note and simply falls to blank.
                    aqMessages += "The Auto Collision value of " + submitted + " was not sent since the carrier does not offer this value." + Environment.NewLine;
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns blank for "2500", "5000" and any unknown value, so COMP is left off that vehicle
        /// with no message, unlike collision.
        /// </summary>
        private string GetAutoComprehensive(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                case "0":
                    return "";
                case "50":
                case "100":
                case "200":
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Rental is sent once at policy level; any single vehicle with "20/600" is enough to send
        /// 20 per day and 600 per occurrence for the whole policy.
        /// </summary>
        private void SetAutoRental(List<Auto> autos)
        {
            string stateSetting = "";
            foreach (Auto auto in autos)
            {
                // Only the exact value "20/600" survives the filter, so stateSetting is either
                // empty or "20/600" and the other cases in the switch below are never reached.
                if (string.IsNullOrWhiteSpace(auto.Rental) || auto.Rental != "20/600") continue;
                stateSetting = auto.Rental;
            }

            switch (stateSetting)
            {
                case "No Coverage":
                    rentalPerDay = "";
                    rentalPerOcc = "";
                    break;
                case "20/600":
                    rentalPerDay = "20";
                    rentalPerOcc = "600";
                    break;
                case "30/900":
                case "40/1200":
                case "50/1500":
                    aqMessages += "The rental value of " + stateSetting + " was not submitted since the carrier does not offer this value." + Environment.NewLine;
                    rentalPerDay = "";
                    rentalPerOcc = "";
                    break;
                default:
                    rentalPerDay = "";
                    rentalPerOcc = "";
                    break;
            }

        }

        /// <summary>
        /// Example: vehicles with "25", blank and "100" leave stateSetting at "100", which is sent
        /// as 50 with a note.
        /// </summary>
        private void SetAutoTowing(List<Auto> autos)
        {
            string stateSetting = "";
            foreach (Auto auto in autos)
            {
                // The last vehicle with a non-blank towing value decides the policy-level towing
                // limit; earlier vehicles are overwritten.
                if (string.IsNullOrWhiteSpace(auto.Towing)) continue;
                stateSetting = auto.Towing;
            }

            switch (stateSetting)
            {
                case "No Coverage":
                    towingPerOcc = "";
                    break;
                case "25":
                case "50":
                    towingPerOcc = "50";
                    break;
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    // Higher towing limits are lowered to 50 rather than dropped, and the user is
                    // told.
                    aqMessages += "The towing value of " + stateSetting + " was changed to 50 since the carrier does not offer this value." + Environment.NewLine;
                    towingPerOcc = "50";
                    break;
                default:
                    towingPerOcc = "";
                    break;
            }
        }

        /// <summary>
        /// The submitted date is first normalized by the date helper, and only dates more than 29
        /// days away are replaced.
        /// </summary>
        private string GetEffectiveDate(string submitted)
        {
            // The effective date is capped at 29 days from now; a later date is replaced with
            // today + 29 days, for example a date 45 days out becomes today + 29.
            int maxDaysTill = 29;
            string effDate = CF.DateSetPolicyEffectiveDate(submitted, LogFileName);
            if (CF.GetDaysDifferenceFromDate(effDate) > maxDaysTill){
                DateTime checkStartDate = DateTime.Now;
                checkStartDate = checkStartDate.AddDays(maxDaysTill);
                // ToShortDateString depends on the current culture; the later conversion to
                // year-first order expects a month/day/year short date.
                effDate = checkStartDate.ToShortDateString(); // correct date format is still good to respond with.
            }
            return CF.ConvertDateFromMiddleEndianToBigEndian(effDate);
        }

        /// <summary>
        /// A blank number adds no key, so a client with no phones produces no PhoneInfo elements at
        /// all.
        /// </summary>
        private Dictionary<string, string> CreateClientPhones()
        {
            Dictionary<string, string> clientPhones = new Dictionary<string, string>();
            
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) clientPhones["Home"] = client.PhoneNumber;
            if (!string.IsNullOrWhiteSpace(client.PhoneCell)) clientPhones["Mobile"] = client.PhoneCell;
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) clientPhones["Business"] = client.PhoneNumberAlt;

            return clientPhones;
        }

        /// <summary>
        /// Unknown or blank term text defaults to 6 months, which also sets the ContractTerm sent.
        /// </summary>
        private int GetPolicyTerm(string submitted)
        {
            switch (submitted)
            {
                case "6 Month":
                    return 6;
                case "12 Month":
                    return 12;
                default:
                    return 6;
            }
        }

        /// <summary>
        /// The tier names are mapped one to one, except that "Very Good" is lowered to "Good".
        /// </summary>
        private string GetCreditScore(string submitted)
        {
            switch (submitted)
            {
                case "Excellent":
                    return "Excellent";
                // "Very Good" is sent as "Good"; unknown tiers are sent as an empty score.
                case "Very Good":
                    return "Good";
                case "Average":
                    return "Average";
                case "Below Average":
                    return "Below Average";
                case "Poor":
                    return "Poor";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Any membership count, from "1" to "10+", becomes "YES"; "None" and unknown text become
        /// "NO".
        /// </summary>
        private string GetMotorClub(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "NO";
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10+":
                    return "YES";
                default:
                    return "NO";
            }
        }

        /// <summary>
        /// This per-vehicle yes/no answer is separate from the policy-level TL limit. A vehicle
        /// with "200" answers "YES" here, while SetAutoTowing sends the limit as 50.
        /// </summary>
        private string GetTowing(string submitted)
        {
            switch (submitted)
            {
                case "25":
                case "50":
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    return "YES";
                case "No Coverage":
                    return "NO";
                default:
                    return "NO";
            }
        }

        /// <summary>
        /// Rented homes and living with parents are grouped under OTH; unknown text falls back to
        /// DW, the owned-home code.
        /// </summary>
        private string GetResidenceType(string submitted)
        {
            switch (submitted)
            {
                case "Home (owned)":
                    return "DW";
                case "Condo (owned)":
                    return "CD";
                case "Apartment":
                    return "APT";
                case "Other":
                case "Rental Home/Condo":
                case "Live With Parents":
                    return "OTH";
                case "Mobile Home":
                    return "MH";
                default:
                    return "DW";
            }
        }

        private string GetTimeWithPriorCarrier(string submitted)
        {
            // Non-digits are stripped first, so "3 years" reads as 3; blank or unparseable text
            // gives 0 and is sent as under six months.
            int years = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));
            // Zero years is the only value sent as under six months; 1 to 4 and 5 or more form the
            // other two bands.
            if (years == 0) return "LESS_THAN_6_MONTHS";
            else if (years <= 4) return "1_TO_4_YEARS";
            else return "5_YEARS_OR_MORE";
        }

        private string GetPriorBI(string submitted)
        {
            // The General does not offer much coverage availability for default values
            switch (submitted)
            {
                // Prior limits are rounded to the three bands the carrier accepts; for example
                // 15/30 is sent as 25000 and 300 CSL as 100000.
                case "No Coverage":
                case "None Needed":
                    return "NONE";
                case "10/20":
                case "15/30":
                case "25/50":
                    return "25000";
                case "50/100":
                case "50 CSL":
                    return "50000";
                case "100/300":
                case "500/500":
                case "250/500":
                case "100 CSL":
                case "300 CSL":
                case "500 CSL":
                    return "100000";
                default:
                    return "NONE";
            }
        }

        private string GetPriorCarrier(string priorCarrier)
        {
            // The first list entry found anywhere inside the submitted name wins,
            // case-insensitively, so list order decides overlaps. A null prior carrier would throw
            // on ToUpper.
            List<string> priorCarriersMatch = priorCarriers.Where(x => priorCarrier.ToUpper().Contains(x.ToUpper())).ToList();
            if (priorCarriersMatch.Count > 0) return priorCarriersMatch[0];
            return "Other Standard";
        }

        /// <summary>
        /// Any value other than "Female" is sent as "M".
        /// </summary>
        private string GetGender(string submitted)
        {
            switch (submitted)
            {
                case "Male":
                    return "M";
                case "Female":
                    return "F";
                default:
                    return "M"; // minors and unknowns 
            }
        }

        /// <summary>
        /// "Separated" is sent as "P", and unknown text as "S".
        /// </summary>
        private string GetMaritalStatus(string submitted)
        {
            switch (submitted)
            {
                case "Single":
                    return "S";
                case "Married":
                    return "M";
                case "Widowed":
                    return "W";
                case "Divorced":
                    return "D";
                case "Separated":
                    return "P";
                default:
                    return "S";
            }
        }

        /// <summary>
        /// Only the exact answer "Yes" gives "Y".
        /// </summary>
        private string GetSuspendedLicense(string submitted)
        {
            switch (submitted)
            {
                case "Yes":
                    return "Y";
                case "No":
                    return "N";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// "Employee", "Other" and unknown text all give "OT"; "Domestic Partner" is sent as a
        /// spouse.
        /// </summary>
        private string GetDriverRelationshipToApplicant(string relationship)
        {
            switch (relationship)
            {
                case "Insured":
                    return "IN";
                case "Spouse":
                case "Domestic Partner":
                    return "SP";
                case "Child":
                    return "CH";
                case "Parent":
                    return "PA";
                case "Employee":
                case "Other":
                    return "OT";
                case "Relative":
                    return "RE";
                default:
                    return "OT"; 
            }
        }

        /// <summary>
        /// Returns null or a two-element array. A null array passed as XElement content adds
        /// nothing, so PersDriverInfo simply lacks the training nodes.
        /// </summary>
        private XElement[] GetDriverTraining(Driver driver, bool isMatureDriver)
        {
            // Training credit needs both the flag and a course date; a mature-driver check follows
            // so the user is told why the credit was left out.
            if (!driver.Training || string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate)) return null;
            else if (!isMatureDriver)
            {
                aqMessages += "Defensive Driving credit wasn't sent for Driver (" + driver.NameFirst + " " + driver.NameLast + ") because they're not a mature driver. Mature Drivers are 55 years or older." + Environment.NewLine;
                return null;
            }

            return new[] { 
                new XElement("DefensiveDriverCd", "DT"), 
                new XElement("DefensiveDriverDt", CF.ConvertDateFromMiddleEndianToBigEndian(driver.DefensiveDriverCourseDate)) 
            };
        }

        private bool IsMatureDriver(string submitted) 
        {  
            bool isMatureDriver = false;
            try
            {
                DateTime driverDOB;
                // An unparseable date of birth counts as not mature and never throws.
                if (!DateTime.TryParse(submitted, out driverDOB)) return isMatureDriver;
                DateTime today = DateTime.Today;
                TimeSpan diffDate = today - driverDOB;
                
                // Age uses a 365-day year and ignores leap days, so a driver can count as 55 a few
                // days before the birthday.
                int age = diffDate.Days / 365;
                if (age >= 55) isMatureDriver = true;
                
            } catch (Exception e)
            {
                Logging.writeLog("Error while trying to parse for date of birth: " + e.Message, LogFileName);
            }

            return isMatureDriver;
        }

        /// <summary>
        /// Used by both CreateVehicles and CreateLocation, so each vehicle's LocationRef always
        /// names a Location id that CreateLocation emits.
        /// </summary>
        private string GetGarageRef(Auto auto)
        {
            string GarageRef = "Gar1";
            // The garage reference depends only on the selected option text: mailing address gives
            // Gar1, property address Gar2, anything else Gar3. So all vehicles with other
            // addresses share Gar3 and one Location.
            if (auto.GarageLocation.Contains("Same As The Mailing Address"))
                GarageRef = "Gar1";
            else if (auto.GarageLocation.Contains("Same As The Property Address"))
                GarageRef = "Gar2";
            else GarageRef = "Gar3";

            return GarageRef;
        }

        /// <summary>
        /// The mileage text is sent as given, without parsing; blank text returns null, so no
        /// EstimatedAnnualDistance node is added.
        /// </summary>
        private XElement GetAnnualMilage(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted)) return null;
            return new XElement("EstimatedAnnualDistance",
                new XElement("NumUnits", submitted),
                new XElement("UnitMeasurementCd", "Miles")
            );
        }

        /// <summary>
        /// "Lien" is sent as FINANCE; unknown text is treated as owned with no payments.
        /// </summary>
        private string GetVehLeaseOptions(string submitted)
        {
            switch (submitted)
            {
                case "Owned":
                    return "OWN_NO_PAYMENTS";
                case "Leased":
                    return "LEASE";
                case "Lien":
                    return "FINANCE";
                default:
                    return "OWN_NO_PAYMENTS";
            }
        }

        /// <summary>
        /// Any named device type gives "Y"; only "None" and unknown text give "N".
        /// </summary>
        private string GetAntiTheftOptions(string submitted)
        {
            switch (submitted)
            {
                case "Active":
                case "Alarm Only":
                case "Passive":
                case "Vehicle Recovery System":
                case "Both Active and Passive":
                case "VIN# Etching":
                    return "Y";
                case "None":
                    return "N";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Commuting to work or school shares COM, and pleasure and unknown use share OT.
        /// </summary>
        private string GetVehicleUse(string submitted)
        {
            switch (submitted)
            {
                case "Business":
                    return "BU";
                case "Farming":
                    return "FM";
                case "To Work":
                case "To School":
                    return "COM";
                case "Pleasure":
                    return "OT";
                default:
                    return "OT";
            }
        }

        /// <summary>
        /// Used for MatureDriverInd, which takes 1 or 0 rather than yes/no.
        /// </summary>
        private string Get01FromBool(bool submitted)
        {
            return submitted ? "1" : "0";
        }

        /// <summary>
        /// Returns "Yes" or "No" in mixed case; callers that need upper case, such as the paperless
        /// answer, convert it.
        /// </summary>
        private string GetYesNoFromBool(bool submitted)
        {
            return submitted ? "Yes" : "No";
        }

        #endregion

        #region Request Document Creation Methods

        /// <summary>
        /// Shares the rquid field with the inner request, so both RqUID elements carry the same id.
        /// </summary>
        private XElement CreateInsuranceSvcRq()
        {
            return new XElement("InsuranceSvcRq",
                new XElement("RqUID", rquid),
                CreatePersAutoPolicyQuoteInqRq()
            );
        }

        /// <summary>
        /// Child elements appear in argument order, so this list fixes the order of Producer,
        /// InsuredOrPrincipal, PersPolicy, line of business and Location in the request.
        /// </summary>
        private XElement CreatePersAutoPolicyQuoteInqRq()
        {
            return new XElement("PersAutoPolicyQuoteInqRq",
                new XElement("RqUID", rquid),
                new XElement("TransactionRequestDt", transReqDt),
                new XElement("TransactionEffectiveDt", transEffDt),
                new XElement("CurCd", "USD"),
                CreateProducer(),
                CreateInsuredOrPrincipal(client.NameFirst, client.NameLast, clientPhones, client.EmailAddress, client.NameMiddle),
                CreatePersPolicy(),
                CreatePersAutoLineBusiness(),
                CreateLocation()
            );
        }

        /// <summary>
        /// The producer subcode is the username taken in the translator.
        /// </summary>
        private XElement CreateProducer()
        {
            return new XElement("Producer",
                new XElement("ProducerInfo",
                    new XElement("ProducerSubCode", producerSubcode)
                )
            );
        }

        /// <summary>
        /// Builds the applicant's party block; the mailing address always comes from the client
        /// record, whatever name arguments are passed.
        /// </summary>
        private XElement CreateInsuredOrPrincipal(string nameFirst, string nameLast, Dictionary<string, string> phones, string email = "", string nameMiddle = "")
        {
            return new XElement("InsuredOrPrincipal",
                new XElement("GeneralPartyInfo",
                    new XElement("NameInfo",
                        new XElement("PersonName",
                            new XElement("Surname", nameLast),
                            new XElement("GivenName", nameFirst),
                            CreateNodeIfNotBlank("OtherGivenName", nameMiddle)
                        )
                    ),
                    new XElement("Communications",
                        CreatePhoneInfo(phones),
                        new XElement("EmailInfo", 
                            CreateNodeIfNotBlank("EmailAddr", email)
                        )
                    ),
                    CreateAddr("MailingAddress", client.Address, client.City, client.State, client.Zip, client.Address2)
                )
            );
        }

        /// <summary>
        /// Addr1, City, StateProvCd and PostalCode are always written even when blank; only Addr2
        /// goes through CreateNodeIfNotBlank.
        /// </summary>
        private XElement CreateAddr(string addrType, string addr1, string city, string state, string zip, string addr2 = "") 
        {
            return new XElement("Addr",
                new XElement("AddrTypeCd", addrType),
                new XElement("Addr1", addr1),
                CreateNodeIfNotBlank("Addr2", addr2),
                new XElement("City", city),
                new XElement("StateProvCd", state),
                new XElement("PostalCode", zip)
            );
        }

        /// <summary>
        /// A lazy iterator, run when the enclosing XElement consumes it; an empty dictionary yields
        /// nothing, so Communications then holds only EmailInfo.
        /// </summary>
        private IEnumerable<XElement> CreatePhoneInfo(Dictionary<string, string> phones)
        {
            foreach (KeyValuePair<string, string> phone in phones)
            {
                yield return new XElement("PhoneInfo", new object[] {
                    new XAttribute("id", phone.Key),
                    new XElement("PhoneNumber", CF.PhoneToDashes(phone.Value))
                }); 
            }
        }

        /// <summary>
        /// The order of children follows the argument order; GetAccidentViolations comes last and
        /// adds nothing when it returns null.
        /// </summary>
        private XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy", 
                new XElement("LOBCd", "AUTOP"), 
                new XElement("ContractTerm", 
                    new XElement("DurationPeriod", 
                        new XElement("NumUnits", policyTerm)
                        , new XElement("UnitMeasurementCd", "MON")
                    )
                ),
                CreateCreditScore(creditScore),
                new XElement("MiscParty", 
                    new XElement("ItemIdInfo", 
                        new XElement("InsurerId", insurerId)
                    ), 
                    new XElement("MiscPartyInfo", 
                        new XElement("MiscPartyRoleCd", "AFFIL")
                    )
                ),
                CreateNodeIfNotBlank("QuoteInfo", 
                    CreateNodeIfNotBlank("CompanysQuoteNumber", quoteNumber)
                ), 
                CreateGoPaperless("com.thegeneral.tgp.v2_GoPaperless", paperless), 
                CreateCurrentlyInsured("com.thegeneral.tgp.v2_Currently_Insured", currentlyInsured), 
                CreateMotorClub("com.thegeneral.tgp.v2_MotorClub", motorClub),
                new XElement("PersApplicationInfo", 
                    new XElement("ResidenceTypeCd", residenceType)
                ),
                new XElement("com.thegeneral.tgp.v2_TimeWithPriorInsuranceCompany", yearsWithPrevCarrier),
                new XElement("com.thegeneral.tgp.v2_MostRecentBodilyInjury", mostRecentBodilyInjury),
                CreateNodeIfNotBlank("com.thegeneral.tgp.v2_MostRecentInsuranceProvider", previousCarrier),
                GetAccidentViolations()
            );
        }

        /// <summary>
        /// Every yes/no question in the request uses this QuestionCd/YesNoCd shape, including the
        /// per-vehicle towing question.
        /// </summary>
        private XElement CreateQuestionAnswer(string question, string answer)
        {
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", question),
                new XElement("YesNoCd", answer)
            );
        }

        /// <summary>
        /// Thin wrapper, like CreateMotorClub and CreateGoPaperless, that passes straight to
        /// CreateQuestionAnswer.
        /// </summary>
        private XElement CreateCurrentlyInsured(string question, string answer)
        {
            return CreateQuestionAnswer(question, answer);
        }

        private XElement CreateMotorClub(string question, string answer)
        {
            return CreateQuestionAnswer(question, answer);
        }

        private XElement CreateCreditScore(string creditScore)
        {
            // The credit score date is always today and the reason is always ESTIMATED, because
            // the score comes from the client's assumed credit tier.
            return new XElement("CreditScoreInfo", 
                new XElement("CreditScore", creditScore),
                new XElement("CreditScoreDt", CF.ConvertDateFromMiddleEndianToBigEndian(DateTime.Today.ToShortDateString())),
                new XElement("CSReasonDesc", "ESTIMATED")
            );
        }

        private XElement CreateGoPaperless(string question, string answer)
        {
            return CreateQuestionAnswer(question, answer);
        }

        /// <summary>
        /// Example: UM with blank limits also has a blank stacking option, so all three parts are
        /// null and no UM node is sent. PIP always has its fixed limit, so it is never dropped this
        /// way.
        /// </summary>
        private XElement CreateCoverage(string coverage, XElement[] elements)
        {
            if (elements == null || elements.Length < 1) return null;

            int validElementCt = 0;
            foreach (XElement element in elements)
            {
                if (element != null) validElementCt += 1;
            }

            // A coverage whose child parts are all null is omitted, so blank limits and
            // deductibles remove the whole coverage node instead of sending an empty one.
            if (validElementCt < 1) return null;

            return new XElement("Coverage",
                new XElement("CoverageCd", coverage),
                elements
            );
        }
        
        /// <summary>
        /// Blank amounts return null, which CreateCoverage counts as missing; the appliesTo code is
        /// added beside the amount.
        /// </summary>
        private XElement CreateLimit(string amt, string appliesTo = "")
        {
            if (string.IsNullOrWhiteSpace(amt)) return null;
            return new XElement("Limit",
                new XElement("FormatCurrencyAmt", 
                    new XElement("Amt", amt)
                ),
                CreateNodeIfNotBlank("LimitAppliesToCd", appliesTo)
            );
        }

        /// <summary>
        /// Same rule as CreateLimit: a blank amount returns null; "0" is not blank and is sent.
        /// </summary>
        private XElement CreateDeductible(string amt)
        {
            if (string.IsNullOrWhiteSpace(amt)) return null;
            return new XElement("Deductible",
                new XElement("FormatCurrencyAmt", 
                    new XElement("Amt", amt)
                )
            );
        }

        /// <summary>
        /// Returning null lets a coverage keep its limits while leaving out an option that does not
        /// apply.
        /// </summary>
        private XElement CreateOption(string option)
        {
            if (string.IsNullOrWhiteSpace(option)) return null;
            return new XElement("Option",
                new XElement("OptionCd", option)
            );
        }

        private XElement CreatePersAutoLineBusiness()
        {
            // Policy-level coverages come before drivers and vehicles. PIP always carries a fixed
            // 10000 per-person limit, so it is sent for every quote; the other coverages disappear
            // when all their parts are blank.
            return new XElement("PersAutoLineBusiness",
                new XElement("LOBCd", "AUTOP"),
                CreateCoverage("BI", new[] {
                    CreateLimit(bodilyInjuryPerAcc, "PerAcc"),
                    CreateLimit(bodilyInjuryPerPerson, "PerPerson")
                }),
                CreateCoverage("PD", new[] {
                    CreateLimit(propertyDamage, "PropDam")
                }),
                CreateCoverage("UM", new[] {
                    CreateLimit(uninsuredMotoristBIPerAcc, "PerAcc"),
                    CreateLimit(uninsuredMotoristBIPerPerson, "PerPerson"),
                    CreateOption(stackedCoverageUMBI)
                }),
                CreateCoverage("PIP", new[] {
                    CreateLimit("10000", "PerPerson"),
                    CreateDeductible(pipDeductible),
                    CreateOption(optionPIP)
                }),
                CreateCoverage("MEDPM", new[] {
                    CreateLimit(medicalPayments, "PerPerson")
                }),
                CreateCoverage("RREIM", new[] {
                    CreateLimit(rentalPerOcc, "PerOcc"),
                    CreateLimit(rentalPerDay, "PerDay")
                }),
                CreateCoverage("TL", new[] {
                    CreateLimit(towingPerOcc, "PerOcc")
                }),
                CreateDrivers(),
                CreateVehicles(),
                CreateNodeIfNotBlank("ContinuousInsuranceCd", continuousInsurance)
            );
        }

        private IEnumerable<XElement> CreateDrivers()
        {
            for (var i = 0; i < driversList.Count; i++)
            {
                Driver driver = driversList[i];
                string exlPrefix = "";
                // Drivers are numbered by list position, starting at 1, whether or not excluded;
                // excluded ones get the EXCLUDED prefix, so ids read Drv1, EXCLUDEDDrv2, Drv3.
                if (driver.RatedDriver == "Excluded") exlPrefix = "EXCLUDED";
                string persDriver = string.Format("{0}Drv{1}", exlPrefix, i + 1);
                yield return new XElement("PersDriver", new object[]
                {
                    new XAttribute("id", persDriver),
                    CreateGeneralPartyInfo(driver),
                    new XElement("DriverInfo", 
                        CreatePersonInfo(driver),
                        CreateLicense(driver)     
                    ),
                    CreatePersDriverInfo(driver)
                });
            }
        }

        /// <summary>
        /// The driver's name block only; no address or contact details are sent per driver.
        /// </summary>
        private XElement CreateGeneralPartyInfo(Driver driver)
        {
            return new XElement("GeneralPartyInfo", 
                new XElement("NameInfo", 
                    new XElement("PersonName",
                        new XElement("Surname", driver.NameLast),
                        new XElement("GivenName", driver.NameFirst),
                        CreateNodeIfNotBlank("OtherGivenName", driver.NameMiddle)
                    )
                )
            );
        }

        /// <summary>
        /// Gender and marital status go through their mappers, with default fallbacks, while the
        /// birth date is only reformatted.
        /// </summary>
        private XElement CreatePersonInfo(Driver driver)
        {
            return new XElement("PersonInfo",
                new XElement("GenderCd", 
                    GetGender(driver.Gender)
                ),
                new XElement("BirthDt", CF.ConvertDateFromMiddleEndianToBigEndian(driver.DateOfBirth)),
                new XElement("MaritalStatusCd", 
                    GetMaritalStatus(driver.MaritalStatus)
                )
            );
        }

        /// <summary>
        /// Country and license status both depend on LicenseState. The license number is passed
        /// through Encryption.DecryptIt before it is written.
        /// </summary>
        private XElement CreateLicense(Driver driver)
        {
            string licenseCountry = GetLicenseCountry(driver.LicenseState);
            return new XElement("License",
                    new XElement("com.thegeneral.tgp.v2.LicenseStatusCd", 
                        GetDriverLicenseStatus(driver.LicenseStatus, driver.LicenseState)
                    ),
                    new XElement("LicensedDt", CF.ConvertDateFromMiddleEndianToBigEndian(CF.GetDriverDateFirstLicensed(driver))),
                    new XElement("LicensePermitNumber", Encryption.DecryptIt(driver.LicenseNumber)),
                    new XElement("StateProvCd", driver.LicenseState),
                    new XElement("Country", licenseCountry),
                    new XElement("SuspensionRevocationDesc", 
                        GetSuspendedLicense(driver.SuspendRevoked5)
                    )
            );
        }

        /// <summary>
        /// Maturity is worked out once and used both for MatureDriverInd and to decide whether
        /// GetDriverTraining sends the defensive-driving credit.
        /// </summary>
        private XElement CreatePersDriverInfo(Driver driver)
        {
            bool isMatureDriver = IsMatureDriver(driver.DateOfBirth);

            return new XElement("PersDriverInfo",
                new XElement("DriverRelationshipToApplicantCd", 
                    GetDriverRelationshipToApplicant(driver.Relationship)
                ),
                GetDriverTraining(driver, isMatureDriver),
                new XElement("MatureDriverInd",
                    Get01FromBool(isMatureDriver)
                ),
                CreateNodeIfBothNotBlank("FinancialResponsibilityFiling",
                  CreateNodeIfNotBlank("ReasonForFilingDesc", 
                    GetSR22FR44(driver.SR22FR44)
                  ),
                  new XElement("FilingStatusCd", 
                    HasSR22FR44(driver.SR22FR44)
                  )
                )
            );
        }

        /// <summary>
        /// Vehicles are numbered Veh1, Veh2 and so on by list position, and each one points to the
        /// garage Location chosen by GetGarageRef.
        /// </summary>
        private IEnumerable<XElement> CreateVehicles()
        {
            for (var i = 0; i < autosList.Count; i++)
            {
                Auto auto = autosList[i];
                string vehRef = string.Format("Veh{0}", i + 1);
                string garRef = GetGarageRef(auto);
                // A VIN containing "11111" is also sent as VehSymbolCd; every other VIN leaves the
                // node out.
                string stub = auto.VIN.Contains("11111") ? auto.VIN : "";

                yield return new XElement("PersVeh", new object[]
                {
                    new XAttribute("id", vehRef),
                    new XAttribute("LocationRef", garRef),
                    new XElement("Manufacturer", auto.Make),
                    new XElement("Model", auto.Model),
                    new XElement("ModelYear", auto.Year),
                    GetAnnualMilage(auto.AnnualMileage),
                    new XElement("com.thegeneral.tgp.v2.VehOwnLeaseOptionCd",
                        GetVehLeaseOptions(auto.OwnershipStatus)
                    ),
                    CreateNodeIfNotBlank("VehSymbolCd", stub),
                    new XElement("VehIdentificationNumber", auto.VIN),
                    new XElement("AntiLockBrakeCd", 
                        GetYNFromYesNo(auto.AntiLockBrakes)
                    ),
                    new XElement("AntiTheftDeviceCd", 
                        GetAntiTheftOptions(auto.AntiTheft)
                    ),
                    new XElement("VehUseCd", 
                        GetVehicleUse(auto.UseType)
                    ),
                    CreateQuestionAnswer("com.thegeneral.tgp.v2_Towing_Coverage", 
                        GetTowing(auto.Towing)
                    ),
                    CreateCoverage("COMP", new [] {
                        CreateDeductible(
                            GetAutoComprehensive(auto.Comprehensive)
                        )
                    }),
                    CreateCoverage("COLL", new[] {
                        CreateDeductible(
                            GetAutoCollision(auto.Collision)
                        )
                    })
                });

            }
        }

        private IEnumerable<XElement> CreateLocation()
        {
            List<string> addedRefs = new List<string>();

            for (var i = 0; i < autosList.Count; i++)
            {
                Auto auto = autosList[i];
                string garageRef = GetGarageRef(auto);
                Address garAdd = auto.GetGarageAddress(client, ho);
                
                // One Location per distinct garage reference; the address of the first vehicle
                // with that reference is used, and later vehicles with the same reference but a
                // different address are not sent.
                if (!addedRefs.Contains(garageRef))
                {
                    addedRefs.Add(garageRef);
                    yield return new XElement("Location",
                    new object[] {
                        new XAttribute("id", garageRef),
                        CreateAddr("GaragingAddress", garAdd.Line1, garAdd.City, garAdd.State, garAdd.Zip, garAdd.Line2)
                    });
                }
            }
        }

        #endregion


        #region Base Request CLass Methods


        /// <summary>
        /// The sign-on block uses a fixed role, customer id and language, plus today's date in
        /// year-first form through the same date helper.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            return new XElement("SignonRq",
                new XElement("SignonTransport", new[] {
                    new XElement("SignonRoleCd", "Agent"),
                    CreateCustId()
                }),
                new XElement("ClientDt", CF.ConvertDateFromMiddleEndianToBigEndian(DateTime.Now.ToShortDateString())),
                new XElement("CustLangPref", "English"),
                CreateClientApp()
            );
        }

        /// <summary>
        /// Fixed customer identification values; nothing here depends on the client or the agency.
        /// </summary>
        private XElement CreateCustId()
        {
            return new XElement("CustId",
                new XElement("SPName", "www.agency-rater.example"),
                new XElement("CustPermId", "RFQ1")
            );
        }

        /// <summary>
        /// Builds the CustPswd block. The request copy saved to disk has its Pswd and CustLoginId
        /// values blanked in CreateRequestObject.
        /// </summary>
        private XElement CreateCustPswd()
        {
            return new XElement("CustPswd",
                new XElement("EncryptionTypeCd", ""),
                new XElement("Pswd", CLI.Password)
            );
        }

        /// <summary>
        /// Fixed client application identity sent with every request.
        /// </summary>
        private XElement CreateClientApp()
        {
            return new XElement("ClientApp",
                new XElement("Org", "TGP"),
                new XElement("Name", "Partner"),
                new XElement("Version", "14.02")
            );
        }

        #endregion
    }
}
