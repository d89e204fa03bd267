/*
 * Builds a property-insurance quote request for one carrier's comparative rater from a client lead
 * and its home record, posts it as JSON, and turns the reply into either a saved quote or a
 * zero-premium quote carrying error text. CarrierSpecificTranslator does the mapping: it resolves
 * the form type first so the HO3/HO4/HO6/DP3 flags exist, then fills dozens of private fields
 * through small switch-based lookup methods. CreateRequestObject reads only those fields plus ho
 * and client, so the translator must run before it. CreateRestRequest posts that string to the URL
 * chosen by GetSubmitURL. ParseForCarrierResults stores the returned limits in the pq fields,
 * which GetCurrentCoverages copies onto PQ.
 */
#region Ref
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RestSharp;
using System.IO;
using Newtonsoft.Json; //install-package Newtonsoft.Json
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using static CyviRix.Centauri.Response;
using System.Net.Http;

#endregion
namespace CyviRix
{
    /// <summary>
    /// All per-quote state lives in instance fields. GetFormType only ever sets the form flags to
    /// true and nothing resets them, so a second translation on the same instance keeps any flag
    /// set by the first.
    /// </summary>
    class Service_Centauri_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Built by CreateRequestObject and serialized into requestObjectString, which is also the
        /// string that method returns.
        /// </summary>
        Centauri.Request quoteRequest;
        string requestObjectString;
        /// <summary>
        /// Replaced with a new Guid each time the translator runs and sent as the request's
        /// TransactionId.
        /// </summary>
        Guid transactionId;
        /// <summary>
        /// Sent as the X-API-Key header by CreateRestRequest. It is assigned inside the translator,
        /// so a request built before translation would carry null.
        /// </summary>
        string apiKey;

        /// <summary>
        /// Holds the effective date after the 60-day clamp and the CF date conversion; sent as
        /// Policy.EffectiveDate.
        /// </summary>
        string propertyPolicyEffectiveDate;
        string formType;
        int aopDeductible;
        string hurricaneDeductible;
        string fungusMold;
        string lawAndOrdinance;
        string floodZone;
        string floodPolicyCentauri;
        string BCEG;
        string constructionWallFinish;
        string constructionType;
        string stories;
        string roofShape;
        string roofMaterial;
        bool waterBackup;
        int ageOfHome;
        bool limitedWater;
        /// <summary>
        /// These form flags are set only by GetFormType. The fungus, usage, law-and-ordinance,
        /// hurricane, coverage-percent and package lookups all branch on them, so GetFormType has
        /// to run before any of those.
        /// </summary>
        bool HO3;
        bool HO4;
        bool HO6;
        bool DP3;
        /// <summary>
        /// Holds S, A or N from GetPackage, or null for DP3. For non-DP3 forms, any value other
        /// than N makes the end of the translator override several bundled coverages.
        /// </summary>
        string package;
        string suffix;
        string lossAssessment;
        string screenCoverageLimit;
        /// <summary>
        /// N when GetScreenCoverage produced no limit and RC otherwise; always paired with
        /// screenCoverageLimit.
        /// </summary>
        string screenCoverage;
        /// <summary>
        /// Filled by GetDefaults from the carrier defaults list. It stays null when no matching
        /// entry exists, and GetPackage then maps it to N through its default case.
        /// </summary>
        string packageDefault;
        string centauriFloodPolicy;
        string floodCoverageA;
        string floodCoverageC;
        string fireHydrantDistance;
        string fireStationDistance;
        string usageType;
        string structureType;
        string monthsOccupied;
        string purchaseDate;
        bool excludeWater;
        string roofYear;
        string foundation;
        string primaryHeatType;
        string electricType;
        bool woodStove;
        string gatedCommunity;
        string fireAlarm;
        string burglarAlarm;
        string sprinklers;
        string windMitForm;
        string wmInspectionDate;
        string roofCover;
        string roofDeckAttachment;
        string roofWallConnection;
        string roofGeometry;
        string openingProtection;
        bool secondaryWaterResistance;
        string terrain;
        string windSpeed;
        int coverageA;
        /// <summary>
        /// The percent label actually used for Coverage B: either ho.CoverageBPercent, or, when
        /// that is Custom, the label CF derives from Coverage A and the entered Coverage B.
        /// </summary>
        string covBPct;
        int coverageBPct;
        int coverageB;
        int coverageC;
        string covCPct;
        int coverageCPct;
        int coverageD;
        int coverageE;
        int coverageF;
        string phoneNumber;
        string emailAddress;
        string industry;
        string coAppIndustry;
        /// <summary>
        /// The pq fields hold values read back from the carrier reply in ParseForCarrierResults and
        /// copied to PQ in GetCurrentCoverages. They stay null when the reply has no premium list.
        /// </summary>
        string pqCoverageA;
        string pqAOP;
        string pqCoverageB;
        string pqCoverageC;
        string pqCoverageD;
        string pqCoverageE;
        string pqCoverageF;
        /// <summary>
        /// pid, theQuote, quoteUrl and quotePdfUrl are filled only when the reply carries a
        /// Premiums list. Whether theQuote is non-empty decides between a real quote and a zero
        /// quote.
        /// </summary>
        string pid;
        string theQuote;
        /// <summary>
        /// Error or fallback text passed to CreateZeroQuote when no premium comes back.
        /// </summary>
        string quoteText;
        string quoteUrl;
        string quotePdfUrl;
        string floodDeductible;
        string rentalTerm;
        string creditScore;
        string maritalStatus;
        string coAppMaritalStatus;
        string coAppRelationship;
        bool personalPropertyReplacementCost;
        bool personalInjury;
        bool increaseReplacementCostOnDwelling;
        string cellPhoneNumber;
        /// <summary>
        /// The system years fall back to ho.YearBuilt when no update year was entered; the
        /// translator sets them.
        /// </summary>
        int electricYear;
        int plumbingYear;
        int heatingYear;
        int ACYear;

        public override string CarrierName { get { return "Centauri"; } } //Centauri
        public override Guid Carrier_Id { get { return new Guid("a0fed2cc-33b1-11ea-b9f6-000d3a7ae61a"); } } //Centauri
        public override Guid Endpoint_Id { get { return new Guid("bad35127-9fe9-4ffa-a5bc-d10d778f15f5"); } } //Centauri

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the test reads as (agency ids match and the
        /// username equals the first account) or (the single id matches and the username differs
        /// from the second account). If either side is true, the first host is used; otherwise the
        /// second host, which is commented as production. On both hosts, a FormType containing DP-3
        /// selects the DP3 endpoint and every other form selects the general one.
        /// </summary>
        protected override string GetSubmitURL()
        {

            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI.Username == "staff.user@vendor.example" || CF.CheckQRIdMatch("QR278956424559") && CLI.Username != "carrier.user@carrier.example")
            {
                if (ho.FormType.Contains("DP-3"))
                    return "https://app-centauri-apiraterstaging.azurewebsites.net/api/Comparative/CalculateComparativeRaterDP3";
                else
                    return "https://app-centauri-apiraterstaging.azurewebsites.net/api/Comparative/CalculateComparativeRater";
            }
            else
            {
                if (ho.FormType.Contains("DP-3"))
                    return "https://centauriraterapi.rivtechglobal.com/api/Comparative/CalculateComparativeRaterDP3";
                else
                    return "https://centauriraterapi.rivtechglobal.com/api/Comparative/CalculateComparativeRater"; //Prod Base URL
            }
        }


        /// <summary>
        /// The preferred agent is the signed-in user's email, unless multi-user mode has a selected
        /// agent. QuotingState goes through ?. so a null state passes null instead of throwing. The
        /// logins land in CLI, and the request reads its Username, Password and AgencyId.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            string preferredAgent = QRGlobals.User.EmailAddress;
            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null) preferredAgent = QRGlobals.SelectedAgent;
            CLI = LoginToolBox.GetCarrierLogins(CarrierName, preferredAgent, QuotingState?.ToUpper(), handsFree, HO.GetFormTypeAbbreviation(ho.FormType));
        }
        /// <summary>
        /// Matches the JSON body built by CreateRequestObject and the Content-Type header set in
        /// CreateRestRequest.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }
        #region SetVariables

        /// <summary>
        /// Counties where the HO3 Coverage A floor is 350,000 instead of 250,000. Contains compares
        /// exact, case-sensitive strings against ho.County, so a county must be spelled as listed,
        /// for example Miami-dade, to get the higher floor.
        /// </summary>
        internal List<string> CoverageACounty350K = new List<string> {"Brevard", "Broward", "Charlotte", "Collier", "De Soto", "Glades", "Hardee", "Hendry", "Highlands", "Indian River", "Lee",
            "Manatee", "Martin", "Miami-dade", "Monroe", "Okeechobee", "Orange", "Osceola", "Palm Beach", "Pinellas", "Polk", "Sarasota", "Saint Lucie" };
        #endregion
        #region Object Creation
        public Service_Centauri_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode) { }

        /// <summary>
        /// Fills every request field from ho, client and the flood record, appending notes to
        /// pqMessages as it goes, and always returns true. The order matters: GetFormType sets the
        /// flags later lookups read, coverage amounts must exist before GetHurricaneDeductible and
        /// GetPackage use them, and the package block at the end overrides values mapped earlier.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // This carrier note is added on every translation, ahead of any messages appended
            // later.
            pqMessages += "Centauri's API will not create a quote in the Star system until you bridge over by clicking Centauri on the quote on the overview tab." + Environment.NewLine +
                          "You will be prompted to enter a security code that will be e-mailed to you. Once you open the quote, you will need to click Order Prefill and Next." + Environment.NewLine + Environment.NewLine +
                          "Centauri will update some coverages based on the property data gathered from a third party. Please note that your premium might be different from what was originally quoted." + Environment.NewLine +
                          "Verify the data for any changes before binding." + Environment.NewLine + Environment.NewLine;

            // A new id per translation, so re-translating before rebuilding the request changes
            // the TransactionId that is sent.
            transactionId = Guid.NewGuid();
            apiKey = "YOUR_CENTAURI_API_KEY"; //Azure Prod Key

            propertyPolicyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Dates too far out are pulled in. For example, an effective date 90 days ahead is
            // replaced by today plus 60 days, written as MM/dd/yyyy, while one 30 days ahead is
            // kept as given.
            if (CF.GetDaysDifferenceFromDate(propertyPolicyEffectiveDate) > 60) {  propertyPolicyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy"); }

            // Runs on both the clamped and the unclamped value. The clamp writes month/day/year so
            // that it enters this conversion in the same shape.
            propertyPolicyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(propertyPolicyEffectiveDate);
            // Must come before anything that reads HO3, HO4, HO6 or DP3; GetFungusMold on the next
            // line already reads DP3.
            formType = GetFormType(ho.FormType);
            fungusMold = GetFungusMold(ho.FungusMold);
            waterBackup = ho.WaterBackup;
            ageOfHome = CF.GetYearsDifferenceFromYear(ho.YearBuilt);
            // Limited water damage is always sent as false.
            limitedWater = false;
            // excludeWater keeps its default of false unless the water damage exclusion is
            // checked.
            if (ho.WaterDamageExclusion)
            {
                excludeWater = true;
            }
            lawAndOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            screenCoverageLimit = GetScreenCoverage(ho.ScreenedCoverage);
            // An empty limit means the screened-enclosure label did not map, as with any amount
            // outside the $5,000 to $50,000 labels. Screen coverage is then sent as N with an
            // empty limit.
            if (String.IsNullOrWhiteSpace(screenCoverageLimit)) { screenCoverage = "N"; }
            else { screenCoverage = "RC"; }

            // rentalTerm is filled only for HO6 rentals. Every other case sends null for
            // UnitOwnersRentalToOthers.
            if (ho.UsageType == "Rental" && HO6) rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);

            // The zone is normalized into the rater's buckets, tested left to right. Exact A stays
            // A. A zone starting with A whose numeric part is between 1 and 30, such as A12,
            // becomes A1-A30. A99 stays A99 because 99 is outside that range. VE stays VE, any
            // other zone containing V becomes V, and anything else, such as X, passes through
            // unchanged. A blank zone leaves floodZone null.
            if (!string.IsNullOrWhiteSpace(ho.FloodZone))
            {
                double floodNumber = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.FloodZone));
                floodZone = ho.FloodZone == "A" ? "A" : ho.FloodZone.Substring(0, 1) == "A" && floodNumber >= 1 && floodNumber <= 30 ? "A1-A30" : ho.FloodZone == "A99" ? "A99" : ho.FloodZone == "VE" ? "VE" : ho.FloodZone.Contains("V") ? "V" : ho.FloodZone;
            }

            // This flood record supplies the building and contents amounts used when the flood
            // endorsement is selected.
            Flood fl = QRFrontDoorClient.GetFloodById(client.Id);

            // FP0 is sent unless the flood endorsement applies to a non-DP3 form. DP3 never gets
            // FP1, a flood deductible or flood coverage amounts.
            floodPolicyCentauri = "FP0";
            if (ho.FloodEndorsement && !DP3) // The FloodEndorsement check box on the custom control
            {
                floodPolicyCentauri = "FP1"; // the Flood Endorsement
                // Flood amounts prefer the flood record's values and fall back to Coverage A and
                // Coverage C as entered on ho.
                if (!string.IsNullOrWhiteSpace(fl.BuildingCoverage))
                    floodCoverageA = fl.BuildingCoverage;
                else floodCoverageA = ho.CoverageA;
                if (!string.IsNullOrWhiteSpace(fl.ContentsCoverage))
                    floodCoverageC = fl.ContentsCoverage;
                else floodCoverageC = ho.CoverageC;
                // GetFloodDeductible rounds the flood record's deductible label up to the rater's
                // 500, 1000, 2500 or 5000 buckets.
                floodDeductible = GetFloodDeductible(fl.FloodDeductible);
            }

            usageType = GetUsageType(ho.UsageType);
            structureType = GetStructureType(ho.StructureType);
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            // The purchase date is sent only when it is present and CF accepts it as a date;
            // otherwise DatePurchased goes out null.
            if (!string.IsNullOrWhiteSpace(ho.PurchaseDate) && CF.IsDate(ho.PurchaseDate)) purchaseDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PurchaseDate);
            BCEG = GetBCEG(ho.BCEG);

            // In the form Exterior Walls will be 1 selection on the zip results with Masonry/Frame = Frame
            constructionWallFinish = GetConstruction(ho.Construction);
            constructionType = GetConstructionType(ho.ConstructionType);
            stories = GetStories(ho.Stories);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            // The roof, electrical and plumbing years fall back to the year built when no update
            // year is entered. For example, a house built in 1990 with its roof updated in 2018
            // sends 2018 for the roof and 1990 for a blank electrical year.
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear)) roofYear = ho.UpdateRoofYear;
            else roofYear = ho.YearBuilt;

            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear)) electricYear = CF.ConvertStringToInteger(ho.UpdateElectricalYear);
            else electricYear = CF.ConvertStringToInteger(ho.YearBuilt);

            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear)) plumbingYear = CF.ConvertStringToInteger(ho.UpdatePlumbingYear);
            else plumbingYear = CF.ConvertStringToInteger(ho.YearBuilt);

            // The AC year follows an updated heating year only for electric heat. For example,
            // with the house built in 1995 and heating updated in 2015, Gas sends heating 2015 and
            // AC 1995, while Electric sends 2015 for both. With no heating update, both years are
            // the year built.
            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
            {
                heatingYear = CF.ConvertStringToInteger(ho.UpdateHeatingYear);
                if (ho.PrimaryHeatSource == "Electric") ACYear = heatingYear;
                else ACYear = CF.ConvertStringToInteger(ho.YearBuilt);
            }
            else
            {
                heatingYear = CF.ConvertStringToInteger(ho.YearBuilt);
                ACYear = heatingYear;
            }

            foundation = GetFoundation(ho.FoundationType); //updated 3/29/2021
            // Central heat and air set to Yes forces CEH, the same code Electric maps to, whatever
            // the primary heat source is.
            if (ho.CentralHeatAndAir == "Yes") primaryHeatType = "CEH";
            else primaryHeatType = GetPrimaryHeatType(ho.PrimaryHeatSource);
            electricType = GetElectricType(ho.ElectricalType);
            woodStove = false;
            // A wood stove is reported only when all four conditions hold: the stove box is
            // checked, the stove count is not 0, the primary heat is None, and central heat and
            // air is No. Any other combination sends false.
            if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0" && ho.PrimaryHeatSource == "None" && ho.CentralHeatAndAir == "No")
            {
                woodStove = true;
            }
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);


            // With a wind mitigation form, the full set of eight wind fields is mapped, including
            // roof-to-wall connection, roof geometry and secondary water resistance.
            if (ho.HaveWindMitForm)
            {
                windMitForm = "OR";
                wmInspectionDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.WindMitigationInspectionDate);
                // A blank converted inspection date is sent as null instead of an empty string.
                if (String.IsNullOrWhiteSpace(wmInspectionDate)) { wmInspectionDate = null; }
                roofCover = GetRoofCover(ho.RoofCovering);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                roofGeometry = GetRoofGeometry(ho.RoofShape);
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
                secondaryWaterResistance = ho.SecondaryWaterResistance == "Yes";
                terrain = GetTerrain(ho.Terrain);
                windSpeed = GetWindSpeed(ho.WindSpeedDesign);
            }
            else
            {
                // Without a form, roofWallConnection and roofGeometry stay null and
                // secondaryWaterResistance stays false. The other five values are still mapped
                // from ho, and their lookups fall back to defaults when the inputs are blank or
                // unknown.
                windMitForm = "NF";

                terrain = GetTerrain(ho.Terrain);
                roofCover = GetRoofCover(ho.RoofCovering);
                windSpeed = GetWindSpeed(ho.WindSpeedDesign);
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);

                pqMessages += "Wind Mitigation fields (roof cover, terrain, wind speed, opening protection and roof deck attachment) set to default to complete quote." + Environment.NewLine + Environment.NewLine;
            }

            // coverageA is ho.CoverageA passed through CF rounding to 100 and digit extraction,
            // then parsed as an integer. It feeds the B and C percentages, the HO3 floor and the
            // package thresholds, so it must be final before those steps.
            coverageA = CF.ConvertStringToInteger((CF.GetNumbersOnly(CF.RoundUp(ho.CoverageA, 100))));
            if (HO3)
            {
                try
                {
                    // For example, an HO3 Coverage A of 280,000 in Lee county becomes 350,000,
                    // while the same amount in a county not on the list stays 280,000 because it
                    // is above the 250,000 floor.
                    if (CoverageACounty350K.Contains(ho.County)) { if (coverageA < 350000) coverageA = 350000; }
                    else { if (coverageA < 250000) coverageA = 250000; }
                }
                catch { }
            }

            //updated because this is rater default, supposed to be value in prefill field not site default
            if (DP3)
            {
                // Coverage B and C are percentages of Coverage A computed with integer math, so
                // fractions are truncated: a Coverage A of 250,050 at 2% gives 500,100 / 100 =
                // 5,001. A Custom label is first replaced by the label CF derives from the entered
                // dollar amount. The products are int and stay in range only while Coverage A
                // times the percent is below 2,147,483,647.
                if (ho.CoverageBPercent == "Custom") covBPct = CF.GetCoverageBPercent(coverageA.ToString(), ho.CoverageB);
                else covBPct = ho.CoverageBPercent;
                coverageBPct = GetCoverageBPct(covBPct);
                coverageB = coverageA * coverageBPct / 100;
                if (ho.CoverageCPercent == "Custom") covCPct = CF.GetCoverageCPercent(coverageA.ToString(), ho.CoverageC);
                else covCPct = ho.CoverageCPercent;
                coverageCPct = GetCoverageCPct(covCPct);
                coverageC = coverageA * coverageCPct / 100;
                // DP3 liability uses the GetCoverageL table. Coverage D and F are not set for DP3,
                // and GetCoverages leaves both out.
                coverageE = GetCoverageL(ho.CoverageE);
            }
            else if (HO4)
            {
                // Renters have no dwelling percentage, so Coverage C comes straight from the
                // entered amount and is raised to 20,000 when lower, with a note; for example,
                // 15,000 becomes 20,000. Coverage B is never set on this path and goes out as 0.
                coverageC = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageC));
                if (coverageC < 20000)
                {
                    pqMessages += "Coverage C set to carrier minimum of $20,000." + Environment.NewLine;
                    coverageC = 20000;
                }
                coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
            }
            else
            {
                // HO3 and HO6 use the same percent math as DP3. For example, a Coverage A of
                // 300,000 at 2% and 50% gives a B of 6,000 and a C of 150,000. Loss of use is
                // taken from the entered Coverage D.
                if (ho.CoverageBPercent == "Custom") covBPct = CF.GetCoverageBPercent(coverageA.ToString(), ho.CoverageB);
                else covBPct = ho.CoverageBPercent;
                coverageBPct = GetCoverageBPct(covBPct);
                coverageB = coverageA * coverageBPct / 100;
                if (ho.CoverageCPercent == "Custom") covCPct = CF.GetCoverageCPercent(coverageA.ToString(), ho.CoverageC);
                else covCPct = ho.CoverageCPercent;
                coverageCPct = GetCoverageCPct(covCPct);
                coverageC = coverageA * coverageCPct / 100;
                coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
            }

            // The deductibles are resolved after the coverage amounts because the HO4/HO6
            // hurricane rule turns a percent into dollars using coverageC.
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, ho.County);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            package = GetPackage(packageDefault);
            suffix = GetNameSuffix(client.NameSuffix);
            // The home phone is the primary number when CF extracts exactly 10 digits from it,
            // otherwise the alternate number under the same test; if neither passes, it stays
            // null.
            if (CF.GetNumbersOnly(client.PhoneNumber).Length == 10) phoneNumber = client.PhoneNumber; else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10) phoneNumber = client.PhoneNumberAlt;
            // The cell phone falls back to whatever home number was chosen above, so both can
            // carry the same value.
            if (CF.GetNumbersOnly(client.PhoneCell).Length == 10) cellPhoneNumber = client.PhoneCell; else if (!String.IsNullOrEmpty(phoneNumber)) cellPhoneNumber = phoneNumber;

            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // industry and coAppIndustry are set only for retirees; every other occupation sends
            // null.
            if (client.Occupation == "Retired" || client.Industry == "Retired") industry = "Retired";
            if (client.CoApplicantOccupation == "Retired" || client.CoApplicantIndustry == "Retired") coAppIndustry = "Retired";

            // An unrecognized or blank assumed credit score is sent as the Very Good code and
            // noted in pqMessages.
            creditScore = GetCreditScore(client.AssumedCreditScore);

            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            coAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
            coAppRelationship = GetRelationship(client.CoApplicantRelationship);

            personalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            personalInjury = ho.PersonalInjuryCoverage;
            increaseReplacementCostOnDwelling = ho.IncreaseReplacementCostOnDwelling;

            // Unknown distance labels default to the nearest bucket in both lookups.
            fireHydrantDistance = GetHydrantDistance(ho.FireHydrant);
            fireStationDistance = GetFireStationDistance(ho.FireStation);

            // For either package on a non-DP3 form, coverages bundled into the package are reset
            // so they are not also sent as separate options. Replacement cost, water backup and
            // personal injury become false, law and ordinance returns to R, and loss assessment to
            // N. This block runs last so it overrides the values mapped above. DP3 has a null
            // package and is skipped by the !DP3 test.
            if (package != "N" && !DP3)
            {
                pqMessages += "When the Star package or Star Advantage package is included, additional coverages are also included on the quote. The Centauri site shows the coverages as not included and disabled. The help text for the packge indicate the coverages that are included with each package." + Environment.NewLine + Environment.NewLine;
                personalPropertyReplacementCost = false;
                lawAndOrdinance = "R";
                waterBackup = false;
                personalInjury = false;
                lossAssessment = "N";

                if (package == "S") { coverageCPct = 50; }
                else if (package == "A") { coverageCPct = 70; increaseReplacementCostOnDwelling = false; }
            }
            return true;
        }

        /// <summary>
        /// Maps the form label to the rater code and sets the matching flag. Any unrecognized
        /// label, including null, is treated as HO3 and sets HO3.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "HO4";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO6";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "DP3";
                default: //HO3
                    HO3 = true;
                    return "HO3";
            }
        }
        /// <summary>
        /// Only generational suffixes pass through; professional titles and unknown values become
        /// empty strings.
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "I";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "Sr.";
                case "Jr.":
                    return "Jr.";
                case "Esq.":
                    return "";
                case "D.D.S":
                case "D.D.S.":
                    return "";
                case "M.D.":
                    return "";
                case "Ph.D.":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Anything other than fuses or knob and tube, including blank, is reported as circuit
        /// breakers.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "CB";
                case "Fuses":
                    return "FS";
                case "Knob and Tube":
                    return "KT";
                default:
                    return "CB";
            }
        }
        /// <summary>
        /// Grandchild, grandparent and other relatives share R, and roommates and domestic partners
        /// share RM. Blank and unknown values return null, so no relationship is sent.
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return null;
                case "Spouse":
                    return "S";
                case "Child":
                    return "C";
                case "Parent":
                    return "P";
                case "Grandchild":
                    return "R";
                case "Grandparent":
                    return "R";
                case "Other Relative":
                    return "R";
                case "Roommate":
                case "Domestic Partner":
                    return "RM";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Unknown or blank marital status is sent as Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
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
        /// <summary>
        /// Maps the five credit labels to codes EC5 down to EC1. The default branch also appends a
        /// note, so a blank score both changes the request and adds a message.
        /// </summary>
        private string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "EC5";
                case "Very Good":
                    return "EC4";
                case "Average":
                    return "EC3";
                case "Below Average":
                    return "EC2";
                case "Poor":
                    return "EC1";
                default:
                    pqMessages += "Quote created with Assumed Credit Score of Very Good." + Environment.NewLine;
                    return "EC4";
            }
        }
        /// <summary>
        /// Daily, weekly and monthly rentals are short-term (ST). Quarterly and longer terms, and
        /// anything unrecognized, are long-term (LT).
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    return "ST";
                case "Weekly":
                    return "ST";
                case "Monthly":
                    return "ST";
                case "Quarterly":
                    return "LT";
                case "Semi-Annual":
                    return "LT";
                case "Annual":
                    return "LT";
                default:
                    return "LT";
            }
        }
        /// <summary>
        /// Rounds the flood deductible up to the next rater bucket: $1,500 becomes 2500 and $3,000
        /// becomes 5000. Unknown labels become 2500.
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000";
                case "$1,250":
                case "$1,500":
                case "$2,000":
                case "$2,500":
                    return "2500";
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                    return "5000";
                default:
                    return "2500";
            }
        }
        /// <summary>
        /// Liability labels from $400,000 up are capped at 500000, and unknown labels become
        /// 100000.
        /// </summary>
        private int GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                    return 100000;
                case "$200,000":
                    return 200000;
                case "$300,000":
                    return 300000;
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return 500000;
                default:
                    return 100000;
            }
        }
        /// <summary>
        /// The DP3 liability table: only $100,000 stays as entered, and every higher label becomes
        /// 300000.
        /// </summary>
        private int GetCoverageL(string Submitted)
        {
            switch (Submitted)
            {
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
            }
        }
        /// <summary>
        /// Medical payments round up to the next bucket: $2,000 becomes 2500 and $4,000 becomes
        /// 5000. Unknown labels become 1000.
        /// </summary>
        private int GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$1,000":
                    return 1000;
                case "$2,000":
                case "$2,500":
                    return 2500;
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return 5000;
                default:
                    return 1000;
            }
        }
        /// <summary>
        /// Excluded contents become 25% for DP3 but 0 for other forms, 20% is raised to 25, and
        /// unknown labels become 50. These are whole percents used by the integer coverage math in
        /// the translator.
        /// </summary>
        private int GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    if (DP3) return 25;
                    else return 0;
                case "20%":
                case "25%":
                    return 25;
                case "30%":
                    return 30;
                case "35%":
                    return 35;
                case "40%":
                    return 40;
                case "45%":
                    return 45;
                case "50%":
                    return 50;
                case "55%":
                    return 55;
                case "60%":
                    return 60;
                case "65%":
                    return 65;
                case "70%":
                    return 70;
                case "75%":
                    return 75;
                default:
                    return 50;
            }
        }
        /// <summary>
        /// There is no zero percent here: Excluded maps to 1%, and unknown labels become 2%.
        /// </summary>
        private int GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                    return 1;
                case "2%":
                    return 2;
                case "5%":
                    return 5;
                case "10%":
                    return 10;
                case "15%":
                    return 15;
                case "20%":
                    return 20;
                default:
                    return 2;
            }
        }
        /// <summary>
        /// Only the Hurricane Protection label earns A; blank and unknown labels are reported as
        /// none (N).
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "N";
                case "Basic":
                    return "B";
                case "Hurricane Protection":
                    return "A";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// Broward, Miami-dade and Monroe always get terrain H, whatever was submitted. Elsewhere,
        /// only Exposure C changes the default B.
        /// </summary>
        private string GetTerrain(string Submitted)
        {
            if (ho.County == "Broward" || ho.County == "Miami-dade" || ho.County == "Monroe")
            {
                return "H";
            }
            else
            {
                switch (Submitted)
                {
                    case "Exposure B":
                        return "B";
                    case "Exposure C":
                        return "C";
                }
            }
            return "B";
        }
        /// <summary>
        /// N/A, Structural and any unknown label share the unknown code U.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "U";
                case "Toe Nails":
                    return "T";
                case "Clips":
                    return "C";
                case "Single Wraps":
                    return "S";
                case "Double Wraps":
                    return "D";
                case "N/A":
                case "Structural":
                    return "U";
            }
            return "U";
        }
        /// <summary>
        /// Reinforced concrete earns R only when ho.RoofShape is Flat. Every other label except
        /// levels A to C, including blank, becomes O.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "O";
                case "Level A":
                    return "A";
                case "Level B":
                    return "B";
                case "Level C":
                    return "C";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    if (ho.RoofShape == "Flat") return "R";
                    else return "O";
                case "Unknown":
                    return "O";
                case "Metal Deck - Type II or III":
                    return "O";
                case "Wood Deck - Type II only":
                    return "O";
                default:
                    return "O";
            }
        }
        /// <summary>
        /// Both FBC labels and reinforced concrete map to F; blank, unknown and everything else map
        /// to B.
        /// </summary>
        private string GetRoofCover(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "B";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "F";
                case "Reinf Concrete Roof Deck":
                    return "F";
                case "Unknown":
                    return "B";
                case "Non-FBC":
                    return "B";
                default:
                    return "B";
            }
        }
        /// <summary>
        /// Blank and unknown labels are sent as no sprinklers.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NO";
                case "Partial":
                    return "PA";
                case "Full":
                    return "FU";
                default:
                    return "NO";
            }
        }
        /// <summary>
        /// The numeric codes are not in label order: a local alarm is 3 and central station is 2.
        /// Blank and unknown labels become 1.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "1";
                case "Local Burglar Alarm":
                    return "3";
                case "Rep to Central Station":
                    return "2";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Smoke alarms and local fire alarms share code 4, central station is 2, and blank or
        /// unknown labels are 1.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "1";
                case "Smoke Alarm":
                    return "4";
                case "Rep to Central Station":
                    return "2";
                case "Local Fire Alarm":
                    return "4";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Blank and unknown labels are reported as not gated (N).
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No":
                    return "N";
                case "Single Entry":
                    return "C";
                case "24 hr Security":
                    return "D";
                case "24 hr Manned Gate":
                    return "A";
                case "Passkey Gate":
                    return "B";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// Only gas and electric get their own codes; every other source, including blank, is
        /// Other. The translator bypasses this lookup entirely when central heat and air is Yes.
        /// </summary>
        private string GetPrimaryHeatType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "Other";
                case "Gas":
                    return "CGH";
                case "Electric":
                    return "CEH";
                case "Propane":
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Other";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Every crawl space percentage and open foundations share CR, and unknown labels default
        /// to slab (CS).
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "CS";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "CR";
                case "Piers (elevated)":
                    return "EP";
                case "Basement":
                    return "BM";
                default:
                    return "CS";
            }
        }
        /// <summary>
        /// Asphalt and composite shingles share COMP3, and all tile and concrete roofs share TICL.
        /// Other maps to WSS, and any unlisted label, including blank, becomes U.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "COMP3";
                case "Superior Construction w/Poured Concrete":
                    return "TICL";
                case "Wood Shingle":
                    return "WSS";
                case "Composite Shingle":
                    return "COMP3";
                case "Architectural Shingles":
                    return "COMPA";
                case "Barrel Tile":
                    return "TICL";
                case "Flat Tile":
                    return "TICL";
                case "Tile":
                    return "TICL";
                case "Tile-Concrete":
                    return "TICL";
                case "Metal":
                    return "META";
                case "Tar and Gravel":
                    return "BU";
                case "Poured Concrete":
                    return "TICL";
                case "Rubber":
                    return "MEMEPDM";
                case "Other":
                    return "WSS";
                default:
                    return "U";
            }
        }
        /// <summary>
        /// Blank, N/A and unknown shapes are sent as gable (G). This differs from GetRoofGeometry,
        /// which sends N for the same inputs.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "G";
                case "Hip":
                    return "H";
                case "Flat":
                    return "F";
                case "":
                case "N/A":
                    return "G";
                default:
                    return "G";
            }
        }
        /// <summary>
        /// Same labels as GetRoofShape, but blank, N/A and unknown become N. It is only used when a
        /// wind mitigation form exists.
        /// </summary>
        private string GetRoofGeometry(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "G";
                case "Hip":
                    return "H";
                case "Flat":
                    return "F";
                case "":
                case "N/A":
                    return "N";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// HO4 keeps the four dollar amounts as entered and defaults to 2500. All other forms raise
        /// every percent and smaller dollar label to 2500, with only $5,000 kept.
        /// </summary>
        private int GetAOPDeductible(string Submitted, string County)
        {
            if (HO4)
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
                        return 2500;
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "1%":
                    case "2%":
                    case "5%":
                    case "$500":
                    case "$1,000":
                    case "$2,500":
                        return 2500;
                    case "$5,000":
                        return 5000;
                    default:
                        return 2500;
                }
            }
        }
        /// <summary>
        /// For HO4 and HO6, a percent label is converted to dollars of Coverage C and rounded up to
        /// a bucket. For example, 2% of a 40,000 Coverage C is 800, which sends 1000; 5% of 120,000
        /// is 6,000, which sends 5000. When parsing fails, control falls to the switch, where
        /// percent labels hit the default 2500.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (HO4 || HO6)
            {
                try
                {
                    if (!String.IsNullOrEmpty(Submitted) && Submitted.Contains("%"))
                    {
                        double dblSub = System.Convert.ToDouble(CF.GetNumbersOnly(Submitted));
                        double amt = (coverageC * dblSub / 100);
                        if (amt <= 500) return "500";
                        else if (amt <= 1000) return "1000";
                        else if (amt <= 2500) return "2500";
                        else return "5000";
                    }
                }
                catch { }

                switch (Submitted)
                {
                    case "Excluded":
                        return "E";
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1000";
                    case "$2,500":
                        return "2500";
                    case "$5,000":
                        return "5000";
                    default:
                        return "2500";
                }
            }
            // DP3 keeps $500 as a dollar code but treats $1,000, 1% and 2% as the 2 code, and 3%
            // as 5.
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "E";
                    case "$500":
                        return "500";
                    case "$1,000":
                    case "1%":
                    case "2%":
                        return "2";
                    case "3%":
                    case "5%":
                        return "5";
                    case "10%":
                        return "10";
                    default:
                        return "2";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "E";
                    case "$500":
                    case "$1,000":
                    case "1%":
                    case "2%":
                        return "2";
                    case "3%":
                    case "5%":
                        return "5";
                    case "10%":
                        return "10";
                    default:
                        return "2";
                }
            }
        }
        /// <summary>
        /// DP3 has no 10 tier, so $10,000 is raised to 25. Unknown labels on every form become 0.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "$0":
                        return "0";
                    case "$10,000":
                    case "$25,000":
                        return "25";
                    case "$50,000":
                        return "50";
                    default:
                        return "0";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                        return "0";
                    case "$10,000":
                        return "10";
                    case "$25,000":
                        return "25";
                    case "$50,000":
                        return "50";
                    default:
                        return "0";
                }
            }
        }
        /// <summary>
        /// Blank, 10% and unknown labels all send R. A 50% request is cut to 25 for DP3.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "R";
                case "10%":
                    return "R";
                case "25%":
                    return "25";
                case "50%":
                    if (DP3) return "25";
                    return "50";
                default:
                    return "R"; //Default is 10% which is also the minimum, Default incorrectly set NE -- Corrected to R 7/2022
            }
        }
        /// <summary>
        /// Checks the package against Coverage A minimums. For example, a Coverage A of 180,000
        /// allows the first package (S) but refuses the advantage package, which returns N with a
        /// note. A chosen package also appends a description to addDesc.
        /// </summary>
        private string GetPackage(string Submitted)
        {
            if (DP3)
            {
                return null;
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "None":
                        return "N";
                    case "Star Package":
                        if (coverageA < 150000)
                        {
                            pqMessages += "Star Package is not available when Coverage A is < 150,000." + Environment.NewLine + Environment.NewLine;
                            return "N";
                        }
                        else
                        {
                            addDesc += " Quoted with Star Package. ";
                            return "S";
                        }
                    case "Star Advantage Package":
                        if (coverageA < 200000)
                        {
                            pqMessages += "Star Advantage Package is not available when Coverage A is < 200,000." + Environment.NewLine + Environment.NewLine;
                            return "N";
                        }
                        else
                        {
                            addDesc += " Quoted with Star Advantage Package. ";
                            return "A";
                        }
                    default:
                        return "N";
                }
            }
        }
        /// <summary>
        /// Rounds loss assessment up to the 5 or 10 tier: $3,000 becomes 5, and $15,000 becomes 10.
        /// Blank and $0 send N, unknown labels send 5, and both 10,000 and $10,000 are accepted.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                    return "N";
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "5";
                case "10,000":
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "10";
                default:
                    return "5";
            }
        }
        /// <summary>
        /// $5,000 is raised to 10000. Any other unlisted label returns an empty string, which the
        /// translator treats as no screen coverage.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000":
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "20000";
                case "$25,000":
                    return "25000";
                case "$30,000":
                    return "30000";
                case "$40,000":
                    return "40000";
                case "$50,000":
                    return "50000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Labels other than More than 5 Miles, including blank, are sent as within 5 miles.
        /// </summary>
        private string GetFireStationDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles":
                    return "5";
                case "More than 5 Miles":
                    return "G";
                default:
                    return "5";
            }
        }
        /// <summary>
        /// Labels other than More than 1000 Feet, including blank, are sent as within 1000 feet.
        /// </summary>
        private string GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "1";
                case "More than 1000 Feet":
                    return "G";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// For DP3, a rental splits on the rental term: daily, weekly and monthly give STR, and any
        /// other term gives TO. For other forms, Vacant is sent as seasonal (SS), and unknown
        /// labels fall out of the switch to OOP.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Primary":
                        return "OOP";
                    case "Secondary":
                        return "OOS";
                    case "Seasonal":
                        return "SS";
                    case "Rental":
                        if (ho.underwriting.RentalTerm == "Daily" || ho.underwriting.RentalTerm == "Weekly" || ho.underwriting.RentalTerm == "Monthly") return "STR";
                        else return "TO";
                    case "Vacant":
                        return "VCN";
                    default:
                        return "OOP";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                        return "OOP";
                    case "Secondary":
                        return "OOS";
                    case "Seasonal":
                        return "SS";
                    case "Rental":
                        return "TO";
                    case "Vacant":
                        return "SS";
                }
            }
            return "OOP";
        }
        /// <summary>
        /// End and center units of rowhouses and townhouses share E and I. Condos and apartments
        /// are MU, and mobile homes and unknown labels are single family (1).
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "1";
                case "Rowhouse(End Unit)":
                case "Townhouse (End Unit)":
                    return "E";
                case "Rowhouse(Center Unit)":
                case "Townhouse (Center Unit)":
                    return "I";
                case "Duplex":
                    return "2";
                case "Triplex":
                    return "3";
                case "Quadplex":
                    return "4";
                case "Condo":
                case "Apartment":
                    return "MU";
                case "Mobile Home":
                    return "1";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Plain counts 0 to 12 pass through unchanged, and range labels are turned into a count.
        /// For example, 4 - 8 months gives 7 for a Primary home and 5 otherwise. Unknown labels
        /// give 12.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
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
                    return Submitted;
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    if (ho.UsageType == "Primary") return "7";
                    return "5";
                case "0 - 3 months":
                    return "2";
                default:
                    return "12";
            }
        }
        /// <summary>
        /// Mixed masonry-frame walls are resolved by running this same table on a sub-field: the
        /// 67/33 and 50/50 mixes use ho.FrameConstruction, and the 75/25 mix uses
        /// ho.MasonryConstruction.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "OTH";
                case "Concrete Block - Stucco":
                    return "STR";
                case "Solid Brick":
                case "Solid Stone":
                    return "SBS";
                case "Frame":
                    return "OTH";
                case "Frame - Stucco":
                    return "STR";
                case "Aluminum Siding":
                    return "AOM";
                case "Vinyl Siding":
                case "Wood Siding":
                    return "VVS";
                case "Hardiplank Siding":
                    return "HHP";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "BSV";
                case "EIFS":
                    return "SST";
                case "Asbestos":
                    return "OTH";
                case "Logs":
                    return "OTH";
                case "Superior":
                    return "OTH";
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "OTH";
            }
        }
        /// <summary>
        /// Masonry becomes SUP only when ho.Construction is Superior; otherwise it breaks out of
        /// the switch to MAS. A mixed build is MAS only for the 75/25 masonry split and FMV
        /// otherwise. Unknown values also end at MAS.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                    if (ho.Construction == "Superior") return "SUP";
                    break;
                case "Frame":
                    return "FMV";
                case "Mixed Masonry-Frame":
                    if (ho.Construction == "Masonry 75% - Frame 25%")
                    {
                        return "MAS";
                    }
                    else
                    {
                        return "FMV";
                    }
            }
            return "MAS";
        }
        /// <summary>
        /// Bi-level and tri-level homes get letter codes, and any unlisted value, including blank,
        /// is one story.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "1.5";
                case "2":
                    return "2";
                case "2.5":
                    return "2.5";
                case "3":
                    return "3";
                case "Bi-Level":
                    return "BL";
                case "Tri-Level":
                    return "SL";
                default:
                    return "1";
            }
        }
        private string SetTrueFalseToYesNo(bool Submitted)
        {
            if (Submitted) return "Yes";
            else return "No";
        }
        #endregion
        #region Create Request
        /// <summary>
        /// Assembles the whole request from the fields the translator filled, so calling it before
        /// CarrierSpecificTranslator would send nulls and zeros. Coverages, applicants and prior
        /// losses are built by the helper methods at the end of the initializer. The serialized
        /// JSON is stored in requestObjectString and also returned.
        /// </summary>
        protected override string CreateRequestObject()
        {
            quoteRequest = new Centauri.Request()
            {
                Source = "BelmeRo",
                Username = CLI.Username,
                Password = CLI.Password,
                AgencyCode = CLI.AgencyId,
                QuoteId = client.Id.ToString(),
                TransactionId = transactionId,
                Policy = new Centauri.Policy()
                {
                    State = ho.State,
                    EffectiveDate = propertyPolicyEffectiveDate,
                    Term = 12,
                    Form = formType,
                    AopDeductible = aopDeductible,
                    HurDeductible = hurricaneDeductible,
                    LimitedFungi = fungusMold,
                    WaterBackup = waterBackup,
                    LimitedWaterDamage = limitedWater,
                    OrdinanceOrLaw = lawAndOrdinance,
                    WaterDamageExcl = excludeWater,
                    PersPropRepl = personalPropertyReplacementCost,
                    PersonalInjuryCoverage = personalInjury,
                    EquipmentBreakdownCoverage = ho.EquipmentBreakdown,
                    IdentityFraudCoverage = ho.IdentityTheft,
                    StarPackage = package,
                    LossAssessmentCoverage = lossAssessment,
                    ScreenedEnclosure = screenCoverage,
                    ScreenedEnclosureLimit = screenCoverageLimit,
                    AnimalLiabilityCoverage = ho.DogLiability,
                    ServiceLineEnhancement = ho.ServiceLine,
                    IncreasedReplacementCost = increaseReplacementCostOnDwelling,
                    SinkholeLoss = ho.SinkholeCoverage,
                    SeasonalDwelling = ho.UsageType == "Seasonal",
                    UnitOwnersCoverage = HO6,
                    UnitOwnersRentalToOthers = rentalTerm,
                    PersPropAtOtherResidences = false,
                    PersPropAtOtherResidencesLimit = "",
                    FloodZone = floodZone,
                    CompanionFloodPolicy = floodPolicyCentauri,
                    AddCentauriPrivateFloodCoverage = ho.FloodEndorsement,
                    FloodCoverageA = floodCoverageA,
                    FloodCoverageC = floodCoverageC,
                    FloodDeductible = floodDeductible
                },
                Property = new Centauri.Property()
                {
                    PropertyAddress = ho.Address,
                    PropertyAddress2 = ho.Address2,
                    PropertyCity = ho.City,
                    PropertyState = ho.State,
                    PropertyZip = ho.Zip,
                    PropertyCounty = ho.County,
                    DistanceToCoast = ho.MilesToCoast,
                    ProtectionClass = ho.ProtectionClass,
                    DistanceToFireStation = fireStationDistance,
                    DistanceToHydrant = fireHydrantDistance,
                    PropertyUsage = usageType,
                    StructureType = structureType,
                    NoMonthsOccupied = monthsOccupied,
                    IsPropertyRented = ho.UsageType == "Rental",
                    YearBuilt = CF.ConvertStringToInteger(ho.YearBuilt),
                    DatePurchased = purchaseDate,
                    SqFootage = CF.ConvertStringToInteger(ho.SquareFeet),
                    ExteriorWall = constructionWallFinish,
                    ConstructionType = constructionType,
                    NoofStories = stories,
                    RoofShape = roofShape,
                    RoofMaterial = roofMaterial,
                    RoofingRenovationYear = roofYear,
                    FoundationType = foundation,
                    FloorUnitLevel = ho.Floor,
                    ElectricalType = electricType,
                    PrimaryHeatType = primaryHeatType,
                    WoodBurningStove = woodStove,
                    AccreditedBuilder = ho.AccreditedBuilder,
                    SecCommunity = gatedCommunity,
                    FireProtection = fireAlarm,
                    BurglarProtection = burglarAlarm,
                    Sprinkler = sprinklers,
                    WinMitForm = windMitForm,
                    WMDateOfInspection = wmInspectionDate,
                    RoofCover = roofCover,
                    RoofDeckAttachment = roofDeckAttachment,
                    RoofWallConnection = roofWallConnection,
                    RoofGeometry = roofGeometry,
                    Swr = secondaryWaterResistance,
                    OpeningProtection = openingProtection,
                    Terrain = terrain,
                    WindSpeed = windSpeed,
                    YearElectricalSystemInstalled = electricYear,
                    YearPlumbingSystemInstalled = plumbingYear,
                    YearHeatingSystemInstalled = heatingYear,
                    YearAirConditioningSystemInstalled = ACYear,
                    Bceg = BCEG
                },
                Coverages = GetCoverages(),
                Applicant = GetApplicants(),
                PriorLosses = GetPriorLosses()
            };
            // Newtonsoft serializes null fields as JSON null, so unset values such as rentalTerm
            // or roofGeometry appear as null in the body.
            requestObjectString = JsonConvert.SerializeObject(quoteRequest);
            // Only when QRGlobals.IsQRMaster is set is the request written to requestFileName and
            // logged.
            if (QRGlobals.IsQRMaster)
            {
                File.WriteAllText(requestFileName, requestObjectString);
                // JsonConvert.ToString yields the password exactly as it appears inside the
                // serialized JSON, with quotes and escapes. The Replace therefore matches the
                // serialized value and puts asterisks in the log copy. An empty or null password
                // skips the replacement.
                string loggedRequest = string.IsNullOrEmpty(CLI.Password) ? requestObjectString : requestObjectString.Replace(JsonConvert.ToString(CLI.Password), "\"********\"");
                Logging.writeLog(loggedRequest, LogFileName);
            }
            return requestObjectString;
        }
        /// <summary>
        /// Always returns the primary applicant with Id 1, and adds a second one only when both
        /// co-applicant names are non-blank.
        /// </summary>
        private List<Centauri.Applicant> GetApplicants()
        {
            List<Centauri.Applicant> applicants = new List<Centauri.Applicant>();
            Centauri.Applicant appApplicant = new Centauri.Applicant();
            appApplicant.Id = 1;
            appApplicant.ApplicantType = 1;
            appApplicant.FirstName = client.NameFirst;
            appApplicant.LastName = client.NameLast;
            appApplicant.Suffix = suffix;
            appApplicant.homePhone = phoneNumber;
            appApplicant.mobilePhone = cellPhoneNumber;
            appApplicant.Dob = client.DateOfBirth;
            appApplicant.MaritalStatus = maritalStatus;
            appApplicant.CreditRating = creditScore;
            appApplicant.Email = emailAddress;
            appApplicant.Industry = industry;
            applicants.Add(appApplicant);

            // The co-applicant reuses the primary's home phone, email and credit rating, and is
            // sent without a mobile phone or suffix.
            if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                appApplicant = new Centauri.Applicant();
                appApplicant.Id = 2;
                appApplicant.ApplicantType = 2;
                appApplicant.FirstName = client.CoApplicantNameFirst;
                appApplicant.LastName = client.CoApplicantNameLast;
                appApplicant.homePhone = phoneNumber;
                appApplicant.Dob = client.CoApplicantDateOfBirth;
                appApplicant.MaritalStatus = coAppMaritalStatus;
                appApplicant.RelationshipToapplicant = coAppRelationship;
                appApplicant.CreditRating = creditScore;
                appApplicant.Email = emailAddress;
                appApplicant.Industry = coAppIndustry;
                applicants.Add(appApplicant);
            }
            return applicants;
        }
        /// <summary>
        /// Sends coverages A, B, C and E for every form, plus D and F except for DP3. DP3 therefore
        /// has Ids 1, 2, 3 and 5, and the other forms have 1 through 6.
        /// </summary>
        private List<Centauri.Coverage> GetCoverages()
        {
            List<Centauri.Coverage> covs = new List<Centauri.Coverage>();
            Centauri.Coverage cov = new Centauri.Coverage();
            cov.Id = 1;
            cov.CoverageId = "DWELL";
            cov.Description = "Dwelling Coverage - Coverage A";
            cov.Limit = coverageA;
            covs.Add(cov);
            cov = new Centauri.Coverage();
            cov.Id = 2;
            cov.CoverageId = "OS";
            cov.Description = "Other Structures - Coverage B";
            cov.Limit = coverageB;
            covs.Add(cov);
            cov = new Centauri.Coverage();
            cov.Id = 3;
            cov.CoverageId = "PP";
            cov.Description = "Personal Property - Coverage C";
            cov.Limit = coverageC;
            covs.Add(cov);
            if (!DP3)
            {
                cov = new Centauri.Coverage();
                cov.Id = 4;
                cov.CoverageId = "LOU";
                cov.Description = "Loss Of Use - Coverage D";
                cov.Limit = coverageD;
                covs.Add(cov);
            }
            cov = new Centauri.Coverage();
            cov.Id = 5;
            cov.CoverageId = "PL";
            cov.Description = "Personal Liability - Coverage E";
            cov.Limit = coverageE;
            covs.Add(cov);
            if (!DP3)
            {
                cov = new Centauri.Coverage();
                cov.Id = 6;
                cov.CoverageId = "MEDPM";
                cov.Description = "Medical Payments - Coverage F";
                cov.Limit = coverageF;
                covs.Add(cov);
            }
            return covs;
        }
        /// <summary>
        /// Collects prior claims for the lead and keeps only recent, non-weather losses. Each claim
        /// is handled in its own try, so a bad claim is logged and skipped without dropping the
        /// others.
        /// </summary>
        private List<Centauri.PriorLoss> GetPriorLosses()
        {
            List<Centauri.PriorLoss> losses = new List<Centauri.PriorLoss>();

            List<QRFrontDoor.Claim> propertyClaims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            for (int i = 0; i < propertyClaims.Count; i++)
            {
                try
                {
                    // A claim is kept only when CF does not flag it as weather-related, it has a
                    // date, and CF reports it as less than 3 years old. Undated claims are skipped
                    // before the age check runs.
                    if (!CF.IsClaimWeatherRelated(propertyClaims[i]) && !string.IsNullOrWhiteSpace(propertyClaims[i].Date) && CF.GetYearsDifferenceFromDate(propertyClaims[i].Date, false, false) < 3)
                    {
                        Centauri.PriorLoss loss = new Centauri.PriorLoss();
                        // LossId uses the claim's position in the full list, so kept losses can
                        // have gaps. For example, keeping claims 0 and 2 sends ids 1 and 3.
                        loss.LossId = i + 1;
                        loss.Type = GetLossType(propertyClaims[i]);
                        loss.LossDate = CF.ConvertDateFromMiddleEndianToBigEndian(propertyClaims[i].Date);
                        loss.CauseOfLoss = GetClaimDetail(propertyClaims[i].ClaimDetail);
                        loss.AmtPaid = Convert.ToDecimal(propertyClaims[i].Amount);
                        loss.ClaimStatus = GetClaimStatus(propertyClaims[i].Paid);
                        losses.Add(loss);
                    }
                }
                catch (Exception ex)
                {
                    // Failures in the loss lookups or in the amount conversion end up here, and
                    // that claim is left out of the list.
                    Logging.writeLog("Error setting claim info. - " + ex.Message, LogFileName);
                }
            }

            return losses;
        }
        /// <summary>
        /// A paid claim is reported as Closed, and an unpaid one as Open.
        /// </summary>
        private string GetClaimStatus(bool ClaimPaid)
        {
            if (ClaimPaid)
                return "Closed";
            else //If not paid (Paid = False) 
                return "Open";
        }
        /// <summary>
        /// CF decides whether a claim counts as personal liability; everything else is reported as
        /// a property loss.
        /// </summary>
        private string GetLossType(QRFrontDoor.Claim claim)
        {
            if (CF.IsClaimPersonalLiability(claim))
                return "Liability";
            else
                return "Property";
        }
        private string GetClaimDetail(string Submitted)
        //BIFON;BWTR;DOG;EPLY;EQ;EQ;EQR;FIF;FOBJ;FRC;LIABILITY;PHYDA;PPA;SBKP;SLIP;THEFT;CAS;CAT;CONTA;CREDIT;CRFT;DAMAG;ELEC;EQIN;EQOUT;EXPL;FLOOD;Glass;HAIL;HOUSE;INTHEFT;LIGHT;MOVE;OTH;OTHER;SCOND;SINK;SINKHOLE;SMOKE;SPA;SPOIL;STICK;STR;TPLKC;VMM;WIND
        {
            // Maps the claim detail label to the rater's cause codes. Every fire label shares
            // FIRE, hurricanes and tornadoes share WIND, and several liability and
            // personal-property labels collapse to LIABILITY or OTHER. Unknown labels become
            // OTHER.
            switch (Submitted)
            {
                case "Falling Objects":
                    return "FOBJ";
                case "Lightning":
                    return "LIGHT";
                case "Hail":
                    return "HAIL";
                case "Wind":
                    return "WIND";
                case "Hurricane":
                    return "WIND";
                case "Earthquake":
                    return "QUAKE";
                case "Landslide":
                    return "MOVE";  //Landslide is not in Centauri spec, replaced with MOVE
                case "Flood":
                    return "FLOOD";
                case "Tornado":
                    return "WIND";  //No option for tornado, WIND is the most accurate replacement
                case "Sinkhole":
                    return "SINK";

                case "Loss Assessment - Act of God":
                    return "OTHER";  //Loss Assessment not a Centauri option
                case "Loss Assessment - Non Act of God":
                    return "OTHER";  //Loss Assessment not a Centauri option

                //Fires
                case "Electrical Fire":
                    return "FIRE";
                case "Fireplace Fire":
                    return "FIRE";
                case "Heating System Fire":
                    return "FIRE";
                case "Woodburning Stove Fire":
                    return "FIRE";
                case "Grease Fire":
                    return "FIRE";
                case "Smoking, Matches Fire":
                    return "FIRE";
                case "Storage of combustible materials Fire":
                    return "FIRE";
                case "Off Premises Fire":
                    return "FIRE";
                case "Undetermined Fire":
                    return "FIRE";

                //Personal Injury
                case "Animal Bite - Bodily Injury":
                    return "DOG";
                case "Animal Related (non-bite) - Bodily Injury":
                    return "DOG";
                case "Fall on Ice and Snow - Bodily Injury":
                    return "SLIP";
                case "Fall Inside Home - Bodily Injury":
                    return "SLIP";
                case "Fall Outside Home - Bodily Injury":
                    return "SLIP";
                case "Sports Related - Bodily Injury":
                    return "LIABILITY";
                case "Other Bodily Injury":
                    return "LIABILITY";

                //Personal Liability
                case "Animal Related - Property Damage":
                    return "PHYDA";
                case "Sports Related - Property Damage":
                    return "PHYDA";
                case "Property Damage to Property of Others":
                    return "DAMAG";

                //Additional Liability
                case "Residence Employee Liability":
                    return "LIABILITY";

                case "Additional Dwelling Rented to Others Liability":
                    return "LIABILITY";

                case "Additional Dwelling Maintained by Insured Liability":
                    return "LIABILITY";
                case "Business Pursuits Liability":
                    return "EPLY";
                case "Incidental Office Occupancy Liability":
                    return "LIABILITY";
                case "Day Care Liability":
                    return "LIABILITY";
                //Miscellaneous Liability
                case "All Terrain Vehicle Liability":
                    return "LIABILITY";
                case "Snowmobile Liability":
                    return "LIABILITY";
                case "Watercraft Liability":
                    return "LIABILITY";

                //Theft
                case "Theft":
                    return "THEFT";
                case "Mysterious Disappearance - On Premises":
                    return "DISAP";
                case "Mysterious Disappearance - Off Premises":
                    return "DISAP";

                //Water Damage
                case "Plumbing":
                    return "OTHER"; //No Peril

                case "Sewer Back-up":
                    return "SBKP"; //Sewer Backup vs Plumbing
                case "Water Damage":
                    return "WATER";


                //Other Claim Categories
                case "Credit Card":
                    return "CREDIT";
                case "Money":
                    return "OTHER";
                case "Securities":
                    return "OTHER";
                case "Computer":
                    return "OTHER";
                case "Refrigerator Contents":
                    return "SPOIL";

                case "SPP Physical Damage":
                    return "PHYDA";
                case "Watercraft Physical Damage":
                    return "CRAFT";
                case "Other Personal Property":
                    return "OTHER";

                case "Explosion":
                    return "EXPL";
                case "Falling Trees":
                    return "FOBJ";
                case "Glass":
                    return "GLASS";
                case "Smoke":
                    return "SMOKE";

                case "Vandalism, Riot, Civil Commotion":
                    return "VMM";
                case "Other Physical Damage":
                    return "PHYDA";

                default:
                    return "OTHER";
            }
        }
        /// <summary>
        /// Only two-digit codes 01 to 10, 98 and 99 are accepted; a leading zero is required. For
        /// example, 07 sends 7, but 7 falls to the default, which sends 1 and appends a note.
        /// </summary>
        private string GetBCEG(string submitted)
        {
            switch (submitted)
            {
                case "01":
                    return "1";
                case "02":
                    return "2";
                case "03":
                    return "3";
                case "04":
                    return "4";
                case "05":
                    return "5";
                case "06":
                    return "6";
                case "07":
                    return "7";
                case "08":
                    return "8";
                case "09":
                    return "9";
                case "10":
                    return "10";
                case "98":
                    return "98";
                case "99":
                    return "99";
                default:
                    pqMessages = pqMessages + "BCEG set to 1 to complete quote." + Environment.NewLine;
                    return "1";

            }

        }

        /// <summary>
        /// Only 100, 110 and 120 pass through; anything else, including blank, becomes 100.
        /// </summary>
        private string GetWindSpeed(string Submitted)
        {
            switch (Submitted)
            {
                case "100":
                    return "100";
                case "110":
                    return "110";
                case "120":
                    return "120";
                default:
                    return "100";
            }
        }
        #endregion
        #region Rest Request
        /// <summary>
        /// Returns an empty token. The request built in CreateRestRequest carries the API key
        /// header instead.
        /// </summary>
        protected override string GetToken()
        {

            return "";
        }

        /// <summary>
        /// A new client is created on each call, using the URL GetSubmitURL chooses from the
        /// current login and form type.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient client = new RestClient(GetSubmitURL());
            return client;
        }
        /// <summary>
        /// Posts the JSON string as the raw request body, with the API key that the translator set
        /// in a header.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("X-API-Key", apiKey);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }
        #endregion
        #region Set Results
        /// <summary>
        /// Copies the limits read from the reply onto PQ, falling back to the values that were sent
        /// where the reply gave none. It runs only after a premium came back.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = pqCoverageA;
            PQ.CoverageB = pqCoverageB;
            PQ.CoverageC = pqCoverageC;
            PQ.CoverageD = pqCoverageD;
            PQ.CoverageE = pqCoverageE;
            PQ.CoverageF = pqCoverageF;
            // An excluded hurricane deductible is shown as the word Excluded rather than the
            // request code E.
            if (ho.HurricaneDeductible == "Excluded") { PQ.HurricaneDeductible = "Excluded"; }
            else PQ.HurricaneDeductible = hurricaneDeductible;

            // The AOP deductible returned with the dwelling line takes priority over the value
            // that was sent.
            if (!string.IsNullOrEmpty(pqAOP)) PQ.AllOtherPerils = CF.GetNumbersOnly(pqAOP);
            else PQ.AllOtherPerils = aopDeductible.ToString();

            // A numeric part of lawAndOrdinance other than 0 gets a percent sign, so 25 shows as
            // 25%. Otherwise, DP3 shows 25% and other forms 10%.
            if (CF.GetNumbersOnly(lawAndOrdinance) != "0") PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(lawAndOrdinance) + "%";
            else if (DP3) PQ.AdditionalLawOrdinance = "25%";
            else PQ.AdditionalLawOrdinance = "10%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            // Both deductibles are reformatted through DeductibleFormatter as the last step, after
            // the fallbacks above are applied.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);

        }
        /// <summary>
        /// Looks up two named carrier defaults. Either value stays null when its entry is missing,
        /// because FirstOrDefault then returns null and ?. stops there.
        /// </summary>
        protected override void GetDefaults()
        {
            packageDefault = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriStarPackage")?.DefaultValue;
            centauriFloodPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriFloodPolicy")?.DefaultValue;
        }
        /// <summary>
        /// Reads the reply. A Premiums list yields the limits, premium, quote id and links; without
        /// one, any error messages become the zero-quote text. Whether theQuote ends up non-empty
        /// then decides between CreateQuote and CreateZeroQuote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (!String.IsNullOrEmpty(rContent))
            {
                var res = Centauri.Response.FromJson(rContent);

                if (res != null)
                {
                    if (res.Premiums != null)
                    {
                        foreach (Centauri.Premium Item in res.Premiums)
                        {
                            // Lines with a blank coverage id or limit are skipped. The ids matched
                            // are the ones GetCoverages sent.
                            if (!String.IsNullOrWhiteSpace(Item.CoverageId) && !String.IsNullOrWhiteSpace(Item.Limit))
                            {
                                if (Item.CoverageId == "DWELL")
                                {
                                    // Stripping .00 turns a limit such as 250000.00 into 250000
                                    // before CF keeps digits and decimals. The dwelling line is
                                    // also where the AOP deductible is read.
                                    pqCoverageA = CF.GetNumbersAndDecimalOnly(Item.Limit.Replace(".00", ""));
                                    pqAOP = Item.Deductible;
                                }
                                else if (Item.CoverageId == "OS") pqCoverageB = CF.GetNumbersAndDecimalOnly(Item.Limit.Replace(".00", ""));
                                else if (Item.CoverageId == "PP") pqCoverageC = CF.GetNumbersAndDecimalOnly(Item.Limit.Replace(".00", ""));
                                else if (Item.CoverageId == "LOU") pqCoverageD = CF.GetNumbersAndDecimalOnly(Item.Limit.Replace(".00", ""));
                                else if (Item.CoverageId == "PL") pqCoverageE = Item.Limit.Replace(".00", "");
                                else if (Item.CoverageId == "MEDPM") pqCoverageF = Item.Limit.Replace(".00", "");
                            }
                        }
                        // These values are logged for every successful parse; pid is also passed
                        // to a zero quote when no premium came back.
                        pid = res.QuoteId;
                        Logging.writeLog("Policy Id: " + pid, LogFileName);
                        theQuote = res.Premium;
                        Logging.writeLog("Premium: " + theQuote, LogFileName);
                        quoteUrl = res.QuoteLink;
                        Logging.writeLog("Quote URL: " + quoteUrl, LogFileName);
                        quotePdfUrl = res.QuoteSheetLink;
                        Logging.writeLog("Quote URL: " + quotePdfUrl, LogFileName);
                    }
                    else
                    {
                        if (res.Errors != null)
                        {
                            // With several errors, every message is appended to pqMessages and
                            // quoteText gets a summary. With exactly one error, its message
                            // becomes quoteText.
                            if (res.Errors.Count() > 1) //Multple Errors 
                            {
                                try
                                {
                                    IEnumerable<string> results = res.Errors.Select(x => x.Message);
                                    quoteText = "Multiple errors were found. Check messages for details.";
                                    pqMessages += String.Join("\r\n", results);
                                }
                                catch { }
                            }
                            else //Single Error
                                quoteText = res.Errors[0].Message;
                        }
                    }
                }

                // A non-empty premium string is the only test for success; the limits and links
                // read above are used only on this path.
                if (!string.IsNullOrEmpty(theQuote))
                {
                    GetCurrentCoverages();

                    PQ.PolicyId = pid;
                    // The longer suffix is removed first so that 1234.0000 becomes 1234. Stripping
                    // .000 first would leave 12340.
                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote.Replace(".0000", "").Replace(".000", ""));
                    PQ.urlQuote = quoteUrl;
                    PQ.urlOther = quotePdfUrl;
                    CreateQuote();
                    result = theQuote;
                }
                else
                {
                    // When neither the error list nor anything else supplied text, a generic
                    // no-premium message is used, so the zero quote never has empty text.
                    if (string.IsNullOrEmpty(quoteText))
                    {
                        quoteText = " No premium returned from carrier. Check messages for details. ";
                    }

                    CreateZeroQuote(quoteText, pid, pqMessages, "");
                }
            }
        }
        #endregion
    }
}
