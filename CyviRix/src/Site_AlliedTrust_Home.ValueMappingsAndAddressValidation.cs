/*
 * Translates answers from a submitted quote into the exact option text used by a carrier website's
 * form, and checks the property address in that site's prefill window. Most Get methods are switch
 * lookups. Several also read shared state: ho.State, the formType and coverageA fields, and
 * ho.underwriting. GetWindHailDeductible and GetShortSaleForeclosure also write the excludeWind
 * and shortSaleForeclosure fields. In C#, a null string in a switch matches no case and goes to
 * default, so unmatched or null input gets each method's fallback option instead of an error.
 * ValidateAddress drives the browser through a timed wait, a frame attach, and then either an
 * automatic or a user-driven choice of address candidate, reporting progress through infoBox.
 */
using AngleSharp.Html;
using CyviRix.Automation;
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_AlliedTrust_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// In SC, married, widowed and separated all map to the combined "Married or Widowed"
        /// option. Elsewhere widowed is sent as Single and separated as Married. Divorced, Single
        /// and any unmatched or null value become Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married":
                    if (ho.State == "SC")
                        return "Married or Widowed";
                    else
                        return "Married";
                case "Widowed":
                    if (ho.State == "SC")
                        return "Married or Widowed";
                    else
                        return "Single";
                case "Divorced": return "Single";
                case "Separated":
                    if (ho.State == "SC")
                        return "Married or Widowed";
                    else
                        return "Married";
                default: return "Single";
            }
        }

        /// <summary>
        /// Works as a pair with GetBillPlan: the same payment choice picks who is billed here and
        /// how many installments there. For example, "Insured Pay Plan" gives Insured with 4-Pay,
        /// and unmatched input bills the first mortgagee in one payment.
        /// </summary>
        private string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "Mortgagee 1st";
                case "Insured Pay Plan":
                    return "Insured";
                case "Insured Full Pay":
                    return "Insured";
                default:
                    return "Mortgagee 1st";
            }
        }

        /// <summary>
        /// Only "Insured Pay Plan" produces installments; every other value, including null, gives
        /// a single payment.
        /// </summary>
        private string GetBillPlan(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "1-Pay";
                case "Insured Pay Plan":
                    return "4-Pay";
                case "Insured Full Pay":
                    return "1-Pay";
                default:
                    return "1-Pay";
            }
        }

        /// <summary>
        /// Turns a law and ordinance percentage into a share of Coverage A. Any value other than
        /// the three listed, including empty or null, returns an empty string rather than a
        /// percentage.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    // In LA, 10% has its own option label; every other state uses the standard
                    // label.
                    if (ho.State == "LA") return "10% of A (Incl)";
                    return "10% of A (std)";
                case "25%":
                    return "25% of A";
                case "50%":
                    return "50% of A";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Picks the wind/hail deductible by state. It also sets excludeWind: "Yes" for "Excluded"
        /// and "No" for unmatched input. The explicit deductible cases leave excludeWind unchanged,
        /// so its value then comes from earlier calls.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            if (ho.State == "LA")
            {
                switch (Submitted)
                {
                    // In LA an excluded wind deductible is sent as "Not Applicable", while other
                    // states send an empty string.
                    case "Excluded": excludeWind = "Yes"; return "Not Applicable";
                    case "1%": return "1%";
                    case "2%": return "2%";
                    case "3%": return "3%";
                    // Percentages with no matching option are raised to 5%, so 4% and 10% both
                    // become 5%.
                    case "4%": return "5%";
                    case "5%": return "5%";
                    case "10%": return "5%";
                    default: excludeWind = "No"; return "2%";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded": excludeWind = "Yes"; return "";
                    // Dollar amounts with no matching option go up to the next one offered: $500
                    // becomes $1,000 and $2,000 becomes $2,500.
                    case "$500": return "$1,000";
                    case "$1,000": return "$1,000";
                    case "$2,000": return "$2,500";
                    case "$2,500": return "$2,500";
                    case "$5,000": return "$5,000";
                    case "1%": return "1%";
                    case "2%": return "2%";
                    case "3%": return "3%";
                    case "4%": return "5%";
                    case "5%": return "5%";
                    case "10%": return "5%";
                    // Unmatched, empty or null input defaults to a 2% deductible and marks wind as
                    // not excluded.
                    default: excludeWind = "No"; return "2%";
                }
            }
        }

        /// <summary>
        /// Excluded, unmatched and null input all fall back to the 1% option; only 1%, 2% and 3%
        /// pass through as given.
        /// </summary>
        private string GetNamedStormDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "1%";
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                default:
                    return "1%";
            }
        }

        /// <summary>
        /// Dollar amounts up to $1,000 are raised to a state floor: $2,500 in LA and $1,000
        /// elsewhere. $2,500 and the three percentage options pass through, and unmatched input
        /// gives $1,000.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$100":
                    if (ho.State == "LA") return "$2,500";
                    return "$1,000";
                case "$250":
                    if (ho.State == "LA") return "$2,500";
                    return "$1,000";
                case "$500":
                    if (ho.State == "LA") return "$2,500";
                    return "$1,000";
                case "$1,000":
                    if (ho.State == "LA") return "$2,500";
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    // Outside LA and TX a $5,000 deductible is returned unchanged. In LA and TX it
                    // is checked against a floor ($2,500 in LA, $1,000 in TX) using 5% of
                    // coverageA.
                    if (ho.State == "LA" || ho.State == "TX")
                    {
                        // When 5% of coverageA is at or below the floor, the floor is returned.
                        // Otherwise $5,000 is expressed as a percent of coverageA and rounded up
                        // to the next option that state offers.
                        double percentLA = CF.ConvertStringToDouble(coverageA);
                        if (ho.State == "LA")
                        {
                            if (percentLA * 0.05 <= 2500)
                                return "$2,500";
                            else
                            {
                                // LA example: if coverageA converts to 100000, 5% is 5000, which
                                // is above 2500. Then percent = 5000 / 100000 * 100 = 5, giving
                                // "5%". If it converts to 40000, 5% is 2000, giving "$2,500".
                                double percent = 5000 / CF.ConvertStringToDouble(coverageA) * 100;
                                if (percent <= 1) return "1%";
                                if (percent <= 2) return "2%";
                                if (percent <= 3) return "3%";
                                return "5%";
                            }
                        }
                        else
                        {
                            if (percentLA * 0.05 <= 1000)
                                return "$1,000";
                            else
                            {
                                // TX example: 300000 gives 15000, which is above 1000. Then
                                // percent ≈ 1.67, which is over 1.5 and at most 2, giving "2%". TX
                                // has a 1.5% step that the LA branch lacks, and its largest option
                                // is 5%.
                                double percent = 5000 / CF.ConvertStringToDouble(coverageA) * 100;
                                if (percent <= 1) return "1%";
                                if (percent <= 1.5) return "1.5%";
                                if (percent <= 2) return "2%";
                                return "5%";
                            }
                        }
                    }
                    else
                        return "$5,000";
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
                default:
                    return "$1,000";
            }
        }

        private string GetFungusMold(string Submitted, string CovA)
        {
            // A limit for which CF.GetNumbersOnly yields the string "0" maps to "None" before any
            // division is done.
            if (CF.GetNumbersOnly(Submitted) == "0")
                return "None";
            else
            {
                // The limit is expressed as a percent of CovA and rounded up to 25, 50 or 100. If
                // the two values convert to 50000 and 200000, percent is 25 and "25%" is returned.
                // 60000 gives 30 and "50%". Anything above 50 gives "100%".
                double lim = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted));
                double cova = CF.ConvertStringToDouble(CovA);
                double percent = lim / cova * 100;
                if (percent <= 25) return "25%";
                else if (percent <= 50) return "50%";
                else return "100%";
            }
        }

        /// <summary>
        /// Amounts below $5,000, empty input and unmatched input all become the standard $5,000
        /// option. Amounts above $25,000 are capped at $25,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "$5,000 (Std)";
                case "$2,000": return "$5,000 (Std)";
                case "$5,000": return "$5,000 (Std)";
                case "$10,000": return "$10,000";
                case "$15,000": return "$15,000";
                case "$20,000": return "$20,000";
                case "$25,000": return "$25,000";
                case "$30,000": return "$25,000";
                case "$50,000": return "$25,000";
                default: return "$5,000 (Std)";
            }
        }

        /// <summary>
        /// Four stories is capped at 3. Split-level homes map by level count: Bi-Level to 2 and
        /// Tri-Level to 3. Unmatched input counts as one story.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1";
                case "1.5": return "1.5";
                case "2": return "2";
                case "2.5": return "2.5";
                case "3": return "3";
                case "4": return "3";
                case "Bi-Level": return "2";
                case "Tri-Level": return "3";
                default: return "1";
            }
        }

        /// <summary>
        /// Only the two protected-openings answers get a protection level; unknown and unmatched
        /// input both give None.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None": return "None";
                case "All Openings protected": return "Level 1 - All openings protected";
                case "Only Windows protected": return "Level 2 - Only windows protected";
                default: return "None";
            }
        }

        /// <summary>
        /// Only Bronze, Silver and Gold get an IBHS option; Fortified, empty and unmatched input
        /// all map to None.
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "None";
                case "None": return "None";
                case "Bronze": return "IBHS Bronze";
                case "Silver": return "IBHS Silver";
                case "Gold": return "IBHS Gold";
                case "Fortified": return "None";
                default: return "None";
            }
        }

        /// <summary>
        /// Classes 1 to 4 pass through unchanged, and anything else, including empty, is sent as
        /// None.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "None";
                case "None": return "None";
                case "Class 1": return "Class 1";
                case "Class 2": return "Class 2";
                case "Class 3": return "Class 3";
                case "Class 4": return "Class 4";
                default: return "None";
            }
        }

        /// <summary>
        /// Uses the same submitted exterior-wall value as GetConstruction. This method picks the
        /// wall finish and GetConstruction picks the construction class, so a new wall type needs a
        /// case in both.
        /// </summary>
        private string GetSiding(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Concrete Block";
                case "Concrete Block - Stucco": return "Concrete Block";
                case "Solid Brick": return "Solid Brick";
                case "Solid Stone": return "Solid Stone";
                case "Superior": return "Other";
                case "Frame": return "Other";
                case "Frame - Stucco": return "Stucco Over Wood";
                case "Aluminum Siding": return "Aluminum Siding";
                case "Vinyl Siding": return "Vinyl Over Wood";
                case "Wood Siding": return "Wood";
                case "Hardiplank Siding": return "Cement Fiber, Hardi-Board/Plank";
                case "Masonry Veneer": return "Other";
                case "Brick Veneer": return "Brick Veneer";
                case "Stone Veneer": return "Stone Veneer";
                case "Logs": return "Logs, Solid";
                case "Asbestos": return "Asbestos Siding";
                case "Masonry 50% - Frame 50%": return "Other";
                // The 75% masonry mix is sent as Concrete Block, which matches its Masonry class
                // in GetConstruction. The 50% and 67% mixes fall to Other.
                case "Masonry 75% - Frame 25%": return "Concrete Block";
                case "Masonry 67% - Frame 33%": return "Other";
                default: return "Other";
            }
        }

        /// <summary>
        /// Unmatched input defaults to Masonry here, while GetSiding sends the same input as Other.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Masonry";
                case "Concrete Block - Stucco": return "Masonry";
                case "Solid Brick": return "Masonry";
                case "Solid Stone": return "Masonry";
                case "Superior": return "Masonry";
                case "Frame": return "Frame";
                case "Frame - Stucco": return "Frame";
                case "Aluminum Siding": return "Frame";
                case "Vinyl Siding": return "Frame";
                case "Wood Siding": return "Frame";
                case "Hardiplank Siding": return "Frame";
                case "Masonry Veneer": return "Masonry Veneer";
                case "Brick Veneer": return "Masonry Veneer";
                case "Stone Veneer": return "Masonry Veneer";
                case "Logs": return "Frame";
                case "Asbestos": return "Frame";
                // Mixed walls are classed by their masonry share: 75% counts as Masonry, and 50%
                // or 67% count as Frame.
                case "Masonry 50% - Frame 50%": return "Frame";
                case "Masonry 75% - Frame 25%": return "Masonry";
                case "Masonry 67% - Frame 33%": return "Frame";
                default: return "Masonry";
            }
        }

        /// <summary>
        /// Chooses the table by whether the formType field equals "DP3"; any other value, including
        /// empty, uses the second table.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            // The DP3 table accepts two- to four-family buildings and maps them to family counts.
            if (formType == "DP3")
            {
                switch (Submitted)
                {
                    case "Single Family": return "Single Family";
                    case "Townhouse (End Unit)": return "Townhouse";
                    case "Townhouse (Center Unit)": return "Townhouse";
                    case "Rowhouse(End Unit)": return "Rowhouse";
                    case "Rowhouse(Center Unit)": return "Rowhouse";
                    case "Duplex": return "2 Family/Duplex";
                    case "Triplex": return "3 Family";
                    case "Quadplex": return "4 Family";
                    // Condos, apartments and mobile homes return an empty string in both tables.
                    case "Condo": return "";
                    case "Apartment": return "";
                    case "Mobile Home": return "";
                    default: return "Single Family";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Single Family": return "Single Family";
                    case "Townhouse (End Unit)": return "Townhouse Unit";
                    case "Townhouse (Center Unit)": return "Townhouse Unit";
                    case "Rowhouse(End Unit)": return "Rowhouse";
                    case "Rowhouse(Center Unit)": return "Rowhouse";
                    // Outside DP3, duplex, triplex and quadplex have no option and return an empty
                    // string.
                    case "Duplex": return "";
                    case "Triplex": return "";
                    case "Quadplex": return "";
                    case "Condo": return "";
                    case "Apartment": return "";
                    case "Mobile Home": return "";
                    default: return "Single Family";
                }
            }
        }

        /// <summary>
        /// Reads the same submitted usage as GetOccupancy. A rental is sent as Secondary use, and
        /// unmatched input as Primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Primary";
                case "Secondary": return "Secondary";
                case "Seasonal": return "Seasonal";
                case "Rental": return "Secondary";
                default: return "Primary";
            }
        }

        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Owner";
                case "Secondary": return "Owner";
                case "Seasonal": return "Owner";
                // Only a rental gives Tenant occupancy; every other value, including unmatched
                // input, gives Owner.
                case "Rental": return "Tenant";
                default: return "Owner";
            }
        }

        /// <summary>
        /// Open foundations and every crawl-space percentage collapse into one pier-and-beam
        /// option. Unmatched input becomes slab on ground.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "Slab on Ground";
                case "Open Foundation": return "Pier and Beam - Open (Crawl Space)";
                case "Crawl Space (25%)": return "Pier and Beam - Open (Crawl Space)";
                case "Crawl Space (50%)": return "Pier and Beam - Open (Crawl Space)";
                case "Crawl Space (100%)": return "Pier and Beam - Open (Crawl Space)";
                // Elevated piers use a different option label in LA than in other states.
                case "Piers (elevated)": 
                    if (ho.State == "LA") return "Piers or Pilings (Elevated)";
                    else return "Piers (Elevated)";
                case "Basement": return "Basement";
                default: return "Slab on Ground";
            }
        }

        /// <summary>
        /// The LA branch and the default branch currently hold identical mappings, so a change
        /// meant for LA alone goes in the LA branch only.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (ho.State)
            {
                case "LA":
                    switch (Submitted)
                    {
                        case "Hip":
                            // A hip roof with ho.RoofPortionFlat set is reported as partial hip
                            // rather than full hip.
                            if (ho.RoofPortionFlat)
                                return "Partial Hip - 60%+";
                            return "Hip - 100%";
                        case "Flat":
                            if (ho.RoofMaterial == "Superior Construction w/Poured Concrete" ||
                                ho.RoofMaterial == "Poured Concrete")
                                return "Flat - Poured Concrete";
                            return "Flat";
                        case "Gable":
                            // A gable roof counts as partial hip when CF.GetNumbersOnly of
                            // ho.RoofHipPercent is any string other than "0".
                            if (CF.GetNumbersOnly(ho.RoofHipPercent) != "0")
                                return "Partial Hip - 60%+";
                            return "Gable";
                        case "N/A":
                            // Flat and N/A both test ho.RoofMaterial against the raw submitted
                            // text of the two poured-concrete materials, not against
                            // GetRoofMaterial's mapped value.
                            if (ho.RoofMaterial == "Superior Construction w/Poured Concrete" ||
                                ho.RoofMaterial == "Poured Concrete")
                                return "Flat - Poured Concrete";
                            return "Other";
                        default: return "Other";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Hip":
                            if (ho.RoofPortionFlat)
                                return "Partial Hip - 60%+";
                            return "Hip - 100%";
                        case "Flat":
                            if (ho.RoofMaterial == "Superior Construction w/Poured Concrete" ||
                                ho.RoofMaterial == "Poured Concrete")
                                return "Flat - Poured Concrete";
                            return "Flat";
                        case "Gable":
                            if (CF.GetNumbersOnly(ho.RoofHipPercent) != "0")
                                return "Partial Hip - 60%+";
                            return "Gable";
                        case "N/A":
                            if (ho.RoofMaterial == "Superior Construction w/Poured Concrete" ||
                                ho.RoofMaterial == "Poured Concrete")
                                return "Flat - Poured Concrete";
                            return "Other";
                        default: return "Other";
                    }
            }
        }

        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle": return "Tar Shingle";
                // Both poured-concrete materials map to Other here, while GetRoofShape uses the
                // same raw material to choose "Flat - Poured Concrete".
                case "Superior Construction w/Poured Concrete": return "Other";
                case "Wood Shingle": return "Wood Shake/Shingle";
                case "Composite Shingle": return "Composite Shingle";
                case "Architectural Shingles": return "Architectural Shingle";
                case "Barrel Tile": return "Tiles - Barrel";
                case "Flat Tile": return "Tiles - Flat";
                case "Tile": return "Tiles - Barrel";
                case "Tile-Concrete": return "Tiles - Concrete";
                case "Metal": return "Metal - Corrugated";
                case "Tar and Gravel": return "Tar & Gravel";
                case "Poured Concrete": return "Other";
                case "Rolled Roofing": return "Rolled Roofing";
                case "Rubber": return "Rubber";
                case "Other": return "Other";
                default: return "Other";
            }
        }

        /// <summary>
        /// A central-station or local alarm wins no matter what deadbolts are present.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                // "None" and unmatched input break out of the switch and reach the final "None"
                // unless ho.underwriting.Deadbolts is true, in which case they become Level 1.
                case "None":
                    if (ho.underwriting.Deadbolts) return "Level 1 - Deadbolts";
                    break;
                case "Rep to Central Station":
                    return "Level 3 - Central Reporting System";
                case "Local Burglar Alarm":
                    return "Level 2 - Local Alarm";
                default:
                    if (ho.underwriting.Deadbolts) return "Level 1 - Deadbolts";
                    break;
            }
            return "None";
        }

        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                case "Smoke Alarm": return "Level 1 - Smoke Detectors";
                case "Rep to Central Station": return "Level 2 - Central Reporting Fire Alarm";
                // A local fire alarm gets the same Level 1 option as smoke detectors; only central
                // reporting reaches Level 2.
                case "Local Fire Alarm": return "Level 1 - Smoke Detectors";
                default: return "None";
            }
        }

        /// <summary>
        /// Empty and unmatched hydrant distances count as within reach, so only "More than 1000
        /// Feet" gives No.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Yes";
                case "Within 1000 Feet": return "Yes";
                case "More than 1000 Feet": return "No";
                default: return "Yes";
            }
        }

        /// <summary>
        /// Only a manned gate or a passkey gate counts as gated; single-entry and 24-hour security
        /// alone do not.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No": return "No";
                case "Single Entry": return "No";
                case "24 hr Security": return "No";
                case "24 hr Manned Gate": return "Yes";
                case "Passkey Gate": return "Yes";
                default: return "No";
            }
        }

        /// <summary>
        /// Only the two listed policy forms get a code; any other value, including null, returns an
        /// empty string.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "HO3";
                case "DP-3 Dwelling Fire/Renters": return "DP3";
                default: return "";
            }
        }

        /// <summary>
        /// Stores the answer in the shortSaleForeclosure field as well as returning it, so the
        /// field holds the result of the most recent call.
        /// </summary>
        private string GetShortSaleForeclosure()
        {
            if (ho.underwriting.Foreclosure) shortSaleForeclosure = "Yes";
            else shortSaleForeclosure = "No";
            return shortSaleForeclosure;
        }

        /// <summary>
        /// Callers should leave control at 0; it counts timed-out attempts. The method returns
        /// "Closed Unexpectedly" only when a click reports "NoPage", and an empty string in all
        /// other cases.
        /// </summary>
        private string ValidateAddress(AutomateChrome chrome, int control = 0)
        {
            string screenName = "PropertyPrefillWindow";
            bool success;

            /* Wait for the address validation window */
            try
            {
                // Progress messages go through infoBox; the final argument is false here and true
                // where the user is asked to act.
                infoBox.Update(browser.SafehWnd(), "Attempting to locate the Address Validation Window",
                                                LogFileName, false);

                // Waits up to 20 seconds for an element named PropertyPrefillWindow to become
                // visible. A timeout or any other failure in this block goes to the catch.
                var wait = new OpenQA.Selenium.Support.UI.WebDriverWait(chrome._driver,
                            TimeSpan.FromSeconds(20));
                wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(
                    OpenQA.Selenium.By.Name(screenName)));
            }
            catch
            {
                control++;
                // Starting from 0, the first failure sets control to 1 and retries; the second
                // sets it to 2 and gives up, so there are at most two 20-second waits. The retry's
                // result is returned as is, so the frame steps below run only in the call that
                // succeeded.
                if(control < 2)
                {
                    infoBox.Update(browser.SafehWnd(), "Address Validation Window is taking longer than expected to load, trying again",
                                                LogFileName, false);
                    return this.ValidateAddress(chrome: chrome, control: control);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Address Validation Window took longer than expected to load, logout, close " + CarrierName
                    + " site and try again or continue with next quote", LogFileName, false);
                    // On giving up, the method marks the quote invalid, records a reason, creates
                    // a zero quote and closes the browser. It still returns an empty string, so
                    // callers must check valid or result to tell this case apart from success.
                    valid = false;
                    result = "Address validation window took longer than expected";
                    CreateZeroQuote("Address Validation Window took longer than expected to load, please try again.");
                    browser.Close();
                    return "";
                }
            }
            // Switches into the prefill frame by name. If attaching fails, no candidate is handled
            // and an empty string is returned.
            success = browser.FrameAttachByName(screenName);

            if (success)
            {
                if (handsFree)
                {
                    // In hands-free mode the first candidate row's Select button is clicked with
                    // no user review.
                    if (browser.ButtonByIdExists("RepeaterPropertyPrefill_btnSelect_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Select",
                                                            LogFileName, false);
                        if (browser.ButtonByIdClick("RepeaterPropertyPrefill_btnSelect_0", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        // With no candidate, the no-match message is dismissed with btnClose.
                        // Exceptions from the lookup or the click are swallowed, so the method
                        // still returns normally.
                        try
                        {
                            if (browser.SpanByTextExists("No address candidates were found by ISO.",
                                                            "UseRegEx"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked OK, address was not able to be verified by ISO",
                                                                    LogFileName, false);
                                if (browser.ButtonByIdClick("btnClose", "NoRegEx", "Highlight") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    // In manual mode the user picks the candidate. The loop polls until the Select
                    // button disappears or the user cancels quoting or skips to the next site.
                    if (browser.ButtonByIdExists("RepeaterPropertyPrefill_btnSelect_0", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Address and Click Select",
                                                            LogFileName, true);
                        CF.WaitUsingTicks(1);

                        while (browser.ButtonByIdExists("RepeaterPropertyPrefill_btnSelect_0", "NoRegEx") &&
                                !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        // Tells the user the address could not be matched, then the loop below
                        // polls until that message is no longer found.
                        if (browser.SpanByTextExists("No address candidates were found by ISO.", "UseRegEx"))
                            infoBox.Update(browser.SafehWnd(), "Address was not able to be verified by ISO, click OK to continue.",
                                                                LogFileName, true);

                        while (browser.SpanByTextExists("No address candidates were found by ISO.", "UseRegEx"))
                            CF.WaitUsingTicks(1);
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// A basement water heater is sent as first-floor interior, which is also the option for
        /// unmatched input.
        /// </summary>
        private string GetWaterHeaterLocation(string Submitted)
        {
            switch(Submitted)
            {
                case "Basement": return "Interior - First Floor";
                case "Garage": return "Garage";
                case "Exterior": return "Outside of Dwelling";
                case "Interior (First Floor)": return "Interior - First Floor";
                case "Interior (Above First Floor)": return "Interior - Above First Floor";
                case "Attic": return "Attic";
                default: return "Interior - First Floor";
            }
        }
    }
}
