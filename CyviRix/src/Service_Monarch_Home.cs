/*
 * Builds and sends a homeowners, renters, condo or dwelling-fire quote to the carrier's REST
 * quoting API through RestSharp, as one ServicePropertyCarrier implementation.
 * CarrierSpecificTranslator runs first and turns the lead's client and ho records into carrier
 * code strings held in private fields. Several of those steps depend on flags or totals set
 * earlier in the same method. PerformWebService then gets a bearer token, has CreateRequestObject
 * serialize the fields to JSON, sends it as a POST (or as a PUT when a policyId is known) and
 * hands the reply to ParseForCarrierResults. The parser either records a premium, records a zero
 * quote with messages, or adjusts coverage fields and raises a requote flag that makes
 * PerformWebService send once more. The Get... helpers map the lead's display text to the
 * carrier's codes, and yes/no answers are coded "100" and "200".
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Remote;
using System.Text.RegularExpressions;
using System.Threading.Tasks.Sources;
using OpenQA.Selenium.Support.Extensions;
using AngleSharp.Common;
using System.Drawing.Text;
using Newtonsoft.Json;
using static CyviRix.Automation.ServicePropertyCarrier;
using RestSharp;
using Newtonsoft.Json.Linq;
using CyviRix.Automation;
using CyviRix.Monarch;
using CyviRix.EllaNia;
using static CyviRix.Service_Monarch_Home;

namespace CyviRix
{
    /// <summary>
    /// Holds every intermediate value of one quote as instance state. CarrierSpecificTranslator
    /// fills the fields, CreateRequestObject reads them, and ParseForCarrierResults can rewrite
    /// coverage fields and flags before a resend. Flags such as requotedNoPolicyId and the porch
    /// square-foot total are never reset in this class, so each instance serves one quote run.
    /// client, ho, CF, PQ, Log, pqMessages and addDesc come from ServicePropertyCarrier; here
    /// pqMessages collects notes for the user and addDesc a short description of the quote.
    /// </summary>
    class Service_Monarch_Home : ServicePropertyCarrier
    {
        public override string CarrierName { get { return "Monarch"; } }
        public override Guid Carrier_Id { get { return new Guid("1A21AB43-8A6F-4260-9C60-29072A5828B9"); } }
        /// <summary>
        /// Endpoint_Id is the key GetToken uses to read and store the cached bearer token through
        /// QRFrontDoorClient.
        /// </summary>
        public override Guid Endpoint_Id { get { return new Guid("c3c634e0-720e-4fe6-bb8e-f5528de3ed66"); } }
        /// <summary>
        /// Filled by GetClaimCount during translation and read again by GetLosses while the request
        /// is built, so GetLosses depends on CarrierSpecificTranslator having run first.
        /// </summary>
        private List<Claim> claims;
        /// <summary>
        /// Form-type flags. GetFormType sets exactly one of these four to true and treats an
        /// unknown label as HO3. Nearly every mapping below branches on them, so GetFormType must
        /// run before the other translation steps.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool HO6;
        private bool DP3;
        /// <summary>
        /// Product flags taken from the constructor's Product string in CarrierSpecificTranslator.
        /// With a product other than "FNIC" or "MNIC" both stay false, and only the form-type
        /// branches apply.
        /// </summary>
        private bool fnic;
        private bool mnic;
        private bool onePackageOnly;
        private bool prevent = false;
        /// <summary>
        /// Toggled by ParseForCarrierResults when a known error reply arrives without a more
        /// specific message. While it is true, PerformWebService rebuilds the JSON and resends once
        /// with policyId cleared, which turns the request into a POST.
        /// </summary>
        private bool requoteWithOutPolicyId = false;
        /// <summary>
        /// Set by ParseForCarrierResults after it rewrites a coverage amount from an eligibility or
        /// rating message. Once it is true, later replies skip the prevent-detail loop, so prevent
        /// details drive at most one round of coverage adjustment.
        /// </summary>
        private bool requoteWithUpdatedJson = false;
        private bool requoteAuthIssue = false;
        /// <summary>
        /// One-shot guards. Once a guard is true, the matching rebuild or resend branch in
        /// PerformWebService is not taken again. ParseForCarrierResults also reads them to choose
        /// between retrying and giving up.
        /// </summary>
        private bool requotedWithJson = false;
        private bool requotedNoPolicyId = false;
        /// <summary>
        /// True only for the stage agency and user pair checked in CarrierSpecificTranslator. It
        /// selects the stage base URL and keeps GetToken from reading or writing the shared token
        /// cache.
        /// </summary>
        private bool stageEnvironment = false;
        /// <summary>
        /// Set when a new purchase's purchase date is 30 or more days from the effective date. It
        /// turns the new-purchase answer off, forces a lapse code of "31" and clears the prior
        /// carrier.
        /// </summary>
        private bool newPurchase30FromEffective;
        /// <summary>
        /// Sum of all garage areas as entered, written by GetGarageType and added to the square
        /// footage under roof for the product and form cases handled at the end of
        /// CarrierSpecificTranslator.
        /// </summary>
        private int totalGarageSqFT = 0;
        /// <summary>
        /// Running total of the raw porch, patio and balcony square feet, added to by
        /// GetHomeFeatureSquareFeet; decks are not counted.
        /// </summary>
        private int porchPatioBalconySqFt = 0;
        private int totalAreaSqFt = 0;
        private int ageOfHome = 0;
        private int floorcapacityTotal = 0;
        /// <summary>
        /// Percentage points of floor area not yet assigned while GetFlooring walks the floor
        /// types. GetValidCapacityPct subtracts from it, and GetFlooring stops once it reaches zero
        /// or below.
        /// </summary>
        private int floorCapacityRemaining = 100;
        private int yearbuilt = 0;
        /// <summary>
        /// Three home-feature slots with their square-foot buckets. CreateRequestObject always
        /// reads indexes 0 to 2, so both arrays are created with length three before any slot is
        /// filled.
        /// </summary>
        private string[] homeFeatureList;
        private string[] homeFeatureListSquareFeet;
        /// <summary>
        /// Up to three floor covering codes with matching percentages in hundredths ("3000" is 30
        /// percent), filled in order by GetFlooring.
        /// </summary>
        private string[] floorTypes;
        private string[] floorTypePcts;
        /// <summary>
        /// Product code from the constructor. It is sent as Carrier in the request and compared
        /// with "FNIC" and "MNIC" to set the product flags.
        /// </summary>
        private string product = "";
        /// <summary>
        /// Coverage A handed in by the caller. Any value whose digits are not "0" is used instead
        /// of the lead's own Coverage A.
        /// </summary>
        private string rceCovA = "";
        private string formType = "";
        private string policyEffectiveDate = "";
        private string propertyStreetNumber = "";
        private string propertyStreetName = "";
        private string propertyAddress2 = "";
        /// <summary>
        /// Bearer token shared by GetToken and CreateRestRequest. PerformWebService only checks its
        /// own local copy before it builds the request.
        /// </summary>
        private string token = "";
        private string tokenPostUser;
        private string tokenPostPassword;
        private string additionalAmountsOfInsurance;
        private string policyId;
        private string allOtherPerilsDeductible;
        private string animalLiability;
        private string insuredByCorporation;
        private string applicantFirstName;
        private string applicantLastName;
        private string bankruptcy;
        private string foreclosure;
        private string basement;
        private string basementPercent;
        private string requestString;
        private string bcegCode;
        private string windMitigationForm;
        private string openingProtectionType;
        private string openingProtectionWLMForm;
        private string roofDeckAttachmentType;
        private string roofWallConnectionType;
        private string secondaryWaterResistance;
        private string bcEquivalent;
        private string lockedEntrance;
        private string burglarAlarm;
        private string businessOnPremises;
        private string centralAir;
        private string childCare;
        private string cladding;
        private string personalPropertyExclusion;
        private string condoRentedOthers;
        private string coverageD;
        private string coverageDPct;
        private string constructionType;
        private string convertedBuilding;
        private string coverageA;
        /// <summary>
        /// covBPct keeps the percentage text chosen for Coverage B, such as "10%", while
        /// coverageBPct holds its code in hundredths, such as "1000". The Coverage C and D pairs
        /// below follow the same split.
        /// </summary>
        private string covBPct;
        private string coverageBPct;
        private string coverageB;
        private string coverageCPct;
        private string coverageC;
        /// <summary>
        /// Coverage C as displayed. SetCoverages makes it equal to coverageC for HO4, HO6 and DP3,
        /// and ParseForCarrierResults brings it back in line after a coverage adjustment.
        /// </summary>
        private string coverageCDisp;
        private string covCPct;
        private string covDPct;
        private string coverageL;
        private string coverageM;
        private string coverageE;
        private string coverageF;
        private string coverageFExcluded;
        private string occupation;
        private string distanceFireHydrant;
        private string distanceFireStation;
        private string distanceToCoast;
        private string divingBoardSlide;
        private string dogs;
        private string ePolicy;
        private string exoticAnimal;
        private string fireAlarm;
        private string floorCoveringType;
        private string foundationType;
        private string fullBathType;
        private string halfBathType;
        private string garageType;
        private string burglarAlarmCompany;
        private string fireAlarmCompany;
        private string garageSqFt;
        private string gatedCommunity;
        private string gatedCommunitySecurity;
        private string golfCartCoverage;
        private string hurricaneDeductible;
        private string coveredPorch;
        private string wiringType;
        private string wiringRemediated;
        /// <summary>
        /// Package name read from carrier defaults in GetDefaults. For MNIC HO3 quotes it is mapped
        /// by GetPackage into package, which is sent as the deluxe endorsement option.
        /// </summary>
        private string packageDef;
        private string package;
        private string differentPrimaryAddressInLast2Years;
        private string homeStyle;
        private string sinkHoleCoverage;
        private string hoaType;
        private string identityTheft;
        private string includesWind;
        private string increasedOrdinanceLimit;
        private string insuranceScore;
        private string useInsuranceScore;
        private string runInsuranceScore;
        private string phoneNumber;
        private string insuredMaritalStatus;
        private string insured2MaritalStatus;
        private string kitchen;
        private string lapseInCoverage;
        private string polybutylenePlumbing;
        private string paymentPlan;
        private string limitedWaterDamage;
        private string limitedWaterLimit;
        private string waterDamageExclusion;
        private string lossAssessmentCoverage;
        private string numberOfClaims;
        private string mailingEqualPropertyAddress;
        private string mechanicalBreakdown;
        private string moldLimit;
        private string moldLiabilityLimit;
        private string monthsRented;
        private string monthsUnoccupied;
        private string nearCommercial;
        private string newPurchase;
        private string homeOccupancy;
        private string nonDomesticAnimals;
        private string numberOfFullBaths;
        private string numberOfBaths;
        private string fireplaces;
        private string numberOfStories;
        private string numberOfHalfBaths;
        private string numberOfKitchens;
        private string payor;
        private string personalInjury;
        private string personalPropertyReplacementCost;
        private string propertyUsage;
        private string pets;
        private string poolFence;
        private string poolType;
        private string poolSize;
        private string previousDamage;
        private string primaryHeat;
        private string primeTime;
        /// <summary>
        /// Prior carrier code from GetPriorCarrier. "999" means the name was not in the table; in
        /// that case priorCarrierName carries the raw text.
        /// </summary>
        private string priorCarrier;
        private string priorCoverageDeclined;
        private string smokers;
        private string woodStove;
        private string priorCoverageLast3years;
        private string priorExpirationDate;
        private string propertyForSale;
        private string propertyOccupancy;
        private string fullName;
        private string refrigeratedContents;
        private string purchaseDate;
        private string purchasePrice;
        private string remoteAccess;
        private string rentalPeriod;
        private string shortTermRental;
        private string updatePlumbingYear;
        private string waterHeaterYear;
        private string roofCoveringType;
        private string roofGeometryType;
        private string roofGeometryTypeWLM;
        private string screenedEnclosureLimit;
        private string screenedEnclosure;
        private string screenedEnclosureSquareFeet;
        private string serviceLine;
        private string skateBoardRamp;
        private string specialCoverageA;
        private string specialCoverageC;
        private string sprinklers;
        private string totalArea;
        private string structureType;
        private string townhouseStructureType;
        private string theftCoverage;
        private string trampoline;
        private string underRenovation;
        private string undergroundTank;
        private string viciousAnimal;
        private string wallHeight;
        private string waterBackup;
        private string windMitigationInspectionDate;
        private string multiPolicy;
        /// <summary>
        /// pid and theQuote come from a parsed reply: the carrier's quote id and the TotalPremium
        /// rate result.
        /// </summary>
        private string pid;
        private string theQuote;
        /// <summary>
        /// Specific failure text chosen in ParseForCarrierResults. When it is set, a known error
        /// reply becomes a zero quote instead of a retry without the policy id.
        /// </summary>
        private string quoteText;
        private string quoteURL;
        /// <summary>
        /// Failure text passed to CreateZeroQuote. Several parse steps append to it rather than
        /// replace it, so it can hold more than one message.
        /// </summary>
        private string errorText;
        private string userName;
        private string roofYear;
        private string coApplicantDateOfBirth;
        private string dateOfBirth;
        private string propertyCity;
        private string mailingAddress2;
        private string priorCarrierName;
        private string sinkholeLossType;
        private string arson;
        private string roofLossSettlement;
        private string coApplicantOccupation;
        private string additionalInsured;
        private string tanklessWaterHeater;
        /// <summary>
        /// Base URL chosen from stageEnvironment. GetSubmitURL and GetTokenURL fill it on demand if
        /// translation has not set it yet.
        /// </summary>
        private string urlEnv;

        /// <summary>
        /// Sends to the quotes collection for a new quote and to that quote's own path once
        /// policyId is known. This matches the POST/PUT choice in CreateRestRequest.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (string.IsNullOrWhiteSpace(urlEnv)) urlEnv = GetUrlEnvironment();
            if (string.IsNullOrWhiteSpace(policyId)) return urlEnv + "quotes";
            else return urlEnv + "quotes/" + policyId;
        }

        /// <summary>
        /// Token endpoint used by GetToken when no cached token is available.
        /// </summary>
        protected string GetTokenURL()
        {
            if (string.IsNullOrWhiteSpace(urlEnv)) urlEnv = GetUrlEnvironment();
            return urlEnv + "/oauth/login";
        }

        /// <summary>
        /// Reports JSON as the exchange format for this carrier.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Each '*'-separated entry of the lead's dog breeds is compared with this list exactly and
        /// case-sensitively. Any match marks the dogs answer as yes.
        /// </summary>
        private List<string> inEligibleDogList = new List<string> {
            "Akita", "American Bulldog", "American Staffordshire Terrier",
            "Beauceron", "Caucasian Mountain Dog", "Chow Chow",
            "Doberman Pinscher", "German Shepherd", "Great Dane", "Keeshond", "Pit Bull",
            "Presa Canario", "Rottweiler", "Staffordshire Bull Terrier"
        };

        //Constructor
        public Service_Monarch_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, string Product = "FNIC", string CovA = "0") : base(C, H, HandsFree, TreeNode)
        {
            // Product defaults to "FNIC" and CovA to "0". A CovA of "0" makes the translator fall
            // back to the lead's own Coverage A.
            product = Product;
            rceCovA = CovA;
        }

        /// <summary>
        /// Runs one full quote exchange: token, request, reply parsing and up to two kinds of
        /// resend. Nothing is sent when no token comes back, because GetToken has already recorded
        /// a zero quote in that case.
        /// </summary>
        protected override void PerformWebService()
        {
            // A local copy of the token. GetToken also stores it in the field that
            // CreateRestRequest puts into the Authorization header.
            string token = GetToken();

            if (!string.IsNullOrWhiteSpace(token))
            {
                // CreateRequestObject reads the fields that CarrierSpecificTranslator filled, so
                // translation must already have run at this point.
                string jsonRequest = CreateRequestObject();
                Log.RequestBody = jsonRequest;
                RestRequest request = CreateRestRequest(jsonRequest);
                Log.RequestSent = DateTime.UtcNow;
                RestClient client = CreateRestClient();
                IRestResponse response = SendRequestObject(client, request);

                // The body is logged even when it is empty. An empty body is followed by the
                // status code, so the log still shows what came back.
                LogResponseFile(response.Content);
                if (string.IsNullOrWhiteSpace(response.Content))
                {
                    LogResponseFile(response.StatusCode.ToString());
                }

                // ParseForStandardErrors runs before the carrier-specific parsing, and the
                // inherited valid flag is checked afterwards to decide whether the body is parsed.
                ParseForStandardErrors(response, false);

                // The Unauthorized status is compared by its enum name. It only fills errorText
                // and adds a user note; it does not stop the steps below.
                if (response.StatusCode.ToString() == "Unauthorized")
                {
                    errorText = "Carrier response from Token API is Unauthorized. Verify login credentials and if valid, try quote again later.";
                    pqMessages += "Carrier Token API returns unauthorized when too many requests are received in a short period of time. They are working on resolving the intermittent issue. Try the quote again later and it may work.\r\n\r\n";
                }

                // Parsing can set policyId, change coverage fields and raise the requote flags
                // checked below.
                if (valid) ParseForCarrierResults(response.Content);

                // The API log is saved after each send. ResendQuote saves its own entry in the
                // same way.
                QRFrontDoorClient.AddApiLog(Log);

                // First resend case. ParseForCarrierResults cleared policyId after a known error
                // reply, so the rebuilt JSON goes out as a new POST. requotedNoPolicyId limits
                // this to one attempt and later tells the parser to give up on the same error.
                if (requoteWithOutPolicyId && !requotedNoPolicyId)
                {
                    requotedNoPolicyId = true;
                    jsonRequest = CreateRequestObject();
                    ResendQuote(jsonRequest);
                }

                // Second resend case, for adjusted coverages. The JSON is rebuilt only the first
                // time this runs. When the parser has set policyId to the returned quote id, the
                // resend is a PUT that updates that quote.
                if (requoteNeeded())
                {
                    if (requoteWithUpdatedJson && !requotedWithJson)
                    {
                        requotedWithJson = true;
                        jsonRequest = CreateRequestObject();
                    }
                    ResendQuote(jsonRequest);
                }
            }
        }

        /// <summary>
        /// True when an adjusted request is waiting and has not been sent yet, or when
        /// requoteAuthIssue is set.
        /// </summary>
        private bool requoteNeeded()
        {
            if (requoteWithUpdatedJson && !requotedWithJson) return true;
            else if (requoteAuthIssue) return true;
            else return false;
        }

        /// <summary>
        /// Sends a body that is already built and handles the reply the way PerformWebService does.
        /// On an Unauthorized status it returns true at once, before parsing and before the API
        /// log; in every other case it returns false.
        /// </summary>
        private bool ResendQuote(string Object)
        {
            Log.RequestBody = Object;

            Logging.writeLog("Resending Quote", LogFileName);

            RestRequest restRequest = CreateRestRequest(Object);
            Log.RequestSent = DateTime.UtcNow;
            RestClient client = CreateRestClient();
            IRestResponse response = SendRequestObject(client, restRequest);

            LogResponseFile(response.Content);

            ParseForStandardErrors(response, false);

            if (response.StatusCode.ToString() == "Unauthorized")
            {
                return true;
            }

            // When valid is not set, only the result field is logged here; no zero quote is
            // created in this method.
            if (valid)
            {
                Logging.writeLog("Parsing carrier results", LogFileName);
                ParseForCarrierResults(response.Content);
            }
            else
            {
                Logging.writeLog("Method ResendQuote - Valid may be false, result = " + result, LogFileName);
            }

            QRFrontDoorClient.AddApiLog(Log);

            return false;
        }

        //CarrierSpecificTranslator
        protected override bool CarrierSpecificTranslator()
        {
            //Credentials
            tokenPostUser = "YOUR_API_USERNAME";
            tokenPostPassword = "YOUR_API_PASSWORD";
            // userName goes into the UserId header of every request and into the location error
            // text. Without a CLI record it stays null.
            if (CLI != null)
            {
                userName = CLI.Username;
            }

            // fnic and mnic come straight from the product string. Only MNIC carries a stored
            // policy id into the first request, which makes that first send a PUT to the existing
            // quote.
            fnic = product == "FNIC";
            if (product == "MNIC")
            {
                mnic = true;
                policyId = ho.MonarchPolicyId;
            }

            // Stage mode needs two conditions: the agency is on the stage list or matches the
            // listed id, and the client username is one of the two stage users. It must be decided
            // before the URL is chosen below.
            if ((QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || "QR112883135341".Contains(QRGlobals.agency.QRId)) && (CLI?.Username == "stage-user-1" || CLI?.Username == "stage-user-2"))
            {
                stageEnvironment = true;
                pqMessages = "Quoted in STAGE ENVIRONMENT.\r\n" + pqMessages;
            }

            // The RCE is not run for this carrier; the note only informs the user.
            if (ho.RCE) pqMessages = pqMessages + "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            // Must come after the stage decision, because GetUrlEnvironment reads
            // stageEnvironment.
            urlEnv = GetUrlEnvironment();

            // Sets the form-type flags as a side effect. Every later step that tests HO3, HO4, HO6
            // or DP3 depends on this call.
            formType = GetFormType(ho.FormType);

            // Years since the build year. The water-damage rules and the DP3 age note below use
            // it.
            ageOfHome = CF.GetYearsDifferenceFromYear(ho.YearBuilt);

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // When CF.GetDaysDifferenceFromDate reports more than 120 days, the date is replaced
            // by today plus 120 days in MM/dd/yyyy form. The result then passes through
            // CF.ConvertDateFromMiddleEndianToBigEndian, like the prior expiration date below.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 120)
            {
                policyEffectiveDate = DateTime.Now.AddDays(120).ToString("MM/dd/yyyy");
            }
            policyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate);

            //Address
            string[] propertyAddress = ho.Address.Split(' ');
            // The first space-separated word is the street number. The remaining words, joined
            // again with single spaces, form the street name, so "123 Main St N" gives "123" and
            // "Main St N". A one-word address leaves the street name empty.
            propertyStreetNumber = propertyAddress[0];
            for (int i = 1; i < propertyAddress.Count(); i++)
            {
                if (i != propertyAddress.Count() - 1)
                    propertyStreetName += propertyAddress[i] + " ";
                else
                    propertyStreetName += propertyAddress[i];
            }

            propertyAddress2 = ho.Address2;
            // A single-character unit such as "B" is sent as "#B"; longer values pass unchanged.
            // The mailing unit below follows the same rule.
            if (propertyAddress2.Length == 1)
            {
                propertyAddress2 = "#" + propertyAddress2;
            }

            propertyCity = ho.City;
            // Only the abbreviation "ISL BCH" is expanded; other city text is sent as entered.
            propertyCity = propertyCity.Replace("ISL BCH", "ISLES BEACH");

            mailingAddress2 = client.Address2;
            if (mailingAddress2.Length == 1)
            {
                mailingAddress2 = "#" + mailingAddress2;
            }

            // Returns "" for HO4, "100" for corporation-type entities and "200" otherwise. It
            // relies on HO4 having been set by GetFormType.
            insuredByCorporation = GetInsuredByCorporation(client.EntityType);

            // Only HO3 quotes under either product get the 2000 additional amount. Every other
            // case, including a request without the option, sends "0".
            if (ho.IncreaseReplacementCostOnDwelling)
            {
                if ((mnic || fnic) && HO3) additionalAmountsOfInsurance = "2000";
                else additionalAmountsOfInsurance = "0";
            }
            else
            {
                additionalAmountsOfInsurance = "0";
            }

            // Dog liability yes or no becomes "100" or "200". A rental that answers yes is forced
            // to "200" and gets a note.
            animalLiability = SetTrueFalseTo100Or200(ho.DogLiability);

            if (ho.UsageType == "Rental" && animalLiability == "100")
            {
                animalLiability = "200";
                pqMessages += "Animal Liability is not available for Tenant occupied properties.\r\n";
            }

            // Applicant names are sent only when the insured is a corporation-type entity;
            // otherwise these fields stay null.
            if (insuredByCorporation == "100")
            {
                applicantFirstName = client.NameFirst;
                applicantLastName = client.NameLast;
            }

            // Arson is answered "200" only when no conviction is recorded. With a conviction the
            // field is left unset.
            if (!ho.underwriting.Conviction)
            {
                arson = "200";
            }

            // Bankruptcy starts as no and becomes yes only for a bankruptcy less than five years
            // old. One reported four years ago gives "100"; one from seven years ago stays "200".
            bankruptcy = "200";

            if (ho.underwriting.Bankruptcy)
            {
                if (CF.GetYearsDifferenceFromYear(ho.underwriting.BankruptcyYears) < 5) bankruptcy = "100";
            }

            foreclosure = SetTrueFalseTo100Or200(ho.underwriting.Foreclosure);

            // A basement foundation sends basement code "500". For HO3 and DP3 it also sends a
            // code for the finished share.
            if (ho.FoundationType == "Basement")
            {
                basement = "500";
                if (HO3 || DP3)
                {
                    basementPercent = GetBasementPercentFinished(ho.BasementPercentFinished);
                }
            }

            // Homes built before 1995 get BCEG code "99"; newer homes leave it unset.
            yearbuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            if (yearbuilt < 1995)
            {
                bcegCode = "99";
            }

            // Only FNIC HO4 and HO6 get a locked-entrance answer. The else belongs to the inner
            // gate test, so other quotes leave the field null. Only manned and passkey gates count
            // as locked.
            if (fnic && (HO4 || HO6))
                if (ho.GatedCommunity == "24 hr Manned Gate" || ho.GatedCommunity == "Passkey Gate")
                {
                    lockedEntrance = "100";
                }
                else
                {
                    lockedEntrance = "200";
                }

            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);

            // Both a business and a daycare count as a business on premises.
            if (ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare")
            {
                businessOnPremises = "100";
            }
            else
            {
                businessOnPremises = "200";
            }

            centralAir = SetYesNoTo100Or200(ho.CentralHeatAndAir);

            // MNIC also asks separately whether that business is child care.
            if (mnic) { childCare = SetTrueFalseTo100Or200(ho.BusinessOnPremises == "Daycare"); }

            // Cladding is set from the construction first. GetConstruction below may overwrite it
            // for mixed masonry and frame types, so these two steps must stay in this order.
            cladding = GetConstructionCladding(ho.Construction);

            // Condo rentals mark the unit as rented to others and exclude personal property.
            condoRentedOthers = "200";
            if (ho.StructureType == "Condo" && ho.UsageType == "Rental")
            {
                personalPropertyExclusion = "200";
                condoRentedOthers = "100";
                coverageD = "4000";
            }

            // Mobile homes get construction "500", except for MNIC and HO6 quotes, which use the
            // normal construction mapping.
            if (ho.StructureType == "Mobile Home" && (!mnic && !HO6)) constructionType = "500";
            else constructionType = GetConstruction(ho.Construction);
            
            // The roof year falls back to the build year when no roof update year is given.
            roofYear = ho.UpdateRoofYear;
            if (string.IsNullOrWhiteSpace(roofYear))
            {
                roofYear = ho.YearBuilt;
            }

            convertedBuilding = SetTrueFalseTo100Or200(ho.underwriting.PropertyConverted);

            // HO4 insures no dwelling, so Coverage A is "0". Otherwise the caller's CovA is
            // preferred over the lead's value, and either is passed through CF.RoundUp with a step
            // of 1000.
            if (HO4)
            {
                coverageA = "0";
            }
            else
            {
                if (CF.GetNumbersOnly(rceCovA) != "0")
                    coverageA = CF.RoundUp(CF.GetNumbersOnly(rceCovA), 1000);
                else
                    coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 1000);
            }

            // Renters and condo quotes derive the percentage-based coverages from Coverage C; all
            // other forms derive them from Coverage A.
            if (HO4 || HO6) SetCoverages(ho.CoverageC);
            else SetCoverages(coverageA);

            // Dollar deductibles become codes in hundreds of dollars, so "$1,000" is sent as "10".
            allOtherPerilsDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            // FNIC HO6 with deductible code "25" drops to "10" when the contents limit is small:
            // at most 10000 when wind is excluded, at most 126000 when it is included. Coverage C
            // of 100000 with a 2% hurricane deductible therefore sends "10".
            if (fnic && HO6 && allOtherPerilsDeductible == "25")
            {
                int covC = CF.ConvertStringToInteger(coverageC);
                if (ho.HurricaneDeductible == "Excluded")
                {
                    if (covC <= 10000)
                    {
                        allOtherPerilsDeductible = "10";
                    }
                }
                else
                {
                    if (covC <= 126000)
                    {
                        allOtherPerilsDeductible = "10";
                    }
                }
            }

            // GetHurricaneDeductible reads coverageA, which is already set above.
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);

            // Wind is included unless the hurricane deductible is "Excluded".
            if (ho.HurricaneDeductible == "Excluded") includesWind = "200";
            else includesWind = "100";

            // DP3 uses the L and M liability pair instead of E and F. Coverage E goes as "0", and
            // GetCoverageL also sets coverageM.
            if (DP3)
            {
                coverageE = "0";
                coverageL = GetCoverageL(ho.CoverageE);
            }
            else
            {
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
                // A $0 medical payments choice is mapped to 1000 by GetCoverageF and is also
                // marked by coverageFExcluded "0".
                if (ho.CoverageF == "$0")
                {
                    coverageFExcluded = "0";
                }
            }

            // Only a valid date is sent, with its dashes replaced by slashes.
            if (CF.IsDate(client.DateOfBirth))
            {
                dateOfBirth = client.DateOfBirth.Replace("-", "/");
            }

            insuredMaritalStatus = GetMaritalStatus(client.MaritalStatus);

            // The industry is reduced to the occupation code the carrier expects; see GetIndustry.
            occupation = GetIndustry(client.Industry);

            // A co-applicant counts only when both first and last name are present. Then the
            // named-insured indicator is "100", and a spouse gets marital code "300" instead of
            // the applicant's status.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                additionalInsured = "100";
                coApplicantOccupation = GetIndustry(client.CoApplicantIndustry);
                if (CF.IsDate(client.CoApplicantDateOfBirth))
                {
                    coApplicantDateOfBirth = client.CoApplicantDateOfBirth.Replace("-", "/");
                }
                if (client.CoApplicantRelationship == "Spouse")
                {
                    insured2MaritalStatus = "300";
                }
                else
                {
                    insured2MaritalStatus = GetMaritalStatus(client.MaritalStatus);
                }
            }
            else
            {
                additionalInsured = "200";
            }

            // Distance choices map to fixed values; an unknown choice is treated as the nearer
            // option in both helpers.
            distanceFireHydrant = GetHydrantDistance(ho.FireHydrant);

            distanceFireStation = GetFireStationDistance(ho.FireStation);

            // Only digits and the decimal point are kept, so "2.5 miles" becomes "2.5".
            if (!string.IsNullOrWhiteSpace(ho.MilesToCoast))
            {
                distanceToCoast = CF.GetNumbersAndDecimalOnly(ho.MilesToCoast);
            }

            // The diving board answer is "300" when there is no pool, otherwise yes or no.
            if (string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None") divingBoardSlide = "300";
            else divingBoardSlide = SetTrueFalseTo100Or200(ho.PoolDivingboardSlide);

            // Dogs is yes when any dog has a bite history or any listed breed is on the ineligible
            // list. The breed scan stops at the first match.
            dogs = "200";

            if (ho.underwriting.DogWithBiteHistory)
            {
                 dogs = "100";
            }
            else if(!string.IsNullOrEmpty(ho.underwriting.DogBreeds))
            {
                string[] arrDogBreeds = ho.underwriting.DogBreeds.Split('*');
                if (arrDogBreeds.Length > 0)
                {
                    for (int i = 0; i < arrDogBreeds.Length; ++i)
                    {
                        if (!string.IsNullOrEmpty(arrDogBreeds[i]))
                        {
                            if (inEligibleDogList.Contains(arrDogBreeds[i]))
                            {
                                dogs = "100";
                                break;
                            }
                        }

                    }
                }
            }

            // The following underwriting answers are plain yes/no conversions of the lead's flags.
            exoticAnimal = SetTrueFalseTo100Or200(ho.underwriting.ExoticAnimals);

            fireAlarm = GetFireAlarm(ho.FireAlarm);

            foundationType = GetFoundation(ho.FoundationType);

            // Golf cart coverage goes as "0", except for FNIC HO4 and DP3, where it is sent as
            // empty text.
            golfCartCoverage = "0";
            if (fnic && (HO4 || DP3))
            {
                golfCartCoverage = ""; // F&N doesn't require this field
            }

            // DP3 leaves identity theft unset; other forms send 25000 or 0.
            if (!DP3)
            {
                if (ho.IdentityTheft) identityTheft = "25000"; else identityTheft = "0";
            }

            increasedOrdinanceLimit = GetIncreasedOrdinanceLawLimit(ho.AdditionalLawOrdinance);

            // Takes the first of the home, cell and alternate numbers that has at least ten digits
            // and keeps its first ten. "(555) 123-4567 x89" gives "5551234567". When none
            // qualifies, the phone stays null.
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10) phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10) phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10) phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);

            // Lapse codes: "0" for a current policy without lapses, "30" when no expiration date
            // is known, otherwise "30" or "31" depending on whether the gap reported between
            // effective and expiration dates is within 30 days. The new-purchase block below can
            // override this.
            if (ho.CurrentlyInsured == "Yes" && ho.AnyLapses == "No")
            {
                lapseInCoverage = "0";
            }
            else if (string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate))
            {
                lapseInCoverage = "30";
            }
            else
            {
                int days = CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PropertyCurrentPolicyExpDate);
                if (days <= 30) lapseInCoverage = "30";
                else lapseInCoverage = "31";
            }

            // Polybutylene plumbing is the only type that counts as outdated; it feeds the
            // water-damage rules below.
            polybutylenePlumbing = SetTrueFalseTo100Or200(ho.PlumbingType == "Polybutylene");

            // Water damage starts with endorsement "200" and no limit, and HO4 sends an empty
            // exclusion. When no exclusion was requested, an older home or polybutylene plumbing
            // forces the exclusion with limited water coverage. Codes and age thresholds differ by
            // product and form.
            limitedWaterDamage = "200";
            limitedWaterLimit = "";
            waterDamageExclusion = SetTrueFalseTo100Or200(ho.WaterDamageExclusion);
            if (HO4)
            {
                waterDamageExclusion = "";
            }
            else if (!ho.WaterDamageExclusion)
            {
                if (fnic && DP3)
                {
                    // FNIC DP3 applies from 30 years of age; the HO branches below need more than
                    // 40.
                    if (ageOfHome >= 30)
                    {
                        waterDamageExclusion = "100";
                        limitedWaterDamage = "100";
                        pqMessages += "Water Damage Excluded due to age of home. Limited water damage included instead.\r\n";
                    }
                    else if (polybutylenePlumbing == "100")
                    {
                        waterDamageExclusion = "100";
                        limitedWaterDamage = "100";
                        pqMessages += "Water Damage Excluded due to Outdated plumbing materials. Limited water damage included instead.\r\n";
                    }
                }
                else if (fnic && (HO3 || HO6))
                {
                    if (ageOfHome > 40)
                    {
                        waterDamageExclusion = "100";
                        // FNIC HO3 and HO6 send the limit itself in the endorsement field, while
                        // MNIC below sends "100" with a separate limit.
                        limitedWaterDamage = "10000";
                        pqMessages += "Water Damage Excluded due to age of home. Limited water damage included instead.\r\n";
                    }
                    else if (polybutylenePlumbing == "100")
                    {
                        waterDamageExclusion = "100";
                        limitedWaterDamage = "10000";
                        pqMessages += "Water Damage Excluded due to Outdated plumbing materials. Limited water damage included instead.\r\n";
                    }
                }
                else if (mnic)
                {
                    if (ageOfHome > 40)
                    {
                        waterDamageExclusion = "100";
                        limitedWaterDamage = "100";
                        limitedWaterLimit = "10000";
                        pqMessages += "Water Damage Excluded due to age of home. Limited water damage included instead.\r\n";
                    }
                    else if (polybutylenePlumbing == "100")
                    {
                        waterDamageExclusion = "100";
                        limitedWaterDamage = "100";
                        limitedWaterLimit = "10000";
                        pqMessages += "Water Damage Excluded due to Outdated plumbing materials. Limited water damage included instead.\r\n";
                    }
                }
            }

            // Water backup is sent only when water damage is not excluded, and that includes an
            // exclusion forced above.
            if (ho.WaterBackup && waterDamageExclusion != "100")
            {
                waterBackup = "5000";
            }
            else
            {
                waterBackup = "0";
            }

            // Loss assessment amounts depend on both product and form; see GetLossAssessment.
            lossAssessmentCoverage = GetLossAssessment(ho.LossAssessment);

            // Mailing equals property only when the first address lines match ignoring case; unit
            // lines are not compared.
            mailingEqualPropertyAddress = SetTrueFalseTo100Or200(ho.Address.ToLower() == client.Address.ToLower());

            mechanicalBreakdown = SetTrueFalseTo100Or200(ho.EquipmentBreakdown);

            moldLimit = GetFungusMold(ho.FungusMold);
            // FNIC forms other than DP3 send a fixed 50000 mold liability limit.
            if (fnic && !DP3)
            {
                moldLiabilityLimit = "50000"; //This would be better off as a default in the site manager setup
            }

            // Must run before GetGatedCommunity, which reads monthsUnoccupied.
            monthsUnoccupied = GetMonthsUnOccupied(ho.MonthsOwnerOccupied, ho.UsageType);

            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // The security detail is sent only when the community counts as gated.
            if (gatedCommunity == "100")
            {
                gatedCommunitySecurity = GetGatedCommunitySecurity(ho.GatedCommunity);
            }

            if (mnic && HO6)
            {
                multiPolicy = ""; // Monarch Doesn't support this on Condo
            }
            else
            {
                multiPolicy = "200"; // F&N Expects this as required field, refer to Enum spreadsheet. - YouTrack
            }

            nearCommercial = SetTrueFalseTo100Or200(ho.underwriting.NearIndustrial);

            // Only the exact text "Yes" counts as a new purchase.
            newPurchase = SetYesNoTo100Or200(ho.NewPurchase);

            // For a new purchase, a gap of 30 or more days reported between effective and purchase
            // dates turns the answer off and sets lapse "31" so the quote can run. Otherwise lapse
            // is reset to "0", which replaces the lapse chosen above.
            if (ho.NewPurchase == "Yes")
            {
                if (CF.IsDate(ho.PurchaseDate))
                {
                    purchaseDate = ho.PurchaseDate;
                }
                if (CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate) >= 30)
                {
                    newPurchase = "200";
                    newPurchase30FromEffective = true;
                    pqMessages = pqMessages + $"New Purchase set to no so we can quote, due to a 30+ day lapse between purchase date and effective date." + Environment.NewLine + Environment.NewLine;
                }
                if (!newPurchase30FromEffective)
                {
                    if (!string.IsNullOrWhiteSpace(ho.PurchasePrice)) { pqMessages += "Per carrier request, purchase price is not included in Quote Request and can be fill on the site, if needed.\r\n\r\n"; }
                    if (mnic)
                    {
                        // MNIC new purchases send occupancy "0" for up to 30 vacant days and "31"
                        // for longer.
                        if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.underwriting.DaysVacant)) <= 30) homeOccupancy = "0";
                        else homeOccupancy = "31";
                    }
                    lapseInCoverage = "0";
                }
                else
                {
                    lapseInCoverage = "31";
                    pqMessages = pqMessages + $"Lapse in Coverage set to yes so we can quote, due to a 30+ day lapse between purchase date and effective date." + Environment.NewLine + Environment.NewLine;
                }
            }

            // Also loads claims for GetLosses and sets sinkholeLossType.
            numberOfClaims = GetClaimCount();

            // Total baths are sent only when the full-bath count has digits, and the half-bath
            // count is added to it, so 2 full and 1 half give "3".
            if(!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.FullBathCount)))
            {
                numberOfFullBaths = CF.GetNumbersOnly(ho.FullBathCount);
                numberOfBaths = (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.FullBathCount)) + CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.HalfBathCount))).ToString();
            }

            if(!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.HalfBathCount)))
            {
                numberOfHalfBaths = CF.GetNumbersOnly(ho.HalfBathCount);
            }

            if(!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.Kitchen1Count)))
            {
                numberOfKitchens = CF.GetNumbersOnly(ho.Kitchen1Count);
            }

            fireplaces = CF.GetNumbersOnly(ho.Fireplaces);

            // Story codes differ by form; see GetStories.
            numberOfStories = GetStories(ho.Stories);

            polybutylenePlumbing = SetTrueFalseTo100Or200(ho.PlumbingType == "Polybutylene");

            paymentPlan = GetPayPlan(ho.BillTo);

            // Only an invoice plan, which is how mortgage billing is sent, marks the payor as
            // "100".
            if (paymentPlan == "invoice") { payor = "100"; }
            else { payor = "200"; }

            // DP3 leaves personal injury unset.
            if (!DP3) personalInjury = SetTrueFalseTo100Or200(ho.PersonalInjuryCoverage);

            personalPropertyReplacementCost = SetTrueFalseTo100Or200(ho.OptionalPersonalPropertyReplacementCost);

            propertyUsage = GetUsageType(ho.UsageType);

            // MNIC always sends replacement cost for contents, replacing an ACV choice and adding
            // a note.
            if(mnic && !ho.OptionalPersonalPropertyReplacementCost)
            {
                personalPropertyReplacementCost = "100";
                pqMessages += "Monarch does not offer personal property loss settlement as ACV.  Personal Property Set to Replacement cost.\r\n\r\n";
            }

            // Pets is yes when dog liability was chosen or any breed is listed.
            if (ho.DogLiability || !string.IsNullOrEmpty(ho.underwriting.DogBreeds)) pets = "100"; else pets = "200";

            // Pool fence is "300" when there is no pool, otherwise yes or no.
            if (string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None")
            {
                poolFence = "300";
            }
            else
            {
                if (ho.PoolFence)
                {
                    poolFence = "100";
                }
                else
                {
                    poolFence = "200";
                }
            }

            poolType = GetPoolType(ho.Pool);
            // Only HO3 and DP3 send a pool size.
            if (DP3 || HO3)
            {
                poolSize = GetPoolSize(ho.Pool);
            }

            previousDamage = SetTrueFalseTo100Or200(ho.underwriting.ExistingDamage);

            // Age 55 or over earns the prime-time answer "100". DP3 and a missing or invalid birth
            // date leave it unset.
            if (!DP3)
            {
                if (!String.IsNullOrEmpty(client.DateOfBirth) && CF.IsDate(client.DateOfBirth))
                {
                    if (CF.GetYearsDifferenceFromDate(client.DateOfBirth) >= 55) primeTime = "100"; else primeTime = "200";
                }
            }

            // MNIC new purchases send prior carrier "1". Otherwise a named or current carrier is
            // looked up, and the raw name is kept as well when the lookup returns "999".
            if (mnic && ho.NewPurchase == "Yes")
            {
                priorCarrier = "1";
            }
            else if (!String.IsNullOrEmpty(ho.CurrentCarrier) || ho.CurrentlyInsured== "Yes")
            {
                priorCarrier = GetPriorCarrier(CF.FirstLetterUpperCase(ho.CurrentCarrier?.Trim()));
                if (priorCarrier == "999")
                {
                    priorCarrierName = ho.CurrentCarrier;
                }
            }

            // The 30-day purchase gap rule overrides any prior carrier chosen above.
            if (newPurchase30FromEffective)
            {
                priorCarrier = null;
                pqMessages = pqMessages + $"Prior Carrier not sent, due to a 30+ day lapse between purchase date and effective date." + Environment.NewLine + Environment.NewLine;
            }

            // Same cap as the effective date, but at 180 days.
            if (CF.IsDate(ho.PropertyCurrentPolicyExpDate))
            {
                priorExpirationDate = CF.DateSetPolicyEffectiveDate(ho.PropertyCurrentPolicyExpDate, LogFileName);
                if (CF.GetDaysDifferenceFromDate(priorExpirationDate) > 180)
                {
                    priorExpirationDate = DateTime.Now.AddDays(180).ToString("MM/dd/yyyy");
                }
                priorExpirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(priorExpirationDate);
            }

            // Prior coverage in the last three years is yes for current insureds, new purchases,
            // or when CF.GetDaysDifferenceFromDate reports zero or more days for the current
            // expiration date; otherwise it stays unset.
            if ((ho.CurrentlyInsured == "Yes" || ho.NewPurchase == "Yes") || CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) >= 0)
            {
                priorCoverageLast3years = "100";
            }

            propertyForSale = SetTrueFalseTo100Or200(ho.underwriting.ForSale);

            // Fills the three floor slots. CreateRequestObject indexes these arrays directly, so
            // this call is needed even for HO4, where the slots stay empty.
            GetFlooring();

            // HO4 leaves occupancy unset.
            if (!HO4)
            {
                propertyOccupancy = GetOccupancy(ho.UsageType);
            }

            if (string.IsNullOrEmpty(client.NameMiddle)) fullName = client.NameFirst + " " + client.NameLast;
            else fullName = client.NameFirst + " " + client.NameMiddle + " " + client.NameLast;

            if (ho.RefrigeratedContents) refrigeratedContents = "500"; else refrigeratedContents = "0";

            if (ho.underwriting.MoreThan5Acres) remoteAccess = "100"; else remoteAccess = "200";

            // For DP3 and HO6 rentals, any term other than annual or quarterly counts as
            // short-term and gives rentalPeriod "6" with shortTermRental "100". An empty term
            // counts as long-term.
            if (DP3 || HO6)
            {
                if (ho.UsageType == "Rental")
                {
                    if (!String.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) && !ho.underwriting.RentalTerm.Contains("Annual") && ho.underwriting.RentalTerm != "Quarterly")
                    {
                        rentalPeriod = "6"; // Monthly to Weekly
                        shortTermRental = "100";
                    }
                    else
                    {
                        rentalPeriod = "1"; // Annually to Quarterly
                        shortTermRental = "200";
                    }
                }
            }

            // Only four-character years are accepted; anything else falls back to the build year.
            if (mnic && HO3)
            {
                if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear.Length == 4) updatePlumbingYear = ho.UpdatePlumbingYear;
                else updatePlumbingYear = ho.YearBuilt;
            }

            // HO3 alone sends roof loss settlement; an ACV choice also adds notes.
            if (HO3)
            {
                roofLossSettlement = GetRoofLossSettlement(ho.RoofLossSettlement);
            }

            // Every form except HO4 sends tankless water heater as no, with a reminder to the
            // user, and a water heater year that falls back to the build year.
            if (!HO4)
            {
                tanklessWaterHeater = "200";
                pqMessages += "Tankless Water heater sent to No on quote. Verify and update on site before binding.\r\n\r\n";

                if (!string.IsNullOrEmpty(ho.WaterHeaterYear) && ho.WaterHeaterYear.Length == 4) waterHeaterYear = ho.WaterHeaterYear;
                else waterHeaterYear = ho.YearBuilt;
            }

            // The roof covering code also picks the default deck and wall connection below when
            // there is no wind mitigation form.
            roofCoveringType = GetRoofMaterial(ho.RoofMaterial);
            roofGeometryType = GetRoofShape(ho.RoofShape);

            // The wind-mitigation roof shape repeats the geometry code only for real hip roofs and
            // flat roofs. Gable "201" becomes "0", and a "300" that came from a hip percentage
            // while the chosen shape is not Hip also becomes "0".
            if (roofGeometryType == "201")
            {
                roofGeometryTypeWLM = "0";
            }
            else if (roofGeometryType == "300" && ho.RoofShape != "Hip")
            {
                roofGeometryTypeWLM = "0";
            }
            else
            {
                roofGeometryTypeWLM = roofGeometryType;
            }

            // Homes built in 2002 or later count as building-code equivalent. Older homes need a
            // wind mitigation form, and then only the three listed roof covering values count.
            if (yearbuilt >= 2002)
            {
                bcEquivalent = "100";
            }
            else if (!ho.HaveWindMitForm)
            {
                bcEquivalent = "0";
            }
            else
            {
                switch (ho.RoofCovering)
                {
                    case "Meets FBC 1994": bcEquivalent = "100"; break;
                    case "Meets FBC 2001": bcEquivalent = "100"; break;
                    case "Reinf Concrete Roof Deck": bcEquivalent = "100"; break;
                    default: bcEquivalent = "200"; break;
                }
            }

            // Without a wind mitigation form the fields get fixed defaults. A concrete roof
            // ("100") still reports deck "701" and wall connection "600".
            if (!ho.HaveWindMitForm)
            {
                if (roofCoveringType == "100")
                {
                    roofDeckAttachmentType = "701";
                    roofWallConnectionType = "600";
                }
                else
                {
                    roofDeckAttachmentType = "0";
                    roofWallConnectionType = "0";
                }
                windMitigationForm = "200";
                openingProtectionType = "1";
                openingProtectionWLMForm = "";
                secondaryWaterResistance = "0";

            }
            else
            {
                windMitigationForm = "100";
                roofDeckAttachmentType = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                // With opening protection A3, homes outside the three listed counties send "211".
                // Homes inside them send "0". Both send form value "201202".
                if (ho.OpeningProtectionA3)
                {
                    if (ho.County != "Monroe" && ho.County != "Broward" && ho.County != "Miami-dade")
                    {
                        openingProtectionType = "211";
                        openingProtectionWLMForm = "201202";
                    }
                    else
                    {
                        openingProtectionType = "0";
                        openingProtectionWLMForm = "201202";
                    }
                }
                else
                {
                    openingProtectionType = GetOpeningProtection(ho.OpeningProtection);
                    openingProtectionWLMForm = GetOpeningProtectionWLM(openingProtectionType);
                }
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                roofWallConnectionType = GetRoofWallConnection(ho.RoofWallConnection);
            }

            // A 5000 enclosure limit is raised to 10000. Any nonzero limit marks the enclosure as
            // present and sends its size bucket.
            if (!HO4)
            {
                screenedEnclosureLimit = CF.GetNumbersOnly(CF.GetScreenedEnclosureAmount(ho));
                if (screenedEnclosureLimit == "5000")
                {
                    screenedEnclosureLimit = "10000";
                }

                if (screenedEnclosureLimit != "0")
                {
                    screenedEnclosure = "100";
                    screenedEnclosureSquareFeet = GetScreenedEnclosureSquareFeet(ho.ScreenedEnclosureSquareFeet);
                }
                else
                {
                    screenedEnclosure = "200";
                    screenedEnclosureSquareFeet = "";
                }
            }
            // HO6 always blanks both enclosure fields, whatever the block above chose.
            if (HO6)
            {
                screenedEnclosure = "";
                screenedEnclosureSquareFeet = "";
            }

            skateBoardRamp = SetTrueFalseTo100Or200(ho.underwriting.SkateboardRamp);

            // HO6 sends special Coverage A, and MNIC HO6 also sends special Coverage C.
            if (HO6)
            {
                specialCoverageA = "100";
                if (mnic)
                {
                    specialCoverageC = "100";
                }
            }

            sprinklers = GetSprinklers(ho.Sprinklers);

            // Only townhouse structures ("105") send a units-in-firewall code; other structures
            // send "0".
            structureType = GetStructureType(ho.StructureType);
            if (structureType == "105")
                townhouseStructureType = GetUnitsInFirewall(ho.UnitsInFirewall, ho.FormType);
            else
                townhouseStructureType = "0";

            trampoline = SetTrueFalseTo100Or200(ho.underwriting.Trampoline);

            underRenovation = SetTrueFalseTo100Or200(ho.UnderConstruction || ho.UnderRenovation);

            undergroundTank = SetTrueFalseTo100Or200(ho.PrimaryHeatSource == "Oil tank located outside underground");

            viciousAnimal = SetTrueFalseTo100Or200(ho.underwriting.ViciousDog);

            // Heights of 8, 9 and 10 are kept, an empty height is sent as 8, and any other value
            // as 10.
            if (HO3 || DP3)
            {
                if (ho.WallHeight == "8") wallHeight = "8";
                else if (ho.WallHeight == "9") wallHeight = "9";
                else if (ho.WallHeight == "10") wallHeight = "10";
                else if (string.IsNullOrEmpty(ho.WallHeight)) wallHeight = "8";
                else wallHeight = "10";
            }

            if (!string.IsNullOrEmpty(ho.WindMitigationInspectionDate)) windMitigationInspectionDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.WindMitigationInspectionDate);

            // Slots not filled below keep type "0" and a null size.
            homeFeatureList = new string[] { "0", "0", "0" };
            homeFeatureListSquareFeet = new string[3];

            // GetGarageType sets garageSqFt to the raw total and fills totalGarageSqFT.
            // GetGarageSquareFeet then replaces garageSqFt with a 50-foot bucket. The second
            // bucketing below maps a bucket to itself, for example "450" to "450".
            if (HO3 || DP3)
            {
                fullBathType = GetFullBathType(ho.FullBathType);
                halfBathType = GetHalfBathType(ho.HalfBathType);
                garageType = GetGarageType(ho.GarageList);
                garageSqFt = GetGarageSquareFeet(garageSqFt);

                // PorchDeckPatio holds '*'-separated "type,square feet" pairs. Only the first
                // three fill slots, and a pair without a comma leaves its slot at "0". "Screened
                // Porch,120*Wood Deck,300" gives codes "200" and "800" with buckets "150" and
                // "300", and adds 120 to porchPatioBalconySqFt.
                string[] porchDeckPatioItem = ho.PorchDeckPatio.Split('*');
                for (int i = 0; i < porchDeckPatioItem.Length; i++)
                {
                    if (i >= 3) break;
                    string[] viewItemParts = porchDeckPatioItem[i].Split(',');
                    if (viewItemParts.Length >= 2)
                    {
                        homeFeatureList[i] = GetHomeFeatureType(viewItemParts[0]);
                        homeFeatureListSquareFeet[i] = GetHomeFeatureSquareFeet(viewItemParts[1], viewItemParts[0]);
                    }
                }

                homeStyle = GetHomeStyle(ho.Stories, ho.StructureType);
                sinkHoleCoverage = SetTrueFalseTo100Or200(ho.SinkholeCoverage);

                garageSqFt = GetGarageSquareFeet(garageSqFt);
            }

            // For FNIC, the e-policy discount is sent only when it was requested and the current
            // carrier text contains the lowercase carrier name the code checks. Otherwise a note
            // says it applies only to renewals.
            if (fnic)
            {
                ePolicy = "200";
                if(ho.EPolicy)
                {
                    if(!String.IsNullOrEmpty(ho.CurrentCarrier))
                    {
                        if(ho.CurrentCarrier.ToLower().Contains("monarch"))
                        {
                            ePolicy = "100";
                        }
                    }
                    if(ePolicy == "200")
                    {
                        pqMessages += "E-policy discount is only available for renewals.  If this is a renewal, update E-policy on the Agent Portal to receive the discount.\r\n\r\n";
                    }
                }

                // FNIC HO3 sends service line coverage of 10000 or 0.
                if (HO3)
                {
                    if (ho.ServiceLine)
                    {
                        serviceLine = "10000";
                    }
                    else
                    {
                        serviceLine = "0";
                    }
                }

                if (HO3 || DP3)
                {
                    kitchen = GetKitchen(ho.Kitchen1Type);
                }

                if (HO6)
                {
                    hoaType = "200"; //F&N Expects this value on Condo
                }

                // FNIC DP3 homes aged 31 years or more get a description note about ACV loss
                // settlement.
                if (DP3)
                {
                    if (ageOfHome >= 31)
                    {
                        addDesc += " Per Carrier, DP3 Risks 31 years and older will be written with the ACV Loss Settlement endorsement. ";
                    }

                    if (ho.UsageType != "Rental")
                    {
                        monthsRented = "0";
                    }
                    else if (!string.IsNullOrEmpty(ho.underwriting.RentalTerm))
                    {
                        // Semi-annual and quarterly terms both count as 3 months, weekly and daily
                        // as half a month, and any unlisted term as a full year.
                        switch (ho.underwriting.RentalTerm)
                        {
                            case "Annual": monthsRented = "12"; break;
                            case "Semi-Annual": monthsRented = "3"; break;
                            case "Quarterly": monthsRented = "3"; break;
                            case "Monthly": monthsRented = "1"; break;
                            case "Weekly": monthsRented = ".5"; break;
                            case "Daily": monthsRented = ".5"; break;
                            default: monthsRented = "12"; break;
                        }
                    }
                    else if (ho.MonthsOwnerOccupied == "9 months or more" || ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9)
                    {
                        // With no rental term, && binds before ||. "9 months or more", or a value
                        // shorter than three characters whose number is 9 or more, gives 12 months
                        // rented; anything else gives 3.
                        monthsRented = "12";
                    }
                    else
                    {
                        monthsRented = "3";
                    }

                    theftCoverage = "100"; // F&N Expects this value for DP3
                }
            }
            if (mnic)
            {
                // MNIC marks a different primary address in the last two years when the purchase
                // date or the build year is less than two years ago.
                differentPrimaryAddressInLast2Years = "200";
                if ((!string.IsNullOrEmpty(ho.PurchaseDate) && CF.GetYearsDifferenceFromDate(ho.PurchaseDate) < 2) || CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 2)
                {
                    differentPrimaryAddressInLast2Years = "100";
                }

                if (HO3)
                {
                    // A covered porch is yes whenever the porch text contains "Porch", whether or
                    // not it is screened.
                    if(!String.IsNullOrEmpty(ho.PorchDeckPatio) && ho.PorchDeckPatio.Contains("Porch")) coveredPorch = "100"; else coveredPorch = "200";
                    package = GetPackage(packageDef);
                }

                // A missing credit tier is replaced by "Quintile2" with a note. The indicator and
                // SSN fields are always sent with the fixed values shown.
                insuranceScore = GetInsuranceScore(client.AssumedCreditScore);
                useInsuranceScore = "100";
                runInsuranceScore = "300";
                if (String.IsNullOrWhiteSpace(insuranceScore))
                {
                    pqMessages += "Per Carrier, Estimated Insurance score is set to Above Average.\r\n\r\n";
                    insuranceScore = "Quintile2";
                }
                if (client.CreditPermission == "Yes")
                {
                    pqMessages += "Per Carrier, Insurance score was not run.\r\n\r\n";
                }

                nonDomesticAnimals = SetTrueFalseTo100Or200(ho.underwriting.ExoticAnimals || ho.underwriting.FarmAnimals);

                // Central heat and air gives heat code "100". When the mapped heat is "0" or "999"
                // and the home has fireplaces, the code becomes "Fireplace".
                if (ho.CentralHeatAndAir == "Yes") primaryHeat = "100"; else primaryHeat = GetPrimaryHeat(ho.PrimaryHeatSource);
                if (primaryHeat == "0" || primaryHeat == "999")
                {
                    if (CF.GetNumbersOnly(ho.Fireplaces) != "0") primaryHeat = "Fireplace";
                }

                priorCoverageDeclined = SetTrueFalseTo100Or200(ho.underwriting.InsuranceCanceled);
                smokers = SetTrueFalseTo100Or200(ho.Smokers);
                // A wood stove counts only when the flag is set and the stove count is not "0".
                woodStove = SetTrueFalseTo100Or200(ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0");
                // MNIC HO6 always sends sinkhole coverage and adds a note when it was not
                // requested.
                if (HO6)
                {
                    sinkHoleCoverage = "100";
                    if(!ho.SinkholeCoverage)
                    {
                        pqMessages += "For MNIC, sinkhole coverage is always included.\r\n";
                    }
                }
            }

            // && binds before ||, so the extra areas are added for every MNIC quote and for FNIC
            // HO6. The garage and porch totals are only filled for HO3 and DP3, so an MNIC HO3
            // home of 1800 square feet with a 400-square-foot garage and a 120-square-foot porch
            // sends 2320.
            totalAreaSqFt = CF.ConvertStringToInteger(ho.SquareFeet);
            if (mnic || fnic && HO6)
            {
                totalAreaSqFt += totalGarageSqFT + porchPatioBalconySqFt;
            }
            totalArea = totalAreaSqFt.ToString();

            //End of single line variables

            return true;
        }

        //Build a JSON request
        protected override string CreateRequestObject()
        {
            // Any exception while building or writing is caught. The method then returns whatever
            // requestString already held, which is null before the first build that succeeds.
            try
            {
                // One computed value often feeds several fields: coverageA goes out three times
                // and totalArea twice. The floor and home-feature arrays are read at fixed indexes
                // 0 to 2, so translation must have created them first.
                Request r = new Request
                {
                    Carrier = product,
                    ProductType = formType,
                    EffectiveDate = policyEffectiveDate,
                    ReferenceId = "", // no need to fill this out
                    AgencyLocationCode = "", // no need to fill this out
                    LocationId = "", // no need to fill this out
                    Property = new CyviRix.Monarch.Property
                    {
                        Id = "",
                        Address = new CyviRix.Monarch.Address
                        {
                            PropertyStreetNumber = propertyStreetNumber,
                            PropertyStreetName = propertyStreetName,
                            PropertyAddressLine2 = propertyAddress2,
                            PropertyCity = propertyCity,
                            PropertyState = ho.State,
                            PropertyZipCode = ho.Zip,
                            PropertyZipCodePlusFour = "", // no need to fill this out
                            Latitude = "", // no need to fill this out
                            Longitude = "", // no need to fill this out
                        },
                    },
                    Inputs = new CyviRix.Monarch.Inputs
                    {
                        AalResolved = "", // no need to fill this out
                        AcvBuilding = "", // no need to fill this out
                        ACVLossSettlementRoof = roofLossSettlement,
                        AcceptanceTextIndicator = "", // no need to fill this out
                        AcceptanceTextLabel = "", // no need to fill this out
                        AcceptanceTextLabelACH = "", // no need to fill this out
                        AcceptanceTextLabelCC = "", // no need to fill this out
                        AcceptanceTextLabelCheck = "", // no need to fill this out
                        AcceptanceTextLabelInvoice = "", // no need to fill this out
                        AdditionalAmountsOfInsurance = additionalAmountsOfInsurance,
                        AllOtherPerilsDeductible = allOtherPerilsDeductible,
                        AnimalLiability = animalLiability, // "0" or "N" = No, "2000" or "200" or "Y"= Yes
                        ApplicantFirstName = applicantFirstName,
                        ApplicantLastName = applicantLastName,
                        ArsonConviction = arson,
                        Bankruptcy = bankruptcy,
                        Basement = basement,
                        BcegCode = bcegCode,
                        BcEquivalent = bcEquivalent,
                        BuildingEntranceLocked = lockedEntrance,
                        BurglarAlarm = burglarAlarm,
                        BurglarAlarmCompany = burglarAlarmCompany,
                        BusinessConducted = businessOnPremises,
                        CentralAir = centralAir,
                        Cladding = cladding,
                        CondoRentedOthers = condoRentedOthers,
                        ConstructionType = constructionType,
                        ConstructionYear = ho.YearBuilt,
                        ConstructionYearRoof = roofYear,
                        ConvertedPrivate = convertedBuilding,
                        CoverageA = coverageA,
                        CoverageADisplay = coverageA,
                        CoverageALimit = coverageA,
                        CoverageB = coverageB,
                        CoverageBLimit = coverageB,
                        CoverageC = coverageC,
                        CoverageCDisplay = coverageCDisp,
                        CoverageCLimit = coverageC,
                        CoverageD = coverageD,
                        CoverageDLimit = coverageD,
                        CoverageE = coverageE,
                        CoverageF = coverageF,
                        CoverageL = coverageL,
                        CoverageM = coverageM,
                        CoveredPorch = coveredPorch,
                        DeluxeEndorsementOption = package,
                        DifferentPrimaryAddressInLast2Years = differentPrimaryAddressInLast2Years,
                        DistanceFireHydrant = distanceFireHydrant,
                        DistanceFireStation = distanceFireStation,
                        DistanceToCoast = "", // no need to fill this out
                        DistanceToCoastResolved = "", // no need to fill this out
                        DistanceToCoastRetrieved = "", // no need to fill this out
                        DistanceToCoastUw = "", // no need to fill this out
                        DistanceToFireDepartment = "", // no need to fill this out
                        DistanceToFireDepartmentRetrieved = "", // no need to fill this out
                        DistanceToSinkhole = "", // no need to fill this out
                        DivingBoardSlide = divingBoardSlide, // "0" or "N" or "None" or "false" or "n", others are true
                        Dogs = dogs, // "0" or "N" or "False" = No, others are false
                        EPolicyOption = ePolicy,
                        ExoticAnimal = exoticAnimal, // "0" or "N" or "False" = No, others are true
                        FireAlarm = fireAlarm,
                        FireAlarmCompany = fireAlarmCompany,
                        FloorCoveringType = floorTypes[0],
                        FloorCoveringTypePercentage = floorTypePcts[0],
                        FloorCoveringType2 = floorTypes[1],
                        FloorCoveringType2Percentage = floorTypePcts[1],
                        FloorCoveringType3 = floorTypes[2],
                        FloorCoveringType3Percentage = floorTypePcts[2],
                        FoundationBasementPercentage = basementPercent,
                        FoundationType = foundationType,
                        FullBathQuality = fullBathType,
                        GarageType = garageType,
                        GatedCommunity = gatedCommunity,
                        GatedCommunitySecurity = gatedCommunitySecurity,
                        GolfCartCoverage = golfCartCoverage,
                        HalfBathQuality = halfBathType,
                        HeatPump = centralAir, // "0" or "N" or "False" = No, others are true
                        HomeFeatures1 = homeFeatureList[0],
                        HomeFeatures1SquareFeet = homeFeatureListSquareFeet[0],
                        HomeFeatures2 = homeFeatureList[1],
                        HomeFeatures2SquareFeet = homeFeatureListSquareFeet[1],
                        HomeFeatures3 = homeFeatureList[2],
                        HomeFeatures3SquareFeet = homeFeatureListSquareFeet[2],
                        HomeStyle = homeStyle,
                        HousingAssociationType = hoaType,
                        HurricaneDeductible = hurricaneDeductible,
                        IdentityFraudCoverage = identityTheft,
                        IncludesWind = includesWind,
                        IncreasedOrdinanceLimit = increasedOrdinanceLimit,
                        InsuranceScoreRangeEstimate = insuranceScore,
                        InsuranceScoreRangeEstimateIndicator = useInsuranceScore,
                        Insured1SSNRequiredIndicator = runInsuranceScore,
                        Insured1BirthDate = dateOfBirth,
                        Insured1Employer = "Company Name", // no need to fill this out
                        Insured1OccupationDropDown = occupation,
                        Insured2DateOfBirth = coApplicantDateOfBirth,
                        Insured2EmailAddress = CF.GetValidEMail(client.CoApplicantEmail),
                        Insured2FirstName = client.CoApplicantNameFirst,
                        Insured2LastName = client.CoApplicantNameLast,
                        Insured2MiddleName = client.CoApplicantNameMiddle,
                        Insured2MaritalStatus = insured2MaritalStatus,
                        Insured2OccupationDropDown = coApplicantOccupation,
                        InsuredByCorporation = insuredByCorporation,
                        InsuredEmailAddress = CF.GetValidEMail(client.EmailAddress),
                        InsuredFirstName = client.NameFirst,
                        InsuredLastName = client.NameLast,
                        InsuredMiddleName = client.NameMiddle,
                        InsuredMailingAddressLine1 = client.Address,
                        InsuredMailingAddressLine2 = mailingAddress2,
                        InsuredMailingAddressCity = client.City,
                        InsuredMailingAddressState = client.State,
                        InsuredMailingAddressZip = client.Zip,
                        InsuredMailingAddressCountry = client.Country,
                        InsuredName = client.EntityName,
                        InsuredMaritalStatus = insuredMaritalStatus,
                        InsuredPhoneNumber = phoneNumber,
                        NamedInsuredIndicator = additionalInsured,
                        KitchenQuality = kitchen,
                        LapseInCoverage = lapseInCoverage,
                        LimitedWaterDamageEndorsement = limitedWaterDamage, // "0" or "N" no, "Y" or "100" = Yes
                        LimitedWaterDamageLimit = limitedWaterLimit,
                        LossAssessmentCoverage = lossAssessmentCoverage,
                        MailingEqualPropertyAddress = mailingEqualPropertyAddress, // "0" or "N" no, "Y" or "100" = Yes
                        MechanicalBreakdownCoverage = mechanicalBreakdown, // "0" or "N" or "False" no, "Y" or "100 or "True" = Yes
                        MoldLiabilityLimit = moldLiabilityLimit,
                        MoldLimit = moldLimit,
                        MonthsRented = monthsRented,
                        MonthsUnoccupied = monthsUnoccupied,
                        MultiPolicy = multiPolicy,
                        NearCommercialProperty = nearCommercial, // "0" or "N" no, "Y" or "100" = Yes
                        NewHomeOccupancy = homeOccupancy,
                        NewHomePurchase = newPurchase, //no= "0" or "N", yes= "Y" or "100"
                        NonDomesticAnimals = nonDomesticAnimals,
                        NonRenewalReason = "500",
                        NumberOfBaths = numberOfBaths,
                        NumberOfClaims = numberOfClaims,
                        NumberOfFireplaces = fireplaces,
                        NumberOfFullBaths = numberOfFullBaths,
                        NumberOfHalfBaths = numberOfHalfBaths,
                        NumberOfKitchens = numberOfKitchens,
                        NumberOfStories = numberOfStories,
                        OpeningProtectionType = openingProtectionType,
                        OpeningProtectionTypeWlmForm = openingProtectionWLMForm,
                        OptionCoverageB = coverageBPct,
                        OptionCoverageC = coverageCPct,
                        OptionCoverageD = coverageDPct,
                        OutdatedPlumbingMaterials = polybutylenePlumbing, // "0" or "N" no, "Y" or "100" = Yes
                        PaymentPlanType = paymentPlan,
                        Payor = payor, // external = 1, internal = 2
                        PersonalInjuryCoverage = personalInjury, // "0" or "N" or "false" = No, others are true
                        PersonalPropertyReplacementCost = personalPropertyReplacementCost,
                        Pets = pets,
                        PoolFence = poolFence,
                        PoolSize = poolSize,
                        PoolType = poolType,
                        PreviousDamage = previousDamage,
                        PrimaryHeatSource = primaryHeat,
                        PrimeTimeDiscount = primeTime,
                        PriorCarrierNumber = priorCarrier,
                        PriorCarrierOther = priorCarrierName,
                        PriorCoverageDeclined = priorCoverageDeclined,
                        PriorCoverageInLast3Years = priorCoverageLast3years,
                        PriorExpirationDate = priorExpirationDate,
                        PriorPolicyNumber = ho.CurrentPolicyNumber,
                        PropertyAddressLine2 = propertyAddress2,
                        PropertyCity = ho.City,
                        PropertyCounty = ho.County,
                        PropertyForSale = propertyForSale, // "0" or "N" or "false" = No, others are true
                        PropertyOccupancy = propertyOccupancy,
                        PropertyOwnerName = fullName,
                        PropertyPurchaseDate = purchaseDate,
                        PropertyState = ho.State,
                        PropertyStreetName = propertyStreetName,
                        PropertyStreetNumber = propertyStreetNumber,
                        PropertyUsage = propertyUsage,
                        QuoteOriginationSystem = "BelmeRo",
                        RefrigeratedPersonalProperty = refrigeratedContents,
                        RemoteAccess = remoteAccess,
                        RenovationYearPlumbing = updatePlumbingYear,
                        RenovationYearWaterHeater = waterHeaterYear,
                        RentalPeriods = rentalPeriod,
                        ResidentSmokingHazard = smokers,
                        RoofCoveringType = roofCoveringType,
                        RoofDeckAttachmentType = roofDeckAttachmentType,
                        RoofGeometryType = roofGeometryType,
                        RoofGeometryTypeWlmForm = roofGeometryTypeWLM,
                        RoofWallConnectionType = roofWallConnectionType,
                        ScreenedEnclosure = screenedEnclosure,
                        ScreenedEnclosureLimit = screenedEnclosureLimit,
                        ScreenedEnclosureSquareFeet = screenedEnclosureSquareFeet,
                        SecondaryWaterResistance = secondaryWaterResistance,
                        ServiceLineCoverage = serviceLine,
                        ShortTermRental = shortTermRental,
                        SinkholeLossCoverage = sinkHoleCoverage,
                        SinkholeLossType = sinkholeLossType,
                        SkateboardRamp = skateBoardRamp,
                        SpecialCoverageA = specialCoverageA,
                        SpecialCoverageC = specialCoverageC,
                        Sprinklers = sprinklers,
                        SquareFootageUnderRoof = totalArea,
                        SquareFootUnderRoof = totalArea,
                        SquareFootUnderRoofFla = ho.SquareFeet,
                        SquareFootUnderRoofGarage = garageSqFt,
                        StructureType = structureType,
                        TanklessWaterHeater = tanklessWaterHeater,
                        TerrainExposure = "0", // no need for this field
                        TheftCoverage = theftCoverage,
                        TownhouseStructureType = townhouseStructureType,
                        Trampoline = trampoline, // "0" or "N" or "false" No, "Y" or "100" or "true" = Yes
                        UndergroundTanks = undergroundTank,
                        UnderRenovation = underRenovation,
                        ViciousAnimal = viciousAnimal,
                        WallHeight = wallHeight,
                        WaterBackupCoverage = waterBackup, // "0" or "N" no, "Y" or "100" = Yes
                        WaterDamageExclusion = waterDamageExclusion,  // "0" or "N" no, "Y" or "100" = Yes
                        WindMitigationForm = windMitigationForm,
                        WindMitigationInspectionCompany = ho.WindMitInspectionCompany,
                        WindMitigationInspectionDate = windMitigationInspectionDate,
                        WindMitigationInspectorLicense = ho.WindMitInspectorLicenseNumber,
                        WindMitigationInspectorName = ho.WindMitInspectorName,
                        WoodStove = woodStove, // "0" or "N" or "False" = No, others are True
                    },
                    Losses = new CyviRix.Monarch.Losses
                    {
                        Declared = GetLosses(),
                    },
                };

                // The same JSON string is written to requestFileName and returned to the caller.
                requestString = Serialize.ToJson(r);

                System.IO.File.WriteAllText(requestFileName, requestString);

            }
            catch (Exception)
            {
            }

            return requestString;
        }

        /// <summary>
        /// Builds declared losses from the claims GetClaimCount loaded. Only claims with a valid
        /// date no more than six years old are used, five at most, each with its date's dashes
        /// replaced by slashes and its type mapped by GetClaimDetail. A claim that throws is logged
        /// and skipped.
        /// </summary>
        private DeclaredLoss[] GetLosses()
        {
            List<DeclaredLoss> LDDs = new List<DeclaredLoss>();
            int c = 0;
            for (int i = 0; i < claims.Count; ++i)
            {
                try
                {
                    if (!String.IsNullOrEmpty(claims[i].Date) && CF.IsDate(claims[i].Date) && !(CF.GetYearsDifferenceFromDate(claims[i].Date) > 6))
                    {
                        string date = claims[i].Date.Replace("-", "/");
                        DeclaredLoss LDD = new DeclaredLoss();
                        LDD.Amount = claims[i].Amount;
                        LDD.CatIndicator = SetTrueFalseTo100Or200(claims[i].CatastrophicLoss);
                        LDD.Date = date;
                        LDD.Description = claims[i].ClaimDetail;
                        LDD.Type = GetClaimDetail(claims[i].ClaimDetail);
                        LDDs.Add(LDD);
                        c++;
                        // Stops at five entries, the same cap GetClaimCount uses for
                        // NumberOfClaims.
                        if (c >= 5)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error setting claim info. - " + ex.Message, LogFileName);
                }
            }
            return LDDs.ToArray();
        }

        //Get the token
        protected override string GetToken()
        {
            // Outside stage the cached token for Endpoint_Id is tried first. Stage always requests
            // a new one.
            if (!stageEnvironment)
            {
                token = QRFrontDoorClient.GetAPI_Token(Endpoint_Id).Token;
            }

            // With no usable token, the credentials are posted as form fields and access_token is
            // read from the JSON reply. Outside stage the token is then cached for 12 hours.
            if (string.IsNullOrWhiteSpace(token))
            {
                string parameters = "username=" + tokenPostUser + "&password=" + tokenPostPassword;
                string response = CyviRix.PostXML.SubmitTokenRequest(GetTokenURL(), parameters, LogFileName);
                if (!String.IsNullOrEmpty(response))
                {
                    Logging.writeLog("Token response received.", LogFileName);
                    try
                    {
                        JObject about = JObject.Parse(response);
                        token = (string)about.SelectToken("access_token");
                        Logging.writeLog("Token refreshed.", LogFileName);
                        CF.WaitUsingTicks(1);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Token from response:  " + ex.Message, LogFileName);
                    }

                    if (!String.IsNullOrWhiteSpace(token) && !stageEnvironment)
                    {
                        API_Token t = new API_Token { Endpoint_Id = this.Endpoint_Id, Token = token, Expires = DateTime.UtcNow.AddHours(12) };
                        QRFrontDoorClient.AddAPI_Token(t);
                    }
                }
            }
            else
            {
                Logging.writeLog("Using Token from SQL.", LogFileName);
            }

            // Without a token a zero quote is recorded here, and PerformWebService sends nothing.
            if (String.IsNullOrEmpty(token))
            {
                CreateZeroQuote("No Token returned from API. Unable to create a quote at this time.", "", "", "");
            }

            return token;
        }

        //Create the rest client and attach the base URL
        protected override RestClient CreateRestClient()
        {
            // A new client is made for each send from GetSubmitURL, so a policyId set by the
            // parser changes the URL of the next send.
            RestClient client;
            client = new RestClient(GetSubmitURL());
            return client;
        }

        //Create the rest request
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            // POST for a new quote and PUT once policyId is set, matching GetSubmitURL. The bearer
            // value is the field GetToken filled, and the body is the prepared JSON string.
            if (String.IsNullOrEmpty(policyId)) request.Method = Method.POST;
            else request.Method = Method.PUT;
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddHeader("UserId", userName);
            request.AddHeader("Eligibility", "true");
            request.AddHeader("Restrictions", "false");
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }

        //Set the quote coverages for all three coverages
        protected override void GetCurrentCoverages()
        {
            // Copies the final coverage amounts to PQ as digits only, including any increase made
            // while parsing, so the saved quote shows what was actually quoted.
            PQ.CoverageA = CF.GetNumbersOnly(coverageA);
            PQ.CoverageB = CF.GetNumbersOnly(coverageB);
            PQ.CoverageC = CF.GetNumbersOnly(coverageC);
            PQ.CoverageD = CF.GetNumbersOnly(coverageD);
            PQ.CoverageE = CF.GetNumbersOnly(coverageE);
            PQ.CoverageF = CF.GetNumbersOnly(coverageF);
            // The hurricane deductible is either "Excluded" or the digits of the lead's choice
            // with a percent sign added back when one was there. "2%" stays "2%" and "$1,000"
            // becomes "1000".
            if (ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                PQ.HurricaneDeductible = CF.GetNumbersOnly(ho.HurricaneDeductible);
                if(!String.IsNullOrEmpty(ho.HurricaneDeductible) && ho.HurricaneDeductible.Contains("%")) PQ.HurricaneDeductible += "%";
            }

            PQ.AllOtherPerils = CF.GetNumbersOnly(ho.AllOtherPerilsDeductible);
            PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(ho.AdditionalLawOrdinance) + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }

        //Get Defaults
        protected override void GetDefaults()
        { 
            // Each default is looked up by name, and a missing default gives null. onePackageOnly
            // ends up false when the default is missing or is not a boolean.
            burglarAlarmCompany = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MonarchBurglarAlarmCompany")?.DefaultValue;
            fireAlarmCompany = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MonarchFireAlarmCompany")?.DefaultValue;
            wiringType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MonarchBranchedWiring")?.DefaultValue;
            wiringRemediated = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MonarchWiringRemediated")?.DefaultValue;
            packageDef = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MonarchPackage")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MonarchOnePackageOnlyChecked")?.DefaultValue, out onePackageOnly);
        }

        /// <summary>
        /// Turns one reply body into a stored premium, a zero quote with messages, or a pending
        /// requote. Three cases are checked in order: known error text, an unauthorized user
        /// message, and a JSON quote response. An empty body goes straight to a zero quote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (!String.IsNullOrEmpty(rContent))
            {
                // Known error texts. The specific ones below become a zero quote. Any other text
                // from this list clears the stored policy id and toggles requoteWithOutPolicyId,
                // so PerformWebService retries once as a new quote.
                if (rContent.Contains("Cannot requote a bound policy") || 
                    rContent.Contains("500 Internal Server Error") || 
                    rContent.Contains("500 Error") || 
                    rContent.Contains("Method Not Allowed") || 
                    rContent.Contains("user does not exist ") || 
                    rContent.Contains("Quote not found") ||
                    rContent.Contains("An error occurred during quoting"))
                {
                    // Each specific match overwrites quoteText, so when several match, the last
                    // one checked wins.
                    if(rContent.Contains("The Quote Location cannot be found"))
                    {
                        quoteText = " The Location Id cannot be found for user " + userName + ". This may mean that the user does not exist or does not have access to the requested location.  Verify the Location Id and update Site Manager.";
                        PQ.PremiumText = "0";
                    }

                    if (rContent.Contains("PolicyRequest must contain a form input or underwriting data item"))
                    {
                        quoteText = " Policy Request is missing an input or underwriting data item. Please contact BelmeRo support.";
                        PQ.PremiumText = "0";
                    }

                    if (rContent.Contains("The server encountered an unexpected condition which prevented it from fulfilling the request"))
                    {
                        quoteText = " The Monarch server encountered an unexpected condition which prevented it from creating a quote.";
                        PQ.PremiumText = "0";
                    }

                    if (rContent.Contains("user does not exist"))
                    {
                        quoteText = " Monarch user does not exist or is unauthorized to quote. Verify Monarch login credentials in Site Manager.";
                        PQ.PremiumText = "0";
                    }

                    // This error gives up only after the retry without a policy id. The first
                    // time, it takes the retry path instead.
                    if (rContent.Contains("An error occurred during quoting") && requotedNoPolicyId)
                    {
                        quoteText = " Monarch API had an error during quoting and no premium returned.";
                        PQ.PremiumText = "0";
                    }

                    if (!String.IsNullOrWhiteSpace(quoteText))
                    {
                        CreateZeroQuote(quoteText, "", "", "");
                    }
                    else
                    {
                        // Both the field and the lead's stored id are cleared, so the retry goes
                        // out as a POST and the lead no longer carries the old id.
                        policyId = "";
                        ho.MonarchPolicyId = "";
                        // A second hit after the retry sets the flag back to false, so no further
                        // retry follows.
                        if(requoteWithOutPolicyId)
                        {
                            requoteWithOutPolicyId = false;
                        }
                        else
                        {
                            requoteWithOutPolicyId = true;
                        }
                    }
                }

                else if (rContent.Contains("User is unauthorized to quote."))
                {
                    // This message is handled apart from the error list above and never leads to a
                    // retry.
                    CreateZeroQuote("User is unauthorized to quote.", "", "", "");
                }

                else
                {
                    try
                    {
                        // Everything that is not a known error text is treated as a JSON quote
                        // response. A parse failure is logged, and the premium check below then
                        // usually finds no premium.
                        CyviRix.Monarch.Response r = CyviRix.Monarch.Response.FromJson(rContent);

                        if (r.Eligibility != null)
                        {
                            // Prevent details are examined only before any coverage adjustment.
                            // After one, later replies go straight to the block and inform
                            // messages.
                            if (!requoteWithUpdatedJson)
                            {
                                for (int i = 0; i < r.Eligibility.Prevent.Details.Length; ++i)
                                {
                                    if (r.Eligibility.Prevent.Details[i].Result)
                                    {
                                        if (!String.IsNullOrEmpty(r.Eligibility.Prevent.Details[i].Message))
                                        {
                                            string errorMessage = r.Eligibility.Prevent.Details[i].Message;
                                            Logging.writeLog("Message from response: " + errorMessage, LogFileName);
                                            // Age rules become the error text and end the scan.
                                            // The 2012 rule counts only when the home really was
                                            // built before 2012.
                                            if (errorMessage.Contains("construction year older than 2001 are ineligible"))
                                            {
                                                errorText = "Risks with construction year older than 2001 are ineligible. ";
                                                break;
                                            }
                                            else if (errorMessage.Contains("construction year older than 1995 are ineligible"))
                                            {
                                                errorText = "Risks with construction year older than 1995 are ineligible. ";
                                                break;
                                            }
                                            else if (errorMessage.Contains("built prior to 2012 are ineligible") && yearbuilt < 2012)
                                            {
                                                errorText = "Risks in this county built prior to 2012 are ineligible. ";
                                                break;
                                            }
                                            else if (errorMessage.Contains("Retiree Discount did not calculate correctly within the quote"))
                                            {
                                                // No premium comes back in the retiree-discount
                                                // case, so the carrier's message is passed on and
                                                // the user is told to open the quote on the site.
                                                errorText = "Carrier API did not return a premium. Open the quote from overview to review and obtain premium. ";
                                                pqMessages += "Carrier's API does not return a premium when the client qualifies for a Retiree discount based on the date of birth. Quote must be opened on the site to obtain a premium.\r\nResponse from carrier API: ";
                                                pqMessages += errorMessage;
                                                break;
                                            }
                                            else if (errorMessage.Contains("Risks in this county with Coverage A less than") || errorMessage.Contains("In this county homes with Coverage A less than") || errorMessage.Contains("Risks with Coverage A less than"))
                                            {
                                                // Splitting on '$' separates the amounts. For
                                                // example, "Risks with Coverage A less than $150,000
                                                // or greater than $900,000 are ineligible" gives
                                                // "150,000 or greater than " as the minimum part and
                                                // "900,000 are ineligible" as the maximum part.
                                                // Coverage A below the minimum is raised to it.
                                                // Coverage A above the maximum, when the message
                                                // gives one, becomes the error and stops the loop.
                                                string[] parts = errorMessage.Split('$');
                                                if (parts.Length >= 2)
                                                {
                                                    int covA = CF.ConvertStringToInteger(coverageA);
                                                    int covAMin = CF.ConvertStringToInteger(CF.GetNumbersOnly(parts[1]));
                                                    int covAMax = parts.Length > 2 ? CF.ConvertStringToInteger(CF.GetNumbersOnly(parts[2])) : int.MaxValue;
                                                    if (covA < covAMin)
                                                    {
                                                        coverageA = CF.GetNumbersOnly(parts[1]);
                                                    }
                                                    else if (covA > covAMax)
                                                    {
                                                        errorText = errorMessage;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    coverageA = CF.GetNumbersOnly(errorMessage);
                                                }
                                                // RCE quotes also record the increase in the
                                                // description; every quote gets the user note.
                                                if (ho.RCE)
                                                {
                                                    addDesc = addDesc + " Coverage A increased to carrier minimum of " + CF.GetFormattedDollarAmount(coverageA) + " based on the response from the VIP quote. ";
                                                }
                                                pqMessages = pqMessages + "Coverage A increased to carrier minimum of " + CF.GetFormattedDollarAmount(coverageA) + " based on the response from the VIP quote." + "\r\n\r\n";
                                                // SetCoverages recomputes B, C and D from the raised
                                                // Coverage A before the resend.
                                                SetCoverages(coverageA);
                                                requoteWithUpdatedJson = true;
                                            }

                                            // Fallback for other wordings that contain "Coverage A
                                            // less than $". It is skipped when the branch above
                                            // already raised Coverage A. It raises the amount only
                                            // when the stated minimum is higher and has digits.
                                            if (errorMessage.Contains("Coverage A less than $") && !requoteWithUpdatedJson)
                                            {
                                                string[] parts = errorMessage.Split('$');
                                                if (parts.Length >= 2)
                                                {
                                                    int covA = CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageA));
                                                    int covAMin = CF.ConvertStringToInteger(CF.GetNumbersOnlyOrReturnEmpty(parts[1]));
                                                    if (covA < covAMin)
                                                    {
                                                        coverageA = CF.GetNumbersOnlyOrReturnEmpty(parts[1]);
                                                        if (!String.IsNullOrEmpty(coverageA))
                                                        {
                                                            if (ho.RCE)
                                                            {
                                                                addDesc = addDesc + " Coverage A increased to carrier minimum of " + CF.GetFormattedDollarAmount(coverageA) + " based on the response from the VIP quote. ";
                                                            }
                                                            pqMessages = pqMessages + "Coverage A increased to carrier minimum of " + CF.GetFormattedDollarAmount(coverageA) + " based on the response from the VIP quote." + "\r\n\r\n";
                                                            SetCoverages(coverageA);
                                                            requoteWithUpdatedJson = true;
                                                        }
                                                    }
                                                }
                                            }

                                            // Precedence makes this (A and C both under 50,000 in
                                            // one message) or (the combined "A or C" wording).
                                            // Each coverage under 50000 is raised to 50000;
                                            // Coverage C is raised without a note.
                                            if (errorMessage.Contains("with Coverage A less than $50,000") && errorMessage.Contains("Coverage C less than $50,000") || errorMessage.Contains("with Coverage A or C less than $50,000 "))
                                            {
                                                if (CF.ConvertStringToInteger(coverageA) < 50000)
                                                {
                                                    coverageA = "50000";
                                                    if (ho.RCE)
                                                    {
                                                        addDesc = addDesc + " Coverage A increased to carrier minimum of " + CF.GetFormattedDollarAmount(coverageA) + " based on the response from the VIP quote. ";
                                                    }
                                                    pqMessages = pqMessages + "Coverage A increased to carrier minimum of " + CF.GetFormattedDollarAmount(coverageA) + " based on the response from the VIP quote." + "\r\n\r\n";
                                                    SetCoverages(coverageA);
                                                    requoteWithUpdatedJson = true;
                                                }
                                                if (CF.ConvertStringToInteger(coverageC) < 50000)
                                                {
                                                    coverageC = "50000";
                                                    requoteWithUpdatedJson = true;
                                                }
                                            }

                                            if (errorMessage.Contains("Coverage C cannot exceed"))
                                            {
                                                // All digits in the message form the new limit, so
                                                // "Coverage C cannot exceed $150,000" gives
                                                // "150000".
                                                coverageC = CF.GetNumbersOnly(errorMessage);
                                                requoteWithUpdatedJson = true;
                                            }

                                            // From "Risks with Coverage C less than $20,000 or
                                            // greater than $500,000 are ineligible" the parts
                                            // after each '$' give 20000 and 500000, and Coverage C
                                            // is moved into that range. The requote flag is set
                                            // even when C already fits.
                                            if (errorMessage.Contains("Risks with Coverage C less than") && errorMessage.Contains("or greater than") && errorMessage.Contains("are ineligible"))
                                            {
                                                string[] parts = errorMessage.Split('$');
                                                if (parts.Length >= 2)
                                                {
                                                    string covCMin = CF.GetNumbersOnly(parts[1]);
                                                    string covCMax = CF.GetNumbersOnly(parts[2]);
                                                    if (CF.ConvertStringToInteger(coverageC) < CF.ConvertStringToInteger(covCMin))
                                                    {
                                                        pqMessages = pqMessages + "Coverage C increased to carrier minimum of " + CF.GetFormattedDollarAmount(covCMin) + " based on the response from the VIP quote." + "\r\n\r\n";
                                                        coverageC = covCMin;
                                                    }
                                                    else if (CF.ConvertStringToInteger(coverageC) > CF.ConvertStringToInteger(covCMax))
                                                    {
                                                        pqMessages = pqMessages + "Coverage C decreased to carrier maximum of " + CF.GetFormattedDollarAmount(covCMax) + " based on the response from the VIP quote." + "\r\n\r\n";
                                                        coverageC = covCMax;
                                                    }
                                                    requoteWithUpdatedJson = true;
                                                }
                                            }

                                            if (errorMessage.Contains("Tenant occupied risks are only eligible with Coverage C from"))
                                            {
                                                // Splitting at " to $" separates the two bounds.
                                                // "...Coverage C from $10,000 to $50,000" gives
                                                // 10000 from the first part and 50000 from the
                                                // second. A requote is raised only when Coverage C
                                                // had to move.
                                                string[] parts = errorMessage.Replace(" to $", "*").Split('*');
                                                if (parts.Length == 2)
                                                {
                                                    int covC = CF.ConvertStringToInteger(coverageC);
                                                    int covCMin = CF.ConvertStringToInteger(CF.GetNumbersOnly(parts[0]));
                                                    int covCMax = CF.ConvertStringToInteger(CF.GetNumbersOnly(parts[1]));
                                                    if (covC < covCMin)
                                                    {
                                                        coverageC = covCMin.ToString();
                                                        requoteWithUpdatedJson = true;
                                                    }
                                                    else if (covC > covCMax)
                                                    {
                                                        coverageC = covCMax.ToString();
                                                        requoteWithUpdatedJson = true;
                                                    }
                                                }
                                            }

                                            // Every prevent message that matches is appended to
                                            // errorText, including those that led to an
                                            // adjustment. The adjustment path below clears it
                                            // again.
                                            prevent = true;
                                            errorText += r.Eligibility.Prevent.Details[i].Message;
                                        }
                                    }
                                }

                                // After an adjustment the reply's QuoteId becomes policyId, so the
                                // resend updates that quote with a PUT. Returning here skips all
                                // premium handling, so no quote or zero quote is recorded for this
                                // reply.
                                if(requoteWithUpdatedJson)
                                {
                                    policyId = r.QuoteId;
                                    errorText = "";
                                    // Reads as (not HO4 and not HO6) or DP3, so it applies to HO3
                                    // and DP3 quotes.
                                    if (!HO4 && !HO6 || DP3)
                                    {
                                        if (coverageCDisp != coverageC)
                                        {
                                            coverageCDisp = coverageC;
                                        }
                                    }
                                    return;
                                }
                            }

                            // Block messages are wrapped in start and end markers inside
                            // pqMessages. The markers are added even when no block detail is
                            // present.
                            pqMessages = pqMessages + "~~~BLOCKED QUOTE DETAILS~~~" + Environment.NewLine;
                            //Block details
                            for (int i = 0; i < r.Eligibility.Block.Details.Length; ++i)
                            {
                                if (r.Eligibility.Block.Details[i].Result)
                                {
                                    if (!String.IsNullOrEmpty(r.Eligibility.Block.Details[i].Message))
                                    {
                                        // A message that pqMessages already contains is not added
                                        // again. The inform loop below does the same.
                                        if (string.IsNullOrEmpty(pqMessages) || (!pqMessages.Contains(r.Eligibility.Block.Details[i].Message)))
                                        {
                                            pqMessages = pqMessages + r.Eligibility.Block.Details[i].Message + Environment.NewLine;
                                        }
                                        // An underwriting block adds one review note to the
                                        // description. Any other block puts "Quote BLOCKED" at the
                                        // front of it once.
                                        if (r.Eligibility.Block.Details[i].Message.Contains("underwriting"))
                                        {
                                            if (string.IsNullOrEmpty(addDesc) || !addDesc.Contains("underwriting review"))
                                            {
                                                addDesc += "Quote requires underwriting review. ";
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(addDesc))
                                            {
                                                addDesc = "Quote BLOCKED. See messages for details.";
                                            }
                                            else
                                            {
                                                if (!addDesc.Contains("BLOCKED"))
                                                {
                                                    addDesc = "Quote BLOCKED. See messages for details." + addDesc;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            pqMessages = pqMessages + "~~~END BLOCKED QUOTE DETAILS~~~" + Environment.NewLine + Environment.NewLine;

                            //Inform details
                            for (int i = 0; i < r.Eligibility.Inform.Details.Length; ++i)
                            {
                                // Inform messages only add user notes; they do not change the
                                // outcome.
                                if (r.Eligibility.Inform.Details[i].Result)
                                {
                                    if (!String.IsNullOrEmpty(r.Eligibility.Inform.Details[i].Message))
                                    {
                                        if (string.IsNullOrEmpty(pqMessages) || (!pqMessages.Contains(r.Eligibility.Inform.Details[i].Message)))
                                        {
                                            pqMessages = pqMessages + r.Eligibility.Inform.Details[i].Message + "\r\n\r\n";
                                        }

                                    }
                                }
                            }

                            //Pull error
                            if (r.Stages.Rating.Errors != null)
                            {
                                // Rating errors are used only when the first one has text. Prefill
                                // errors are collected first, and an address-validation failure
                                // ends that scan after its wording is adjusted.
                                if (!String.IsNullOrEmpty(r.Stages.Rating.Errors[0].Message))
                                {
                                    if (r.Stages.Prefill.Errors != null)
                                    {
                                        for (int i = 0; i < r.Stages.Prefill.Errors.Length; ++i)
                                        {
                                            if (!String.IsNullOrEmpty(r.Stages.Prefill.Errors[i].Message))
                                            {
                                                errorText += r.Stages.Prefill.Errors[i].Message;
                                                if (errorText.Contains("This address could not be validated"))
                                                {
                                                    errorText = errorText.Replace("contact customer support", "contact Monarch customer support");
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Rating errors are added only when prefill left no text. A
                                    // message that is the literal text "null" is shown together
                                    // with its input name.
                                    if (String.IsNullOrEmpty(errorText) && r.Stages.Rating.Errors != null)
                                    {
                                        for (int i = 0; i < r.Stages.Rating.Errors.Length; ++i)
                                        {
                                            Error error = r.Stages?.Rating?.Errors[i];
                                            string message = error?.Message;
                                            string input = error?.Input;

                                            if (String.IsNullOrEmpty(message))
                                            {
                                            }
                                            else if (message == "null" && !String.IsNullOrEmpty(input))
                                            {
                                                errorText += input + " - " + message;
                                            }
                                            else
                                            {
                                                // Two messages get special handling: the protection
                                                // class message is replaced by guidance, and a range
                                                // lookup failure is checked against the Coverage C
                                                // minimum.
                                                if (message == "Input protectionclass is required, but empty.")
                                                    errorText += "Protection class is required but cannot be set in the API. Contact the Monarch UW team with the quote number and they can manually insert a protection class value for you to proceed with the quote.";
                                                else if (message == "No matches were found for range lookup.")
                                                {
                                                    Logging.writeLog("Error Message: " + message, LogFileName);
                                                    // The minimum comes from the inputDetails section of
                                                    // the same reply. If C is below it and no adjusted
                                                    // resend has happened yet, C is raised and the
                                                    // method returns so that PerformWebService resends.
                                                    // After that resend, the shortfall becomes the error
                                                    // text.
                                                    int covC = CF.ConvertStringToInteger(coverageC);
                                                    int covCMin = CF.ConvertStringToInteger(GetCoverageMinimumByName(rContent, "CoverageC"));
                                                    if (covC < covCMin)
                                                    {
                                                        if(!requotedWithJson)
                                                        {
                                                            requoteWithUpdatedJson = true;
                                                            coverageC = covCMin.ToString();
                                                            return;
                                                        }
                                                        errorText += string.Format("The submitted Coverage C ({0}) is less than the minimum ({1}). Please resubmit quote with the required minimum.", covC, covCMin);
                                                    }
                                                    else
                                                        errorText += message;
                                                }
                                                else
                                                    errorText += message;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The portal link, quote id and premium are read even when the reply was
                        // blocked.
                        quoteURL = r.AgentPortalLink;

                        pid = r.QuoteId;

                        if (r.RateResults != null)
                        {
                            foreach (Result rr in r.RateResults)
                            {
                                // If TotalPremium appears more than once, the last one wins.
                                if (rr.Name == "TotalPremium")
                                {
                                    theQuote = rr.TheResult;
                                }
                            }
                        }

                        //Below is only if a premium is being returned
                        if (!String.IsNullOrEmpty(addDesc))
                        {
                            // A block for roof age keeps the calculated premium only in the text.
                            // theQuote is cleared, so the result becomes a zero quote.
                            if (addDesc.Contains("BLOCKED"))
                            {
                                if (!String.IsNullOrEmpty(pqMessages))
                                {
                                    if (pqMessages.Contains("roofs more than") && pqMessages.Contains("years old are ineligible"))
                                    {
                                        errorText = "Quote BLOCKED by carrier due to age of roof. Calculated premium is $" + theQuote + ".";
                                        pqMessages = pqMessages + "Quote BLOCKED by carrier. Calculated premium is $" + theQuote + ".\r\n";
                                        theQuote = "";
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting premium from response:  " + ex.Message, LogFileName);
                    }

                    // With a premium, the quote id is stored on the lead and saved, the final
                    // coverages are copied to PQ, and the quote is recorded; result holds the
                    // premium text.
                    if (!String.IsNullOrEmpty(theQuote))
                    {
                        ho.MonarchPolicyId = pid;
                        QRFrontDoorClient.SaveLeadOptions(ho, client);

                        GetCurrentCoverages();

                        PQ.PolicyId = pid;
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                        PQ.urlQuote = quoteURL;
                        CreateQuote();
                        result = theQuote;
                    }
                    else
                    {
                        // Without a premium, the zero quote still carries the id, the messages and
                        // the portal link, so the quote can be opened.
                        if (String.IsNullOrEmpty(errorText))
                        {
                            errorText = " No premium returned from carrier. Check messages for details. ";
                        }
                        CreateZeroQuote(errorText, pid, pqMessages, quoteURL);
                    }
                }
            }
            else
            {
                // An empty reply body ends here.
                if (String.IsNullOrEmpty(errorText))
                {
                    errorText = " No premium returned from carrier. ";
                }
                CreateZeroQuote(errorText, "", "", "");
            }
        }

        /// <summary>
        /// Carrier yes/no answers are coded "100" for yes and "200" for no.
        /// </summary>
        private string SetTrueFalseTo100Or200(bool Submitted)
        {
            if (Submitted) return "100";
            else return "200";
        }

        /// <summary>
        /// Only the exact text "Yes" counts; "yes" or an empty value gives "200".
        /// </summary>
        private string SetYesNoTo100Or200(string Submitted)
        {
            if (Submitted == "Yes") return "100";
            else return "200";
        }

        /// <summary>
        /// Returns a base URL that ends in a slash. It must be called after stageEnvironment is
        /// decided.
        /// </summary>
        private string GetUrlEnvironment()
        {
            if (stageEnvironment) return "https://stage-fnic-svc.icg360.org/fnic-1/quoting3/api/rest/v3/";
            else return "https://fnic-services.icg360.com/fnic-1/quoting3/api/rest/v3/";
        }
        /// <summary>
        /// Maps the lead's full form-type label to the carrier's product type and sets the matching
        /// flag. Any label not listed is treated as HO3.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": HO3 = true; return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": HO4 = true; return "HO4";
                case "HO-6: Condo Owners Policy": HO6 = true; return "HO6";
                case "DP-3 Dwelling Fire/Renters": DP3 = true; return "DP3";
                default: HO3 = true; return "HO3";
            }
        }

        /// <summary>
        /// Derives Coverage B, C and D from a determinant: Coverage A for dwelling forms, Coverage
        /// C for HO4 and HO6. Percentage codes are in hundredths, so each code is divided by 10000.
        /// For an FNIC HO3 with Coverage A 300000 and Coverage C at "50%", the code "5000" gives
        /// 0.5 and Coverage C 150000, and Coverage D takes the last branch at 0.2, giving 60000
        /// before rounding.
        /// </summary>
        private void SetCoverages(string determinantCoverage)
        {
            double detCovAmt = CF.ConvertStringToDouble(CF.RoundUp(determinantCoverage, 1000));
            double cov;

            if (HO3 || DP3)
            {
                // A "Custom" choice is turned back into a percentage from the lead's dollar amount
                // by CF.GetCoverageBPercent.
                if (ho.CoverageBPercent == "Custom")
                    covBPct = CF.GetCoverageBPercent(determinantCoverage, ho.CoverageB);
                else
                    covBPct = ho.CoverageBPercent;

                coverageBPct = GetCoverageBPct(covBPct);

                // A B code of "1000" (10 percent) on a 250000 determinant gives 25000.
                if (!String.IsNullOrEmpty(coverageBPct))
                {
                    cov = CF.ConvertStringToDouble(coverageBPct) / 10000;
                    coverageB = (detCovAmt * cov).ToString();
                }
                else
                {
                    coverageB = "0";
                }
            }

            // HO4, HO6 and DP3 take Coverage C directly from the lead, rounded by CF.RoundUp with
            // a 1000 step, and display that same value.
            if (HO4 || HO6 || DP3)
            {
                coverageCPct = "";
                coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 1000);
                coverageCDisp = coverageC;
            }
            else
            {
                if (ho.CoverageCPercent == "Custom")
                    covCPct = CF.GetCoverageCPercent(determinantCoverage, ho.CoverageC);
                else
                    covCPct = ho.CoverageCPercent;

                coverageCPct = GetCoverageCPct(covCPct);
                cov = CF.ConvertStringToDouble(coverageCPct) / 10000;
                coverageC = (detCovAmt * cov).ToString();
            }

            // Only HO4 is limited here; see GetValidCoverageC.
            coverageC = GetValidCoverageC(coverageC, formType);

            if (ho.CoverageDPercent == "Custom")
                covDPct = CF.GetCoverageDPercent(determinantCoverage, ho.CoverageD);
            else
                covDPct = ho.CoverageDPercent;

            coverageDPct = "";

            // MNIC HO3 sends Coverage D as 10 or 20 percent with a matching code, and excluded
            // counts as 10 percent. Other forms use fixed shares: HO6 40 percent, DP3 10, all
            // others 20, each rounded by CF.RoundUp to 1000. An HO6 with Coverage C 30000 gets
            // Coverage D from 12000.
            if (mnic && HO3)
            {
                if (covDPct == "0% - Excluded" || covDPct == "10%")
                {
                    coverageD = (detCovAmt * .1).ToString();
                    coverageDPct = "1000";
                }
                else
                {
                    coverageD = (detCovAmt * .2).ToString();
                    coverageDPct = "2000";
                }
            }
            else if (HO6)
            {
                coverageD = CF.RoundUp((detCovAmt * .4).ToString(), 1000);
            }
            else if (DP3)
            {
                coverageD = CF.RoundUp((detCovAmt * .1).ToString(), 1000);
            }
            else
            {
                coverageD = CF.RoundUp((detCovAmt * .2).ToString(), 1000);
            }
        }

        /// <summary>
        /// Returns Coverage B in hundredths of a percent, and empty for HO4 and HO6. Excluded
        /// becomes "100" (1 percent) except for MNIC HO3, FNIC DP3 has no 15 percent and drops to
        /// 10, and unknown text gives 2 percent.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            if (HO4 || HO6)
            {
                return "";
            }
            else
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        if (mnic && HO3) return "0";
                        else return "100"; // 1% instead of 0%
                    case "1%": return "100";
                    case "2%": return "200";
                    case "5%": return "500";
                    case "10%": return "1000";
                    case "15%":
                        if (fnic && DP3) return "1000"; // no 15% coverage
                        else return "1500";
                    case "20%": return "2000";
                    default: return "200"; // 2%
                }
            }
        }

        /// <summary>
        /// "20%" is sent as 25 percent, "75%" only for MNIC HO3 (otherwise 70), and unknown text as
        /// 50 percent.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded": return "0";
                case "20%":
                case "25%": return "2500";
                case "30%": return "3000";
                case "35%": return "3500";
                case "40%": return "4000";
                case "45%": return "4500";
                case "50%": return "5000";
                case "55%": return "5500";
                case "60%": return "6000";
                case "65%": return "6500";
                case "70%": return "7000";
                case "75%":
                    if (mnic && HO3) return "7500";
                    else return "7000"; // default to 70% if 75% isn't selected
                default: return "5000";
            }
        }

        /// <summary>
        /// Keeps HO4 contents between 10000 and 50000. Other forms, and text with no digits, pass
        /// through unchanged because the conversion error is caught.
        /// </summary>
        private string GetValidCoverageC(string CovC, string FormType)
        {
            try
            {
                double dc = Convert.ToDouble(CF.GetNumbersOnly(CovC));

                if (HO4)
                {
                    if (dc < 10000) return "10000";
                    else if (dc > 50000) return "50000";
                }
            }
            catch { }

            return CovC;
        }

        /// <summary>
        /// Medical payments are mapped to the carrier's tiers: $2,000 rounds up to 2500, $3,000 and
        /// $4,000 up to 5000, and zero or unknown text to 1000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "0":
                case "$0": return "1000";
                case "$1,000": return "1000";
                case "$2,000": return "2500";
                case "$3,000":
                case "$4,000":
                case "$5,000": return "5000";
                case "$10,000": return "10000";
                default: return "1000";
            }
        }

        /// <summary>
        /// Liability limits above 300,000 are capped at 300000; blank or zero sends 100000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "0":
                case "$0": return "100000";
                case "$100,000": return "100000";
                case "$200,000": return "200000";
                case "$300,000": return "300000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000": return "300000";
                default: return "100000";
            }
        }

        /// <summary>
        /// DP3 liability pair: returns Coverage L and sets coverageM as a side effect, from "0"/"0"
        /// for none up to 300000/5000 for 200,000 and above.
        /// </summary>
        private string GetCoverageL(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0": coverageM = "0"; return "0";
                case "$100,000": coverageM = "1000"; return "100000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000": coverageM = "5000"; return "300000";
                default: coverageM = "1000"; return "100000";
            }
        }

        /// <summary>
        /// HO4 never goes above "10". $5,000 becomes "25" for FNIC HO6 and "50" for other forms;
        /// unknown text gives "10".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500": return "5";
                case "$1,000": return "10";
                case "$2,500":
                    if (HO4) return "10";
                    else return "25";
                case "$5,000":
                    if (HO4) return "10";
                    else if (fnic && HO6) return "25";
                    else return "50";
                default: return "10";
            }
        }

        /// <summary>
        /// HO4 sends no answer; only the corporate entity types count as yes.
        /// </summary>
        private string GetInsuredByCorporation(string Submitted)
        {
            if (HO4)
            {
                return "";
            }
            else
            {
                switch (Submitted)
                {
                    case "Individual": return "200";
                    case "Trust": return "200";
                    case "Corporation": return "100";
                    case "Entity": return "100";
                    case "Estate": return "100";
                    case "INC": return "100";
                    case "LLC": return "100";
                    default: return "200";
                }
            }
        }

        /// <summary>
        /// The finished share becomes a percentage code in hundredths: 75 percent is sent as 80 and
        /// 100 percent as 90, while 0 percent and unknown text send empty.
        /// </summary>
        private string GetBasementPercentFinished(string Submitted)
        {
            switch (Submitted)
            {
                case "0%": return "";
                case "25%": return "3000";
                case "50%": return "5000";
                case "75%": return "8000";
                case "100%": return "9000";
                default: return "";
            }
        }

        /// <summary>
        /// Only local and central-station alarms raise the code above none.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "1";
                case "Local Burglar Alarm": return "2";
                case "Rep to Central Station": return "4";
                default: return "1";
            }
        }

        /// <summary>
        /// Cladding code for exterior finishes. Wall types that the construction code already
        /// carries return "0".
        /// </summary>
        private string GetConstructionCladding(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "0"; // "Poured Concrete/Slip Form Walls - High Rise";
                case "Concrete Block - Stucco": return "302"; // "Concrete Block - Stucco (INSUL}";
                case "Solid Brick": return "0"; // sent in cons type
                case "Solid Stone": return "0"; // sent in cons type
                case "Superior": return "0"; // sent in cons type
                case "Frame": return "0"; // sent in cons type
                case "Frame - Stucco": return "302"; // "Frame - Stucco (INSUL)";
                case "Aluminum Siding": return "400"; // "Aluminum Siding (INSUL)";
                case "Vinyl Siding": return "900"; // "Vinyl Siding (INSUL)";
                case "Wood Siding": return "500"; //"Wood Siding (INSUL)";
                case "Hardiplank Siding": return "901";
                case "Masonry Veneer": return "200"; // "Masonry Veneer - Wood Frame";
                case "Brick Veneer": return "300"; // "Brick Veneer - Wood Frame";
                case "Stone Veneer": return "0"; // sent in cons type
                case "Logs": return "0"; // sent in cons type
                case "Asbestos": return "1100"; //"Other";
                case "Masonry 50% - Frame 50%": return "0"; // handled in constructiontype case
                case "Masonry 75% - Frame 25%": return "0"; // handled in constructiontype case
                case "Masonry 67% - Frame 33%": return "0"; // handled in constructiontype case
                default: return "0";
            }
        }

        /// <summary>
        /// Construction class: masonry "200", frame "100", veneer "101", superior "202". Mixed
        /// masonry and frame labels also set cladding from the frame or masonry detail.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "200";
                case "Concrete Block - Stucco": return "200";
                case "Solid Brick": return "200";
                case "Solid Stone": return "200";
                case "Frame": return "100";
                case "Frame - Stucco": return "100"; // Monarch is not using the Stucco-Filled WoodFrame
                case "Aluminum Siding": return "100";
                case "Vinyl Siding": return "100";
                case "Wood Siding": return "100";
                case "Hardiplank Siding": return "100";
                case "Masonry Veneer": return "101";
                case "Brick Veneer": return "101";
                case "Stone Veneer": return "101";
                // EIFS, logs and asbestos map to frame only for MNIC HO6, otherwise to "0".
                case "EIFS": if (mnic && HO6) return "100"; return "0";
                case "Logs": if (mnic && HO6) return "100"; return "0";
                case "Asbestos": if (mnic && HO6) return "100"; return "0";
                case "Superior": return "202";
                case "Masonry 50% - Frame 50%":
                    cladding = GetConstructionCladding(ho.FrameConstruction);
                    if (!String.IsNullOrEmpty(ho.FrameConstruction) && ho.FrameConstruction.Contains("Veneer")) return "101";
                    else return "100";
                case "Masonry 67% - Frame 33%":
                case "Masonry 75% - Frame 25%":
                    cladding = GetConstructionCladding(ho.MasonryConstruction);
                    return "200";
                default: return "200";
            }
        }

        /// <summary>
        /// An unknown distance is treated as within 5 miles.
        /// </summary>
        private string GetFireStationDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles": return "3";
                case "More than 5 Miles": return "6";
                default: return "3";
            }
        }

        /// <summary>
        /// An unknown distance is treated as within 1000 feet.
        /// </summary>
        private string GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet": return "1000";
                case "More than 1000 Feet": return "2000";
                default: return "1000";
            }
        }

        /// <summary>
        /// A plain smoke alarm counts as none.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "1";
                case "Smoke Alarm": return "1";
                case "Rep to Central Station": return "4";
                case "Local Fire Alarm": return "2";
                default: return "1";
            }
        }

        /// <summary>
        /// Assigns up to three floor coverings in a fixed order (carpet, hardwood, tile, vinyl,
        /// marble, laminate, terrazzo), skipping types whose digits are "0". The third slot gets
        /// all remaining capacity instead of its own figure. Carpet 60, hardwood 30 and tile 20
        /// give "6000", "3000" and then "1000" for tile, the 10 points left.
        /// </summary>
        private void GetFlooring()
        {
            int i = 0;
            floorcapacityTotal = 0;
            floorCapacityRemaining = 100;
            floorTypes = new string[] { "", "", "" };
            floorTypePcts = new string[] { "", "", "" };

            // HO4 leaves all three slots empty.
            if (HO4)
            {

            }
            else
            {
                if (CF.GetNumbersOnly(ho.Carpet) != "0")
                {
                    floorTypes[i] = "200"; // carpet
                    floorTypePcts[i] = GetValidCapacityPct(ho.Carpet);
                    i++;
                    // Stops once all capacity is used; the later types are dropped.
                    if (floorCapacityRemaining <= 0) return;
                }
                if (CF.GetNumbersOnly(ho.Hardwood) != "0")
                {
                    floorTypes[i] = "100"; // hardwood
                    // In the third slot a type takes whatever capacity is left, so with 10 points
                    // left, tile at 40 still sends "1000".
                    if (i == 2)
                    {
                        floorTypePcts[i] = floorCapacityRemaining.ToString() + "00";
                        return;
                    }
                    else
                    {
                        floorTypePcts[i] = GetValidCapacityPct(ho.Hardwood);
                        i++;
                        if (floorCapacityRemaining <= 0) return;
                    }
                }
                if (CF.GetNumbersOnly(ho.Tile) != "0")
                {
                    floorTypes[i] = "500"; // tile
                    if (i == 2)
                    {
                        floorTypePcts[i] = floorCapacityRemaining.ToString() + "00";
                        return;
                    }
                    else
                    {
                        floorTypePcts[i] = GetValidCapacityPct(ho.Tile);
                        i++;
                        if (floorCapacityRemaining <= 0) return;
                    }
                }
                if (CF.GetNumbersOnly(ho.Vinyl) != "0")
                {
                    floorTypes[i] = "400"; // vinyl tile
                    if (i == 2)
                    {
                        floorTypePcts[i] = floorCapacityRemaining.ToString() + "00";
                        return;
                    }
                    else
                    {
                        floorTypePcts[i] = GetValidCapacityPct(ho.Vinyl);
                        i++;
                        if (floorCapacityRemaining <= 0) return;
                    }
                }
                if (CF.GetNumbersOnly(ho.Marble) != "0")
                {
                    floorTypes[i] = "510"; // marble
                    if (i == 2)
                    {
                        floorTypePcts[i] = floorCapacityRemaining.ToString() + "00";
                        return;
                    }
                    else
                    {
                        floorTypePcts[i] = GetValidCapacityPct(ho.Marble);
                        i++;
                        if (floorCapacityRemaining <= 0) return;
                    }
                }
                if (CF.GetNumbersOnly(ho.Laminate) != "0")
                {
                    floorTypes[i] = "1300"; // laminate
                    if (i == 2)
                    {
                        floorTypePcts[i] = floorCapacityRemaining.ToString() + "00";
                        return;
                    }
                    else
                    {
                        floorTypePcts[i] = GetValidCapacityPct(ho.Laminate);
                        i++;
                        if (floorCapacityRemaining <= 0) return;
                    }
                }
                if (CF.GetNumbersOnly(ho.Terrazzo) != "0")
                {
                    floorTypes[i] = "540"; // terrazzo
                    if (i == 2)
                    {
                        floorTypePcts[i] = floorCapacityRemaining.ToString() + "00";
                        return;
                    }
                    else
                    {
                        floorTypePcts[i] = GetValidCapacityPct(ho.Terrazzo);
                        i++;
                        if (floorCapacityRemaining <= 0) return;
                    }
                }
            }
        }

        /// <summary>
        /// Rounds the requested percentage up to a multiple of 5 but never past what is left,
        /// deducts that amount from floorCapacityRemaining and returns it in hundredths. With 40
        /// left, a request of 30 returns "3000" and leaves 10. A request of 50 stops at the 40
        /// step, returns "4000" and leaves 0.
        /// </summary>
        private string GetValidCapacityPct(string Submitted)
        {
            int requestedDimension = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));

            if (requestedDimension == 0 || floorCapacityRemaining == 0) { return "0"; }
            else if (requestedDimension <= 5 || floorCapacityRemaining <= 5) { floorCapacityRemaining -= 5; return "500"; }
            else if (requestedDimension <= 10 || floorCapacityRemaining <= 10) { floorCapacityRemaining -= 10; return "1000"; }
            else if (requestedDimension <= 15 || floorCapacityRemaining <= 15) { floorCapacityRemaining -= 15; return "1500"; }
            else if (requestedDimension <= 20 || floorCapacityRemaining <= 20) { floorCapacityRemaining -= 20; return "2000"; }
            else if (requestedDimension <= 25 || floorCapacityRemaining <= 25) { floorCapacityRemaining -= 25; return "2500"; }
            else if (requestedDimension <= 30 || floorCapacityRemaining <= 30) { floorCapacityRemaining -= 30; return "3000"; }
            else if (requestedDimension <= 35 || floorCapacityRemaining <= 35) { floorCapacityRemaining -= 35; return "3500"; }
            else if (requestedDimension <= 40 || floorCapacityRemaining <= 40) { floorCapacityRemaining -= 40; return "4000"; }
            else if (requestedDimension <= 45 || floorCapacityRemaining <= 45) { floorCapacityRemaining -= 45; return "4500"; }
            else if (requestedDimension <= 50 || floorCapacityRemaining <= 50) { floorCapacityRemaining -= 50; return "5000"; }
            else if (requestedDimension <= 55 || floorCapacityRemaining <= 55) { floorCapacityRemaining -= 55; return "5500"; }
            else if (requestedDimension <= 60 || floorCapacityRemaining <= 60) { floorCapacityRemaining -= 60; return "6000"; }
            else if (requestedDimension <= 65 || floorCapacityRemaining <= 65) { floorCapacityRemaining -= 65; return "6500"; }
            else if (requestedDimension <= 70 || floorCapacityRemaining <= 70) { floorCapacityRemaining -= 70; return "7000"; }
            else if (requestedDimension <= 75 || floorCapacityRemaining <= 75) { floorCapacityRemaining -= 75; return "7500"; }
            else if (requestedDimension <= 80 || floorCapacityRemaining <= 80) { floorCapacityRemaining -= 80; return "8000"; }
            else if (requestedDimension <= 85 || floorCapacityRemaining <= 85) { floorCapacityRemaining -= 85; return "8500"; }
            else if (requestedDimension <= 90 || floorCapacityRemaining <= 90) { floorCapacityRemaining -= 90; return "9000"; }
            else if (requestedDimension <= 95 || floorCapacityRemaining <= 95) { floorCapacityRemaining -= 95; return "9500"; }
            else { floorCapacityRemaining = 0; return "10000"; }
        }

        /// <summary>
        /// An unlisted foundation is sent as "1000". Piers get "400" for HO4 and "420" for other
        /// forms.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "100";
                case "Open Foundation": return "0";
                case "Crawl Space (25%)": return "200";
                case "Crawl Space (50%)": return "200";
                case "Crawl Space (100%)": return "205";
                case "Piers (elevated)":
                    if (HO4) return "400"; // Monarch doesn't allow ACV/Open Foundation for HO4
                    else return "420"; // open foundation - Doesn't allow a value of 0
                case "Basement": return "300";
                default: return "1000"; //default to "Basement - <50%";
            }
        }

        /// <summary>
        /// Unknown quality text gives the basic code "0".
        /// </summary>
        private string GetFullBathType(string Submitted)
        {
            switch (Submitted)
            {
                case "Full Basic": return "0";
                case "Full Builders Grade": return "100";
                case "Full Semi Custom": return "200";
                case "Full Custom": return "300";
                case "Full Designer": return "400";
                default: return "0";
            }
        }

        /// <summary>
        /// Three-quarter baths share the half-bath quality codes.
        /// </summary>
        private string GetHalfBathType(string Submitted)
        {
            switch (Submitted)
            {
                case "Half Basic":
                case "Three-Quarter Basic": return "0";
                case "Half Builders Grade":
                case "Three-Quarter Builders Grade": return "100";
                case "Half Semi Custom":
                case "Three-Quarter Semi Custom": return "200";
                case "Half Custom":
                case "Three-Quarter Custom": return "300";
                case "Half Designer":
                case "Three-Quarter Designer": return "400";
                default: return "0";
            }
        }

        /// <summary>
        /// Uses the type of the largest garage by area, sums all areas into totalGarageSqFT and
        /// garageSqFt, and adds a suffix from CF.GarageSqFtToCapacity: "10" up to 1, "20" up to 2,
        /// "30" above. An attached garage with capacity 2 gives "20120". With no recognized type
        /// the result is "1" with no suffix.
        /// </summary>
        private string GetGarageType(List<Garages> GarList)
        {
            int largestGarage = 0;
            int totalSqFt = 0;
            string garType = "1";

            foreach (Garages Gar in GarList)
            {
                // Any type containing "Carport" is renamed on the lead's garage item itself, not
                // on a copy.
                if (!String.IsNullOrEmpty(Gar.Type) && Gar.Type.Contains("Carport"))
                {
                    Gar.Type = "Carport";
                }

                int area = CF.ConvertStringToInteger(Gar.SquareFeet);
                totalSqFt += area;
                // Only a strictly larger area replaces the current pick, so among equal sizes the
                // first one wins.
                if (area > largestGarage)
                {
                    largestGarage = area;
                    switch (Gar.Type)
                    {
                        case "Attached": garType = "201";  break;
                        case "Detached": garType = "207"; break;
                        case "Detached w/ Living Area Above": garType = "207"; break;
                        case "Built in": garType = "205";  break;
                        case "Carport": garType = "101"; break;
                        default: garType = "1"; break;
                    }
                }
            }
            totalGarageSqFT = totalSqFt;
            garageSqFt = totalSqFt.ToString();
            if (garType != "1" && largestGarage > 0)
            {
                double garageCapacityDouble = CF.ConvertStringToDouble(CF.GarageSqFtToCapacity(largestGarage.ToString()));

                if (garageCapacityDouble <= 1)
                    return garType + "10";
                else if (garageCapacityDouble <= 2)
                    return garType + "20";
                else
                    return garType + "30";
            }
            return garType;
        }

        /// <summary>
        /// Rounds up to a 50-square-foot step between 200 and 1000: 430 gives "450", 120 gives
        /// "200", 1400 gives "1000". Text without digits gives empty.
        /// </summary>
        private string GetGarageSquareFeet(string Submitted)
        {
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(Submitted)))
            {
                int sqft = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
                if (sqft <= 200) return "200";
                else if (sqft <= 250) return "250";
                else if (sqft <= 300) return "300";
                else if (sqft <= 350) return "350";
                else if (sqft <= 400) return "400";
                else if (sqft <= 450) return "450";
                else if (sqft <= 500) return "500";
                else if (sqft <= 550) return "550";
                else if (sqft <= 600) return "600";
                else if (sqft <= 650) return "650";
                else if (sqft <= 700) return "700";
                else if (sqft <= 750) return "750";
                else if (sqft <= 800) return "800";
                else if (sqft <= 850) return "850";
                else if (sqft <= 900) return "900";
                else if (sqft <= 950) return "950";
                else return "1000";
            }
            else return "";
        }

        /// <summary>
        /// For FNIC, when monthsUnoccupied is "0" the answer is always no. Otherwise any named gate
        /// or security counts as gated.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            if (fnic && monthsUnoccupied == "0")
            {
                return "200"; // no for fnic no form 01 guard houses
            }
            else
            {
                switch (Submitted)
                {
                    case "No": return "200";
                    case "Single Entry": return "100";
                    case "24 hr Security": return "100";
                    case "24 hr Manned Gate": return "100";
                    case "Passkey Gate": return "100";
                    default: return "200";
                }
            }
        }

        /// <summary>
        /// Returns "" for no gate or an unknown value, except "1" for MNIC HO6.
        /// </summary>
        private string GetGatedCommunitySecurity(string Submitted)
        {
            switch (Submitted)
            {
                case "No": if (mnic && HO6) return "1"; break;
                case "Single Entry": return "100"; //closed -- monarch doesn't accept a single gate
                case "24 hr Security": return "200"; //security guard
                case "24 hr Manned Gate": return "300"; //manned gate
                case "Passkey Gate": return "400"; //passkey access
                default: if (mnic && HO6) return "1"; break;
            }
            return "";
        }

        /// <summary>
        /// Keywords are checked in the order porch, deck, patio, balcony. A screened porch is
        /// "200", a composite deck "900", and text with none of the keywords "0".
        /// </summary>
        private string GetHomeFeatureType(string Submitted)
        {
            if (!String.IsNullOrEmpty(Submitted))
            {
                if (Submitted.Contains("Porch"))
                {
                    if (Submitted.Contains("Screen"))
                    {
                        return "200";
                    }
                    else
                    {
                        return "100";
                    }
                }
                else if (Submitted.Contains("Deck"))
                {
                    if (Submitted.Contains("Composite"))
                    {
                        return "900";
                    }
                    else
                    {
                        return "800";
                    }
                }

                else if (Submitted.Contains("Patio"))
                {
                    return "1100";
                }

                else if (Submitted.Contains("Balcony"))
                {
                    return "1000";
                }
            }
            return "0";
        }

        /// <summary>
        /// Rounds up to 50-foot steps from 50 to 1500, so 180 gives "200". It also adds the
        /// unrounded figure to porchPatioBalconySqFt for porches, patios and balconies.
        /// </summary>
        private string GetHomeFeatureSquareFeet(string Submitted, string featureType)
        {
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(Submitted)))
            {
                int sqft = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
                if(!string.IsNullOrEmpty(featureType) && (featureType.Contains("Porch") || featureType.Contains("Patio") || featureType.Contains("Balcony")))
                {
                    porchPatioBalconySqFt += sqft;
                }
                if (sqft <= 50) return "50";
                else if (sqft <= 100) return "100";
                else if (sqft <= 150) return "150";
                else if (sqft <= 200) return "200";
                else if (sqft <= 250) return "250";
                else if (sqft <= 300) return "300";
                else if (sqft <= 350) return "350";
                else if (sqft <= 400) return "400";
                else if (sqft <= 450) return "450";
                else if (sqft <= 500) return "500";
                else if (sqft <= 550) return "550";
                else if (sqft <= 600) return "600";
                else if (sqft <= 650) return "650";
                else if (sqft <= 700) return "700";
                else if (sqft <= 750) return "750";
                else if (sqft <= 800) return "800";
                else if (sqft <= 850) return "850";
                else if (sqft <= 900) return "900";
                else if (sqft <= 950) return "950";
                else if (sqft <= 1000) return "1000";
                else if (sqft <= 1050) return "1050";
                else if (sqft <= 1100) return "1100";
                else if (sqft <= 1150) return "1150";
                else if (sqft <= 1200) return "1200";
                else if (sqft <= 1250) return "1250";
                else if (sqft <= 1300) return "1300";
                else if (sqft <= 1350) return "1350";
                else if (sqft <= 1400) return "1400";
                else if (sqft <= 1450) return "1450";
                else return "1500";
            }
            else return "";
        }

        /// <summary>
        /// An unknown package name is treated as the basic policy.
        /// </summary>
        private string GetPackage(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic Policy": return "200";
                case "Bronze": return "100";
                case "Silver": return "110";
                case "Gold": return "120";
                default: return "200";
            }
        }

        /// <summary>
        /// A townhouse structure takes priority over the story count: end units give "601", others
        /// "602". Three stories or more share "3100".
        /// </summary>
        private string GetHomeStyle(string Submitted, string Structure)
        {
            if (!String.IsNullOrEmpty(Structure) && Structure.Contains("Townhouse"))
            {
                if (Structure.Contains("End")) return "601";
                else return "602";
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "1": return "1100";
                    case "1.5": return "1150";
                    case "2": return "1200";
                    case "2.5": return "1250";
                    case "3": return "3100";
                    case "Bi-Level": return "100";
                    case "Tri-Level": return "101";
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case "10":
                    case "11":
                    case "12":
                    case "13":
                    case "14": return "3100";
                    default: return "1100";
                }
            }
        }

        /// <summary>
        /// HO4 and FNIC HO6 always send "200". MNIC HO6 uses dollar-style codes from "5" to "50".
        /// Every other quote uses percentage codes in hundredths, with "3%" kept as "300" only for
        /// HO3.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (HO4)
            {
                return "200"; // 2% 
            }
            else if (fnic && HO6)
            {
                return "200"; // 2% 
            }
            else
            {
                if (mnic && HO6) // condo follows DP rules
                {
                    switch (Submitted)
                    {
                        case "Excluded": return "0";
                        case "$500": return "5"; // fixed dollar value options of $500, $1,000
                        case "$1,000": return "10";
                        case "1%": return "10"; //1% of CovC - Determinant value
                        case "2%": return "25"; //2% of Cov C - Determinant value
                        case "3%": return "25"; //#4-16 3% (min Cov C $75000)
                        case "5%": return "50"; // 5% of CovC
                        case "10%": return "50"; // 10% of CovC
                        default: return "10"; // Fixed Amt $1000
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "Excluded": return "0";
                        case "$500": return "5";
                        case "$1,000":
                            // A $1,000 choice on a non-condo form with Coverage A under 250000 is
                            // lowered to "5" ($500). This reads coverageA, so Coverage A must be
                            // set first.
                            if (!HO6 && CF.ConvertStringToInteger(coverageA) < 250000) return "5"; // coverageA deductibles higher than 500 will not be allowed to quote online - Cat Exposure
                            return "200";
                        case "1%": return "200";
                        case "2%": return "200"; //#1-2 option of 2% without GCC
                        case "3%": if (HO3) return "300"; //#4-16 3% (min Cov C $75000) with GCC
                            else return "200"; //#4-16 3% (min Cov C $75000) with GCC
                        case "5%": return "500";
                        case "10%": return "1000";
                        default: return "200";
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ordinance limit as a percentage in hundredths. DP3 never goes below 2500,
        /// and for other forms an unlisted value falls through to "1000".
        /// </summary>
        private string GetIncreasedOrdinanceLawLimit(string Submitted)
        {
            if (HO4)
            {
                return ""; // We don't quote HO4 with this coverage
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                        if (DP3) return "2500";
                        return "0";
                    case "10%": 
                        if(DP3)
                        {
                            return "2500";
                        }
                        else
                        {
                            return "1000";
                        }
                    case "25%": return "2500";
                    case "50%": return "5000";
                    default: if (DP3) return "2500"; break;
                }
                return "1000";
            }
        }

        /// <summary>
        /// Loads the lead's claims into the claims field, counts those dated within six years up to
        /// five, and sets sinkholeLossType to "100" when a counted claim is a sinkhole. A claim
        /// that throws is logged and not counted.
        /// </summary>
        private string GetClaimCount()
        {
            claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            int count = 0;
            sinkholeLossType = "200";
            for (var i = 0; i < claims.Count; i++)
            {
                try
                {
                    if (!String.IsNullOrEmpty(claims[i].Date) && !(CF.GetYearsDifferenceFromDate(claims[i].Date) > 6))
                    {
                        if(claims[i].ClaimDetail == "Sinkhole")
                        {
                            sinkholeLossType = "100";
                        }
                        count++;
                        if (count >= 5)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error setting claim info. - " + ex.Message, LogFileName);
                }
            }

            return count.ToString();
        }

        /// <summary>
        /// Credit tiers map to quintiles. Any other text returns empty, which the translator
        /// replaces with Quintile2.
        /// </summary>
        private string GetInsuranceScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return "Quintile1";
                case "Very Good": return "Quintile2";
                case "Average": return "Quintile3";
                case "Below Average": return "Quintile4";
                case "Poor": return "Quintile5";
                default: return "";
            }
        }

        /// <summary>
        /// Industries are grouped into "100", "200", "300" (retired only) and "0"; unknown text
        /// gives "0".
        /// </summary>
        private string GetIndustry(string Submitted)
        {
            switch (Submitted)
            {
                case "Homemaker/House person": return "0";
                case "Retired": return "300";
                case "Disabled": return "0";
                case "Unemployed": return "0";
                case "Agriculture/Forestry/Fishing": return "200";
                case "Art/Design/Media": return "0";
                case "Banking/Finance/Real Estate": return "100";
                case "Business/Sales/Office": return "100";
                case "Construction/Energy Trades": return "200";
                case "Education/Library": return "100";
                case "Engineer/Architect/Science/Math": return "100";
                case "Government/Military": return "100";
                case "Information Technology": return "100";
                case "Insurance": return "100";
                case "Legal/Law Enforcement/Security": return "100";
                case "Maintenance/Repair/Housekeeping": return "200";
                case "Manufacturing/Production": return "200";
                case "Medical/Social Services/Religion": return "100";
                case "Personal Care/Service": return "200";
                case "Restaurant/Hotel Services": return "200";
                case "Sports/Recreation": return "0";
                case "Student": return "0";
                case "Travel/Transportation/Warehousing": return "200";
                case "Other": return "0";
                default: return "0";
            }
        }

        /// <summary>
        /// Married and separated give "200"; every other status, including unknown text, gives
        /// "100".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "100";
                case "Married": return "200";
                case "Widowed": return "100";
                case "Divorced": return "100";
                case "Separated": return "200";
                default: return "100";
            }
        }

        /// <summary>
        /// Unknown quality text gives the basic code "0".
        /// </summary>
        private string GetKitchen(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic": return "0";
                case "Builders Grade": return "100";
                case "Semi Custom": return "200";
                case "Custom": return "300";
                case "Designer": return "400";
                default: return "0";
            }
        }

        /// <summary>
        /// Branch order matters: HO6 always returns "3000" before any product check, followed by
        /// FNIC HO3/DP3, HO4, MNIC HO3 and other MNIC. Empty is returned only when no branch
        /// applies, for example with a product that sets neither flag.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if (HO6)
            {
                return "3000"; // MNIC required over HO-6 policies at $3,000 or $2,500 increasing by $2500
            }
            else if (fnic && (HO3 || DP3))
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000": return "1000";
                    case "$2,000": return "2000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000": return "3000";
                    default: return "3000";
                }
            }
            else if (HO4)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0": return "1000"; // 1000 isn't a valid entry though
                    case "$1,000": return "1000";
                    case "$2,000": return "2000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000": return "3000";
                    default: return "3000";
                }
            }
            else if (mnic && HO3)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000": return "1000";
                    case "$2,000": return "2000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000": return "3000";
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000": return "10000";
                    default: return "3000";
                }
            }
            else if (mnic)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000":
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000": return "5000";
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000": return "10000";
                    default: return "5000";
                }
            }
            return "";
        }

        /// <summary>
        /// Maps claim descriptions to loss type codes; any description not listed falls to "700".
        /// </summary>
        private string GetClaimDetail(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects": return "700";
                case "Lightning": return "300";
                case "Hail": return "500";
                case "Wind": return "500";
                case "Hurricane": return "500";
                case "Earthquake": return "800";
                case "Landslide": return "700";
                case "Flood": return "200";
                case "Tornado": return "500";
                case "Sinkhole": return "700";
                case "Loss Assessment - Act of God": return "700";
                case "Loss Assessment - Non Act of God": return "700";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire": return "100";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury": return "601";
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury": return "600";
                case "Animal Related - Property Damage": return "700";
                case "Sports Related - Property Damage": return "700";
                case "Property Damage to Property of Others": return "700";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability": return "600";
                case "Watercraft Liability": return "900";
                case "Theft": return "401";
                case "Mysterious Disappearance - On Premises": return "401";
                case "Mysterious Disappearance - Off Premises": return "402";
                case "Plumbing": return "210";
                case "Sewer Back-up": return "210";
                case "Water Damage": return "200";
                case "Credit Card": return "700";
                case "Money": return "700";
                case "Securities": return "700";
                case "Computer": return "700";
                case "Refrigerator Contents": return "700";
                case "SPP Physical Damage": return "700";
                case "Watercraft Physical Damage": return "900";
                case "Other Personal Property": return "700";
                case "Explosion": return "700";
                case "Falling Trees": return "700";
                case "Glass": return "700";
                case "Smoke": return "100";
                case "Vandalism, Riot, Civil Commotion": return "700";
                case "Rot/Mold/Fungi": return "700";
                case "Other Physical Damage": return "700";
                default: return "700";
            }
        }

        /// <summary>
        /// Blank and $0 are sent at the lowest tier, 10000.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case " ":
                case "$0":
                case "$10,000": return "10000";
                case "$25,000": return "25000";
                case "$50,000": return "50000";
                default: return "10000";
            }
        }

        /// <summary>
        /// Primary gives "0" and secondary "1". Seasonal and rental use the owner-occupied months:
        /// 0 to 3 give "7", 4 to 8 give "3", 9 or more give "0", so a rental occupied 5 months
        /// sends "3".
        /// </summary>
        private string GetMonthsUnOccupied(string Months, string Occupancy)
        {
            switch (Occupancy)
            {
                case "Primary": return "0";
                case "Secondary": return "1";
                case "Seasonal":
                case "Rental":
                    switch (Months)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "0 - 3 months": return "7";
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "4 - 8 months": return "3";
                        case "9":
                        case "10":
                        case "11":
                        case "12":
                        case "9 months or more": return "0";
                        default: return "0";
                    }
                default: return "0";
            }
        }

        /// <summary>
        /// HO3 and DP3 keep half stories ("1.5" gives "150"). Other forms round half stories up
        /// ("1.5" gives "200") and group 8 to 14 as "800". Unlisted text whose digits reach 15
        /// gives "1500".
        /// </summary>
        private string GetStories(string Submitted)
        {
            if(DP3 || HO3)
            {
                switch (Submitted)
                {
                    case "":
                    case "1": return "100"; // 1 story
                    case "1.5": return "150";
                    case "2": return "200";
                    case "2.5": return "250";
                    case "3": return "300";
                    case "Bi-Level": return "200"; // 2 stories
                    case "Tri-Level": return "300"; // 3 stories
                    case "4": return "400";
                    default: return "100"; // 1 story
                }
            }
            int i = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            switch (Submitted)
            {
                case "":
                case "1": return "100"; // 1 story
                case "1.5":
                case "2": return "200";
                case "2.5":
                case "3": return "300";
                case "Bi-Level": return "200"; // 2 stories
                case "Tri-Level": return "300"; // 3 stories
                case "4": return "400";
                case "5": return "500";
                case "6": return "600";
                case "7": return "700";
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                case "13":
                case "14": return "800";
                default: if (i >= 15) return "1500"; else return "100"; // 1 story
            }
        }

        /// <summary>
        /// Mortgage billing becomes invoice except for HO4. An unlisted choice is invoice when a
        /// non-HO4 lead has a mortgage, otherwise four-pay.
        /// </summary>
        private string GetPayPlan(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    if (HO4) return "fullPay"; // Can't bill HO4 to Mortgage. 
                    return "invoice";
                case "Insured Pay Plan": return "fourPay";
                case "Insured Full Pay": return "fullPay";
                default:
                    if (!HO4 && ho.Mortgage == "Yes") return "invoice";
                    return "fourPay";
            }
        }

        /// <summary>
        /// Rental shares the secondary code "200".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "100";
                case "Secondary": return "200";
                case "Seasonal": return "300";
                case "Rental": return "200";
                default: return "100";
            }
        }

        /// <summary>
        /// Attached and detached pools of the same kind share one code.
        /// </summary>
        private string GetPoolType(string Submitted)
        {
            switch (Submitted)
            {
                case "": //none or blank
                case "None": return "1";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached": return "100"; //inground
                case "Above Ground":
                case "Above Ground - Detached": return "200"; //above ground
                default: return "1"; //none
            }
        }

        /// <summary>
        /// Above-ground pools count as small.
        /// </summary>
        private string GetPoolSize(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "";
                case "Inground - small < 300 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached": return "100"; //small
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - 300 - 600 sq. ft. - Detached": return "200"; //medium
                case "Inground - large > 600 sq. ft.":
                case "Inground - large > 600 sq. ft. - Detached": return "300"; //large
                case "Above Ground":
                case "Above Ground - Detached": return "100"; //small
                default: return "";
            }
        }

        //What 'ee home getting heat from?
        private string GetPrimaryHeat(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "0"; //none or empty
                case "None": return "1"; //none or empty
                case "Gas": return "999"; //central gas
                case "Electric": return "100"; //central electric
                case "Propane": return "999"; //open, See next
                case "Oil tank located inside": return "999"; //open, see next
                case "Oil tank located outside above ground": return "999"; //open, see next
                case "Oil tank located outside underground": return "999"; //open, see next
                default: return "0"; //"None"
            }
        }

        //where is the insurance carrier from the underwriting questions
        private string GetPriorCarrier(string Submitted)
        {
            switch (Submitted)
            {
                case "Allstate": return "201";
                case "Allstate - Castle Key": return "202";
                case "American Bankers": return "203";
                case "American Integrity": return "204";
                case "American Modern Insurance": return "205";
                case "American Platinum": return "206";
                case "American Security": return "207";
                case "American Strategic":
                case "American Strategic (ASI)": return "208";
                case "American Traditions": return "209";
                case "Ark Royal": return "211";
                case "Aaa":
                case "Auto Club Insurance (AAA)": return "210";
                case "Avatar":
                case "Avatar Insurance": return "212";
                case "Bankers":
                case "Bankers Insurance Group": return "213";
                case "Bankers Specialty": return "214";
                case "Capital Preferred": return "215";
                case "Chartis": return "216";
                case "Chubb": return "217";
                case "Citizens": return "218";
                case "Cypress":
                case "Cypress Property and Casualty": return "219";
                case "Farmers": return "220"; //Farmers Insurance
                case "Federated National":
                case "FedNat": return "222";
                case "Fidelity Fire and Casualty": return "223";
                case "Fidelity National": return "224";
                case "Fireman's Fund": return "225";
                case "First Protective": return "226";
                case "Florida Family": return "227";
                case "Florida Farm Bureau": return "221"; //Farm Bureau of FL
                case "Florida Peninsula": return "228";
                case "Frontline":
                case "Frontline Insurance": return "229";
                case "GeoVera":
                case "Geo Vera": return "230";
                case "Gulfstream":
                case "Gulfstream Property and Casualty": return "231";
                case "Heritage":
                case "Heritage Insurance": return "232";
                case "Homeowners Choice":
                case "Homeowner Choice": return "233";
                case "Horace Mann": return "234";
                case "Ironshore": return "235";
                case "Lexington Insurance": return "236";
                case "Liberty Mutual": return "237";
                case "Lighthouse Insurance": return "238";
                case "Lloyds of London": return "239";
                case "MetLife": return "240";
                case "Nationwide Mutual": return "241";
                case "Olympus":
                case "Olympus Insurance": return "242";
                case "Peoples Trust": return "243";
                case "Preferred Mutual": return "244";
                case "Prepared":
                case "Prepared Insurance": return "245";
                case "Cabrillo":
                case "Safe Harbour Insurance": return "246";
                case "Safeway":
                case "Safeway Property": return "247";
                case "Sawgrass Mutual": return "248";
                case "Security First": return "249";
                case "Southern Fidelity": return "251";
                case "Southern Oak": return "252";
                case "St. Johns": return "253";
                case "State Farm": return "250";
                case "Sunshine State": return "254";
                case "Tower Hill":
                case "Tower Hill Insurance": return "255";
                case "United":
                case "United Property and Casualty": return "256";
                case "Universal NA":
                case "Universal Insurance Company NA": return "257";
                case "Universal PC":
                case "Universal Property and Casualty Ins": return "258";
                case "Universal Property Insurance Co": return "258";
                case "Usaa":
                case "USAA": return "260";
                case "Zurich": return "261";
                default: return "999"; //- not applicable
            }
        }

        //what is the occupancy of the home
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "100"; // Occupied
                case "Secondary": return "100"; // Occupied
                case "Seasonal": return "100"; //Occupied
                case "Rental": return "200"; // Tenant
                case "Vacant": return "300"; // Vacant
                default: return "100"; //Occupied
            }
        }

        //What is the material to the roof
        private string GetRoofMaterial(string Submitted)
        {
            if (mnic && HO6) return "";
            switch (Submitted)
            {
                case "Asphalt Shingle": return "500";
                case "Superior Construction w/Poured Concrete": return "100";
                case "Wood Shingle": return "700";
                case "Composite Shingle": return "500";
                case "Architectural Shingles": if (HO4 || HO6) return "500"; else return "502";
                case "Clay Tile":
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete": return "600";
                case "Metal": return "200";
                case "Tar and Gravel": return "400";
                case "Poured Concrete": return "100";
                case "Rubber": return "800";
                case "Rolled Roofing": return "300";
                case "Other": return "0";
                default: return "0";
            }
        }

        //what type of roof deck attachment do they have
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "0";
                case "Level A": return "401";
                case "Level B": return "402";
                case "Level C": return "403";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck": return "701";
                default: return "0"; // "Unknown"
            }
        }
        /// <summary>
        /// A hip percentage with any digits makes the roof hip ("300") whatever shape was chosen.
        /// Otherwise unknown shapes count as gable.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.RoofHipPercent)))
            {
                return "300";
            }
            else
            {
                switch (Submitted)
                {
                    case "Gable": return "201";
                    case "Hip": return "300";
                    case "Flat": return "100";
                    case "N/A": return "100";
                    case "Unknown":
                    default: return "201";
                }
            }
        }

        /// <summary>
        /// ACV also adds a description note and a user message; anything else is sent as
        /// replacement cost.
        /// </summary>
        private string GetRoofLossSettlement(string Submitted)
        {
            switch (Submitted)
            {
                case "Actual Cash Value":
                    addDesc = addDesc + " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages = pqMessages + "Roof Loss Settlement quoted at Actual Cash Value." + "\r\n\r\n";
                    return "100";
                case "Replacement Cost":
                    return "200";
                case "":
                default:
                    return "200";
            }
        }

        //what is the roof wall connection
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "N/A":
                case "Unknown": return "0";
                case "Toe Nails": return "200";
                case "Clips": return "700";
                case "Single Wraps": return "100";
                case "Double Wraps": return "101";
                case "Structural": return "600";
                default: return "0";
            }
        }

        //what type of impact glass does the insured have
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None": return "0";
                case "Basic": return "311";
                case "Hurricane Protection": return "211";
                default: return "0";
            }
        }

        //The the type of impact glass to what is written on the wind mit form
        private string GetOpeningProtectionWLM(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1": return "201204";//"None";
                case "311": return "201203";// "Basic";
                case "211": return "201201";// "Hurricane Protection";
                default: return "201204";//"None";
            }
        }

        /// <summary>
        /// Rounds up to 100-foot steps from 100 to 1500, so 250 gives "300". Text without digits
        /// gives empty.
        /// </summary>
        private string GetScreenedEnclosureSquareFeet(string Submitted)
        {
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(Submitted)))
            {
                int sqFeet = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
                if (sqFeet <= 100) return "100";
                else if (sqFeet <= 200) return "200";
                else if (sqFeet <= 300) return "300";
                else if (sqFeet <= 400) return "400";
                else if (sqFeet <= 500) return "500";
                else if (sqFeet <= 600) return "600";
                else if (sqFeet <= 700) return "700";
                else if (sqFeet <= 800) return "800";
                else if (sqFeet <= 900) return "900";
                else if (sqFeet <= 1000) return "1000";
                else if (sqFeet <= 1100) return "1100";
                else if (sqFeet <= 1200) return "1200";
                else if (sqFeet <= 1300) return "1300";
                else if (sqFeet <= 1400) return "1400";
                else return "1500";
            }
            else return "";
        }

        /// <summary>
        /// Only an explicit yes or no is answered; anything else sends "0".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "100";
                case "No": return "200";
                default: return "0";
            }
        }

        /// <summary>
        /// Partial and full sprinklers use letter codes; anything else counts as none.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "1";
                case "Partial": return "A";
                case "Full": return "B";
                default: return "1";
            }
        }

        //Get the type of structure
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "100"; //Dwelling 1 family or Individually Platted Home
                case "Townhouse (End Unit)": return "105"; //Townhouse 
                case "Townhouse (Center Unit)": return "105"; //Townhouse 
                case "Rowhouse(End Unit)": return "105"; // Townhouse 
                case "Rowhouse(Center Unit)": return "105"; // Townhouse
                case "Duplex": return "101"; //Duplex
                case "Triplex": return "102"; //Triplex
                case "Quadplex": return "103"; //Quadraplex
                case "Condo":
                    if (fnic && (HO4 || HO6)) return "201";
                    else return "200"; //Condo Building
                case "Apartment": return "300"; //Apartment
                case "Mobile Home": return ""; // Mobile home
                default: return "100"; //Dwelling 1 family or Individually Platted Home
            }
        }

        //Get the number of tenants to the home
        private string GetUnitsInFirewall(string Submitted, string FormType)
        {
            switch (Submitted)
            {
                case "":
                case "1": return "100"; // Townhouse: Only one Family / One unit in Firewall
                case "2":
                    if (fnic && DP3)
                        return "200";
                    return "100"; // Townhouse: Only one Family / One unit in Firewall
                case "3":
                case "4": return "300"; // Townhouse: 2 to 4 Family Units in Firewall
                case "5":
                case "6": return "500"; // Townhouse: 5 and 6 Family Units in Firewall
                case "7":
                case "8":
                    if (fnic && DP3) return "700"; // F&N allows this
                    else return "500"; // Townhouse: 7 and 8 Family Units in Firewall
                case "9+": return "900"; // Townhouse: 9 or more Family Units in Firewall
                default: return "100"; // Townhouse: Only one Family / One unit in Firewall
            }
        }

        /// <summary>
        /// Reads inputDetails.inputs from the raw reply and returns the min of the entry whose name
        /// matches. Returns null when inputs are missing, and empty text when parsing or the lookup
        /// fails, for example when no entry matches.
        /// </summary>
        private string GetCoverageMinimumByName(string rContent, string coverageName)
        {
            try
            {
                JObject joResponse = JObject.Parse(rContent);
                JToken inputs = joResponse.SelectToken("inputDetails.inputs");
                if (inputs == null) return null;
                return inputs.FirstOrDefault(n => n.SelectToken("name").ToString() == coverageName).SelectToken("min").ToString();
            }
            catch (Exception e)
            {
                Logging.writeLog("Exception when trying to get (" + coverageName + ") minimum: " + e.Message, LogFileName);
            }

            return "";
        }

    }
}
