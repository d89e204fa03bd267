/*
 * Converts the answers in a submitted home-insurance request into the exact strings or codes that
 * are then entered for this carrier. Each private method takes one submitted value and maps it
 * through an exact-match switch or a numeric range check, with a default for anything it does not
 * recognise. Several methods branch on the state and form type held in the shared ho object. A few
 * read or write other instance fields (monthsOwnerOccupied, floodLoss, liabilityClaim), so their
 * results depend on what was set before the call. Dollar amounts, coverage limits and distances in
 * miles are parsed through CF helpers and sorted into the tiers the target accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;

namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Picks the wind/hail deductible label. In Texas the choice depends on whether the form is
        /// DP-3 and whether the submitted value is a dollar amount. Outside Texas, HO-4 is handled
        /// apart from every other form. Matching is exact and case-sensitive, and each branch
        /// returns "2%" or "$1,000" for anything it does not list. ho.FormType must not be null,
        /// because Contains is called on it in most paths.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string Coverage)
        {
            // Texas returns from every branch inside this block, so non-Texas requests are the
            // only ones that reach the code after it.
            if (ho.State == "TX")
            {
                if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$") && !ho.FormType.Contains("DP-3"))
                {
                    // Outside DP-3, a dollar amount is turned into a percent of Coverage A. For example, $2,000
                    // on $200,000 is 1.0, which gives "1%", and $3,000 on $200,000 is 1.5, which
                    // gives "1.5%". Any value between tiers rounds up to the next tier offered,
                    // and anything above 4 becomes "5%". A coverage of zero divides to infinity
                    // and also lands on "5%".
                    var result = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(Coverage))) * 100;
                    if (result <= 1)
                    {
                        return "1%";
                    }
                    else if (result <= 1.5)
                    {
                        return "1.5%";
                    }
                    else if (result <= 2)
                    {
                        return "2%";
                    }
                    else if (result <= 3)
                    {
                        return "3%";
                    }
                    else if (result <= 4)
                    {
                        return "4%";
                    }
                    else
                    {
                        return "5%";
                    }
                }
                else if (!ho.FormType.Contains("DP-3"))
                {
                    switch (Submitted)
                    {
                        case "1%":
                            return "1%";
                        case "2% ":
                            return "2%";
                        case "3%":
                            return "3%";
                        case "4%":
                            return "4%";
                        case "5%":
                            return "5%";
                        case "10%":
                            return "5%";
                        default:
                            return "2%";
                    }
                }
                else
                {
                    // In Texas, DP-3 accepts both dollar and percent deductibles. "$2,000" and
                    // "$2,500" step down to "$1,000", "10%" is capped at "5%", and anything else
                    // falls back to "2%".
                    switch (Submitted)
                    {
                        case "$500":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                            return "$1,000";
                        case "$2,500":
                            return "$1,000";
                        case "$5,000":
                            return "$5,000";
                        case "1%":
                            return "1%";
                        case "2% ":
                            return "2%";
                        case "3%":
                            return "3%";
                        case "5%":
                            return "5%";
                        case "10%":
                            return "5%";
                        default:
                            return "2%";
                    }
                }
            }
            // Outside Texas, every form except HO-4 uses one shared table. "$2,000" drops to
            // "$1,000", "10%" to "5%", and the default is "2%".
            if (!ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,000":
                        return "$1,000";
                    case "$5,000":
                        return "$5,000";
                    case "1%":
                        return "1%";
                    case "2% ":
                        return "2%";
                    case "3%":
                        return "3%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "5%";
                    default:
                        return "2%";
                }
            }
            else
            {
                // For HO-4 only dollar tiers exist, so a percent is turned into dollars against
                // Coverage and then bucketed. For example, "2%" on 100000 gives 0.02 × 100000 =
                // 2000, which is under 2500 and returns "$1,000". Submitted must not be null here,
                // because Contains is called on it directly.
                if(Submitted.Contains("%"))
                {
                    var percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted))/100;
                    var deductible = percent * CF.ConvertStringToDouble(Coverage);
                    if(deductible < 1000)
                    {
                        return "$500";
                    }
                    else if(deductible < 2500)
                    {
                        return "$1,000";
                    }
                    else
                    {
                        return "$2,500";
                    }
                }
                // Dollar values on HO-4 are capped at "$2,500", so "$5,000" is lowered. Anything
                // unmatched, including a blank value, returns "$1,000".
                switch (Submitted)
                {
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,000":
                        return "$1,000";
                    case "$5,000":
                        return "$2,500";
                }
                return "$1,000";
            }
        }

        /// <summary>
        /// Picks the all-other-perils deductible. Unlike the methods that read ho.FormType, this
        /// one uses an exact FormType comparison, so the parameter must be exactly "HO-4" to take
        /// that branch. For HO-4 the four dollar tiers pass through and everything else becomes
        /// "$2,500". For other forms the county decides the lowest tier allowed.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string FormType, string County)
        {
            if (FormType == "HO-4")
            {
                switch (Submitted)
                {
                    case "$500": return "$500";
                    case "$1,000": return "$1,000";
                    case "$2,500": return "$2,500";
                    case "$5,000": return "$5,000";
                    default: return "$2,500";
                }
            }
            else
            {
                // In these four counties the minimum is "$2,500", so smaller dollar values and
                // "1%" are raised to it. The county match is exact, including the spelling and
                // case of "Miami-dade".
                if (County == "Miami-dade" || County == "Broward" || County == "Palm Beach" || County == "Saint Lucie")
                {
                    switch (Submitted)
                    {
                        case "1%": 
                        case "$500":
                        case "$1,000":
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        default: return "$2,500";
                    }
                }
                else
                {
                    // In every other county, "1%", "2%", "5%", "$500" and "$1,000" all become
                    // "$1,000", while unlisted values default to "$2,500".
                    switch (Submitted)
                    {
                        case "1%":
                        case "2%":
                        case "5%":
                        case "$500":
                        case "$1,000":
                            return "$1,000";
                        case "$2,500": return "$2,500";
                        case "$5,000": return "$5,000";
                        default: return "$2,500";
                    }
                }
            }
        }

        /// <summary>
        /// Picks the all-other-perils deductible for the non-county path. "1%", "2%" and "5%" pass
        /// through in every state, and any other value goes to the default block. CovA is used only
        /// on the Texas non-DP-3 path.
        /// </summary>
        private string GetAOPDeductibleOtherStates(string Submitted, string CovA)
        {
            switch (Submitted)
            {
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
                default:
                    {
                        // In Texas, non-DP-3 forms turn the dollar value into a tier of Coverage
                        // A, while DP-3 forms keep dollar tiers.
                        if (ho.State == "TX")
                        {
                            if (!ho.FormType.Contains("DP-3"))
                            {
                                // This uses the same ratio and tiers as the wind/hail conversion.
                                // For example, $4,000 on $100,000 gives 4.0 and returns "4%", and
                                // $1,200 on $100,000 gives 1.2 and returns "1.5%". Percent labels
                                // other than the three listed above, such as "3%", also land here
                                // and are divided as numbers.
                                var result = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                                if (result <= 1)
                                {
                                    return "1%";
                                }
                                else if (result <= 1.5)
                                {
                                    return "1.5%";
                                }
                                else if (result <= 2)
                                {
                                    return "2%";
                                }
                                else if (result <= 3)
                                {
                                    return "3%";
                                }
                                else if (result <= 4)
                                {
                                    return "4%";
                                }
                                else
                                {
                                    return "5%";
                                }
                            }
                            else
                            {
                                // Texas DP-3 keeps the four dollar tiers, and any other input,
                                // percentages included, returns "$1,000".
                                switch (Submitted)
                                {
                                    case "$500": return "$500";
                                    case "$1,000": return "$1,000";
                                    case "$2,500": return "$2,500";
                                    case "$5,000": return "$5,000";
                                    default: return "$1,000";
                                }
                            }
                        }
                        else
                        {
                            // Outside Texas, the four dollar tiers pass through and all else,
                            // blank included, becomes "$1,000".
                            switch (Submitted)
                            {
                                case "$500": return "$500";
                                case "$1,000": return "$1,000";
                                case "$2,500": return "$2,500";
                                case "$5,000": return "$5,000";
                            }
                            return "$1,000";
                        }
                    }
            }
        }

        /// <summary>
        /// Returns an identifier string keyed on the wall type rather than a display label. "Mixed
        /// Masonry-Frame" returns an empty string, and any unknown type is treated like "Masonry".
        /// </summary>
        private string GetWallConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry": return "txtFLWCTPctReinforcedMasonry";
                case "Frame": return "txtFLWCTPctWoodFrame";
                case "Mixed Masonry-Frame": return "";
                default: return "txtFLWCTPctReinforcedMasonry";
            }
        }

        /// <summary>
        /// The test is "&lt; 4", so "4" itself returns true. For example, "3" gives false and "4"
        /// or "5" gives true. How non-numeric input comes out depends on CF.ConvertStringToInteger.
        /// </summary>
        private bool IsMoreThan4Stories(string Submitted)
        {
            if(CF.ConvertStringToInteger(Submitted) < 4)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opening protection uses three schemes. MS and SC get "Yes"/"No", with different input
        /// labels counted as protected in each. Every other state gets a letter code.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            if(ho.State == "MS" || ho.State == "SC")
            {
                // MS returns from its own switch, so the switch after it only ever runs for SC.
                if(ho.State == "MS")
                {
                    switch (Submitted)
                    {
                        case "Unknown or None": return "No";
                        case "All Openings protected": return "Yes";
                        case "Only Windows protected": return "Yes";
                        default: return "No";
                    }
                }
                switch (Submitted)
                {
                    case "":
                    case "Unknown or None": return "No";
                    case "Basic": return "Yes";
                    case "Hurricane Protection": return "Yes";
                    default: return "No";
                }
            }
            else
            {
                switch (Submitted)
                {
                    // An unknown or blank value is normally "U". It becomes "A" when
                    // ho.OpeningProtectionA3 is set, which is the same code as "Hurricane
                    // Protection".
                    case "": 
                    case "Unknown or None": 
                        if (ho.OpeningProtectionA3)
                            return "A";
                        return "U";
                    case "Basic": return "B";
                    case "Hurricane Protection": return "A";
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// Bronze, Silver, Gold and Fortified all collapse to one certification label, so the level
        /// itself is not passed on. MS gets the shorter label, and blank, "None" or any unknown
        /// value returns an empty string.
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "";
                case "Bronze":
                case "Silver":
                case "Gold":
                case "Fortified": 
                    if(ho.State == "MS") return "IBHS Certification";
                    return "IBHS Certification (Fortified Safer Homes)";
                default: return "";
            }
        }

        /// <summary>
        /// Returns a gable-end bracing code: "O" for any shape other than "Gable", "N" or "Y" by
        /// the year built, and "U" when the year cannot be read.
        /// </summary>
        private string GetGableEndBracing(string Shape, string Year)
        {
            if (Shape != "Gable")
            {
                return "O";
            }
            else
            {
                try
                {
                    // Convert.ToInt16 throws on an empty or non-numeric string and on values
                    // outside the Int16 range, and the catch turns those into "U". A null Year
                    // converts to 0 and so returns "N". For example, "2000" returns "N" and "2001"
                    // returns "Y".
                    var convertToInt = Convert.ToInt16(Year);
                    if (convertToInt < 2001)
                    {
                        return "N";
                    }
                    else
                    {
                        return "Y";
                    }
                }
                catch
                {
                    return "U";
                }
            }
        }

        /// <summary>
        /// Only an exact "Yes" yields "Y". Blank, "No" and everything else yield "N".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "N";
                case "Yes": return "Y";
                case "No": return "N";
                default: return "N";
            }
        }

        /// <summary>
        /// Returns a one-letter roof-geometry code, with "O" for "N/A", blank and any unlisted
        /// shape.
        /// </summary>
        private string GetRoofGeometry(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable": return "G";
                case "Hip": return "H";
                case "Flat": return "F";
                case "N/A":
                case "": return "O";
                default: return "O";
            }
        }

        /// <summary>
        /// SC uses its own codes: "UN" for unknown, "NA" for "N/A" and "Structural", and an empty
        /// string for unlisted values. Other states send "N/A", "Structural" and every unlisted
        /// value to "U".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            if(ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "Unknown": return "UN";
                    case "Toe Nails": return "T";
                    case "Clips": return "C";
                    case "Single Wraps": return "S";
                    case "Double Wraps": return "D";
                    case "N/A":
                    case "Structural": return "NA";
                    default: return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown": return "U";
                    case "Toe Nails": return "T";
                    case "Clips": return "C";
                    case "Single Wraps": return "S";
                    case "Double Wraps": return "D";
                    case "N/A":
                    case "Structural":
                    default: return "U";
                }
            }
        }

        /// <summary>
        /// The level letters are re-mapped the same way in both branches: "Level A" becomes "C",
        /// "Level B" becomes "A" and "Level C" becomes "B". The branches differ in the rest.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            // In SC, concrete and metal decks give "N", "Unknown" gives "U", and blank, wood deck
            // and unlisted values give an empty string.
            if(ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "": return "";
                    case "Level A": return "C";
                    case "Level B": return "A";
                    case "Level C": return "B";
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck": return "N";
                    case "Unknown": return "U";
                    case "Metal Deck - Type II or III": return "N";
                    case "Wood Deck - Type II only": return "";
                    default: return "";
                }
            }
            else
            {
                // Outside SC, only reinforced concrete (under either spelling) gets its own code
                // "R". Blank, unknown, metal, wood and unlisted values all give "O".
                switch (Submitted)
                {
                    case "": return "O";
                    case "Level A": return "C";
                    case "Level B": return "A";
                    case "Level C": return "B";
                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck": return "R";
                    case "Unknown": return "O";
                    case "Metal Deck - Type II or III": return "O";
                    case "Wood Deck - Type II only": return "O";
                    default: return "O";
                }
            }
        }

        /// <summary>
        /// Returns "F" for either building-code year and for a reinforced concrete deck. Every
        /// other value, blank included, returns "B".
        /// </summary>
        private string GetRoofCover(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "B";
                case "Meets FBC 2001":
                case "Meets FBC 1994": return "F";
                case "Reinf Concrete Roof Deck": return "F";
                case "Unknown": return "B";
                case "Non-FBC": return "B";
                default: return "B";
            }
        }

        /// <summary>
        /// Gas and electric map to central heat labels, and propane and all three oil-tank
        /// placements map to "Other". Blank, "None" and unknown values give an empty string.
        /// </summary>
        private string GetPrimaryHeatType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "";
                case "Gas": return "Central Gas Heat";
                case "Electric": return "Central Electric Heat";
                case "Propane":
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground": return "Other";
                default: return "";
            }
        }

        /// <summary>
        /// "Circuit Breakers" gains a wiring qualifier in the output label. Blank and unlisted
        /// values give "Unknown".
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Unknown";
                case "Circuit Breakers": return "Circuit Breakers with Non-Aluminum Wiring";
                case "Fuses": return "Fuses";
                case "Knob and Tube": return "Knob and Tube";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// For SC HO-3 forms only the two gate types are recognised, so "Single Entry" and "24 hr
        /// Security" count as "None applicable". Every other state and form keeps all five options.
        /// The two branches spell "PassKey" and "Passkey" differently.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            if(ho.State == "SC" && ho.FormType.Contains("HO-3"))
            {
                switch (Submitted)
                {
                    case "":
                    case "No":
                    case "Single Entry":
                    case "24 hr Security": return "None applicable";
                    case "24 hr Manned Gate": return "24-hour manned gates protect all entrances";
                    case "Passkey Gate": return "PassKey gates protect all entrances";
                    default: return "None applicable";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "No": return "None applicable";
                    case "Single Entry": return "Single entry into subdivision";
                    case "24 hr Security": return "24-hour security patrol";
                    case "24 hr Manned Gate": return "24-hour manned gates protect all entrances";
                    case "Passkey Gate": return "Passkey gates protect all entrances";
                    default: return "None applicable";
                }
            }
        }

        /// <summary>
        /// This takes the same inputs as GetGatedCommunity but returns a different label set, with
        /// "Not Applicable" as the fallback.
        /// </summary>
        private string GetGatedCommunityDP(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No": return "Not Applicable";
                case "Single Entry": return "A Single entry Leads into the sub-division";
                case "24 hr Security": return "Community is protected by 24-hour security";
                case "24 hr Manned Gate": return "24 Hour manned gates protect all entrances";
                case "Passkey Gate": return "Passkey gates protect all entrances";
                default: return "Not Applicable";
            }
        }

        /// <summary>
        /// This matches the DP label set except that the fallback reads "None Applicable" and the
        /// manned-gate label uses "24-hour".
        /// </summary>
        private string GetGatedCommunityTX(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No": return "None Applicable";
                case "Single Entry": return "A Single entry Leads into the sub-division";
                case "24 hr Security": return "Community is protected by 24-hour security";
                case "24 hr Manned Gate": return "24-hour manned gates protect all entrances";
                case "Passkey Gate": return "Passkey gates protect all entrances";
                default: return "None Applicable";
            }
        }

        /// <summary>
        /// Several submitted roof types share one output label. Asphalt and composite both give the
        /// 3-tab shingle label, and clay, barrel, flat and plain tile all give "Tile - Clay".
        /// "Other" and unlisted values give "Unknown".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle": return "Composition - 3 Tab Shingle";
                case "Superior Construction w/Poured Concrete": 
                    // In AL, superior poured-concrete construction is sent as "Unknown" instead of
                    // the poured-concrete label used elsewhere.
                    if (ho.State == "AL") return "Unknown";
                    return "Poured Concrete, Superior w/ Poured Concrete";
                case "Wood Shingle": return "Wood Shingles or Shakes";
                case "Composite Shingle": return "Composition - 3 Tab Shingle";
                case "Architectural Shingles": return "Composition - Architectural Shingle";
                case "Clay Tile":
                case "Barrel Tile": return "Tile - Clay";
                case "Flat Tile": return "Tile - Clay";
                case "Tile": return "Tile - Clay";
                case "Tile-Concrete": return "Tile - Concrete";
                case "Metal": return "Metal - Standing Seam";
                case "Tar and Gravel": return "Built-up (Hot Mopped) w/Gravel";
                case "Poured Concrete": return "Poured Concrete, Superior w/ Poured Concrete";
                case "Rolled Roofing": return "Composition - Roll Roofing";
                case "Rubber": return "Membrane - EPDM or PVC";
                case "Other": return "Unknown";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Blank, "None" and unlisted values all return "None". "Partial" and "Full" pass through.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "None";
                case "Partial": return "Partial";
                case "Full": return "Full";
                default: return "None";
            }
        }

        /// <summary>
        /// Blank, "None" and unlisted values return "None". Local and central-station alarms get
        /// the target's wording.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "None";
                case "Local Burglar Alarm": return "Local Alarm";
                case "Rep to Central Station": return "Central Station Reporting";
                default: return "None";
            }
        }

        /// <summary>
        /// Only central-station reporting is sent as its own label. Every other value, including
        /// "None" and blank, returns "Smoke Detectors".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "Smoke Detectors";
                case "Smoke Alarm": return "Smoke Detectors";
                case "Rep to Central Station": return "Central Station Reporting";
                case "Local Fire Alarm": return "Smoke Detectors";
                default: return "Smoke Detectors";
            }
        }

        /// <summary>
        /// Split-level homes are sent as a story count: "Bi-Level" becomes "2 Stories" and
        /// "Tri-Level" becomes "3 Stories". Anything else, including "4" and blank, returns "1
        /// Story".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1 Story";
                case "1.5":
                    return "1.5 Stories";
                case "2":
                    return "2 Stories";
                case "2.5":
                    return "2.5 Stories";
                case "3":
                    return "3 Stories";
                case "Bi-Level":
                    return "2 Stories";
                case "Tri-Level":
                    return "3 Stories";
                default:
                    return "1 Story";
            }
        }

        /// <summary>
        /// Texas non-DP-3 forms use short labels and send every crawl-space variant and "Open
        /// Foundation" to "Crawlspace". Other cases use longer labels, where "Open Foundation" and
        /// "Piers (elevated)" share the open-pier label. Both branches default to "Concrete Slab".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            if(ho.State == "TX" && !ho.FormType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case "Slab": return "Concrete Slab";
                    case "Open Foundation":
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)": return "Crawlspace";
                    case "Piers (elevated)": return "Elevated Post/Pier & Beam";
                    case "Basement": return "Basement";
                    default: return "Concrete Slab";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Slab": return "Concrete Slab";
                    case "Open Foundation": return "Open Foundations / Open Piers up to 6’ elevations";
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)": return "Crawlspace / Enclosed Piers up to 6’ elevations";
                    case "Piers (elevated)": return "Open Foundations / Open Piers up to 6’ elevations";
                    case "Basement": return "Basement";
                    default: return "Concrete Slab";
                }
            }
        }

        /// <summary>
        /// Returns the shape name for gable, hip and flat, and "Other" for blank, "N/A" and
        /// anything unlisted.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable": return "Gable";
                case "Hip": return "Hip";
                case "Flat": return "Flat";
                case "":
                case "N/A": return "Other";
                default: return "Other";
            }
        }

        /// <summary>
        /// Row houses and townhouses share the end-unit and interior-unit labels, and condo and
        /// apartment both become "Condo". "Mobile Home" gives an empty string, and unlisted values
        /// give "Dwelling".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "Dwelling";
                case "Townhouse (End Unit)": return "Townhouse End Unit";
                case "Townhouse (Center Unit)": return "Townhouse Interior Unit";
                case "Rowhouse(End Unit)": return "Townhouse End Unit";
                case "Rowhouse(Center Unit)": return "Townhouse Interior Unit";
                case "Duplex": return "Duplex";
                case "Triplex": return "Triplex";
                case "Quadplex": return "Quaadplex";
                case "Condo": 
                case "Apartment": return "Condo";
                case "Mobile Home": return "";
                default: return "Dwelling";
            }
        }

        /// <summary>
        /// The formType parameter decides the branch, not ho.FormType. For forms other than DP-3,
        /// "Rental" still returns "Primary".
        /// </summary>
        private string GetUsageType(string Submitted, string formType)
        {
            if (!formType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case "Primary": return "Primary";
                    case "Secondary":
                    // This reads the monthsOwnerOccupied field, so the result depends on what that
                    // field holds at call time. When it equals "10", a secondary or seasonal home
                    // is sent as "Primary".
                    case "Seasonal": if (monthsOwnerOccupied == "10") return "Primary"; return "Seasonal";
                    case "Rental": return "Primary";
                    default: return "Primary";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary": return "Non-Seasonal - occupied 6 or more months";
                    case "Secondary":
                    case "Seasonal": return "Seasonal - Occupied 6 or more months";
                    // For DP-3 rentals, ho.underwriting.RentalTerm values "Daily", "Weekly" or
                    // "Monthly" give "Short Term Rental", and any other term gives "Occupied 6 or
                    // more months".
                    case "Rental": if(ho.underwriting.RentalTerm == "Daily" || ho.underwriting.RentalTerm == "Weekly" || ho.underwriting.RentalTerm == "Monthly") return "Short Term Rental"; return "Occupied 6 or more months";
                    default: return "Non-Seasonal - occupied 6 or more months";
                }
            }
        }

        /// <summary>
        /// Counts from 4 through 9 are capped at "4 Family". Any other value, including "10" and
        /// blank, returns "1 Family".
        /// </summary>
        private string GetNumberOfFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1 Family";
                case "2": return "2 Family";
                case "3": return "3 Family";
                case "4":
                case "5":
                case "6":
                case "7": 
                case "8":
                case "9":return "4 Family";
                default: return "1 Family";
            }
        }

        /// <summary>
        /// Whole-month values from 0 to 12 pass through unchanged. The range labels become one
        /// representative number, for example "9 months or more" becomes "10" and "0 - 3 months"
        /// becomes "2". Unlisted values default to "10".
        /// </summary>
        private string GetMonthsOwnerOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0": return "0";
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8": return "8";
                case "9": return "9";
                case "10": return "10";
                case "11": return "11";
                case "12": return "12";
                case "9 months or more": return "10";
                // The middle range depends on ho.UsageType at call time: "7" when it is "Primary",
                // otherwise "5".
                case "4 - 8 months": if (ho.UsageType == "Primary") return "7"; return "5";
                case "0 - 3 months": return "2";
                default: return "10";
            }
        }

        /// <summary>
        /// "Daily" is sent as "Weekly" and "Quarterly" as "Other". The "Semi-annual" output changes
        /// case from the input, and unlisted terms default to "Annual".
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                case "Weekly": return "Weekly";
                case "Monthly": return "Monthly";
                case "Quarterly": return "Other";
                case "Semi-Annual": return "Semi-annual";
                case "Annual": return "Annual";
                default: return "Annual";
            }
        }

        /// <summary>
        /// Classes 1 to 10 are written with a two-digit number, so "3" becomes "Protection Class
        /// 03". Any other value, including blank or "11", falls to class 07.
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "Protection Class 01";
                case "2": return "Protection Class 02";
                case "3": return "Protection Class 03";
                case "4": return "Protection Class 04";
                case "5": return "Protection Class 05";
                case "6": return "Protection Class 06";
                case "7": return "Protection Class 07";
                case "8": return "Protection Class 08";
                case "9": return "Protection Class 09";
                case "10": return "Protection Class 10";
                default: return "Protection Class 07";
            }
        }

        /// <summary>
        /// Only "Rental" gives "Tenant". All other usage values, blank included, give "Owner".
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Owner";
                case "Secondary": return "Owner";
                case "Seasonal": return "Owner";
                case "Rental": return "Tenant";
                default: return "Owner";
            }
        }

        /// <summary>
        /// Mixed masonry-frame labels are resolved by calling this method again on a
        /// single-material field of ho. The 67/33 and 50/50 splits use ho.FrameConstruction, and
        /// the 75/25 split uses ho.MasonryConstruction. Those fields are expected to hold a single
        /// material, because a mixed label there would recurse again. Unlisted values default to
        /// "Masonry - Other".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Masonry - Other";
                case "Concrete Block - Stucco": return "Stucco on Masonry";
                case "Solid Brick":
                case "Solid Stone": return "Masonry - Other";
                case "Frame": return "Frame - Other";
                case "Frame - Stucco": return "Stucco on Frame";
                case "Aluminum Siding": return "Aluminum Siding over Frame";
                case "Vinyl Siding":
                case "Wood Siding": return "Frame - Other";
                case "Hardiplank Siding": return "Hardiplank over Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer": return "Masonry Veneer";
                case "EIFS": return "EIFS/Dryvit";
                case "Asbestos": return "Asbestos over Frame";
                case "Logs": return "Frame - Other";
                case "Superior": return "Superior/Non-Combustible";
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
                default: return "Masonry - Other";
            }
        }

        /// <summary>
        /// Only "More than 5 Miles" gives the longer-distance label. Anything else, blank included,
        /// returns the 5-miles-or-less label.
        /// </summary>
        private string GetFireStationDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles": return "5 Road Miles or Less";
                case "More than 5 Miles": return "Greater than 5 Road Miles";
                default: return "5 Road Miles or Less";
            }
        }

        /// <summary>
        /// DP-3 forms and every state other than FL use the "Less than or equal to" wording. FL
        /// non-DP-3 forms fall through to the "1000 Feet or Less" wording. Both default to the near
        /// bucket.
        /// </summary>
        private string GetHydrantDistance(string Submitted, string formType)
        {
            if (formType.Contains("DP-3") || ho.State != "FL")
            {
                switch (Submitted)
                {
                    case "Within 1000 Feet": return "Less than or equal to 1000 Feet";
                    case "More than 1000 Feet": return "More than 1000 Feet";
                    default: return "Less than or equal to 1000 Feet";
                }
            }
            switch (Submitted)
            {
                case "Within 1000 Feet": return "1000 Feet or Less";
                case "More than 1000 Feet": return "More than 1000 Feet";
                default: return "1000 Feet or Less";
            }
        }

        /// <summary>
        /// Only "Male" and "Female" pass through. Every other value returns an empty string.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male": return "Male";
                case "Female": return "Female";
                default: return "";
            }
        }

        /// <summary>
        /// The five listed statuses pass through, and anything else returns "Single".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Widowed";
                case "Divorced": return "Divorced";
                case "Separated": return "Separated";
                default: return "Single";
            }
        }

        /// <summary>
        /// The submitted distance is read as miles. Values under one mile are converted to feet and
        /// bucketed in 500-foot steps, and larger values are bucketed in miles. Blank or
        /// non-numeric input returns "Not Available". For example, 0.1 gives 528 feet, which
        /// returns "500 - 999 Feet", and 7.5 returns "5 miles to less than 10 miles".
        /// </summary>
        private string GetDistanceToCoast(string Submitted)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
            {
                var value = Convert.ToDouble(Submitted);
                // Exactly 1.0 goes to the miles branch and returns "1 mile to less than 2 miles".
                // Below 1.0 the product is always under 5280, so one of the foot buckets returns,
                // and negative values land in "0 - 499 Feet".
                if (value < 1.0)
                {
                    var feet = value * 5280;
                    if (feet < 500)
                    {
                        return "0 - 499 Feet";
                    }
                    else if (feet < 1000)
                    {
                        return "500 - 999 Feet";
                    }
                    else if (feet < 1500)
                    {
                        return "1,000 - 1,499 Feet";
                    }
                    else if (feet < 2000)
                    {
                        return "1,500 - 1,999 Feet";
                    }
                    else if (feet < 2500)
                    {
                        return "2,000 - 2,499 Feet";
                    }
                    else if (feet < 5280)
                    {
                        return "2,500 Feet to less than 1 mile";
                    }
                }
                else
                {
                    if (value < 2.0)
                    {
                        return "1 mile to less than 2 miles";
                    }
                    else if (value < 3.0)
                    {
                        return "2 miles to less than 3 miles";
                    }
                    else if (value < 4.0)
                    {
                        return "3 miles to less than 4 miles";
                    }
                    else if (value < 5.0)
                    {
                        return "4 miles to less than 5 miles";
                    }
                    else if (value < 10.0)
                    {
                        return "5 miles to less than 10 miles";
                    }
                    else if (value < 15.0)
                    {
                        return "10 miles to less than 15 miles";
                    }
                    else if (value < 20.0)
                    {
                        return "15 miles to less than 20 miles";
                    }
                    else if (value < 25.0)
                    {
                        return "20 miles to less than 25 miles";
                    }
                    else if (value < 50.0)
                    {
                        return "25 miles to less than 50 miles";
                    }
                    else if (value >= 50.0)
                    {
                        return "Greater than 50 miles";
                    }
                }
            }
            return "Not Available";
        }

        /// <summary>
        /// Unlisted limits, blank included, default to "$100,000". "$200,000" is kept only in FL
        /// and is raised to "$300,000" elsewhere.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch(Submitted)
            {
                case "$100,000": return "$100,000";
                case "$200,000": 
                    if (ho.State == "FL") return "$200,000";
                    return "$300,000";
                case "$300,000": return "$300,000";
                // Limits of $400,000 and above are capped at "$500,000". AL HO-4 forms are capped
                // lower, at "$300,000".
                case "$400,000":
                case "$500,000":
                case "$1,000,000": 
                    if (ho.State == "AL" && ho.FormType.Contains("HO-4")) return "$300,000";
                    return "$500,000";
                default: return "$100,000";
            }
        }

        /// <summary>
        /// Prior liability limits are rounded up to "$300,000" or "$500,000" where they fall
        /// between tiers. First-time buyers, no prior limit, blank and unlisted values all return
        /// an empty string.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "";
                case "$100,000": return "$100,000";
                case "$200,000": return "$300,000";
                case "$300,000": return "$300,000";
                case "$400,000": return "$500,000";
                case "$500,000": return "$500,000";
                case "First Time Home Buyer": return "";
                case "No Prior Liability Limit": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Texas keeps "$2,000" and "$3,000" and raises "$2,500" to "$3,000". Other states raise
        /// "$2,000" to "$2,500" and "$3,000" to "$5,000". Values of $4,000 and above become
        /// "$5,000", and unlisted values become "$1,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$1,000": return "$1,000";
                case "$2,000": if (ho.State == "TX") return "$2,000"; return "$2,500";
                case "$2,500": if (ho.State == "TX") return "$3,000"; return "$2,500";
                case "$3,000": if (ho.State == "TX") return "$3,000"; return "$5,000";
                case "$4,000": return "$5,000";
                case "$5,000": 
                case "$10,000": return "$5,000";
                default: return "$1,000";
            }
        }

        /// <summary>
        /// Counts the claims that are not weather-related and have a non-blank date with
        /// CF.GetYearsDifferenceFromDate under 3, and returns that count as text. As side effects,
        /// it sets floodLoss and liabilityClaim to "Yes" when a matching claim is found. It never
        /// sets them back, so values from earlier calls or earlier assignments stay in place.
        /// lstClaims must not be null.
        /// </summary>
        private string GetClaims(List<Claim>lstClaims)
        {
            int claimCount = 0;
            foreach (Claim claim in lstClaims)
            {
                // The flood check runs before the weather filter and ignores the date, so any
                // flood claim not tied to a prior residence sets floodLoss.
                if (claim.ClaimDetail == "Flood" && !claim.PriorResidence)
                    floodLoss = "Yes";

                if (!CF.IsClaimWeatherRelated(claim))
                {
                    if (!string.IsNullOrWhiteSpace(claim.Date))
                    {
                        if (CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 3)
                        {
                            ++claimCount;
                            // A personal-liability claim raises liabilityClaim only if it also
                            // passed the weather and date filters above.
                            if (CF.IsClaimPersonalLiability(claim))
                            {
                                liabilityClaim = "Yes";
                            }
                        }
                    }
                }
            }
            return claimCount.ToString();
        }
        /// <summary>
        /// The input is read as miles and converted to feet. For example, 0.15 gives 792 feet,
        /// which is under 1000, so "Yes". Blank, non-numeric input and any exception all return
        /// "No".
        /// </summary>
        private string GetWithin1000Feet(string Submitted)
        {
            try
            {
                if(!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
                {
                    var value = Convert.ToDouble(Submitted);
                    var feet = value * 5280;
                    if (feet < 1000)
                    {
                        return "Yes";
                    }
                    return "No";
                }
            }
            catch { }
            return "No";
        }
        /// <summary>
        /// Works like GetWithin1000Feet with a 1500-foot limit. For example, 0.25 miles gives 1320
        /// feet, which returns "Yes" here but "No" against 1000.
        /// </summary>
        private string GetWithin1500Feet(string Submitted)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
                {
                    var value = Convert.ToDouble(Submitted);
                    var feet = value * 5280;
                    if (feet < 1500)
                    {
                        return "Yes";
                    }
                    return "No";
                }
            }
            catch { }
            return "No";
        }
        /// <summary>
        /// Works like the other distance checks with a 2500-foot limit. For example, 0.45 miles
        /// gives 2376 feet and returns "Yes", while 0.5 miles gives 2640 feet and returns "No".
        /// </summary>
        private string GetWithin2500Feet(string Submitted)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
                {
                    var value = Convert.ToDouble(Submitted);
                    var feet = value * 5280;
                    if (feet < 2500)
                    {
                        return "Yes";
                    }
                    return "No";
                }
            }
            catch { }
            return "No";
        }

        /// <summary>
        /// "$2,000" is raised to the lowest tier of "$5,000". Amounts of $15,000 and above are
        /// capped at "$25,000" in SC and at "$15,000" elsewhere. Unlisted values return "$5,000".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "$2,000": 
                case "$5,000": return "$5,000";
                case "$10,000": return "$10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    if (ho.State == "SC") return "$25,000";
                    return "$15,000";
                default: return "$5,000";
            }
        }

        /// <summary>
        /// Only the four full descriptive labels are recognised, and each becomes its short form
        /// code. Any other text returns an empty string, and an empty code makes every FormType
        /// Contains check in this class false.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "HO-3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO-4";
                case "HO-6: Condo Owners Policy": return "HO-6";
                case "DP-3 Dwelling Fire/Renters": return "DP-3";
                default: return "";
            }
        }
    }
}
