/*
 * Converts option labels as submitted (dollar amounts, percentages and descriptive phrases) into
 * the value strings this carrier's quoting pages expect, often by state and policy form. Most
 * methods are pure lookups, but several also depend on shared instance state: they read ho, HO3,
 * DP3, HO6 and MHO, append notes to addDesc or pqMessages, or set the earthquake fields. Rules
 * that depend on other results take them as arguments. For example, the hurricane deductible takes
 * the chosen AOP value, and the stepdown deductible takes the hurricane result, so those lookups
 * must run first.
 */
using System;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : Automation.WebSitePropertyCarrier
    {
        private static readonly string qrCovA = "qrCovA"; 
        private static readonly string qrCovBPercent = "qrCovBPercent";
        private static readonly string qrCovBLimit = "qrCovBLimit"; 
        private static readonly string qrCovCExclude = "qrCovCExclude";
        private static readonly string qrCovCLimit = "qrCovCLimit";
        private static readonly string qrReplacementCost = "qrReplacementCost";
        private static readonly string qrCovDPercent = "qrCovDPercent"; 
        private static readonly string qrCovDLimit = "qrCovDLimit"; 
        private static readonly string qrWindExcluded = "qrWindExcluded";
        private static readonly string qrAOP = "qrAOP";
        private static readonly string qrWaterDed = "qrWaterDed";
        private static readonly string qrHurricane = "qrHurricane";
        private static readonly string qrWindHail = "qrWindHail";
        private static readonly string qrCovE = "qrCovE";
        private static readonly string qrCovF = "qrCovF";
        /// <summary>
        /// Unlike the other keys, this constant's value does not match its name.
        /// </summary>
        private static readonly string qrWaterDamageExclusion = "qrWaterExcl";
        private static readonly string qrWaterBackup = "qrWaterBackup";
        private static readonly string qrFungiMold = "qrFungiMold";
        private static readonly string qrLossAssessment = "qrLossAssessment";
        private static readonly string qrOrdAndLaw = "qrOrdAndLaw";

        #region AOP Deductible

        /// <summary>
        /// South Carolina is tested before the MHO form check, so an SC policy never reaches the
        /// MHO branch. Unlisted amounts fall to each branch's default. For example, "$10,000" gives
        /// "10,000" for an HO3 policy in FL but "5,000" for HO3 elsewhere.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (ho.State == "SC")
                switch (Submitted)
                {
                    case "$0": case "$1,000": return "1,000";
                    case "$2,000": return "2,000";
                    case "$3,000": case "$4,000": case "$5,000": return "5,000";
                    case "$10,000": return "10,000";
                    default: return "2,000";
                }
            else if (ho.FormType.Contains("MHO"))
                switch (Submitted)
                {
                    case "$0": return "500";
                    default: return "1,000";
                }
            else
                switch (Submitted)
                {
                    case "$0": if (HO3 && ho.State == "FL") return "3,000"; else return "1,000"; 
                    case "$1,000": return "1,000"; 
                    case "$2,000": case "$3,000": return "3,000";
                    case "$4,000": case "$5,000": return "5,000";
                    case "$10,000": if (HO3 && ho.State == "FL") return "10,000"; else return "5,000";
                    default: return "3,000";
                }
        }

        /// <summary>
        /// Counts whole months between the given month/year and today, and requires at least 36.
        /// For example, 6/2021 checked in 3/2024 gives (3*12)+(3-6)=33, so the result is false.
        /// Blank input, or any exception from parsing or Convert.ToInt16, yields true.
        /// </summary>
        private bool CheckIfLivedAtCurrentAddressFor3Years(string lastMonth, string lastYear)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(lastMonth) || string.IsNullOrWhiteSpace(lastYear)) { return true; }

                int LivedMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
                int LivedYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
                int CurrentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                int CurrentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
                int YrMosDif = (CurrentYear - LivedYear) * 12 + (CurrentMonth - LivedMonth);

                if (YrMosDif < 36) return false;
                else return true;
            }

            catch { return true; }
        }

        /// <summary>
        /// The AOP argument is compared with the strings returned by GetAOPDeductible, so that
        /// value must be resolved before this call.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted, string FormType, string AOP, string DeterminateCoverage)
        {
            switch (Submitted)
            {
                case "Excluded":
                    // An exclusion cannot be honored on an MHO form, so 10% is quoted and a note
                    // is added to addDesc. Other forms return an empty string.
                    if (FormType.Contains("MHO"))
                    { addDesc += "X-Wind not available with Frontline MHO. Quoted with 10% Hurr Deductible."; return "10%"; }
                    else return "";
                case "$500": case "$1,000": case "$2,500": case "$5,000":
                case "1%": case "2%": case "5%":
                    // Dollar-amount requests can keep a flat amount in three cases: HO-4 with AOP
                    // "500" and coverage under 100,000 gives "500"; DP-3 with AOP "1,000" gives
                    // "500"; HO-3 in FL with AOP "1,000" gives "1,000". Anything else falls
                    // through to the percentage rules.
                    if (Submitted.StartsWith("$"))
                    {
                        if (FormType.Contains("HO-4"))
                        {
                            if (AOP == "500" && CF.ConvertStringToDouble(DeterminateCoverage) < 100000) return "500";
                        }
                        else
                        {
                            if (AOP == "1,000")
                            {
                                if (FormType.Contains("DP-3")) return "500";
                                if (FormType.Contains("HO-3") && ho.State == "FL") return "1,000";
                            }
                        }
                    }
                    // Any request other than 5% becomes 2% unless the form is HO-6 with AOP
                    // "2,500" and coverage at most 125,000. That single combination falls through
                    // to the 5% checks instead.
                    if (Submitted != "5%")
                    {
                        if (!FormType.Contains("HO-6") || AOP != "2,500" || CF.ConvertStringToDouble(DeterminateCoverage) > 125000)
                        {
                            // The return is outside the single-statement if, so every value
                            // reaching it gets "2%". Only a 1% request adds the note.
                            if (Submitted == "1%") addDesc += " Quoted with 2% Hurricane Deductible."; return "2%";
                        }
                    }
                    // For HO-6 or HO-4 with AOP "1,000" and coverage at most 100,000, 5% is
                    // replaced by 2% and a message is logged. Otherwise the method returns "5%".
                    if (FormType.Contains("HO-6") || FormType.Contains("HO-4"))
                    {
                        if (AOP == "1,000" && CF.ConvertStringToDouble(DeterminateCoverage) <= 100000)
                        {
                            pqMessages += "5% Hurricane unavailable for selected form and coverage combination. Quoted with 2% instead." + Environment.NewLine;
                            return "2%";
                        }
                    }
                    return "5%";
                case "3%": return "3%";
                case "10%": return "10%";
                default: return "2%";
            }
        }

        /// <summary>
        /// Percentage requests and amounts of $500 or less map to "500". Larger amounts are capped
        /// by form.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string FormType)
        {
            switch (Submitted)
            {
                case "1%": case "2%": case "5%": case "$100": case "$250": case "$500": return "500";
                case "$1,000": return "1,000";
                case "$2,500":
                    // The MHO test reads ho.FormType, while the HO-4 test reads the FormType
                    // parameter.
                    if (!FormType.Contains("HO-4") && !ho.FormType.Contains("MHO")) return "2,500";
                    else return "1,000";
                case "$5,000":
                    // Only HO-3 keeps "5,000". Other forms drop to "2,500", or to "1,000" for HO-4
                    // and MHO.
                    if (FormType.Contains("HO-3")) return "5,000";
                    else if (!FormType.Contains("HO-4") && !ho.FormType.Contains("MHO")) return "2,500";
                    else return "1,000";
                default:
                    if (!FormType.Contains("HO-4") && !ho.FormType.Contains("MHO")) return "2,500";
                    else return "1,000";
            }
        }

        #endregion

        #region Special Conditions

        private string GetRoofCovering(string roofCover, string roofDeck)
        {
            // A reinforced concrete deck overrides whatever roof cover was submitted.
            if (roofDeck == "Reinforced Concrete Roof Deck" || roofDeck == "Reinf Concrete Roof Deck") return "Reinforced Concrete";
            switch (roofCover)
            {
                case "Unknown": return "Other";
                case "Non-FBC": return "Non-FBC Equivalent";
                case "Meets FBC 2001": case "Meets FBC 1994": return "FBC Equivalent";
                case "Reinf Concrete Roof Deck": case "Reinforced Concrete Roof Deck": return "Reinforced Concrete";
                default: return "Other";
            }
        }
        
        /// <summary>
        /// "Unknown" and unlisted values give an empty string rather than a default level.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "";
                case "Level A": return "A(6d @ 6\"/12\") Nails";
                case "Level B": return "B(8d @ 6\"/12\") Nails";
                case "Level C": return "C(8d @ 6\"/6\") Nails";
                case "Reinf Concrete Roof Deck": case "Reinforced Concrete Roof Deck": return "Reinforced Concrete";
                case "Metal Deck - Type II or III": return "E-Metal";
                case "Wood Deck - Type II only": return "D(8d @ 6\"/6\") Nails, Dimensional Lumber Deck";
                default: return "";
            }
        }

        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "Unknown";
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips";
                case "Single Wraps": return "Single Wraps";
                case "Double Wraps": return "Double Wraps";
                case "N/A": return "Unknown";
                case "Structural": return "Structural";
                default: return "Unknown";
            }
        }
        
        /// <summary>
        /// Returns an empty string whenever no branch matches. For example, "Unknown or None" on a
        /// home built in 2002 or later gives "". "Basic" outside FL also gives "". In FL, a
        /// pre-2002 home with ho.OpeningProtectionA3 is upgraded from "Unknown or None" to "Basic".
        /// </summary>
        private string GetOpeningProtection(string Submitted, bool Built2002OrNewer)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    if (ho.OpeningProtectionA3 && !Built2002OrNewer && ho.State == "FL") return "Basic";
                    if (!Built2002OrNewer) return "None";
                    break;
                case "Basic":
                    if (!Built2002OrNewer && ho.State == "FL") return "Basic";
                    break;
                case "Hurricane Protection":
                    return "Hurricane";
                default:
                    if (!Built2002OrNewer) return "None";
                    break;
            }
            return "";
        }

        /// <summary>
        /// The mapping is inverted: "Yes" maps to 0, and "No" or anything else maps to 1.
        /// </summary>
        private int GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return 0;
                case "No": return 1;
                default: return 1;
            }
        }
        /// <summary>
        /// When the submitted value is not B or C and both County and MilesToCoast are present, the
        /// CF.TerrainCalculation result is passed back in without them. Recursion therefore goes at
        /// most one level deep, and a result other than B or C ends as "B".
        /// </summary>
        private string GetTerrain(string Submitted, string County = "", string MilesToCoast = "")
        {
            switch (Submitted)
            {
                case "B": case "Exposure B": return "B";
                case "C": case "Exposure C": return "C";
                default: if (!string.IsNullOrWhiteSpace(County) && !string.IsNullOrWhiteSpace(MilesToCoast)) return GetTerrain(CF.TerrainCalculation(County, MilesToCoast)); else return "B";
            }
        }

        /// <summary>
        /// Any value other than the three listed speeds, including higher speeds, maps to the
        /// lowest band.
        /// </summary>
        private string GetWindSpeed(string Submitted)
        {
            switch (Submitted)
            {
                case "100": return "100 MPH";
                case "110": return "110 MPH";
                case "120": return "Greater than or Equal to 120 MPH";
                default: return "100 MPH";
            }
        }

        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet": return "Within 1000ft";
                case "More than 1000 Feet": return "Over 1000ft";
                default: return "Within 1000ft";
            }
        }

        #endregion

        #region Optional Coverages
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so an empty result means DP3 outside FL, or any MHO
        /// policy.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            if (DP3 && ho.State != "FL" || MHO) return "";

            switch (Submitted)
            {
                // A 10% request is honored only in SC. Elsewhere the break reaches the "25%"
                // return after the switch.
                case "10%": if (ho.State == "SC") return "10%";
                    break;
                // This reads as AL, or GA without HO6, and those cases get 10%.
                case "25%": if (ho.State == "AL" || ho.State == "GA" && !HO6) return "10%"; else return "25%";
                // SC and DP3 policies are capped at 25%.
                case "50%": if (ho.State == "SC" || DP3) return "25%"; else return "50%";
                default: return "25%";
            }
            return "25%";
        }

        /// <summary>
        /// The single &amp; acts on two bools, so it evaluates both sides and gives the same result
        /// as &amp;&amp;.
        /// </summary>
        private string GetFungusMold(string Submitted, bool waterDamageExclusion)
        {
            // For FL HO3 with the water damage exclusion, the submitted value is ignored, "10,000
            // / 20,000" is forced, and the requested ho.FungusMold value is named in the message.
            if (ho.State == "FL" & waterDamageExclusion && HO3)
            {
                pqMessages += "Fungi & Mold Coverage of " + ho.FungusMold + " not available with Water Damage Exclusion. Quoted with $10k" + Environment.NewLine + Environment.NewLine;
                return "10,000 / 20,000";
            }
            else
                switch (Submitted)
                {
                    // Outside SC, these cases break and return "10,000 / 50,000".
                    case "$10,000": case "$0": if (ho.State == "SC") return "10,000 / 20,000"; break;
                    case "$25,000": return "25,000 / 50,000";
                    case "$50,000": return "50,000 / 50,000";
                    default: if (ho.State == "SC") return "10,000 / 20,000"; else return "10,000 / 50,000";
                }
            return "10,000 / 50,000";
        }

        /// <summary>
        /// Drops the dollar sign and comma. Unlisted amounts give an empty string.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch(Submitted)
            {
                case "$5,000": return "5000";
                case "$10,000": return "10000";
                case "$15,000": return "15000";
                case "$20,000": return "20000";
                case "$25,000": return "25000";
                case "$30,000": return "30000";
                case "$40,000": return "40000";
                case "$50,000": return "50000";
                default: return "";
            }
        }

        /// <summary>
        /// Empty, $0 and $1,000 give "2,000" on HO-6 and "1,000" otherwise. Amounts from $3,000 to
        /// $25,000 are capped at "3,000".
        /// </summary>
        private string GetLossAssessment(string Submitted, string FormType)
        {
            switch (Submitted)
            {
                case "": case "$0": case "$1,000": if (FormType.Contains("HO-6")) return "2,000"; else return "1,000";
                case "$2,000": return "2,000";
                case "$3,000": case "$4,000": case "$5,000": case "$10,000": case "$15,000": case "$20,000": case "$25,000": return "3,000";
                default: return "1,000";
            }
        }

        private string GetWaterHeaterType(string Submitted)
        {
            switch (Submitted)
            {
                case "Conventional": return "Conventional";
                case "Tankless": return "Tankless";
                default: return "Conventional";
            }
        }

        private string GetWaterHeaterLocation(string Submitted)
        {
            switch (Submitted)
            {
                // All three interior locations collapse to "Interior". Unrecognized values default
                // to "Garage".
                case "Basement": case "Interior (First Floor)": case "Interior (Above First Floor)": return "Interior";
                case "Garage": return "Garage";
                case "Exterior": return "Exterior";
                case "Attic": return "Attic";
                default: return "Garage";
            }
        }
        #endregion

        #region Endorsements
        /// <summary>
        /// The method has side effects: earthquakeExcludeMasonryVeneer is set to "No" when either
        /// construction field is "Masonry Veneer" and to "Yes" otherwise. earthquakeCoverage is set
        /// to true only for a recognized percentage.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            if (ho.Construction == "Masonry Veneer" || ho.FrameConstruction == "Masonry Veneer") earthquakeExcludeMasonryVeneer = "No";
            else earthquakeExcludeMasonryVeneer = "Yes";

            // Common Deductibles
            switch (Submitted)
            {
                case "": case "No Coverage": earthquakeCoverage = false; return "";
                case "5%": earthquakeCoverage = true; return "5%";
                case "10%": earthquakeCoverage = true; return "10%";
                // Requests from 15% to 25% are all quoted at 25%.
                case "15%": case "20%": case "25%": earthquakeCoverage = true; return "25%";
                default: earthquakeCoverage = false; return "";
            }
        }
        
        /// <summary>
        /// hasEarthquakeLossAssessment is set to true exactly when a non-empty amount is returned.
        /// $4,000 is rounded up to "5,000".
        /// </summary>
        private string GetEarthquakeLossAssessment(string Submitted)
        {
            switch(Submitted)
            {
                case "": case "$0": hasEarthquakeLossAssessment = false; return "";
                case "$1,000": hasEarthquakeLossAssessment = true; return "1,000";
                case "$2,000": hasEarthquakeLossAssessment = true; return "2,000";
                case "$3,000": hasEarthquakeLossAssessment = true; return "3,000";
                case "$4,000": case "$5,000": hasEarthquakeLossAssessment = true; return "5,000";
                default: hasEarthquakeLossAssessment = false; return "";
            }
        }

        /// <summary>
        /// Any value other than "No", including an empty string, goes on to the checks below.
        /// </summary>
        private bool GetStepdownDeductible(string submitted, string state, string hurricaneDed)
        {
            if (submitted == "No") return false;
            // Returns false only when all four tests fail: the state is neither FL nor SC and the
            // form is neither HO3 nor DP3.
            if (state != "FL" && state != "SC" && !HO3 && !DP3) return false;
            // The hurricaneDed argument is the string from GetHurricaneDeductible, so a 3%
            // hurricane deductible turns stepdown off and logs the reason.
            if (hurricaneDed == "3%")
            {
                pqMessages += "Stepdown Deductible removed due to Hurricane Deductible of: " + hurricaneDed + "." + Environment.NewLine + Environment.NewLine;
                return false;
            }
            pqMessages += "Quoted with Stepdown Deductible. To no longer quote with stepdown, set it to 'No' in the Carrier Defaults." + Environment.NewLine + Environment.NewLine;
            return true;
        }
        
        private string GetWaterBackup(string Submitted)
        {
            switch (Submitted)
            {
                case "$2,000": case "$5,000": return "5,000";
                // Amounts of $10,000 and above are capped at "10,000". Smaller or unlisted amounts
                // give "5,000".
                case "$10,000": case "$15,000": case "$20,000": case "$25,000": case "$30,000": case "$50,000": return "10,000";
                default: return "5,000";
            }
        }
        #endregion

        /// <summary>
        /// Optional parameter defaults on a delegate apply when it is invoked through this delegate
        /// type.
        /// </summary>
        private delegate void WaiterDeleget(int MinimumWait = 0, double WaitInterval = 1);
    }
}
