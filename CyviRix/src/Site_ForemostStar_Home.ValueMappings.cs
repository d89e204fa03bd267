/*
 * Translates lead and policy values into the option text that the Foremost web form's select lists
 * and text boxes take. Most mappers are pure switch tables: they read either a Submitted string or
 * fields of ho, and fall back to a fixed default when no case matches. A few also change shared
 * state. GetFormType sets the HO3, HO6, DP1 and DP3 flags, and SetBurglarAlarm sets the alarm
 * flags, so GetCoverageE's answer for "$1,000,000" depends on whether GetFormType has already run
 * for an HO-6 form. GetTotalLosses fetches the lead's claims remotely and counts them through
 * GetClaims, and SetLandlord drives the browser and modal dialogs directly.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Parses Submitted to an integer to choose the bucket. Any value of 9 or more becomes "9+"
        /// and a value of 0 becomes "1", so the field never gets zero. Otherwise it returns the
        /// CF.GetNumbersOnly string rather than val. For example, when that string is "4", val is 4
        /// and "4" is returned.
        /// </summary>
        private string GetDwellingsOnPremises(string Submitted)
        {
            int val = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            if (val >= 9) return "9+";
            else if (val == 0) return "1";
            else return CF.GetNumbersOnly(Submitted);
        }


        /// <summary>
        /// Each threshold is an upper bound tested in order, so 0 and 1 both give the single family
        /// label. Anything above 4 gives the five-or-more label. For example, val 3 fails the first
        /// two tests and returns the triplex label.
        /// </summary>
        private string GetSeparateLivingUnits(string Submitted)
        {
            int val = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            if (val <= 1) return "Single family dwelling";
            else if (val <= 2) return "Duplex family dwelling";
            else if (val <= 3) return "Triplex family dwelling";
            else if (val <= 4) return "Fourplex family dwelling";
            else return "Five or more family dwelling";
        }

        /// <summary>
        /// The TX table and the table for all other states use different labels. Outside TX, the AL
        /// flag picks between two wordings of the open and raised foundation options. Any
        /// foundation not listed falls back to "Slab" in both tables.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    switch (Submitted)
                    {
                        case "Slab":
                            return "Slab";
                        case "Open Foundation":
                            // In TX an open foundation has no height-based option, so it goes to
                            // "Other". Elevated piers instead take the more-than-2-feet raised
                            // label.
                            return "Other";
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                        case "Crawl Space (100%)":
                            return "Closed Crawl Space";
                        case "Piers (elevated)":
                            return "Raised Pier and Beam / Open - Height More Than 2 Feet";
                        case "Basement":
                            return "Basement";
                        default:
                            return "Slab";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Slab":
                            return "Slab";
                        case "Open Foundation":
                            if (AL) return "Raised Pier and Beam / Open - Height 2 Feet or Lower";
                            else return "Open - Height 2ft or Lower";
                        // Partial crawl spaces are sent as open, raised foundations over 2 feet.
                        // Only a full "Crawl Space (100%)" maps to "Closed Crawl Space".
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                            if (AL) return "Raised Pier and Beam / Open - Height More Than 2 Feet";
                            else return "Open - Height More Than 2ft";
                        case "Crawl Space (100%)":
                            return "Closed Crawl Space";
                        case "Piers (elevated)":
                            if (AL) return "Raised Pier and Beam / Open - Height More Than 2 Feet";
                            // When AL is false, elevated piers fall to "Other" instead of a
                            // raised-height label.
                            return "Other";
                        case "Basement":
                            return "Basement";
                        default:
                            return "Slab";
                    }
            }
        }

        /// <summary>
        /// The checks run in priority order and the first match wins. ConstructionType "Logs" is
        /// tested before StructureType, so a log-built condo returns "Log Home". A home matching
        /// none of the checks is treated as site built.
        /// </summary>
        private string GetdwellingClassification()
        {
            if (ho.ConstructionType == "Logs") return "Log Home";
            if (ho.StructureType == "Condo") return "Condo";
            if (ho.StructureType == "Mobile Home") return "Manufactured / Mobile Home";
            return "Traditional Site Built Home";
        }

        /// <summary>
        /// The first true condition decides the reason. A new purchase outranks renovation, and
        /// renovation outranks a sale listing. If none apply, the catch-all option is returned.
        /// </summary>
        private string GetVacancyReason()
        {
            if (ho.NewPurchase == "Yes") return "New Purchase/Inherited";
            if (ho.UnderRenovation) return "Under Renovation";
            if (ho.underwriting.ForSale) return "Up for Sale";
            return "Other (describe below)";
        }

        /// <summary>
        /// A blank or zero amount returns an empty string, so the field is left empty rather than
        /// set to "0". Any other value is returned as the CF.GetNumbersOnly string.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if (CF.GetNumbersOnly(Submitted) == "" || CF.GetNumbersOnly(Submitted) == "0") return "";
            return CF.GetNumbersOnly(Submitted);
        }

        private string GetHailRoofClassification(string Submitted)
        {
            // The string == operator accepts null, so null, "" and "None" all give "None" and
            // never reach CF.GetNumbersOnly. Other values are passed on as their CF.GetNumbersOnly
            // result.
            if (Submitted == "" || Submitted == "None" || Submitted == null) return "None";
            return CF.GetNumbersOnly(Submitted);
        }

        /// <summary>
        /// Returns bare digits with no dollar sign or commas. "$0" and any value not listed both
        /// give "10000", so no input produces a zero mold limit.
        /// </summary>
        private string GetMoldCoverage()
        {
            switch (ho.FungusMold)
            {
                case "$0":
                case "$10,000":
                    return "10000";
                case "$25,000":
                    return "25000";
                case "$50,000":
                    return "50000";
                default:
                    return "10000";
            }
        }

        /// <summary>
        /// AL offers only two Coverage F values: "$0" becomes "$500" and every other amount
        /// "$1,000". TX shares the default table with all other states.
        /// </summary>
        private string GetCoverageF()
        {
            switch (ho.State)
            {
                case "AL":
                    switch (ho.CoverageF)
                    {
                        case "$0":
                            return "$500";
                        default:
                            return "$1,000";
                    }
                case "TX":
                default:
                    switch (ho.CoverageF)
                    {
                        case "$0":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                            return "$2,000 ";
                        case "$3,000":
                            return "$3,000 ";
                        case "$4,000":
                            return "$4,000 ";
                        // "$10,000" has no option of its own here and is reduced to the same value
                        // as "$5,000". A value not listed, such as "$6,000", gets "$1,000".
                        case "$5,000":
                        case "$10,000":
                            return "$5,000 ";
                        default:
                            return "$1,000";
                    }
            }
        }

        /// <summary>
        /// Amounts are rounded to the options the form offers. For example, "$200,000" goes up to
        /// "$300,000". For "$400,000", SC states get "$500,000". "$1,000,000" is only kept when the
        /// state is not SC and HO6 is true; otherwise it drops to "$500,000".
        /// </summary>
        private string GetCoverageE()
        {
            switch (ho.CoverageE)
            {
                // For "$0" the order of tests matters. A DP form with SC returns "No Coverage"
                // before the TX test is reached. ho.FormType must be non-null on this path because
                // Contains is called on it.
                case "$0":
                    if (ho.FormType.Contains("DP") && SC) return "No Coverage";
                    if (TX) return "$25,000";
                    return "$100,000";
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                    if (ho.State != "SC") return "$400,000";
                    else return "$500,000";
                case "$500,000":
                    return "$500,000";
                case "$1,000,000":
                    if (ho.State != "SC" && HO6) return "$1,000,000";
                    return "$500,000";
                default:
                    return "$100,000";
            }
        }


        /// <summary>
        /// CF.ConvertStringToInteger on the raw ho.CoverageC is compared with 1000. Any result
        /// below that, including 0, is raised to "1000". Otherwise the CF.GetNumbersOnly string is
        /// sent.
        /// </summary>
        private string GetCoverageC()
        {
            if (CF.ConvertStringToInteger(ho.CoverageC) < 1000) return "1000";
            else return CF.GetNumbersOnly(ho.CoverageC);
        }

        /// <summary>
        /// TX takes a percentage deductible, derived from the dollar deductible as a share of
        /// Coverage A. Other states take a dollar amount, returned without a "$" but keeping the
        /// comma.
        /// </summary>
        private string GetDeductible(string Submitted, string CovA)
        {
            if (TX)
            {
                Double perc = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                if (perc <= 1) return "1%";
                else if (perc <= 2) return "2%";
                else if (perc <= 3) return "3%";
                else if (perc <= 4) return "4%";
                else return "5%";
            }
            else
            {
                // Outside TX, "$100" and "$250" are raised to the lowest option, "500". An amount
                // not listed gets "1,000".
                switch (Submitted)
                {
                    case "$100":
                    case "$250":
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1,000";
                    case "$2,500":
                        return "2,500";
                    case "$5,000":
                        return "5,000";
                    default:
                        return "1,000";
                }
            }
        }

        private string GetRoofType(string Submitted)
        {
            // By De Morgan, !(!AL && !TX) equals AL || TX. The first table therefore applies
            // whenever AL, TX or GA is true, and the second applies only when all three are false.
            if (!(!AL && !TX) || GA)
            {
                switch (Submitted)
                {
                    // All shingle kinds share one asphalt/composition label here. The second table
                    // instead splits shingles into separate options.
                    case "Composite Shingle":
                    case "Architectural Shingles":
                    case "Asphalt Shingle":
                        return "Asphalt / Composition Shingle";
                    case "Wood Shingle":
                        return "Wood";
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return "Tile - Concrete / Clay";
                    case "Slate":
                        return "Slate";
                    case "Metal":
                        return "Metal - Steel / Aluminum / Copper";
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                    case "Rolled Roofing":
                    case "Rubber":
                    case "Tar and Gravel":
                    case "Other":
                        return "Other";
                    default:
                        return "Other";
                }
            }
            else
            {
                switch (Submitted)
                {
                    // In this table, composite and architectural shingles map to the
                    // over-wood-shake option, and tar and gravel maps to "Asphalt".
                    // "Tile-Concrete" is grouped with "Slate" rather than with the other tiles.
                    case "Architectural Shingles":
                    case "Composite Shingle":
                        return "Roofing Material Over Wood shake/Shingle";
                    case "Tar and Gravel":
                    case "Asphalt Shingle":
                        return "Asphalt";
                    case "Wood Shingle":
                        return "Wood Shake";
                    case "Flat Tile":
                    case "Barrel Tile":
                    case "Tile":
                        return "Tile";
                    case "Tile-Concrete":
                    case "Slate":
                        return "Slate";
                    case "Metal":
                        return "Metal";
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                    case "Rolled Roofing":
                    case "Rubber":
                    case "Other":
                        return "Other";
                    default:
                        return "Other";
                }
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive against the four listed strings. Any other spelling
        /// or spacing of a townhouse or rowhouse value returns "No".
        /// </summary>
        private string IsRowHouse()
        {
            switch (ho.StructureType)
            {
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Only "Yes" triggers the remote claims lookup, using the agency's QRId and the current
        /// client's Id. Every other answer returns "0" without a call.
        /// </summary>
        private string GetTotalLosses(string Submitted)
        {
            if (Submitted == "Yes")
            {
                return GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            }

            return "0";

        }

        /// <summary>
        /// Counts only claims that have a date, whose CF.GetYearsDifferenceFromDate result is under
        /// 5, and that are marked Paid. For example, three paid claims with results 2, 4 and 6
        /// count as "2". lstClaims must not be null, because the foreach would throw.
        /// </summary>
        private string GetClaims(List<Claim> lstClaims)
        {
            int count = 0;
            foreach (var claim in lstClaims)
            {
                if (!String.IsNullOrEmpty(claim.Date) && CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 5 && claim.Paid)
                {
                    count += 1;
                }
            }
            try { return count.ToString(); }
            catch { }
            return "0";
        }

        /// <summary>
        /// "Full" and "Partial" both count as having sprinklers. Any other value, including blank,
        /// returns false.
        /// </summary>
        private bool SetSprinklers()
        {
            switch (ho.Sprinklers)
            {
                case "Full":
                case "Partial":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Besides the return value, this records which kind of alarm was found. It only ever sets
        /// centralBurglarAlarm or localBurglarAlarm to true and never clears them, so a flag set by
        /// an earlier call stays set.
        /// </summary>
        private bool SetBurglarAlarm()
        {
            switch (ho.BurglarAlarm)
            {
                case "Rep to Central Station":
                    centralBurglarAlarm = true;
                    return true;
                case "Local Burglar Alarm":
                    localBurglarAlarm = true;
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Only a central-station fire alarm returns true. A local fire alarm is treated the same
        /// as none.
        /// </summary>
        private bool SetFireAlarm()
        {
            switch (ho.FireAlarm)
            {
                case "Rep to Central Station":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An unrecognized or blank distance is treated the same as "Within 5 Miles" and answers
        /// "Yes".
        /// </summary>
        private string GetFireStation(string p)
        {
            switch (p)
            {
                case "Within 5 Miles":
                    return "Yes";
                case "More than 5 Miles":
                    return "No";
                default:
                    return "Yes";
            }
        }

        /// <summary>
        /// An unrecognized or blank distance is treated the same as "Within 1000 Feet" and answers
        /// "Yes".
        /// </summary>
        private string GetFireHydrant(string p)
        {
            switch (p)
            {
                case "Within 1000 Feet":
                    return "Yes";
                case "More than 1000 Feet":
                    return "No";
                default:
                    return "Yes";
            }
        }

        /// <summary>
        /// "N/A" counts as insured. Every listed lapse reason, and any value not listed, answers
        /// "No".
        /// </summary>
        private string GetCurrentlyInsured(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                case "Maintained continuous insurance":
                case "N/A":
                    return "Yes";
                case "No":
                case "Owned and did not maintain continuous insurance":
                case "Rented and did not maintain continuous insurance":
                case "Did not own or rent a home; no insurance needed":
                    return "No";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Pool size, detached status and above-ground pools are all treated the same. Only the SC
        /// form asks who owns the pool; the other form takes a plain Yes or No.
        /// </summary>
        private string GetPool(string Submitted)
        {

            if (SC)
            {
                switch (Submitted)
                {
                    case "None":
                        return "No Pool";
                    case "Inground - small < 300 sq. ft.":
                    case "Inground - 300 - 600 sq. ft.":
                    case "Inground - large > 600 sq. ft.":
                    case "Inground - small < 300 sq. ft. - Detached":
                    case "Inground - 300 - 600 sq. ft. - Detached":
                    case "Inground - large > 600 sq. ft. - Detached":
                    case "Above Ground":
                        // For SC, a pool at a "Single Family" structure is owned by the landlord
                        // when the form is HO-4, and by the individual otherwise. A pool at any
                        // other structure type is reported as community owned.
                        if (ho.StructureType == "Single Family")
                        {
                            if (ho.FormType.Contains("HO-4")) return "Landlord Owned Pool";
                            else return "Individually Owned Pool";
                        }
                        else return "Community Owned Pool";
                    default:
                        return "No Pool";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "None":
                        return "No";
                    case "Inground - small < 300 sq. ft.":
                    case "Inground - 300 - 600 sq. ft.":
                    case "Inground - large > 600 sq. ft.":
                    case "Inground - small < 300 sq. ft. - Detached":
                    case "Inground - 300 - 600 sq. ft. - Detached":
                    case "Inground - large > 600 sq. ft. - Detached":
                    case "Above Ground":
                        return "Yes";
                    default:
                        return "No";
                }
            }
        }

        /// <summary>
        /// The TX table maps most fuels to "Other" and sends an unlisted value, such as a
        /// fireplace, to the forced-air furnace label. The table for other states grades oil tanks
        /// by age through HeatYear.
        /// </summary>
        private string GetHeatSource(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    switch (Submitted)
                    {
                        case "None":
                        case "":
                            return "None";
                        case "Gas":
                            return "Other";
                        case "Electric":
                            return "Electric Baseboard";
                        case "Propane":
                            return "Other";
                        case "Oil tank located inside":
                        case "Oil tank located outside above ground":
                        case "Oil tank located outside underground":
                            return "Other";
                        default:
                            return "Furnace (forced air, radiant and central air)";
                    }
                default:
                    switch (Submitted)
                    {
                        case "None":
                        case "":
                            return "None";
                        case "Gas":
                        case "Electric":
                        case "Propane":
                            // When AL is true, gas, electric and propane return an empty string
                            // rather than a furnace label.
                            if (AL) return "";
                            else return "Furnace - Electric or Gas including LPG";
                        case "Oil tank located inside":
                        case "Oil tank located outside above ground":
                            if (AL) return "Other";
                            // The IsNumeric guard keeps a missing or non-numeric year from
                            // reaching HeatYear, which would return 0 and look new. Such a year
                            // takes the older label instead. For example, a year 12 years back
                            // gives 12, which is under 20, so the newer above-ground label is
                            // returned.
                            if (CF.IsNumeric(ho.UpdateHeatingYear) && HeatYear() < 20) return "Liquid Fuel Furnace/Space Heater Above Ground Tank < 20 Years Old";
                            else return "Liquid Fuel Furnace/Space Heater Above Ground Tank 20 or More Years Old";
                        case "Oil tank located outside underground":
                            if (AL) return "Other";
                            // Buried tanks use a 15-year cutoff instead of 20. For example, a year
                            // 16 years back gives 16, which fails the test, so the 15-or-more
                            // label is returned.
                            if (CF.IsNumeric(ho.UpdateHeatingYear) && HeatYear() < 15) return "Liquid Fuel Furnace/Space Heater Buried Tank Less Than 15 Years Old";
                            else return "Liquid Fuel Furnace/Space Heater Buried Tank 15 or More Years Old";
                        default:
                            return "Furnace (forced air, radiant and central air)";
                    }
            }
        }

        /// <summary>
        /// "None" maps to "Other", and any value not listed is treated as grid electricity. All
        /// three oil tank placements collapse to "Oil".
        /// </summary>
        private string GetFuelType(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "Other";
                case "Gas":
                    return "Natural Gas";
                case "Electric":
                    return "Electricity with utility company (grid)";
                case "Propane":
                    return "Propane(including LPG)";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Oil";
                case "Fireplace (including inserts)":
                case "Fireplace":
                    return "Wood (including pellet and corn)";
                default:
                    return "Electricity with utility company (grid)";
            }
        }

        /// <summary>
        /// Age is the current year minus ho.UpdateHeatingYear. If Convert.ToInt32 throws, the
        /// exception is swallowed and 0 is returned. A year later than the current one gives a
        /// negative age.
        /// </summary>
        private int HeatYear()
        {
            int age = 0;
            try
            {
                age = DateTime.Now.Year - Convert.ToInt32(ho.UpdateHeatingYear);
            }
            catch { }
            return age;
        }

        /// <summary>
        /// Each of the three state groups maps the same siding and wall values, but with its own
        /// label text. NH, MA and TX use 51% labels; every other state uses 90% labels.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (ho.State)
            {
                case "NH":
                case "MA":
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            return "Brick/Masonry - 51% or more";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Asbestos":
                        case "Wood Shakes":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                            return "Frame";
                        case "Hardiplank Siding":
                            return "Hardi - Plank - 51 % or more";
                        case "Brick Veneer":
                        case "Stone Veneer":
                        case "Masonry Veneer":
                            return "Masonry Veneer - 51% or more";
                        case "Logs":
                            return "Other";
                        // A mixed wall is resolved by calling this method again on one component
                        // material. 50/50 and 67/33 use ho.FrameConstruction, and 75/25 uses
                        // ho.MasonryConstruction. The result is whatever that material maps to in
                        // the same state's table. For example, in TX, "Masonry 75% - Frame 25%"
                        // with MasonryConstruction "Brick Veneer" returns "Masonry Veneer (51% or
                        // more)".
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Brick/Masonry - 51% or more";
                    }
                case "TX":
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            return "Brick/Masonry (51% or more)";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Asbestos":
                        case "Wood Shakes":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                            return "Frame";
                        case "Hardiplank Siding":
                            return "Hardi Plank (51% or more)";
                        case "Brick Veneer":
                        case "Stone Veneer":
                        case "Masonry Veneer":
                            return "Masonry Veneer (51% or more)";
                        case "Logs":
                            return "Other";
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Brick/Masonry (51% or more)";
                    }
                // SC shares the default table with every state not matched above. Within it, the
                // AL or SC flags choose the parenthesized 90% labels. Other states get the
                // hyphenated brick label, and Hardiplank or veneer walls fall back to "Frame".
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            if (AL || SC) return "Brick/Masonry (90% or more)";
                            return "Brick/Masonry - 90% or more";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Asbestos":
                        case "Wood Shakes":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                            return "Frame";
                        case "Hardiplank Siding":
                            if (AL || SC) return "Hardi Plank (90% or more)";
                            return "Frame";
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            if (AL || SC) return "Masonry Veneer (90% or more)";
                            return "Frame";
                        case "Logs":
                            return "Other";
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            if (AL || SC) return "Brick/Masonry (90% or more)";
                            else return "Brick/Masonry - 90% or more";

                    }
            }
        }


        /// <summary>
        /// Split and tri-level homes count as 1.5 stories, and bi-level homes as 2. Any value not
        /// listed, including blank, becomes "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                case "Tri-Level":
                    return "1.5 (Includes Split-level and Tri-level)";
                case "2":
                case "Bi-Level":
                    return "2 (Includes  Bi-level)";
                case "2.5":
                    return "2.5";
                case "3":
                    return "3";
                case "4":
                    return "4";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Any of the three percentages only switches the coverage on; the chosen percentage is not
        /// passed through. Any other value means no coverage.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                case "25%":
                case "50%":
                    return "Coverage Added";
                default:
                    return "No Coverage";
            }
        }

        /// <summary>
        /// Blank, "$2,000" and "$5,000" all become "$5,000". The cases from "$10,000" to "$50,000"
        /// share the default label, so they and every unlisted value become "$10,000".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":
                case "$5,000": return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                default: return "$10,000";
            }
        }

        /// <summary>
        /// Null or empty input returns "Other Carrier" before ToLower could be called on null.
        /// Otherwise spaces are removed and the text is lowercased, then passed through
        /// CF.RemoveSpecialCharacters. The result is tested for substrings in a fixed order, and
        /// the first match wins. For example, a name containing both "farmers" and "ranchers" gets
        /// the label of the earlier "farmers" test.
        /// </summary>
        private string GetCurrentCarrier(string Submitted)
        {
            if (String.IsNullOrEmpty(Submitted))
            {
                return "Other Carrier";
            }
            string carrier = CF.RemoveSpecialCharacters(Submitted.ToLower().Replace(" ", ""));
            if (carrier.Contains("ace")) return "ACE";
            else if (carrier.Contains("aig")) return "AIG";
            else if (carrier.Contains("allstate")) return "Allstate";
            else if (carrier.Contains("americanmodern")) return "American Modern";
            else if (carrier.Contains("amica")) return "Amica";
            else if (carrier.Contains("asi") || carrier.Contains("americanstrategic")) return "ASI";
            else if (carrier.Contains("assurant")) return "Assurant";
            else if (carrier.Contains("autoclub") || carrier.Contains("aaa")) return "Auto Club (AAA)";
            else if (carrier.Contains("chubb")) return "Chubb";
            else if (carrier.Contains("clearblue")) return "Clear Blue Ins";
            else if (carrier.Contains("farmers")) return "Farmers";
            else if (carrier.Contains("foremost")) return "Foremost";
            else if (carrier.Contains("geovera")) return "GeoVera Holdings";
            else if (carrier.Contains("germania")) return "Germania";
            else if (carrier.Contains("hochheimprairie")) return "Hochheim Prairie";
            else if (carrier.Contains("homeownersofamerica")) return "Homeowners of America Ins Co";
            else if (carrier.Contains("iat")) return "IAT Insurance Grp Inc";
            else if (carrier.Contains("libertymutual")) return "Liberty Mutual";
            else if (carrier.Contains("metlife")) return "MetLife";
            else if (carrier.Contains("lloyds")) return "National Lloyds Corp";
            else if (carrier.Contains("nationwide")) return "Nationwide Insurance";
            else if (carrier.Contains("qbe")) return "QBE";
            else if (carrier.Contains("ranchers")) return "Ranchers & Farmers Mutl";
            else if (carrier.Contains("rsui")) return "RSUI Group";
            else if (carrier.Contains("rvos")) return "RVOS Insurance";
            else if (carrier.Contains("stateauto")) return "State Auto";
            else if (carrier.Contains("statefarm")) return "State Farm";
            else if (carrier.Contains("statenational")) return "State National Ins Co";
            else if (carrier.Contains("texasfair")) return "Texas FAIR Plan";
            else if (carrier.Contains("texasfarm")) return "Texas Farm Bureau";
            else if (carrier.Contains("texaswindstorm")) return "Texas Windstorm Ins Assn";
            else if (carrier.Contains("hartford")) return "The Hartford";
            else if (carrier.Contains("travelers")) return "Travelers";
            else if (carrier.Contains("upc") || carrier.Contains("united")) return "UPC Insurance";
            else if (carrier.Contains("usaa")) return "USAA";
            else return "Other Carrier";
        }

        /// <summary>
        /// Many detailed loss causes fold into broader categories. All fire causes become "Fire"
        /// and all injury types become "Bodily Injury". The listed liability types map to "Medical
        /// Payments", and every unlisted cause becomes "Other".
        /// </summary>
        private string GetClaimDetail(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Falling Objects";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                    return "Wind";
                case "Hurricane":
                    return "Hurricane";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                    return "Landslide";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Tornado";
                case "Sinkhole":
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "Other";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return "Fire";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Bodily Injury";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "Property Damage-3rd Party";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Medical Payments";
                case "Theft":
                    return "Theft";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance";
                case "Plumbing":
                    return "Water - Plumbing";
                case "Sewer Back-up":
                    return "Sewer and Drain Backup";
                case "Water Damage":
                    return "Water - Weather";
                case "Credit Card":
                case "Money":
                case "Securities":
                    return "Forgery";
                case "Computer":
                case "Refrigerator Contents":
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                    return "Other";
                case "Falling Trees":
                    return "Other";
                case "Glass":
                    return "Glass";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism";
                case "Other Physical Damage":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Every listed case returns the same text the default would, so the result always equals
        /// Submitted.ToUpper(). Submitted must not be null, because ToUpper is called on it.
        /// </summary>
        private string GetCounty(string Submitted)
        {
            switch (Submitted.ToUpper())
            {
                case "BARNSTABLE":
                    return "BARNSTABLE";
                case "BERKSHIRE":
                    return "BERKSHIRE";
                case "BRISTOL":
                    return "BRISTOL";
                case "DUKES":
                    return "DUKES";
                case "ESSEX":
                    return "ESSEX";
                case "FRANKLIN":
                    return "FRANKLIN";
                case "HAMPDEN":
                    return "HAMPDEN";
                case "HAMPSHIRE":
                    return "HAMPSHIRE";
                case "MIDDLESEX":
                    return "MIDDLESEX";
                case "NANTUCKET":
                    return "NANTUCKET";
                case "NORFOLK":
                    return "NORFOLK";
                case "PLYMOUTH":
                    return "PLYMOUTH";
                case "SUFFOLK":
                    return "SUFFOLK";
                case "WORCESTER":
                    return "WORCESTER";
                default:
                    return Submitted.ToUpper();
            }
        }

        /// <summary>
        /// Secondary and seasonal share one option. Any value not listed is returned unchanged.
        /// </summary>
        private string GetDwellingUse(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                case "Seasonal":
                    return "Secondary / Seasonal";
                case "Rental":
                    return "Landlord / Rental";
                case "Vacant":
                    return "Vacant / Unoccupied";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Gives the same categories as GetDwellingUse but with this form's shorter labels. Any
        /// value not listed is returned unchanged.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    return "Seasonal/Secondary";
                case "Seasonal":
                    return "Seasonal/Secondary";
                case "Rental":
                    return "Rental";
                case "Vacant":
                    return "Vacant";

                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Only the HO-4 renters form looks at ho.StructureType: apartments and condos get their
        /// own classes, and anything else is site built. A form string not listed is returned
        /// unchanged.
        /// </summary>
        private string GetDwellingClass(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    return "Traditional Site Built Home";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    if (ho.StructureType == "Apartment") return "Apartment Building / Complex";
                    else if (ho.StructureType == "Condo") return "Condo";
                    else return "Traditional Site Built Home";
                case "HO-6: Condo Owners Policy":
                    return "Condo";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// TX uses the Texas policy names and every other state uses the Classic and BASICS names.
        /// A form not listed, such as HO-4 or HO-6, falls to the homeowners default of its state.
        /// </summary>
        private string GetProgramType(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    switch (Submitted)
                    {
                        case "HO-3: Home Owners Policy":
                            return "Homeowners Policy Form A";
                        case "DP-1: Dwelling Fire (Basic)":
                            return "Texas Dwelling Policy 1";
                        case "DP-3 Dwelling Fire/Renters":
                            return "Texas Dwelling Policy 3";
                        default:
                            return "Homeowners Policy Form A";
                    }
                default:
                    switch (Submitted)
                    {
                        case "HO-3: Home Owners Policy":
                            return "Classic CL";
                        case "DP-1: Dwelling Fire (Basic)":
                            return "Dwelling Fire One/BASICS One";
                        case "DP-3 Dwelling Fire/Renters":
                            return "Dwelling Fire Three/BASICS Three";
                        default:
                            return "Classic CL";
                    }
            }
        }

        /// <summary>
        /// Besides returning the form family, this sets the HO3, HO6, DP1 or DP3 flag that other
        /// mappers read, such as HO6 in GetCoverageE. It only sets flags to true and never clears
        /// them. A form not listed, such as HO-4, is returned unchanged and sets no flag.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "Homeowners";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "Homeowners";
                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    return "Dwelling Fire";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "Dwelling Fire";
                default:
                    return Submitted;
            }
        }


        /// <summary>
        /// "Fortified" is reported as "Gold". Blank, "None" and any value not listed answer "No".
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "No";
                case "Bronze":
                    return "Bronze";
                case "Silver":
                    return "Silver";
                case "Gold":
                case "Fortified":
                    return "Gold";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// In hands-free mode the landLord list is set to "No" with no prompt. Otherwise the user
        /// answers in a modal combo box, and if the answer is "Yes", enters the association name in
        /// a second dialog. A "NoPage" result from any browser call ends the method early.
        /// </summary>
        private void SetLandlord()
        {
            if (handsFree)
            {
                if (browser.SelectListByNameSetBySelection("landLord", "No", new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            else
            {
                // SetCoordinates runs first so that xCoordinate and yCoordinate are current before
                // the combo box dialog is placed with them.
                SetCoordinates();

                infoBox.Update(browser.SafehWnd(), "Select if there is a Landlord Association?", LogFileName, true);
                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                CB.txtMessage.Text = "Is there a Landlord Association?";
                CB.cboComboBox.DataSource = yesNoList;
                CB.lblEntry.Text = "";
                CB.cboComboBox.SelectedItem = "No";
                CB.TopMost = true;
                // ShowDialog blocks until the user closes the dialog, so the line after it reads
                // the final selection.
                CB.ShowDialog();

                landlord = CB.cboComboBox.Text;

                if (browser.SelectListByNameSetBySelection("landLord", landlord, new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage") return;
                if (landlord == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Enter the Name of the Landlord Association", LogFileName, true);
                    FormFixEntry e = new FormFixEntry(new string[] { "" });
                    e.txtMessage.Text = "Name of Landlord Association:";
                    e.lblEntry.Text = "";
                    e.TopMost = true;
                    e.ShowDialog();

                    landlordName = e.txtEntry.Text;
                }

                // This runs whatever the answer was. When the answer is "No", the text box
                // receives whatever landlordName already holds.
                if (browser.TextBoxByNameSetValue("landlordAssociationName", landlordName, new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage") return;
            }
        }


    }
}
