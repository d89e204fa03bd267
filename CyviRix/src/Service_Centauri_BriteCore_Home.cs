/*
 * Builds a homeowners (HO-3) or dwelling (DP-3) quote request for a carrier's REST rating service
 * from the client and property records, posts it with an OAuth2 bearer token, and turns the JSON
 * reply into a priced quote or a zero quote with messages. CarrierSpecificTranslator rejects other
 * forms, fills the private fields and assembles the items list by calling the Get* translators,
 * which map the application's option strings to the carrier's labels. Several translators also
 * write shared fields that later steps read, such as the form flags, occupancy, alarm type, bite
 * history, central air, rental status and Coverage A, so the call order inside the translator
 * matters. CreateRequestObject serializes those fields, CreateRestRequest fetches a token and
 * attaches the body, and ParseForCarrierResults reads the premium, underwriting notes and errors
 * back into the displayed quote.
 */
using CyviRix.Automation;
using CyviRix.Centauri.BriteCore;
using Address = CyviRix.Centauri.BriteCore.Address;
using QuoteInfo = CyviRix.Centauri.BriteCore.QuoteInfo;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace CyviRix
{
    /// <summary>
    /// Per-quote state lives in the private fields below. The translator and its helpers write
    /// them, the request builders serialize them, and ParseForCarrierResults reads the coverage and
    /// deductible fields again to fill the displayed quote. Null fields drop out of the JSON
    /// because CreateRequestObject ignores nulls, so leaving a field unset is how optional answers
    /// are omitted.
    /// </summary>
    public class Service_Centauri_BriteCore_Home : ServicePropertyCarrier
    {
        // ---------Global Variables - Pulled from BriteCore----------
        bool testEnvironment;
        /// <summary>
        /// Base URL chosen by GetAPISubdomain from testEnvironment. GetSubmitURL, GetTokenURL and
        /// the token scope all build on it, so those calls need the translator to have run first.
        /// </summary>
        string subdomain;
        /// <summary>
        /// OAuth2 client credentials for the chosen environment, set in CarrierSpecificTranslator
        /// and sent by GetToken.
        /// </summary>
        string clientId;
        string clientSecret;

        // ------------- Quote Request -------------
        bool runUWRules;
        // Quote Info
        string effectiveDate;
        /// <summary>
        /// Taken from the selected login's AgencyId; the translator stops with a zero quote when it
        /// is blank.
        /// </summary>
        string agencyNumber;
        /// <summary>
        /// Taken from the login's ProducerCode and turned into null when blank, so the serializer
        /// leaves AgentId out of the request instead of sending an empty string.
        /// </summary>
        string agentId;
        bool activated;
        // Named Insured
        string applicantName;
        string applicantType;
        string applicantDOB;
        string email;
        string mailingAddress;
        string mailingAddress2;
        string mailingCity;
        string mailingCounty;
        string mailingCountry;
        string mailingState;
        string mailingZip;
        /// <summary>
        /// Sent only on the primary insured; the co-applicant entry always asks for no credit
        /// report.
        /// </summary>
        bool retrieveCreditScore;
        string phoneNumber;
        /// <summary>
        /// Primary applicant first, then the co-applicant when a co-applicant first name and date
        /// of birth were both given.
        /// </summary>
        List<NamedInsured> namedInsureds;
        /// <summary>
        /// Set to true only by GetFormType for the HO-3 form; many branches test DP3 first and
        /// treat the other case as homeowners.
        /// </summary>
        bool HO3;
        /// <summary>
        /// Sent as both LineName and PolicyTypeName in the request; set together with subline by
        /// GetFormType.
        /// </summary>
        string line;
        /// <summary>
        /// Sub-line attached to every Coverage A–F and L/M item built in GetCoverages.
        /// </summary>
        string subline;
        /// <summary>
        /// Set to true only by GetFormType for the DP-3 form; selects the dwelling variants of
        /// property names, coverage names and deductible rules.
        /// </summary>
        bool DP3;
        string coAppName;
        string coAppType;
        string coApplicantDOB;
        string coAppEmail;
        string coAppPhoneNumber;
        // Locations
        string policyForm;
        /// <summary>
        /// County label returned by GetCounty for the insured location, empty when the county is
        /// not mapped. It picks the Coverage A minimum and is also sent with the Coverage E and F
        /// questions.
        /// </summary>
        string questionCounty;
        /// <summary>
        /// Request body items in send order. CarrierSpecificTranslator recreates the list, and
        /// GetAdditionalCoverages and GetDiscountsSurcharges also append sub-items to it directly.
        /// </summary>
        List<Item> items;
        // Rating Information
        string constructionType;
        /// <summary>
        /// Holds the number computed from ho.YearBuilt by CF.GetYearsDifferenceFromDate, never
        /// below -1 after the translator's clamp. The water-damage rule compares it with 40 and 30,
        /// and yearRoofInstalled falls back to it.
        /// </summary>
        string yearOfConstruction;
        string zipCode;
        /// <summary>
        /// Always holds exactly one location, taken from either the mailing address or the property
        /// address.
        /// </summary>
        List<Location> locations;
        string scope;
        // Policy Deductibles
        int covALimit;
        /// <summary>
        /// Hurricane deductible label. GetDeductibles may replace it with the combo result before
        /// the request is built, and the final value is shown on the quote.
        /// </summary>
        string hurrDed;
        /// <summary>
        /// Kept as fields so GetDeductibles can write the combo values back into their Questions
        /// after the items are built.
        /// </summary>
        Item hurrDedItem;
        Item covAItem;
        // Coverage B
        string covBLimit;
        Item covBItem;
        // Coverage C
        string covCLimit;
        // Coverage D
        string covDLimit;
        // Coverage E
        string covELimit;
        Item covEItem;
        Item covDItem;
        Item covCItem;
        // Coverage F
        string covFDed;
        /// <summary>
        /// Two numbers joined by a slash, from GetCovLM; ParseForCarrierResults splits them into
        /// the quote's Coverage E and F.
        /// </summary>
        string covLM;
        Item covLMItem;
        Item covFItem;
        // Discounts/Surcharges
        string yearRoofInstalled;
        string exteriorWallFinish;
        string roofMaterial;
        string roofShape;
        string floodZone;
        string structureType;
        string numberOfStories;
        string foundationType;
        string feetToHydrant;
        string milesToFireStation;
        string protectionClass;
        /// <summary>
        /// Burglar protection label for homeowners; GetBurglarDiscount fills alarmType in the same
        /// call for DP-3.
        /// </summary>
        string burglarAlarm;
        // Deductibles
        string aopDed;
        /// <summary>
        /// Built before the combo search and refreshed with the final aopDed afterwards.
        /// </summary>
        Item aopDedItem;
        // Additional Coverages
        string waterDamageExclusion;
        /// <summary>
        /// Both are Yes/No strings from GetYesNoFromTrueFalse. The age rule in the translator may
        /// force both to Yes before GetAdditionalCoverages copies them.
        /// </summary>
        string limitedWaterDamage;
        // Mitigation
        string roofCovering;
        string roofDeckAttachment;
        string roofToWallAttachment;
        string openProtection;
        string terrain;
        string ordinanceLawCov;
        string lossAssessmentCov;
        string limitedFungiCov;
        /// <summary>
        /// Limit from GetScreenCoverage, set only when screened-enclosure coverage is selected.
        /// </summary>
        int screenedCoverageLimit;
        /// <summary>
        /// Set only inside GetIneligibleDogBreeds when the dog breed text is not empty; otherwise
        /// it stays null and BiteHistory is left out of the request.
        /// </summary>
        string bitingHistory;
        /// <summary>
        /// Written by GetApplicationQuestions and read by GetPropertyDetails, so the application
        /// questions must be built first.
        /// </summary>
        string centralAC;
        bool polybutyleneOrCastIronPlumbing;
        /// <summary>
        /// Written by GetApplicationQuestions; GetPropertyDetails sends it for DP-3 only.
        /// </summary>
        string residenceRented;
        /// <summary>
        /// Units between firewalls from the property, defaulting to "1" when blank.
        /// </summary>
        string unitsBetweenFirewalls;
        /// <summary>
        /// Set by GetPropertyUsage as a side effect and sent in the DP-3 rating information.
        /// </summary>
        string occupancy;
        string propertyUsage;
        // Alarm Type
        string alarmType;

        // ------------- Quote Response -------------
        public override string CarrierName { get { return "Centauri"; } }
        public override Guid Endpoint_Id { get { return new Guid("37f31824-c154-4eff-b517-b346dc7c6ba0"); } }
        public override Guid Carrier_Id { get { return new Guid("a0fed2cc-33b1-11ea-b9f6-000d3a7ae61a"); } } //same for Centauri
        /// <summary>
        /// County labels for which GetCoverages raises a Coverage A below 250,000 up to 250,000.
        /// Entries must match GetCounty's output exactly, including the code in parentheses, or the
        /// minimum silently stops applying.
        /// </summary>
        private List<string> min250KCovACounties = new List<string>()
        {
            "Alachua (001)",
            "Baker (003)",
            "Bay (005)",
            "Bradford (007)",
            "Calhoun (013)",
            "Citrus (017)",
            "Clay (019)",
            "Columbia (023)",
            "Dixie (029)",
            "Duval (031)",
            "Escambia (033)",
            "Flagler (035)",
            "Franklin (037)",
            "Gadsden (039)",
            "Gilchrist (041)",
            "Gulf (045)",
            "Hamilton (047)",
            "Hernando (053)",
            "Holmes (059)",
            "Jackson (063)",
            "Jefferson (065)",
            "Lafayette (067)",
            "Lake (069)",
            "Leon (073)",
            "Levy (075)",
            "Liberty (077)",
            "Madison (079)",
            "Marion (083)",
            "Nassau (089)",
            "Okaloosa (091)",
            "Pasco (101)",
            "Putnam (107)",
            "Santa Rosa (113)",
            "Seminole (117)",
            "St. Johns (109)",
            "Sumter (119)",
            "Suwannee (121)",
            "Taylor (123)",
            "Union (125)",
            "Volusia (127)",
            "Wakulla (129)",
            "Walton (131)",
        };
        /// <summary>
        /// County labels with a 350,000 Coverage A minimum. No label appears in both lists, and
        /// GetCoverages checks this list only in an else branch, so at most one minimum applies.
        /// </summary>
        private List<string> min350KCovACounties = new List<string>()
        {
            "Brevard (009)",
            "Broward (011)",
            "Charlotte (015)",
            "Collier (021)",
            "DeSoto (027)",
            "Glades (043)",
            "Hardee (049)",
            "Hendry (051)",
            "Highlands (055)",
            "Hillsborough (057)",
            "Indian River (061)",
            "Lee (071)",
            "Manatee (081)",
            "Martin (085)",
            "Miami-Dade (086)",
            "Monroe (087)",
            "Okeechobee (093)",
            "Orange (095)",
            "Osceola (097)",
            "Palm Beach (099)",
            "Pinellas (103)",
            "Polk (105)",
            "Sarasota (115)",
            "St. Lucie (111)"
        };
        /// <summary>
        /// Empty until GetAOPHurrOptions fills them for the form. Values below 100 are percentages
        /// and larger ones are dollar amounts, the same split GetAOPHurricaneBestCombo applies to
        /// the result.
        /// </summary>
        private double[] aopOptions = new double[] { };
        private double[] hurrOptions = new double[] { };


        public Service_Centauri_BriteCore_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool testEnv = false) : base(C, H, HandsFree, TreeNode)
        {
            testEnvironment = testEnv;
            // testEnv sets the environment, but an agency that CF.CheckQRIdMatch matches against
            // the listed ids is always sent to the test environment, whatever testEnv says.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR425824757929"))
                testEnvironment = true;
        }

        /// <summary>
        /// Returns the host and also stores it in subdomain, which GetSubmitURL and GetTokenURL
        /// read; the translator calls it before it sets scope.
        /// </summary>
        private string GetAPISubdomain()
        {
            // Set subdomain based on environment 
            if (testEnvironment)
                subdomain = "https://lilypad-uat.britecore.com";
            else
                subdomain = "https://lilypad.britecore.com";

            return subdomain;
        }

        public override ServiceFormat GetServiceFormat() { return ServiceFormat.JSON; }
        /// <summary>
        /// Looks up two stored logins for the agency user and quoting state and keeps only those
        /// with both a username and a password. A single candidate is used directly. With two
        /// candidates, the one carrying both AgencyId and ProducerCode wins; when neither or both
        /// carry them, the first lookup's login is used. With no candidate, CLI is left as it was.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            string AgencyEmail = CF.GetQuotingAgencyUser()?.EmailAddress;
            List<CarrierLoginInfo> loginOptions = new List<CarrierLoginInfo>();
            // Find Carrier Details with matching site, login URL, endpoint ID, and State.
            CarrierLoginInfo loginInfo = LoginToolBox.GetCarrierLogins("Centauri (BriteCore)", AgencyEmail, QuotingState?.ToUpper(), handsFree);
            if (loginInfo != null && !string.IsNullOrWhiteSpace(loginInfo.Username) && !string.IsNullOrWhiteSpace(loginInfo.Password))
                loginOptions.Add(loginInfo);

            CarrierLoginInfo loginInfo2 = LoginToolBox.GetCarrierLogins("Centauri", AgencyEmail, QuotingState?.ToUpper(), handsFree);
            if (loginInfo2 != null && !string.IsNullOrWhiteSpace(loginInfo2.Username) && !string.IsNullOrWhiteSpace(loginInfo2.Password))
                loginOptions.Add(loginInfo2);

            if (loginOptions.Any())
            {
                if (loginOptions.Count == 1)
                    CLI = loginOptions[0];
                else
                {
                    // For example, if only the second login has both an AgencyId and a
                    // ProducerCode, FilteredList holds just that one and it is chosen over the
                    // first.
                    List<CarrierLoginInfo> FilteredList = loginOptions.Where(x => !string.IsNullOrWhiteSpace(x?.AgencyId) && !string.IsNullOrWhiteSpace(x?.ProducerCode)).ToList();
                    if (!FilteredList.Any() || FilteredList.Count == 2)
                        CLI = loginOptions[0];
                    else
                        CLI = FilteredList[0];
                }
            }
        }

        /// <summary>
        /// Returns false, after recording a zero quote, when the form type is not HO-3 or DP-3 or
        /// when no agency number is configured; otherwise it fills every request field and returns
        /// true. Only the two accepted form strings get past the first check, so GetFormType always
        /// sets HO3 or DP3 here.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {


            // The comparison is exact, so any other spelling of these two forms is refused as
            // unsupported.
            if (ho.FormType != "HO-3: Home Owners Policy" && ho.FormType != "DP-3 Dwelling Fire/Renters")
            {
                pqMessages += "Centauri's new personal lines policy administration system, BriteCore, is not supported in BelmeRo yet for " + ho.FormType + ".We will announce when the form type is ready for quoting again.";
                CreateZeroQuote("Form type is not available for quoting, check quote messages", "", pqMessages, "");
                result = "Unsupported form type";
                valid = false;
                return false;
            }
            // The host must be set before scope and before any URL is built later.
            GetAPISubdomain();
            scope = subdomain + "/api";
            // Sets values based on test environment or not
            if (testEnvironment)
            {
                clientId = "YOUR_UAT_CLIENT_ID";
                clientSecret = "YOUR_UAT_CLIENT_SECRET";
            }
            else
            {
                clientId = "YOUR_PRODUCTION_CLIENT_ID";
                clientSecret = "YOUR_PRODUCTION_CLIENT_SECRET";
            }
            // Quote Request
            runUWRules = true;
            // Quote Info
            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, CarrierName, new string[] { "Dash224" }));
            // GetFormType also sets HO3 or DP3, line and subline, which every later step reads, so
            // it has to run before the rest of the translation.
            policyForm = GetFormType(ho.FormType);
            agencyNumber = CLI?.AgencyId;
            agentId = CLI?.ProducerCode;
            if (string.IsNullOrWhiteSpace(agentId))
                agentId = null;
            if (string.IsNullOrWhiteSpace(agencyNumber))
            {
                CreateZeroQuote("Agency Number is required to quote, please set it in Site Manager.", "", "", "");
                valid = false;
                return false;
            }
            activated = false;
            // NamedInsured
            applicantName = client.NameFirst + " " + client.NameLast;
            applicantType = GetApplicantType(client.EntityType);
            applicantDOB = client.DateOfBirth;
            email = client.EmailAddress;
            mailingAddress = client.Address;
            // An empty string rather than null keeps AddressLine2 in the JSON, since the
            // serializer drops nulls.
            mailingAddress2 = !string.IsNullOrWhiteSpace(client.Address2) ? client.Address2 : "";
            mailingCity = client.City;
            mailingCounty = client.County;
            mailingCountry = "USA";
            mailingState = client.State;
            mailingZip = client.Zip;
            // Only the exact value "Yes" allows a credit report.
            retrieveCreditScore = client.CreditPermission == "Yes" ? true : false;
            phoneNumber = client.PhoneNumber;
            // Falls back to the cell number and then to a fixed number, so the primary insured
            // always has a phone number.
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneCell;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = "111-111-1111";
            // The co-applicant is added only when both first name and date of birth are present; a
            // missing last name leaves a trailing space in the name.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
            {
                coAppName = client.CoApplicantNameFirst + " " + client.CoApplicantNameLast;
                coAppType = "Individual";
                coApplicantDOB = client.CoApplicantDateOfBirth;
                coAppEmail = client.CoApplicantEmail;
            }
            // Computed even without a co-applicant, but only read when the second named insured is
            // added.
            coAppPhoneNumber = client.CoApplicantPhone;
            if (string.IsNullOrWhiteSpace(coAppPhoneNumber))
                coAppPhoneNumber = "111-111-1111";
            // The primary insured is always the first entry and uses the mailing address as its
            // only address.
            namedInsureds = new List<NamedInsured>()
            {
                new NamedInsured{
                    Name = applicantName,
                    Type = applicantType,
                    Dob = applicantDOB,
                    Email = email,
                    Addresses = new List<Centauri.BriteCore.Address>()
                        {
                            new Centauri.BriteCore.Address()
                            {
                                AddressLine1 = mailingAddress,
                                AddressLine2 = mailingAddress2,
                                AddressCity = mailingCity,
                                AddressState = mailingState,
                                AddressCounty = mailingCounty,
                                AddressCountry = mailingCountry,
                                AddressZip = mailingZip,
                                Type = "Mailing",
                            },
                        },
                    PhoneNumber = phoneNumber,
                    RetrieveCreditReport = retrieveCreditScore,
                }
            };
            // The co-applicant shares the primary's mailing address and phone fallback rule, is
            // always an individual, and never requests a credit report.
            if (!string.IsNullOrWhiteSpace(coAppName))
            {
                namedInsureds.Add(new NamedInsured
                {
                    Name = coAppName,
                    Type = coAppType,
                    Dob = coApplicantDOB,
                    Email = coAppEmail,
                    Addresses = new List<Centauri.BriteCore.Address>()
                        {
                            new Centauri.BriteCore.Address()
                            {
                                AddressLine1 = mailingAddress,
                                AddressLine2 = mailingAddress2,
                                AddressCity = mailingCity,
                                AddressState = mailingState,
                                AddressCounty = mailingCounty,
                                AddressCountry = mailingCountry,
                                AddressZip = mailingZip,
                                Type = "Mailing",
                            },
                        },
                    PhoneNumber = coAppPhoneNumber,
                    RetrieveCreditReport = false,
                });
            }
            // Locations
            locations = new List<Location>();
            // An exact string match between mailing street and property street picks the mailing
            // fields for the location. Anything else, including a difference only in case or
            // spacing, uses the property's own fields and ZIP.
            if (mailingAddress == ho.Address)
            {
                locations.Add(new Location
                {
                    AddressLine1 = mailingAddress,
                    AddressLine2 = mailingAddress2,
                    AddressCity = mailingCity,
                    AddressState = mailingState,
                    AddressCounty = mailingCounty,
                    AddressCountry = mailingCountry,
                    AddressZip = mailingZip,
                });
                // zipCode follows whichever address the location used and goes into the rating
                // information.
                zipCode = mailingZip;
            }
            else
            {
                locations.Add(new Location
                {
                    AddressLine1 = ho.Address,
                    AddressLine2 = ho.Address2,
                    AddressCity = ho.City,
                    AddressState = ho.State,
                    AddressCounty = ho.County,
                    AddressCountry = "USA",
                    AddressZip = ho.Zip,
                });
                zipCode = ho.Zip;
            }
            // Only one location exists, so its county decides questionCounty; an unmapped county
            // gives an empty label and therefore no Coverage A minimum.
            questionCounty = GetCounty(locations.First().AddressCounty);
            // Items
            items = new List<Item>();
            // Rating Information
            constructionType = GetConstructionType(ho.ConstructionType);
            yearOfConstruction = CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false).ToString();
            unitsBetweenFirewalls = !string.IsNullOrWhiteSpace(ho.UnitsInFirewall) ? ho.UnitsInFirewall : "1";
            // GetPropertyUsage also sets occupancy, which the DP-3 rating information reads
            // further down, so this call must stay before that step.
            propertyUsage = GetPropertyUsage(ho.UsageType);

            // Values below -1 are clamped to -1; for example -3 becomes -1, while -1 and 0 pass
            // unchanged.
            if (CF.ConvertStringToInteger(yearOfConstruction) < -1)
                yearOfConstruction = "-1";
            // Without a roof update year the roof gets the same figure as the house; otherwise the
            // figure comes from CF.GetYearsDifferenceFromYear.
            if (string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                yearRoofInstalled = yearOfConstruction;
            else
                yearRoofInstalled = CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear).ToString();
            // A negative roof figure falls back to yearOfConstruction, which itself may be -1.
            if (CF.ConvertStringToInteger(yearRoofInstalled) < 0)
                yearRoofInstalled = yearOfConstruction;
            exteriorWallFinish = GetExteriorWallFinish(ho.Construction);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofShape = GetRoofShape(ho.RoofShape);
            floodZone = GetFloodZone(ho.FloodZone);
            structureType = GetStructureType(ho.StructureType);
            numberOfStories = GetNumberOfStories(ho.Stories);
            foundationType = GetFoundationType(ho.FoundationType);
            feetToHydrant = GetFeetToHydrant(ho.FireHydrant);
            milesToFireStation = GetMilesToFireStation(ho.FireStation);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            // Also sets alarmType, which GetDiscountsSurcharges sends for DP-3.
            burglarAlarm = GetBurglarDiscount(ho.BurglarAlarm);
            // Properties set only conditionally below stay null and, because nulls are ignored
            // when serializing, are omitted from this item.
            RatingInformationQuestions ratingInformationQuestions = new RatingInformationQuestions
            {
                PolicyForm = policyForm,
                ConstructionType = constructionType,
                ZipCode = zipCode,
                YearOfConstruction = yearOfConstruction,
                YearRoofInstalled = yearRoofInstalled,
                ExteriorWallFinish = exteriorWallFinish,
                RoofMaterial = roofMaterial,
                RoofShape = roofShape,
                FloodZone = floodZone,
                StructureType = structureType,
                NumberOfStories = numberOfStories,
                FoundationType = foundationType,
                MilesToFireStation = milesToFireStation,
                BuildingCodeEffectivenessGrading = GetBCEG(ho.BCEG),
            };
            // DP-3 and homeowners use different property names for the hydrant distance; only one
            // of them is set.
            if (DP3)
                ratingInformationQuestions.FeetToHydrantDP3 = feetToHydrant;
            else
                ratingInformationQuestions.FeetToHydrant = feetToHydrant;
            // Every structure label except "One Family" sends the firewall count, including the
            // empty label GetStructureType gives for condos, apartments and mobile homes.
            if (structureType != "One Family")
                ratingInformationQuestions.NumberOfUnitsBetweenFirewalls = unitsBetweenFirewalls;
            // Both townhouse labels contain "Townhouse", so end and interior units also report how
            // many units this policy insures, from ho.Families.
            if (structureType.Contains("Townhouse"))
                ratingInformationQuestions.UnitsInsuredUnderThisPolicy = GetUnitsInsured(ho.Families);
            // GetProtectionClass returns empty for anything outside 1 to 10, and ProtectionClass
            // is then left out.
            if (!string.IsNullOrWhiteSpace(protectionClass))
                ratingInformationQuestions.ProtectionClass = protectionClass;
            if (DP3)
                ratingInformationQuestions.Occupancy = occupancy;
            // The rating information is always the first item in the list.
            Item ratingInfoProperties = new Item
            {
                Name = "Rating Information",
                Questions = ratingInformationQuestions
            };
            items.Add(ratingInfoProperties);
            // Additional Coverages
            waterDamageExclusion = GetYesNoFromTrueFalse(ho.WaterDamageExclusion);
            limitedWaterDamage = GetYesNoFromTrueFalse(false);
            if (!ho.WaterDamageExclusion)
            {
                // The forced exclusion uses the figure in yearOfConstruction: an HO-3 home above
                // 40 or a DP-3 dwelling above 30 gets water damage excluded with limited water
                // damage added and a note in the quote messages. For example, an HO-3 at 45 is
                // switched while one at 40 is not.
                if ((HO3 && CF.ConvertStringToInteger(yearOfConstruction) > 40) || (DP3 && CF.ConvertStringToInteger(yearOfConstruction) > 30))
                {
                    waterDamageExclusion = GetYesNoFromTrueFalse(true);
                    limitedWaterDamage = GetYesNoFromTrueFalse(true);
                    pqMessages += "Water Damage Excluded due to age of home. Limited water damage included instead." + Environment.NewLine + Environment.NewLine;
                }
            }
            // Coverages
            items.AddRange(GetCoverages());
            // Deductibles
            items.AddRange(GetDeductibles());
            // Discounts/Surcharges
            items.Add(GetDiscountsSurcharges());
            // Additional Coverages
            items.Add(GetAdditionalCoverages());
            // Application Questions
            items.Add(GetApplicationQuestions());
            // Property Details
            items.Add(GetPropertyDetails());
            // ISO Mapping
            ISOLocationAndAirHazardQuestions isoLocationAndAirHazardQuestions = new ISOLocationAndAirHazardQuestions
            {
                NearestWaterName = "Unknown",
            };
            // The ISO location item is always appended last and always reports the nearest water
            // name as "Unknown".
            Item isoLocationAndAirHazardMappedFields = new Item
            {
                Name = "ISO Location and AIr Hazard Mapped Fields",
                Questions = isoLocationAndAirHazardQuestions,
            };
            items.Add(isoLocationAndAirHazardMappedFields);
            return true;
        }

        /// <summary>
        /// Builds the Property Details item. It reads centralAC and residenceRented, which
        /// GetApplicationQuestions sets, so it must be called after that method.
        /// </summary>
        private Item GetPropertyDetails()
        {
            Item item = new Item
            {
                Name = "Property Details",
            };
            // Each system update year falls back to the year built when left blank.
            string electricalSystemUpdatedYear = string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) ? ho.YearBuilt : ho.UpdateElectricalYear;
            string heatSystemUpdatedYear = string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) ? ho.YearBuilt : ho.UpdateHeatingYear;
            string plumbingSystemUpdatedYear = string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) ? ho.YearBuilt : ho.UpdatePlumbingYear;

            // YearPurchased requires ho.PurchaseDate to be a date DateTime.Parse accepts; only its
            // year is sent.
            PropertyDetailsQuestions propertyDetailsQuestions = new PropertyDetailsQuestions
            {
                YearPurchased = DateTime.Parse(ho.PurchaseDate).Year.ToString(),
                MaritalStatus = GetMaritalStatus(client.MaritalStatus),
                ElectricalType = GetElectricalType(ho.ElectricalType),
                YearElectricalSystemInstalled = electricalSystemUpdatedYear,
                YearHeatingSystemInstalled = heatSystemUpdatedYear,
                CentralAirConditioning = centralAC,
                YearPlumbingInstalled = plumbingSystemUpdatedYear,
                PropertyUsage = propertyUsage,
                NumberOfMonthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied),
                NumberOfUnitsBetweenFirewalls = unitsBetweenFirewalls,
            };
            // A blank or "None" heat source maps to an empty string and the heat type is then left
            // out; the mapper has no side effects, so calling it twice gives the same value.
            if (!string.IsNullOrWhiteSpace(GetPrimaryHeatType(ho.PrimaryHeatSource)))
                propertyDetailsQuestions.PrimaryHeatType = GetPrimaryHeatType(ho.PrimaryHeatSource);
            // Only DP-3 repeats foundation, stories and rental status here; for homeowners these
            // stay null and are omitted.
            if (DP3)
            {
                propertyDetailsQuestions.FoundationType = foundationType;
                propertyDetailsQuestions.NumberOfStories = numberOfStories;
                propertyDetailsQuestions.ResidenceRented = residenceRented;
            }
            item.Questions = propertyDetailsQuestions;
            return item;
        }

        /// <summary>
        /// Builds the Application Questions item and, as side effects, sets bitingHistory,
        /// centralAC and residenceRented for later readers.
        /// </summary>
        private Item GetApplicationQuestions()
        {
            Item item = new Item
            {
                Name = "Application Questions",
            };
            string swimmingPool = "No";
            string fencedPool = "No";
            // A pool value other than blank or "None", or any hot tub, answers Yes to pool or hot
            // tub.
            if ((!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None") || ho.HotTub)
            {
                swimmingPool = "Yes";
                fencedPool = GetYesNoFromTrueFalse(ho.PoolFence);
                // A hot tub always reports a fenced pool; a pool without a hot tub takes the fence
                // answer from ho.PoolFence.
                if (ho.HotTub)
                    fencedPool = "Yes";
            }
            // This call sets bitingHistory, which the object initializer reads just below, so it
            // must stay ahead of the initializer.
            string ineligibleDogBreeds = GetIneligibleDogBreeds();
            string mobileHome = "No";
            string isBusiness = GetBusinessOwned(client.EntityType);
            // Only the exact answer "Yes" counts as central air; the value is shared with
            // GetPropertyDetails.
            centralAC = GetYesNoFromTrueFalse(ho.CentralHeatAndAir == "Yes");
            // Only the exact value "Polybutylene" turns this answer to Yes.
            bool polybutyleneOrCastIronPlumbing = ho.PlumbingType == "Polybutylene";
            // A rental usage or the underwriting rented flag marks the home as rented, which also
            // triggers LeaseTerms below and is reused for DP-3 property details.
            residenceRented = GetYesNoFromTrueFalse(ho.UsageType == "Rental" || ho.underwriting.Rented);
            ApplicationQuestions applicationQuestions = new ApplicationQuestions
            {
                HomeEverRented = residenceRented,
                OtherStructuresRented = GetYesNoFromTrueFalse(ho.underwriting.GarageConverted),
                CentralHeatAndAirConditioning = centralAC,
                SwimmingPoolOrHotTub = swimmingPool,
                IneligibleDogBreeds = ineligibleDogBreeds,
                BiteHistory = bitingHistory,
                ExoticAnimals = GetYesNoFromTrueFalse(ho.underwriting.ExoticAnimals),
                MobileHome = mobileHome,
                IsBusiness = isBusiness,
                FarmingOrBusiness = GetYesNoFromTrueFalse(ho.BusinessOnPremises == "Business"),
                Daycare = GetYesNoFromTrueFalse(ho.BusinessOnPremises == "Daycare"),
                OverWater = GetYesNoFromTrueFalse(ho.underwriting.OverWater),
                ExistingDamage = GetYesNoFromTrueFalse(!ho.underwriting.ExistingDamage), // Must be submitted so that it is not asked to the UW
                RampsTrampolines = GetYesNoFromTrueFalse(ho.underwriting.SkateboardRamp || ho.underwriting.Trampoline),
                UnderConstructionOrRenovation = GetYesNoFromTrueFalse(ho.UnderConstruction || ho.UnderRenovation),
                AdjacentToSinkhole = GetYesNoFromTrueFalse(ho.underwriting.SinkholeActivity),
                PolybutyleneOrCastIronPlumbing = GetYesNoFromTrueFalse(polybutyleneOrCastIronPlumbing),
            };
            // FencedPool and LeaseTerms are only set when their parent answer is Yes, so otherwise
            // they stay null and are omitted.
            if (swimmingPool == "Yes")
                applicationQuestions.FencedPool = fencedPool;
            if (applicationQuestions.HomeEverRented == "Yes")
                applicationQuestions.LeaseTerms = GetLeaseTerms(ho.underwriting.RentalTerm);
            item.Questions = applicationQuestions;
            return item;
        }

        /// <summary>
        /// Builds the coverage selection item and, for each selected optional coverage, appends its
        /// detail item straight to the items field. Those detail items therefore land ahead of the
        /// selection item, which the caller adds after this returns.
        /// </summary>
        private Item GetAdditionalCoverages()
        {
            Item item = new Item
            {
                Name = "Additional Coverages Selection",
                SubLine = "Additional Coverages",
            };
            // A coverage counts as selected when CF.ConvertStringToInteger of CF.GetNumbersOnly on
            // its amount is above zero; an amount that yields 0 means not selected.
            string FungusMoldSelected = GetYesNoFromTrueFalse(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.FungusMold)) > 0);
            string LawsAndOrdinancesSelected = GetYesNoFromTrueFalse(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.AdditionalLawOrdinance)) > 0);
            string LossAssessmentSelected = GetYesNoFromTrueFalse(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.LossAssessment)) > 0);
            string ScreenedEnclosurePoolsSelected = GetYesNoFromTrueFalse(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.ScreenedCoverage)) > 0);
            string retentionAmountSelection = "No";
            // Roof surfacing payment is requested only for HO-3 with an actual cash value roof
            // settlement.
            if (ho.RoofLossSettlement == "Actual Cash Value" && HO3)
                retentionAmountSelection = "Yes";
            AdditionalCoveragesQuestions additionalCoveragesQuestions = new AdditionalCoveragesQuestions
            {
                AnimalLiability = GetYesNoFromTrueFalse(ho.DogLiability),
                OrdinanceOrLaw = LawsAndOrdinancesSelected,
                LossAssessmentCoverage = LossAssessmentSelected,
                ScreenedEnclosuresAndCarportsCoverage = ScreenedEnclosurePoolsSelected,
                PersonalProperty = GetYesNoFromTrueFalse(ho.OptionalPersonalPropertyReplacementCost),
                SinkHoleCoverage = GetYesNoFromTrueFalse(ho.SinkholeCoverage),
                ServiceLineCoverage = GetYesNoFromTrueFalse(ho.ServiceLine),
                EquipmentBreakdown = GetYesNoFromTrueFalse(ho.EquipmentBreakdown),
                PersonalInjuryCoverage = GetYesNoFromTrueFalse(ho.PersonalInjuryCoverage),
                IdentityFraudExpense = GetYesNoFromTrueFalse(ho.IdentityTheft),
                RoofSurfacingPayment = retentionAmountSelection,
            };
            // DP-3 uses separate property names for water backup and fungi; homeowners also get
            // increased replacement cost and the wind/hail exclusion.
            if (DP3)
            {
                additionalCoveragesQuestions.WaterBackupSumpPumpDP3 = GetYesNoFromTrueFalse(ho.WaterBackup);
                additionalCoveragesQuestions.LimitedFungiWetOrDryDP3 = FungusMoldSelected;
            }
            else
            {
                additionalCoveragesQuestions.WaterBackupSumpPump = GetYesNoFromTrueFalse(ho.WaterBackup);
                additionalCoveragesQuestions.LimitedFungiWetOrDry = FungusMoldSelected;
                additionalCoveragesQuestions.IncreasedReplacementCost = GetYesNoFromTrueFalse(ho.IncreaseReplacementCostOnDwelling);
                // Wind/hail exclusion follows the raw hurricane deductible choice of "Excluded".
                additionalCoveragesQuestions.WindHailExclusion = GetYesNoFromTrueFalse(ho.HurricaneDeductible == "Excluded");
            }
            // Every form accepted by the translator sets one of these flags, so the water damage
            // answers are sent for every quote built there.
            if (HO3 || DP3)
            {
                additionalCoveragesQuestions.WaterDamageExclusion = waterDamageExclusion;
                additionalCoveragesQuestions.LimitedWaterDamage = limitedWaterDamage;
            }
            // Ordinance or law coverage sends one of 10, 25 or 50 percent; other amounts fall back
            // to 10 percent.
            if (LawsAndOrdinancesSelected == "Yes")
            {
                ordinanceLawCov = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
                items.Add(new Item
                {
                    Name = "Ordinance or Law",
                    SubLine = "Additional Coverages",
                    Questions = new Questions
                    {
                        CoverageAmount = ordinanceLawCov,
                    }
                });
            }
            // Loss assessment amounts up to $5,000 send $5,000, and $10,000 to $25,000 send
            // $10,000.
            if (LossAssessmentSelected == "Yes")
            {
                lossAssessmentCov = GetLossAssessment(ho.LossAssessment);
                items.Add(new Item
                {
                    Name = "Loss Assessment Coverage",
                    SubLine = "Additional Coverages",
                    Questions = new Questions
                    {
                        LimitSelection = lossAssessmentCov,
                    }
                });
            }
            // The fungi item name differs for DP-3, and the limit is a pair such as
            // $25,000/$50,000 from GetFungusMold.
            if (FungusMoldSelected == "Yes")
            {
                limitedFungiCov = GetFungusMold(ho.FungusMold);
                string FungusMoldAmount = "Limited Fungi, Wet or Dry Rot or Bacteria Coverage";
                if (DP3)
                    FungusMoldAmount = "Fungi, Wet or Dry Rot, or Bacteria Increased Amount of Coverage";
                items.Add(new Item
                {
                    Name = FungusMoldAmount,
                    SubLine = "Additional Coverages",
                    Questions = new Questions
                    {
                        Limit = limitedFungiCov,
                    }
                });
            }
            // Water backup is keyed on the flag itself rather than on a selected amount, and its
            // limit goes on the item instead of in Questions.
            if (ho.WaterBackup)
            {
                string WaterBackupName = "";
                if (DP3)
                    WaterBackupName = "Water Backup and Sump Discharge or Overflow Coverage";
                else
                    WaterBackupName = "Water Backup/Sump Pump Coverage";
                items.Add(new Item
                {
                    Name = WaterBackupName,
                    SubLine = "Additional Coverages",
                    Limit = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.WaterBackupAmount)),
                });
            }
            if (ScreenedEnclosurePoolsSelected == "Yes")
            {
                // The amount comes from CF.GetScreenedEnclosureAmount and is moved to a supported
                // limit by GetScreenCoverage; it is always requested at replacement cost.
                screenedCoverageLimit = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
                items.Add(new Item
                {
                    Name = "Screened Enclosures and Carports Coverage",
                    SubLine = "Additional Coverages",
                    Questions = new ScreenedEnclosuresCarportsCoverageQuestions
                    {
                        ACVOrRC = "Replacement Cost",
                    },
                    Limit = screenedCoverageLimit,
                });
            }
            item.Questions = additionalCoveragesQuestions;
            return item;
        }

        /// <summary>
        /// Builds the Discounts/Surcharges item. When a wind mitigation form exists it also appends
        /// the mitigation credit item to the items field, which therefore lands ahead of this item.
        /// </summary>
        private Item GetDiscountsSurcharges()
        {
            Item item = new Item
            {
                Name = "Discounts/Surcharges",
                SubLine = "Discounts/Surcharges",
            };
            List<Claim> claims = new List<Claim>();
            // Prior claims are fetched only when ho.Claims is exactly "Yes"; otherwise the list
            // stays empty and zero claims are reported.
            if (ho.Claims == "Yes")
                claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            string numberOfClaims = "0";
            // Claims are bucketed: one claim sends "1", and two or more send "2+", so five claims
            // also send "2+".
            if (claims.Any())
            {
                if (claims.Count() < 2)
                    numberOfClaims = "1";
                else
                    numberOfClaims = "2+";
            }
            string mitigationForm = "No Form";
            // With a wind mitigation form the fixed form label is sent; otherwise "No Form".
            if (ho.HaveWindMitForm)
                mitigationForm = "OIR-B1-1802 Rev 01/12";
            // InsuranceScore follows the credit permission answer, and CompanionPolicy is always
            // No.
            DiscountsSurchargesQuestions discountsSurchargesQuestions = new DiscountsSurchargesQuestions
            {
                InsuranceScore = client.CreditPermission == "Yes" ? "Hit" : "No Hit",
                AccreditedBuilderDiscount = GetYesNoFromTrueFalse(ho.AccreditedBuilder),
                SecuredCommunity = GetSecuredCommunity(ho.GatedCommunity),
                CompanionPolicy = "No",
                SeniorRetireeDiscount = GetSeniorRetireeDiscount(),
                HardiplankSidingDiscount = GetYesNoFromTrueFalse(ho.Construction == "Hardiplank Siding"),
                WoodBurningStove = GetYesNoFromTrueFalse(ho.WoodBurningStove),
                NumberOfClaims = numberOfClaims,
                MitigationForm = mitigationForm,
            };
            // DP-3 sends the alarm type set by GetBurglarDiscount; homeowners send the burglar
            // protection label.
            if (DP3)
                discountsSurchargesQuestions.AlarmType = alarmType;
            else
                discountsSurchargesQuestions.BurglarProtection = burglarAlarm;
            // Fire protection is omitted when GetFireProtection returns empty.
            if (!string.IsNullOrWhiteSpace(GetFireProtection(ho.FireAlarm)))
                discountsSurchargesQuestions.FireProtectionDiscount = GetFireProtection(ho.FireAlarm);
            // Open foundation is flagged from the raw foundation value, since GetFoundationType
            // folds it into Crawlspace.
            if (DP3)
                discountsSurchargesQuestions.OpenFoundation = GetYesNoFromTrueFalse(ho.FoundationType == "Open Foundation");
            // The inspection age is sent only with a form and a date, and the date must parse with
            // DateTime.Parse; a result of -1 from CF.GetYearsDifferenceFromYear leaves it out.
            if (ho.HaveWindMitForm && !string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
            {
                int yearsSinceInspection = CF.GetYearsDifferenceFromYear(DateTime.Parse(ho.WindMitigationInspectionDate).Year.ToString());
                if (yearsSinceInspection != -1)
                    discountsSurchargesQuestions.YearOfInspection = yearsSinceInspection.ToString();
            }
            item.Questions = discountsSurchargesQuestions;
            // Mitigation details are sent only with a form on file; the item name differs for
            // DP-3, and reinforced concrete is read from the raw roof covering answer.
            if (ho.HaveWindMitForm)
            {
                roofCovering = GetRoofCovering(ho.RoofCovering);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofToWallAttachment = GetRoofWallConnection(ho.RoofWallConnection);
                openProtection = GetOpeningProtection(ho.OpeningProtection);
                terrain = GetTerrain(ho.Terrain);
                string roofWindMitigationName = "Existing Construction Wind Loss Mitigation Credit";
                if (DP3)
                    roofWindMitigationName = "Existing Construction Windstorm Loss Mitigation Credit";

                Item roofWindMitigart = new Item
                {
                    Name = roofWindMitigationName,
                    SubLine = "Discounts/Surcharges",
                    Questions = new WindMitQuestions
                    {
                        ReinforcedConcrete = GetYesNoFromTrueFalse(ho.RoofCovering == "Reinf Concrete Roof Deck"),
                        RoofCovering = roofCovering,
                        RoofDeckAttachment = roofDeckAttachment,
                        RoofToWallAttachment = roofToWallAttachment,
                        OpenProtection = openProtection,
                        Terrain = terrain,
                        SecondaryWaterResistance = GetYesNoFromTrueFalse(ho.SecondaryWaterResistance == "Yes"),
                    }
                };
                items.Add(roofWindMitigart);
            }
            return item;
        }

        /// <summary>
        /// Builds Coverage A to D, then E and F for HO-3 or L/M for DP-3. The local items list
        /// hides the field of the same name, so these items reach the request only through the
        /// caller's AddRange.
        /// </summary>
        private List<Item> GetCoverages()
        {
            List<Item> items = new List<Item>();
            string coverageName = "";
            // Coverage A
            coverageName = GetCoverageName("A");
            // Coverage A is read as an integer before county minimums apply. The resulting
            // covALimit feeds GetAOPDeductible, GetHurricaneDeductible, the combo search and the
            // display conversions in ParseForCarrierResults, so this method must run before
            // GetDeductibles.
            covALimit = CF.ConvertStringToInteger(ho.CoverageA);
            // County minimums: 200,000 in "Duval (031)" becomes 250,000, 300,000 in "Lee (071)"
            // becomes 350,000, and 300,000 in Duval stays as it is; each raise adds a quote
            // message.
            if (covALimit < 250000 && min250KCovACounties.Contains(questionCounty))
            {
                covALimit = 250000;
                pqMessages += "Coverage A increased to County minimum of $250,000" + Environment.NewLine;
            }
            else if (covALimit < 350000 && min350KCovACounties.Contains(questionCounty))
            {
                covALimit = 350000;
                pqMessages += "Coverage A increased to County minimum of $350,000" + Environment.NewLine;
            }
            covAItem = new Item
            {
                Name = coverageName,
                SubLine = subline,
                Limit = covALimit,
            };
            items.Add(covAItem);
            // Coverage B
            coverageName = GetCoverageName("B");
            // Coverage B is sent as a percentage label; excluded becomes 1%.
            covBLimit = GetCovB(ho.CoverageBPercent);
            covBItem = new Item
            {
                Name = coverageName,
                SubLine = subline,
                Questions = new Questions
                {
                    LimitSelection = covBLimit,
                }
            };
            items.Add(covBItem);
            // Coverage C
            coverageName = GetCoverageName("C");
            // DP-3 sends Coverage C as the number taken from ho.CoverageC, homeowners as a
            // percentage bucketed by GetCovC.
            if (DP3)
                covCLimit = CF.GetNumbersOnly(ho.CoverageC);
            else
                covCLimit = GetCovC(ho.CoverageCPercent);
            covCItem = new Item
            {
                Name = coverageName,
                SubLine = subline,
                Questions = new Questions
                {
                    LimitSelection = covCLimit,
                }
            };
            items.Add(covCItem);
            // Coverage D
            coverageName = GetCoverageName("D");
            covDLimit = GetCovD(ho.CoverageDPercent);
            covDItem = new Item
            {
                Name = coverageName,
                SubLine = subline,
                Questions = new Questions
                {
                    LimitSelection = covDLimit,
                }
            };
            items.Add(covDItem);
            // Only for HO-3 and DP-3
            if (HO3)
            {
                // Coverage E
                coverageName = GetCoverageName("E");
                // Coverage E limits are capped at 500,000 and unknown values become 100,000; the
                // county label is sent in ZipCodes.
                covELimit = GetCovE(ho.CoverageE);
                covEItem = new Item
                {
                    Name = coverageName,
                    SubLine = subline,
                    Questions = new Questions
                    {
                        LimitSelection = covELimit,
                        ZipCodes = questionCounty,
                    }
                };
                items.Add(covEItem);
                // Coverage F
                coverageName = GetCoverageName("F");
                // Coverage F goes in Deductible rather than LimitSelection, with the county label
                // as Territory.
                covFDed = GetCovF(ho.CoverageF);
                covFItem = new Item
                {
                    Name = coverageName,
                    SubLine = subline,
                    Deductible = covFDed,
                    Questions = new Questions
                    {
                        Territory = questionCounty,
                    }
                };
                items.Add(covFItem);
            }
            else if (DP3)
            {
                // Coverage L/M
                coverageName = GetCoverageName("L");
                // DP-3 combines liability and medical payments into one item holding a
                // slash-joined pair.
                covLM = GetCovLM(ho.CoverageE); // mapped to CoverageE
                covLMItem = new Item
                {
                    Name = coverageName,
                    SubLine = subline,
                    Questions = new Questions
                    {
                        LimitSelection = covLM,
                    }
                };
                items.Add(covLMItem);
            }
            return items;
        }

        /// <summary>
        /// Maps the hurricane and all-other-perils deductibles, lets GetAOPHurricaneBestCombo
        /// replace both unless hurricane is excluded, and then writes the final values into the two
        /// items. The hurricane item is added before the AOP item.
        /// </summary>
        private List<Item> GetDeductibles()
        {
            List<Item> items = new List<Item>();
            // Hurricane Deductible
            hurrDed = GetHurricaneDeductible(ho.HurricaneDeductible);
            hurrDedItem = new Item
            {
                Name = "Hurricane Deductible",
                SubLine = "Policy Deductibles",
                Questions = new Questions
                {
                    HurricaneDeductible = hurrDed,
                }
            };
            // All Other Perils Deductible
            aopDed = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            aopDedItem = new Item
            {
                Name = "All Other Perils Deductible",
                SubLine = "Policy Deductibles",
                Questions = new Questions
                {
                    DeductibleSelection = aopDed,
                }
            };
            // An excluded hurricane deductible skips the combo search, keeping both mapped values.
            if (hurrDed != "Excluded")
            {
                GetAOPHurricaneBestCombo();
            }
            // The items were created with the first mapped values, so they are refreshed here
            // after the search may have changed them.
            hurrDedItem.Questions.HurricaneDeductible = hurrDed;
            items.Add(hurrDedItem);
            aopDedItem.Questions.DeductibleSelection = aopDed;
            items.Add(aopDedItem);
            return items;
        }

        /// <summary>
        /// Maps the all-other-perils choice to a dollar label; HO-3 never gets less than $1,000 and
        /// other forms never less than $500.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                    // % * CoverageA
                    double aopDedDbl = (covALimit * .01);
                    if (HO3 && aopDedDbl < 1000)
                        return "$1,000";
                    else if (aopDedDbl < 500)
                        return "$500";
                    else if (aopDedDbl < 1000)
                        return "$1,000";
                    else if (aopDedDbl < 2500)
                        return "$2,500";
                    else
                        return "$5,000";
                // Excluded and amounts below the form's minimum take that minimum.
                case "Excluded":
                case "$100":
                case "$250":
                case "$500":
                    return HO3 ? "$1,000" : "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return HO3 ? "$1,000" : "$500";
            }
        }

        /// <summary>
        /// Wraps the translator's fields in the request envelope and serializes it with
        /// Newtonsoft.Json, skipping null properties so unset optional answers are not sent.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // Create request for Centauri
            Request request = new Request
            {
                RunUwRules = runUWRules,
                QuoteInfo = new QuoteInfo
                {
                    EffectiveDate = effectiveDate,
                    LineName = line,
                    PolicyTypeName = line,
                    AgencyNumber = agencyNumber,
                    AgentId = agentId,
                    Activated = activated,
                    NamedInsureds = namedInsureds,
                    Locations = locations,
                    Items = items
                }
            };
            // Serialize our concrete class into a JSON String
            var requestObject = Newtonsoft.Json.JsonConvert.SerializeObject(request,
                                new Newtonsoft.Json.JsonSerializerSettings()
                                {
                                    MetadataPropertyHandling = Newtonsoft.Json.MetadataPropertyHandling.Ignore,
                                    DateParseHandling = Newtonsoft.Json.DateParseHandling.None,
                                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                                });
            // When QRGlobals.IsQRMaster is set, the JSON is also written to requestFileName.
            if (QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, requestObject);
            return requestObject;
        }

        /// <summary>
        /// The URL depends on subdomain, so this needs the translator to have run.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            // Set URL and create RestClient for Centauri
            var _client = new RestClient(GetSubmitURL());
            return _client;
        }

        /// <summary>
        /// A new token is requested for every rest request. If GetToken fails it has already
        /// recorded a zero quote and returns an empty string, which still goes into the header.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            // Create rest request and set it up for Centauri
            string _accessToken = GetToken();

            var _request = new RestRequest();
            _request.Method = Method.POST;
            _request.AddHeader("Content-Type", "application/json");
            _request.AddHeader("Authorization", "Bearer " + _accessToken);
            // The serialized JSON is sent as the raw request body.
            _request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return _request;
        }

        /// <summary>
        /// Left empty; every request value is set in CarrierSpecificTranslator.
        /// </summary>
        protected override void GetCurrentCoverages() { }
        protected override void GetDefaults() { }

        /// <summary>
        /// Quote endpoint under the environment's host.
        /// </summary>
        protected override string GetSubmitURL()
        {
            return $"{subdomain}/api/v2/policies/create_quote_extended";
        }

        /// <summary>
        /// Gets an OAuth2 client-credentials token for scope. Any exception or unreadable body is
        /// logged and leaves the token empty, and an empty token records a zero quote before
        /// returning.
        /// </summary>
        protected override String GetToken()
        {
            string _access_token = "";

            try
            {
                //Setup client
                var _client = new RestClient(GetTokenURL());
                // Credentials go out both through the Basic authenticator and as an explicit Basic
                // header built from clientId:clientSecret encoded as UTF-8.
                _client.Authenticator = new HttpBasicAuthenticator(clientId, clientSecret);
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", string.Format("Basic {0}", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(clientId + ":" + clientSecret))));
                // Form parameters for the client-credentials grant; scope is the host plus "/api",
                // set in the translator.
                request.AddParameter("grant_type", "client_credentials");
                request.AddParameter("scope", scope);

                //Execute post request
                var _response = _client.Execute(request);
                if (!string.IsNullOrWhiteSpace(_response.Content))
                {
                    try
                    {
                        // Get our AuthCode if we have it
                        AuthResponse _rawAuth = AuthResponse.FromJson(_response.Content);
                        _access_token = _rawAuth?.BearerToken;
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Auth Code Error: " + ex.Message, LogFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Auth Code Error: " + ex.Message, LogFileName);
            }
            if (string.IsNullOrWhiteSpace(_access_token))
                CreateZeroQuote("Unable to get auth code, please try again.", "", pqMessages, "");
            return _access_token;
        }

        /// <summary>
        /// Token endpoint under the same host as the quote endpoint.
        /// </summary>
        protected string GetTokenURL()
        {
            return $"{subdomain}/api/auth/oauth2/token";
        }

        /// <summary>
        /// Reads the reply first as a full Response and then, unless a quote was created, as an
        /// ErrorResponse. A successful response with an annual total fills PQ and creates the
        /// quote. Any other outcome with QuoteError set creates a zero quote with the error text
        /// and, when known, the quote or policy number, and marks the run invalid.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            // Starts with no error and a generic message; later branches replace the message when
            // errors are known.
            bool QuoteError = false;
            string ErrorMessages = "No premium returned at this time, please try again";
            string PolicyID = "";
            if (string.IsNullOrWhiteSpace(rContent))
            {
                CreateZeroQuote("No response returned from Carrier, please try again.", "", pqMessages, "");
            }
            else
            {
                try
                {
                    // Try parsing into our quote response concrete C#
                    // First try parse into a Response object (contains the whole quote info)
                    Response quoteResponse = null;
                    try
                    {
                        quoteResponse = Response.FromJson(rContent);
                        List<String> Errors = quoteResponse?.Messages;
                        // Can return a QuoteID if missing PolicyID - path expected by Centauri users
                        PolicyID = quoteResponse?.Data?.QuoteNumber;
                        // The policy number is used only when the quote number is blank.
                        if (string.IsNullOrWhiteSpace(PolicyID))
                            PolicyID = quoteResponse?.Data?.PolicyNumber;
                        // Underwriting notes are added to the messages whether or not the quote
                        // succeeded.
                        GetStopMessages(quoteResponse?.Data?.UGMessages);
                        // An unsuccessful response uses the returned messages, condensed by
                        // ParseErrorMessages, as the error text.
                        if (!quoteResponse.Success)
                        {
                            QuoteError = true;
                            if (Errors.Any())
                                ErrorMessages = ParseErrorMessages(Errors);
                            else
                                ErrorMessages = "Quote failed but no errors were detected, please try again.";
                        }
                        else
                        {
                            // Without an annual total, even a successful response is treated as an
                            // error.
                            string AmountPremium = quoteResponse?.Data?.Total?.AnnualTotal;
                            if (!string.IsNullOrWhiteSpace(AmountPremium))
                            {
                                PQ.PolicyId = PolicyID;
                                PQ.PremiumText = AmountPremium;
                                PQ.EffectiveDate = CF.FormatDate(effectiveDate);
                                PQ.CoverageA = covALimit.ToString();
                                // If entered as a percent, it does not return the amount
                                string PQCovB = covBLimit;
                                // Values under 100 are percentages of Coverage A: "2%" with
                                // Coverage A 250,000 gives 2/100 × 250,000 = 5000, while a DP-3
                                // Coverage C of 50000 is shown as is.
                                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(covBLimit)) < 100)
                                    PQCovB = ((CF.ConvertStringToDouble(CF.GetNumbersOnly(covBLimit)) / 100) * covALimit).ToString();
                                PQ.CoverageB = PQCovB;
                                string PQCovC = covCLimit;
                                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(covCLimit)) < 100)
                                    PQCovC = ((CF.ConvertStringToDouble(CF.GetNumbersOnly(covCLimit)) / 100) * covALimit).ToString();
                                PQ.CoverageC = PQCovC;
                                string PQCovD = covDLimit;
                                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(covDLimit)) < 100)
                                    PQCovD = ((CF.ConvertStringToDouble(CF.GetNumbersOnly(covDLimit)) / 100) * covALimit).ToString();
                                PQ.CoverageD = PQCovD;
                                // HO-3 shows E and F directly. DP-3 splits the L/M pair, so
                                // "300000/5000" shows 300000 and 5000, and a value without exactly
                                // one slash leaves them unset.
                                if (HO3)
                                {
                                    PQ.CoverageE = covELimit.ToString();
                                    PQ.CoverageF = covFDed.ToString();
                                }
                                else if (DP3)
                                {
                                    string[] LMs = covLM.Split('/');
                                    if (LMs.Length == 2)
                                    {
                                        PQ.CoverageE = LMs[0];
                                        PQ.CoverageF = LMs[1];
                                    }
                                }
                                PQ.AllOtherPerils = aopDed.ToString();
                                PQ.HurricaneDeductible = hurrDed.ToString();
                                // Test-environment quotes are labelled in the description.
                                if (testEnvironment)
                                    addDesc += " Quoted in Staging Environment.";
                                pqMessages += Environment.NewLine;
                                // Returning here skips the error-response parse and the zero quote
                                // below.
                                CreateQuote();
                                return;
                            }
                            else
                            {
                                QuoteError = true;
                                ErrorMessages = "No premium returned at this time, please try again";
                            }
                        }
                    }
                    catch
                    {
                        // Couldn't parse into a Response object
                        // Could be an ErrorResponse - errors only
                    }
                    // Then try parse into an ErrorResponse object (only contains errors)
                    ErrorResponse errorResponse = null;
                    // Reached after every outcome above other than a created quote, including a
                    // parsed but unsuccessful Response. When this parse succeeds its messages
                    // replace the error text set above; when it throws, the earlier text stands.
                    try
                    {
                        errorResponse = ErrorResponse.FromJson(rContent);
                        List<String> Errors = errorResponse?.Messages;
                        QuoteError = true;
                        if (Errors.Any())
                            ErrorMessages = ParseErrorMessages(Errors);
                        else
                            ErrorMessages = "Quote failed but no errors were detected, please try again.";
                    }
                    catch
                    {
                        // Couldn't parse into a ErrorResponse object
                        // Couldn't parse into a Response or ErrorResponse object
                        // Can't parse response
                    }
                }
                catch
                {
                }
                // A reply that could not be parsed either way leaves QuoteError false, so no zero
                // quote is created here.
                if (QuoteError == true)
                {
                    if (testEnvironment)
                        ErrorMessages += " Quoted in Staging Environment.";
                    if (!String.IsNullOrWhiteSpace(PolicyID))
                        CreateZeroQuote(ErrorMessages, PolicyID, pqMessages, "");
                    else
                        CreateZeroQuote(ErrorMessages, "", pqMessages, "");
                    valid = false;
                }
                else
                {
                    // Premium missing from response
                }
            }
        }

        /// <summary>
        /// Scans the underwriting notes and appends three kinds to pqMessages: review or referral
        /// notes under an Underwriting Review Details heading, every note mentioning a minimum, and
        /// every note mentioning ineligibility. Matching lowercases the note text, so it ignores
        /// case.
        /// </summary>
        private void GetStopMessages(UGMessages uGMessages)
        {
            if (uGMessages != null && uGMessages.Details != null && uGMessages.Details.Any())
            {
                List<string> uGErrorList = new List<string>()
                {
                    "underwriting review",
                    "uw referral",
                    "uw review",
                };
                // A note matches when its rule name or its details contain one of the review
                // phrases; any match adds the review sentence to the description once per call.
                if (uGMessages.Details.Any(x => uGErrorList.Any(e => x.RuleName.ToLower().Contains(e)) || uGErrorList.Any(e => x.Details.ToLower().Contains(e))))
                {
                    addDesc += "Risk is subject to Underwriting review.";
                    var uGMDs = uGMessages.Details
                                                    .Where(x => uGErrorList.Any(e => x.RuleName.ToLower().Contains(e)) || uGErrorList.Any(e => x.Details.ToLower().Contains(e)))
                                                    .Select(x => new { x.RuleName, x.Details }).ToList();
                    if (uGMDs.Any())
                    {
                        string uGMDString = "";
                        foreach (var uGMD in uGMDs)
                        {
                            // The rule name is listed when it carries the phrase, otherwise the
                            // details text.
                            if (uGErrorList.Any(e => uGMD.RuleName.ToLower().Contains(e)))
                                uGMDString += (uGMD.RuleName.Trim()) + Environment.NewLine;
                            else
                                uGMDString += (uGMD.Details.Trim()) + Environment.NewLine;
                        }
                        if (!string.IsNullOrWhiteSpace(uGMDString))
                            pqMessages += uGMDString.Insert(0, Environment.NewLine + "Underwriting Review Details:" + Environment.NewLine) + Environment.NewLine + Environment.NewLine;
                    }
                }
                // Minimum and ineligible notes are searched in the details only; a note containing
                // both words is appended once by each loop.
                if (uGMessages.Details.Any(x => x.Details.ToLower().Contains("minimum")))
                {
                    List<string> Minimums = uGMessages.Details.Where(x => x.Details.ToLower().Contains("minimum")).Select(x => x.Details).ToList();
                    foreach (string Minimum in Minimums)
                    {
                        pqMessages += Minimum + Environment.NewLine;
                    }
                }
                if (uGMessages.Details.Any(x => x.Details.ToLower().Contains("ineligible")))
                {
                    List<string> Ineligible = uGMessages.Details.Where(x => x.Details.ToLower().Contains("ineligible")).Select(x => x.Details).ToList();
                    foreach (string Ineligibles in Ineligible)
                    {
                        pqMessages += Ineligibles + Environment.NewLine;
                    }
                }
            }
        }

        /// <summary>
        /// Condenses the carrier's error list into the short zero-quote message, moving long or
        /// multiple errors into pqMessages.
        /// </summary>
        private string ParseErrorMessages(List<string> errors)
        {
            string ErrorMessages = "";
            if (errors.Count() == 1)
            {
                // A single error under 100 characters is shown as is; a longer one is appended to
                // the messages under an Errors heading, and only when the messages do not already
                // contain it.
                if (errors[0].Length < 100)
                    ErrorMessages = errors[0];
                else
                {
                    ErrorMessages = "Quote failed, please check quote messages.";
                    if (!pqMessages.Contains(errors[0]))
                        pqMessages += errors[0].Insert(0, Environment.NewLine + "Errors:" + Environment.NewLine);
                }
            }
            else
            {
                ErrorMessages = "Multiple errors were found, please check quote messages";
                // String.Join places the separator only between errors, so ["A", "B"] becomes "A-
                // B"; each call appends the list again.
                string errorText = String.Join("- ", errors);
                errorText = errorText.Insert(0, Environment.NewLine + "Errors:" + Environment.NewLine);
                pqMessages = pqMessages + errorText;
            }
            return ErrorMessages;
        }
        /********************************************* Begin Translations *********************************************/

        private string GetApplicantType(string Submitted)
        {
            // Entity types such as LLC, Trust or Corporation become an organization; anything
            // else, including blank, is an individual. GetBusinessOwned answers Yes for exactly
            // the same set.
            switch (Submitted)
            {
                case "Individual":
                    return "individual";
                case "Entity":
                case "Estate":
                case "INC":
                case "Corporation":
                case "LLC":
                case "Trust":
                    return "organization";
                default:
                    return "individual";
            }
        }

        /// <summary>
        /// Besides returning the policy form label, sets HO3 or DP3 and the line and subline used
        /// across the request; the other forms return empty and set nothing.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    line = "Homeowners";
                    subline = "HO-3 Homeowners";
                    return "HO-3";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    line = "Dwelling";
                    subline = "Dwelling";
                    return "Dwelling";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-5: Comprehensive Home Owners Policy":
                case "HO-6: Condo Owners Policy":
                case "HO-8: Actual Cash Value":
                case "DP-1: Dwelling Fire (Basic)":
                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps construction to a rating class. Mixed masonry/frame values use another answer
        /// instead, so a 50/50 home rates by ho.FrameConstruction and a 75/25 home by
        /// ho.MasonryConstruction; unknown values rate as Masonry.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Superior":
                    return "Superior";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstructionType(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstructionType(ho.MasonryConstruction);
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Coverage B accepts 1, 2, 5, 10, 15 and 20 percent as given; excluded and unknown values
        /// send 1%.
        /// </summary>
        private string GetCovB(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "1%";
                case "1%":
                case "2%":
                case "5%":
                case "10%":
                case "15%":
                case "20%":
                    return Submitted;
                default:
                    return "1%";
            }
        }

        /// <summary>
        /// Coverage C percentages move up to the next of 25, 50 or 75: 30% sends 50% and 55% sends
        /// 75%; excluded sends 0%, and unlisted values such as 10% send 25%.
        /// </summary>
        private string GetCovC(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0%";
                case "20%":
                case "25%":
                    return "25%";
                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    return "50%";
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return "75%";
                default:
                    return "25%";
            }
        }

        /// <summary>
        /// Listed Coverage D percentages pass through; excluded sends 0% and unlisted values 5%.
        /// </summary>
        private string GetCovD(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0%";
                case "5%":
                case "10%":
                case "20%":
                case "25%":
                case "30%":
                    return Submitted;
                default:
                    return "5%";
            }
        }

        /// <summary>
        /// Liability choices from $0 to $300,000 are sent as CF.GetNumbersOnly of the choice;
        /// larger choices cap at 500000 and unknown values give 100000.
        /// </summary>
        private string GetCovE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                case "$200,000":
                case "$300,000":
                    return CF.GetNumbersOnly(Submitted);
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "500000";
                default:
                    return "100000";
            }
        }

        /// <summary>
        /// Medical payments: $2,000 and $3,000 send 2500, $4,000 and above send 5000, and unknown
        /// values 1000.
        /// </summary>
        private string GetCovF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return CF.GetNumbersOnly(Submitted);
                case "$2,000":
                case "$3,000":
                    return "2500";
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "5000";
                default:
                    return "1000";
            }
        }

        /// <summary>
        /// The DP-3 liability/medical pair is derived from the Coverage E choice: up to $100,000
        /// gives "100000/1000", higher choices give "300000/5000".
        /// </summary>
        private string GetCovLM(string coverageE)
        {
            switch (coverageE)
            {
                case "$0":
                case "$100,000":
                    return "100000/1000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "300000/5000";
                default:
                    return "100000/1000";
            }
        }

        private string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "Excellent";
                case "Very Good":
                    return "Very Good";
                case "Average":
                    return "Fair";
                case "Poor":
                case "Below Average":
                    return "Poor";
                default:
                    return "Fair";
            }
        }

        /// <summary>
        /// Single-entry communities count only for DP-3; both 24-hour options map to one label.
        /// </summary>
        private string GetSecuredCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "No";
                case "Single Entry":
                    if (DP3)
                        return "Single Entry Subdivision";
                    else
                        return "No";
                case "24 hr Security":
                case "24 hr Manned Gate":
                    return "24 Hour security";
                case "Passkey Gate":
                    return "Passkey Gates";
                default:
                    return "No";
            }
        }

        private string GetFireProtection(string Submitted)
        {
            // A full sprinkler system wins over any alarm answer; None and local alarms return
            // empty, so the discount is omitted.
            if (ho.Sprinklers == "Full")
                return "Complete Home Sprinkler System";
            switch (Submitted)
            {
                case "Smoke Alarm":
                    return "Smoke Detectors";
                case "Rep to Central Station":
                    return "Fire Alarm Reporting to Fire or Central Station";
                case "None":
                case "Local Fire Alarm":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Age comes from the client's date of birth: 60 or older qualifies outright, 55 to 59 only
        /// with industry "Retired". For example, 57 and retired gives the 55 label, while 57 and
        /// working gives No.
        /// </summary>
        private string GetSeniorRetireeDiscount()
        {
            int agePrim = CF.GetYearsDifferenceFromDate(client.DateOfBirth, false, false);
            if (agePrim >= 60)
                return "60 Years Old";
            else if (agePrim >= 55 && client.Industry == "Retired")
                return "55 Years Old and Retired";
            else
                return "No";
        }

        private string GetBurglarDiscount(string Submitted)
        {
            // Returns the homeowners burglar label and sets alarmType for DP-3 in the same step;
            // unknown values mean no alarm.
            switch (Submitted)
            {
                case "None":
                    alarmType = "None";
                    return "None";
                case "Rep to Central Station":
                    alarmType = "Complete Burglar Alarm Reporting to Police Station";
                    return "Central Station/Police Reporting";
                case "Local Burglar Alarm":
                    alarmType = "Complete Local Burglar Alarm";
                    return "Local Alarm";
                default:
                    alarmType = "None";
                    return "None";
            }
        }

        private string GetRoofMaterial(string Submitted)
        {
            // Several tile values collapse to one clay or concrete label; unlisted materials fall
            // into the catch-all label.
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Composition - 3 tab shingle";
                case "Composite Shingle":
                    return "Composition - Architectural shingle";
                case "Architectural Shingles":
                    return "Composition - Architectural shingle";
                case "Wood Shingle":
                    return "Wood Shake/Shingle";
                case "Tile":
                case "Flat Tile":
                case "Barrel Tile":
                case "Tile-Concrete":
                    return "Clay or Concrete Tile";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Tar/Gravel";
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    return "Poured Concrete";
                case "Rubber":
                case "Rolled Roofing":
                case "Other":
                default:
                    return "All other Roof Surface Material Types";
            }
        }

        private string GetExteriorWallFinish(string Submitted)
        {
            // Mixed masonry/frame values use the frame or masonry construction answer, as
            // GetConstructionType does; plain frame and unknown values send traditional stucco.
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Solid Brick or Stone";
                case "Superior":
                    return "Synthetic Stucco (EIFS)";
                case "Frame - Stucco":
                    return "Stucco - Traditional";
                case "Aluminum Siding":
                    return "Aluminum or Metal";
                case "Vinyl Siding":
                    return "Vinyl/Vinyl Shingles";
                case "Wood Siding":
                    return "Wood Shingle/Shake";
                case "Hardiplank Siding":
                    return "Hardboard/Masonite, Hardiplank";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Brick or Stone Veneer";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetExteriorWallFinish(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetExteriorWallFinish(ho.MasonryConstruction);
                case "Frame":
                case "Logs":
                case "Asbestos":
                default:
                    return "Stucco - Traditional";
            }
        }

        private string GetRoofShape(string Submitted)
        {
            // Unknown shapes default to Gable.
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                default:
                    return "Gable";
            }
        }

        private string GetFloodZone(string floodZone)
        {
            // Upper-casing makes the match case-insensitive; numbered A zones collapse to "A1 -
            // A30", numbered V zones to "V", and unknown zones to "X".
            switch (floodZone.ToUpper())
            {
                case "A":
                    return "A";
                case "A1":
                case "A2":
                case "A3":
                case "A4":
                case "A5":
                case "A6":
                case "A7":
                case "A8":
                case "A9":
                case "A10":
                case "A11":
                case "A12":
                case "A13":
                case "A14":
                case "A15":
                case "A16":
                case "A17":
                case "A18":
                case "A19":
                case "A20":
                case "A21":
                case "A22":
                case "A23":
                case "A24":
                case "A25":
                case "A26":
                case "A27":
                case "A28":
                case "A29":
                case "A30":
                    return "A1 - A30";
                case "AE":
                    return "AE";
                case "AH":
                    return "AH";
                case "AO":
                    return "AO";
                case "AR":
                    return "AR";
                case "A99":
                    return "A99";
                case "B":
                    return "B";
                case "C":
                    return "C";
                case "D":
                    return "D";
                case "V":
                case "V1":
                case "V2":
                case "V3":
                case "V4":
                case "V5":
                case "V6":
                case "V7":
                case "V8":
                case "V9":
                case "V10":
                case "V11":
                case "V12":
                case "V13":
                case "V14":
                case "V15":
                case "V16":
                case "V17":
                case "V18":
                case "V19":
                case "V20":
                case "V21":
                case "V22":
                case "V23":
                case "V24":
                case "V25":
                case "V26":
                case "V27":
                case "V28":
                case "V29":
                case "V30":
                    return "V";
                case "VE":
                    return "VE";
                case "X":
                default:
                    return "X";
            }
        }

        private string GetStructureType(string Submitted)
        {
            // Condo, apartment and mobile home return an empty label, which still counts as not
            // one-family in the firewall rule; unknown values are one-family.
            switch (Submitted)
            {
                case "Single Family":
                    return "One Family";
                case "Townhouse (End Unit)":
                case "Rowhouse(End Unit)":
                    return "Townhouse End Unit";
                case "Townhouse (Center Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse Interior Unit";
                case "Duplex":
                    return "Two Family (Duplex)";
                case "Triplex":
                    return "Three Family (Triplex)";
                case "Quadplex":
                    return "Four Family (Four-plex)";
                case "Condo":
                    return "";
                case "Apartment":
                    return "";
                case "Mobile Home":
                    return "";
                default:
                    return "One Family";
            }
        }

        private string GetNumberOfStories(string Submitted)
        {
            // Tri-level rates as three stories and unknown values as one story.
            switch (Submitted)
            {
                case "1":
                    return "1 Story";
                case "1.5":
                    return "1 1/2 Stories";
                case "2":
                    return "2 Stories";
                case "2.5":
                    return "2 1/2 Stories";
                case "3":
                case "Tri-Level":
                    return "3 Stories";
                case "4":
                    return "4 Stories";
                case "Bi-Level":
                    return "Bi Level (Raised Ranch)";
                default:
                    return "1 Story";
            }
        }

        private string GetFoundationType(string Submitted)
        {
            // Open foundations and all crawl space variants send Crawlspace; unknown values send
            // Concrete Slab.
            switch (Submitted)
            {
                case "Slab":
                    return "Concrete Slab";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawlspace";
                case "Piers (elevated)":
                    return "Elevated Post/Pier & Beam (Stilts)";
                case "Basement":
                    return "Basement";
                default:
                    return "Concrete Slab";
            }
        }

        /// <summary>
        /// DP-3 uses its own coverage names and joins D with E and L with M; letters without a name
        /// for the form return empty.
        /// </summary>
        private string GetCoverageName(string coverage)
        {
            if (DP3)
            {
                switch (coverage)
                {
                    case "A":
                        return "Coverage A - Dwelling";
                    case "B":
                        return "Coverage B - Other Structures";
                    case "C":
                        return "Coverage C - Contents";
                    case "D":
                    case "E":
                        return "Coverage D / E - Fair Rental Value / Additional Living Expense";
                    case "L":
                    case "M":
                        return "Coverage L / M - Personal Liability and Medical Payments";
                }
            }
            else
            {
                switch (coverage)
                {
                    case "A":
                        return "Homeowners Coverage A - Dwelling";
                    case "B":
                        return "Homeowners Coverage B - Other Structures";
                    case "C":
                        return "Homeowners Coverage C - Contents";
                    case "D":
                        return "Homeowners Coverage D - Loss of Use";
                    case "E":
                        return "Homeowners Coverage E - Personal Liability";
                    case "F":
                        return "Homeowners Coverage F - Medical Payments";
                }
            }
            return "";
        }

        private string GetBCEG(string Submitted)
        {
            // Only the listed two-digit grades pass; anything else, including "1" without a
            // leading zero, is sent as Ungraded with a note in the quote messages.
            switch (Submitted)
            {
                case "01":
                case "02":
                case "03":
                case "04":
                case "05":
                case "06":
                case "07":
                case "08":
                case "09":
                case "10":
                case "98":
                case "99":
                    return Submitted;
                default:
                    pqMessages += "BCEG set to Ungraded to complete quote." + Environment.NewLine;
                    return "Ungraded";
            }
        }

        private string GetProtectionClass(string Submitted)
        {
            // Classes 1 to 10 pass as written; anything else, including "01", returns empty and
            // the class is left out.
            switch (Submitted)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                    return Submitted;
                default:
                    return "";
            }
        }

        private string GetCounty(string Submitted)
        {
            // Maps the county name as stored to the label used in the Coverage A minimum lists.
            // Both "Saint Lucie" and "St. Lucie" are accepted, Washington maps to a label in
            // neither list, and unknown names return empty.
            switch (Submitted)
            {
                case "Alachua":
                    return "Alachua (001)";
                case "Baker":
                    return "Baker (003)";
                case "Bay":
                    return "Bay (005)";
                case "Bradford":
                    return "Bradford (007)";
                case "Brevard":
                    return "Brevard (009)";
                case "Broward":
                    return "Broward (011)";
                case "Calhoun":
                    return "Calhoun (013)";
                case "Charlotte":
                    return "Charlotte (015)";
                case "Citrus":
                    return "Citrus (017)";
                case "Clay":
                    return "Clay (019)";
                case "Collier":
                    return "Collier (021)";
                case "Columbia":
                    return "Columbia (023)";
                case "De Soto":
                    return "DeSoto (027)";
                case "Dixie":
                    return "Dixie (029)";
                case "Duval":
                    return "Duval (031)";
                case "Escambia":
                    return "Escambia (033)";
                case "Flagler":
                    return "Flagler (035)";
                case "Franklin":
                    return "Franklin (037)";
                case "Glades":
                    return "Glades (043)";
                case "Hardee":
                    return "Hardee (049)";
                case "Hendry":
                    return "Hendry (051)";
                case "Highlands":
                    return "Highlands (055)";
                case "Hillsborough":
                    return "Hillsborough (057)";
                case "Indian River":
                    return "Indian River (061)";
                case "Lee":
                    return "Lee (071)";
                case "Manatee":
                    return "Manatee (081)";
                case "Martin":
                    return "Martin (085)";
                case "Miami-dade":
                    return "Miami-Dade (086)";
                case "Monroe":
                    return "Monroe (087)";
                case "Okeechobee":
                    return "Okeechobee (093)";
                case "Orange":
                    return "Orange (095)";
                case "Osceola":
                    return "Osceola (097)";
                case "Palm Beach":
                    return "Palm Beach (099)";
                case "Pinellas":
                    return "Pinellas (103)";
                case "Polk":
                    return "Polk (105)";
                case "Sarasota":
                    return "Sarasota (115)";
                case "Saint Lucie":
                    return "St. Lucie (111)";
                case "Gadsden":
                    return "Gadsden (039)";
                case "Gilchrist":
                    return "Gilchrist (041)";
                case "Gulf":
                    return "Gulf (045)";
                case "Hamilton":
                    return "Hamilton (047)";
                case "Hernando":
                    return "Hernando (053)";
                case "Holmes":
                    return "Holmes (059)";
                case "Jackson":
                    return "Jackson (063)";
                case "Jefferson":
                    return "Jefferson (065)";
                case "Lafayette":
                    return "Lafayette (067)";
                case "Lake":
                    return "Lake (069)";
                case "Leon":
                    return "Leon (073)";
                case "Levy":
                    return "Levy (075)";
                case "Liberty":
                    return "Liberty (077)";
                case "Madison":
                    return "Madison (079)";
                case "Marion":
                    return "Marion (083)";
                case "Nassau":
                    return "Nassau (089)";
                case "Okaloosa":
                    return "Okaloosa (091)";
                case "Pasco":
                    return "Pasco (101)";
                case "Putnam":
                    return "Putnam (107)";
                case "Santa Rosa":
                    return "Santa Rosa (113)";
                case "Seminole":
                    return "Seminole (117)";
                case "Saint Johns":
                    return "St. Johns (109)";
                case "St. Lucie":
                    return "St. Lucie (111)";
                case "Sumter":
                    return "Sumter (119)";
                case "Suwannee":
                    return "Suwannee (121)";
                case "Taylor":
                    return "Taylor (123)";
                case "Union":
                    return "Union (125)";
                case "Volusia":
                    return "Volusia (127)";
                case "Wakulla":
                    return "Wakulla (129)";
                case "Walton":
                    return "Walton (131)";
                case "Washington":
                    return "Washington (133)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Picks the hurricane deductible label; dollar choices are compared with Coverage A as a
        /// ratio, so covALimit must already be set.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Excluded";
                    case "$500":
                        return "$500";
                    case "$1,000":
                    case "$2,500":
                    case "$5,000":
                        // For DP-3, dollar choices become a percentage by their share of Coverage
                        // A: if the amount parses as 2500 and Coverage A is 250,000, 0.01 gives
                        // "2%"; 5000 against 200,000 gives 0.025 and "5%"; 5000 against 40,000
                        // gives 0.125 and "10%".
                        double WindHailDedDbl = (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / covALimit);
                        if (WindHailDedDbl < 0.02)
                            return "2%";
                        else if (WindHailDedDbl < 0.05)
                            return "5%";
                        else
                            return "10%";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        // Unknown DP-3 values send $500.
                        return "$500";
                }
            }
            else
            {
                // For other forms, any non-excluded choice whose parsed number is under 2% of
                // Coverage A returns "2%" before the switch: $2,500 on 250,000 gives 0.01 and
                // "2%", while $5,000 on 200,000 gives 0.025 and passes through as "$5,000". A
                // percent choice is divided the same way, so "5%" on 250,000 gives 5/250,000 and
                // also returns "2%".
                double WindHailDedDbl = (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / covALimit);
                if (Submitted != "Excluded" && WindHailDedDbl < 0.02)
                    return "2%";
                switch (Submitted)
                {
                    case "Excluded":
                        return "Excluded";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,500":
                        return "$2,500";
                    case "$5,000":
                        return "$5,000";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }
        }

        private string GetTerrain(string Submitted)
        {
            // Unknown exposures send Terrain B.
            switch (Submitted)
            {
                case "Exposure B":
                    return "Terrain B";
                case "Exposure C":
                    return "Terrain C";
                default:
                    return "Terrain B";
            }
        }

        /// <summary>
        /// The newer opening-protection flag overrides the answer and sends Hurricane; otherwise
        /// unknown values send None.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            if (ho.OpeningProtectionA3) // top priority is the question added in 2022.
                return "Hurricane";
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic";
                case "Hurricane Protection":
                    return "Hurricane";
                default:
                    return "None";
            }
        }

        private string GetRoofWallConnection(string Submitted)
        {
            // Unknown, N/A and structural connections send Toe Nails.
            switch (Submitted)
            {
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "Unknown":
                case "N/A":
                case "Structural":
                default:
                    return "Toe Nails";
            }
        }

        private string GetRoofDeckAttachment(string Submitted)
        {
            // Levels A to C map to three attachment labels; unknown and deck-type answers send the
            // Level A label.
            switch (Submitted)
            {
                case "Level A":
                    return "6d @ 6/12";
                case "Level B":
                    return "8d @ 6/12";
                case "Level C":
                    return "8d @ 6/6";
                case "Unknown":
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                case "Metal Deck - Type II or III":
                case "Wood Deck - Type II only":
                default:
                    return "6d @ 6/12";
            }
        }

        private string GetRoofCovering(string Submitted)
        {
            // Only the two building code answers send FBC; everything else, including reinforced
            // concrete decks, sends Non-FBC.
            switch (Submitted)
            {
                case "Unknown":
                    return "Non-FBC";
                case "Non-FBC":
                    return "Non-FBC";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Non-FBC";
                default:
                    return "Non-FBC";
            }
        }

        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "$5,000";
            }
        }

        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10%";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                default:
                    return "10%";
            }
        }

        private string GetFungusMold(string Submitted)
        {
            // Amounts up to $25,000 send the $25,000/$50,000 pair and $50,000 sends the
            // $50,000/$50,000 pair.
            switch (Submitted)
            {
                case "$0":
                case "$10,000":
                case "$25,000":
                    return "$25,000/$50,000";
                case "$50,000":
                    return "$50,000/$50,000";
                default:
                    return "$25,000/$50,000";
            }
        }

        private int GetScreenCoverage(string Submitted)
        {
            // Returns an integer limit: $5,000 and unknown values send 10000, and larger listed
            // amounts pass through as numbers.
            switch (Submitted)
            {
                case "$5,000":
                case "$10,000":
                    return 10000;
                case "$15,000":
                    return 15000;
                case "$20,000":
                    return 20000;
                case "$25,000":
                    return 25000;
                case "$30,000":
                    return 30000;
                case "$40,000":
                    return 40000;
                case "$50,000":
                    return 50000;
                default:
                    return 10000;
            }
        }

        private string GetMilesToFireStation(string Submitted)
        {
            // Blank or within five miles sends the four-to-five-mile band; more than five sends
            // the five-to-six band.
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "GREATER THAN 4 TO 5 MILES";
                case "More than 5 Miles":
                    return "GREATER THAN 5 TO 6 MILES";
                default:
                    return "GREATER THAN 4 TO 5 MILES";
            }
        }

        private string GetFeetToHydrant(string Submitted)
        {
            // Blank and unknown answers count as within 1,000 feet.
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "<= 1,000 Feet";
                case "More than 1000 Feet":
                    return "> 1,000 Feet";
                default:
                    return "<= 1,000 Feet";
            }
        }

        /// <summary>
        /// Returns whether the breed text names a listed breed and, only when that text is not
        /// empty, sets bitingHistory from a "bite history" mention. Breed matching is a
        /// case-sensitive substring search, while the bite-history check ignores case.
        /// </summary>
        private string GetIneligibleDogBreeds()
        {
            if (ho.underwriting.DogBreeds.Any())
            {
                List<string> ineligibleDogBreeds = new List<string>
                {
                    "Akita", "American Bulldog", "Beauceron", "Caucasian Mountain Dog", "Chow Chow", "Doberman Pinscher", "German Shepherd",
                    "Great Dane", "Pit Bull", "Rottweiler", "Russell Terrier", "Staffordshire Bull Terrier", "Wolf"
                };
                bitingHistory = GetYesNoFromTrueFalse(ho.underwriting.DogBreeds.ToLower().Contains("bite history"));
                return GetYesNoFromTrueFalse(ineligibleDogBreeds.Any(x => ho.underwriting.DogBreeds.Contains(x)));
            }
            else
                return "No";
        }

        private string GetLeaseTerms(string Submitted)
        {
            // DP-3 sends Short-Term for daily or weekly rentals and Long-Term otherwise;
            // homeowners get the listed term or Other.
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Daily":
                    case "Weekly":
                        return "Short-Term";
                    case "Monthly":
                    case "Quarterly":
                    case "Semi-Annual":
                    case "Annual":
                        return "Long-Term";
                    default:
                        return "Long-Term";
                }
            }
            switch (Submitted)
            {
                case "Daily":
                    return "Other";
                case "Weekly":
                    return "Weekly";
                case "Monthly":
                    return "Monthly";
                case "Quarterly":
                    return "Other";
                case "Semi-Annual":
                    return "Semi-Annual";
                case "Annual":
                    return "Annual";
                default:
                    return "Other";
            }
        }

        private string GetBusinessOwned(string Submitted)
        {
            switch (Submitted)
            {
                case "Entity":
                case "Estate":
                case "INC":
                case "Corporation":
                case "LLC":
                case "Trust":
                    return "Yes";
                case "Individual":
                default:
                    return "No";
            }
        }

        private string GetMonthsOccupied(string Submitted)
        {
            // Nine months or more and unknown values send 12; the other ranges send their upper
            // month count.
            switch (Submitted)
            {
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    return "8";
                case "0 - 3 months":
                    return "3";
                default:
                    return "12";
            }
        }

        private string GetPropertyUsage(string Submitted)
        {
            // Returns the property usage and sets occupancy. Rentals split on the rental term:
            // daily or weekly is a short-term, non-seasonal rental, and everything else is tenant
            // occupied.
            switch (Submitted)
            {
                case "Primary":
                    occupancy = "Non-Seasonal";
                    return "Owner Occupied Primary";
                case "Secondary":
                    occupancy = "Non-Seasonal";
                    return "Owner Occupied Secondary";
                case "Seasonal":
                    occupancy = "Seasonal";
                    return "Seasonal";
                case "Rental":
                    switch (ho.underwriting.RentalTerm)
                    {
                        case "Daily":
                        case "Weekly":
                            occupancy = "Non-Seasonal";
                            return "Short-Term Rental";
                        case "Monthly":
                        case "Quarterly":
                        case "Semi-Annual":
                        case "Annual":
                            occupancy = "Tenant Occupied";
                            return "Tenant Occupied";
                        default:
                            occupancy = "Tenant Occupied";
                            return "Tenant Occupied";
                    }
                case "Vacant":
                    occupancy = "Non-Seasonal";
                    return "Vacant";
                default:
                    occupancy = "Non-Seasonal";
                    return "Owner Occupied Primary";
            }
        }

        private string GetPrimaryHeatType(string Submitted)
        {
            // Blank and None return empty so the heat type is omitted; propane, oil and unknown
            // sources send Other.
            switch (Submitted)
            {
                case "":
                case "None":
                    return "";
                case "Gas":
                    return "Central Gas Heat";
                case "Electric":
                    return "Central Electric Heat";
                case "Propane":
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                default:
                    return "Other";
            }
        }

        private string GetElectricalType(string Submitted)
        {
            // Unknown electrical types count as circuit breakers without aluminum.
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "Circuit Breakers - No Aluminum";
                case "Fuses":
                    return "Fuses";
                case "Knob and Tube":
                    return "Knob and Tube";
                default:
                    return "Circuit Breakers - No Aluminum";
            }
        }

        private string GetMaritalStatus(string Submitted)
        {
            // Unknown marital status sends Single.
            switch (Submitted)
            {
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Widowed":
                    return "Widowed";
                case "Divorced":
                    return "Divorced";
                case "Separated":
                    return "Separated";
                default:
                    return "Single";
            }
        }

        private string GetUnitsInsured(string Submitted)
        {
            // Five to nine families share the 5+ label; other values, including "10", send one
            // family unit.
            switch (Submitted)
            {
                case "1":
                    return "1 Family Units";
                case "2":
                    return "2 Family Units";
                case "3":
                    return "3 Family Units";
                case "4":
                    return "4 Family Units";
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return "5 + Family Units";
                default:
                    return "1 Family Units";
            }
        }

        /// <summary>
        /// Passes the form's options and the mapped deductibles to CF.GetBestAOPWindCombo and
        /// rewrites aopDed and hurrDed from the pair it returns. A returned value under 100 is a
        /// percentage, so "2" becomes "2%", and larger values are formatted as dollars with
        /// CF.GetFormattedDollarAmount.
        /// </summary>
        private void GetAOPHurricaneBestCombo()
        {
            GetAOPHurrOptions();
            // Validate value
            string covAStr = covALimit.ToString();

            // The option arrays must be filled first, which GetAOPHurrOptions does just above.
            Tuple<string, string> BestPremium = CF.GetBestAOPWindCombo(aopOptions, hurrOptions, covAStr, aopDed, hurrDed);

            if (CF.ConvertStringToInteger(BestPremium.Item1) < 100)
                aopDed = BestPremium.Item1 + "%";
            else
                aopDed = CF.GetFormattedDollarAmount(BestPremium.Item1);

            if (CF.ConvertStringToInteger(BestPremium.Item2) < 100)
                hurrDed = BestPremium.Item2 + "%";
            else
                hurrDed = CF.GetFormattedDollarAmount(BestPremium.Item2);
        }

        /// <summary>
        /// Fills the option arrays by form: HO-3 allows four dollar AOP amounts and four dollar or
        /// three percent hurricane options, DP-3 the same AOP amounts with $500 or 2, 5 and 10
        /// percent for hurricanes. With neither flag set the arrays stay empty.
        /// </summary>
        private void GetAOPHurrOptions()
        {
            // Fill Array based on form
            if (HO3)
            {
                aopOptions = new double[]
                {
                    500, 1000, 2500, 5000
                };
                hurrOptions = new double[]
                {
                    500, 1000, 2500, 5000,
                    2, 5, 10
                };
            }
            else if (DP3)
            {
                aopOptions = new double[]
                {
                    500, 1000, 2500, 5000
                };
                hurrOptions = new double[]
                {
                    500, 2, 5, 10
                };
            }
        }
    }
}
