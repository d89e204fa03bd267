/*
 * Builds a homeowners quote request for one of the three companies in the Company enum, posts it
 * as XML and turns the reply into quote records. CarrierSpecificTranslator converts client and
 * property data into carrier codes held in many private string fields. CreateRequestObject and its
 * Create* helpers read those fields, so the translator has to run before a request is built.
 * PerformWebService drives one submit-and-parse cycle. It calls itself again for a single requote
 * when ParseForCarrierResults raises the requote flag, and for extra package quotes when several
 * packages are allowed.
 */
using CyviRix.EllaNia;
using System;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RestSharp;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter on top of ServicePropertyCarrier. The company passed to the constructor
    /// selects the carrier name and carrier id, the company number sent as MCO, and which stored
    /// policy id on the lead is read and written.
    /// </summary>
    public class Service_EdisonFlPenOvation_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Every switch on this value in the class falls back to Edison behavior in its default
        /// branch.
        /// </summary>
        public enum Company { Edison, FloridaPen, Ovation }
        /// <summary>
        /// keepPolicyId tells the requote in PerformWebService not to clear the stored policy id,
        /// and only the effective-date status sets it. HO3, HO4, HO6 and DP3 are set by GetFormType
        /// and read by many later mappings, so GetFormType must run before those mappings.
        /// </summary>
        private bool keepPolicyId, HO3, HO4, HO6, DP3;
        /// <summary>
        /// Values prepared by CarrierSpecificTranslator and read by the XML builders. Most hold the
        /// short letter or number codes returned by the Get* mapping methods rather than the lead's
        /// display text.
        /// </summary>
        private string roofACV, limitedTheft, effectiveDate, expDate, ReplacementCost, hurricaneDeductible, coverageF, coverageE, coverageA, coverageB, coverageC, aopDeductible, formType, entityType,
                       floor, construction, stories, roofShape, roofMaterial, roofYear, roofUpdated, numberOfUnits, structureType, occupancy, usage, rentalFrequency, dp3Quote, roofCover, roofDeckAttachment,
                       roofWallConnection, openingProtection, swr, pool, unitsInFirewall, fireAlarm, burglarAlarm, fireHydrant, fireStation, sprinklers, foundation, birthDate, screenCoverage,
                       fungusMold, covBPct, status, pid, theQuote, quoteText, county, policyEffectiveDate, homePhone, address, address2, specialCoverageA, fullName, cellPhone, emailAddress, priorCarrier,
                       priorPolicy, priorExpDate, priorCarrierStatus, homeRented, claimCd, claimDt, sinkholeClaim, sinkholeDate, gatedCommunity, trampoline, animal, families, plumbing,
                       covCPct, package, packageDef, waterbackup, identityTheft, sinkhole, lawOrdinance, rental, haveWindMitForm, purchaseDate, policyId, companyNum, screenEnclosure,
                       sinkholeAmount, clientSuffix, limitedWaterDamage;
        /// <summary>
        /// floors is the parsed story count used by the roof rating rules, and claimCount numbers
        /// the losses written by CreateClaimDetails. covAInt is the whole-dollar Coverage A that
        /// the Coverage B and C percentage mappings multiply.
        /// </summary>
        private int floors, claimCount, covAInt;
        /// <summary>
        /// Stays 0 when the lead's year built is not numeric, which sends the wind mitigation logic
        /// down its pre-2002 branch.
        /// </summary>
        private short yearBuilt;
        /// <summary>
        /// Units in the building as an integer. It is compared with floors to pick roof deck and
        /// roof-to-wall codes for buildings of four or more floors.
        /// </summary>
        private int unitsInBuildingInt;
        /// <summary>
        /// Control flags for PerformWebService. onePackageOnly comes from carrier defaults and is
        /// then set by the translator, and riskEligible records whether the last response produced
        /// a premium. requote is raised by the parser to ask for one more attempt. requoted and
        /// requotedOnePackageOnly stop each retry path from running more than once.
        /// </summary>
        private bool onePackageOnly, requotedOnePackageOnly, riskEligible, requote, requoted;
        /// <summary>
        /// The last claim on the lead whose detail is Sinkhole, read only by CreateSinkholeClaim
        /// when sinkholeClaim is Y.
        /// </summary>
        private Claim sinkholeClaims;
        /// <summary>
        /// The production endpoint, returned by GetSubmitURL unless the test conditions there hold.
        /// </summary>
        private const string productionURL = "https://xmlrelay.quantifiedinsurancesolutions.com/FPMRelayServerProd.aspx";
        private const string testURL = "https://xmlrelay.quantifiedinsurancesolutions.com/FPMRelayServerTest.aspx";
        /// <summary>
        /// Overwritten by the constructor argument before any other member uses it.
        /// </summary>
        private Company company = Company.Edison;
        /// <summary>
        /// Snapshot of addDesc taken before the package prefix is added, so each extra package
        /// quote can rebuild its description from it.
        /// </summary>
        private string addDescNoPackage;

        /// <summary>
        /// Breed names are matched exactly and case-sensitively against each '*'-separated entry of
        /// the lead's dog breeds; any hit turns animal liability off.
        /// </summary>
        internal static List<string> DogLiabilityList = new List<string>() { "Akita", "Alaskan Malamute", "American Staffordshire Terrier", "Bullmastiff", "Chow Chow", "Doberman Pinscher",
            "German Shepherd", "Great Dane", "Pit Bull", "Presa Canario", "Rottweiler", "Siberian Husky", "Staffordshire Bull Terrier", "Wolf" };
        /// <summary>
        /// Both derive from company, so they only change through the constructor argument.
        /// </summary>
        public override string CarrierName { get { return GetCarrierName(); } }
        public override Guid Carrier_Id { get { return GetCarrierId(); } }
        public override Guid Endpoint_Id { get { return new Guid("f9aa67b6-f295-4f4f-8c6d-46c5a43fbc45"); } } /* Used to connect to Carrier info in API logs */

        /// <summary>
        /// Returns the test endpoint only when the credential user name is exactly QuoteR_XML and
        /// the agency matches one of the listed QR ids; a null CLI falls to production through the
        /// null-conditional. Each call that picks test appends another Test Environment line to
        /// pqMessages, and this method is called by both PerformWebService and CreateRestClient.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (CLI?.Username == "QuoteR_XML" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR95417000470")))
            {
                pqMessages += "Test Environment\r\n";
                return testURL;
            }
            else return productionURL;
        }

        /// <summary>
        /// Makes CreateRestRequest send the body as application/xml.
        /// </summary>
        public override ServiceFormat GetServiceFormat() { return ServiceFormat.XML; }
        /// <summary>
        /// Order in which PerformWebService requests the extra package quotes; the loop stops at
        /// the first package that comes back ineligible.
        /// </summary>
        private List<string> packageList = new List<string>() { "Plus", "Gold", "Platinum" };
        /// <summary>
        /// Created once per instance, so the first request and any requote or package request from
        /// the same service share one RqUID.
        /// </summary>
        private readonly string rqGuid = Guid.NewGuid().ToString();
        /// <summary>
        /// Non-sinkhole claims from the last 60 months. The translator rebuilds this list, and
        /// CreateClaims and CreateClaimDetails read it.
        /// </summary>
        private List<Claim> claims = new List<Claim>();
        /// <summary>
        /// Stores the company. When the lead uses the replacement cost estimate or has no Coverage
        /// A, RCEValue replaces Coverage A, but only if it contains digits. An empty or non-numeric
        /// RCEValue leaves Coverage A as it was.
        /// </summary>
        public Service_EdisonFlPenOvation_Home(Client C, HO H, Company company , bool HandsFree = false, string RCEValue = "", TreeNodeClass TN=null) : base(C, H, HandsFree, TN)
        {
            this.company = company;
            if ((ho.RCE || string.IsNullOrWhiteSpace(ho.CoverageA)) && !string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(RCEValue)))
                ho.CoverageA = RCEValue;
        }

        /// <summary>
        /// Reads two carrier defaults by name. A missing EdisonPackage leaves package null. A
        /// missing or unparsable EdisonHFPackageOnly leaves onePackageOnly false through TryParse.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "EdisonPackage")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "EdisonHFPackageOnly")?.DefaultValue, out onePackageOnly);
        }

        /// <summary>
        /// One cycle builds the XML, logs it with the password masked, submits it, logs and parses
        /// the reply and stores the API log. Afterwards it may call itself once for a requote the
        /// parser asked for, and once per entry of packageList when several packages are allowed.
        /// The guard flags are set before the nested calls, so a nested call cannot start the same
        /// retry path again.
        /// </summary>
        protected override void PerformWebService()
        {
            string token = GetToken();
            string requestObject = CreateRequestObject();
            // The non-greedy pattern with Singleline replaces whatever sits between the Pswd tags,
            // even across line breaks, so the logged body hides the password while the string
            // actually sent keeps it.
            Log.RequestBody = Regex.Replace(requestObject, "<Pswd>.*?</Pswd>", "<Pswd>********</Pswd>", RegexOptions.Singleline);
            string rContent = QRFrontDoorClient.SubmitToEdisonFlPeninsula(requestObject, GetSubmitURL());
            Log.RequestSent = DateTime.UtcNow;
            LogResponseFile(rContent);
            // When valid is false the reply is still logged but not parsed, so this cycle creates
            // no quote.
            if (valid) ParseForCarrierResults(rContent);
            QRFrontDoorClient.AddApiLog(Log);
            // The parser sets requote for an expired or unknown quote id, for a rejected effective
            // date, or for coverage unavailable without contents replacement cost. Setting
            // requoted first limits this to a single extra attempt.
            if (requote && !requoted)
            {
                requoted = true;
                // Unless only the date was rejected, the policy id is cleared here and on the lead
                // for the matching company. The next request then goes out with an empty
                // PolicyNumber.
                if (!keepPolicyId)
                {
                    policyId = "";
                    switch (company)
                    {
                        case Company.Edison:
                            ho.EdisonPolicyId = "";
                            break;
                        case Company.FloridaPen:
                            ho.FlPenWSPolicyId = "";
                            break;
                        case Company.Ovation:
                            ho.OvationPolicyId = "";
                            break;
                        default:
                            ho.EdisonPolicyId = "";
                            break;
                    }
                }
                // The nested call rebuilds the request from the current fields, so a
                // ReplacementCost change made by the parser is carried into it.
                PerformWebService();
            }
            // Extra package quotes run only when more than one package is allowed, the last
            // response gave a premium, and this path has not started yet. Each pass swaps in the
            // next package code and resubmits, and an ineligible result stops the rest. For
            // example, with Plus eligible and Gold ineligible, Platinum is never requested.
            if (!onePackageOnly && riskEligible && !requotedOnePackageOnly)
            {
                requotedOnePackageOnly = true;
                for (int i = 0; i < packageList.Count; i++)
                {
                    // Appends the package note to the current addDesc, followed by the description
                    // saved before any package prefix.
                    addDesc = addDesc + " Quote includes " + packageList[i] + " Package.  " + addDescNoPackage;
                    package = GetPackage(packageList[i]);
                    PerformWebService();
                    if (!riskEligible)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Converts the lead into the values the builders read and decides eligibility. When stored
        /// underwriting violations exist it writes a zero quote and returns false; otherwise it
        /// fills the request fields and returns true. Several helpers it calls also write display
        /// values into PQ and notes into pqMessages or addDesc as a side effect.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            pqMessages += "Carrier will apply automatic wind mitigation credits on some leads and they may not match what was entered in BelmeRo." + Environment.NewLine + Environment.NewLine;
            addDesc += "Per carrier, All VIP Carrier quotes are quoted with Credit Score of Excellent. Final premium may change.";

            // Reset here because CreateClaimDetails increments it for every claim it enumerates.
            claimCount = 0;
            // Violations are fetched per agency, lead and this company's carrier id, so each
            // company in the enum is checked on its own.
            List<string> violations = QRFrontDoorClient.GetUGViolationsForLeadAndCarrier(QRGlobals.agency.Agency_Id.ToString(), client.Id, this.Carrier_Id.ToString());
            if (violations.Count > 0)
            {
                Logging.writeLog("Risk does not meet underwriting guidelines.", LogFileName);
                string allViolations = string.Join(Environment.NewLine, violations);
                Logging.writeLog("List of Violations:" + Environment.NewLine + allViolations, LogFileName);
                string quoteText = "Risk does not meet underwriting guidelines. See Messages for full list of underwriting violations";
                // A single violation goes straight into the quote text; with more, the quote
                // points to the messages and the full list goes to the log file.
                if (violations.Count == 1)
                    quoteText = "Risk does not meet underwriting guidelines. " + allViolations;
                CreateZeroQuote(quoteText);
                result = "Risk Ineligible";
                valid = false;
                return false;
            }
            else
            {
                clientSuffix = GetSuffix(client.NameSuffix);
                if (ho.FoundationType == "Piers (elevated)") addDesc += "  Underwriting approval needed for foundation type of Piers";
                //Package Hard coded per carrier
                onePackageOnly = true;
                pqMessages += "Per carrier request, only a single package will be quoted." + Environment.NewLine;
                pqMessages += "Premium impact for each package with Basic as the base premium:" + Environment.NewLine +
                    "Premium Plus - Add $30, Premium Gold - Add $50, Platimum - Add $155" + Environment.NewLine + Environment.NewLine;
                // packageDef is non-blank from here on, because of this default and the reset in
                // the else branch.
                if (string.IsNullOrWhiteSpace(packageDef)) packageDef = "Basic";

                if (onePackageOnly)
                {
                    package = GetPackage(packageDef);
                }
                else
                {
                    package = "BASIC";
                    packageDef = "Basic";
                }
                // Loads the policy id returned on an earlier run for this company, so a repeat
                // quote sends that number. companyNum is sent as MCO in the Authenticate block.
                switch (company)
                {
                    case Company.Edison:
                        policyId = ho.EdisonPolicyId;
                        companyNum = "03";
                        break;
                    case Company.FloridaPen:
                        policyId = ho.FlPenWSPolicyId;
                        companyNum = "01";
                        break;
                    case Company.Ovation:
                        policyId = ho.OvationPolicyId;
                        companyNum = "04";
                        break;
                    default:
                        policyId = ho.EdisonPolicyId;
                        companyNum = "03";
                        break;
                }
                // Must run before the later mappings because it sets the form flag they read;
                // unrecognized form text is treated as HO3.
                formType = GetFormType(ho.FormType);
                entityType = GetEntityType(client.EntityType);
                if (string.IsNullOrWhiteSpace(client.NameMiddle))
                    fullName = client.NameFirst + " " + client.NameLast;
                else
                    fullName = client.NameFirst + " " + client.NameMiddle + " " + client.NameLast;
                // A phone is accepted only with at least ten digits, and the alternate number is
                // tried when the main one fails that test. homePhone keeps its previous value when
                // neither qualifies.
                if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && !(CF.GetNumbersOnly(client.PhoneNumber).Length < 10))
                    homePhone = CF.FormatPhoneNumber(client.PhoneNumber);
                else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && !(CF.GetNumbersOnly(client.PhoneNumberAlt).Length < 10))
                    homePhone = CF.FormatPhoneNumber(client.PhoneNumberAlt);
                try
                {
                    // A formatted number longer than 13 characters is rebuilt from its first ten
                    // digits; any error while doing so leaves the value as it was.
                    if (homePhone?.Length > 13) homePhone = CF.FormatPhoneNumber(CF.GetNumbersOnly(homePhone).Substring(0, 10));
                }
                catch { }
                // The cell number follows the same ten-digit rule and trimming as the home phone,
                // without a fallback number.
                if (!string.IsNullOrWhiteSpace(client.PhoneCell) && !(CF.GetNumbersOnly(client.PhoneCell).Length < 10)) cellPhone = CF.FormatPhoneNumber(client.PhoneCell);
                try
                {
                    if (cellPhone?.Length > 13) cellPhone = CF.FormatPhoneNumber(CF.GetNumbersOnly(cellPhone).Substring(0, 10));
                }
                catch { }
                emailAddress = CF.GetValidEMail(client.EmailAddress);
                if (!string.IsNullOrWhiteSpace(emailAddress)) pqMessages += "E-mail Address not included on VIP quote. Carrier automatically checks that it is OK to e-mail customer." + Environment.NewLine;
                // Dates are turned into year-first order with slashes, the form used throughout
                // the request.
                birthDate = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth).Replace("-", "/");
                policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
                // An effective date whose day difference from today exceeds 35 is replaced by
                // today plus 35 days. The expiration is one year after the possibly adjusted date.
                if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 35)
                    policyEffectiveDate = DateTime.Now.AddDays(35).ToString("MM/dd/yyyy");
                effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate).Replace("-", "/");
                expDate = CF.ConvertDateFromMiddleEndianToBigEndian(CF.AddYearFromDate(policyEffectiveDate, 1)).Replace("-", "/");
                priorCarrierStatus = "";
                priorCarrier = "";
                // Prior insurance has three cases. A new purchase is P. No current policy, or an
                // expiration whose day difference from today is below -30, is N. Anything else is
                // Y with a mapped carrier name.
                if (ho.NewPurchase == "Yes")
                {
                    priorCarrier = "New Purchase";
                    priorPolicy = "P";
                    if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                    {
                        purchaseDate = ho.PurchaseDate;
                        // A purchase date later than the effective date is pulled back to the
                        // effective date, and the user is told.
                        if (CF.GetDaysDifferenceBetweenDates(ho.PurchaseDate, policyEffectiveDate) > 0)
                        {
                            pqMessages += "Purchase date was past the effective date.  Purchase date changed to " + policyEffectiveDate + " for quote." + Environment.NewLine;
                            purchaseDate = policyEffectiveDate;
                        }
                        // A month/day/year slash date is reordered to year/month/day. Text that
                        // does not split into three parts leaves priorExpDate unset on this path.
                        string[] x = purchaseDate.Split('/');
                        if (x.Length == 3)
                        {
                            priorExpDate = x[2] + "/" + x[0] + "/" + x[1];
                        }
                    }
                }
                else if (ho.CurrentlyInsured == "No" || (CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) < -30))
                {
                    priorCarrier = "None";
                    priorPolicy = "N";
                    // Status is C when there is no expiration date. Otherwise it is A for a day
                    // difference of -16 or more and B below that, so -10 gives A and -40 gives B.
                    if (string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                    {
                        priorCarrierStatus = "C";
                    }
                    else
                    {
                        int daysDiff = CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate);
                        if (!(daysDiff < -16))
                            priorCarrierStatus = "A";
                        else
                            priorCarrierStatus = "B";
                    }
                }
                else
                {
                    priorCarrier = GetCurrentCarrior(ho.CurrentCarrier.ToUpper());
                    priorPolicy = "Y";
                }
                // Except for a new purchase, an uninsured or lapsed lead with a known expiration
                // sends that date. Everything else sends the new effective date as the prior
                // expiration.
                if (ho.NewPurchase != "Yes")
                {
                    if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) && priorPolicy == "N")
                        priorExpDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PropertyCurrentPolicyExpDate).Replace("-", "/");
                    else
                        priorExpDate = effectiveDate;
                }
                // Rental usage or a renters form marks the home as rented; the same test sets
                // occupancy to T further down.
                if (ho.UsageType == "Rental" || HO4) homeRented = "Y"; else homeRented = "N";

                address = ho.Address;
                address2 = ho.Address2;

                // Upper-cases the line and splits off an apartment or unit part. With exactly one
                // space-padded APT or UNIT marker, the text before it becomes address and the text
                // after it replaces address2. A line with two markers keeps the '*' characters and
                // stays whole.
                if (!string.IsNullOrWhiteSpace(address))
                {
                    address = address.ToUpper().Replace(" APT ", "*").Replace(" UNIT ", "*");
                    if (address.Contains("*"))
                    {
                        string[] addressSplit = address.Split('*');
                        if (addressSplit.Length == 2)
                        {
                            address = addressSplit[0].Trim();
                            address2 = addressSplit[1].Trim();
                        }
                    }
                }

                // VIP address requirements
                address = address.Replace("#", "")
                    .Replace("&", "")
                    .Replace("%", "")
                    .Replace("+", "")
                    .Replace("@", "");
                // After the listed symbols are removed, the first line is cut to 30 characters;
                // address2 is cleaned of the same symbols but not shortened.
                address = CF.Truncate(address, 30);

                if (!string.IsNullOrWhiteSpace(address2)) address2 = address2.Replace("#", "")
                    .Replace("&", "")
                    .Replace("%", "")
                    .Replace("+", "")
                    .Replace("@", "");

                // Any county containing MIAMI is sent as DADE and any containing SOTO as DESOTO.
                // The same value fills both county elements in CreateLocation.
                county = ho.County.ToUpper();
                if (!string.IsNullOrWhiteSpace(county))
                {
                    if (county.Contains("MIAMI"))
                        county = "DADE";
                    else if (county.Contains("SOTO"))
                        county = "DESOTO";
                }

                structureType = GetStructureType(ho.StructureType);
                // Floor is sent only for unit-type risks, defaulting to 1; other structures send
                // an empty floor.
                if (HO6 || HO4 || ho.StructureType == "Condo" || ho.StructureType == "Apartment")
                {
                    floor = ho.Floor;
                    if (string.IsNullOrWhiteSpace(floor)) floor = "1";
                }
                else
                {
                    floor = "";
                }
                construction = GetConstruction(ho.Construction);
                foundation = GetFoundation(ho.FoundationType);
                // Numeric story text is rounded up to a whole number. Blank text, or text
                // containing Level, becomes 3 when it contains Tri and 2 otherwise. A unit floor
                // above the story count raises stories to that floor, so floor 5 with 3 stories
                // sends 5.
                if (!string.IsNullOrWhiteSpace(ho.Stories) && !ho.Stories.Contains("Level"))
                {
                    stories = CF.RoundUpToNextWholeNumber(ho.Stories);
                }
                else
                {
                    if (ho.Stories.Contains("Tri")) stories = "3"; else stories = "2";
                }
                if (CF.ConvertStringToInteger(floor) > CF.ConvertStringToInteger(stories)) stories = floor;
                roofShape = GetRoofShape(ho.RoofShape);
                roofMaterial = GetRoofMaterial(ho.RoofMaterial);
                // The roof counts as updated only for a full replacement in a year other than the
                // build year. A partial update keeps the build year and adds a note.
                roofUpdated = "N";
                roofYear = ho.YearBuilt;
                if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear) && ho.UpdateRoofYear != "-1" && ho.UpdateRoofYear != ho.YearBuilt)
                {
                    if (ho.UpdateRoofType == "Full")
                    {
                        roofUpdated = "Y";
                        roofYear = ho.UpdateRoofYear;
                    }
                    else
                    {
                        addDesc += "Per Carrier, If Roof was not fully updated it is not considered updated.";
                    }
                }
                // Starts at 1 and keeps that value if parsing the stories text throws.
                floors = 1;
                try
                {
                    floors = CF.ConvertStringToInteger(CF.GetNumbersOnly(stories));
                }
                catch { }
                // Named multi-family structures fix the unit count. Other types take the digits of
                // the entered units and fall back to 1 when there are none.
                if (ho.StructureType == "Single Family") numberOfUnits = "1";
                else if (ho.StructureType == "Duplex") numberOfUnits = "2";
                else if (ho.StructureType == "Triplex") numberOfUnits = "3";
                else if (ho.StructureType == "Quadplex") numberOfUnits = "4";
                else numberOfUnits = CF.GetNumbersOnlyOrReturnEmpty(ho.UnitsInBuilding);
                if (string.IsNullOrWhiteSpace(numberOfUnits)) numberOfUnits = "1";
                unitsInBuildingInt = CF.ConvertStringToInteger(numberOfUnits);
                if (ho.UsageType == "Rental" || HO4) occupancy = "T";
                else if (ho.UsageType == "Vacant") occupancy = "V";
                else occupancy = "O";
                // GetUsageType may add a homestead note to pqMessages while it maps the months.
                usage = GetUsageType(ho.MonthsOwnerOccupied);
                rentalFrequency = GetRentalFrequency(ho.underwriting.RentalTerm, ho.UsageType);
                gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
                fireHydrant = GetFireHydrant(ho.FireHydrant);
                fireStation = GetFireStation(ho.FireStation);
                burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
                fireAlarm = GetFireAlarm(ho.FireAlarm);
                sprinklers = GetSprinklers(ho.Sprinklers);
                if (ho.underwriting.Trampoline) trampoline = "Y";
                else trampoline = "N";
                // Animal liability on DP3 is allowed only for an Individual, or for a Trust that
                // is not rented. After that, any listed breed turns it off. For example, a DP3 for
                // a Corporation gets N with a message, and an HO3 with Akita among its breeds also
                // gets N.
                if (ho.DogLiability)
                {
                    if (DP3)
                    {
                        // DP3 can only be quoted in VIP if entity type is INDIVIDUAL or Trust and usage type is not rented
                        if (client.EntityType == "Individual" || (client.EntityType == "Trust" && ho.UsageType != "Rental"))
                        {
                            animal = "Y";
                        }
                        else
                        {
                            animal = "N";
                            pqMessages += "Animal Liability is not available for DP3 when Entity Type is " + client.EntityType + "\r\n\r\n";
                        }
                    }
                    else
                    {
                        animal = "Y";
                    }
                    if (animal == "Y")
                    {
                        string[] dogBreedsArray = ho.underwriting.DogBreeds.Split('*');
                        for (int i = 0; i < dogBreedsArray.Length; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(dogBreedsArray[i]) && DogLiabilityList.Contains(dogBreedsArray[i]))
                            {
                                animal = "N";
                                pqMessages += "Risk is not eligible for Animal Liability due to the dog breed(s)." + Environment.NewLine;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    animal = "N";
                }
                families = CF.GetNumbersOnly(ho.Families);
                // A zero family count is sent as 1.
                if (families == "0") families = "1";
                plumbing = GetPlumbing(ho.PlumbingType);
                // For HO3 or DP3, structure types containing lowercase house, such as the
                // townhouse and rowhouse choices, send the entered firewall unit count or 1. Every
                // other case sends 1, except HO6, which sends 0. Roof settlement at actual cash
                // value is decided only on this HO3/DP3 path and adds notes when chosen.
                if (HO3 || DP3)
                {
                    if (!string.IsNullOrWhiteSpace(ho.StructureType) && ho.StructureType.Contains("house"))
                    {
                        if (!string.IsNullOrWhiteSpace(ho.UnitsInFirewall))
                            unitsInFirewall = ho.UnitsInFirewall;
                        else
                            unitsInFirewall = "1";
                    }
                    else
                    {
                        unitsInFirewall = "1";
                    }
                    if (ho.RoofLossSettlement == "Actual Cash Value")
                    {
                        roofACV = "Y";
                        addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += "Roof Loss Settlement at Actual Cash Value." + Environment.NewLine + Environment.NewLine;
                    }
                    else roofACV = "N";
                }
                else if (HO6)
                {
                    unitsInFirewall = "0";
                }
                else
                {
                    unitsInFirewall = "1";
                }
                // Renters send Coverage A of 0. Other forms round the entered amount to 100
                // through CF.RoundUp and then raise it to the form's minimum, so an HO3 entry of
                // 110,000 outside the higher-minimum counties goes out as 125000.
                if (HO4)
                {
                    coverageA = "0";
                }
                else
                {
                    coverageA = CF.RoundUp(ho.CoverageA, 100);
                    if (HO3 || DP3) coverageA = GetMinimumCoverageA(coverageA);
                    else if (HO6) coverageA = GetMinimumCoverageAHO6(coverageA);
                }
                PQ.CoverageA = coverageA;
                // Set here, before the Coverage B and C mappings, because those multiply it.
                covAInt = CF.ConvertStringToInteger(coverageA);
                // HO6 sends Y for Coverage B and HO4 sends 0. Other forms use the chosen
                // percentage, or derive one from dollars when the choice is Custom or blank.
                if (HO6)
                {
                    coverageB = "Y";
                    PQ.CoverageB = "0";
                }
                else if (HO4)
                {
                    coverageB = "0";
                    PQ.CoverageB = "0";
                }
                else
                {
                    if (ho.CoverageBPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageBPercent)) covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                    else covBPct = ho.CoverageBPercent;
                    coverageB = GetCoverageBPct(covBPct);
                }
                // HO6 and HO4 send a dollar Coverage C with floors of 30,000 and 20,000, so an HO4
                // entry of 15,000 goes out as 20000. Other forms send a percentage code derived
                // from Coverage A.
                if (HO6 || HO4)
                {
                    coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 100);
                    if (HO6)
                    {
                        coverageC = GetMinimumCoverageC(coverageC, 30000);
                        coverageA = GetMinimumCoverageAHO6(coverageA);
                    }
                    else if (HO4)
                    {
                        coverageC = GetMinimumCoverageC(coverageC, 20000);
                    }
                    PQ.CoverageC = coverageC;
                }
                else
                {
                    if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent)) covCPct = GetCoverageCPercentFromAmount(coverageA, ho.CoverageC);
                    else covCPct = ho.CoverageCPercent;
                    coverageC = GetCoverageCPct(covCPct);
                }
                // Coverage D shown on the quote is 10% of Coverage C for HO6 and 10% of Coverage A
                // otherwise; a Coverage A of 250,000 gives 25000.
                if (HO6) PQ.CoverageD = (CF.ConvertStringToDouble(coverageC) * 0.10).ToString();
                else PQ.CoverageD = (covAInt * 0.10).ToString();
                
                coverageE = GetCoverageE(ho.CoverageE);
                PQ.CoverageE = CF.GetNumbersOnly(coverageE);
                
                coverageF = GetCoverageF(ho.CoverageF);
                PQ.CoverageF = CF.GetNumbersOnly(coverageF);

                // The hurricane deductible is measured against Coverage A for HO3 and DP3 and
                // against Coverage C for HO4 and HO6.
                if (HO3 || DP3) hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageA);
                else hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageC);

                aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                // Contents replacement cost is sent only when chosen and Coverage C is neither
                // excluded nor zero. The parser can switch it on later for a requote.
                if (ho.OptionalPersonalPropertyReplacementCost && ho.CoverageCPercent != "0% - Excluded" && CF.GetNumbersOnly(ho.CoverageC) != "0") ReplacementCost = "Y";
                else ReplacementCost = "N";
                PQ.OptionalPersonalPropertyReplacementCost = (ReplacementCost == "Y");
                // Water backup is a fixed 5000 when chosen; CreateHomeLineBusiness turns it off
                // for the PLAT package.
                if (ho.WaterBackup) waterbackup = "5000"; else waterbackup = "N";
                // Screen coverage applies to HO3 and DP3 only, and for FloridaPen HO3 a missing
                // amount becomes A. The check a few lines down then sets N whenever the hurricane
                // deductible is excluded or screened coverage is $0, even for FloridaPen.
                if (HO3 || DP3)
                {
                    screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
                    if (company == Company.FloridaPen && screenCoverage == "N" && !DP3) screenCoverage = "A"; // VIP requires a included amount for FloridaPen HO3
                }
                else screenCoverage = "N";

                // Says whether any enclosure square footage exists, separately from the coverage
                // code.
                if (CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) != "0") screenEnclosure = "Y"; else screenEnclosure = "N";

                if (ho.HurricaneDeductible == "Excluded" || ho.ScreenedCoverage == "$0") screenCoverage = "N";
                pool = GetPool(ho.Pool);
                // Identity theft follows the same DP3 entity rule as animal liability.
                if (ho.IdentityTheft)
                {
                    if (!DP3)
                    {
                        identityTheft = "Y";
                    }
                    else
                    {
                        // DP3 can only be quoted in VIP if entity type is INDIVIDUAL or Trust and usage type is not rented
                        if (client.EntityType == "Individual" || (client.EntityType == "Trust" && ho.UsageType != "Rental"))
                        {
                            identityTheft = "Y";
                        }
                        else
                        {
                            identityTheft = "N";
                            pqMessages += "Identity Theft is not available for DP3 when Entity Type is " + client.EntityType + Environment.NewLine + Environment.NewLine;
                        }
                    }
                }
                else identityTheft = "N";

                // Renters send an empty law and ordinance value, which CreateAdditionalCoverages
                // drops. sinkhole is not assigned on this path and keeps its earlier value.
                if (HO4)
                {
                    lawOrdinance = "";
                }
                else
                {
                    if (ho.SinkholeCoverage) sinkhole = "Y"; else sinkhole = "N";
                    lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
                }

                fungusMold = GetFungusMold(ho.FungusMold);

                // Only set when the water damage exclusion is not chosen. The three listed
                // counties, matched with exact case, get A with a note. Elsewhere homes younger
                // than 40 years get F and older ones get A with a note.
                if (!ho.WaterDamageExclusion)
                {
                    if (ho.County == "Broward" || ho.County == "Miami-dade" || ho.County == "Palm Beach")
                    { 
                        limitedWaterDamage = "A";
                        addDesc += " Per Carrier, only limited Water Damage is available in " + ho.County + " county. ";
                    }
                    else if (DP3 && CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 30)
                    {
                        limitedWaterDamage = "F";
                    }
                    else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 40)
                    {
                        limitedWaterDamage = "F";
                    }
                    else
                    {
                        limitedWaterDamage = "A";
                        addDesc += " Per Carrier, only limited Water Damage is available based on age of home. ";
                    }
                }

                // HO-32 is sent only for HO6, and HO-33 is Y only for a rented HO6.
                if (HO6)
                {
                    specialCoverageA = "Y";
                    if (ho.UsageType == "Rental") rental = "Y"; else rental = "N";
                }
                else
                {
                    specialCoverageA = "N";
                    rental = "N";
                }

                // Sinkhole claims are split off, and the last one found is kept for
                // CreateSinkholeClaim. Other claims are kept only when dated and less than 60
                // months old. The list is rebuilt here so a second run does not keep old entries.
                List<Claim> claimTemp = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                claims = new List<Claim>();
                sinkholeClaim = "N";
                for(int i = 0; i<claimTemp.Count; i++)
                {
                    if (claimTemp[i].ClaimDetail == "Sinkhole")
                    {
                        sinkholeClaims = claimTemp[i];
                        sinkholeClaim = "Y";
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(claimTemp[i].Date) && CF.GetMonthsDifferenceFromDate(claimTemp[i].Date) < 60)
                        {
                            claims.Add(claimTemp[i]);
                        }
                    }
                }
                // Non-numeric year text leaves yearBuilt at its previous value, which starts at 0.
                if (CF.IsNumeric(ho.YearBuilt))
                    yearBuilt = Convert.ToInt16(ho.YearBuilt);
                // Loss assessment above $1,000 is not sent; the note states the default included
                // amount, $2000 for HO6 and $1000 otherwise.
                if (LossAssessmentIncluded(ho.LossAssessment))
                {
                    pqMessages += "Loss Assessment is not available in VIP Carrier Quote. Quote includes $" + (HO6 ? "2000" : "1000") + " by default." + Environment.NewLine;
                }
                // With a wind mitigation form, homes built in 2002 or later send fixed
                // not-applicable codes except for a concrete deck. Older homes map the entered
                // features, using the condo deck rules for anything other than HO3 or a house
                // type. Without a form, older homes use default codes chosen by building size.
                if (ho.HaveWindMitForm)
                {
                    haveWindMitForm = "F"; // Qualified;
                    if (yearBuilt >= 2002)
                    {
                        if (!string.IsNullOrWhiteSpace(ho.RoofDeckAttachment) &&
                            ho.RoofDeckAttachment.Contains("Concrete")) roofDeckAttachment = "BB"; else roofDeckAttachment = "X";
                        roofCover = "Z"; // N/A;
                        roofWallConnection = "X"; // N/A;
                    }
                    else
                    {
                        if ((HO3 || ho.StructureType.Contains("house")))
                        {
                            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                        }
                        else
                        {
                            // Other than detached house
                            roofDeckAttachment = GetRoofDeckAttachmentHO6(ho.RoofDeckAttachment);
                            // In a building with four or more floors and five or more units, the
                            // roof-to-wall connection is sent as not applicable.
                            if (floors >= 4 && unitsInBuildingInt >= 5) roofWallConnection = "X"; // N/A;
                            else roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                        }
                        roofCover = GetRoofCovering(ho.RoofCovering, yearBuilt);
                    }
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
                    swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                }
                else
                {
                    haveWindMitForm = "E"; // Form not completed;
                    if (yearBuilt >= 2002)
                    {
                        roofDeckAttachment = "X";
                        roofCover = "Z";
                        roofWallConnection = "X";
                    }
                    else
                    {
                        roofCover = "N"; // Unknown;
                        // Because this test uses OR, any building of three floors or fewer, or of
                        // four units or fewer, takes A and A. The branches below are reached only
                        // with four or more floors and five or more units. For example, 5 floors
                        // and 10 units gives B and X, and 8 floors and 10 units gives AY and X.
                        if (floors <= 3 || unitsInBuildingInt <= 4) // VIP Enhanced Dwelling rule
                        {
                            roofDeckAttachment = "A";
                            roofWallConnection = "A";
                        }
                        else if (floors >= 4 && floors <= 6 && unitsInBuildingInt >= 5)
                        {
                            roofDeckAttachment = "B";
                            roofWallConnection = "X"; // N/A;
                        }
                        else if (floors >= 7 && unitsInBuildingInt >= 5)
                        {
                            roofDeckAttachment = "AY";
                            roofWallConnection = "X"; // N/A;
                        }
                    }
                    openingProtection = "V"; // Unknown or None;
                    swr = "H"; // Unknown;
                }
                // Limited theft is assigned only for DP3; other forms leave it unset, and the
                // element is then left out of the request.
                if (DP3)
                {
                    limitedTheft = "A";
                }
                // Because packageDef was defaulted above, this branch always runs and the
                // description always starts with the package note.
                if (!string.IsNullOrWhiteSpace(packageDef))
                {
                    addDescNoPackage = addDesc;
                    addDesc = " Quote includes " + packageDef + " Package. " + addDescNoPackage;
                }
                return true;
            }
        }

        /// <summary>
        /// Builds the full document, writes it to requestFileName and returns the text read back
        /// from that file, so the string sent is exactly what was first written.
        /// </summary>
        protected override string CreateRequestObject()
        {
            XDocument requestObject = new XDocument(
                new XDeclaration("1.0", "", null),
                new XElement("ACORD",
                    CreateSignOnRQ(),
                    CreateInsuranceSvcRq())
                );
            requestObject.Save(requestFileName);
            string requestData = string.Empty;
            // The reader is closed before the second Save so the file can be opened for writing
            // again.
            StreamReader sr = new StreamReader(requestFileName);
            requestData = sr.ReadToEnd();
            sr.Close();
            // The copy kept on disk has the login fields blanked; the string sent was read above.
            foreach (XElement e in requestObject.Descendants().Where(x => x.Name.LocalName == "Pswd" || x.Name.LocalName == "CustLoginId")) e.Value = "";
            requestObject.Save(requestFileName);
            // The file name is logged only on the master install.
            if (QRGlobals.IsQRMaster)
                Logging.writeLog(CarrierName + " XML file created:" + Environment.NewLine +
                    " File Name: " + requestFileName, LogFileName);
            return requestData;
        }
        protected override string GetToken() { return ""; }

        /// <summary>
        /// The client targets whatever GetSubmitURL returns, so building it can add the test
        /// environment note again.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient client = new RestClient(GetSubmitURL());
            client.AddHandler("application/xml", () => { return new RestSharp.Serialization.Json.JsonDeserializer(); });
            return client;
        }
        /// <summary>
        /// Always a POST. GetServiceFormat returns XML for this class, so the body is sent as
        /// application/xml with UTF-8.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            if (GetServiceFormat() == ServiceFormat.XML)
            {
                request.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);
            }
            else
            {
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            }
            return request;
        }
        /// <summary>
        /// Turns the reply into a requote request, a quote (plus a DP3 quote for FloridaPen HO3),
        /// or a zero quote with a result text. The requote paths set the flag and return before any
        /// quote is made, and the zero-quote paths clear it.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            // An empty reply becomes a zero quote carrying any policy id from an earlier parse and
            // the current messages.
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("No response returned from API.", LogFileName);
                CreateZeroQuote("No Response returned from " + CarrierName + " API.", pid, pqMessages);
                result = "No Premium";
                requote = false;
                return;
            }
            else if (PostXML.CheckResponseForErrors(rContent, LogFileName, handsFree))
            {
                quoteText = "Carrier's VIP Quote has an issue and is not returning a premium at this time.";
                CreateZeroQuote(quoteText);
                result = "Server Error";
                requote = false;
                return;
            }
            else
            {
                try
                {
                    // MsgStatusDesc drives the requote decisions. Each requote case requires
                    // requote to be false, so if the same status returns during the retry, the
                    // reply falls through to the decline path.
                    XDocument doc = XDocument.Parse(rContent);
                    XElement n = doc?.Descendants().Where(x => x.Name == "MsgStatusDesc").FirstOrDefault();
                    status = n?.Value;
                    if (!string.IsNullOrWhiteSpace(status))
                    {
                        if ((status.Contains("Policy is already referred/bound/declined or is not accessible") || status.Contains("Quote Not Found")) && !requote)
                        {
                            requote = true;
                            return;
                        }
                        if (status.Contains("Effective date can not be less than the current date") && !requote) //Sometimes back to back requests cause 168 hours to pass. The Quote Id expires after 168 hours or 3 attempts
                        {
                            // keepPolicyId makes the retry reuse the same policy number instead of
                            // clearing it.
                            keepPolicyId = true;
                            requote = true;
                            return;
                        }
                        // Retried with contents replacement cost only when it was off and Coverage
                        // C is neither excluded nor zero. The next request carries the changed
                        // ReplacementCost.
                        if (status.Contains("Coverage is not available for this property at this time") &&
                            !requote && ReplacementCost != "Y" && ho.CoverageCPercent != "0% - Excluded" && CF.GetNumbersOnly(ho.CoverageC) != "0")
                        {
                            pqMessages += "Coverage not available without Replacement cost on contents. Replacement Cost added and quoted again." + Environment.NewLine;
                            ReplacementCost = "Y";
                            PQ.OptionalPersonalPropertyReplacementCost = true;
                            requote = true;
                            return;
                        }
                    }
                    // A returned policy number is stored for this run and on the lead for the
                    // matching company, then saved, so the next request and later runs send it.
                    n = doc?.Descendants().Where(x => x.Name == "PolicyNumber").FirstOrDefault();
                    pid = n?.Value;
                    if (!string.IsNullOrWhiteSpace(pid))
                    {
                        PQ.PolicyId = pid;
                        policyId = pid;
                        switch (company)
                        {
                            case Company.Edison:
                                ho.EdisonPolicyId = pid;
                                break;
                            case Company.FloridaPen:
                                ho.FlPenWSPolicyId = pid;
                                break;
                            case Company.Ovation:
                                ho.OvationPolicyId = pid;
                                break;
                            default:
                                ho.EdisonPolicyId = pid;
                                break;
                        }
                        QRFrontDoorClient.SaveLeadOptions(ho, client);
                    }
                    // A blank status counts as success. GetCurrentCoverages copies the wind
                    // mitigation flag before the premium is read.
                    if (string.IsNullOrWhiteSpace(status) || status == "Success")
                    {
                        riskEligible = true;
                        GetCurrentCoverages();
                        n = doc?.Descendants().Where(x => x.Name == "PersPolicy").FirstOrDefault();
                        if (n != null)
                        {
                            try
                            {
                                // Premium text with more than two decimal places is cut to two, so
                                // 1234.5678 becomes 1234.56. A maintenance message in the amount
                                // is moved into status and the premium cleared, which leads to the
                                // decline branch.
                                theQuote = n?.Descendants().Where(x => x.Name == "CurrentTermAmt").FirstOrDefault()?.Value;
                                if (!string.IsNullOrWhiteSpace(theQuote) && theQuote.Contains("The quoting engine is temporarily down for system maintenance"))
                                {
                                    status = theQuote;
                                    theQuote = "";
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(theQuote) && CF.GetNumbersOnly(theQuote) != "0")
                                    {
                                        string[] premArray = theQuote.Split('.');
                                        if (!(premArray.Length < 2))
                                        {
                                            if (premArray[1].Length > 2 && CF.GetNumbersOnly(premArray[1]) != "0")
                                            {
                                                premArray[1] = premArray[1].Substring(0, 2);
                                                theQuote = premArray[0] + "." + premArray[1];
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Logging.writeLog("Error while getting the Current Term Amount: " + e.Message, LogFileName);
                            }
                            try
                            {
                                // Only FloridaPen HO3 replies are read for DP3CurrentTermAmt, with
                                // the same two-decimal trimming.
                                if (company == Company.FloridaPen && HO3)
                                {
                                    dp3Quote = n?.Descendants().Where(x => x.Name == "DP3CurrentTermAmt").FirstOrDefault()?.Value; // third quote
                                    if (!string.IsNullOrWhiteSpace(dp3Quote) && CF.GetNumbersOnly(dp3Quote) != "0")
                                    {
                                        string[] premArray = dp3Quote.Split('.');
                                        if (!(premArray.Length < 2))
                                        {
                                            if (premArray[1].Length > 2 && CF.GetNumbersOnly(premArray[1]) != "0")
                                            {
                                                premArray[1] = premArray[1].Substring(0, 2);
                                                dp3Quote = premArray[0] + "." + premArray[1];
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Logging.writeLog("Error while getting the DP3 Policy Amount: " + e.Message, LogFileName);
                            }
                        }
                        // A non-zero premium creates the main quote first. A non-zero DP3 amount
                        // then creates a second quote with its own premium and a DP3 note at the
                        // front of addDesc.
                        if (CF.GetNumbersOnly(theQuote) != "0")
                        {
                            PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                            CreateQuote();
                            if (CF.GetNumbersOnly(dp3Quote) != "0")
                            {
                                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(dp3Quote);
                                pqMessages += Environment.NewLine + "Carrier API returns a DP3 premium for HO3 leads. " +
                                    "DP3 quote is available with the HO3 quote on the Quote Matrix page." + Environment.NewLine + Environment.NewLine;
                                addDesc = "DP3 Premium. " + addDesc;
                                CreateQuote();
                            }
                            return;
                        }
                    }
                    // Reached for a non-success status or a missing or zero premium. The status
                    // text is shown unless it mentions Validation, in which case the first
                    // ErrorDescription is used. An appointment message gets the form abbreviation
                    // added, and an empty result falls back to a generic text.
                    if (status != "Success" || CF.GetNumbersOnly(theQuote) == "0")
                    {
                        riskEligible = false;
                        if (!string.IsNullOrWhiteSpace(status) && !status.Contains("Validation"))
                        {
                            if (status.Contains("is not appointed to quote"))
                                quoteText = status +" for "+HO.GetFormTypeAbbreviation(ho.FormType)+ ".";
                            else
                                quoteText = status;
                        }
                        else
                        {
                            n = doc?.Descendants().Where(x => x.Name == "ErrorDescription").FirstOrDefault();
                            quoteText = n?.Value;
                        }
                        if (string.IsNullOrWhiteSpace(quoteText))
                        {
                            quoteText = "No premium returned from VIP quote.";
                        }
                        CreateZeroQuote(quoteText, pid, pqMessages);
                        result = "Declined";
                        requote = false;
                        return;
                    }
                }
                catch (Exception e)
                {
                    // Any parse failure lands here. The raw reply is searched for known texts to
                    // choose a clearer message, and only the null-reference case copies the raw
                    // reply into pqMessages.
                    Logging.writeLog("Error Parsing XML file.  " + e.Message, LogFileName);
                    string returnMessage = "VIP Quote response had an error with no premium returned.";
                    result = "Response Error";
                    if (rContent.Contains("Address contains invalid characters."))
                    {
                        returnMessage = "Address contains invalid characters. Verify address, remove special characters, and try again.";
                        result = "Invalid Characters in Address.";
                    }
                    else if (rContent.Contains("An error occurred when verifying EDI user"))
                    {
                        returnMessage = "Invalid Username or Password.  Verify and update your login credentials and try again.";
                        result = "Invalid Login Credentials";
                    }
                    else if (rContent.Contains("Object reference not set to an instance"))
                    {
                        pqMessages += Environment.NewLine + "Response from API: " + rContent + Environment.NewLine + Environment.NewLine;
                        pqMessages += "This error is from the carrier. Please report this issue to your carrier rep for resolution. Quote may work on the site." + Environment.NewLine;

                        returnMessage = "VIP Quote response from carrier had an error with no premium returned. Please contact your carrier rep for additional information.";
                        result = "API Error";
                    }
                    CreateZeroQuote(returnMessage, "", pqMessages);
                    result = "Response Error";
                    requote = false;
                    return;
                }
                requote = false;
            }
        }

        /// <summary>
        /// Sign-on block with the login name and password from CLI; CreateRequestObject blanks both
        /// in the saved file. ClientDt is DateTime.Now in the current culture's default format.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            return new XElement("SignonRq",
                    new XElement("SignonPswd",
                        CreateCustId(),
                        CreateCustPswd()),
                    new XElement("ClientDt", DateTime.Now.ToString()),
                    new XElement("CustLangPref", "US-en"),
                    CreateClientApp());
        }
        private XElement CreateCustId()
        {
            return new XElement("CustId",
                        new XElement("SPName", "com.csc_EEQuickQuoteInqRq"),
                        new XElement("CustPermId", ""),
                        new XElement("CustLoginId", CLI?.Username));
        }
        private XElement CreateCustPswd()
        {
            return new XElement("CustPswd",
                        new XElement("EncryptionTypeCd", ""),
                        new XElement("Pswd", CLI?.Password));
        }

        /// <summary>
        /// Identifies the calling application and its local version.
        /// </summary>
        private XElement CreateClientApp()
        {
            return new XElement("ClientApp",
                    new XElement("Org", "BELMERO"),
                    new XElement("Name", "BELMERO"),
                    new XElement("Version", QRGlobals.QRVersionLocal));
        }
        private XElement CreateInsuranceSvcRq()
        {
            return new XElement("InsuranceSvcRq",
                new XElement("RqUID", rqGuid),
                CreateAuthenticate(),
                CreateHomePolicyQuoteInqRq());
        }

        /// <summary>
        /// PolicyNumber is empty for a first quote and carries a stored or returned id on repeats;
        /// MCO is the companyNum chosen per company.
        /// </summary>
        private XElement CreateAuthenticate()
        {
            return new XElement("Authenticate",
                        new XElement("Action", "QUICKQUOTE"),
                        new XElement("AgencyId", ""),
                        new XElement("PolicyNumber", policyId),
                        new XElement("Module", "0"),
                        new XElement("MCO", companyNum));
        }

        /// <summary>
        /// Every section below reads fields filled by CarrierSpecificTranslator, so this cannot
        /// give a complete request before the translator has run.
        /// </summary>
        private XElement CreateHomePolicyQuoteInqRq()
        {
            return new XElement("HomePolicyQuoteInqRq",
                        CreateMessageStatus(),
                        CreateProducer(),
                        CreateInsuredOrPrincipal(),
                        CreateInsuredOrPrincipalAN(),
                        CreatePersPolicy(),
                        CreateLocation(),
                        CreateHomeLineBusiness()
                    );
        }

        /// <summary>
        /// Status fields are sent empty; the reply fills MsgStatusDesc, which the parser reads.
        /// </summary>
        private XElement CreateMessageStatus()
        {
            return new XElement("MsgStatus",
                        new XElement("MsgStatusCd", ""),
                        new XElement("MsgErrorCd", ""),
                        new XElement("MsgStatusDesc", ""));
        }

        private XElement CreateProducer()
        {
            return new XElement("Producer",
                            new XElement("ProducerInfo",
                                new XElement("ProducerSubCode", "0")));
        }
        private XElement CreateInsuredOrPrincipal()
        {
            return new XElement("InsuredOrPrincipal",
                        CreateGeneralPartyInfo(),
                        CreateInsuredOrPrincipalInfo()
                        );
        }
        private XElement CreateGeneralPartyInfo()
        {
            return new XElement("GeneralPartyInfo",
                    CreateNameInfo(),
                    new XElement("IsDiffMailAddr", "N"));
        }
        /// <summary>
        /// The middle name is cut to its first letter here, while the long name carries it in full.
        /// </summary>
        private XElement CreateNameInfo()
        {
            return new XElement("NameInfo",
                        new XElement("PersonName",
                        new XElement("EntityType", entityType),
                        CreateNodeIfNotBlank("EntityName", client.EntityName),
                        new XElement("Surname", client.NameLast),
                        new XElement("GivenName", client.NameFirst),
                        CreateMiddleName(),
                        new XElement("NameSuffix", clientSuffix)),
                new XElement("com.csc_LongName", fullName));
        }
        /// <summary>
        /// An empty OtherGivenName element is still written when there is no middle name.
        /// </summary>
        private XElement CreateMiddleName()
        {
            if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                return new XElement("OtherGivenName", client.NameMiddle.Substring(0, 1));
            else return new XElement("OtherGivenName");
        }
        private XElement CreateInsuredOrPrincipalInfo()
        {
            return new XElement("InsuredOrPrincipalInfo",
                    new XElement("InsuredOrPrincipalRoleCd", "NI"),
                    new XElement("HomePhone", homePhone), new XElement("CellNumber", cellPhone),
                    new XElement("Email", emailAddress),
                    new XElement("PersonInfo",
                        new XElement("BirthDt", birthDate),
                        new XElement("OccupationClassCd", "")));
        }
        /// <summary>
        /// Sent as a second InsuredOrPrincipal with role AN, beside the named insured block.
        /// </summary>
        private XElement CreateInsuredOrPrincipalAN()
        {
            return new XElement("InsuredOrPrincipal",
                        new XElement("InsuredOrPrincipalInfo",
                            new XElement("InsuredOrPrincipalRoleCd", "AN"),
                            new XElement("CreditScore", "E") /*Per Carrier - quote all with excellent score*/));
        }
        /// <summary>
        /// Fixed product, line and state codes; payment plan DO for both the new and the renewal
        /// term.
        /// </summary>
        private XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy",
                        new XElement("CompanyProductCd", "EDQ"),
                        new XElement("LOBCd", "HP"),
                        new XElement("NAICCd", "01"),
                        new XElement("ControllingStateProvCd", "FL"),
                        new XElement("QuickQuote", "1"),
                        CreatecontractTerm(),
                        CreateOtherOrPriorPolicy(),
                        new XElement("HomeRented", homeRented),
                        CreateClaims(),
                        CreateSinkholeClaim(),
                        new XElement("PaymentOption",
                            new XElement("PaymentPlanCd", "DO"),
                            new XElement("RenewalPaymentPlanCd", "DO"))
                        );
        }
        private XElement CreatecontractTerm()
        {
            return new XElement("ContractTerm",
                            new XElement("EffectiveDt", effectiveDate),
                            new XElement("ExpirationDt", expDate),
                            new XElement("DurationPeriod",
                                new XElement("NumUnits", "012")));
        }
        /// <summary>
        /// Years with the previous carrier is a fixed 1; priorCarrierStatus stays empty except in
        /// the uninsured or lapsed case.
        /// </summary>
        private XElement CreateOtherOrPriorPolicy()
        {
            return new XElement("OtherOrPriorPolicy",
                            new XElement("PriorPolicyAvail", priorPolicy),
                            new XElement("InsurerName", priorCarrier),
                            new XElement("YrsWithPrevCarrier", "1"),
                            new XElement("PriorCarrierExpireStatus", priorCarrierStatus),
                                new XElement("ContractTerm",
                                new XElement("ExpirationDt", priorExpDate)));
        }

        /// <summary>
        /// With no recent claims, a placeholder Loss with empty fields and NumLosses 0 is sent;
        /// otherwise one Loss per kept claim follows the Y flag.
        /// </summary>
        private XElement CreateClaims()
        {
            if (claims == null || claims.Count == 0)
            {
                return new XElement("Previousclaim",
                            new XElement("com.csc_PreviousClaim", "N"),
                            new XElement("Loss",
                                new XElement("CoverageCd", ""),
                                new XElement("LossDt", ""),
                                new XElement("LossDesc", ""),
                                new XElement("ProbableIncurredAmt",
                                    new XElement("Amt", ""))),
                                    new XElement("NumLosses", "0"));
            }
            else
            {
                return new XElement("Previousclaim",
                        new XElement("com.csc_PreviousClaim", "Y"),
                        CreateClaimDetails());
            }
        }

        /// <summary>
        /// A lazy iterator whose body, including the claimCount increment, runs while the XElement
        /// constructor enumerates it. The count rises for every claim, even one coded S and
        /// skipped, and the current count is written into each Loss.
        /// </summary>
        private IEnumerable<XElement> CreateClaimDetails()
        {
            for(int i=0; i< claims.Count; i++)
            {
                claimCd = GetClaimCd(claims[i].ClaimDetail);
                claimDt = CF.ConvertDateFromMiddleEndianToBigEndian(claims[i].Date).Replace("-", "/");
                claimCount++;
                if (claimCd != "S")
                {
                    yield return new XElement("Loss",
                                    new XElement("CoverageCd", claimCd),
                                    new XElement("LossDt", claimDt),
                                    new XElement("LossDesc", claims[i].ClaimDetail),
                                    new XElement("ProbableIncurredAmt",
                                    new XElement("Amt", claims[i].Amount),
                                    new XElement("NumLosses", claimCount)));
                }
            }
        }
        /// <summary>
        /// Uses the sinkhole claim kept by the translator; its date and amount are also stored in
        /// sinkholeDate and sinkholeAmount.
        /// </summary>
        private XElement CreateSinkholeClaim()
        {
            if (sinkholeClaim == "N")
            {
                return new XElement("SinkholeClaim",
                               new XElement("com.csc_SinkholeClaim", sinkholeClaim));
            }
            else
            {
                sinkholeDate = CF.ConvertDateFromMiddleEndianToBigEndian(sinkholeClaims.Date).Replace("-", "/");
                sinkholeAmount = sinkholeClaims.Amount;
                return new XElement("SinkholeClaim",
                           new XElement("com.csc_SinkholeClaim", sinkholeClaim),
                           new XElement("Loss",
                                new XElement("CoverageCd", "S"),
                                new XElement("LossDt", sinkholeDate),
                                new XElement("LossDesc", "Sinkhole"),
                                new XElement("ProbableIncurredAmt",
                                    new XElement("Amt", sinkholeAmount))));
            }
        }
        /// <summary>
        /// Location id l1 and insurer id 1 are fixed. City, state and zip come straight from the
        /// lead without the symbol cleanup applied to the address lines.
        /// </summary>
        private XElement CreateLocation()
        {
            return new XElement("Location",
                       new XAttribute("id", "l1"),
                       new XElement("ItemIdInfo",
                            new XElement("InsurerId", "1")),
                       new XElement("Addr",
                           new XElement("AddrTypeCd", ""),
                           new XElement("Addr1", address),
                           new XElement("Addr2", address2),
                           new XElement("City", ho.City),
                           new XElement("StateProvCd", ho.State),
                           new XElement("PostalCode", ho.Zip),
                           new XElement("Country", "USA"),
                           new XElement("County", county), /* Certain Counties are not supported; Miami returns no premium. */
                           new XElement("CountyName", county)),
                       new XElement("TaxCodeInfo",
                            new XElement("TaxCd", ""))
                       );
        }

        /// <summary>
        /// The PLAT check changes coverageF and waterbackup before they are read, so platinum
        /// requests send 2000 medical payments and no backup coverage. Optional coverages with a
        /// null or blank value come back as null from CreateAdditionalCoverages and are skipped.
        /// </summary>
        private XElement CreateHomeLineBusiness()
        {
            if (package == "PLAT") { coverageF = "2000"; waterbackup = "N"; } // Per Edison as of Jan 28, 2020
            return new XElement("HomeLineBusiness",
                            new XElement("LOBCd", "HP"),
                            new XElement("Dwell", new XAttribute("id", "dwell1"),
                                new XElement("PolicyTypeCd", formType),
                                new XElement("FloorUnitLocated", floor),
                                new XElement( // Edison BI custom elements is nillable and VIP defaults it to "zero"
                                    "com.csc_EICYrs",
                                        new XElement("EICYrs", "0")),
                                CreateConstruction(),
                                CreateDwellOccupancy(),
                                CreateDwellRating(),
                                CreateBldgProtection(),
                                CreateDwellInspectionValuation(),
                                CreateCoveragesWithDeduct("DWELL", coverageA),
                                CreateCoverages("OS", coverageB),
                                CreateCoverages("PP", coverageC),
                                CreateCoverages("LOU", ""),
                                CreateCoverages("PL", coverageE),
                                CreateCoverages("MEDPM", coverageF),
                                CreateHurricaneDeduct("WNDSD", hurricaneDeductible)
                            ),
                            new XElement("AdditionalCoverages",
                                CreateAdditionalCoverages("REPLCOST", ReplacementCost),
                                CreateAdditionalCoverages("PRMPKG", package),
                                CreateAdditionalCoverages("BACKUP", waterbackup),
                                CreateAdditionalCoverages("SCRENC", screenCoverage),
                                CreateAdditionalCoverages("IDTHFT", identityTheft),
                                CreateAdditionalCoverages("ANIMAL", animal),
                                CreateAdditionalCoverages("SINK", sinkhole),
                                CreateAdditionalCoverages("HO0477", lawOrdinance),
                                CreateAdditionalCoverages("MOLD", fungusMold),
                                CreateAdditionalCoverages("HO-32", specialCoverageA),
                                CreateAdditionalCoverages("HO-33", rental),
                                CreateAdditionalCoverages("WATDAM", limitedWaterDamage),
                                CreateAdditionalCoverages("ROOFACV", roofACV),
                                CreateAdditionalCoverages("LT", limitedTheft))
                        );
        }

        /// <summary>
        /// YearBuilt goes out as entered, while roofYear holds the update year after a full
        /// replacement. RoofUpdated is a fixed N, and the computed flag goes in RoofRenovatedInd.
        /// </summary>
        private XElement CreateConstruction()
        {
            return new XElement("Construction",
                       new XElement("ConstructionCd", construction),
                       new XElement("TypeOfFoundation", foundation),
                       new XElement("YearBuilt", ho.YearBuilt),
                       new XElement("NumStories", stories),
                       new XElement("RoofGeometryTypeCd", roofShape),
                       new XElement("RoofingMaterial",
                           new XElement("RoofMaterialCd", roofMaterial),
                           new XElement("RoofYearReplace", roofYear),
                           new XElement("RoofUpdated", "N"),
                           new XElement("RoofRenovatedInd", roofUpdated)),
                       new XElement("SwimmingPoolCd", pool),
                       CreateNodeIfNotBlank("ScreenedEnclosureCd", screenEnclosure)
                       );
        }

        /// <summary>
        /// RentalFrequency is N for any usage other than Rental, as decided by GetRentalFrequency.
        /// </summary>
        private XElement CreateDwellOccupancy()
        {
            return new XElement("DwellOccupancy",
                        new XElement("NumApartments", numberOfUnits),
                        new XElement("ResidenceTypeCd", structureType),
                        new XElement("OccupancyTypeCd", occupancy),
                        new XElement("PrimaryOrSeasonal", usage),
                        new XElement("SecuredCommunity", gatedCommunity),
                        new XElement("RentalFrequency", rentalFrequency)
                        );
        }

        private XElement CreateDwellRating()
        {
            // 10.4.1	Territory Code (com.csc_DwellRating.TerritoryCd) -Quote Request must pass blank for this element
            // 10.4.2   Enable Replace Cost (com.csc_DwellRating.EnableReplCost) - Needed for quote - pass a zero
            // 10.4.3   Wind Mit Eligibility (com.csc_DwellRating.WindMitigationInd) -	Pass Y
            // 10.4.4   Premium Discount Indicator (com.csc_DwellRating.PremiumDiscount) - Quote Request must pass blank for this element.
            return new XElement("DwellRating",
                        new XElement("TerritoryCd", ""),
                        new XElement("com.csc_EnableLocInd", "0"),
                        new XElement("com.csc_WindMitigationInd", "Y"),    //Binary Choice: Yes/No - A “Yes” response indicates that the wind mitigation form has been completed in the UW Acceptable Matrix
                        new XElement("com.csc_PremiumDiscount", ""),
                        new XElement("com.csc_FBCInfo",
                                new XElement("WindMitFormCd", haveWindMitForm),
                                new XElement("RoofCoverRatingCd", roofCover),
                                new XElement("RoofDeckRatingCd", roofDeckAttachment),
                                new XElement("RoofWallRatingCd", roofWallConnection),
                                new XElement("SWRRatingCd", swr),
                                new XElement("OpeningProtectionRatingCd", openingProtection),
                                new XElement("ShutterLocationCd", ""),
                                new XElement("WindSpeedRatingCd", "A"),
                                new XElement("WindDesignRatingCd", "A"),
                                new XElement("TerrainExposureRatingCd", "C"),
                                new XElement("DesignExp", "")
                            )
                        );
        }

        /// <summary>
        /// Distances are sent as the codes from GetFireStation and GetFireHydrant, with miles and
        /// feet as the units.
        /// </summary>
        private XElement CreateBldgProtection()
        {
            return new XElement("BldgProtection",
                        new XElement("ElectricalCircuitRatingCd", "1"),
                        new XElement("NumUnitsInFireDivisions", unitsInFirewall),
                        new XElement("FireProtectionClassCd", "01"), //Specified by the Agency (hard code value); Values may consist of - 01, 02, 03, 04, 05, 06, 07, 08, 09, 10
                        new XElement("DistanceToFireStation",
                                new XElement("NumUnits", fireStation),
                                new XElement("UnitMeasurementCd", "MI")),
                        new XElement("DistanceToHydrant",
                                new XElement("NumUnits", fireHydrant),
                                new XElement("UnitMeasurementCd", "FT")),
                        new XElement("ProtectionDeviceBurglarCd", burglarAlarm),
                        new XElement("ProtectionDeviceFireCd", fireAlarm),
                        new XElement("ProtectionDeviceSmokeCd", ""),
                        new XElement("ProtectionDeviceSprinklerCd", sprinklers),
                        new XElement("Trampoline", trampoline),
                        new XElement("Animal", animal)
                        );
        }

        /// <summary>
        /// Coverage A doubles as the estimated replacement cost, and square footage fills both area
        /// fields.
        /// </summary>
        private XElement CreateDwellInspectionValuation()
        {
            return new XElement("DwellInspectionValuation",
                        new XElement("EstimatedReplCostAmt",
                                new XElement("Amt", coverageA)),
                        new XElement("PrimaryPlumbingType", plumbing),
                        new XElement("NumFamilies", families),
                        new XElement("FinishedLivingArea", ho.SquareFeet),
                        new XElement("TotalArea",
                                new XElement("NumUnits", ho.SquareFeet),
                                new XElement("UnitMeasurementCd", "FT"))
                        );
        }

        /// <summary>
        /// Only the dwelling coverage carries the all-other-perils deductible.
        /// </summary>
        private XElement CreateCoveragesWithDeduct(string CovCd, string CovAmt)
        {
            return new XElement("Coverage",
                    new XElement("CoverageCd", CovCd),
                    new XElement("Limit",
                             new XElement("FormatCurrencyAmt",
                                 new XElement("Amt", CovAmt))),
                    new XElement("Deductible",
                             new XElement("FormatCurrencyAmt",
                                 new XElement("Amt", aopDeductible))));
        }

        private XElement CreateCoverages(string CovCd, string CovAmt)
        {
            return new XElement("Coverage",
                    new XElement("CoverageCd", CovCd),
                    new XElement("Limit",
                             new XElement("FormatCurrencyAmt",
                                 new XElement("Amt", CovAmt))));
        }

        /// <summary>
        /// The hurricane deductible code goes in an Option rather than a Limit.
        /// </summary>
        private XElement CreateHurricaneDeduct(string CovCd, string CovAmt)
        {
            return new XElement("Coverage",
                    new XElement("CoverageCd", CovCd),
                    new XElement("Option",
                                 new XElement("OptionTypeCd", ""),
                                 new XElement("OptionValue", CovAmt)));
        }

        /// <summary>
        /// Blank values return null, which XElement ignores as content, so unset optional coverages
        /// are left out.
        /// </summary>
        private XElement CreateAdditionalCoverages(string CovCd, string Value)
        {
            if (!string.IsNullOrWhiteSpace(Value))
            {
                return new XElement("Coverage",
                        new XElement("CoverageCd", CovCd),
                        new XElement("Option",
                                     new XElement("OptionValue", Value)));
            }
            else return null;
        }

        /// <summary>
        /// Sets only the wind mitigation flag on PQ.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            /*Current Coverages*/
            PQ.HaveWindMit = ho.HaveWindMitForm;
        }

        /// <summary>
        /// Maps entity text to a one-letter code. Entity, INC and LLC share L, and unknown text is
        /// treated as an individual.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "I";
                case "Corporation":
                    return "C";
                case "Entity":
                    return "L";
                case "Estate":
                    return "E";
                case "INC":
                    return "L";
                case "LLC":
                    return "L";
                case "Trust":
                    return "T";
                default:
                    return "I";
            }
        }

        /// <summary>
        /// True only for the listed amounts of $2,000 and up; blank, $0, $1,000 and unknown text
        /// return false.
        /// </summary>
        private bool LossAssessmentIncluded(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "$0": case "$1,000": 
                    return false;
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// The 10% case shares the default branch. For FloridaPen on forms other than DP3 it jumps
        /// to 25%, so those requests never send N. Each branch also stores the shown percentage on
        /// PQ.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                default:
                    if (company == Company.FloridaPen && !DP3) goto case "25%"; // VIP requires a minimum of 25% for FloridaPen
                    PQ.AdditionalLawOrdinance = "10%";
                    return "N";
                case "25%":
                    PQ.AdditionalLawOrdinance = "25%";
                    return "A";
                case "50%":
                    PQ.AdditionalLawOrdinance = "50%";
                    return "B";
            }
        }

        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I": return "";
                case "II": return "2";
                case "III": return "3";
                case "IV": return "4";
                case "Sr.": return "SR";
                case "Jr.": return "JR";
                case "Esq.":
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown package names fall back to BASIC.
        /// </summary>
        private string GetPackage(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic": return "BASIC";
                case "Plus": return "PLUS";
                case "Gold": return "GOLD";
                case "Platinum": return "PLAT";
                default: return "BASIC";
            }
        }

        /// <summary>
        /// Maps a dollar Coverage C to a percentage band. For example, 90,000 on Coverage A of
        /// 200,000 is 45, which is below 46, so "45%". Amounts from 3% up to but not including 26%
        /// map to "25%", and from 26% up to but not including 31% to "30%". A Coverage A of zero or blank, or text that cannot be parsed, gives
        /// "50%".
        /// </summary>
        public static string GetCoverageCPercentFromAmount(string covA, string covC)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(covA) && covA != "0")
                {
                    decimal covCDec = Convert.ToDecimal(covC);
                    decimal covADec = Convert.ToDecimal(covA);
                    decimal perc = (covCDec / covADec) * 100;
                    // A zero Coverage C gives the excluded choice, which GetCoverageCPct later
                    // sends as A with 0 on PQ.
                    if (perc == 0) return "0% - Excluded";
                    if (perc < 2) return "1%";
                    if (perc < 3) return "2%";
                    if (perc < 26) return "25%";
                    if (perc < 31) return "30%";
                    if (perc < 36) return "35%";
                    if (perc < 41) return "40%";
                    if (perc < 46) return "45%";
                    if (perc < 51) return "50%";
                    if (perc < 56) return "55%";
                    if (perc < 61) return "60%";
                    if (perc < 66) return "65%";
                    if (perc < 71) return "70%";
                    return "75%";
                }
            }
            catch { }
            return "50%";
        }

        /// <summary>
        /// Turns a percentage choice into the carrier code and stores the matching dollars on PQ
        /// from covAInt. For forms other than DP3, 1% and 2% jump to the 25% band. 30 to 50% send C
        /// at half of Coverage A. 55 to 75% send D at three quarters, except FloridaPen DP3, which
        /// drops to C. For example, 200,000 with 60% gives D and 150000.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    PQ.CoverageC = "0";
                    return "A";
                case "1%":
                    if (!DP3) goto case "20%"; // Minimum of 20% required by carrier
                    PQ.CoverageC = CF.RoundUpToNextWholeNumber((covAInt * .01).ToString());
                    return "E";
                case "2%":
                    if (!DP3) goto case "20%"; // Minimum of 20% required by carrier
                    PQ.CoverageC = CF.RoundUpToNextWholeNumber((covAInt * .02).ToString());
                    return "F";
                case "20%":
                case "25%":
                    PQ.CoverageC = CF.RoundUpToNextWholeNumber((covAInt * .25).ToString());
                    return "B";
                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    PQ.CoverageC = CF.RoundUpToNextWholeNumber((covAInt * .5).ToString());
                    return "C";
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    if (company == Company.FloridaPen && DP3) goto case "35%"; // DP3 max is 50 for Florida Pen
                    PQ.CoverageC = CF.RoundUpToNextWholeNumber((covAInt * .75).ToString());
                    return "D";
                default:
                    PQ.CoverageC = CF.RoundUpToNextWholeNumber((covAInt * .5).ToString());
                    return "C";
            }
        }

        /// <summary>
        /// Coverage B follows the same pattern: 1% and 2% send 2 at 2%, and FloridaPen on forms
        /// other than DP3 drops 15% or 20% to the 10% code A. For example, 300,000 with 10% gives A
        /// and 30000 on PQ; unknown choices send 2.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    PQ.CoverageB = "0";
                    return "Y";
                case "1%": case "2%":
                    PQ.CoverageB = CF.RoundUpToNextWholeNumber((covAInt * .02).ToString());
                    return "2";
                case "5%":
                    PQ.CoverageB = CF.RoundUpToNextWholeNumber((covAInt * .05).ToString());
                    return "5";
                case "10%":
                    PQ.CoverageB = CF.RoundUpToNextWholeNumber((covAInt * .1).ToString());
                    return "A";
                case "15%":
                case "20%":
                    if (company == Company.FloridaPen && !DP3) goto case "10%";
                    PQ.CoverageB = CF.RoundUpToNextWholeNumber((covAInt * .15).ToString());
                    return "B";
                default:
                    PQ.CoverageB = CF.RoundUpToNextWholeNumber((covAInt * .02).ToString());
                    return "2";
            }
        }

        /// <summary>
        /// Unknown plumbing types send O.
        /// </summary>
        private string GetPlumbing(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper": return "C";
                case "Galvanized": return "G";
                case "PEX": return "P";
                case "Polybutylene": return "F";
                case "PVC": return "V";
                default: return "O";
            }
        }

        /// <summary>
        /// Unknown alarm text is treated as none.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "N";
                case "Rep to Central Station": return "A";
                case "Local Burglar Alarm": return "B";
                default: return "N";

            }
        }

        /// <summary>
        /// A smoke alarm alone maps to N, the same code as none.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "N";
                case "Smoke Alarm": return "N";
                case "Rep to Central Station": return "A";
                case "Local Fire Alarm": return "B";
                default: return "N";
            }
        }

        /// <summary>
        /// Every crawl space percentage maps to C, and unknown text is treated as slab.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "S";
                case "Open Foundation": return "O";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "C";
                case "Piers (elevated)": return "I";
                case "Basement": return "B";
                default: return "S";
            }
        }

        /// <summary>
        /// Maps claim descriptions to loss codes. Sinkhole returns S, which CreateClaimDetails
        /// skips, and unknown descriptions return 0.
        /// </summary>
        private string GetClaimCd(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects": return "18";
                case "Lightning": return "14";
                case "Hail": return "11";
                case "Wind": return "26";
                case "Hurricane": return "12";
                case "Earthquake": return "5";
                case "Landslide": return "6";
                case "Flood": return "9";
                case "Tornado": return "23";
                case "Sinkhole": return "S";
                case "Loss Assessment - Act of God": return "0";
                case "Loss Assessment - Non Act of God": return "0";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire": 
                    return "8";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                    return "4";
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                    return "19";
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "13";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                    return "17";
                case "Property Damage to Property of Others":
                    return "3";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability": return "13";
                case "Theft": return "22";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises": return "16";
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage": return "25";
                case "Credit Card": return "2";
                case "Money":
                case "Securities":
                case "Computer": return "22";
                case "Refrigerator Contents": return "0";
                case "SPP Physical Damage":
                case "Watercraft Physical Damage": return "18";
                case "Other Personal Property": return "17";
                case "Explosion":
                case "Falling Trees":
                case "Glass": return "18";
                case "Smoke": return "20";
                case "Vandalism, Riot, Civil Commotion": return "24";
                case "Rot/Mold/Fungi":
                case "Other Physical Damage": return "18";
                default: return "0";
            }
        }

        /// <summary>
        /// Raises a dollar amount below Minimum to Minimum; text that cannot be converted is
        /// returned unchanged.
        /// </summary>
        private string GetMinimumCoverageC(string CovC, int Minimum)
        {
            try
            {
                double covC = Convert.ToDouble(CF.GetNumbersOnly(CovC));
                if (covC < Minimum)
                    return Minimum.ToString();
            }
            catch { }
            return CovC.ToString();
        }

        /// <summary>
        /// The floor is 125,000, or 175,000 in Miami-Dade or Broward, and 250,000 for any rental,
        /// which overrides the county floor. For example, 150,000 in Broward becomes 175000.
        /// Unparsable text is returned as it is.
        /// </summary>
        private string GetMinimumCoverageA(string CovA)
        {
            int min = 125000;
            string County = ho.County.ToUpper();
            if (County == "MIAMI-DADE" || County == "BROWARD") min = 175000; // Test and Accept PAA County 09/09/2020 -- only noted in .js and template document.
            if (ho.UsageType == "Rental")
            {
                min = 250000;
            }
            try
            {
                int covA = Convert.ToInt32(CF.GetNumbersOnly(CovA));
                if (covA < min)
                    return min.ToString();
            }
            catch { return CovA; }
            return CovA;
        }

        /// <summary>
        /// Raises HO6 Coverage A to at least 30,000 and returns the digits-only value; unparsable
        /// text is returned unchanged.
        /// </summary>
        private string GetMinimumCoverageAHO6(string CovA)
        {
            try
            {
                int covA = Convert.ToInt32(CF.GetNumbersOnly(CovA));
                if (covA < 30000)
                    covA = 30000;
                return covA.ToString();
            }
            catch { return CovA; }
        }

        /// <summary>
        /// A single space, $0 and $10,000 all send C, the same code as unknown text.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case " ": case "$0": case "$10,000":
                    return "C";
                case "$25,000":
                    return "A";
                case "$50,000":
                    return "B";
                default: return "C";
            }
        }

        /// <summary>
        /// Pairs of amounts share a code, so $15,000 and $20,000 both send B; blank and unknown
        /// text send N.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                    case "": case "$0": return "N";
                    case "$5,000": case "$10,000": return "A";
                    case "$15,000": case "$20,000": return "B";
                    case "$25,000": case "$30,000": return "C";
                    case "$40,000": return "D";
                    case "$50,000": return "E";
                    default: return "N";
            }
        }

        /// <summary>
        /// Any text other than blank or None that does not contain Above counts as an in-ground
        /// pool.
        /// </summary>
        private string GetPool(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted) || Submitted == "None")
            {
                return "N";
            }
            else if (Submitted.Contains("Above"))
            {
                return "A";
            }
            else
            { 
                return "I";
            }
        }

        /// <summary>
        /// Expects upper-case text, which the caller supplies, and tests substrings in order, so
        /// the first key found wins. Short keys match anywhere in the text. Blank or unmatched text
        /// gives Other. One group falls back to a fixed member name when no sub-key matches, while
        /// the other group falls back to Other.
        /// </summary>
        private string GetCurrentCarrior(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                return "Other";
            }
            else
            {
                if (Submitted.Contains("AMERICAN INTEGRITY")) return "AMERICAN INTEGRITY INSURANCE COMPANY OF FLORIDA";
                else if (Submitted.Contains("AMERICAN TRADITIONS")) return "AMERICAN TRADITIONS INSURANCE COMPANY";
                else if (Submitted.Contains("ARK ROYAL")) return "ARK ROYAL INSURANCE COMPANY";
                else if (Submitted.Contains("ASI") || Submitted.Contains("AMERICAN STRATEGIC")) return "ASI PREFERRED INSURANCE CORP.";
                else if (Submitted.Contains("AVATAR")) return "AVATAR PROPERTY & CASUALTY INSURANCE COMPANY";
                else if (Submitted.Contains("BANKERS")) return "BANKERS INSURANCE COMPANY";
                else if (Submitted.Contains("CAPITOL PREFERRED")) return "CAPITOL PREFERRED INSURANCE COMPANY, INC.";
                else if (Submitted.Contains("CITIZENS")) return "CITIZENS PROPERTY INSURANCE CORPORATION";
                else if (Submitted.Contains("CYPRESS")) return "CYPRESS PROPERTY AND CASUALTY INSURANCE COMPANY";
                else if (Submitted.Contains("EDISON")) return "EDISON INSURANCE COMPANY";
                else if (Submitted.Contains("FEDERATED")) return "FEDERATED NATIONAL INSURANCE COMPANY";
                else if (Submitted.Contains("FLORIDA FAMILY")) return "FLORIDA FAMILY INSURANCE COMPANY";
                else if (Submitted.Contains("FLORIDA PENINSULA")) return "FLORIDA PENINSULA INSURANCE COMPANY";
                else if (Submitted.Contains("GEO VERA") || Submitted.Contains("GEOVERA")) return "GEO VERA";
                else if (Submitted.Contains("HERITAGE")) return "HERITAGE PROPERTY & CASUALTY";
                else if (Submitted.Contains("HOMEOWNERS CHOICE") || Submitted.Contains("HOMEOWNERSCHOICE")) return "HOMEOWNERS CHOICE PROPERTY AND CASUALTY INSURANCE COMPANY";
                else if (Submitted.Contains("LLOYDS")) return "LLOYDS OF LONDON";
                else if (Submitted.Contains("OLYMPUS")) return "OLYMPUS INSURANCE COMPANY";
                else if (Submitted.Contains("PEOPLES TRUST")) return "PEOPLES TRUST INSURANCE COMPANY";
                else if (Submitted.Contains("PREPARED")) return "PREPARED INSURANCE COMPANY";
                else if (Submitted.Contains("SAFE HARBOR") || Submitted.Contains("CABRILLO")) return "SAFE HARBOR INSURANCE COMPANY";
                else if (Submitted.Contains("SAFEWAY")) return "SAFEWAY PROPERTY INSURANCE COMPANY";
                else if (Submitted.Contains("SAWGRASS")) return "SAWGRASS MUTUAL INSURANCE COMPANY";
                else if (Submitted.Contains("SECURITY FIRST")) return "SECURITY FIRST INSURANCE COMPANY";
                else if (Submitted.Contains("SOUTHERN FIDELITY")) return "SOUTHERN FIDELITY PROPERTY & CASUALTY INC.";
                else if (Submitted.Contains("SOUTHERN OAK")) return "SOUTHERN OAK INSURANCE COMPANY";
                else if (Submitted.Contains("ST. JOHNS") || Submitted.Contains("ST JOHNS") || Submitted.Contains("SAINT JOHNS")) return "ST. JOHNS INSURANCE COMPANY, INC.";
                else if (Submitted.Contains("TOWER HILL"))
                {
                    if (Submitted.Contains("PREFERRED")) return "TOWER HILL PREFERRED INSURANCE COMPANY";
                    else if (Submitted.Contains("PRIME")) return "TOWER HILL PRIME INSURANCE COMPANY";
                    else if (Submitted.Contains("SELECT")) return "TOWER HILL SELECT INSURANCE COMPANY";
                    else if (Submitted.Contains("SIGNATURE")) return "TOWER HILL SIGNATURE INSURANCE COMPANY";
                    else return "TOWER HILL PREFERRED INSURANCE COMPANY"; //If carrier is not specified assume Tower Hill Preferred
                }
                else if (Submitted.Contains("UNITED")) return "UNITED PROPERTY AND CASUALTY INSURANCE COMPANY, INC.";
                else if (Submitted.Contains("UNIVERSAL"))
                {
                    if (Submitted.Contains("NORTH AMERICA") || Submitted.Contains("NA")) return "UNIVERSAL INSURANCE COMPANY OF NORTH AMERICA";
                    else if (Submitted.Contains("PROPERTY") || Submitted.Contains("PC")) return "UNIVERSAL PROPERTY AND CASUALTY INSURANCE COMPANY";
                    else return "Other";
                }
                else if (Submitted.Contains("USAA")) return "USAA CASUALTY INSURANCE COMPANY";
                else return "Other";
            }
        }
        /// <summary>
        /// Unknown sprinkler text is treated as none.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "N";
                case "Partial": return "A";
                case "Full": return "B";
                default: return "N";
            }
        }

        /// <summary>
        /// Blank or within 5 miles sends 1, the same code as unknown text.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                    case "": case "Within 5 Miles": return "1";
                    case "More than 5 Miles": return "2";
                    default: return "1";
            }
        }

        /// <summary>
        /// Blank or within 1000 feet sends 2, the same code as unknown text.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                    case "": case "Within 1000 Feet": return "2";
                    case "More than 1000 Feet": return "3";
                    default: return "2";
            }
        }

        /// <summary>
        /// Only Yes sends I; every other value sends H.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "H";
                case "Yes": return "I";
                case "No": return "H";
                default: return "H";
            }
        }

        /// <summary>
        /// Unknown text is treated as no protection.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                    case "Unknown or None": return "V";
                    case "Basic": return "W";
                    case "Hurricane Protection": return "U";
                    default: return "V";
            }
        }
        
        /// <summary>
        /// The default label shares the first case group, so any text not listed sends A, as do
        /// Structural and N/A.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Unknown": default: return "A";
                case "Toe Nails": return "A";
                case "Clips": return "K";
                case "Single Wraps": return "J";
                case "Double Wraps": return "D";
                case "N/A": return "A";
                case "Structural": return "A";
            }
        }

        /// <summary>
        /// Only Level B, Level C and the concrete deck choices change the code; everything else
        /// sends A.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Unknown": default: return "A";
                case "Level A": return "A";
                case "Level B" : return "BA";
                case "Level C" : return "AZ";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "BB";
                case "Metal Deck - Type II or III":
                    return "A";
                case "Wood Deck - Type II only":
                    return "A";
            }
        }

        /// <summary>
        /// Used for units and other non-house structures. Wood levels, wood deck and unknown text
        /// are overridden by building size: 4 to 6 floors with five or more units give B, and 7 or
        /// more give AY. For example, Level C in an 8-floor, 20-unit building sends AY, while
        /// concrete decks send BB at any size.
        /// </summary>
        private string GetRoofDeckAttachmentHO6(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Unknown": case "Level A":
                    if (floors >= 4 && floors <= 6 && unitsInBuildingInt >= 5) return "B";
                    else if (floors >= 7 && unitsInBuildingInt >= 5) return "AY";
                    else return "A";
                case "Level B":
                    if (floors >= 4 && floors <= 6 && unitsInBuildingInt >= 5) return "B";
                    else if (floors >= 7 && unitsInBuildingInt >= 5) return "AY";
                    else return "BA";
                case "Level C":
                    if (floors >= 4 && floors <= 6 && unitsInBuildingInt >= 5) return "B";
                    else if (floors >= 7 && unitsInBuildingInt >= 5) return "AY";
                    else return "AZ";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "BB";
                case "Metal Deck - Type II or III":
                    if (floors >= 4 && unitsInBuildingInt >= 5) return "AY";
                    else return "A";
                case "Wood Deck - Type II only":
                    if (floors >= 4 && floors <= 6 && unitsInBuildingInt >= 5) return "B";
                    else if (floors >= 7 && unitsInBuildingInt >= 5) return "AY";
                    else return "A";
                default:
                    if (floors >= 4 && floors <= 6 && unitsInBuildingInt >= 5) return "B";
                    else if (floors >= 7 && unitsInBuildingInt >= 5) return "AY";
                    else return "A";
            }
        }

        /// <summary>
        /// Homes built in 2002 or later get Z whatever covering was entered.
        /// </summary>
        private string GetRoofCovering(string Submitted, int Year)
        {
            if (Year < 2002)
            {
                switch (Submitted)
                {
                    case "": case "Unknown": return "N";
                    case "Non-FBC": return "N";
                    case "Meets FBC 2001": return "F";
                    case "Meets FBC 1994": return "F";
                    case "Reinf Concrete Roof Deck": return "F";
                    default: return "N";
                }
            }
            return "Z";
        }

        /// <summary>
        /// Usage other than Rental sends N, and an unknown or blank rental term falls to A like
        /// Annual.
        /// </summary>
        private string GetRentalFrequency(string rentalTerm, string usageType)
        {
            if (usageType != "Rental") return "N";
            switch(rentalTerm)
            {
                case "Daily": return "D";
                case "Weekly": return "W";
                case "Monthly":
                case "Quarterly":
                case "Semi-Annual":
                    return "M";
                case "Annual": return "A";
            }
            return "A";
        }

        /// <summary>
        /// Maps months of owner occupancy: 0 to 3 give S, 4 to 8 give P. 9 to 12 give M for an
        /// existing primary home not on a renters form, else N. The M case also adds a note to
        /// pqMessages on every call.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    return "S";
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                    return "P";
                case "9":
                case "10":
                case "11":
                case "12":
                case "9 months or more":
                    if (ho.NewPurchase != "Yes" && ho.UsageType == "Primary" && !HO4)
                    {
                        pqMessages += "Usage Type set to Homestead Exempt (Primary).\r\n";
                        return "M";
                    }
                    return "N";
                case "4 - 8 months": return "P";
                case "0 - 3 months": return "S";
                default: return "N";
            }
        }

        /// <summary>
        /// Unknown structure text is treated as single family.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "S";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)": return "T";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)": return "R";
                case "Duplex": return "D";
                case "Triplex": return "TX";
                case "Quadplex": return "QX";
                case "Condo": return "C";
                case "Apartment": return "A";
                case "Mobile Home": return "MT";
                default: return "S";
            }
        }

        /// <summary>
        /// Unknown gate text is treated as not gated.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No": return "N";
                case "Single Entry": return "S";
                case "24 hr Security": return "P";
                case "24 hr Manned Gate": return "G";
                case "Passkey Gate": return "K";
                default: return "N";
            }
        }
        /// <summary>
        /// Shingles other than wood share S, the tile types share C and the concrete variants share
        /// A; unknown text sends X.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                    case "Asbestos": return "D";
                    case "Asphalt Shingle": return "S";
                    case "Wood Shingle": return "W";
                    case "Composite Shingle": case "Architectural Shingles":
                        return "S";
                    case "Clay Tile": case "Barrel Tile": case "Flat Tile": case "Tile":
                        return "C";
                    case "Superior Construction w/Poured Concrete": case "Tile-Concrete": case "Poured Concrete":
                        return "A";
                    case "Metal": return "M";
                    case "Tar and Gravel": return "T";
                    case "Rubber": case "Rolled Roofing": case "Other":
                        return "X";
                    default: return "X";
            }
        }

        /// <summary>
        /// A blank shape is treated as gable; N/A and unknown text send O.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Gable": return "G";
                case "Hip": return "H";
                case "N/A": return "O";
                case "Flat": return "F";
                default: return "O";
            }
        }

        /// <summary>
        /// Unknown construction is treated as masonry, M.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": case "Concrete Block - Stucco": case "Solid Brick": case "Solid Stone":
                    return "M";
                case "Superior": 
                    return "S";
                case "Frame": case "Frame - Stucco": case "Aluminum Siding": case "Vinyl Siding": case "Wood Siding": case "Hardiplank Siding":
                    return "F";
                case "Masonry Veneer": case "Brick Veneer": case "Stone Veneer":
                    return "V";
                case "Logs": case "Asbestos":
                    return "F";
                case "Masonry 50% - Frame 50%":
                    return "B";
                case "Masonry 75% - Frame 25%": case "Masonry 67% - Frame 33%":
                    return "A";
                default: return "M";
            }
        }

        /// <summary>
        /// Sets one form flag to true and returns the form code, treating unknown text as HO3. The
        /// flags are only ever set to true in this class.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "4";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "6";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "DP3";
                default:
                    HO3 = true;
                    return "3";
            }
        }

        /// <summary>
        /// Small deductibles, Excluded and 1% all send 500, and FloridaPen on forms other than DP3
        /// drops $5,000 to $2,500. Each branch also stores the shown amount on PQ.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                case "1%":
                case "$100": case "$250": case "$500":
                    PQ.AllOtherPerils = "$500";
                    return "500";
                case "$1,000":
                    PQ.AllOtherPerils = "$1,000";
                    return "1000";
                case "$2,500":
                    PQ.AllOtherPerils = "$2,500";
                    return "2500";
                case "$5,000":
                    if (company == Company.FloridaPen && !DP3) goto case "$2,500";
                    PQ.AllOtherPerils = "$5,000";
                    return "5000";
                default:
                    PQ.AllOtherPerils = "$1,000";
                    return "1000";
            }
        }

        /// <summary>
        /// $200,000 is sent as 300000. $500,000 or $1,000,000 is capped at 400000 except on DP3,
        /// which sends 500000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                    return "100000";
                case "$200,000":
                case "$300,000":
                    return "300000";
                case "$400,000":
                    return "400000";
                case "$500,000":
                case "$1,000,000":
                    if (DP3) return "500000"; // For DP3 VIP allows $500,000. BelmeRo sends the max.
                    return "400000";
                default:
                    return "100000";
            }
        }

        /// <summary>
        /// $1,000 rises to 2000, $2,500 to 3000 and $10,000 is capped at 5000; $0 sends Excluded
        /// only on DP3.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    if (DP3) return "Excluded"; // For DP3 VIP allows $0
                    return "2000"; // For HO3 VIP requires $2,000 minimum
                case "$1,000":
                case "$2,000":
                    return "2000";
                case "$2,500":
                case "$3,000":
                    return "3000";
                case "$4,000":
                    return "4000";
                case "$5,000":
                case "$10,000":
                    return "5000";
                default:
                    return "2000";
            }
        }

        /// <summary>
        /// For forms other than HO6, a dollar choice becomes code A for $500 when coverage is at
        /// most 99,999; otherwise it jumps to the 2% code N with a note. For HO6 the dollar amount
        /// becomes a percentage of Coverage C: $2,500 on 30,000 is about 8.3%, which picks 5% and
        /// E. A 1% to 3% choice sends 2%.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted, string Coverage)
        {
            switch(Submitted)
            {
                case "Excluded":
                    PQ.HurricaneDeductible = "Excluded";
                    return "X";
                case "$500":
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    double covDouble = Convert.ToDouble(CF.GetNumbersOnly(Coverage));
                    if (!HO6)
                    {
                        if (covDouble > 99999)
                        {
                            pqMessages += "$500 Hurricane deductible is only available if Cov C less than or equal to $99,999. Quoted with 2% Hurricane Deductible." + Environment.NewLine;
                            goto case "1%";
                        }

                        PQ.HurricaneDeductible = "$500";
                        return "A";
                    }
                    double percent = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / covDouble) * 100;
                    if (percent < 5)
                        goto case "1%";
                    if (percent < 10)
                        goto case "5%";
                    goto case "10%";
                case "1%": case "2%": case "3%":
                    PQ.HurricaneDeductible = "2%";
                    return "N";
                case "5%":
                    PQ.HurricaneDeductible = "5%";
                    return "E";
                case "10%":
                    PQ.HurricaneDeductible = "10%";
                    return "H";
                default:
                    PQ.HurricaneDeductible = "2%";
                    return "N";
            }
        }

        /// <summary>
        /// Unknown company values fall back to the Edison name.
        /// </summary>
        private string GetCarrierName()
        {
            switch (company)
            {
                case Company.Edison: return "Edison";
                case Company.FloridaPen: return "Florida Peninsula";
                case Company.Ovation: return "Ovation";
                default: return "Edison";
            }
        }

        /// <summary>
        /// Each company has a fixed carrier id, with the Edison id as the fallback.
        /// </summary>
        private Guid GetCarrierId()
        {
            switch (company)
            {
                case Company.Edison: return new Guid("a0fed3e7-33b1-11ea-b9f6-000d3a7ae61a");
                case Company.FloridaPen: return new Guid("a0fec300-33b1-11ea-b9f6-000d3a7ae61a");
                case Company.Ovation: return new Guid("2b169d78-2191-4d12-bce1-b93a98d0c013");
                default: return new Guid("a0fed3e7-33b1-11ea-b9f6-000d3a7ae61a");
            }
        }
    }
}
