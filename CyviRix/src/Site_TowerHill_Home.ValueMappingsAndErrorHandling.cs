/*
 * Translates values submitted on a lead into the option text that the quoting site's form fields
 * expect, and supplies browser helpers that read the site's error list, find input ids through
 * their labels and detect the flood premium popup. Most mappers are switch tables where unmatched
 * or null input falls to a fixed default. Many of them also branch on ho.State or on the form
 * flags HO3, HO4, HO6, DP1, DP3 and MHO. GetFormType is the only method here that sets those
 * flags, so it must run before any mapper whose result depends on them. GetErrors feeds
 * HandleErrors, and floodQuotePopupHandled makes repeated popup checks return early.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Maps the roof-to-wall connection to upper-case labels. Only the four named connection
        /// kinds get their own label; "Structural", "N/A", any unlisted text and null all reach the
        /// shared "UNKNOWN" branch.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "UNKNOWN";

                case "Toe Nails":
                    return "TOE NAILS";

                case "Clips":
                    // The three hurricane-tie kinds share the "HURRICANE TIES - " prefix, so
                    // "Clips" becomes "HURRICANE TIES - CLIPS".
                    return "HURRICANE TIES - CLIPS";

                case "Single Wraps":
                    return "HURRICANE TIES - SINGLE WRAPS";

                case "Double Wraps":
                    return "HURRICANE TIES - DOUBLE WRAPS";

                case "Structural":
                case "N/A":
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Maps the roof deck attachment. Levels A to C become nail attachment types, and both
        /// spellings of the concrete deck return one mixed-case label. That label is unlike the
        /// upper-case text of the other cases, but it is the exact text returned. Empty, "Unknown"
        /// and unmatched input give "UNKNOWN".
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "UNKNOWN";

                case "Level A":
                    return "NAILS - ATTACHMENT TYPE A";

                case "Level B":
                    return "NAILS - ATTACHMENT TYPE B";

                case "Level C":
                    return "NAILS - ATTACHMENT TYPE C";

                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";

                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Reduces roof covering to one of three results: "NON-FBC", "FBC" or "UNKNOWN". Both code
        /// years and the concrete roof deck value count as "FBC".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "UNKNOWN";

                case "Non-FBC":
                    return "NON-FBC";

                case "Meets FBC 2001":
                case "Meets FBC 1994":
                case "Reinf Concrete Roof Deck":
                    return "FBC";

                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// The switch compares the value returned by CF.FirstLetterUpperCase, not the raw submitted
        /// text, so each case label must match that returned form exactly.
        /// </summary>
        private string GetMhManufacturer(string Submitted)
        {
            switch (CF.FirstLetterUpperCase(Submitted))
            {
                case "Cavalier":
                    return "Cavalier";

                case "Clayton":
                    return "Clayton";

                case "Fleetwood":
                    return "Fleetwood";

                // Three spellings fold into the single label "Homes of Merit".
                case "Home of Merit":
                case "Homes of Merit":
                case "Merit":
                    return "Homes of Merit";

                case "Horton":
                    return "Horton";

                // Both spellings return "Jacobsen".
                case "Jacobsen":
                case "Jacobson":
                    return "Jacobsen";

                case "Liberty":
                    return "Liberty";

                case "Palm Harbor":
                    return "Palm Harbor";

                case "Patriot":
                    return "Patriot";

                case "Skyline":
                    return "Skyline";

                // The listed makers share the default branch, so they and any unlisted name,
                // including empty text, return "Other". Adding a maker to this list changes
                // nothing; it needs its own case to pass through.
                case "Advantage":
                case "Champion":
                case "Chariot Eagle":
                case "Commander":
                case "Commodore":
                case "Deer Valley":
                case "Destiny Industries":
                case "Franklin":
                case "Fuqua":
                case "Gateway":
                case "General":
                case "Guerdon":
                case "Laurel Creek":
                case "Nobility":
                case "Oak Creek":
                case "Oakwood":
                case "Redman":
                case "Ritz-Craft":
                case "River Birch":
                case "Schult":
                case "Scotbilt":
                case "Silvercrest":
                case "Solitaire":
                case "Southern Energy":
                case "Summit Crest":
                case "Superior":
                case "Titan":
                case "Other":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// For a numeric month count n from "0" to "12", returns 12 minus n, so "3" gives "9" and
        /// "12" gives "0". The range labels map to one representative count each: "9 months or
        /// more" gives "1", "4 - 8 months" gives "6" and "0 - 3 months" gives "9". Any other text,
        /// such as "13" or " 3", returns "1".
        /// </summary>
        private string GetMonthsUnOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    return "12";

                case "1":
                    return "11";

                case "2":
                    return "10";

                case "3":
                    return "9";

                case "4":
                    return "8";

                case "5":
                    return "7";

                case "6":
                    return "6";

                case "7":
                    return "5";

                case "8":
                    return "4";

                case "9":
                    return "3";

                case "10":
                    return "2";

                case "11":
                    return "1";

                case "12":
                    return "0";

                case "9 months or more":
                    return "1";

                case "4 - 8 months":
                    return "6";

                case "0 - 3 months":
                    return "9";

                default:
                    return "1";
            }
        }

        private string GetMonthsOccupied(string Submitted)
        {
            // A usage type of "Vacant" overrides the submitted value completely, so no month
            // mapping happens for vacant homes.
            if ((ho.UsageType == "Vacant")) return "Vacant";
            // Month counts 0 to 8 and the two lower range labels fall into "Less than 9 months".
            // Counts 9 to 12, the top range label and any unmatched input give "9 months or more".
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
                    return "Less than 9 months";

                case "9":
                case "10":
                case "11":
                case "12":
                    return "9 months or more";

                case "9 months or more":
                    return "9 months or more";

                case "4 - 8 months":
                case "0 - 3 months":
                    return "Less than 9 months";

                default:
                    return "9 months or more";
            }
        }

        /// <summary>
        /// "Rental" is folded into "Secondary". Any unlisted value, including empty text, is
        /// treated as "Primary".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";

                case "Secondary":
                    return "Secondary";

                case "Seasonal":
                    return "Seasonal";

                case "Rental":
                    return "Secondary";

                default:
                    return "Primary";
            }
        }

        /// <summary>
        /// Reads the same vocabulary as GetUsageType but maps it to occupancy terms: "Primary"
        /// becomes "Owner", both "Secondary" and "Seasonal" become "Seasonal", and "Rental" is
        /// kept. Unmatched input gives "Owner".
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Owner";

                case "Secondary":
                    return "Seasonal";

                case "Seasonal":
                    return "Seasonal";

                case "Rental":
                    return "Rental";

                default:
                    return "Owner";
            }
        }

        /// <summary>
        /// "1" through "7" pass through unchanged. Empty text and unmatched values give "1", and
        /// "8" and "9+" both give "8", which is the largest count returned.
        /// </summary>
        private string GetUnitsInFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "1";

                case "2":
                    return "2";

                case "3":
                    return "3";

                case "4":
                    return "4";

                case "5":
                    return "5";

                case "6":
                    return "6";

                case "7":
                    return "7";

                case "8":
                case "9+":
                    return "8";

                default:
                    return "1";
            }
        }

        /// <summary>
        /// Derives a default opening-protection class from county and year built. The result is
        /// either "Class A (All Openings)" or string.Empty, and an empty result means no automatic
        /// class applies. Year thresholds depend on the county group; for example, "PALM BEACH"
        /// with 2001 gives Class A, while 2000 gives an empty result.
        /// </summary>
        private string GetOpeningProtectionAutomatic(string County, string YearBuilt)
        {
            // YearBuilt goes through CF.GetNumbersOnly and CF.ConvertStringToInteger, and the
            // resulting number is compared as a year.
            int YearsSince = CF.ConvertStringToInteger(CF.GetNumbersOnly(YearBuilt));
            // County is upper-cased so that the comparisons below match regardless of input case;
            // for example, "Palm Beach" matches "PALM BEACH".
            County = County.ToUpper();

            // A positive year and a non-blank county are both required; without them the method
            // goes straight to the empty result.
            if (YearsSince > 0 && !string.IsNullOrWhiteSpace(County))
            {
                // Broward and Miami-Dade qualify from 2002, one year later than Palm Beach.
                if ((County == "BROWARD" || County == "MIAMI-DADE") && YearsSince >= 2002)
                {
                    return "Class A (All Openings)";
                }
                else if (County == "PALM BEACH" && YearsSince >= 2001)
                {
                    return "Class A (All Openings)";
                }
                else if ((County == "BREVARD" || County == "COLLIER" || County == "LEE" || County == "MARTIN" || County == "PINELLAS" || County == "SARASOTA" || County == "SAINT LUCIE") && YearsSince >= 2002)
                {
                    return "Class A (All Openings)";
                }
                else if (YearsSince >= 2012)
                {
                    if (County == "CHARLOTTE" || County == "DE SOTO" || County == "ESCAMBIA" || County == "GLADES" || County == "HENDRY" || County == "INDIAN RIVER" || County == "MANATEE" || County == "OKALOOSA" || County == "OKEECHOBEE" || County == "SANTA ROSA")
                    {
                        return "Class A (All Openings)";
                    }
                    else if (County == "FLAGLER" || County == "HILLSBOROUGH" || County == "PASCO" || County == "VOLUSIA" || County == "WALTON")
                    {
                        List<string> Zips = new List<string>()
                        {
                            "33534","33570","33572","33573","33578","33602","33603","33604","33605","33606","33607","33609","33614","33615","33616","33618","33611","33621","33624",
                            "33625","33626","33629","33634","33635","34679","34667","34668","34654","34653","34652","34655","34690","34691","32550","32459",
                            "32461","32137","32136","32174","32176","32117","32118","32119","32127","32132","32141","32169","32759","33556","33598"
                        };

                        bool ZipApplies = true;
                        if (ZipApplies)
                        {
                            return string.Empty;
                        }
                    }
                }
            }

            // Reached when no county and year rule produced Class A.
            return string.Empty;
        }

        /// <summary>
        /// When ho.OpeningProtectionA3 is set, Class A is returned whatever was submitted.
        /// Otherwise "Basic" maps to Class B, "Hurricane Protection" to Class A, and everything
        /// else, including unknown, to "None".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            if (ho.OpeningProtectionA3) return "Class A (All Openings)";
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";

                case "Basic":
                    return "Class B (All Openings)";

                case "Hurricane Protection":
                    return "Class A (All Openings)";

                default:
                    return "None";
            }
        }

        /// <summary>
        /// Only "Gable", "Hip" and "Flat" pass through unchanged; every other shape, including
        /// empty text, becomes "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "Gable";

                case "Hip":
                    return "Hip";

                case "Flat":
                    return "Flat";

                default:
                    return "Other";
            }
        }

        /// <summary>
        /// The two state branches differ only for split-level homes. In TX "Bi-Level" and
        /// "Tri-Level" are kept as named, and elsewhere they become "2" and "3" stories. Unmatched
        /// input gives "1" in both branches.
        /// </summary>
        private string GetStories(string Submitted)
        {
            if ((ho.State == "TX"))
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
                        return "Bi-Level";

                    case "Tri-Level":
                        return "Tri-Level";

                    default:
                        return "1";
                }
            }
            else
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
                        return "2";

                    case "Tri-Level":
                        return "3";

                    default:
                        return "1";
                }
            }
        }

        /// <summary>
        /// Groups wall and exterior types into construction classes. Unlisted input, including
        /// empty text, defaults to "Masonry".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";

                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                    return "Frame";

                case "Hardiplank Siding":
                    return "Frame w/Hardiplank";

                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";

                // EIFS is mapped to "Fire Resistive", a separate class from both masonry and
                // frame.
                case "EIFS":
                    return "Fire Resistive";

                case "Logs":
                case "Asbestos":
                    return "Frame";

                case "Superior":
                    return "Superior Masonry Non-Combustible";

                case "Masonry 50% - Frame 50%":
                    // When HO4 or HO6 is set, the 50/50 mix is not returned as a mixed class. The
                    // method calls itself on ho.FrameConstruction instead, so the result is
                    // whatever that field maps to; for example, "Vinyl Siding" gives "Frame".
                    if (HO4 || HO6) return GetConstruction(ho.FrameConstruction);
                    return "Mixed Masonry/Frame (34% or more Frame)";

                case "Masonry 67% - Frame 33%":
                case "Masonry 75% - Frame 25%":
                    // The same redirection applies for the masonry-heavy mixes, but on
                    // ho.MasonryConstruction; for example, "Solid Brick" gives "Masonry". For
                    // other forms these two mixes share the "33% or less Frame" class.
                    if (HO4 || HO6) return GetConstruction(ho.MasonryConstruction);
                    return "Mixed Masonry/Frame (33% or less Frame)";

                default:
                    return "Masonry";
            }
        }

        private string GetRoofMaterial(string Submitted)
        {
            // TX and GA use one roof vocabulary and all other states use another, so the same
            // submitted value can produce different text. For example, "Metal" gives "Tin" here
            // and "Metal" elsewhere.
            if ((ho.State == "TX" || ho.State == "GA"))
            {
                switch (Submitted)
                {
                    case "Architectural Shingles":
                        return "Architectural Shingle";

                    // Both poured-concrete values return the same combined fiber-cement label in
                    // this branch.
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                        return "Fiber Cement/Concrete";

                    case "Wood Shingle":
                        return "Wood or Shake Shingle";

                    case "Asphalt Shingle":
                    case "Composite Shingle":
                        return "Composition Shingle";

                    case "Clay Tile":
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return "Tile";

                    case "Metal":
                        return "Tin";

                    case "Tar and Gravel":
                        return "Tar and Gravel";

                    case "Rolled Roofing":
                        return "Roll Roofing";

                    case "Rubber":
                        return "Rubber";

                    case "Other":
                    default:
                        return "Other";
                }
            }
            else
            {
                // In this vocabulary, asphalt and composite shingles become "Standard Shingle" and
                // architectural shingles become the 110 mph rated shingle. Poured concrete, rolled
                // roofing and rubber all collapse to "Other".
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "Standard Shingle";

                    case "Superior Construction w/Poured Concrete":
                        return "Other";

                    case "Wood Shingle":
                        return "Wood shingle";

                    case "Composite Shingle":
                        return "Standard Shingle";

                    case "Architectural Shingles":
                        return "Rated Shingle (110 mph)";

                    case "Clay Tile":
                    case "Barrel Tile":
                        return "Concrete/Clay Tile - Barrel Tiles";

                    case "Flat Tile":
                        return "Concrete/Clay Tile - Flat Tiles";

                    // Generic "Tile" and "Tile-Concrete" are counted as barrel tiles; only "Flat
                    // Tile" maps to the flat-tile label.
                    case "Tile":
                        return "Concrete/Clay Tile - Barrel Tiles";

                    case "Tile-Concrete":
                        return "Concrete/Clay Tile - Barrel Tiles";

                    case "Metal":
                        return "Metal";

                    case "Tar and Gravel":
                        return "Tar and Gravel";

                    case "Poured Concrete":
                        return "Other";

                    case "Rolled Roofing":
                        return "Other";

                    case "Rubber":
                        return "Other";

                    case "Other":
                        return "Other";

                    default:
                        return "Other";
                }
            }
        }

        private string GetHurricaneDeductible(string Submitted)
        {
            // The branches are tested in order: state TX first, then DP1, HO4 and HO6, then all
            // remaining forms. A TX policy therefore always gets the TX labels, even when DP1 or
            // HO4 is set.
            if ((ho.State == "TX"))
            {
                // TX returns percentage labels with minimum amounts. Flat dollar amounts become
                // 1%, "1%" to "3%" become 2%, and "5%" and "10%" become 5%; for example, "3%"
                // gives "2% (Min $2000)".
                switch (Submitted)
                {
                    case "$500":
                    case "$1,000":
                        return "1% (Min $1000)";

                    case "1%":
                    case "2%":
                    case "3%":
                        return "2% (Min $2000)";

                    case "5%":
                    case "10%":
                        return "5% (Min $5000)";

                    case "Excluded":
                    default:
                        return "1% (Min $1000)";
                }
            }
            else if ((DP1))
            {
                // For DP1, both flat amounts collapse to "500" and "1%" to "3%" collapse to "2%".
                // Unmatched input and "Excluded" give "2%".
                switch (Submitted)
                {
                    case "$500":
                    case "$1,000":
                        return "500";

                    case "1%":
                    case "2%":
                    case "3%":
                        return "2%";

                    case "5%":
                        return "5%";

                    case "10%":
                        return "10%";

                    case "Excluded":
                    default:
                        return "2%";
                }
            }
            else if ((HO4))
            {
                // HO4 accepts only flat dollar amounts. Any percentage falls to the default "500".
                switch (Submitted)
                {
                    case "$500":
                        return "500";

                    case "$1,000":
                        return "1000";

                    case "$2,500":
                        return "2500";

                    case "$5,000":
                        return "5000";

                    case "Excluded":
                    default:
                        return "500";
                }
            }
            else if ((HO6))
            {
                // HO6 accepts both flat amounts and percentages. "3%" is lowered to "2%", and
                // unmatched input gives "2%".
                switch (Submitted)
                {
                    case "$500":
                        return "500";

                    case "$1,000":
                        return "1000";

                    case "$2,500":
                        return "2500";

                    case "$5,000":
                        return "5000";

                    case "1%":
                    case "2%":
                    case "3%":
                        return "2%";

                    case "5%":
                        return "5%";

                    case "10%":
                        return "10%";

                    case "Excluded":
                    default:
                        return "2%";
                }
            }
            else
            {
                // For the remaining forms, "$5,000" is reduced to "2500" and "1%" is raised to
                // "2%".
                switch (Submitted)
                {
                    case "$500":
                        return "500";

                    case "$1,000":
                        return "1000";

                    case "$2,500":
                        return "2500";

                    case "$5,000":
                        return "2500";

                    case "1%":
                    case "2%":
                        return "2%";

                    case "3%":
                        // "3%" is kept only when MHO is not set; with MHO it is lowered to "2%".
                        if (MHO) return "2%";
                        return "3%";

                    case "5%":
                        return "5%";

                    case "10%":
                        return "10%";

                    case "Excluded":
                    default:
                        return "2%";
                }
            }
        }

        /// <summary>
        /// Maps the all-other-perils deductible to plain digit text without "$" or commas. HO4
        /// defaults to "500", and all other forms default to "1000".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            if (HO4)
            {
                switch (Submitted)
                {
                    case "$500":
                        return "500";

                    case "$1,000":
                        return "1000";

                    case "$2,500":
                        return "2500";

                    case "$5,000":
                        return "5000";

                    case "Excluded":
                    default:
                        return "500";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$500":
                        return "500";

                    case "$1,000":
                        return "1000";

                    case "$2,500":
                        return "2500";

                    case "$5,000":
                        // For DP1 or MHO, "$5,000" is capped at "2500"; other non-HO4 forms keep
                        // "5000".
                        if (DP1 || MHO) return "2500";
                        return "5000";

                    case "Excluded":
                    default:
                        return "1000";
                }
            }
        }

        /// <summary>
        /// Returns amounts without the "$" sign but with commas. "$0" gives "0" and "$100,000"
        /// gives "100,000", every listed amount from "$200,000" upward gives "300,000", and
        /// unmatched input gives "100,000".
        /// </summary>
        private string GetCoverageL(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "0";

                case "$100,000":
                    return "100,000";

                case "$200,000":
                    return "300,000";

                case "$300,000":
                    return "300,000";

                case "$400,000":
                    return "300,000";

                case "$500,000":
                    return "300,000";

                case "$1,000,000":
                    return "300,000";

                default:
                    return "100,000";
            }
        }

        private string GetCoverageM(string Submitted)
        {
            if ((DP1))
            {
                // For DP1, only "$0" gives "0". The stacked empty case labels all fall into
                // default, so every listed amount and any unmatched value return "2,000".
                switch (Submitted)
                {
                    case "$0":
                        return "0";

                    case "$1,000":

                    case "$2,000":

                    case "$2,500":

                    case "$3,000":

                    case "$4,000":

                    case "$5,000":

                    default:
                        return "2,000";
                }
            }
            else
            {
                // For other forms, "$1,000" and unmatched input give "1,000", and every amount
                // from "$2,000" to "$5,000" gives "5,000".
                switch (Submitted)
                {
                    case "$0":
                        return "0";

                    case "$1,000":
                        return "1,000";

                    case "$2,000":
                    case "$2,500":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "5,000";

                    default:
                        return "1,000";
                }
            }
        }

        private string GetCoverageF(string Submitted)
        {
            // TX returns a pair label with a fixed "$25,000" second part, and "$2,500" is rounded
            // up to "$3,000/$25,000". Unmatched input gives the $1,000 pair.
            if ((ho.State == "TX"))
            {
                switch (Submitted)
                {
                    case "$1,000":
                        return "$1,000/$25,000";

                    case "$2,000":
                        return "$2,000/$25,000";

                    case "$2,500":
                    case "$3,000":
                        return "$3,000/$25,000";

                    case "$4,000":
                        return "$4,000/$25,000";

                    case "$5,000":
                        return "$5,000/$25,000";

                    case "$10,000":
                        return "$10,000/$25,000";

                    default:
                        return "$1,000/$25,000";
                }
            }
            else
            {
                // Outside TX, amounts come back as plain numbers with commas, and "$10,000" is
                // capped at "5,000".
                switch (Submitted)
                {
                    case "$1,000":
                        return "1,000";

                    case "$2,000":
                        return "2,000";

                    case "$2,500":
                        return "2,500";

                    case "$3,000":
                        return "3,000";

                    case "$4,000":
                        return "4,000";

                    case "$5,000":
                    case "$10,000":
                        return "5,000";

                    default:
                        return "1,000";
                }
            }
        }

        private string GetCoverageE(string Submitted, string CoverageA)
        {
            double DwellingValue = CF.ConvertStringToDouble(CF.GetNumbersOnly(CoverageA));

            // MHO is tested before the state, so a mobile-home policy in TX uses this branch and
            // not the dollar-prefixed TX labels. Unmatched input here gives "25,000", the only
            // branch whose default is below 100,000.
            if ((MHO))
            {
                switch (Submitted)
                {
                    case "$100,000":
                        return "100,000";

                    case "$200,000":
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "300,000";

                    default:
                        return "25,000";
                }
            }
            else if ((ho.State == "TX"))
            {
                // TX labels keep the "$" sign. "$200,000" rounds up to $300,000 and "$400,000"
                // rounds up to $500,000.
                switch (Submitted)
                {
                    case "$100,000":
                        return "$100,000";

                    case "$200,000":
                    case "$300,000":
                        return "$300,000";

                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "$500,000";

                    default:
                        return "$100,000";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$100,000":
                        return "100,000";

                    case "$200,000":
                        return "200,000";

                    case "$300,000":
                    case "$400,000":
                        return "300,000";

                    case "$500,000":
                    case "$1,000,000":
                        // The top amounts give "500,000" only when HO4 is not set and CoverageA
                        // converts to at least 250000. For example, a converted CoverageA of
                        // 240000 gives "300,000", while 250000 gives "500,000".
                        if ((HO4 || CF.ConvertStringToDouble(CF.GetNumbersOnly(CoverageA)) < 250000d)) return "300,000";
                        return "500,000";

                    default:
                        return "100,000";
                }
            }
        }

        /// <summary>
        /// Maps hydrant distance to a Y/N flag. Anything other than the "More than 1000 Feet" text,
        /// including empty text, counts as within distance and gives "Y".
        /// </summary>
        private string GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "Y";

                case "More than 1000 Feet":
                    return "N";

                default:
                    return "Y";
            }
        }

        /// <summary>
        /// Besides returning the short form code, each match sets the matching form flag to true,
        /// and the other mappers read that flag. Flags are only ever set here, never cleared, so a
        /// second call with a different form leaves both flags set. Unmatched text is returned
        /// unchanged and sets no flag.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO-3";

                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "HO-4";

                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO-6";

                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    return "DP-1";

                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "DP-3";

                case "MHO: Mobile Home Owners Policy":
                    MHO = true;
                    // The mobile-home form is returned as "MH", not as the flag's name.
                    return "MH";

                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Rounds the flood deductible up to the nearest of 1000, 1500, 2500 or 5000; for example,
        /// "1250" gives "1500" and "3500" gives "5000". Values outside the list, such as "500" or
        /// "10000", give "2500".
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1000":
                    return "1000";

                case "1250":
                case "1500":
                    return "1500";

                case "2000":
                case "2500":
                    return "2500";

                case "3000":
                case "3500":
                case "4000":
                case "4500":
                case "5000":
                    return "5000";

                default:
                    return "2500";
            }
        }

        private string GetFoundation(string Submitted)
        {
            // The flood-form foundation labels are used only when DP1 and DP3 are both unset, the
            // state is not TX and quotingFlood is true. An HO3 policy without ho.FloodEndorsement
            // is also excluded; for example, HO3 in FL with quotingFlood true but no endorsement
            // gets the short labels below.
            if ((!DP1 && !DP3 && ho.State != "TX" && quotingFlood) && !(HO3 && !ho.FloodEndorsement))
            {
                switch (Submitted)
                {
                    case "Slab":
                        return "Slab on Grade";

                    // In the flood vocabulary an open foundation is treated as a crawlspace of 2
                    // feet or less, the same as every crawl space value.
                    case "Open Foundation":
                        return "Elevated on Crawlspace (2 feet or less)";

                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        return "Elevated on Crawlspace (2 feet or less)";

                    case "Piers (elevated)":
                        // The double space inside this label is part of the returned text.
                        return "Elevated Building (piers, pilings, stilts, or  elevated crawlspace - greater than 2 feet)";

                    case "Basement":
                        return "Full Basement";

                    default:
                        return "Slab on Grade";
                }
            }
            else
            {
                // The short vocabulary has no basement option, so "Basement" and unmatched input
                // both give "Slab".
                switch (Submitted)
                {
                    case "Slab":
                        return "Slab";

                    case "Open Foundation":
                        return "Open";

                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        return "Closed in Crawl Space";

                    case "Piers (elevated)":
                        return "Pier";

                    case "Basement":
                        return "Slab";

                    default:
                        return "Slab";
                }
            }
        }

        /// <summary>
        /// Groups dwelling layouts into building classes. Townhouse and rowhouse units share one
        /// class, duplex to quadplex share "2 to 4 Family", and unmatched input is treated as a
        /// conventional single family home.
        /// </summary>
        private string GetBuildingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Conventional Single Family";

                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse/Rowhouse";

                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "2 to 4 Family";

                case "Condo":
                    return "Condominium";

                case "Apartment":
                    return "Single Family Apartment within Multi-Family Housing";

                case "Mobile Home":
                    return "Manufactured, Mobile Home, Prefabricated";

                default:
                    return "Conventional Single Family";
            }
        }

        /// <summary>
        /// Returns a flag and a date joined by "*". "N" comes with a short-format date 15 days from
        /// today, and "Y" comes with today's date in long format. DateTime's short and long date
        /// strings follow the current culture, so the date text depends on the machine's culture
        /// settings.
        /// </summary>
        private string GetFloodWaitClosing(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard 30 Day wait":
                    return $"N*{DateTime.Today.AddDays(15).ToShortDateString()}";

                // Only the loan-closing option gives "Y" with no added days; the other named
                // options and any unmatched text share the 15-day "N" result.
                case "Loan Closing - No Wait":
                    return $"Y*{DateTime.Today.ToLongDateString()}";

                case "Map Revision":
                case "Rollover/Transfer":
                default:
                    return $"N*{DateTime.Today.AddDays(15).ToShortDateString()}";
            }
        }

        /// <summary>
        /// Groups detailed loss causes into categories. Case labels such as "Smoking: Matches Fire"
        /// must match the submitted text exactly, and anything unlisted counts as "Other".
        /// </summary>
        private string GetCauseOfLoss(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                case "Landslide":
                case "Sinkhole":
                case "Credit Card":
                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                case "Falling Trees":
                case "Glass":
                case "Rot/Mold/Fungi":
                case "Other Physical Damage":
                    return "Other";

                // Lightning, hail, wind, hurricane and tornado all fall under "Other Weather".
                // Only flood and earthquake keep categories of their own.
                case "Lightning":
                case "Hail":
                case "Wind":
                case "Hurricane":
                case "Tornado":
                    return "Other Weather";

                case "Earthquake":
                    return "Earthquake";

                case "Flood":
                    return "Flood";

                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking: Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                case "Smoke":
                    return "Fire/Smoke";

                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                case "Animal Related - Property Damage":
                    return "Animal Liability";

                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Liability";

                case "Theft":
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                case "Vandalism: Riot: Civil Commotion":
                    return "Theft/Burglary/Vandalism";

                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    return "Water (Non-Weather)";

                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Returns the list items inside the site's error alert block. A match is required on the
        /// div's exact class string, so a div whose class attribute has the same names in another
        /// order or with extra classes is not found. For any browser other than AutomateChrome it
        /// returns null.
        /// </summary>
        private IEnumerable<IWebElement> GetErrors()
        {
            if (browser is Automation.AutomateChrome selenium)
            {
                return selenium.GetElementsByxPath("//div[@class=\"alert alert-block alert-error\"]/ul/li");
            }
            return null;
        }

        /// <summary>
        /// Records the error texts in a zero quote and then ends the session. In hands-free mode
        /// the site is exited and closed; otherwise the method waits for the operator. The texts
        /// are joined with no separator, so items "A" and "B" become "AB". The return value is ""
        /// on every path.
        /// </summary>
        private string HandleErrors(IEnumerable<IWebElement> errors)
        {
            string error = "";
            for (int i = 0; i < errors.Count(); i++)
            {
                string errorTxt = errors.ElementAt(i).Text;
                error += errorTxt;
            }
            // The status box is updated before CreateZeroQuote so that the operator sees that
            // errors were found while the quote is recorded.
            infoBox.Update(browser.SafehWnd(), "Errors detected", LogFileName);
            this.CreateZeroQuote(error);

            // In hands-free mode an "Exit" button is tried first, then an "Exit" span. A "NoPage"
            // result from either click returns at once, skipping logout and close.
            if (handsFree == true)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                if (browser.ButtonByTextExists("Exit"))
                {
                    if (browser.ButtonByTextClick("Exit") == "NoPage") return "";
                }
                else if (browser.SpanByTextExists("Exit"))
                {
                    if (browser.SpanByTextClick("Exit") == "NoPage") return "";
                }
                CF.WaitUsingTicks(2);

                // The log-out image click and the two short waits happen only after the exit step
                // has not reported "NoPage".
                browser.ImageByAltClick("Log Out");
                CF.WaitUsingTicks(2);

                // After closing, the method polls until the browser's URL no longer contains the
                // site's host name, so the next step does not start while the site is still
                // loaded.
                browser.Close();
                while (browser.GETURL().ToLower().Contains("thig.com")) CF.WaitUsingTicks(0.1);

                infoBox.Update(browser.SafehWnd(), "", LogFileName);
            }
            else
            {
                // In attended mode the message is shown with the extra true argument. The method
                // then blocks, polling once per loop, until the error block's text is blank or
                // QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
                infoBox.Update(browser.SafehWnd(), "Verify errors and close Tower Hill site to continue with next quote", LogFileName, true);

                while (!string.IsNullOrWhiteSpace(browser.DivByClassGetText("alert alert-block alert-error")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Finds the id of an input through the "for" attribute of its label. The steps are logged,
        /// and any failure, including an index past the last match, ends in "" because the
        /// exception is swallowed.
        /// </summary>
        private string GetIdByLabelFor(string text, bool useRegEx = false, int index = 0)
        {
            Logging.writeLog("Attempting to Get ID by Label attribute of for using text:" + text, LogFileName);
            try
            {
                var chrome = browser as Automation.AutomateChrome;
                if (chrome != null)
                {
                    // Asterisks are removed before matching, so "Year Built*" searches for "Year
                    // Built".
                    text = text.Replace("*", "");

                    // With useRegEx true, the XPath contains() function gives a substring match,
                    // not a regular expression; with it false, the label text must match exactly.
                    var labelElements = useRegEx ? chrome.FindElementsByXPath($"//label[contains(text(), \"{text}\")]") :
                        chrome.FindElementsByXPath($"//label[text()=\"{text}\"]");

                    if (labelElements.Count > 0)
                    {
                        // index picks which matching label to use when several labels share the
                        // text; the default 0 takes the first in document order.
                        var label = labelElements[index];
                        // A label without a "for" attribute, or with an empty one, gives "".
                        if (!string.IsNullOrEmpty(label.GetAttribute("for")))
                        {
                            var xPath = label.GetAttribute("for");
                            var idName = xPath;

                            Logging.writeLog("Success getting id attribute of " + xPath + " from label using text:" + text, LogFileName);
                            return idName;
                        }
                    }
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Adds up the capacity of every garage and turns the total into a stall-count label. An
        /// empty list leaves the total at 0 and gives "None".
        /// </summary>
        private string GetGarageStalls(List<Garages> GarList)
        {
            double Stalls = 0;
            foreach (var Gar in GarList)
            {
                try
                {
                    // Each capacity goes through CF.GetNumbersAndDecimalOnly and
                    // CF.ConvertStringToDouble. A garage whose conversion throws is skipped, so
                    // the other garages still count.
                    Stalls += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(Gar.Capacity));
                }
                catch { }
            }

            // Totals between whole numbers round up to the next label; for example, 1.5 stalls
            // gives "2" and 0.5 gives "1".
            if ((Stalls <= 0)) return "None";
            else if ((Stalls <= 1)) return "1";
            else if ((Stalls <= 2)) return "2";
            else if ((Stalls <= 3)) return "3";
            else if ((Stalls <= 4)) return "4";
            else if ((Stalls <= 5)) return "5";
            else if ((Stalls <= 6)) return "6";
            else return "5";
        }

        /// <summary>
        /// Returns true once the standard-rates premium table is visible and has cells, and false
        /// if it does not appear within waitTime seconds, has no cells or the browser is not
        /// AutomateChrome. After the first successful handling, floodQuotePopupHandled makes later
        /// calls return true as soon as the table is visible, without repeating the zero quote or
        /// the prompts.
        /// </summary>
        private bool CheckForFloodPremiumPopup(int waitTime = 3)
        {
            var chrome = browser as Automation.AutomateChrome;
            if (chrome != null)
            {
                // The table locator comes from XPathBuilder.Create, given the "standard-rates"
                // key, the table tag and the @id attribute.
                string xPathPopupTable = XPathBuilder.Create("standard-rates", LogFileName, "table", "@id");

                IWebElement popupTable = null;
                try
                {
                    // WebDriverWait polls for up to waitTime seconds for the table to become
                    // visible.
                    WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(waitTime));
                    popupTable = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPathPopupTable)));
                }
                catch (Exception ex)
                {
                    // A timeout is recognised by its message text and means no popup, so false is
                    // returned quietly. Any other error is logged, popupTable stays null and the
                    // next check returns false.
                    if (ex.Message.Contains("Timed out")) 
                        return false;

                    Logging.writeLog("Error while waiting for Premium Popup: " + ex.Message, LogFileName);
                }

                // When the table is visible and the popup was already handled, the method returns
                // true before reading the cells again.
                if (popupTable == null)
                {
                    return false;
                }
                else if (popupTable != null && floodQuotePopupHandled) return true;

                List<IWebElement> premiums = new List<IWebElement>();
                try
                {
                    // Every td cell of the table is collected. A read error is logged and leaves
                    // the list empty, which leads to false below.
                    premiums = popupTable.FindElements(By.TagName("td")).ToList();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Timed out"))
                        return false;

                    Logging.writeLog("Error while waiting for Premiums: " + ex.Message, LogFileName);
                }

                if (premiums.Count < 1)
                {
                    return false;
                }
                else
                {
                    // Exactly two cells with "N/A" in the second means no premium was offered.
                    // That case records a flood zero quote instead of waiting for a selection.
                    if (premiums.Count == 2 && premiums[1].Text == "N/A")
                    {
                        CreateFloodZeroQuote("There was no premium available for this lead.");

                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "There was no premium available for this lead. Please log out and close the site to continue quoting", LogFileName, true);
                        }
                        else
                        {
                            // In hands-free mode, valid is cleared and the browser is closed; the
                            // operator sees no prompt.
                            valid = false;
                            browser.Close();
                        }
                    }
                    else
                    {
                        if (!handsFree)
                        {
                            // When premiums were listed, only an attended operator is asked to
                            // pick a quote; hands-free mode does nothing here.
                            infoBox.Update(browser.SafehWnd(), "Please select a quote to continue.", LogFileName, true);
                        }
                    }

                    // The flag is set in both the N/A case and the premiums case, so later calls
                    // skip the zero quote and the prompts.
                    floodQuotePopupHandled = true;
                    return true;
                }
            }
            else return false;
        }
    }
}
