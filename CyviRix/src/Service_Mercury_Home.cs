/*
 * Builds a homeowners quote request for one carrier, posts it as an XML SOAP envelope, and turns
 * the reply into a quote or a zero quote. CarrierSpecificTranslator runs first: it checks the
 * agency code, state and form type, then flattens the client and property data into the private
 * string fields as carrier codes. CreateRequestObject then builds the envelope from those fields
 * through a tree of Create* builders. Each builder returns an element or null, so optional parts
 * drop out of the XML. CreateRestClient and CreateRestRequest send the body as an XML POST, and
 * ParseForCarrierResults extracts the embedded response document, reports the carrier's messages,
 * and calls GetCurrentCoverages before CreateQuote. The fields are state shared across these
 * stages, so the translator has to fill them before any builder reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System.Data.Common;
using System.Xml.Linq;
using Newtonsoft.Json;
using System.Web;

namespace CyviRix
{
    /// <summary>
    /// Carrier-specific overrides of ServicePropertyCarrier. Every value sent is parked in the
    /// private fields below between translation and request building, so one instance holds the
    /// data for one quote run.
    /// </summary>
    class Service_Mercury_Home : ServicePropertyCarrier
    {
        // internal variables
        XDocument xmlResponse;

        /// <summary>
        /// Sent as ClientDt in the sign-on block.
        /// </summary>
        string currentDate;
        /// <summary>
        /// Sent as TransactionRequestDt in the quote request.
        /// </summary>
        string currentDateTime;
        /// <summary>
        /// Carrier policy type code from GetFormType. An empty value makes the translator stop with
        /// a zero quote, so whenever the builders run it holds one of the four supported codes.
        /// </summary>
        string formType;

        string phoneHome;
        string PhoneType;
        string ISRRquid;
        string homeRquid;
        string emailAddress;
        string dateOfBirth;
        string maritalStatus;
        string gender;
        string nameSuffix;
        string coAppNameSuffix;
        string phoneAlt;
        string phoneCell;
        string generalAddress;
        string generalAddress2;
        string generalCity;
        string generalState;
        string generalZip;
        string generalCounty;
        string term;
        string effectiveDate;
        string currentExpirationDate;
        /// <summary>
        /// Holds the yyyy-MM-dd string returned by AddMonthsToDate. Although it is typed object,
        /// the only assignment is that string, and CreateContractTerm writes it as the ExpirationDt
        /// content.
        /// </summary>
        object expirationDate;
        string currentCarrier;
        string monthsInsured;
        string residenceType;
        string residenceOwnership;
        string residenceYears;
        string creditPermission;
        string ePolicy;
        string priorAddress;
        string priorAddress2;
        string priorCity;
        string priorState;
        string priorZip;
        string priorCounty;
        /// <summary>
        /// Raw TotalPremium text from the response. It is cleared before each lookup, so a failed
        /// lookup leaves it empty and no quote is created.
        /// </summary>
        string theQuote;
        string multiPolicy;
        string aaaMember;
        string yearsAtCurrentAddress;
        string monthsAtCurrentAddress;
        string purchaseDate;
        string construction;
        string foundation;
        string unitsInBuilding;
        string roofMaterial;
        string impactResistantRoof;
        string openingProtection;
        string structureType;
        string occupancyType;
        string protectionClass;
        string fireHydrant;
        string fireStation;
        string burglarAlarm;
        string fireAlarm;
        string sprinklers;
        string heatingUpdateType;
        string heatingYear;
        string plumbingYear;
        string plumbingUpdateType;
        string roofUpdateType;
        string roofYear;
        string wiringUpdateYear;
        string wiringUpdateType;
        string families;
        string stories;
        string poolSlide;
        string poolFence;
        /// <summary>
        /// Coverage amounts are kept as strings because they are written straight into XML
        /// elements. Coverage A and B also feed the stored quote in GetCurrentCoverages.
        /// </summary>
        string coverageA;
        string AOPDeductible;
        string windHail;
        string lossAssessment;
        string lawOrdinance;
        string coverageC;
        string coverageD;
        string coverageE;
        string coverageF;
        string coverageB;
        /// <summary>
        /// Element name for the all-perils deductible, either FormatInteger or FormatPct. It is
        /// chosen as a side effect of GetAOPDeductible, so that call has to come before
        /// CreateCoverageAWithDeductibles reads it.
        /// </summary>
        string aopType;
        string increaseReplacementCostOnDwelling;
        string waterBackup;
        string waterBackupAmount;
        string business;
        string daycare;
        string insuranceCanceled;
        string underConstruction;
        string trampoline;
        string heatingType;
        string dogWithBiteHistory;
        string viciousDog;
        string gatedCommunity;
        bool TX;

        /// <summary>
        /// Also used as the prefix of the log line written when the request file is created.
        /// </summary>
        public override string CarrierName { get { return "Mercury"; } }

        public override Guid Carrier_Id
        {
            // A new Guid is parsed from the same constant on every get, so callers always see one
            // fixed carrier identity.
            get { return new Guid("a0fed8fe-33b1-11ea-b9f6-000d3a7ae61a"); }
        }

        public override Guid Endpoint_Id
        {
            // Fixed in the same way as Carrier_Id: the constant is parsed again on every access.
            get { return new Guid("f821be23-ce1a-420d-9a60-ed5360a79d74"); }
        }

        /// <summary>
        /// Chosen per call from CLI.Username, and CreateRestClient calls it while building the
        /// client, so the target host follows the signed-in user at send time.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (CLI.Username == "demo.stage.user")
                return "https://mrstage.mercuryinsurance.com/QuoteServiceHOWeb/QuoteRateHO";
            return "https://mr.mercuryinsurance.com/QuoteServiceHOWeb/QuoteRateHO";
        }

        public override ServiceFormat GetServiceFormat()
        {            
            // Declares XML, which matches the SOAP envelope that CreateRequestObject returns and
            // the XML content type that CreateRestRequest sets.
            return ServiceFormat.XML;
        }

        /// <summary>
        /// Hands the client, the home record and the optional flags to the base constructor. No
        /// extra setup happens here; all field state comes later from CarrierSpecificTranslator.
        /// </summary>
        public Service_Mercury_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null)
            : base(C, H, HandsFree, TreeNode) { }

        /// <summary>
        /// Validates the agency, state and form, then flattens client and property data into
        /// carrier codes held in fields that the Create* builders read later. It returns false
        /// after storing a zero quote whenever quoting cannot continue.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Checked first, so a missing agency code is reported before the state or form.
            if (string.IsNullOrWhiteSpace(CLI.AgencyId))
            {
                // Description becomes the zero quote's short description, while pqMessages carries
                // the longer guidance shown to the user.
                string Description = " Agency code is required to quote Mercury. ";
                // Assignment rather than append, so any earlier messages are dropped from the zero
                // quote.
                pqMessages = "Please have your agency admin add your Mercury agency code to BelmeRo Site Manager.\r\n\r\n";
                pqMessages += "No quote created on the Mercury site.\r\n";

                // valid is cleared and the zero quote is stored before returning false, so the
                // caller gets both a failure flag and a record explaining why.
                valid = false;
                CreateZeroQuote(Description, "", pqMessages, "");
                return false;
            }

            // Both test user names get the staging note. Because it is appended, it lasts only
            // until a later failure assigns pqMessages afresh, as the state and form checks below
            // do.
            if (CLI.Username == "demo.qa.user" || CLI.Username == "demo.stage.user")
            {
                pqMessages += "Quoted in staging environment.\r\n\r\n";
            }

            // Appended rather than assigned, so it keeps the staging note above.
            if (ho.RCE) pqMessages = pqMessages + "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            // addDesc is appended to, so this caution joins any description text the base class
            // already holds.
            addDesc += " Premium may change when quote is opened on site and carrier runs Reports. ";

            // Separate request IDs for the outer service request and the inner home quote request;
            // they are new on every run.
            ISRRquid = Guid.NewGuid().ToString();
            homeRquid = Guid.NewGuid().ToString();

            // The two calls differ only in their second flag. The results go to ClientDt and
            // TransactionRequestDt.
            currentDate = CF.CreateAcordDateTime("", true, true, false, false);
            currentDateTime = CF.CreateAcordDateTime("", false, true, false, false);

            // Any state other than "TX" stops here. Because this check comes before the form
            // check, an unsupported form in another state reports the state, not the form.
            if (ho.State != "TX")
            {
                string Description = " Mercury is only available for quoting in TX.";
                pqMessages = "Mercury Home is not available to quote in " + ho.State + ".\r\n\r\n";
                pqMessages += "No quote created on the Mercury site.\r\n";

                // The request IDs and dates above have already been set at this point, but no
                // request is built after a false return.
                valid = false;
                CreateZeroQuote(Description, "", pqMessages, "");
                return false;
            }

            // GetFormType returns an empty string for HO-8, DP-1, DP-3, the mobile home forms and
            // any unknown text. Only HO3, HO4, HO5 and HO6 pass this check.
            formType = GetFormType(ho.FormType);
            if (string.IsNullOrWhiteSpace(formType))
            {
                string Description = " Mercury is not available for quoting " + ho.FormType + " in TX.";
                pqMessages = "Mercury Home is not available to quote " + ho.FormType + " in " + ho.State + ".\r\n\r\n";
                pqMessages += "No quote created on the Mercury site.\r\n";

                valid = false;
                CreateZeroQuote(Description, "", pqMessages, "");
                return false;
            }

            // Only numbers with exactly 10 digits are sent, formatted as +1-AAA-NNNNNNN; for
            // example 5125550123 becomes "+1-512-5550123". Any other length leaves the field
            // unset.
            if (CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber).Length == 10)
            {
                // The digits are taken again rather than reused from the length check. For example
                // "(512) 555-0123" reduces to 5125550123 and is then split after three digits.
                phoneHome = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
                phoneHome = "+1-" + phoneHome.Substring(0, 3) + "-" + phoneHome.Substring(3);
                // PhoneType is overwritten by each later valid number, and CreateCommunications
                // does not read it.
                PhoneType = "Home";
            }

            // The alternate number gets the same 10-digit check and +1 formatting.
            // CreateCommunications later sends it with the "Business" use code.
            if (CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt).Length == 10)
            {
                phoneAlt = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
                phoneAlt = "+1-" + phoneAlt.Substring(0, 3) + "-" + phoneAlt.Substring(3);
                PhoneType = "Alternate";
            }

            // The cell number is formatted the same way and ends up labeled "Alternate" in
            // Communications.
            if (CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell).Length == 10)
            {
                phoneCell = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell);
                phoneCell = "+1-" + phoneCell.Substring(0, 3) + "-" + phoneCell.Substring(3);
                PhoneType = "Alternate";
            }

            // The result is sent only when it is not blank, since CreateEmailAddress drops an
            // empty value.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // Date of birth is converted with the same flag pattern as the purchase date, which
            // the two date-only fields share.
            dateOfBirth = CF.CreateAcordDateTime(client.DateOfBirth, true, false, false, false);
            // Unknown marital status text falls back to "S" and unknown gender to "M", so both
            // PersonInfo codes are always filled.
            maritalStatus = GetMaritalStatusCode(client.MaritalStatus);
            gender = GetGenderCode(client.Gender);
            // Only I, II, III, Jr. and Sr. give a suffix code. Every other input gives an empty
            // string.
            nameSuffix = GetNameSuffix(client.NameSuffix);
            coAppNameSuffix = GetNameSuffix(client.CoApplicantNameSuffix);
            // The property address is used only when all five parts are present; otherwise the
            // client's mailing address is used as a whole, so the parts are never mixed.
            if(!string.IsNullOrWhiteSpace(ho.Address) && !string.IsNullOrWhiteSpace(ho.City) && !string.IsNullOrWhiteSpace(ho.State) && !string.IsNullOrWhiteSpace(ho.Zip) && !string.IsNullOrWhiteSpace(ho.County))
            {
                // These general* fields feed the insured's mailing Addr only. CreateLocation reads
                // the property address directly from ho.
                generalAddress = ho.Address;
                generalAddress2 = ho.Address2;
                generalCity = ho.City;
                generalState = ho.State;
                generalZip = ho.Zip;
                generalCounty = ho.County;
            } else {
                generalAddress = client.Address;
                generalAddress2 = client.Address2;
                generalCity = client.City;
                generalState = client.State;
                generalZip = client.Zip;
                generalCounty = client.County;
            }           
            
            // "01/01/0001" is treated as an unset purchase date.
            if(!string.IsNullOrEmpty(ho.PurchaseDate) && ho.PurchaseDate != "01/01/0001")
            {
                // purchaseDate is sent as PurchaseDt and also decides whether PersApplicationInfo
                // appears, because monthsAtCurrentAddress is set only on this branch.
                purchaseDate = CF.CreateAcordDateTime(ho.PurchaseDate, true, false, false, false);
                // Months from purchase to the effective date, sent as LengthTimeCurrentAddr;
                // yearsAtCurrentAddress is only ever cleared.
                string MonthsAtCurrentAddress = CF.GetMonthsDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate).ToString();
                // The count is converted to text, back to an integer and to text again, so
                // monthsAtCurrentAddress holds a plain integer string.
                int numbMonthsAtCurrentAddress = CF.ConvertStringToInteger(MonthsAtCurrentAddress);
                    monthsAtCurrentAddress = numbMonthsAtCurrentAddress.ToString();
            }
            else {
                // Both are cleared so that CreatePersApplicationInfo returns null and no
                // length-of-residence block is sent.
                yearsAtCurrentAddress = "";
                monthsAtCurrentAddress = "";
            }

            // The previous address is looked up by the client's Id. The prior* fields are filled
            // only when a non-empty street line comes back; otherwise they keep their earlier
            // values.
            PreviousAddress pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if (pa != null && !string.IsNullOrEmpty(pa.Address))
            {
                priorAddress = pa.Address;
                priorAddress2 = pa.Address2;
                priorCity = pa.City;
                priorState = pa.State;
                priorZip = pa.Zip;
                priorCounty = pa.County;
            }

            // LogFileName is passed so the helper can log while it settles the policy effective
            // date.
            string polEffDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // Effective dates more than 60 days out are capped at today plus 60 days.
            if (CF.GetDaysDifferenceFromDate(polEffDate) > 60)
            {                
                // The cap is measured from the local clock at run time. An effective date 90 days
                // out is moved to today plus 60, and one 30 days out is left as it is.
                DateTime tempDate = DateTime.Now;
                tempDate = tempDate.AddDays(60);
                polEffDate = tempDate.ToString("MM/dd/yyyy");
            }
            // The result is used in three places: TransactionEffectiveDt, ContractTerm EffectiveDt
            // and the base for the expiration date.
            effectiveDate = CF.CreateAcordDateTime(polEffDate, true, true, false, false);
            // Cleared on every run.
            currentExpirationDate = "";
            // The requested term is annual, so the expiration date is twelve months after the
            // effective date.
            term = "12";
            // AddMonthsToDate parses effectiveDate and adds the 12 months in term, giving the same
            // day one year later in yyyy-MM-dd form.
            expirationDate = AddMonthsToDate(effectiveDate, term);

            // CreditPermission must be non-null or ToUpper throws.
            creditPermission = client.CreditPermission.ToUpper();
            // EPolicy is converted to a Y/N value with the shared helper.
            ePolicy = GetYNFromTrueFalse(client.EPolicy);

            // Any current carrier whose name contains "mercury", in any case, sets the
            // multi-policy flag.
            if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.CurrentCarrier.ToLower().Contains("mercury"))
            {
                multiPolicy = "1";
            }
            
            // Mixed masonry-and-frame entries are resolved inside GetConstruction by reading a
            // second field on ho.
            construction = GetConstruction(ho.Construction);
            foundation = GetFoundation(ho.FoundationType);

            // Named multi-unit structures fix the unit count; others use the entered count, with a
            // default of 1 when blank.
            if (ho.StructureType == "Single Family") unitsInBuilding = "1";
            else if (ho.StructureType == "Duplex") unitsInBuilding = "2";
            else if (ho.StructureType == "Triplex") unitsInBuilding = "3";
            else if (ho.StructureType == "Quadplex") unitsInBuilding = "4";
            else unitsInBuilding = ho.UnitsInBuilding;
            // An empty value from UnitsInBuilding, or a structure type outside the four named ones
            // with no unit count, ends up as one unit.
            if (string.IsNullOrEmpty(unitsInBuilding)) unitsInBuilding = "1";

            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            impactResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // Duplex, triplex and quadplex all map to the dwelling code here, so the unit count
            // set above is what distinguishes them in the request.
            structureType = GetStructureType(ho.StructureType);
            occupancyType = GetOccupancyType(ho.UsageType);
            // Passed through exactly as entered, with no mapping.
            protectionClass = ho.ProtectionClass;
            // The hydrant and fire station answers become numeric distances, with blank input
            // treated as the nearer bracket.
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            fireStation = GetFireStation(ho.FireStation);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);

            // For each system, an update year that is blank, "-1" or equal to YearBuilt counts as
            // original construction, and YearBuilt is sent as the improvement year.
            heatingUpdateType = "O";
            // For example, with YearBuilt "1990" and UpdateHeatingYear "2010" the code is "C" with
            // year 2010. An update year of "1990", "-1" or blank gives "O" with year 1990.
            if (!string.IsNullOrEmpty(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != "-1" && ho.UpdateHeatingYear != ho.YearBuilt)
            {
                heatingUpdateType = "C"; /* Complete Heating Update */
                heatingYear = ho.UpdateHeatingYear;
            }
            else
            {
                heatingYear = ho.YearBuilt;
            }

            // Plumbing follows the same rule as heating and only ever produces "O" or "C".
            plumbingUpdateType = "O"; /* Original Construction */
            if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != "-1" && ho.UpdatePlumbingYear != ho.YearBuilt)
            {
                plumbingYear = ho.UpdatePlumbingYear;
                plumbingUpdateType = "C"; /* Complete Update */
            }
            else
            {
                plumbingYear = ho.YearBuilt;
            }

            // Roof is the only system where a partial update is told apart. A qualifying year with
            // UpdateRoofType "Partial" gives "P"; any other type gives "C".
            roofUpdateType = "O"; /* Original Construction */
            if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && ho.UpdateRoofYear != "-1" && ho.UpdateRoofYear != ho.YearBuilt)
            {
                roofYear = ho.UpdateRoofYear;
                if (ho.UpdateRoofType == "Partial") roofUpdateType = "P"; /* Partial Update */
                else roofUpdateType = "C"; /* Complete Update */
            }
            else
            {
                roofYear = ho.YearBuilt;
            }

            // Wiring follows the heating rule. Its year field is named wiringUpdateYear but
            // carries YearBuilt when there was no update.
            wiringUpdateType = "O"; /* Original Construction */
            if (!string.IsNullOrEmpty(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != "-1" && ho.UpdateElectricalYear != ho.YearBuilt)
            {
                wiringUpdateYear = ho.UpdateElectricalYear; /* Complete Wiring Update */
                wiringUpdateType = "C";
            }
            else
            {
                wiringUpdateYear = ho.YearBuilt;
            }

            // Family counts from 5 to 9 are reduced to 4, and blank or unknown counts to 1.
            families = GetFamilies(ho.Families);
            // Half-story values get an H suffix, so "1.5" becomes "1H". Unknown values fall back
            // to one story.
            stories = GetStories(ho.Stories);

            // Pool answers are set only when a pool exists; CreatePool uses an empty poolSlide to
            // leave out the whole SwimmingPool element.
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                // Both pool answers start at "0" and are raised to "1" only by a true flag. A
                // fence and a screened enclosure each count as a fence.
                poolSlide = "0"; /* No */
                if (ho.PoolDivingboardSlide)
                {
                    poolSlide = "1"; /* Yes */
                }
                poolFence = "0"; /* No */
                if (ho.PoolFence || ho.PoolScreenedEnclosure)
                {
                    poolFence = "1"; /* Yes */
                }
            }


            // Coverage A is rounded up to the nearest 1000, and C and D to the nearest 100.
            coverageA = CF.RoundUp(ho.CoverageA, 1000);
            coverageC = CF.RoundUp(ho.CoverageC, 100);
            coverageD = CF.RoundUp(ho.CoverageD, 100);
            // Coverage E and F are mapped onto fixed carrier amounts rather than rounded, so
            // entries outside their tables fall back to that mapping's default.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Coverage B is 10% of rounded Coverage A; for example 250000 gives "25000". A
            // fractional result would keep its decimals in the string.
            coverageB = (CF.ConvertStringToInteger(coverageA) * 0.10).ToString();

            // This call also resets and sets aopType, so it has to run before any request building
            // that writes the all-perils deductible.
            AOPDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // An "Excluded" choice leaves windHail empty, which makes
            // CreateCoverageAWithDeductibles omit the wind deductible. CreateDwell separately adds
            // the WHAWN coverage code for that case.
            windHail = GetWindHailDeductible(ho.WindHailDeductible);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            lawOrdinance = GetLawOrdinance(ho.AdditionalLawOrdinance);

            if (ho.IncreaseReplacementCostOnDwelling)
            {
                // The value "50" is two characters long, so CreateCoverageLimit writes it under
                // FormatPct for the FVREP coverage.
                increaseReplacementCostOnDwelling = "50"; /* 50 percent */
            }

            if (ho.WaterBackup)
            {
                // Only waterBackupAmount is written to the request, as the SEWER limit. With water
                // backup off both stay null and that coverage is left out.
                waterBackup = "YES";
                waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);
            }

            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);

            // Only one of the two can be set. A business gives option code "27" under the BUS
            // coverage, and a daycare gives a YES answer to the GENRL20 question.
            if (ho.BusinessOnPremises == "Business")
            {
                business = "27"; /* Amount 1000 */
            }
            else if (ho.BusinessOnPremises == "Daycare")
            {
                daycare = "YES";
            }

            // Each underwriting field is only ever set to "YES" and is never cleared here. A false
            // flag leaves it null, so CreateQuestionAnswer leaves that question out.
            if (ho.underwriting.InsuranceCanceled)
            {
                insuranceCanceled = "YES";
            }

            if (ho.underwriting.DogWithBiteHistory)
            {
                dogWithBiteHistory = "YES";
            }

            if (ho.underwriting.ViciousDog)
            {
                viciousDog = "YES";
            }

            // A home that is either under construction or under renovation answers the
            // PropertyBeingRenovated question.
            if (ho.UnderConstruction || ho.UnderRenovation)
            {
                underConstruction = "YES";
            }

            if (ho.underwriting.Trampoline)
            {
                trampoline = "YES";
            }

            // Central heat and air overrides the primary heat source.
            if (ho.CentralHeatAndAir == "Yes") heatingType = "Electric";
            else heatingType = GetHeatingType(ho.PrimaryHeatSource);

            // Reaching this point means the agency, state and form checks all passed and every
            // field the builders read has been assigned.
            return true;
        }

        /// <summary>
        /// Gas gives "G", electric gives "Electric", and the three oil tank options give "Oil".
        /// Propane, none and unknown give an empty string, and CreateDwell still writes that as an
        /// empty FuelTypeCd element.
        /// </summary>
        private string GetHeatingType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    { return ""; }
                case "None":
                    { return ""; }
                case "Gas":
                    { return "G"; }
                case "Electric":
                    { return "Electric"; }
                case "Propane":
                    { return ""; }
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    {
                        return "Oil";
                    }
                default:
                    { return ""; }
            }
        }

        /// <summary>
        /// Single-entry and passkey gates share the "GC" code. "No" and unknown input give an empty
        /// string for the community element.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No": { return ""; }
                case "Single Entry": { return "GC"; }
                case "24 hr Security": { return "Limited Access"; }
                case "24 hr Manned Gate": { return "MANSE"; }
                case "Passkey Gate": { return "GC"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// "$30,000" is raised to 50000, and any value not in the table, including blank, is sent
        /// as 5000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "$2,000": { return "2000"; }
                case "$5,000": { return "5000"; }
                case "$10,000": { return "10000"; }
                case "$15,000": { return "15000"; }
                case "$20,000": { return "20000"; }
                case "$25,000": { return "25000"; }
                case "$30,000":
                case "$50,000": { return "50000"; }
                default: { return "5000"; }
            }
        }

        /// <summary>
        /// Only 10, 25 and 50 percent are supported. Anything else gives an empty value, which
        /// removes the BOLAW coverage from the request.
        /// </summary>
        private string GetLawOrdinance(string Submitted)
        {
            switch (Submitted)
            {
                case "10%": { return "10"; }
                case "25%": { return "25"; }
                case "50%": { return "50"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Amounts are grouped upward: $1,000 through $5,000 become 5000, $10,000 stays 10000, and
        /// $15,000 through $25,000 become 25000. Zero or blank sends no LAC coverage.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                    { return ""; }
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    { return "5000"; }
                case "$10,000": { return "10000"; }
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    { return "25000"; }
                default:
                    { return ""; }
            }
        }

        /// <summary>
        /// A "$0" entry is raised to 25000, so a zero liability limit is never sent. "$1,000,000"
        /// is capped at 500000, and unknown input gives 100000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0": { return "25000"; }
                case "$100,000": { return "100000"; }
                case "$200,000": { return "200000"; }
                case "$300,000": { return "300000"; }
                case "$400,000": { return "400000"; }
                case "$500,000":
                case "$1,000,000":
                    { return "500000"; }
                default: { return "100000"; }
            }
        }

        /// <summary>
        /// "$0" and unknown both give 1000, and "$10,000" is capped at 5000, so medical payments
        /// always fall between 1000 and 5000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    { return "1000"; }
                case "$2,000": { return "2000"; }
                case "$3,000": { return "3000"; }
                case "$4,000": { return "4000"; }
                case "$5,000":
                case "$10,000":
                    { return "5000"; }
                default: { return "1000"; }
            }
        }

        /// <summary>
        /// Side effect: sets aopType, which is "FormatPct" only for "1%". The AOP deductible is
        /// written in that format in CreateCoverageAWithDeductibles.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            // Reset on every call so that a "1%" from an earlier call cannot carry over. Only the
            // "1%" case changes it.
            aopType = "FormatInteger";
            switch (Submitted)
            {
                // The percent case returns "1", and CreateCoverageAWithDeductibles then writes it
                // under FormatPct. Unknown input gives a 2500 dollar deductible.
                case "1%": { aopType = "FormatPct"; return "1"; }
                case "$100": { return "100"; }
                case "$250": { return "250"; }
                case "$500": { return "500"; }
                case "$1,000": { return "1000"; }
                case "$2,500": { return "2500"; }
                case "$5,000": { return "5000"; }
                default: { return "2500"; }
            }
        }

        /// <summary>
        /// Several choices are mapped down to the nearest supported values ($2,000 and $5,000
        /// become 1500, 10% becomes 5). Unknown input defaults to 2%, and "Excluded" gives an empty
        /// value, so no wind deductible is sent.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            // Dollar results are three or more characters long and percent results a single digit,
            // which lets CreateCoverageAWithDeductibles pick FormatInteger or FormatPct by length.
            switch (Submitted)
            {
                case "Excluded": { return ""; }
                case "$500": { return "500"; }
                case "$1,000": { return "1000"; }
                case "$2,000": { return "1500"; }
                case "$5,000": { return "1500"; }
                case "1%": { return "1"; }
                case "2%": { return "2"; }
                case "3%": { return "3"; }
                case "4%": { return "4"; }
                case "5%": { return "5"; }
                case "10%": { return "5"; }
                default: { return "2"; }
            }
        }

        /// <summary>
        /// Bi-level and tri-level homes get their own codes rather than a story count.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1": { return "1"; }
                case "1.5": { return "1H"; }
                case "2": { return "2"; }
                case "2.5": { return "2H"; }
                case "3": { return "3"; }
                case "4": { return "4"; }
                case "Bi-Level": { return "BILEVEL"; }
                case "Tri-Level": { return "TRILEVEL"; }
                default: { return "1"; }
            }
        }

        /// <summary>
        /// Blank and "1" both give one family.
        /// </summary>
        private string GetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    { return "1"; }
                case "2": { return "2"; }
                case "3": { return "3"; }
                case "4": { return "4"; }
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    {
                        return "4";
                    }
                default: { return "1"; }
            }
        }

        /// <summary>
        /// The result is never empty: blank, "None" and unknown all give "N", and the four classes
        /// pass through unchanged.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    { return "N"; }
                case "Class 1": { return "Class 1"; }
                case "Class 2": { return "Class 2"; }
                case "Class 3": { return "Class 3"; }
                case "Class 4": { return "Class 4"; }
                default: { return "N"; }
            }
        }

        /// <summary>
        /// Only "All Openings protected" yields "YES" for the GLASH question. Windows-only
        /// protection and everything else give no answer.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":     { return ""; }
                case "All Openings protected": { return "YES"; }
                case "Only Windows protected": { return ""; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Partial and full systems get distinct codes. None and unknown give an empty value for
        /// the sprinkler code.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None": { return ""; }
                case "Partial": { return "PT"; }
                case "Full": { return "FU"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Smoke alarms and local fire alarms share "LO", and central station reporting gives "CN".
        /// The same value is written to both the fire and the smoke device codes.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": { return ""; }
                case "Smoke Alarm": { return "LO"; }
                case "Rep to Central Station": { return "CN"; }
                case "Local Fire Alarm": { return "LO"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Central station and local burglar alarms map to "CN" and "LO". "None" and unknown give
        /// an empty value.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": { return ""; }
                case "Rep to Central Station": { return "CN"; }
                case "Local Burglar Alarm": { return "LO"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// The two values sit on either side of 1000, so CreateDistanceToHydrant sends a distance
        /// in feet that falls in the right bracket. Blank input counts as within range.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    { return "999"; }
                case "More than 1000 Feet": { return "1001"; }
                default: { return "999"; }
            }
        }

        /// <summary>
        /// These are mile values on either side of 5 for CreateDistanceToFireStation, with blank
        /// input treated as within 5 miles.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    {
                        return "4";
                    }
                case "More than 5 Miles": { return "6"; }
                default: { return "4"; }
            }
        }

        /// <summary>
        /// Rental homes are sent as secondary occupancy, and unknown usage as primary.
        /// </summary>
        private string GetOccupancyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": { return "PRIMARY"; }
                case "Secondary": { return "SECONDARY"; }
                case "Seasonal": { return "SEASN"; }
                case "Rental": { return "SECONDARY"; }
                case "Vacant": { return "VACAN"; }
                default: { return "PRIMARY"; }
            }
        }

        /// <summary>
        /// Townhouse, rowhouse, condo and apartment get their own codes. Every other structure,
        /// including mobile homes, is sent with the dwelling code "DW".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": { return "DW"; }
                case "Townhouse (End Unit)": { return "THEndUnit"; }
                case "Townhouse (Center Unit)": { return "THCtrUnit"; }
                case "Rowhouse(End Unit)": { return "RHEndUnit"; }
                case "Rowhouse(Center Unit)": { return "RHCtrUnit"; }
                case "Duplex": { return "DW"; }
                case "Triplex": { return "DW"; }
                case "Quadplex": { return "DW"; }
                case "Condo": { return "CD"; }
                case "Apartment": { return "APT"; }
                case "Mobile Home": { return "DW"; }
                default: { return "DW"; }
            }
        }

        /// <summary>
        /// Several materials share a code: barrel tile and plain tile map to "CLAY", and flat and
        /// concrete tile map to "CONC". Unlisted materials fall back to "OT".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":      { return "ASPHS"; }
                case "Superior Construction w/Poured Concrete": { return "OT"; }
                case "Wood Shingle":         { return "WOODS"; }
                case "Composite Shingle":    { return "COMP"; }
                case "Architectural Shingles":    { return "ARCH"; }
                case "Barrel Tile":          { return "CLAY"; }
                case "Flat Tile":            { return "CONC"; }
                case "Tile":                 { return "CLAY"; }
                case "Tile-Concrete":        { return "CONC"; }
                case "Metal":                { return "METL"; }
                case "Tar and Gravel":       { return "TARGRB"; }
                case "Poured Concrete":      { return "CONR"; }
                case "Rubber":               { return "RUBB"; }
                case "Rolled Roofing":       { return "ROLL"; }
                case "Other":                { return "OT"; }
                default:                     { return "OT"; }
            }
        }

        /// <summary>
        /// Open foundations and every crawl space percentage map to "Crawl", and unknown input is
        /// sent as "Slab".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": { return "Slab"; }
                case "Open Foundation": { return "Crawl"; }
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    { return "Crawl"; }
                case "Piers (elevated)": { return "Post"; }
                case "Basement": { return "BS"; }
                default: { return "Slab"; }
            }
        }

        /// <summary>
        /// Unknown construction text returns an empty string, and CreateConstruction still writes
        /// it as an empty ConstructionCd element.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    {
                        return "StuccoC";
                    }
                case "Solid Brick":
                    {
                        return "BrkSol";
                    }
                case "Solid Stone":         { return "Sstone"; }
                case "Superior":            { return "ConPour"; }
                case "Frame":               { return "F"; }
                case "Frame - Stucco":      { return "StuccoF"; }
                case "Aluminum Siding":     { return "N"; }
                case "Vinyl Siding":        { return "I"; }
                case "Wood Siding":
                case "Hardiplank Siding":
                    { return "WoodSid"; }
                case "Masonry Veneer":
                case "Brick Veneer":
                    { return "BrkVen"; }
                case "Stone Veneer":        { return "StoneVen"; }
                case "Logs":                { return "L"; }
                case "Asbestos": return "F";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    {
                        // Mixed walls recurse on the frame or masonry construction field. Because
                        // those values are not mixed types themselves, the recursion ends after
                        // one level.
                        return GetConstruction(ho.FrameConstruction);
                    }
                // A mostly masonry wall is classified by the masonry field, while the 50/50 and
                // 67/33 mixes above use the frame field.
                case "Masonry 75% - Frame 25%":
                    {
                        return GetConstruction(ho.MasonryConstruction);
                    }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Professional suffixes and "IV" give an empty string, so only generational suffixes can
        /// appear in NameSuffix.
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I"           : { return "I"; }
                case "II"          : { return "II"; }
                case "III"         : { return "III"; }
                case "IV"          : { return ""; }
                case "Sr."         : { return "SR"; }
                case "Jr."         : { return "JR"; }
                case "Esq."        : { return ""; }
                case "D.D.S"       : { return ""; }
                case "D.D.S."      : { return ""; }
                case "M.D."        : { return ""; }
                case "Ph.D."       : { return ""; }
                default            : { return ""; }
            }
        }

        /// <summary>
        /// Each listed level is returned unchanged, and any other text gives an empty string.
        /// </summary>
        private string GetEducationLevel(string Submitted)
        {
            switch (Submitted)
            {
                case "No High School Diploma": { return "No High School Diploma"; }
                case "High School Diploma": { return "High School Diploma"; }
                case "Some College - No Degree": { return "Some College - No Degree"; }
                case "Vocational/Technical Degree": { return "Vocational/Technical Degree"; }
                case "Associates Degree": { return "Associates Degree"; }
                case "Bachelors": { return "Bachelors"; }
                case "Masters": { return "Masters"; }
                case "Phd": { return "Phd"; }
                case "Medical Degree": { return "Medical Degree"; }
                case "Law Degree": { return "Law Degree"; }
                default: { return ""; }
            }
        }

        private string GetGenderCode(string Submitted)
        {
            switch (Submitted)
            {
                case "Male": { return "M"; }
                case "Female": { return "F"; }
                default: { return "M"; }
            }
        }

        private string GetMaritalStatusCode(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": { return "S"; }
                case "Married": { return "M"; }
                case "Separated": { return "P"; }
                case "Divorced": { return "D"; }
                case "Widowed": { return "W"; }
                case "Domestic Partner": { return "C"; }
                default: { return "S"; }
            }
        }

        /// <summary>
        /// Expects a date string that Convert.ToDateTime can parse and returns yyyy-MM-dd; a blank
        /// date counts from today. An unparseable date throws.
        /// </summary>
        private string AddMonthsToDate(string theDate, string Mths)
        {
            // The date is parsed by Convert.ToDateTime using the current culture's rules, so the
            // incoming effectiveDate format has to be one that culture accepts.
            string retVal = "";
            int months = CF.ConvertStringToInteger(Mths);

            // A blank date counts from the local clock, so the result is today plus the given
            // months.
            if (string.IsNullOrWhiteSpace(theDate))
            {
                DateTime dt = DateTime.Now;
                dt = dt.AddMonths(months);

                retVal = dt.ToString("yyyy-MM-dd");
            }
            else
            {
                DateTime theDT = Convert.ToDateTime(theDate).AddMonths(months);
                retVal = theDT.ToString("yyyy-MM-dd");
            }
            return retVal;
        }

        /// <summary>
        /// Values from 12 years upward are capped at 11.
        /// </summary>
        private string GetYearsAtResidence(string Submitted)
        {
            // Whole years 0 through 11 pass through unchanged. Blank or non-listed text such as
            // "20" gives an empty string.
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
                    {
                        return Submitted;
                    }
                case "12":
                case "13":
                case "14":
                case "15":
                case "15+":
                    {
                        return "11"; /* 12 Years or Longer */
                    }
                default: { return ""; }
            }
        }

        /// <summary>
        /// The match is on the full display text of each form, so any change in wording falls to
        /// the default and turns into an unsupported-form zero quote.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": { return "HO3"; }
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": { return "HO4"; }
                case "HO-5: Comprehensive Home Owners Policy": { return "HO5"; }
                case "HO-6: Condo Owners Policy": { return "HO6"; }
                case "HO-8: Actual Cash Value": { return ""; }
                case "DP-1: Dwelling Fire (Basic)": { return ""; }
                case "DP-3 Dwelling Fire/Renters": { return ""; }
                case "MHO: Mobile Home Owners Policy": { return ""; }
                case "MDP: Mobile Home Dwelling Fire/Renters": { return ""; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Builds the SOAP envelope, saves it to requestFileName, and returns that file's text as
        /// the body, so the body is exactly what was logged to disk.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // Both prefixes are declared on the envelope, so the Body and process elements are
            // written with them. arg0 and everything inside it carry no namespace because they are
            // built from plain names.
            XNamespace xmlsoap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace mercury = "http://home.mercuryinsurance.com/";
            XDocument xmlRequest = new XDocument(
                new XElement(xmlsoap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soapenv", xmlsoap),
                new XAttribute(XNamespace.Xmlns + "home", mercury),
                new XElement(xmlsoap + "Body",
                new XElement(mercury + "process", CreateAcord()))));
            // Save overwrites requestFileName and writes an XML declaration, so the returned body
            // starts with that declaration as well.
            xmlRequest.Save(requestFileName);

            string tempLine = string.Empty;
            StreamReader reader = new StreamReader(requestFileName);
            tempLine = reader.ReadToEnd();
            reader.Close();

            // The log records only the file name, not the request content.
            Logging.writeLog(CarrierName + " XML file created:\r\n File Name:  " + requestFileName, LogFileName);

            return tempLine;
        }

        /// <summary>
        /// The ACORD document goes inside arg0 as a CDATA string, not as child XML, and the
        /// response is unwrapped the same way in ParseForCarrierResults.
        /// </summary>
        private XElement CreateAcord()
        {
            // ToString serializes the inner ACORD tree as text, and the CDATA wrapper keeps its
            // angle brackets from being escaped inside arg0.
            return new XElement("arg0",
                new XCData(
                    new XElement("ACORD",
                        CreateSignOnRQ(),
                        CreateInsuranceSvcRq()).ToString()));
        }

        private XElement CreateSignOnRQ()
        {
            // Sign-on carries the customer id, password block, client date, language and client
            // application identity, all built from fixed values apart from the date and version.
            return new XElement(
                "SignonRq",
                new XElement("SignonPswd",
                    CreateCustId(),
                    CreateCustPswd()),
                new XElement("ClientDt", currentDate),
                new XElement("CustLangPref", "EN-US"),
                CreateClientApp());
        }

        private XElement CreateCustId()
        {
            return new XElement(
                "CustId",
                new XElement("SPName", "QR"),
                new XElement("CustLoginId", "QR"));
        }

        private XElement CreateCustPswd()
        {
            return new XElement(
                "CustPswd",
                new XElement("EncryptionTypeCd", "NONE"),
                new XElement("Pswd", "YOUR_SERVICE_PASSWORD"));
        }

        private XElement CreateClientApp()
        {
            // The version comes from the global agency settings at build time.
            return new XElement(
                "ClientApp",
                new XElement("Org", "QR"),
                new XElement("Name", "BelmeRo"),
                new XElement("Version", QRGlobals.agency.BelmeRoVersion)
                );
        }

        private XElement CreateInsuranceSvcRq()
        {
            // The outer service request carries its own RqUID, separate from the one on the home
            // quote request nested below.
            return new XElement(
                "InsuranceSvcRq",
                new XElement("RqUID", ISRRquid), /* System Generated GUID */
                CreatePersHomeQuoteInqRq()
                );
        }

        private XElement CreatePersHomeQuoteInqRq()
        {
            // Child order follows this list. The insured and co-applicant builders may return
            // null, and XElement skips null content, so those blocks can drop out without the rest
            // shifting.
            return new XElement(
                "HomePolicyQuoteInqRq",
                new XElement("RqUID", homeRquid), /* System Generated GUID */
                new XElement("TransactionRequestDt", currentDateTime), /* Transaction Timestamp */
                new XElement("TransactionEffectiveDt", effectiveDate),
                new XElement("CurCd", "USD"),
                CreateProducer(),
                CreateInsuredOrPrincipal(),
                CreateInsuredOrPrincipalCoApp(),
                CreatePersPolicy(),
                CreateLocation(),
                CreateHomeLineBusiness()
                );
        }

        private XElement CreateProducer()
        {
            // The translator has already rejected a blank AgencyId, so ContractNumber always holds
            // a value here.
            return new XElement(
                "Producer",
                new XElement("ProducerInfo",
                new XElement("ContractNumber", CLI.AgencyId)));
        }

        /// <summary>
        /// Any exception is logged and null is returned; XElement skips null content, so the
        /// request would then be sent without the insured.
        /// </summary>
        private XElement CreateInsuredOrPrincipal()
        {
            try
            {
                return new XElement(
                "InsuredOrPrincipal",
                CreateGeneralPartyInfo(),
                CreateInsuredOrPrincipalInfo());
            }
            catch (Exception ex)
            {
                string error = ex.ToString();
                // Only the message goes to the log, and control falls through to the null return.
                Logging.writeLog("Error in CreateInsuredOrPrincipal:  " + ex.Message, LogFileName);
            }
            finally { }

            return null;
        }

        private XElement CreateItemIdInfo()
        {
            // Builds an ItemIdInfo holding an empty AgencyId element.
            return new XElement(
                "ItemIdInfo",
                new XElement("AgencyId"));
        }

        private XElement CreateInsuredOrPrincipalInfo()
        {
            // Gender, birth date and marital status come from the translator fields. Occupation is
            // passed raw from the client record.
            return new XElement(
                "InsuredOrPrincipalInfo",
                new XElement("InsuredOrPrincipalRoleCd", "Insured"), /* Pri Named Insd- Person Only */
                new XElement("PersonInfo",
                    new XElement("GenderCd", gender),
                    new XElement("BirthDt", dateOfBirth),
                    new XElement("MaritalStatusCd", maritalStatus),
                    CreateNodeIfNotBlank("OccupationDesc", client.Occupation)));
        }

        /// <summary>
        /// A co-applicant is sent only when both first and last names are present, and only with a
        /// name.
        /// </summary>
        private XElement CreateInsuredOrPrincipalCoApp()
        {
            // Whitespace-only names count as missing, so a co-applicant with just one name part is
            // not sent.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                return new XElement("InsuredOrPrincipal",
                    CreateGeneralPartyInfo(true)
                    );
            }
            return null;
        }

        private XElement CreatePersPolicy()
        {
            // ControllingStateProvCd is generalState, which the translator takes from the property
            // address or, if that is incomplete, from the client's address.
            return new XElement(
                "PersPolicy",
                CreateNodeIfNotBlank("PolicyNumber", ""),
                new XElement("LOBCd", "HOME"),
                new XElement("ControllingStateProvCd", generalState),
                CreateContractTerm(),
                CreatePersApplicationInfo()
                );
        }

        private XElement CreatePersApplicationInfo()
        {
            // A value exists only when a usable purchase date was given, so without one the policy
            // omits PersApplicationInfo.
            if(!string.IsNullOrEmpty(monthsAtCurrentAddress))
            {
                return new XElement("PersApplicationInfo",
                    new XElement("LengthTimeCurrentAddr",
                        new XElement("DurationPeriod",
                        new XElement("NumUnits", monthsAtCurrentAddress),
                        new XElement("UnitMeasurementCd", "MONTHS"))));
            }
            else { return null; }                
        }

        private XElement CreateContractTerm()
        {
            // The duration is the literal "12" and the expiration date is effective plus twelve
            // months, so a term changed to "6" during parsing does not appear in a request already
            // built.
            return new XElement(
                "ContractTerm",
                new XElement("EffectiveDt", effectiveDate),
                new XElement("ExpirationDt", expirationDate),
                new XElement("DurationPeriod",
                    new XElement("NumUnits", "12"),
                    new XElement("UnitMeasurementCd", "MONTHS"))
                );
        }

        private XElement CreateGeneralPartyInfo(bool CoApp = false)
        {
            // The primary insured gets name, address and communications. The co-applicant branch
            // below sends only a name.
            if (!CoApp)
            {
                return new XElement(
                "GeneralPartyInfo",
                CreateNameInfo(CoApp),
                CreateAddrInfo(),
                CreateCommunications());
            }
            else
            {
                return new XElement(
                "GeneralPartyInfo",
                CreateNameInfo(CoApp));                
            }
        }

        private XElement CreateNameInfo(bool CoApp = false)
        {
            if(CoApp)
            {
                // Co-applicant names come straight from the client record, with the suffix mapped
                // by the translator.
                return new XElement(
                "NameInfo",
                new XElement("PersonName",
                new XElement("Surname", client.CoApplicantNameLast),
                new XElement("GivenName", client.CoApplicantNameFirst),
                CreateNodeIfNotBlank("OtherGivenName", client.CoApplicantNameMiddle),
                CreateNodeIfNotBlank("NameSuffix", coAppNameSuffix)
                )
                );
            }
            else
            {
                return new XElement(
                "NameInfo",
                new XElement("PersonName",
                new XElement("Surname", client.NameLast),
                new XElement("GivenName", client.NameFirst),
                CreateNodeIfNotBlank("OtherGivenName", client.NameMiddle),
                CreateNodeIfNotBlank("NameSuffix", nameSuffix)
                )
                );
            }
        }

        /// <summary>
        /// These general* fields may hold the client's mailing address when the property address
        /// was incomplete. The address type code stays "StreetAddress" in both cases.
        /// </summary>
        private XElement CreateAddrInfo()
        {
            return new XElement(
                "Addr",
                new XElement("AddrTypeCd", "StreetAddress"),
                new XElement("Addr1", generalAddress),
                CreateNodeIfNotBlank("Addr2", generalAddress2),
                new XElement("City", generalCity),
                CreateNodeIfNotBlank("StateProvCd", generalState),
                new XElement("PostalCode", generalZip),
                CreateNodeIfNotBlank("County", generalCounty));
        }

        /// <summary>
        /// Not included in any request built here.
        /// </summary>
        private XElement CreatePreviousAddrInfo()
        {
            // The address is built only when the prior street line is non-empty, which the
            // translator sets from the previous address lookup.
            if (!string.IsNullOrEmpty(priorAddress))
            {
                return new XElement(
                    "Addr",
                    new XElement("AddrTypeCd", "PreviousAddress"),
                    new XElement("Addr1", priorAddress),
                    CreateNodeIfNotBlank("Addr2", priorAddress2),
                    new XElement("City", priorCity),
                    CreateNodeIfNotBlank("StateProvCd", priorState),
                    new XElement("PostalCode", priorZip),
                    CreateNodeIfNotBlank("County", priorCounty)
                    );
            }
            else { return null; }            
        }

        private XElement CreateCommunications()
        {
            // phoneCell is labeled "Alternate" and phoneAlt is labeled "Business"; null entries
            // are omitted.
            return new XElement(
                "Communications",
                CreatephoneInfo(phoneHome, "Home"),
                CreatephoneInfo(phoneCell, "Alternate"),
                CreatephoneInfo(phoneAlt, "Business"),
                CreateEmailAddress()
                );
        }

        /// <summary>
        /// A blank or whitespace email leaves EmailInfo out of Communications entirely.
        /// </summary>
        private XElement CreateEmailAddress()
        {
            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                return new XElement("EmailInfo",
                    new XElement("EmailAddr", emailAddress)
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// PhoneTypeCd is always "Phone", and the Type argument is what tells the numbers apart
        /// through CommunicationUseCd. A blank number yields null and is skipped.
        /// </summary>
        private XElement CreatephoneInfo(string Number, string Type)
        {
            if (!string.IsNullOrWhiteSpace(Number))
            {
                return new XElement("PhoneInfo",
                    new XElement("PhoneTypeCd", "Phone"),
                    new XElement("CommunicationUseCd", Type),
                    new XElement("PhoneNumber", Number)
                    );
            }
            else
            {
                return null;
            }
        }

        private XElement CreateLocation()
        {
            // Always uses the property address, even when the general address fell back to the
            // client's address.
            return new XElement(
                "Location",
                new XAttribute("id", "L1"),
                new XElement("ItemIdInfo", new XElement("AgencyId", "0001")),
                new XElement("Addr",
                    new XElement("Addr1", ho.Address),
                    CreateNodeIfNotBlank("Addr2", ho.Address2),
                    new XElement("City", ho.City),
                    CreateNodeIfNotBlank("StateProvCd", ho.State),
                    new XElement("PostalCode", ho.Zip),
                    CreateNodeIfNotBlank("County", ho.County))
                );
        }

        private XElement CreateHomeLineBusiness()
        {
            // The element holds the dwelling and an optional community code from
            // GetGatedCommunity.
            return new XElement(
                "HomeLineBusiness",
                new XAttribute("id", "LOB1"),
                new XElement("LOBCd", "HOME"), /* Homeowners, in PersPolicy as Mobilehome/Trailer would be, MHOME */
                new XElement("CompanyProductCd", "Mercury HOME"),
                CreateDwell(),
                CreateNodeIfNotBlank("com.mercury_Community", gatedCommunity)
                );
        }

        private XElement CreateDwell()
        {
            // LocationRef "L1" has to match the id set in CreateLocation. Renaming one without the
            // other would break the link between the dwelling and its address.
            return new XElement(
                "Dwell",
                new XAttribute("id", "DW1"),
                new XAttribute("LocationRef", "L1"),
                new XElement("PolicyTypeCd", formType), /* Dwelling Type */
                CreateNodeIfNotBlank("PurchaseDt", purchaseDate),
                CreateConstruction(),
                CreateDwellOccupancy(),
                CreateBldgProtection(),
                CreateBldgImprovements(),
                CreateDwellInspectionValuation(),
                CreatePool(),
                CreateCoverageAWithDeductibles("DWELL", coverageA),
                CreateCoverageLimit("PP", coverageC),
                CreateCoverageLimit("LOU", coverageD),
                CreateCoverageLimit("PL", coverageE),
                CreateCoverageLimit("MEDPM", coverageF),
                CreateCoverageLimit("LAC", lossAssessment),
                CreateCoverageLimit("BOLAW", lawOrdinance),
                CreateCoverageLimit("FVREP", increaseReplacementCostOnDwelling),
                CreateCoverageLimit("SEWER", waterBackupAmount),
                CreateCoverageOption("BUS", business),
                CreateCoverageCd("FND", ho.WaterDamageFoundation),
                CreateCoverageCd("WD", !ho.WaterDamageExclusion),
                CreateCoverageCd("WHAWN", ho.WindHailDeductible == "Excluded"),
                CreateCoverageCd("SINK", ho.SinkholeCoverage), /* Sinkhole */   
                CreateCoverageCd("FRAUD", ho.IdentityTheft),  /* Identify Theft */
                CreateCoverageCd("PIHOM", ho.PersonalInjuryCoverage),  /* Personal Injury */
                CreateQuestionAnswer("GENRL20", daycare),  /* Daycare (Business) */
                CreateQuestionAnswer("GENRL21", insuranceCanceled),  /* Insurance Canceled */
                CreateQuestionAnswer("GENRL24", dogWithBiteHistory),  /* Dog Bite */
                CreateQuestionAnswer("AGLIA24", viciousDog),  /* History of Vicious Dog or Animal */
                CreateQuestionAnswer("PropertyBeingRenovated", underConstruction), /* Under Construction/Renovation */
                CreateQuestionAnswer("GENRL31", trampoline), /* Trampoline */
                CreateQuestionAnswer("GLASH", openingProtection), /* Opening Protection */
                new XElement("HeatingUnitInfo", new XElement("FuelTypeCd", (heatingType)))
                );
        }

        /// <summary>
        /// YearBuilt is sent raw from ho, while the other codes were mapped by the translator.
        /// </summary>
        private XElement CreateConstruction()
        {
            return new XElement(
                "Construction",
                new XElement("ConstructionCd", construction),
                new XElement("YearBuilt", ho.YearBuilt),
                new XElement("FoundationCd", foundation),
                new XElement("NumUnits", unitsInBuilding),
                new XElement("RoofingMaterial", new XElement("RoofMaterialCd", roofMaterial)),
                CreateNodeIfNotBlank("com.mercury_HailResistantRoof", impactResistantRoof));
        }

        private XElement CreateDwellOccupancy()
        {
            // DwellUseCd is fixed at "1" for every quote, and only residence and occupancy codes
            // vary.
            return new XElement("DwellOccupancy",
                new XElement("ResidenceTypeCd", structureType),
                new XElement("DwellUseCd", "1"), /* Protected */
                new XElement("OccupancyTypeCd", occupancyType));
        }

        private XElement CreateBldgProtection()
        {
            // fireAlarm fills both the fire and the smoke device codes, so a single alarm answer
            // sets both. The extinguisher answer is converted to 0 or 1.
            return new XElement("BldgProtection",
                CreateNodeIfNotBlank("FireProtectionClassCd", protectionClass),
                CreateDistanceToFireStation(),
                CreateDistanceToHydrant(),
                new XElement("FireExtinguisherInd", Get01FromTrueFalse(ho.underwriting.FireExtinguisher)), /* do you have a fire extinguisher on the premises? */
                CreateNodeIfNotBlank("ProtectionDeviceBurglarCd", burglarAlarm), /* Burglar Alarm */
                CreateNodeIfNotBlank("ProtectionDeviceFireCd", fireAlarm), /* Fire Alarm System / Repl to Central Station */
                CreateNodeIfNotBlank("ProtectionDeviceSmokeCd", fireAlarm), /* Smoke Alarm / Local Fire Allarm */
                CreateNodeIfNotBlank("ProtectionDeviceSprinklerCd", sprinklers) /* Sprinkler System */
                );
        }

        private XElement CreateDistanceToHydrant()
        {
            // The value from GetFireHydrant is a distance in feet, 999 or 1001.
            return new XElement(
                "DistanceToHydrant",
                new XElement("NumUnits", fireHydrant),
                new XElement("UnitMeasurementCd", "FEET"));
        }

        private XElement CreateDistanceToFireStation()
        {
            // The value from GetFireStation is a distance in miles, 4 or 6.
            return new XElement(
                "DistanceToFireStation",
                new XElement("NumUnits", fireStation),
                new XElement("UnitMeasurementCd", "MILES"));
        }

        private XElement CreateBldgImprovements()
        {
            // All eight elements are always present. When no separate update was given, each year
            // holds YearBuilt and each code is "O".
            return new XElement("BldgImprovements",
                new XElement("HeatingImprovementCd", heatingUpdateType), /* Original Construction / Complete Heating Update */
                new XElement("HeatingImprovementYear", heatingYear), /* Heating Year */
                new XElement("PlumbingImprovementCd", plumbingUpdateType), /* Original Construction Plumbing / Complete Plumbing Update */
                new XElement("PlumbingImprovementYear", plumbingYear),
                new XElement("RoofingImprovementCd", roofUpdateType), /* Original Roofing / Complete Roofing Update */
                new XElement("RoofingImprovementYear", roofYear),
                new XElement("WiringImprovementCd", wiringUpdateType), /* Original Wiring / Complete Wiring Update */
                new XElement("WiringImprovementYear", wiringUpdateYear)
                );
        }

        private XElement CreateDwellInspectionValuation()
        {
            // Square footage is sent as entered. The family and story codes come from the
            // translator's mappings.
            return new XElement("DwellInspectionValuation",
                new XElement("NumFamilies", families),
                new XElement("NumStoriesInDwellingCd", stories),
                new XElement("TotalArea", new XElement("NumUnits", ho.SquareFeet)));

        }

        private XElement CreatePool()
        {
            // poolSlide is set only when a pool exists, so an empty value leaves out the whole
            // SwimmingPool element.
            if (string.IsNullOrEmpty(poolSlide)) { return null; }

            return new XElement("SwimmingPool",
                new XElement("ApprovedFenceInd", poolFence), /* Is Pool or Spa Fenced? */
                new XElement("SlideInd", poolSlide) /* Does Your Pool Have a Diving Board or Slide? */
                );
        }

        /// <summary>
        /// The value's length chooses the format: more than 2 characters is treated as an amount
        /// (FormatInteger), 1 or 2 characters as a percent (FormatPct). For example "25000" is an
        /// integer and "50" is a percent.
        /// </summary>
        private XElement CreateCoverageLimit(string CovCd, string CovAmt = "")
        {
            // For example, SEWER "10000" goes under FormatInteger and BOLAW "25" under FormatPct.
            // An empty amount removes the coverage.
            if (!string.IsNullOrEmpty(CovAmt))
            {
                if (CovAmt.Length > 2)
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", CovCd),
                    new XElement("Limit", new XElement("FormatInteger", CovAmt)));
                }
                else
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", CovCd),
                    new XElement("Limit", new XElement("FormatPct", CovAmt)));
                }                
            }
            else { return null; }            
        }

        /// <summary>
        /// Used for the business-on-premises option. An empty option leaves the BUS coverage out.
        /// </summary>
        private XElement CreateCoverageOption(string CovCd, string Option = "")
        {
            if (!string.IsNullOrEmpty(Option))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", CovCd),
                    new XElement("Option",
                    new XElement("OptionCd", Option)));
            }
            else { return null; }
        }

        /// <summary>
        /// The WindHail deductible is added only when windHail is set.
        /// </summary>
        private XElement CreateCoverageAWithDeductibles(string CovCd, string CovAmt)
        {
            // An empty Coverage A amount drops the whole dwelling coverage, along with both
            // deductibles.
            if (!string.IsNullOrEmpty(CovAmt))
            {
                if (!string.IsNullOrEmpty(windHail))
                {
                    return new XElement("Coverage",
                        new XElement("CoverageCd", CovCd),
                        new XElement("Limit",
                            new XElement("FormatInteger", CovAmt)
                        ),
                        new XElement("Deductible",
                            new XElement(aopType, AOPDeductible),
                            new XElement("DeductibleAppliesToCd", "AllPeril")
                        ),
                        new XElement("Deductible",
                            new XElement(windHail.Length > 2 ? "FormatInteger" : "FormatPct", windHail),
                            new XElement("DeductibleAppliesToCd", "WindHail")
                        ));
                }
                else
                {
                    return new XElement("Coverage",
                        new XElement("CoverageCd", CovCd),
                        new XElement("Limit",
                            new XElement("FormatInteger", CovAmt)
                        ),
                        new XElement("Deductible",
                            new XElement(aopType, AOPDeductible),
                            new XElement("DeductibleAppliesToCd", "AllPeril")
                        ));
                }
            }
            else { return null; }
        }

        /// <summary>
        /// Adds a coverage with only its code, for yes/no endorsements that carry no limit.
        /// </summary>
        private XElement CreateCoverageCd(string Code, bool Include)
        {
            if (Include)
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", Code));
            }
            else { return null; }
        }

        /// <summary>
        /// An answer is written as YesNoCd only when present. In practice the translator sets each
        /// answer to "YES" or leaves it null.
        /// </summary>
        private XElement CreateQuestionAnswer(string Question, string Answer)
        {
            if (!string.IsNullOrEmpty(Answer))
            {
                return new XElement("QuestionAnswer",
                    new XElement("QuestionCd", Question),
                    new XElement("YesNoCd", Answer)
                );
            }
            else { return null; }            
        }

        /// <summary>
        /// No bearer token is used for this carrier. Sign-on details travel inside the request body
        /// instead.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }

        protected override RestClient CreateRestClient()
        {
            // A new client is built for each send, with the URL taken from GetSubmitURL at that
            // moment.
            RestClient client = new RestClient(GetSubmitURL());
            // application/xml responses go to the JSON deserializer; the raw content is parsed
            // separately in ParseForCarrierResults.
            client.AddHandler("application/xml", () => new RestSharp.Serialization.Json.JsonDeserializer());
            return client;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            // With ParameterType.RequestBody, RestSharp uses the parameter name as the body's
            // content type, so the envelope is sent as UTF-8 XML.
            request.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }

        /// <summary>
        /// No carrier defaults are applied; every value comes from the translator's mappings.
        /// </summary>
        protected override void GetDefaults() { }

        /// <summary>
        /// The SOAP reply carries the real response document as text inside a return element. It is
        /// cut out, parsed, and then checked for status, messages and premium in that order.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            string Content = rContent;
            int a = 0;
            int b = 0;

            // Reset first so that GetCurrentCoverages cannot read a document left over from an
            // earlier parse.
            xmlResponse = new XDocument();
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    // The test is on the whole response text, so the word CDATA appearing anywhere
                    // selects the CDATA cutting rule.
                    if (rContent.Contains("CDATA"))
                    {
                        a = rContent.IndexOf("[CDATA[") + 7;
                        // The CDATA branch takes everything between "[CDATA[" (7 characters
                        // skipped) and "]]></return>"; if either marker is missing, IndexOf
                        // returns -1, Substring throws, and the outer catch stores a zero quote.
                        b = rContent.IndexOf("]]></return>") - a;
                        Content = rContent.Substring(a, b);
                    }
                    else
                    {
                        // Without CDATA the payload inside <return> arrives entity-encoded, so it
                        // is cut out after the 8-character "<return>" tag and HTML-decoded before
                        // parsing.
                        a = rContent.IndexOf("<return>") + 8;
                        b = rContent.IndexOf("</return>") - a;
                        Content = rContent.Substring(a, b);
                        Content = HttpUtility.HtmlDecode(Content);
                    }

                    // A payload that is not well-formed XML throws here and ends in the outer
                    // catch's zero quote.
                    xmlResponse = XDocument.Parse(Content);

                    string MsgStatusDesc = "";
                    string MsgStatus = "";
                    // The policy number is also passed to the zero quotes below, so a failed quote
                    // can still carry the carrier's reference.
                    string thePolicyID = "";
                    try
                    {
                        // FirstOrDefault returns null when the element is absent, so .Value
                        // throws; each lookup is wrapped so that one missing element only logs and
                        // leaves its variable empty.
                        thePolicyID = xmlResponse.Descendants().Where(p => p.Name.LocalName == "PolicyNumber").FirstOrDefault().Value;
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Policy ID: " + ex.Message, LogFileName);
                    }

                    string theQuoteUrl = "";
                    try
                    {
                        theQuoteUrl = xmlResponse.Descendants().Where(p => p.Name.LocalName == "WebsiteURL").FirstOrDefault().Value;
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Quote URL:  " + ex.Message, LogFileName);
                    }

                    // The URL is placed on PQ before the status check, so it is already there if a
                    // failure status leads to a zero quote.
                    if (!string.IsNullOrWhiteSpace(theQuoteUrl)) PQ.urlQuote = theQuoteUrl;

                    try
                    {
                        // A missing MsgStatusCd throws here, and the empty catch below swallows
                        // it, leaving MsgStatus empty, so the response later falls through to the
                        // generic zero quote.
                        MsgStatus = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusCd").FirstOrDefault().Value;
                        
                        if (!string.IsNullOrWhiteSpace(MsgStatus))
                        {
                            // Any status that does not contain "Success" ends parsing here with a
                            // zero quote carrying the carrier's first MsgStatusDesc.
                            if (!MsgStatus.Contains("Success"))
                            {
                                // If the status is not a success and no MsgStatusDesc exists, this
                                // line throws into the empty catch. Parsing then goes on, and the
                                // status check further down produces the generic zero quote.
                                MsgStatusDesc = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusDesc").FirstOrDefault().Value;

                                // This exact carrier text is swapped for the same wording used by
                                // the up-front agency-code check.
                                if (MsgStatusDesc == "Agency code is Blank.")
                                {
                                    MsgStatusDesc = " Agency code is required to quote Mercury. ";
                                    pqMessages += "Please have your agency admin add your Mercury agency code to BelmeRo Site Manager.\r\n\r\n";
                                }

                                valid = false;
                                CreateZeroQuote(MsgStatusDesc, thePolicyID, pqMessages, "");
                                return;
                            }
                        }
                    }
                    catch { }

                    // Every MsgStatusDesc is collected, including on success, so warnings such as
                    // the term change reach the user.
                    List<XElement> options = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusDesc").ToList();
                    List<string> statusMessages = new List<string>();

                    foreach (XElement o in options)
                    {
                        statusMessages.Add(o.Value);
                    }

                    // The heading is added only when at least one message exists, and each message
                    // becomes its own dash-prefixed paragraph.
                    if (statusMessages.Count > 0)
                    {
                        pqMessages = pqMessages + "Messages from the carrier: " + Environment.NewLine + Environment.NewLine;
                        foreach (string r in statusMessages)
                        {
                            // The carrier can shorten the term to six months; only term and the
                            // description change here, and the request that was already sent is
                            // not rebuilt.
                            if (r.Contains("The annual policy term is not available for this quote. The term duration was updated to the eligible 6-month term"))
                            {
                                // Only the term field and the description change, so the stored
                                // quote reflects the six-month term the carrier chose.
                                term = "6";
                                addDesc += " Annual policy term is not available for this quote. The carrier updated the term duration to 6-months. ";
                            }
                            pqMessages = pqMessages + "- " + r + Environment.NewLine + Environment.NewLine;
                        }
                    }
                    theQuote = "";
                    try
                    {
                        theQuote = xmlResponse.Descendants().Where(p => p.Name.LocalName == "TotalPremium").FirstOrDefault().Value;
                        // The paid-in-full note is added only when TotalPremium was found, before
                        // the status check below.
                        pqMessages += "Premium may be lower if paid in full.\r\n";
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Quote:  " + ex.Message, LogFileName);
                    }

                    // A success status with no TotalPremium creates neither a quote nor a zero
                    // quote.
                    if (MsgStatus.Contains("Success"))
                    {
                        if (!string.IsNullOrEmpty(theQuote))
                        {
                            // Coverages are read before the quote is created because
                            // GetCurrentCoverages fills PQ fields that CreateQuote uses.
                            GetCurrentCoverages();

                            PQ.PolicyId = thePolicyID;
                            // Only digits and the decimal point of the premium text are kept for
                            // the stored quote.
                            PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                            PQ.urlQuote = theQuoteUrl;

                            /*DEFAULT INFORMATION*/
                            CreateQuote(); /* Must be before AccountCreate */

                            // result holds the raw premium text, not the cleaned PremiumText.
                            result = theQuote;
                        }
                    } // end success
                    else
                    {
                        // The policy number and all collected carrier messages go with this zero
                        // quote.
                        CreateZeroQuote("Error getting quote, verify XML response.", thePolicyID, pqMessages, "");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while cutting out or parsing the payload ends here, and the
                    // carrier messages gathered so far are not passed on.
                    CreateZeroQuote("No premium returned from Mercury VIP Quote.", "", "", "");
                    Logging.writeLog("Error parsing Result: " + ex.Message, LogFileName);
                }
            }
            else
            {
                // An empty or whitespace response gets its own description, so it can be told
                // apart from a parse failure.
                CreateZeroQuote("No premium returned from Mercury VIP Quote. Response was blank.", "", "", "");
                Logging.writeLog("Blank response returned from API", LogFileName);
            }
        }

        /// <summary>
        /// Starts from the submitted values and overwrites each one with what the carrier returned;
        /// any lookup that fails keeps the submitted value.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // Stays null only if listing the Coverage elements throws. In that case every value
            // below keeps what was submitted.
            List<XElement> coverageLimitList = null;

            string CovA = ho.CoverageA;
            string CovC = ho.CoverageC;
            string CovD = ho.CoverageD;
            string CovE = ho.CoverageE;
            string CovF = ho.CoverageF;

            string AOP = ho.AllOtherPerilsDeductible;
            // Reduced to digits up front so that a dollar or percent choice compares the same way
            // as the returned value. "Excluded" has no digits.
            string WindHail = CF.GetNumbersOnly(ho.WindHailDeductible);
            string LOA = ho.AdditionalLawOrdinance;

            try {
                coverageLimitList = xmlResponse.Descendants().Where(p => p.Name.LocalName == "Coverage").ToList();
            } catch { }

            if (coverageLimitList != null)
            {
                try
                {
                    // Coverages are matched with Contains on the element's full text, so "PP" or
                    // "PL" can also match other coverages whose text contains those letters; the
                    // first FormatInteger found wins.
                    CovA = coverageLimitList.Where(x => x.Value.Contains("DWELL")).Descendants().Where(p => p.Name.LocalName == "FormatInteger").FirstOrDefault().Value;
                }
                catch { }

                try
                {
                    CovC = coverageLimitList.Where(x => x.Value.Contains("PP")).Descendants().Where(p => p.Name.LocalName == "FormatInteger").FirstOrDefault().Value;
                }
                catch { }

                try
                {
                    CovE = coverageLimitList.Where(x => x.Value.Contains("PL")).Descendants().Where(p => p.Name.LocalName == "FormatInteger").FirstOrDefault().Value;
                }
                catch { }

                try
                {
                    CovF = coverageLimitList.Where(x => x.Value.Contains("MEDPM")).Descendants().Where(p => p.Name.LocalName == "FormatInteger").FirstOrDefault().Value;
                }
                catch { }

                try
                {
                    // Only a FormatInteger value is read back here. A 1% all-perils deductible,
                    // which was sent under FormatPct, keeps the submitted "1%", which later
                    // becomes "1".
                    AOP = coverageLimitList.Where(x => x.Value.Contains("DWELL")).Descendants().Where(p => p.Name.LocalName == "Deductible").Where(x => x.Value.Contains("AllPeril")).Descendants().Where(p => p.Name.LocalName == "FormatInteger").FirstOrDefault().Value;
                }
                catch { }

                try
                {
                    // The wind/hail deductible is read only from FormatPct, so a flat-dollar wind
                    // deductible keeps the submitted digits.
                    WindHail = coverageLimitList.Where(x => x.Value.Contains("DWELL")).Descendants().Where(p => p.Name.LocalName == "Deductible").Where(x => x.Value.Contains("WindHail")).Descendants().Where(p => p.Name.LocalName == "FormatPct").FirstOrDefault().Value;
                    // The carrier marks an excluded wind/hail deductible with this code; it is
                    // shown as "Excluded" together with a caution that the retrieved quote may
                    // still include the coverage.
                    if (ho.WindHailDeductible == "Excluded" && WindHail == "CovExcluded_MIG")
                    {
                        WindHail = "Excluded";
                        pqMessages = pqMessages + Environment.NewLine + "Quote may include Wind Hail when retrieved in Agent Center." + Environment.NewLine + Environment.NewLine;
                    }
                }                   
                catch { }

                try
                {
                    // The returned law and ordinance percent replaces the submitted text. A
                    // missing BOLAW coverage keeps the submitted value, such as "25%".
                    LOA = coverageLimitList.Where(x => x.Value.Contains("BOLAW")).Descendants().Where(p => p.Name.LocalName == "FormatPct").FirstOrDefault().Value;
                }
                catch { }
            }

            PQ.CoverageA = CovA;
            // Coverage B is never read back; it stays the local value of 10% of the rounded
            // Coverage A.
            PQ.CoverageB = coverageB;
            PQ.CoverageC = CovC;
            // Coverage D is not looked up in the response, so the stored value is the submitted
            // amount, not the rounded coverageD that was sent.
            PQ.CoverageD = CovD;
            PQ.CoverageE = CovE;
            PQ.CoverageF = CovF;
            PQ.WindHailDeductible = WindHail;
            // Values under 100 are treated as percentages, for example "2" becomes "2%" while
            // "1000" stays as it is; "Excluded" has no digits and gets no suffix.
            if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(WindHail)) && CF.ConvertStringToInteger(CF.GetNumbersOnly(WindHail)) < 100) PQ.WindHailDeductible += "%";
            // Digits only, so "$2,500" is stored as "2500" and a returned "2500" is unchanged.
            PQ.AllOtherPerils = CF.GetNumbersOnly(AOP);
            // The "%" is always appended, so an empty LOA is stored as "%".
            PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(LOA) + "%";
            // Taken straight from the home record, because the request carries no matching
            // coverage to read back.
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }
    }
}
