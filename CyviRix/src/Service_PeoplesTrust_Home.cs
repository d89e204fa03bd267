/*
 * Turns one client and home record into a quote request for a single property carrier, sends it as
 * JSON, and turns the carrier's reply into a premium or a zero quote. CarrierSpecificTranslator
 * first fixes the effective date and calls ValidationErrorsFound. It then maps the form answers
 * into private fields through the Get… converters, stopping early with a zero quote or an
 * "Ineligible" result on input the carrier will not rate. CreateRequestObject copies those fields
 * into a Request and writes the JSON to the request file, so the translator must have filled them
 * first. GetToken must set token before CreateRestRequest builds the bearer header.
 * ParseForStandardErrors and ParseForCarrierResults share the zeroQuoteCreated flag, and a
 * successful reply ends in GetCurrentCoverages copying the final limits into PQ.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using CyviRix.EllaNia;
using RestSharp;
using System.IO;
using Newtonsoft.Json.Linq;


using System.Runtime.Serialization.Json;
using CyviRix.Automation;
using System.Net;
using System.IO.Compression;
using System.Web.UI;
using CyviRix.PeoplesTrust;

namespace CyviRix
{
    /// <summary>
    /// All per-quote state lives in the private fields below, so one instance serves one client and
    /// home record. SetFlooring, for example, relies on its floor fields still holding their
    /// defaults of zero and null when it runs.
    /// </summary>
    class Service_PeoplesTrust_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// GetPropertyAddress and GetMailingAddress return null when required parts are blank.
        /// CreateRequestObject dereferences both without a check, so it relies on validation having
        /// passed.
        /// </summary>
        private Address propertyAddress;
        /// <summary>
        /// Parsed from ho.Address during validation. A blank house number or street name adds a
        /// validation error, and the parsed parts become the dwelling street fields of the request.
        /// </summary>
        private StreetAddress StreetAddress;
        private Address mailingAddress;
        
        //Address fields for json object
        private bool HO3;
        /// <summary>
        /// Only one of HO3 and DP is set to true by the translator, matching formType (4 for HO3, 3
        /// for DP). GetIncreasedOrdinanceLawLimit, GetCurrentCoverages and the water and vmm block
        /// all branch on these flags.
        /// </summary>
        private bool DP;
        /// <summary>
        /// True for business-style entity types from GetEntityType. It turns on agreeToDisclosure,
        /// lets billingName use the entity name, and skips the personal date-of-birth checks.
        /// </summary>
        private bool entityType;
        private bool paperless;
        private bool military;
        private bool priorInsurance;
        private bool newPurchase;
        private bool gatedCommunity;
        private bool fireAlarm;
        private bool burglarAlarm;
        private bool haveWindMit;
        private bool optionalPersonalPropertyReplacementCost;
        /// <summary>
        /// Nullable so that a DP request carries null here, while an HO3 request always carries
        /// true or false.
        /// </summary>
        private bool? waterDamageExclusion;
        private bool excludeWind;
        private bool hasClaims;
        private bool hasOpenClaims;
        private bool homeUpdates;
        private bool saveQuote;
        private bool createPTSQuote;
        private bool agreeToDisclosure;
        private bool roofDeductibleStandard;
        private bool testEnvironment;
        /// <summary>
        /// For HO3 this is 10000 only when an old home gets the age-based water exclusion, and 0
        /// otherwise. DP requests carry null.
        /// </summary>
        private int? limitedWaterDamage;
        /// <summary>
        /// 3 for DP and 4 for HO3. It is sent as PolicyType and selects the Coverage A range, the
        /// combined-coverage cap and the E/F versus L/M pair.
        /// </summary>
        private int formType;
        private int estimatedCreditScore;
        private int prevCountryCd;
        private int clientCountryCd;
        private int yearBuilt;
        private int roofYear;
        private int roofMaterial;
        private int fireHydrant;
        private int squareFeet;
        private int occupiedBy;
        private int usageType;
        private int monthsOccupied;
        private int primaryHeating;
        private int structureType;
        /// <summary>
        /// Stays null for structure type 1, because GetUnitsInFireWall is only called for other
        /// structure types.
        /// </summary>
        private int? unitsInFireWall;
        private int constructionType;
        private int families;
        private int floor1Percent;
        private int floor2Percent;
        private int sprinklers;
        /// <summary>
        /// The wind mitigation fields (roofCovering, roofDecking, roofDeckAttachment,
        /// roofWallConnection, openingProtection, secondaryWaterResistance) are set to null
        /// whenever haveWindMit is false.
        /// </summary>
        private int? roofCovering;
        private int? roofDecking;
        private int? roofDeckAttachment;
        private int? roofWallConnection;
        private int roofShape;
        private int? openingProtection;
        private int? secondaryWaterResistance;
        /// <summary>
        /// Coverage A in whole dollars after rounding and clamping. coverageB and coverageC hold
        /// percentages of A, while pqCoverageB and pqCoverageC hold dollar amounts for PQ; for
        /// example, A 200000 with B 2 gives pqCoverageB 4000.
        /// </summary>
        private int coverageA;
        private int coverageB;
        private int pqCoverageB;
        private int coverageC;
        private int pqCoverageC;
        private int coverageD;
        /// <summary>
        /// coverageE and coverageF are filled only for HO3, and coverageL and coverageM only for
        /// DP. The other pair is always null.
        /// </summary>
        private int? coverageE;
        private int? coverageF;
        private int? coverageL;
        private int? coverageM;
        /// <summary>
        /// A mixed unit. 2, 3, 5 and 10 are percentages of Coverage A, 500 is a dollar amount, and
        /// 0 means excluded. The deductible check treats values with fewer than three digits as
        /// percentages.
        /// </summary>
        private int hurricaneDeductible;
        private int allOtherPerils;
        private int fungusMold;
        private int screenedEnclosureCoverage;
        private int ordinanceLaw;
        private int? identityTheft;
        private int? waterBackup;
        private int equipmentBreakdown;
        /// <summary>
        /// Number of recent, non-weather claims found by SetClaims, capped at 4.
        /// </summary>
        private int claimCount;
        private int? heatingYear;
        private int? electricalYear;
        private int windowYear;
        private int? plumbingYear;
        private int? waterHeaterYear;
        /// <summary>
        /// 1 for DP risks that are not rentals, otherwise null.
        /// </summary>
        private int? vmm;
        private int serviceLine;
        private int solarCoverage;
        /// <summary>
        /// A double so that 1.5 and 2.5 stories can be sent.
        /// </summary>
        private double stories;
        private string userID;
        private string firstName;
        private string lastName;
        private string primaryPhone;
        private string cellphone;
        private string emailAddress;
        private string dateOfBirth;
        private string policyEffectiveDate;
        private string currentPolicyExpirationDate;
        private string purchaseDate;
        private string occupyDate;
        private string prevAddress;
        private string prevAddress2;
        private string prevCity;
        private string prevState;
        private string prevZip;
        private string prevCounty;
        private string clientCountry;
        private string billingName;
        private string ownMoreThanTwo;
        private string qualityGrade;
        private string floor1;
        private string floor2;
        private string inspectionDate;
        /// <summary>
        /// Bearer token used by CreateRestRequest. In production it may come from the stored token
        /// for Endpoint_Id instead of a fresh login.
        /// </summary>
        private string token;
        private string tokenPostUser;
        private string tokenPostPassword;
        private string roofTypeOther;
        private string coAppDateOfBirth;
        private string countryName;
        private string theQuote;
        private string quoteText;
        /// <summary>
        /// Middle-endian copy of the effective date, made once before validation. The purchase-date
        /// logic in ValidationErrorsFound compares against it and copies it.
        /// </summary>
        private string policyEffectiveDateMDY;
        private string roofDeductible;
        private string tokenBody;

        /// <summary>
        /// Filled from a successful reply. pid is also passed to every zero quote created while
        /// parsing the response, so it is empty before a reply has been read.
        /// </summary>
        public string quoteURL, pid;
        /// <summary>
        /// Set by ParseForStandardErrors after it creates a zero quote from a carrier error list,
        /// so that ParseForCarrierResults does not create a second one.
        /// </summary>
        bool zeroQuoteCreated;

        public override string CarrierName => "Peoples Trust";

        public override Guid Carrier_Id =>
new Guid("a0fecca1-33b1-11ea-b9f6-000d3a7ae61a");

        //Gets the matching Endpoint Id for the SubmitUrl based on the QuoteTypeCategory (in this case, for Home)
        public override Guid Endpoint_Id =>
new Guid("d3bb1b6d-0e8b-45c0-9c96-3a0d89849e58");

        //Sets the base submitUrl for staging or prod.
        protected override string GetSubmitURL()
        {
            // testEnvironment can be switched on during translation, so this choice is made when
            // the URL is requested, not when the object is built.
            if (testEnvironment)
                return @"https://stg.ratingapi.pti.insure/api/Quote";
            else
                return @"https://ratingapi.pti.insure/api/Quote";
        }

        /// <summary>
        /// Uses the same staging switch as GetSubmitURL so that the token and the quote come from
        /// the same environment.
        /// </summary>
        protected string GetTokenURL()
        {
            if (testEnvironment)
                return @"https://stg.ratingapi.pti.insure/api/identity/Token";
            else
                return @"https://ratingapi.pti.insure/api/identity/Token";
        }

        public override ServiceFormat GetServiceFormat() =>
            ServiceFormat.JSON;

        // This method builds a service processing object for Peoples Trust.
        public Service_PeoplesTrust_Home(Client C,
            HO H,
            bool HandsFree = false,
            TreeNodeClass TreeNode = null,
            bool CreateQuote = false,
            bool staging = false)
            : base(C, H, HandsFree, TreeNode)
        {
            // Staging can only be turned on afterwards (by the tester check in the translator),
            // never turned off.
            testEnvironment = staging;
            // When true, outcomes are reported through result ("Ineligible" or the quote number)
            // instead of creating a quote or zero quote.
            createPTSQuote = CreateQuote;
        }

        /// <summary>
        /// Returns false after it has already created a zero quote or set result; returns true only
        /// when every request field has been filled. The regions below are order-dependent, because
        /// later converters read fields set by earlier ones.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            #region Overall
            //Effective date
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // The effective date is moved into an allowed window. A date of today or earlier
            // becomes tomorrow, and one more than 45 days out becomes today plus 45. Anything else
            // is only reformatted to yyyy-MM-dd. TodayDate is parsed from the short date string,
            // so it is midnight and the time of day does not matter.
            DateTime EffectiveDate = Convert.ToDateTime(policyEffectiveDate), TodayDate;
            if (EffectiveDate <= (TodayDate = Convert.ToDateTime(DateTime.Now.ToShortDateString())))
                policyEffectiveDate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            else if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 45)
                policyEffectiveDate = DateTime.Now.AddDays(45).ToString("yyyy-MM-dd");
            else policyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate);

            // Must run before ValidationErrorsFound, which copies and compares this middle-endian
            // form when handling purchase dates.
            policyEffectiveDateMDY = CF.ConvertDateFromBigEndianToMiddleEndian(policyEffectiveDate);

            // ValidationErrorsFound creates the zero quote itself. It also fills yearBuilt,
            // emailAddress, the phones, the birth dates and the addresses used below, so none of
            // the following steps may move above this call.
            if (ValidationErrorsFound())
                return false;
            // Sends quotes from the staging tester user, on the listed company QR ids, to the
            // staging environment even when production was requested.
            if (!testEnvironment && CLI.Username == "stagingtester1" && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                testEnvironment = true;
            // Adds a note to the quote messages that the quote ran in staging.
            if (testEnvironment)
                pqMessages += "Quoted in Staging environment.\r\n";
            // Adds a note to the quote messages when the RCE option is set.
            if (ho.RCE)
                pqMessages += "Carrier is VIP only and does not run the RCE." + System.Environment.NewLine;

            //Save Quote
            saveQuote = true;
            // This matches Prefcont, which the request always sends as true.
            pqMessages += "All quotes include the preferred contractor endorsement.\r\n\r\n";

            // Only the listed business entity types count; null, "Individual" and unknown values
            // are treated as individuals.
            entityType = GetEntityType(client.EntityType);

            if (entityType)
            {
                // Entity applicants are sent with the disclosure agreement already accepted.
                agreeToDisclosure = true;
            }

            // Adds a note to the quote messages for individuals who gave credit permission.
            if (client.CreditPermission == "Yes" && !entityType) { pqMessages += "Per carrier, Insurance score was not run.\r\n\r\n"; }

            #endregion

            #region Policy Type
            // Any form type containing "DP" is rated as DP (formType 3) and adds the BasicChoice
            // label to the description. Every other form type is rated as HO3 (formType 4).
            if (ho.FormType.Contains("DP"))
            {
                DP = true;
                formType = 3;
                addDesc += " BasicChoice";
            }
            else
            {
                HO3 = true;
                formType = 4;
            }

            if (ho.UsageType == "Rental" && formType == 4)
            {
                // A rental on HO3 ends with a zero quote, so any tenant-occupied risk that reaches
                // the later converters is DP.
                pqMessages +=
                    "Per Carrier, Tenant occupied risks are only available for Basic Choice.";
                CreateZeroQuote("Tenant occupied risks are only available for Basic Choice.", "", pqMessages, ""); 
                return false;
            }

            #endregion

            #region Insured
            firstName = client.NameFirst;
            lastName = client.NameLast;

            // emailAddress was set during validation and falls back to "Unknown", so this check
            // passes whenever validation ran and paperless then follows ho.EPolicy.
            paperless = (!string.IsNullOrWhiteSpace(emailAddress)) ? ho.EPolicy : false;

            // Military is true for an active-duty occupation or when either the applicant or the
            // co-applicant military discount flag is set.
            military = GetActiveMilitary(client.Occupation);
            if (client.MilitaryDiscount || client.CoApplicantMilitaryDiscount)
            {
                military = true;
            }

            // Maps the assumed credit tier to 1–3. An unknown tier becomes 1 and adds a message.
            estimatedCreditScore = GetInsuranceScore(client.AssumedCreditScore);

            // Individuals are always billed under first and last name. Entities are billed under
            // the entity name, or under the person's name when that is blank.
            if (!entityType)
            { billingName = firstName + " " + lastName; }
            else
            {
                if (!string.IsNullOrWhiteSpace(client.EntityName)) billingName = client.EntityName;
                else billingName = firstName + " " + lastName;
            }
            #endregion

            #region Coverages
            // The standard roof deductible flag is on unless the hurricane deductible is
            // "Excluded".
            if (ho.HurricaneDeductible != "Excluded") roofDeductibleStandard = true;

            #endregion

            #region Property Characteristics
            //Basic Information
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // Code 11 is the catch-all material, so the raw text (or "Unknown" when blank) goes
            // into RoofTypeOther. "Tar and Gravel" also maps to 11 and is sent this way.
            if (roofMaterial == 11) { roofTypeOther = string.IsNullOrEmpty(ho.RoofMaterial) ? "Unknown" : ho.RoofMaterial; }
            fireHydrant = GetHydrantDistance(ho.FireHydrant);
            gatedCommunity = GetSecuredCommunity(ho.GatedCommunity);
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            // occupiedBy is read later by GetCoverageC, and usageType must be set before
            // GetMonthsOccupied on the line below, which reads it to enforce the month ranges.
            occupiedBy = GetOccupancyType(ho.UsageType);
            ownMoreThanTwo = "No";
            usageType = GetUsageType(ho.UsageType);
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            #region HeatType/Fuel Calculations & Replies

            // so if they have central heat and air then we set this to FCA
            if (ho.CentralHeatAndAir == "No")
            {
                // Here we're checking if they have a wall unit still and if we should use it by default. If not then we just set it to Room Heaters, the worse option.
                if (XMLClass.GetBooleanNodeValue(Path.Combine(QRGlobals.SiteOptionsFolder, "RCE.xml"), "Options/UseWallWindUnit"))
                    primaryHeating = 2;
                else
                    primaryHeating = 3;
            }
            else
            {
                // Any answer other than "No", including a blank one, is sent as heating code 1.
                // Only "No" goes through the site option that chooses between codes 2 and 3.
                primaryHeating = 1;
            }

            #endregion

            structureType = GetStructureType(ho.StructureType);
            // Single family, condo, apartment, mobile home and unknown structures all map to 1 and
            // skip the fire-wall unit count.
            if (structureType != 1)
            {
                unitsInFireWall = GetUnitsInFireWall(ho.UnitsInFirewall);
            }

            // Mixed masonry and frame answers are resolved inside GetConstruction by mapping the
            // separate frame or masonry material field.
            constructionType = GetConstruction(ho.Construction);
            families = GetFamilies(ho.Families);
            // GetStories forces 1 for condos and apartments regardless of the stories answer.
            stories = GetStories(ho.Stories);
            qualityGrade = GetHomeQualityGrade(ho.QualityGrade);

            // Picks the two largest flooring types and makes their percentages add to 100; see
            // SetFlooring.
            SetFlooring();
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);


            // There are three cases. With a wind mitigation form, the inspection date is the one
            // given, or today when blank. Without a form but built in 2002 or later, the risk is
            // still sent as inspected today. Otherwise there is no inspection and no date.
            // yearBuilt comes from validation.
            if (ho.HaveWindMitForm)
            {
                haveWindMit = true;
                if (string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate)) { inspectionDate = DateTime.Now.ToString("yyyy-MM-dd"); }
                else inspectionDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.WindMitigationInspectionDate);
            }
            else if (yearBuilt >= 2002)
            {
                haveWindMit = true;
                inspectionDate = DateTime.Now.ToString("yyyy-MM-dd");
                pqMessages += "Per carrier, wind mitigation inspection form is set to true when the year built is 2002 or newer.\r\n";
            }
            else
            {
                haveWindMit = false;
                inspectionDate = null;
            }

            // roofDecking is set to 51 before GetRoofDeckAttachment runs, because that converter
            // overwrites it with 53 for reinforced concrete decks. Swapping these two lines would
            // lose that override.
            if (haveWindMit)
            {
                roofCovering = GetRoofCovering(ho.RoofCovering);
                roofDecking = 51;
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                if (yearBuilt >= 2002)
                {
                    // Adds a note to the quote messages for homes built in 2002 or later.
                    pqMessages += "Per Carrier, for risks built in 2002 or newer, the system always tries to provide the best wind mitigation credits possible, the options set in BelmeRo will be used as long as they provide a better credit, otherwise, Carrier defaults will be used.\r\n";
                }
            }
            else
            {
                roofCovering = null;
                roofDecking = null;
                roofDeckAttachment = null;
                roofWallConnection = null;
            }

            // Roof shape is sent whether or not there is a wind mitigation inspection.
            roofShape = GetRoofShape(ho.RoofShape);

            if (!haveWindMit)
            {
                secondaryWaterResistance = null;
                openingProtection = null;
            }
            else
            {
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                // The A3 opening protection flag forces code 53, the same code that "Hurricane
                // Protection" maps to.
                if (ho.OpeningProtectionA3) openingProtection = 53;
                else openingProtection = GetOpeningProtection(ho.OpeningProtection);
            }

            #endregion

            #region Coverages Continued
            //Min value of 50000 for DP and 100000 for HO3 was recently instituted (6/2023) however, the carrier wouldn't enforce it until we poperly adjusted coverage A to the minimum.
            coverageA = CF.ConvertStringToInteger(CF.RoundUp(ho.CoverageA, 100));
            // Coverage A has already been rounded up to the next 100. For example, 87,450 becomes
            // 87,500, and on HO3 is then raised to 100,000 with a message. DP is kept within
            // 50,000–2,000,000 and HO3 within 100,000–2,400,000.
            if (formType == 3)
            {
                if (coverageA < 50000)
                {
                    coverageA = 50000;
                    pqMessages += $"Coverage A adjusted to the minimum of {CF.GetFormattedDollarAmount(coverageA.ToString())} to complete quote.\r\n\r\n";
                }
                else if (coverageA > 2000000)
                {
                    coverageA = 2000000;
                    pqMessages += $"Coverage A adjusted to the maximum of {CF.GetFormattedDollarAmount(coverageA.ToString())} to complete quote.\r\n\r\n";
                }
            }
            else if (formType == 4)
            {
                if (coverageA < 100000)
                {
                    coverageA = 100000;
                    pqMessages += $"Coverage A adjusted to the minimum of {CF.GetFormattedDollarAmount(coverageA.ToString())} to complete quote.\r\n\r\n";
                }
                else if (coverageA > 2400000)
                {
                    coverageA = 2400000;
                    pqMessages += $"Coverage A adjusted to the maximum of {CF.GetFormattedDollarAmount(coverageA.ToString())} to complete quote.\r\n\r\n";
                }
            }
            // Copied here because GetCoverageC, called below, can switch it off for excluded or
            // tenant-occupied Coverage C.
            optionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            #region Coverage B
            if (ho.CoverageBPercent == "Custom")
            {
                // A custom dollar amount is turned into a percentage string by
                // CF.GetCoverageBPercent, then GetCoverageB snaps it to one of 0, 2, 5, 10 or 20.
                string temp = CF.GetCoverageBPercent(coverageA.ToString(), ho.CoverageB);
                coverageB = GetCoverageB(temp);
            }
            else
            {
                coverageB = GetCoverageB(ho.CoverageBPercent);
            }
            // Integer arithmetic that truncates cents. For example, 2 percent of 187,500 gives
            // 3,750.
            pqCoverageB = (coverageB * coverageA) / 100;
            #endregion

            #region Coverage C
            string coverageCPercent = String.Empty;
            if (ho.CoverageCPercent == "Custom")
            {
                if (coverageA > 0)
                {
                    // With A 200,000 and a custom C of 15,000 the ratio is 7.5, so the percentage
                    // becomes "10". A ratio of exactly zero or above 10 goes to
                    // CF.GetCoverageCPercent instead.
                    decimal coverageC = Convert.ToDecimal(ho.CoverageC);
                    decimal coverageCPerc = (coverageC / Convert.ToDecimal(coverageA)) * 100;

                    // "10" has no percent sign on purpose: it matches the bare "10" case in
                    // GetCoverageC, which gives 10, or 25 when replacement cost is on.
                    if (coverageCPerc <= 10 && coverageCPerc != 0) coverageCPercent = "10";
                }
                if (string.IsNullOrWhiteSpace(coverageCPercent) )
                    coverageCPercent = CF.GetCoverageCPercent(coverageA.ToString(), ho.CoverageC);
            }
            else
            {
                coverageCPercent= ho.CoverageCPercent;
            }
            // Gives 0 for tenant-occupied risks (occupiedBy 2) and may clear
            // optionalPersonalPropertyReplacementCost, so it must follow the lines that set both.
            coverageC = GetCoverageC(coverageCPercent);
            // Dollar amount for PQ. For example, 50 percent of 200,000 gives 100,000.
            pqCoverageC = (coverageC * coverageA) / 100;
            #endregion

            #region Coverage D
            // Coverage D is a fixed 10 percent of Coverage A, truncated to whole dollars; 187,550
            // gives 18,755.
            coverageD = (int)(coverageA * 0.10);
            #endregion

            #region Coverage E & F / L & M
            // Both forms read the same ho.CoverageE and ho.CoverageF answers. Coverage L must be
            // set before GetCoverageM, which forces M to 0 when L is 0.
            if (formType == 4)
            {
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
                coverageL = null;
                coverageM = null;
            }
            else
            {
                coverageL = GetCoverageL(ho.CoverageE);
                coverageM = GetCoverageM(ho.CoverageF);
                coverageE = null;
                coverageF = null;
            }
            #endregion
            #endregion

            //To follow the latest 90 page manual, there is a maximum for A, B, C & D combined. This was missed but discovered during testing.
            decimal combinedEF = coverageA + (coverageB * coverageA / 100) + (coverageC * coverageA / 100) + coverageD;
            // The B and C dollar amounts are recomputed from their percentages. For example, HO3
            // with A 2,400,000, B 2, C 50 and D 240,000 totals 3,888,000, which is over the
            // 3,000,000 cap, so the risk is ineligible. DP is capped at 2,000,000.
            if (formType == 3 && combinedEF > 2000000)
            {
                // With createPTSQuote only result is set; otherwise a zero quote is created
                // instead. Either way the translator returns false.
                if (createPTSQuote)
                {
                    result = "Ineligible";
                }
                else
                {
                    CreateZeroQuote("Total Coverage amount for Coverage A, B, C and D cannot exceed 2,000,000");
                }
                return false;
            }
            else if (formType == 4 && combinedEF > 3000000)
            {
                if (createPTSQuote)
                {
                    result = "Ineligible";
                }
                else
                {
                    CreateZeroQuote("Total Coverage amount for Coverage A, B, C and D cannot exceed 3,000,000");
                }
                return false;
            }



            #region Deductibles
            
            // GetHurricaneDeductible reads coverageA, so it must come after Coverage A has been
            // clamped.
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            bool percentUsed = false;
            // percentAOP starts as the raw hurricane value and percentWind as the raw
            // all-other-perils value. Each holds either a dollar amount or a percentage code.
            decimal percentAOP = hurricaneDeductible;
            decimal percentWind = (decimal)allOtherPerils;
            // A value with fewer than three digits is a percentage of Coverage A. For example, a
            // hurricane value of 2 with A 300,000 gives 6,000, while 500 keeps its dollar amount.
            if (hurricaneDeductible.ToString().Length < 3) percentAOP = (Convert.ToDecimal(coverageA) * (Convert.ToDecimal(hurricaneDeductible) / 100));
            if (allOtherPerils.ToString().Length < 3) percentAOP = (Convert.ToDecimal(coverageA) * (Convert.ToDecimal(allOtherPerils) / 100));

            // For example, with A 200,000, hurricane "$500" (500) and AOP "$1,000" (1000), 1000 is
            // greater than 500, so percentUsed is true.
            percentUsed = percentWind > percentAOP;
            //Per the 90 page manual: All Other Perils deductible must be the same or higher than the Hurricane deductible.
            if (percentUsed && ho.AllOtherPerilsDeductible != "Excluded" && ho.HurricaneDeductible != "Excluded")
            {
                // Allowed AOP and wind values passed to CF.GetBestAOPWindCombo as strings,
                // together with Coverage A and the current pair. Item1 replaces the AOP deductible
                // and Item2 the hurricane deductible.
                double[] validAOP = new double[] { 2, 3, 5, 10, 500 }, validWind = new double[] { 500, 1000, 2500, 5000 };
                var toDouble = CF.GetBestAOPWindCombo(validWind, validAOP, coverageA.ToString(), allOtherPerils.ToString(), hurricaneDeductible.ToString());
                allOtherPerils = CF.ConvertStringToInteger(toDouble.Item1);
                hurricaneDeductible = CF.ConvertStringToInteger(toDouble.Item2);
            }

            // Wind is excluded only on the exact "Excluded" answer, the same test used for
            // roofDeductibleStandard and in GetCurrentCoverages.
            excludeWind = ho.HurricaneDeductible == "Excluded";
            fungusMold = GetFungusMold(ho.FungusMold);
            // Screen enclosure coverage is 0 without wind coverage. Otherwise the amount from
            // CF.GetScreenedEnclosureAmount is rounded up to a carrier tier by GetScreenCoverage.
            if (excludeWind) screenedEnclosureCoverage = 0;
            else screenedEnclosureCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            ordinanceLaw = GetIncreasedOrdinanceLawLimit(ho.AdditionalLawOrdinance);

            #endregion

            #region Losses
            // Loads the client's property claims for the agency. SetClaims fills hasClaims,
            // hasOpenClaims and claimCount, and any open recent claim ends translation with a zero
            // quote.
            SetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            if (hasOpenClaims)
            {
                CreateZeroQuote("Applicant is not eligible for coverage based on the loss history provided.", "", pqMessages, "");
                return false;
            }

            #endregion
            #region Various
            // The roof year defaults to yearBuilt and is replaced only by an update year inside
            // the inclusive range from yearBuilt to the current year. For example, a home built
            // 1995 with a 2015 roof sends 2015, while an update year of 1990 leaves 1995.
            string thisYear = DateTime.Now.Year.ToString();
            roofYear = yearBuilt;
            if (IsYearBetweenRange(ho.UpdateRoofYear, yearBuilt.ToString(), thisYear))
                roofYear = CF.ConvertStringToInteger(ho.UpdateRoofYear);
            // Heating, plumbing, electrical and water heater years stay null unless the update
            // year differs from the build year and lies in range. An update year equal to the
            // build year therefore sends null.
            heatingYear = null;
            if (ho.UpdateHeatingYear != yearBuilt.ToString() && IsYearBetweenRange(ho.UpdateHeatingYear, yearBuilt.ToString(), thisYear))
                heatingYear = CF.ConvertStringToInteger(ho.UpdateHeatingYear);
            plumbingYear = null;
            if (ho.UpdatePlumbingYear != yearBuilt.ToString() && IsYearBetweenRange(ho.UpdatePlumbingYear, yearBuilt.ToString(), thisYear))
                plumbingYear = CF.ConvertStringToInteger(ho.UpdatePlumbingYear);
            electricalYear = null;
            if (ho.UpdateElectricalYear != yearBuilt.ToString() && IsYearBetweenRange(ho.UpdateElectricalYear, yearBuilt.ToString(), thisYear))
                electricalYear = CF.ConvertStringToInteger(ho.UpdateElectricalYear);
            waterHeaterYear = null;
            if (ho.WaterHeaterYear != yearBuilt.ToString() && IsYearBetweenRange(ho.WaterHeaterYear, ho.YearBuilt, thisYear))
                waterHeaterYear = CF.ConvertStringToInteger(ho.WaterHeaterYear);
            // The wall (window) year is always the build year.
            windowYear = yearBuilt;
            // A null year makes its comparison false, so only filled years count here.
            if (heatingYear > 0 || plumbingYear > 0 || electricalYear > 0 || windowYear > 0) homeUpdates = true;

            #endregion
            #region HO3 Only

            // HO3 starts water backup and identity theft at 0 and raises them only when requested.
            if (HO3)
            {
                waterBackup = 0;
                identityTheft = 0;
                // Three water cases. An explicit exclusion sends no limited water coverage. A home
                // 40 years or older, counted from ho.YearBuilt, is excluded with 10,000 limited
                // water damage and a description note. Otherwise there is no exclusion and water
                // backup may be added.
                if (ho.WaterDamageExclusion)
                {
                    waterDamageExclusion = true;
                    limitedWaterDamage = 0;
                }
                else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 40)
                {
                    addDesc += " Water Damage excluded based on age of home. Limited water damage included. ";
                    waterDamageExclusion = true;
                    limitedWaterDamage = 10000;
                }
                else
                {
                    waterDamageExclusion = false;
                    limitedWaterDamage = 0;

                    // Water backup of 5,000 is available only in the no-exclusion case.
                    if (ho.WaterBackup) waterBackup = 5000;
                }


                if (ho.IdentityTheft)
                {
                    // Identity theft coverage is 25,000 when requested.
                    identityTheft = 25000;
                }

                // vmm is null for HO3.
                vmm = null;
            }
            else
            {
                // DP non-rentals send vmm 1. Rentals leave it at the field default of null.
                if (ho.UsageType != "Rental")
                {

                    vmm = 1;
                }
                // DP sends null for the HO3-only water and identity theft fields.
                waterBackup = null;
                waterDamageExclusion = null;
                limitedWaterDamage = null;
                identityTheft = null;
            }


            // Equipment breakdown is 100,000 when requested; otherwise the field keeps its default
            // of 0.
            if (ho.EquipmentBreakdown)
            {
                equipmentBreakdown = 100000;
            }

            // Service line coverage is 10,000 when requested; otherwise it stays 0.
            if (ho.ServiceLine)
            {
                serviceLine = 10000;
            }

            // Solar coverage is always 0 from GetSolarPanelCoverage.
            solarCoverage = GetSolarPanelCoverage();

            #endregion

            // Reached only when no eligibility or validation stop was hit, meaning the request
            // fields are ready for CreateRequestObject.
            return true;
        }

        #region Methods and Functions
        /// <summary>
        /// Collects every problem into MissingInfo before reporting, so the user sees all errors at
        /// once. It also fills the fields the translator needs later. Returns true, after creating
        /// the zero quote, when any error was found.
        /// </summary>
        private bool ValidationErrorsFound()
        {
            List<string> MissingInfo = new List<string>();

            // yearBuilt is set only when the year is after 1900 and not later than the effective
            // date's year; 1900 itself is rejected. It reads policyEffectiveDate, so it must run
            // after the date adjustment.
            if (CF.ConvertStringToInteger(ho.YearBuilt) > 1900 && CF.ConvertStringToInteger(ho.YearBuilt) <= DateTime.Parse(policyEffectiveDate).Year)
                yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            else MissingInfo.Add("Year Built is Invalid, it must be between 1900 and the effective date year");

            //Mailing address
            mailingAddress = GetMailingAddress();
            // GetMailingAddress also sets clientCountryCd and clientCountry as side effects.
            if (mailingAddress == null)
            {
                MissingInfo.Add("Mailing address is required, please complete all fields");
            }

            //Property address
            propertyAddress = GetPropertyAddress();
            if (propertyAddress == null)
            {
                MissingInfo.Add("Property address is required, please complete all fields");
            }
            //Street Address
            StreetAddress = new StreetAddress(ho.Address);
            // A street address without a parseable number or name is rejected even when the
            // address line itself is filled in.
            if (string.IsNullOrEmpty(StreetAddress.StreetName) || string.IsNullOrEmpty(StreetAddress.StreetNumber))
            {
                MissingInfo.Add("Property address is invalid, this is usually due to missing street number or name");
            }

            // The primary phone is the first of home, alternate and cell phone with at least 10
            // digits, cut to its first 10 digits. A cell phone is added as the second number only
            // when the primary came from the home or alternate phone.
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
            {
                primaryPhone = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
                if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                    cellphone = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            }
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
            {
                primaryPhone = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);
                if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                    cellphone = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);

            }
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
            {
                primaryPhone = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);


            }
            // No source phone had 10 digits.
            if (primaryPhone == null)
            {
                MissingInfo.Add("Insured phone number is required");
            }

            // An address that CF.GetValidEMail rejects is replaced with "Unknown" rather than
            // reported as an error.
            emailAddress = string.IsNullOrEmpty(CF.GetValidEMail(client.EmailAddress)) ? "Unknown" : CF.GetValidEMail(client.EmailAddress);

            // Individuals, and any entity type GetEntityType does not list, get the personal
            // birth-date checks. Listed business entities skip them.
            if (client.EntityType == "Individual" || !GetEntityType(client.EntityType))
            {
                // An empty converted date is reported as missing.
                dateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);
                if (string.IsNullOrEmpty(dateOfBirth))
                    MissingInfo.Add("Insured First Name, Last Name and Date of Birth are required");
                // A date that fails CF.IsDate, or that still contains a slash after conversion to
                // the dash form, is invalid. Otherwise the age must be at least 18 and under 115.
                if (!CF.IsDate(dateOfBirth) || dateOfBirth.Contains("/"))
                    MissingInfo.Add("Insured Date of Birth is Invalid");
                else if (CF.GetYearsDifferenceFromDate(dateOfBirth, false, false) < 18 || CF.GetYearsDifferenceFromDate(dateOfBirth, false, false) >= 115)
                    MissingInfo.Add("Insured Date of Birth is Invalid, it must be between 18 and 115 years old");

                // Co-applicant checks run as soon as any co-applicant name or birth-date field is
                // filled. They then need first name, last name and birth date.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) || !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) || !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) || !string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                {
                    if ((string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) || string.IsNullOrWhiteSpace(client.CoApplicantNameLast)) || string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                        MissingInfo.Add("Co-Applicant First Name, Last Name and Date of Birth are required");

                    coAppDateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth);
                    if (string.IsNullOrEmpty(coAppDateOfBirth))
                        MissingInfo.Add("Co-Applicant First Name, Last Name and Date of Birth are required");
                    // CF.IsDate is applied to the raw co-applicant input here, while the slash
                    // test and the age test use the converted value.
                    if (!CF.IsDate(client.CoApplicantDateOfBirth) || coAppDateOfBirth.Contains("/"))
                        MissingInfo.Add("Co-Applicant Date of Birth is Invalid");

                    else if (CF.GetYearsDifferenceFromDate(coAppDateOfBirth, false, false) < 18 || CF.GetYearsDifferenceFromDate(coAppDateOfBirth, false, false) >= 115)
                        MissingInfo.Add("Co-Applicant Date of Birth is Invalid, it must be between 18 and 115 years old");
                }
            }

            //Step 3 Property Information
            if (ho.NewPurchase == "Yes")
            {
                #region New Purchase
                // A new purchase is always sent as having no prior insurance.
                newPurchase = true;
                priorInsurance = false;

                // A blank purchase date, or one containing "0001", is replaced by the effective
                // date.
                if (string.IsNullOrWhiteSpace(ho.PurchaseDate) || ho.PurchaseDate.Contains("0001"))
                {
                    purchaseDate = policyEffectiveDateMDY;
                }
                else
                {
                    purchaseDate = ho.PurchaseDate;

                    // A negative difference with a purchase date in the future moves the effective
                    // date to the purchase date. A positive difference replaces the purchase date
                    // with the effective date and adds a message.
                    var days = CF.GetDaysDifferenceBetweenDates(purchaseDate, policyEffectiveDateMDY);
                    if (days < 0)
                    {
                        if (Convert.ToDateTime(purchaseDate) > DateTime.Now) policyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(purchaseDate);
                    }
                    else if (days > 0)
                    {
                        purchaseDate = policyEffectiveDateMDY;
                        pqMessages += $"Purchase Date set to {purchaseDate} in order to receive quote.{System.Environment.NewLine}";
                    }
                }

                //only 30 days for vacant occupany date
                //as we cannot account for follow up date, just set occupany date as purchase date + 30 days as default
                if (ho.underwriting != null && !string.IsNullOrWhiteSpace(ho.underwriting.DaysVacant))
                {
                    // Failures here are ignored, and the occupancy date then falls back to the
                    // purchase date below.
                    try
                    {
                        // Days vacant are capped at 30. For example, "45" gives 30, so the
                        // occupancy date is the purchase date plus 30 days.
                        var daysVacant = CF.ConvertStringToInteger(ho.underwriting.DaysVacant) <= 30 ? CF.ConvertStringToDouble(ho.underwriting.DaysVacant) : 30;
                        occupyDate = Convert.ToDateTime(purchaseDate).AddDays(daysVacant).ToString("MM/dd/yyyy");
                    }
                    catch
                    {
                        // kick out as we are just doing calculation, can't fail
                    }
                }
                // Used when days vacant is missing or the calculation failed.
                if (string.IsNullOrWhiteSpace(occupyDate)) occupyDate = purchaseDate;

                // Both dates are stored in middle-endian form up to here and converted once at the
                // end.
                purchaseDate = CF.ConvertDateFromMiddleEndianToBigEndian(purchaseDate);
                occupyDate = CF.ConvertDateFromMiddleEndianToBigEndian(occupyDate);
                #endregion
            }
            else
            {
                #region Not new and currently insured and has lapses..
                // A risk that is not a new purchase counts as prior-insured when it is currently
                // insured, or has no lapses, or its current policy expiration date is not in the
                // past.
                if ((ho.CurrentlyInsured == "Yes" || ho.AnyLapses == "No") || !CF.DateIsPast(ho.PropertyCurrentPolicyExpDate))
                {
                    newPurchase = false;
                    priorInsurance = true;
                    // A missing expiration date falls back to the effective date as entered.
                    if (string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate)) currentPolicyExpirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PolicyEffectiveDate);
                    else currentPolicyExpirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PropertyCurrentPolicyExpDate);
                }
                else
                {
                    // Blank answers and ineligible answers give different messages. Neither sets
                    // newPurchase, so it stays false.
                    if (string.IsNullOrEmpty(ho.CurrentlyInsured) || string.IsNullOrEmpty(ho.AnyLapses))
                        MissingInfo.Add("If risk is not a New Purchase then Currently Insured and Any Lapses are required");
                    else if (ho.CurrentlyInsured == "No" || ho.AnyLapses == "Yes") MissingInfo.Add("Risk is ineligible due to dwelling is not a New Purchase and is not currently insured or has any lapses.");
                }
                #endregion
            }

            // Previous address fields are sent only for new purchases.
            if (newPurchase)
            {
                //send the previous address which will be the information of the client
                //if a special previous address was entered in the previous address modal window, use that info
                PreviousAddress PreviousAddress = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString());
                // A stored previous address with a filled address line wins and is always sent
                // with country code 230. Otherwise the client's own address is used as the
                // previous one.
                if (PreviousAddress != null && !string.IsNullOrWhiteSpace(PreviousAddress.Address))
                {
                    prevAddress = PreviousAddress.Address;
                    prevAddress2 = PreviousAddress.Address2;
                    prevCity = PreviousAddress.City;
                    prevState = PreviousAddress.State;
                    prevZip = PreviousAddress.Zip;
                    prevCounty = PreviousAddress.County;
                    prevCountryCd = 230;
                }
                else
                {
                    prevAddress = client.Address;
                    prevAddress2 = client.Address2;
                    prevCity = client.City;
                    prevState = client.State;
                    prevZip = client.Zip;
                    prevCounty = client.County;
                    // An international client gets its country code from GetCountryCd. That call
                    // also rewrites countryName, but clientCountry was already copied during
                    // GetMailingAddress.
                    if (client.International)
                        prevCountryCd = GetCountryCd(client.Country);
                    else
                        prevCountryCd = 230;
                }
            }
            else
            {
                //just don't send this info if it's not a new purchase, even if it was entered.
                prevAddress =
                prevAddress2 =
                prevCity =
                prevState =
                prevZip =
                prevCounty =
                null;
            }

            // A single error becomes the zero quote message itself. Several errors give a generic
            // message, with the full list in the quote text.
            if (MissingInfo.Any())
            {
                if (MissingInfo.Count() == 1) CreateZeroQuote(MissingInfo.First());
                else
                {
                    // For example, two errors give "Validation Errors:", a newline, then both
                    // messages each on its own line.
                    string quoteText = String.Join(Environment.NewLine, MissingInfo).Insert(0, "Validation Errors:" + System.Environment.NewLine);
                    CreateZeroQuote("One or more validation errors detected, please check quote messages", "", quoteText);
                }
                // Returning true tells the translator to stop; the zero quote already exists.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when a required part is blank. Domestic addresses need address, city, zip
        /// and county; international ones need address, city, zip and country. It also sets
        /// clientCountryCd and clientCountry for the mailing and billing fields of the request.
        /// </summary>
        private Address GetMailingAddress()
        {
            Address address = new Address();

            // A record marked international but with a blank country is handled as a domestic
            // address.
            if (!client.International || string.IsNullOrWhiteSpace(client.Country))
            {
                if (string.IsNullOrEmpty(client.Address) || string.IsNullOrEmpty(client.City) || string.IsNullOrEmpty(client.Zip) || string.IsNullOrEmpty(client.County))
                    return null;

                address.Line1 = client.Address;
                address.Line2 = client.Address2;
                address.City = client.City;
                address.County = client.County ;
                address.Zip = client.Zip;
                // A blank state falls back to the literal "UK".
                address.State = string.IsNullOrEmpty(client.State) ? "UK" : client.State;
                clientCountryCd = 230;
                clientCountry = "UNITED STATES";
            }
            else
            {
                if (string.IsNullOrEmpty(client.Address) || string.IsNullOrEmpty(client.City) || string.IsNullOrEmpty(client.Zip) || string.IsNullOrEmpty(client.Country))
                    return null;

                address.Line1 = client.Address;
                address.Line2 = client.Address2;
                address.City = client.City;
                // International addresses send "NA" for county and state.
                address.County = "NA";
                address.Zip = client.Zip;
                address.State = "NA";
                // clientCountry is read from countryName right after GetCountryCd sets it, so
                // these two lines must stay in this order.
                clientCountryCd = GetCountryCd(client.Country); ;
                clientCountry = countryName;
            }

            return address;
        }

        /// <summary>
        /// Needs address, city, zip and state. A blank county does not reject the address and falls
        /// back to the literal "UK".
        /// </summary>
        private Address GetPropertyAddress()
        {
            bool blankLocation = string.IsNullOrEmpty(ho.Address) || string.IsNullOrEmpty(ho.City) || string.IsNullOrEmpty(ho.Zip) || string.IsNullOrEmpty(ho.State);
            if (blankLocation) return null;
            Address address = new Address();

            address.Line1 = ho.Address;
            address.Line2 = ho.Address2;
            address.City = ho.City;
            address.County = string.IsNullOrEmpty(ho.County) ? "UK" : ho.County;
            address.Zip = ho.Zip;
            address.State = ho.State;

            return address;
        }
        #endregion
        #region Request handling
        /// <summary>
        /// Builds the request from the fields the translator filled, serializes it with
        /// Serialize.ToJson, writes it to requestFileName and returns the same JSON text.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // The order flags for address validation, insurance score, loss history and RCE are
            // all false. The score tier and claim data computed here are sent instead.
            Request request = new Request
            {
                
                //API Specific fields
                Username = CLI.Username,
                RequestId = client.Id.ToString(),
                OrderAddressValidation = false,
                OrderInsuranceScore = false,
                OrderLossHistory = false,
                OrderRce = false,
                SaveQuote = saveQuote,
                PaperlessActive = paperless,
                PriorInsProof = priorInsurance,
                PriorPolicyExpDate = currentPolicyExpirationDate,
                PreviousAddressAddress1 = prevAddress,
                PreviousAddressAddress2 = prevAddress2,
                PreviousAddressCity = prevCity,
                PreviousAddressState = prevState,
                PreviousAddressZip = prevZip,
                PreviousAddressCounty = prevCounty,
                PrevResidenceCountryCode = prevCountryCd,
                EstimatedCreditScore = estimatedCreditScore,
                HasClaims = hasClaims,
                HasOpenClaims = hasOpenClaims,
                ClaimCount = claimCount,
                Military = military,
                HasRenovations = homeUpdates,
                RenovationTypeHeatingYear = heatingYear,
                RenovationTypePlumbingYear = plumbingYear,
                RenovationTypeWallYear = windowYear,
                RenovationTypeWaterHeaterYear = waterHeaterYear,
                RenovationTypeWiringYear = electricalYear,
                YearBuilt = yearBuilt,
                RoofYearBuilt = roofYear,
                RoofType = roofMaterial,
                RoofTypeOther = roofTypeOther,
                RoofYearBuiltSecondary = null,
                RoofTypeSecondary = null,
                HeatTypePrimary = primaryHeating,
                OccupiedMonths = monthsOccupied,
                NewClosing = newPurchase,
                ClosingDate = purchaseDate,
                OccupancyDate = occupyDate,
                OccupiedBy = occupiedBy,
                UsageType = usageType,
                ConstructionType = constructionType,
                StoryCount = stories,
                FamilyCount = families,
                HomeQualityGrade = qualityGrade,
                FloorCovering1Limit = floor1Percent,
                FloorCovering1 = floor1,
                FloorCovering2Limit = floor2Percent,
                FloorCovering2 = floor2,
                SecuredCommunity = gatedCommunity,
                StructureType = structureType,
                FireDivisionCount = unitsInFireWall, //Just in case
                FireAlarm = fireAlarm,
                FireSprinkler = sprinklers,
                BurglarAlarm = burglarAlarm,
                HydrantDistance = fireHydrant,
                SquareFeet = squareFeet,

                WindInspection = haveWindMit,
                InspectedDate = inspectionDate,
                RoofCovering = roofCovering,
                RoofDecking = roofDecking,
                RoofDeckingAttachment = roofDeckAttachment,
                RoofWallConnection = roofWallConnection,
                RoofGeometry = roofShape,
                SecondaryWaterResistant = secondaryWaterResistance,
                WindowProtection = openingProtection,

                //Property address
                DwellingAddressHouseNumber = StreetAddress.StreetNumber,
                DwellingAddressStreetPreDirection = StreetAddress.PreStreetDirection,
                DwellingAddressStreetName = StreetAddress.StreetName,
                DwellingAddressStreetType = StreetAddress.StreetType,
                DwellingAddressStreetPostDirection = StreetAddress.PostStreetDirection,
                DwellingAddressUnitNumber = propertyAddress.Line2,
                DwellingAddressCity = propertyAddress.City,
                DwellingAddressState = propertyAddress.State,
                DwellingAddressZip = propertyAddress.Zip,
                DwellingAddressCounty = propertyAddress.County,

                //Client info
                Email = emailAddress,
                InsuredFirstName = CF.Truncate(client.NameFirst, 35),
                InsuredMiddleInitial = CF.Truncate(client.NameMiddle, 1),
                InsuredLastName = CF.Truncate(client.NameLast, 35),
                InsuredDateOfBirth = dateOfBirth,
                PhoneNumber = primaryPhone,
                CoApplicantFirstName = CF.Truncate(client.CoApplicantNameFirst, 35),
                CoApplicantMiddleInitial = CF.Truncate(client.CoApplicantNameMiddle, 1),
                CoApplicantLastName = CF.Truncate(client.CoApplicantNameLast, 35),
                CoApplicantDateOfBirth = coAppDateOfBirth,
                PhoneNumber2 = cellphone,
                BusinessType = entityType,
                AgreeToDisclosure = agreeToDisclosure,
                MailingAddressAddress1 = mailingAddress.Line1,
                MailingAddressAddress2 = mailingAddress.Line2,
                MailingAddressCity = mailingAddress.City,
                MailingAddressState = mailingAddress.State,
                MailingAddressZip = mailingAddress.Zip,
                MailingAddressCounty = mailingAddress.County,
                MailingAddressCountryCode = clientCountryCd,
                MailingAddressCountryCodeName = clientCountry,
                BillingAddressAddress1 = mailingAddress.Line1,
                BillingAddressAddress2 = mailingAddress.Line2,
                BillingAddressCity = mailingAddress.City,
                BillingAddressState = mailingAddress.State,
                BillingAddressZip = mailingAddress.Zip,
                BillingAddressCounty = mailingAddress.County,
                BillingCountryCode = clientCountryCd,
                BillingCountryCodeName = clientCountry,

                //Coverage
                PolicyType = formType,
                EffectiveDate = policyEffectiveDate,
                CovA = coverageA,
                CovB = coverageB,
                CovC = coverageC,
                CovD = coverageD,
                CovE = coverageE,
                CovL = coverageL,
                CovF = coverageF,
                CovM = coverageM,
                Aop = allOtherPerils,
                Hurricane = hurricaneDeductible,
                RoofDeductibleStandard = roofDeductibleStandard,
                Fungi = fungusMold,
                Hcane4Scrn = screenedEnclosureCoverage,
                Ordinance = ordinanceLaw,

                Xcldhcane = excludeWind,
                Pprc = optionalPersonalPropertyReplacementCost,
                Prefcont = true,
                Wtrexcl = waterDamageExclusion,
                Wtrlimited = limitedWaterDamage,
                Wtrbackup = waterBackup,
                Idfraud = identityTheft,

                Vmm = vmm,

                Equip = equipmentBreakdown,
                Utility = serviceLine,
                Solar = solarCoverage
            };

            string requestContent = Serialize.ToJson(request);

            CF.WaitUsingTicks(2);
            Logging.writeLog(this.CarrierName + " JSON file created:\r\n File Name:  " + requestFileName, LogFileName);
            // The request file is overwritten with exactly the JSON that is returned and sent.
            File.WriteAllText(requestFileName, requestContent);

            return requestContent;
        }


        /*
         * Gets the token.
         *
         * */
        protected override string GetToken()
        {

            // Fetches or reuses the bearer token. On failure it sets result or creates a zero
            // quote, and it returns the token, which may be null or empty.
            if (!testEnvironment)
            {
                // Production first tries the token stored for Endpoint_Id. Staging always logs in
                // again.
                token = QRFrontDoorClient.GetAPI_Token(Endpoint_Id).Token;
            }
           
            // The API login is read from the program's configuration (appSettings).
            tokenPostUser = ConfigurationManager.AppSettings["PeoplesTrustApiUser"];
            // The login user is shared by both environments; the password comes from application
            // settings for the active environment.
            if (testEnvironment)
                tokenPostPassword = ConfigurationManager.AppSettings["PeoplesTrustStagingApiPassword"];
            else
                tokenPostPassword = ConfigurationManager.AppSettings["PeoplesTrustProductionApiPassword"];
           

            if (string.IsNullOrWhiteSpace(token))
            {
                TokenRequest tokenRequest = new TokenRequest
                {
                    Email = tokenPostUser,
                    Password = tokenPostPassword
                };

                tokenBody = tokenRequest.ToJson();

                // SubmitToken returns error text instead of throwing. Such text reaches the parse
                // below, fails there, and leaves token empty.
                string tokenResponse = SubmitToken(GetTokenURL(), tokenBody.ToString());

                if (!string.IsNullOrEmpty(tokenResponse))
                {
                    Logging.writeLog("Token response received.", LogFileName);
                    try
                    {

                        // The token is read from the "token" property of the JSON reply. A missing
                        // property leaves it null.
                        JObject tokenContainer = JObject.Parse(tokenResponse);
                        token = (string)tokenContainer.SelectToken("token");

                        Logging.writeLog("Token refreshed.", LogFileName);
                        CF.WaitUsingTicks(1);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog($"Error Getting Token from response:  {ex.Message}", LogFileName);
                    }

                    // Only production tokens are stored, with an expiry 22 hours ahead, so later
                    // quotes for the same Endpoint_Id can reuse them.
                    if (!string.IsNullOrWhiteSpace(token) && !testEnvironment)
                    {
                        API_Token dbToken = new API_Token()
                        {
                            Endpoint_Id = Endpoint_Id,
                            Token = token,
                            Expires = DateTime.UtcNow.AddHours(22)
                        };

                        QRFrontDoorClient.AddAPI_Token(dbToken);
                    }
                }
            }
            else
            {
                Logging.writeLog("Using Token from SQL.", LogFileName);
            }
            // An empty token ends the quote: result "Ineligible" with createPTSQuote, or a zero
            // quote otherwise.
            if (string.IsNullOrEmpty(token))
            {
                if (createPTSQuote)
                {
                    result = "Ineligible";
                }
                else
                {
                    CreateZeroQuote("No Token returned from API. Unable to create a quote at this time.");
                }
            }

            return token;
        }


        /// <summary>
        /// Posts the JSON login body and returns the response body. A transport error is returned
        /// as "RESPONSE ERROR: " plus the message, and an exception as its message, so the caller
        /// always gets a string.
        /// </summary>
        public string SubmitToken(string url, string JsonData)
        {

            string TestResponse = "";

            try
            {
                RestClient client = new RestClient(url);
                client.AddHandler("application/json", () => new RestSharp.Serialization.Json.JsonDeserializer());

                RestRequest request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Content-Type", "application/json");

               request.AddParameter("application/json", JsonData, ParameterType.RequestBody);


                IRestResponse response = client.Execute(request);
                // RestSharp reports transport failures through ErrorMessage instead of throwing.
                if (!string.IsNullOrEmpty(response.ErrorMessage))
                {
                    TestResponse = "RESPONSE ERROR: " + response.ErrorMessage;
                }
                else
                {
                    TestResponse = response.Content;
                }
            }
            catch (Exception ex)
            {
                // Keeps earlier text if any was set before the exception.
                if (string.IsNullOrEmpty(TestResponse))
                {
                    TestResponse = ex.Message;
                }
            }

            return TestResponse;
        }

        /// <summary>
        /// The host is chosen when the client is created, after translation may have switched on
        /// staging.
        /// </summary>
        protected override RestClient CreateRestClient() => new RestClient(GetSubmitURL());

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest {
                Method = Method.POST
            };
            request.AddHeader("Content-Type", "application/json");
            // Uses the token field, so GetToken must have run first; an empty token sends just
            // "Bearer ".
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddParameter("application/json; charset=utf-8", (object)requestObject, ParameterType.RequestBody);
            return request;
        }

        /// <summary>
        /// Writes the limits actually sent into PQ. B and C are the dollar amounts computed in the
        /// translator. DP reports L and M in the E and F slots.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            //(always override as this is what rater is using, this carrier makes many adjustments, we need to use thier numbers
            if (string.IsNullOrWhiteSpace(PQ.CoverageA))
            {
                // ParseForCarrierResults sets PQ.CoverageA from the carrier's reply before calling
                // this method, so the carrier's Coverage A takes priority over coverageA.
                PQ.CoverageA = coverageA.ToString();
            }
          
            PQ.CoverageB = pqCoverageB.ToString();
            PQ.CoverageC = pqCoverageC.ToString();
            PQ.CoverageD = coverageD.ToString();
            if (HO3)
            {
                PQ.CoverageE = coverageE.ToString();
                PQ.CoverageF = coverageF.ToString();
            }
            else
            {
                PQ.CoverageE = coverageL.ToString();
                PQ.CoverageF = coverageM.ToString();
            }

            if (ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                // Keeps only digits and re-adds "%" when the answer had one. For example, "2%"
                // stays "2%" and "$1,000" becomes "1000", before DeductibleFormatter formats it.
                PQ.HurricaneDeductible = CF.GetNumbersOnly(ho.HurricaneDeductible);
                if (!string.IsNullOrEmpty(ho.HurricaneDeductible) && ho.HurricaneDeductible.Contains("%"))
                    PQ.HurricaneDeductible += "%";
            }

            PQ.AllOtherPerils = allOtherPerils.ToString();
            // The ordinance percentage is shown with a percent sign, for example "25%".
            PQ.AdditionalLawOrdinance = ordinanceLaw + "%";
            PQ.OptionalPersonalPropertyReplacementCost = optionalPersonalPropertyReplacementCost;
            // Both deductibles are formatted last, after their raw values are in place.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);

        }

        protected override void GetDefaults()
        {
        }
        #endregion
        #region Response handling
        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            // A non-empty body with an HTTP error status description sets overrideZeroQuote before
            // the base check runs.
            if (!string.IsNullOrWhiteSpace(response?.Content) && HTTPErrorStatusDescriptions.Contains(response.StatusDescription)) overrideZeroQuote = true;
            //Checks for the HTTP error descriptions first.
            base.ParseForStandardErrors(response, overrideZeroQuote);
            //Checks the carrier's errors.
            if (string.IsNullOrWhiteSpace(response?.Content) || !CheckForErrorArray(response?.Content)) return;
            // A carrier error list becomes a zero quote built from the parsed messages. The flag
            // stops ParseForCarrierResults from adding a generic zero quote afterwards.
            CreateZeroQuote(ParseError(quoteText), pid, pqMessages);
            zeroQuoteCreated = true;
        }

        /// <summary>
        /// Reads a successful reply. An empty body, an error list, unparseable JSON or a zero
        /// premium each end in MakeGenericZeroQuote. Otherwise it fills PQ and either creates the
        /// quote or returns the quote number through result.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (zeroQuoteCreated)
                return;
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Content was blank: " + rContent, LogFileName);
                MakeGenericZeroQuote();
                return;
            }
            Response quoteResult = null;
            // An error list is never parsed as a Response, so quoteResult stays null and the
            // generic zero quote follows.
            if (!CheckForErrorArray(rContent))
            {
                try { quoteResult = Response.FromJson(rContent); }
                catch (Exception ex) { Logging.writeLog("Error while parsing quote result: " + ex.Message, LogFileName); }
            }
            
            // A premium of zero or less counts as no quote.
            if (quoteResult == null || quoteResult?.Premium <= 0)
            {
                Logging.writeLog("QuoteResult was null or premium was zero", LogFileName);
                MakeGenericZeroQuote();
                return;
            }
            else
            {
                // A reply without a quote number is reported as "N/A".
                pid = quoteResult?.QuoteNumber;
                if (string.IsNullOrEmpty(pid)) pid = "N/A";
                Logging.writeLog("Policy Id: " + pid, LogFileName);
                theQuote = quoteResult?.Premium.ToString();
                Logging.writeLog("Premium: " + theQuote, LogFileName);
                quoteURL = quoteResult?.ResourceUrl;
                Logging.writeLog("Quote url: " + quoteURL, LogFileName);
                // Set before GetCurrentCoverages, which keeps this value because it only fills
                // Coverage A when it is blank.
                PQ.CoverageA = quoteResult?.CovA.ToString();
                // Each carrier message is appended to the quote messages on its own lines.
                if (quoteResult?.Messages.Length > 0)
                {
                    //Carrier messages


                    for (int i = 0; i < quoteResult?.Messages.Length; i++)
                    {
                        pqMessages += "\r\n" + quoteResult?.Messages[i] + "\r\n";
                    }


                }

                roofDeductible = quoteResult?.RoofDeductible;
                // A roof deductible is noted in the description and messages unless it is empty or
                // "$0".
                if (!string.IsNullOrEmpty(roofDeductible) && roofDeductible != "$0")
                {
                    addDesc += $" Roof Deductible set to {roofDeductible}. ";
                    pqMessages += $"\r\nRoof Deductible set to {roofDeductible}.\r\n\r\n";
                }

                if (string.IsNullOrEmpty(theQuote))
                {
                    MakeGenericZeroQuote();
                    return;
                }
            }
            // PQ is completed before the quote is created. With createPTSQuote the result is the
            // quote number; otherwise it is the premium text.
            GetCurrentCoverages();
            PQ.PolicyId = pid;
            PQ.PremiumText = theQuote;
            PQ.urlQuote = quoteURL;
            if (createPTSQuote) result = pid;
            else
            {
                CreateQuote();
                result = theQuote;
            }
        }

        /// <summary>
        /// Returns true and fills quoteText only when the body parses as a list of error strings.
        /// Bodies containing "requestId" are treated as normal replies. Callers check for a blank
        /// body before calling.
        /// </summary>
        private bool CheckForErrorArray(string response)
        {
            //Checks if the content contains the requestid and if not, check if it can be used to create the error objects, and if not, return false.
            if (response.Contains("requestId") || string.IsNullOrWhiteSpace(response)) return false;

            string[] errors = null;
            try { errors = ErrorResponse.FromJson(response); }
            catch (Exception ex) { Logging.writeLog("Error while parsing for quote errors: " + ex.Message, LogFileName); }

            if (errors == null) return false;

            // For example, the errors ["Invalid agency", "Bad zip"] give "Invalid agency. Bad zip.
            // ".
            quoteText = "";
            foreach (var error in errors)
            {
                quoteText += error + ". ";
            }

            return true;
        }

        /// <summary>
        /// Strips the "Internal error:" prefix and every dollar sign. For example, "Internal error:
        /// Limit $5,000" becomes " Limit 5,000". Credential-related phrases also add a message
        /// telling the user to check the carrier login.
        /// </summary>
        private string ParseError(string error)
        {
            var internalError = error.Replace("Internal error:", "").Replace("$", "");
            if(internalError.Contains("Inactive user")
                || internalError.Contains("Agency does not have permission to quote")
                || internalError.Contains("Invalid agency")
                || internalError.Contains("User does not have permission to quote")
                || internalError.Contains("Inactive agency")
                || internalError.Contains("Invalid username"))
                pqMessages += "\r\nInvalid credentials. Verify the information entered in Site Manager is correct and try again or Contact PTI Agency Support on 555-010-0199 for further information.\r\n";

            return internalError;
        }
        /// <summary>
        /// Uses a default text when no carrier errors were collected. Unlike the other stops, it
        /// both sets result to "Ineligible" (with createPTSQuote) and creates the zero quote.
        /// </summary>
        private void MakeGenericZeroQuote()
        {
            if (string.IsNullOrEmpty(quoteText)) quoteText = " No premium returned from carrier.";
            if (createPTSQuote)
            {
                result = "Ineligible";
            }
            CreateZeroQuote(ParseError(quoteText), pid, pqMessages);
        }
        #endregion

        #region Value Converters
        /// <summary>
        /// Returns "Yes" for true and "No" for false.
        /// </summary>
        private string GetYesNoFromBool(bool Submitted)
        {
            if (Submitted) return "Yes";
            else return "No";
        }
        /// <summary>
        /// Only the listed business types return true. null, "Individual" and any unlisted value
        /// return false.
        /// </summary>
        private bool GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                case null:
                    return false;
                case "Corporation":
                case "Entity":
                case "Estate":
                case "INC":
                case "LLC":
                case "Trust":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Three tiers: 1 for Excellent, 2 for Very Good or Average, and 3 for Below Average or
        /// Poor. An unknown or blank answer gives 1 and appends a message.
        /// </summary>
        private int GetInsuranceScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return 1;
                case "Very Good":
                case "Average":
                    return 2;
                case "Below Average":
                case "Poor":
                    return 3;
                default:
                    pqMessages += "Insurance Score set to Excellent based on a default requested by Peoples Trust." + System.Environment.NewLine;
                    return 1;
            }
        }
        /// <summary>
        /// Only manned or passkey gates count as a secured community. "Single Entry", "24 hr
        /// Security" and unknown answers do not.
        /// </summary>
        private bool GetSecuredCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "N/A":
                case "No":
                case "Single Entry":
                case "24 hr Security":
                    return false;
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Counts claims dated within the last 36 months that are not weather related. Any unpaid
        /// one among them sets hasOpenClaims. For example, six qualifying claims give claimCount 4
        /// because of the cap. A claim with a blank date is ignored.
        /// </summary>
        private void SetClaims(System.Collections.Generic.List<Claim> claim)
        {
            if (claim.Count == 0)
            {
                hasClaims = false;
                hasOpenClaims = false;
                claimCount = 0;
                return;
            }
            int Count = 0;
            foreach (Claim cl in claim)
            {
                if (!string.IsNullOrWhiteSpace(cl.Date) && CF.GetMonthsDifferenceFromDate(cl.Date) < 36 && !CF.IsClaimWeatherRelated(cl))
                {
                    if (!cl.Paid) hasOpenClaims = true;
                    Count++;
                }
            }

            if (Count == 0)
            {
                hasClaims = false;
                hasOpenClaims = false;
                claimCount = 0;
            }
            else
            {
                hasClaims = true;
                if (Count > 4)
                    claimCount = 4;
                else
                    claimCount = Count;
            }
        }

        /// <summary>
        /// Exact string match against the active-duty occupations listed below.
        /// </summary>
        private bool GetActiveMilitary(string Submitted)
        {
            //Retired military is left out, only active military is included
            string[] validCombinations = new string[] { "NCO (E5-9)", "Officer-Commissioned", "Officer-Warrant", "Enlisted Military Personnel (E1-4)" };
            if (validCombinations.Contains(Submitted)) return true;
            else return false;
        }
        /// <summary>
        /// Maps roof material text to carrier codes. Unlisted values fall to 11, which makes the
        /// translator send the raw text as RoofTypeOther.
        /// </summary>
        private int GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return 7;
                case "Superior Construction w/Poured Concrete":
                    return 2;
                case "Wood Shingle":
                    return 8;
                case "Composite Shingle":
                    return 7;
                case "Architectural Shingles":
                    return 6;
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return 9;
                case "Tile-Concrete":
                    return 10;
                case "Metal":
                    return 3;
                case "Tar and Gravel":
                    return 11;
                case "Poured Concrete":
                    return 2;
                case "Rolled Roofing":
                    return 5;
                case "Rubber":
                case "Other":
                default:
                    return 11;
            };
        }

        /// <summary>
        /// Buckets the number of units: 1–2 gives 1, 3–4 gives 3, 5–8 gives 5, "9+" gives 9, and
        /// any other value gives 1.
        /// </summary>
        private int GetUnitsInFireWall(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "2":
                    return 1;
                case "3":
                case "4":
                    return 3;
                case "5":
                case "6":
                case "7":
                case "8":
                    return 5;
                case "9+":
                    return 9;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Rounds the screen enclosure amount up to a carrier tier of 10,000, 25,000 or 50,000.
        /// Unlisted amounts give 0.
        /// </summary>
        private int GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000":
                case "$10,000":
                    return 10000;
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return 25000;
                case "$30,000":
                case "$40,000":
                case "$50,000":
                    return 50000;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 10 and 25 percent both give 25. 50 percent gives 50 for HO3 but 25 for DP, so DP must be
        /// set first.
        /// </summary>
        private int GetIncreasedOrdinanceLawLimit(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                case "25%":
                    return 25;
                case "50%":
                    if (DP) return 25;
                    return 50;
                default:
                    return 25;
            }
        }

        /// <summary>
        /// There is no zero option: "$0" and unknown answers give 10,000.
        /// </summary>
        private int GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$10,000":
                    return 10000;
                case "$25,000":
                    return 25000;
                case "$50,000":
                    return 50000;
                default:
                    return 10000;
            }
        }

        /// <summary>
        /// Unknown answers give 1,000. Every result has at least three digits, so the deductible
        /// check treats them as dollar amounts.
        /// </summary>
        private int GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return 500;
                case "$1,000":
                    return 1000;
                case "$2,500":
                    return 2500;
                case "$5,000":
                    return 5000;
                default:
                    return 1000;
            }
        }

        /// <summary>
        /// Dollar answers give 500, or the 2 percent code when Coverage A is above 250,000.
        /// Percentage answers give their code, with 1 percent raised to 2. For example, "$1,000" on
        /// 300,000 gives 2. "Excluded" gives 0.
        /// </summary>
        private int GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return 0;
                case "$500":
                case "$1,000":
                    if (coverageA > 250000) return 2;
                    return 500;
                //2% is the minimum allowed for all wind/hurricane policies regardless of value.
                case "1%":
                case "2%":
                    return 2;
                case "3%":
                    return 3;
                case "5%":
                    return 5;
                case "10%":
                    return 10;
                default:
                    return 2;
            }
        }
        /// <summary>
        /// Follows the same thresholds as GetHurricaneDeductible but returns named options as
        /// strings. HO3 gets an empty string and "Excluded" gets "NA".
        /// </summary>
        private string GetAllOtherWindHailDeductible(string Submitted)
        {
            if (HO3) return "";
            switch (Submitted)
            {
                case "Excluded":
                    return "NA";
                case "$500":
                case "$1,000":
                    if (coverageA > 250000) return "AllOtherWindHail2Pct";
                    return "AllOtherWindHail500";
                //2% is the minimum allowed for all wind/hurricane policies regardless of value.
                case "1%":
                case "2%":
                    return "AllOtherWindHail2Pct";
                case "3%":
                    return "AllOtherWindHail3Pct";
                case "5%":
                    return "AllOtherWindHail5Pct";
                case "10%":
                    return "AllOtherWindHail10Pct";
                default:
                    return "AllOtherWindHail2Pct";
            }
        }
        /// <summary>
        /// HO3 medical payments. "$0" and amounts up to 2,000 give 2,000; 2,500–5,000 give 5,000.
        /// </summary>
        private int GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                case "$2,000":
                    return 2000;
                case "$2,500":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return 5000;
                default:
                    return 2000;
            };
        }
        /// <summary>
        /// Coverage M is forced to 0 whenever Coverage L is 0, with a message if something else was
        /// asked. It must run after GetCoverageL.
        /// </summary>
        private int GetCoverageM(string Submitted)
        {
            if (coverageL == 0)
            {
                if (Submitted != "$0")
                {
                    pqMessages += "When Coverage L is excluded, Coverage M must be excluded too.\r\n";
                }
                return 0;
            }
            switch (Submitted)
            {
                case "$0":
                    return 0;
                case "$1,000":
                case "$2,000":
                    return 2000;
                case "$2,500":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return 5000;
                default:
                    return 2000;
            };
        }
        /// <summary>
        /// HO3 liability cannot be excluded: "$0" gives 100,000, and 200,000 or more gives 300,000.
        /// </summary>
        private int GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return 100000;
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return 300000;
                default:
                    return 100000;
            };
        }
        /// <summary>
        /// Unlike Coverage E, DP liability keeps "$0" as 0, which in turn zeroes Coverage M.
        /// </summary>
        private int GetCoverageL(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return 0;
                case "$100,000":
                    return 100000;
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return 300000;
                default:
                    return 100000;
            };
        }
        /// <summary>
        /// Returns the Coverage C percentage. Tenant-occupied risks always get 0 and lose
        /// replacement cost. Otherwise replacement cost raises the low tier from 10 to 25, and
        /// excluding C turns replacement cost off.
        /// </summary>
        private int GetCoverageC(string Submitted)
        {
            if (occupiedBy == 2)
            {
                if(optionalPersonalPropertyReplacementCost)
                {
                    optionalPersonalPropertyReplacementCost = false;
                    pqMessages += "Per carrier, Personal Property Replacement Cost and Coverage C is excluded for Tenant occupied risks.\r\n";
                }

                else if (Submitted != "0% - Excluded")
                {
                    pqMessages +=  "Per carrier, coverage C is excluded for Tenant occupied risks.\r\n";
                }
                return 0;
            }
            switch (Submitted)
            {
                case "0% - Excluded":
                    if (optionalPersonalPropertyReplacementCost)
                    {
                        pqMessages += "Personal Property Replacement cost must be excluded when Coverage C is excluded.\r\n";
                        optionalPersonalPropertyReplacementCost = false;
                    }
                    return 0;
                case "10":
                case "20%":

                    if (optionalPersonalPropertyReplacementCost) return 25;
                    return 10;
                case "25%":
                    return 25;
                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    return 50;
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return 75;
                default:
                    return 50;

            };
        }
        /// <summary>
        /// Snaps to the carrier's B percentages of 0, 2, 5, 10 and 20. Unknown answers give 2.
        /// </summary>
        private int GetCoverageB(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return 0;
                case "1%":
                case "2%":
                    return 2;
                case "5%":
                    return 5;
                case "10%":
                    return 10;
                case "15%":
                case "20%":
                    return 20;
                default:
                    return 2;
            };
        }
        /// <summary>
        /// Any answer other than "Yes" gives 2.
        /// </summary>
        private int GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return 1;
                case "No":
                default:
                    return 2;
            }
        }
        /// <summary>
        /// Unknown and unlisted answers give the lowest code, 51.
        /// </summary>
        private int GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return 51;
                case "Basic":
                    return 52;
                case "Hurricane Protection":
                    return 53;
                default:
                    return 51;
            }
        }
        /// <summary>
        /// A gable roof with a hip percentage of 80 or more is sent as hip (51), with a message;
        /// for example, "85%" qualifies. Flat and unknown shapes give 53.
        /// </summary>
        private int GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    var HipPercentage = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.RoofHipPercent));
                    if (HipPercentage >= 80)
                    {
                        pqMessages += $"Quote includes Hip Roof Credit. Hip Roof Percent is {ho.RoofHipPercent}." + Environment.NewLine;
                        return 51;
                    }

                    return 53;
                case "Hip":
                    return 51;
                case "Flat":
                default:
                    return 53;
            }
        }
        /// <summary>
        /// Unknown and toe-nail connections share 54, and "Structural" gives 99.
        /// </summary>
        private int GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return 54;
                case "Toe Nails":
                    return 54;
                case "Clips":
                    return 51;
                case "Single Wraps":
                    return 53;
                case "Double Wraps":
                    return 52;
                case "Structural":
                    return 99;
                default:
                    return 54;
            }
        }
        /// <summary>
        /// Reinforced concrete decks return 99 and also set roofDecking to 53, overriding the 51
        /// the translator set just before this call.
        /// </summary>
        private int GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Level A":
                    return 51;
                case "Level B":
                    return 52;
                case "Level C":
                    return 53;
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    roofDecking = 53;
                    return 99;
                default:
                    return 51;
            }
        }
        /// <summary>
        /// Unknown coverings are sent as non-FBC (52).
        /// </summary>
        private int GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return 52;
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return 51;
                case "Reinf Concrete Roof Deck":
                    return 99;
                default:
                    return 52;
            }
        }

        /// <summary>
        /// None, partial and full sprinklers give 1–3; unknown gives 1.
        /// </summary>
        private int GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return 1;
                case "Partial":
                    return 2;
                case "Full":
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Mixed walls are resolved by mapping the frame material field (50/50 and 67/33) or the
        /// masonry material field (75/25) with this same table. Unknown answers give 2.
        /// </summary>
        private int GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return 2;
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return 1;
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return 3;
                case "Logs":
                case "Asbestos":
                    return 1;
                case "Superior":
                    return 2;
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return 2;
            }
        }
        /// <summary>
        /// A blank answer gives 1, and four to nine families all give 4.
        /// </summary>
        private int GetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return 1;
                case "2":
                    return 2;
                case "3":
                    return 3;
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return 4;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Keeps the two largest flooring percentages in the order the types are checked, then
        /// forces them to add to 100. For example, carpet 30, hardwood 50 and tile 20 give hardwood
        /// 70 and carpet 30. With no flooring at all, the result is carpet 30 and tile 70.
        /// </summary>
        private void SetFlooring()
        {
            //Options for flooring: CRP - Carpet, HW - Hardwood, TIL - Tile, VL - Vinyl, MBL - Marble, LAM - Laminate, TZ - Terrazzo
            //Per the 90 page manual when there are only two flooring types and 1 is 100% and the other is zero, its best to use the same flooring type
            //for both otherwise it can create 0% or less than 100% this doesnt happen with 3 types where one is used 100%.
            if (CF.ConvertStringToInteger(ho.Carpet) > 0)
            {
                floor1Percent = CF.ConvertStringToInteger(ho.Carpet);
                floor1 = "CPT";
            }
            int tempPercent = CF.ConvertStringToInteger(ho.Hardwood);
            if (tempPercent > 0)
            {
                // When hardwood is checked, floor2 is still empty, so a hardwood share not larger
                // than carpet always becomes the second floor.
                if (tempPercent > floor1Percent)
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = CF.ConvertStringToInteger(ho.Hardwood);
                    floor1 = "HW";
                }
                else
                {
                    floor2Percent = CF.ConvertStringToInteger(ho.Hardwood);
                    floor2 = "HW";
                }
            }
            tempPercent = CF.ConvertStringToInteger(ho.Tile);
            if (tempPercent > 0)
            {
                // From tile onward a new type takes floor1 when larger than it, pushing the old
                // floor1 down, or replaces floor2 when larger than it. A value equal to either is
                // ignored, so the earlier type wins ties.
                if (tempPercent > floor1Percent)
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = CF.ConvertStringToInteger(ho.Tile);
                    floor1 = "TIL";
                }
                else if (tempPercent > floor2Percent)
                {
                    floor2Percent = CF.ConvertStringToInteger(ho.Tile);
                    floor2 = "TIL";
                }
            }
            tempPercent = CF.ConvertStringToInteger(ho.Vinyl);
            if (tempPercent > 0)
            {
                if (tempPercent > floor1Percent)
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = CF.ConvertStringToInteger(ho.Vinyl);
                    floor1 = "VL";
                }
                else if (tempPercent > floor2Percent)
                {
                    floor2Percent = CF.ConvertStringToInteger(ho.Vinyl);
                    floor2 = "VL";
                }
            }
            tempPercent = CF.ConvertStringToInteger(ho.Marble);
            if (tempPercent > 0)
            {
                if (tempPercent > floor1Percent)
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = CF.ConvertStringToInteger(ho.Marble);
                    floor1 = "MBL";
                }
                else if (tempPercent > floor2Percent)
                {
                    floor2Percent = CF.ConvertStringToInteger(ho.Marble);
                    floor2 = "MBL";
                }
            }
            tempPercent = CF.ConvertStringToInteger(ho.Laminate);
            if (tempPercent > 0)
            {
                if (tempPercent > floor1Percent)
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = CF.ConvertStringToInteger(ho.Laminate);
                    floor1 = "LAM";
                }
                else if (tempPercent > floor2Percent)
                {
                    floor2Percent = CF.ConvertStringToInteger(ho.Laminate);
                    floor2 = "LAM";
                }
            }
            tempPercent = CF.ConvertStringToInteger(ho.Terrazzo);
            if (tempPercent > 0)
            {
                if (tempPercent > floor1Percent)
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = CF.ConvertStringToInteger(ho.Terrazzo);
                    floor1 = "TZ";
                }
                else if (tempPercent > floor2Percent)
                {
                    floor2Percent = CF.ConvertStringToInteger(ho.Terrazzo);
                    floor2 = "TZ";
                }
            }
            // A single flooring type is sent as 100 percent.
            if (string.IsNullOrWhiteSpace(floor2) && floor1Percent != 100) floor1Percent = 100;
            // floor2 keeps its share and floor1 takes the rest. For example, carpet 100 and
            // hardwood 100 give hardwood 99 and carpet 1.
            if (floor1Percent + floor2Percent != 100)
            {
                if (floor2Percent == 100) floor2Percent = 99;
                floor1Percent = 100 - floor2Percent;
            }
            // No flooring answers at all gives the fixed carpet and tile split.
            if (string.IsNullOrWhiteSpace(floor1))
            {
                floor1 = "CPT";
                floor2 = "TIL";
                floor1Percent = 30;
                floor2Percent = 70;
            }
        }
        /// <summary>
        /// Economy and Standard both give "S"; unknown answers give "S" as well.
        /// </summary>
        private string GetHomeQualityGrade(string Submitted)
        {
            switch (Submitted)
            {
                case "Economy":
                case "Standard":
                    return "S";
                case "Above Average":
                    return "A";
                case "Custom":
                    return "C";
                case "Premium":
                    return "P";
                default:
                    return "S";
            }
        }
        /// <summary>
        /// Only townhouses, rowhouses and the duplex, triplex and quadplex types get codes other
        /// than 1. The rowhouse labels must match without a space before the parenthesis.
        /// </summary>
        private int GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return 1;
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return 2;
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return 3;
                case "Duplex":
                    return 9;
                case "Triplex":
                    return 10;
                case "Quadplex":
                    return 11;
                case "Condo":
                case "Apartment":
                case "Mobile Home":
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Reads ho.StructureType directly, so condos and apartments are one story whatever was
        /// answered. Bi-level counts as 2, and tri-level and 4 stories count as 3.
        /// </summary>
        private double GetStories(string Submitted)
        {
            //Condo and Apartment must be 1
            if (ho.StructureType == "Condo" || ho.StructureType == "Apartment") return 1;
            switch (Submitted)
            {
                case "1":
                    return 1;
                case "1.5":
                    return 1.5;
                case "2":
                case "Bi-Level":
                    return 2;
                case "2.5":
                    return 2.5;
                case "3":
                case "4":
                case "Tri-Level":
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Seasonal is treated as secondary (2). Rental and unknown answers give 1.
        /// </summary>
        private int GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return 1;
                case "Secondary":
                case "Seasonal":
                    return 2;
                case "Rental":
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Reads usageType, so it must run after GetUsageType. Range answers become single values:
        /// "9 months or more" gives 12, "4 - 8 months" gives 6, "0 - 3 months" gives 3, and unknown
        /// gives 12.
        /// </summary>
        private int GetMonthsOccupied(string Submitted)
        {
            int temp;
            switch (Submitted)
            {
                case "0":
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
                case "11":
                case "12":
                    temp = CF.ConvertStringToInteger(Submitted);
                    break;
                case "9 months or more":
                    temp = 12;
                    break;
                case "4 - 8 months":
                    temp = 6;
                    break;
                case "0 - 3 months":
                    temp = 3;
                    break;
                default:
                    //default to 12 if the data is not submitted with valid data.
                    temp = 12;
                    break;
            }

            // Usage 1 needs 9 to 12 months and usage 2 needs 4 to 8, with a message when forced.
            // For example, "0 - 3 months" on a primary home becomes 12, and 10 months on a
            // seasonal home becomes 6.
            if (usageType == 1 && temp < 9)
            {
                temp = 12;
                pqMessages += "For Primary residence, Months occupied must be greater than 8. Set to 12 for quote.\r\n\r\n";
            }
            else if (usageType == 2 && (temp < 4 || temp > 8))
            {
                temp = 6;
                pqMessages += $"For {ho.UsageType} residence, Months occupied must be between 4 and 8. Set to 6 for quote." + "\r\n";
            }
            //Rental can be any value from 0-12
            return temp;
        }

        /// <summary>
        /// Only "Rental" is tenant occupied (2), which GetCoverageC uses to exclude Coverage C.
        /// </summary>
        private int GetOccupancyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return 1;
                case "Rental":
                    return 2;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Distance codes are 300 for within 1,000 feet and 1,100 beyond; unknown answers give 300.
        /// </summary>
        private int GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return 300;
                case "More than 1000 Feet":
                    return 1100; //in carrier application, "1000+ feet is the highest"
                default:
                    return 300;
            }
        }
        /// <summary>
        /// Only an alarm reporting to a central station counts; a local alarm gives false.
        /// </summary>
        private bool GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return false;
                case "Local Burglar Alarm":
                    return false;
                case "Rep to Central Station":
                    return true;
                default:
                    return false;
            }
        }
       
        /// <summary>
        /// Only a fire alarm reporting to a central station counts; smoke and local alarms give
        /// false.
        /// </summary>
        private bool GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return false;
                case "Smoke Alarm":
                    return false;
                case "Local Fire Alarm":
                    return false;
                case "Rep to Central Station":
                    return true;
                default:
                    return false;

            }
        }

        /// <summary>
        /// Returns the carrier country code and sets countryName as a side effect. countryName is
        /// the upper-cased input with "ST." written as "SAINT", unless a case below overrides it.
        /// For example, "St. Lucia" gives "SAINT LUCIA" and 185.
        /// </summary>
        private int GetCountryCd(string Submitted)
        {
            countryName = Submitted.ToUpper().Replace("ST.", "SAINT");

            switch (Submitted)
            {
                // An empty country gives 230 and leaves countryName empty.
                case "":
                    return 230;
                case "United States":
                    return 230;
                case "Canada":
                    return 45;
                case "Afghanistan":
                    return 10;
                case "Albania":
                    return 11;
                case "Algeria":
                    return 12;
                case "American Samoa":
                    return 13;
                case "Andorra":
                    return 14;
                case "Angola":
                    return 15;
                case "Anguilla":
                    return 16;
                case "Antigua and Barbuda":
                    countryName = "ANTIGUA AND BARBUDA";
                    return 17;
                case "Argentina":
                    return 18;
                case "Armenia":
                    return 19;
                case "Aruba":
                    return 20;
                case "Australia":
                    return 21;
                case "Austria":
                    return 22;
                case "Azerbaijan":
                    return 23;
                case "Bahamas":
                    return 24;
                case "Bahrain":
                    return 25;
                case "Bangladesh":
                    return 26;
                case "Barbados":
                    return 27;
                case "Belarus":
                    return 28;
                case "Belgium":
                    return 20;
                case "Belize":
                    return 30;
                case "Benin":
                    return 31;
                case "Bermuda":
                    return 32;
                case "Bhutan":
                    return 33;
                case "Bolivia":
                    return 34;
                case "Bosnia and Herzegovina":
                    countryName = "BOSNIA-HERZEGOVINA";
                    return 35;
                case "Botswana":
                    return 36;
                case "Bouvet Island (Bouvetoya)":
                    countryName = "BOUVET ISLAND";
                    return 37;
                case "Brazil":
                    return 38;
                case "British Virgin Islands":
                    countryName = "VIRGIN ISLANDS";
                    return 236;
                case "Brunei":
                    return 39;
                case "Bulgaria":
                    return 40;
                case "Burkina Faso":
                    return 41;
                case "Burundi":
                    return 42;
                case "Cambodia":
                    return 43;
                case "Cameroon":
                    return 44;
                case "Cape Verde":
                    return 46;
                case "Cayman Islands":
                    return 47;
                case "Central African Republic":
                    return 48;
                case "Chad":
                    return 49;
                case "Chile":
                    return 50;
                case "China":
                    return 51;
                case "Christmas Island":
                    return 52;
                case "Cocos (Keeling) Islands":
                    return 53;
                case "Colombia":
                    return 54;
                case "Comoros":
                    return 55;
                case "Congo - Brazzaville":
                    countryName = "CONGO, REPUBLIC OF";
                    return 57;
                case "Congo - Kinshasa":
                    countryName = "CONGO, REPUBLIC OF";
                    return 57;
                case "Cook Islands":
                    return 58;
                case "Costa Rica":
                    return 59;
                case "Croatia":
                    return 60;
                case "Cuba":
                    return 61;
                case "Cyprus":
                    return 62;
                case "Czech Republic":
                    return 63;
                case "Denmark":
                    return 64;
                case "Djibouti":
                    return 65;
                case "Dominica":
                    return 66;
                case "Dominican Republic":
                    return 67;
                case "Ecuador":
                    return 68;
                case "Egypt":
                    return 69;
                case "El Salvador":
                    return 70;
                case "Equatorial Guinea":
                    return 71;
                case "Eritrea":
                    return 72;
                case "Estonia":
                    return 73;
                case "Ethiopia":
                    return 74;
                case "Falkland Islands (Malvinas)":
                    countryName = "FALKLAND ISLANDS";
                    return 75;
                case "Faroe Islands":
                    return 76;
                case "Fiji, Republic of the Fiji Islands":
                    countryName = "FIJI";
                    return 77;
                case "Finland":
                    return 78;
                case "France":
                    return 79;
                case "French Guiana":
                    return 80;
                case "French Polynesia":
                    countryName = "POLYNESIA (FRENCH)";
                    return 175;
                case "French Southern Territories":
                    countryName = "POLYNESIA (FRENCH)";
                    return 175;
                case "Gabon":
                    return 81;
                case "Gambia":
                    return 82;
                case "Georgia":
                    return 83;
                case "Germany":
                    return 84;
                case "Ghana":
                    return 85;
                case "Gibraltar":
                    return 86;
                case "Greece":
                    return 87;
                case "Greenland":
                    return 88;
                case "Grenada":
                    return 89;
                case "Guadeloupe":
                    countryName = "GUADELOUPE (FRENCH)";
                    return 90;
                case "Guam":
                    return 91;
                case "Guatemala":
                    return 92;
                case "Guinea":
                    return 93;
                case "Guinea-Bissau":
                    countryName = "GUINEA BISSAU";
                    return 94;
                case "Guyana":
                    return 95;
                case "Haiti":
                    return 96;
                case "Honduras":
                    return 98;
                case "Hong Kong SAR China":
                    countryName = "HONG KONG";
                    return 99;
                case "Hungary":
                    return 100;
                case "Iceland":
                    return 101;
                case "India":
                    return 102;
                case "Indonesia":
                    return 103;
                case "Iran":
                    return 104;
                case "Iraq":
                    return 105;
                case "Ireland":
                    return 106;
                case "Israel":
                    return 107;
                case "Italy":
                    return 108;
                case "Ivory Coast":
                    countryName = "IVORY COAST (COTE D`IVOIRE)";
                    return 109;
                case "Jamaica":
                    return 110;
                case "Japan":
                    return 111;
                case "Jordan":
                    return 112;
                case "Kazakhstan":
                    return 113;
                case "Kenya":
                    return 114;
                case "Kiribati":
                    return 115;
                case "Korea, North":
                    countryName = "NORTH KOREA";
                    return 162;
                case "Korea, South":
                    countryName = "SOUTH KOREA";
                    return 202;
                case "Kuwait":
                    return 116;
                case "Kyrgyz Republic":
                    countryName = "KYRGYZSTAN";
                    return 117;
                case "Laos":
                    return 118;
                case "Latvia":
                    return 119;
                case "Lebanon":
                    return 120;
                case "Lesotho":
                    return 121;
                case "Liberia":
                    return 122;
                case "Libya":
                    return 123;
                case "Liechtenstein":
                    return 124;
                case "Lithuania":
                    return 125;
                case "Luxembourg":
                    return 126;
                case "Macau SAR China":
                    countryName = "MACAU";
                    return 127;
                case "Macedonia":
                    return 128;
                case "Madagascar":
                    return 129;
                case "Malawi":
                    return 130;
                case "Malaysia":
                    return 131;
                case "Maldives":
                    return 132;
                case "Mali":
                    return 133;
                case "Malta":
                    return 134;
                case "Marshall Islands":
                    return 135;
                case "Martinique":
                    countryName = "MARTINIQUE (FRENCH)";
                    return 136;
                case "Mauritania":
                    return 137;
                case "Mauritius":
                    return 138;
                case "Mayotte":
                    return 139;
                case "Mexico":
                    return 140;
                case "Micronesia, Federated States of":
                    countryName = "MICRONESIA";
                    return 141;
                case "Moldova":
                    return 142;
                case "Monaco":
                    return 143;
                case "Mongolia":
                    return 144;
                case "Montenegro":
                    return 145;
                case "Montserrat":
                    return 146;
                case "Morocco":
                    return 147;
                case "Mozambique":
                    return 148;
                case "Myanmar [Burma]":
                    countryName = "MYANMAR";
                    return 149;
                case "Namibia":
                    return 150;
                case "Nauru":
                    return 151;
                case "Nepal":
                    return 152;
                case "Netherlands":
                    return 153;
                case "Netherlands Antilles":
                    return 154;
                case "New Caledonia":
                    countryName = "NEW CALEDONIA (FRENCH)";
                    return 155;
                case "New Zealand":
                    return 156;
                case "Nicaragua":
                    return 157;
                case "Niger":
                    return 158;
                case "Nigeria":
                    return 159;
                case "Niue":
                    return 160;
                case "Norfolk Island":
                    return 161;
                case "Northern Mariana Islands":
                    return 163;
                case "Norway":
                    return 164;
                case "Oman":
                    return 165;
                case "Pakistan":
                    return 166;
                case "Palau":
                    return 167;
                case "Panama":
                    return 168;
                case "Papua New Guinea":
                    return 169;
                case "Paraguay":
                    return 170;
                case "Peru":
                    return 171;
                case "Philippines":
                    return 172;
                case "Pitcairn Island":
                    return 173;
                case "Poland":
                    return 174;
                case "Portugal":
                    return 176;
                case "Puerto Rico":
                    return 177;
                case "Qatar":
                    return 178;
                case "Reunion":
                    return 179;
                case "Romania":
                    return 180;
                case "Russia":
                    return 181;
                case "Rwanda":
                    return 182;
                case "Samoa":
                    return 188;
                case "San Marino":
                    return 189;
                case "Sao Tome and Principe":
                    return 190;
                case "Saudi Arabia":
                    return 191;
                case "Senegal":
                    return 192;
                case "Serbia":
                    return 193;
                case "Seychelles":
                    return 194;
                case "Sierra Leone":
                    return 195;
                case "Singapore":
                    return 196;
                case "Slovakia":
                    return 197;
                case "Slovenia":
                    return 198;
                case "Solomon Islands":
                    return 199;
                case "Somalia":
                    return 200;
                case "South Africa":
                    return 201;
                case "South Georgia and the South Sandwich Islands":
                    countryName = "GEORGIA";
                    return 83;
                case "Spain":
                    return 203;
                case "Sri Lanka":
                    return 204;
                case "St. Helena":
                    return 183;
                case "St. Kitts and Nevis":
                    return 184;
                case "St. Lucia":
                    return 185;
                case "St. Pierre and Miquelon":
                    return 186;
                case "St. Vincent and the Grenadines":
                    return 187;
                case "Sudan":
                    return 205;
                case "Suriname":
                    return 206;
                case "Svalbard and Jan Mayen Islands":
                    return 207;
                case "Swaziland":
                    return 208;
                case "Sweden":
                    return 209;
                case "Switzerland":
                    return 210;
                case "Syria":
                    return 211;
                case "Taiwan":
                    return 212;
                case "Tajikistan":
                    return 213;
                case "Tanzania":
                    return 214;
                case "Thailand":
                    return 215;
                case "Timor-Leste":
                    countryName = "TIMOR-LESTE (EAST TIMOR)";
                    return 216;
                case "Togo":
                    return 217;
                case "Tokelau (Tokelau Islands)":
                    countryName = "TOKELAU";
                    return 218;
                case "Tonga":
                    return 219;
                case "Trinidad and Tobago":
                    return 220;
                case "Tunisia":
                    return 221;
                case "Turkey":
                    return 222;
                case "Turkmenistan":
                    return 223;
                case "Turks and Caicos Islands":
                    return 224;
                case "Tuvalu":
                    return 225;
                case "U.S. Minor Outlying Islands":
                    countryName = "UNITED STATES";
                    return 230;
                case "U.S. Virgin Islands":
                    countryName = "VIRGIN ISLANDS";
                    return 236;
                case "Uganda":
                    return 226;
                case "Ukraine":
                    return 227;
                case "United Arab Emirates":
                    return 228;
                case "United Kingdom":
                    return 229;
                case "Uruguay":
                    return 231;
                case "Uzbekistan":
                    return 232;
                case "Vanuatu":
                    return 233;
                case "Venezuela":
                    return 234;
                case "Vietnam":
                    return 235;
                case "Wallis and Futuna Islands":
                    return 237;
                case "Yemen":
                    return 238;
                case "Zambia":
                    return 239;
                case "Zimbabwe":
                    return 240;
                // Unlisted countries, and the territories named here, are sent as the United
                // States with code 230.
                case "Antarctica":
                case "British Indian Ocean Territory (Chagos Archipelago)":
                case "Heard and McDonald Islands":
                case "Palestinian Interim Self-Government Authority":
                case "Saint Barthelemy":
                case "Saint Martin":
                case "Western Sahara":
                case "Vatican City":
                default:
                    countryName = "UNITED STATES";
                    return 230;
            }
        }

        /// <summary>
        /// Solar coverage is never requested; the value is always 0.
        /// </summary>
        private int GetSolarPanelCoverage()
        {
            return 0;
        }

        /// <summary>
        /// Compares the year against both bounds through CF.GetYearsDifferenceBetweenYears,
        /// inclusive by default. An empty year always returns false.
        /// </summary>
        private bool IsYearBetweenRange(string year, string minYear, string maxYear, bool includeLimits = true)
        {
            if (!string.IsNullOrEmpty(year))
            {
                if (includeLimits)
                {
                    if (CF.GetYearsDifferenceBetweenYears(year, minYear) >= 0 && CF.GetYearsDifferenceBetweenYears(year, maxYear) <= 0)
                        return true;
                }
                else
                {
                    if (CF.GetYearsDifferenceBetweenYears(year, minYear) > 0 && CF.GetYearsDifferenceBetweenYears(year, maxYear) < 0)
                        return true;
                }
            }

            return false;
        }
        #endregion

        #region Locations
        /// <summary>
        /// True only for these exact county spellings, compared case-sensitively.
        /// </summary>
        bool triCounty => (ho.County == "Palm Beach" || ho.County == "Miami-dade" || ho.County == "Broward");
        #endregion Locations
    }
}
