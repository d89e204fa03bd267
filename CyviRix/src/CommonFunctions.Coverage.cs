using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Money, rounding, coverage arithmetic and the property, claim and driver rules shared by
    /// the carriers. Amounts are text as on the lead ("250000", "$250,000"); percents are text
    /// such as "10%" or "10".
    /// </summary>
    public static partial class CommonFunctions
    {
        #region Money and Rounding

        /// <summary>
        /// Whole dollars with a sign and thousands separators, e.g. "2500" or "2500.40" give
        /// "$2,500". Text with no digits, and percents such as "2%", come back unchanged.
        /// </summary>
        public static string GetFormattedDollarAmount(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted) || Submitted.Contains("%") || GetNumbersOnlyOrReturnEmpty(Submitted).Length == 0)
                return Submitted;

            return "$" + string.Format("{0:n0}", Math.Round(ReturnDoubleFromString(Submitted)));
        }

        /// <summary>
        /// The amount rounded up to the next multiple of RoundTo, as whole-number text, e.g.
        /// ("251,300", 1000) gives "252000" and ("252000", 1000) stays "252000".
        /// </summary>
        public static string RoundUp(string Submitted, double RoundTo)
        {
            double amount = ReturnDoubleFromString(Submitted);
            if (RoundTo <= 0)
                return Math.Ceiling(amount).ToString("0");

            return (Math.Ceiling(amount / RoundTo) * RoundTo).ToString("0");
        }

        /// <summary>
        /// The amount rounded down to a multiple of RoundTo, as whole-number text, e.g.
        /// ("251,900", 1000) gives "251000".
        /// </summary>
        public static string RoundDown(string Submitted, double RoundTo)
        {
            double amount = ReturnDoubleFromString(Submitted);
            if (RoundTo <= 0)
                return Math.Floor(amount).ToString("0");

            return (Math.Floor(amount / RoundTo) * RoundTo).ToString("0");
        }

        /// <summary>
        /// The amount rounded up to a whole number, e.g. "62500.2" gives "62501".
        /// </summary>
        public static string RoundUpToNextWholeNumber(string Submitted)
        {
            return Math.Ceiling(ReturnDoubleFromString(Submitted)).ToString("0");
        }

        #endregion

        #region Coverage Arithmetic

        /// <summary>
        /// The number in a percent text: "10%" and "10" give 10, "0% - Excluded" and "Custom" give 0.
        /// </summary>
        private static double GetPercentValue(string Percent)
        {
            if (string.IsNullOrWhiteSpace(Percent))
                return 0;

            string text = Percent.Contains("%") ? Percent.Substring(0, Percent.IndexOf('%')) : Percent;
            return ReturnDoubleFromString(text);
        }

        /// <summary>
        /// Percent of the base coverage as whole-number text, e.g. ("250000", "10%") gives "25000".
        /// </summary>
        private static string GetCoverageFromPercent(string BaseCoverage, string Percent)
        {
            return Math.Round(ReturnDoubleFromString(BaseCoverage) * GetPercentValue(Percent) / 100).ToString("0");
        }

        /// <summary>
        /// The coverage as a whole percent of the base coverage, e.g. ("250000", "25000") gives
        /// "10%". "" when the base coverage is 0.
        /// </summary>
        private static string GetPercentOfCoverage(string BaseCoverage, string Coverage)
        {
            double baseCoverage = ReturnDoubleFromString(BaseCoverage);
            if (baseCoverage <= 0)
                return "";

            return Math.Round(ReturnDoubleFromString(Coverage) / baseCoverage * 100).ToString("0") + "%";
        }

        /// <summary>
        /// Coverage B (other structures) from Coverage A and a percent, e.g. ("250000", "2%")
        /// gives "5000".
        /// </summary>
        public static string GetCoverageBFromPercent(string CoverageA, string Percent)
        {
            return GetCoverageFromPercent(CoverageA, Percent);
        }

        /// <summary>
        /// Coverage C (personal property) from Coverage A and a percent, e.g. ("250000", "50%")
        /// gives "125000".
        /// </summary>
        public static string GetCoverageCByPercent(string CoverageA, string Percent)
        {
            return GetCoverageFromPercent(CoverageA, Percent);
        }

        /// <summary>
        /// Coverage D (loss of use) from its base coverage (A, or C for renters and condos) and a
        /// percent, e.g. ("250000", "20%") gives "50000".
        /// </summary>
        public static string GetCoverageDFromPercent(string BaseCoverage, string Percent)
        {
            return GetCoverageFromPercent(BaseCoverage, Percent);
        }

        /// <summary>
        /// Coverage B as a whole percent of Coverage A, e.g. ("250000", "5000") gives "2%".
        /// </summary>
        public static string GetCoverageBPercent(string CoverageA, string CoverageB)
        {
            return GetPercentOfCoverage(CoverageA, CoverageB);
        }

        /// <summary>
        /// Coverage C as a whole percent of Coverage A, e.g. ("250000", "125000") gives "50%".
        /// </summary>
        public static string GetCoverageCPercent(string CoverageA, string CoverageC)
        {
            return GetPercentOfCoverage(CoverageA, CoverageC);
        }

        /// <summary>
        /// Coverage D as a whole percent of Coverage A, e.g. ("250000", "50000") gives "20%".
        /// </summary>
        public static string GetCoverageDPercent(string CoverageA, string CoverageD)
        {
            return GetPercentOfCoverage(CoverageA, CoverageD);
        }

        /// <summary>
        /// True when the first amount is less than the second, both read as numbers.
        /// </summary>
        public static bool IsCovAmount1LessThanCovAmount2(string Amount1, string Amount2)
        {
            return ReturnDoubleFromString(Amount1) < ReturnDoubleFromString(Amount2);
        }

        /// <summary>
        /// A deductible option in dollars: options under 1 are fractions of the coverage (0.02 is
        /// 2%), options under 100 are percents of it.
        /// </summary>
        private static double GetDeductibleDollars(double Option, double Coverage)
        {
            if (Option < 1) return Option * Coverage;
            return Option < 100 ? Option / 100 * Coverage : Option;
        }

        /// <summary>
        /// Picks the allowed AOP and wind (hurricane, named storm) deductibles nearest the lead's.
        /// Options and wanted values under 100 are percents of Coverage (under 1, fractions of it) and are compared in dollars.
        /// The AOP option nearest the wanted AOP is taken first (the larger on a tie); then the wind
        /// option nearest the wanted wind among those not below that AOP in dollars, since a wind
        /// deductible may not be less than the AOP deductible (the largest wind option when none
        /// qualifies). Both come back as the option values, e.g. ("2500", "2"), so a result of two
        /// characters or fewer is a percent.
        /// </summary>
        public static Tuple<string, string> GetBestAOPWindCombo(double[] AOPOptions, double[] WindOptions, string Coverage, string AOPDeductible, string WindDeductible)
        {
            double coverage = ReturnDoubleFromString(Coverage);
            double wantedAOP = GetDeductibleDollars(GetPercentValue(AOPDeductible), coverage);
            double wantedWind = GetDeductibleDollars(GetPercentValue(WindDeductible), coverage);

            double aop = AOPOptions
                .OrderBy(o => Math.Abs(GetDeductibleDollars(o, coverage) - wantedAOP))
                .ThenByDescending(o => GetDeductibleDollars(o, coverage))
                .First();
            double aopDollars = GetDeductibleDollars(aop, coverage);

            double[] allowedWind = WindOptions.Where(o => GetDeductibleDollars(o, coverage) >= aopDollars).ToArray();
            double wind = allowedWind.Length > 0
                ? allowedWind.OrderBy(o => Math.Abs(GetDeductibleDollars(o, coverage) - wantedWind)).ThenByDescending(o => GetDeductibleDollars(o, coverage)).First()
                : WindOptions.OrderByDescending(o => GetDeductibleDollars(o, coverage)).First();

            return new Tuple<string, string>(aop.ToString(), wind.ToString());
        }

        #endregion

        #region Property

        /// <summary>
        /// The screened enclosure limit chosen on the lead as "$n,nnn" (e.g. "$25,000"), or "" when
        /// there is no limit.
        /// </summary>
        public static string GetScreenedEnclosureAmount(HO Ho)
        {
            if (Ho == null || ReturnDoubleFromString(Ho.ScreenedCoverage) <= 0)
                return "";

            return GetFormattedDollarAmount(Ho.ScreenedCoverage);
        }

        /// <summary>
        /// The floor coverings of the lead added up (carpet, hardwood, tile, vinyl, marble, laminate,
        /// terrazzo), as whole-number text; "100" when they make up the whole floor.
        /// </summary>
        public static string GetTotalFlooringPercent(HO Ho)
        {
            if (Ho == null)
                return "0";

            int total = 0;
            foreach (string percent in new[] { Ho.Carpet, Ho.Hardwood, Ho.Tile, Ho.Vinyl, Ho.Marble, Ho.Laminate, Ho.Terrazzo })
                total += ConvertStringToInteger(GetNumbersOnly(percent));

            return total.ToString();
        }

        /// <summary>
        /// True when the roof, plumbing, electrical or heating was updated in a year after the home
        /// was built.
        /// </summary>
        public static bool CheckIfHomeRenovated(HO Ho)
        {
            if (Ho == null)
                return false;

            int yearBuilt = GetYearFromDate(Ho.YearBuilt);
            foreach (string updateYear in new[] { Ho.UpdateRoofYear, Ho.UpdatePlumbingYear, Ho.UpdateElectricalYear, Ho.UpdateHeatingYear })
            {
                int year = GetYearFromDate(updateYear);
                if (year > 0 && yearBuilt > 0 && year > yearBuilt)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the home was built in the given year or later. An unknown year built is false.
        /// </summary>
        public static bool IsHomeSameOrNewerThanYear(string YearBuilt, int Year)
        {
            int yearBuilt = GetYearFromDate(YearBuilt);
            return yearBuilt > 0 && yearBuilt >= Year;
        }

        /// <summary>
        /// Square feet taken by one car space in a garage.
        /// </summary>
        private const double SquareFeetPerCar = 250;

        /// <summary>
        /// Garage capacity in cars from its square feet, to the nearest half car and at least one
        /// car for any garage, e.g. "500" gives "2" and "600" gives "2.5". "" when the size is not
        /// known.
        /// </summary>
        public static string GarageSqFtToCapacity(string SquareFeet)
        {
            double squareFeet = ReturnDoubleFromString(SquareFeet);
            if (squareFeet <= 0)
                return "";

            double cars = Math.Max(1, Math.Round(squareFeet / SquareFeetPerCar * 2) / 2);
            return cars.ToString("0.#");
        }

        /// <summary>
        /// Garage square feet from its capacity in cars, e.g. "2" gives "500". "" when the capacity
        /// is not known.
        /// </summary>
        public static string GarageCapacityToSqFt(string Capacity)
        {
            double cars = ReturnDoubleFromString(Capacity);
            if (cars <= 0)
                return "";

            return Math.Round(cars * SquareFeetPerCar).ToString("0");
        }

        /// <summary>
        /// Florida wind terrain: "C" in the high velocity hurricane zone (Miami-Dade and Broward)
        /// and within 1,500 feet (0.3 mile) of the coast, "B" elsewhere and when the distance is
        /// not known.
        /// </summary>
        public static string TerrainCalculation(string County, string MilesToCoast)
        {
            string county = (County ?? "").Trim().ToUpper();
            if (county == "MIAMI-DADE" || county == "MIAMI DADE" || county == "DADE" || county == "BROWARD")
                return "C";

            if (!string.IsNullOrWhiteSpace(MilesToCoast) && GetNumbersOnlyOrReturnEmpty(MilesToCoast).Length > 0 && ReturnDoubleFromString(MilesToCoast) <= 0.3)
                return "C";

            return "B";
        }

        /// <summary>
        /// True for the special flood hazard area zones, those starting with A or V (A, AE, AH, AO,
        /// AR, A99, V, VE).
        /// </summary>
        public static bool IsSFHAFloodZone(string FloodZone)
        {
            if (string.IsNullOrWhiteSpace(FloodZone))
                return false;

            string zone = FloodZone.Trim().ToUpper();
            if (zone.StartsWith("ZONE "))
                zone = zone.Substring(5).Trim();

            return zone.StartsWith("A") || zone.StartsWith("V");
        }

        /// <summary>
        /// Looks up the property's distance to the coast through the miles-to-coast site on its own
        /// STA thread while the caller keeps pumping messages; gives the distance text, or "" when
        /// the lookup found none.
        /// </summary>
        public static string GetMilesToCoast(HO Ho)
        {
            if (Ho == null)
                return "";

            HomeDetails hd = new HomeDetails();
            hd.Address = Ho.Address;
            hd.Address2 = Ho.Address2;
            hd.City = Ho.City;
            hd.State = Ho.State;
            hd.Zip = Zip5(Ho.Zip);

            System.Threading.Thread t = new System.Threading.Thread(() => T_MilesToCoast.OpenSite(hd, false));
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.IsBackground = true;
            t.Start();

            while (t.IsAlive && !hd.Error)
                Application.DoEvents();

            return hd.MilesToCoast ?? "";
        }

        /// <summary>
        /// The short form code of a form type: the part before the colon without dashes, e.g.
        /// "HO-3: Home Owners Policy" gives "HO3" and "MHO: Mobile Home Owners Policy" gives "MHO".
        /// </summary>
        public static string GetFormType(string FormType)
        {
            if (string.IsNullOrWhiteSpace(FormType))
                return "";

            string code = FormType.Contains(":") ? FormType.Substring(0, FormType.IndexOf(':')) : FormType;
            return code.Replace("-", "").Trim().ToUpper();
        }

        /// <summary>
        /// Asks the agent for the replacement cost estimate the carrier site calculated, with the
        /// carrier preselected, saves it on the property and makes it the RCE value for the rest of
        /// the quote (QRGlobals.RCEValue). Nothing is saved when no value is entered.
        /// </summary>
        public static void AddRCE(string CarrierName, FormBelmeRo BelmeRo)
        {
            List<string> sites = QRFrontDoorClient.GetAgencySitesByType_V2(QRGlobals.agency.Agency_Id.ToString(), "HO");
            FormRCE2 f = new FormRCE2(sites, BelmeRo);
            f.cboSites.Text = CarrierName;
            f.Visible = true;
            while (f.Visible)
                Application.DoEvents();

            if (!string.IsNullOrEmpty(f.txtRCE.Text))
            {
                PropertyRCE rce = new PropertyRCE();
                rce.Property_Id = QRGlobals.ho.Id;
                rce.SiteName = (string.IsNullOrEmpty(f.cboSites.Text) ? CarrierName : f.cboSites.Text).Trim().Replace(" ", "");
                rce.RCE = ReturnDoubleFromString(f.txtRCE.Text);
                QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, rce);
                QRGlobals.RCEValue = rce.RCE.ToString("0");
                if (BelmeRo != null)
                    BelmeRo.FillRCEData();
            }
            f.Close();
        }

        #endregion

        #region Claims

        private static readonly string[] weatherClaims = { "Lightning", "Hail", "Wind", "Hurricane", "Tornado", "Flood", "Loss Assessment - Act of God" };
        private static readonly string[] earthMovementClaims = { "Earthquake", "Landslide", "Sinkhole" };

        /// <summary>
        /// True for acts of nature: lightning, hail, wind, hurricane, tornado, flood and a loss
        /// assessment for an act of God.
        /// </summary>
        internal static bool IsClaimWeatherRelated(Claim Claim)
        {
            return Claim != null && weatherClaims.Contains((Claim.ClaimDetail ?? "").Trim(), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True for earthquake, landslide and sinkhole claims.
        /// </summary>
        internal static bool IsClaimEarthMovement(Claim Claim)
        {
            return Claim != null && earthMovementClaims.Contains((Claim.ClaimDetail ?? "").Trim(), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True for the personal liability claims: bodily injury, damage to others' property and
        /// the liability exposures (day care, watercraft, business pursuits, ...).
        /// </summary>
        internal static bool IsClaimPersonalLiability(Claim Claim)
        {
            if (Claim == null || string.IsNullOrWhiteSpace(Claim.ClaimDetail))
                return false;

            string detail = Claim.ClaimDetail;
            return detail.IndexOf("Bodily Injury", StringComparison.OrdinalIgnoreCase) >= 0
                || detail.IndexOf("Liability", StringComparison.OrdinalIgnoreCase) >= 0
                || detail.IndexOf("Property Damage", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// True when the claims hold a flood claim at this property (claims at a prior residence do
        /// not count).
        /// </summary>
        internal static bool PriorFloodLoss(List<Claim> Claims)
        {
            if (Claims == null)
                return false;

            return Claims.Any(c => c != null && !c.PriorResidence && string.Equals((c.ClaimDetail ?? "").Trim(), "Flood", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The property claims saved on the client's lead.
        /// </summary>
        internal static List<Claim> GetPropertyClaimsByClient(Client Client)
        {
            return QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, Client.Id);
        }

        #endregion

        #region Drivers

        /// <summary>
        /// The driver relationship for the co-applicant's relationship to the insured: spouse,
        /// child, parent and domestic partner carry over; other family become "Relative" and
        /// anyone else "Other". Blank stays blank.
        /// </summary>
        public static string GetRelationshipFromCoApp(string CoApplicantRelationship)
        {
            if (string.IsNullOrWhiteSpace(CoApplicantRelationship))
                return "";

            switch (CoApplicantRelationship.Trim())
            {
                case "Spouse":
                case "Child":
                case "Parent":
                case "Domestic Partner":
                    return CoApplicantRelationship.Trim();
                case "Grandchild":
                case "Grandparent":
                case "Sibling":
                case "Relative":
                case "Other Relative":
                    return "Relative";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// A spouse is not allowed when the insured's marital status is Single; every other pair is
        /// valid.
        /// </summary>
        public static bool IsDriverRelationshipValid(string MaritalStatus, string Relationship)
        {
            return !(string.Equals((MaritalStatus ?? "").Trim(), "Single", StringComparison.OrdinalIgnoreCase)
                && string.Equals((Relationship ?? "").Trim(), "Spouse", StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }
}
