/*
 * Converts values submitted on an intake form into the exact option texts used for this site's
 * fields, and rewrites one known site error into a message for the user. Each method takes one or
 * two submitted strings and returns a target string through a switch or a short chain of
 * comparisons. Several results depend on class-level flags (DP3, HO3, HO6, testingEnv), and some
 * read shared state (effectiveDate, ho). None of the methods write state, so they can be called in
 * any order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Authentication;
using System.Runtime.InteropServices;
using OpenQA.Selenium;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home : WebSitePropertyCarrier, IDisposable
    {
        #region Content

        /// <summary>
        /// Picks the prior policy expiration date: a non-blank submitted date is returned
        /// unchanged; a blank one becomes an empty string when the prior carrier is "Lapse in
        /// Coverage", and the class's effectiveDate otherwise.
        /// </summary>
        string GetPriorExpDate(string Submitted, string prevCarrier)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                // The empty result for a lapse means no expiration date is supplied; any other
                // blank date falls back to effectiveDate.
                if (prevCarrier == "Lapse in Coverage") return "";
                else return effectiveDate;
            }
            else return Submitted;
        }

        /// <summary>
        /// Answers "Yes" only for the seven listed in-ground or detached pool values; "None", null
        /// and any unlisted text give "No".
        /// </summary>
        string GetPoolOnPremises(string Submitted)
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
                case "Above Ground - Detached":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Maps the submitted pool choice to a size bucket; "None" yields an empty string, while
        /// null and unlisted values fall through to the Medium text.
        /// </summary>
        string GetPoolSize(string Submitted, bool useAltMedSize)
        {
            switch (Submitted)
            {
                case "None":
                    return "";
                case "Inground - small < 300 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                    return "Small (1-170 sqft)";
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Above Ground - Detached":
                    // The two Medium strings differ only in the spaces around the en dash, and
                    // useAltMedSize chooses between them, so both spellings must keep their exact
                    // characters.
                    if (useAltMedSize) return "Medium (171–670 sqft)";
                    return "Medium (171 – 670 sqft)";
                case "Inground - large > 600 sq. ft.":
                case "Inground - large > 600 sq. ft. - Detached":
                    return "Large (>670 sqft)";
                default:
                    return "Medium (171 – 670 sqft)";
            }
        }

        /// <summary>
        /// Only Apartment or Condo structures with more than one story report units above or below;
        /// for example Condo with "3" stories gives "Yes", and Condo with "1" gives "No".
        /// </summary>
        string GetUnitsAboveOrBelow(string structureType, string stories)
        {
            if (structureType != "Apartment" && structureType != "Condo") return "No";
            else if (CF.ConvertStringToInteger(stories) <= 1) return "No";
            else return "Yes";
        }

        /// <summary>
        /// Estimates how many floors lie above the unit by subtracting its floor from the story
        /// count, capped into the buckets "0", "1", "2" and "3+".
        /// </summary>
        string GetNumberOfUnitsAboveOrBelow(string stories, string floor)
        {
            // Split-level values are not numbers, so they are answered as "0" before any integer
            // conversion.
            if (stories == "Bi-Level" || stories == "Tri-Level") return "0";
            int s = CF.ConvertStringToInteger(stories);
            if (s <= 1) return "0";
            int f = CF.ConvertStringToInteger(floor);
            // Worked example: stories "5" and floor "2" give 3, which returns "3+"; floor "5"
            // gives 0 and floor "6" gives -1, and both return "0".
            int result = s - f;
            if (result <= 0) return "0";
            else if (result == 1) return "1";
            else if (result == 2) return "2";
            else return "3+";
        }

        /// <summary>
        /// Passes the five listed plumbing materials through unchanged; null or any other value
        /// becomes "PVC".
        /// </summary>
        string GetPlumbingType(string submitted)
        {
            switch (submitted)
            {
                case "Copper":
                    return "Copper";
                case "Galvanized":
                    return "Galvanized";
                case "PEX":
                    return "PEX";
                case "Polybutylene":
                    return "Polybutylene";
                case "PVC":
                    return "PVC";
                default:
                    return "PVC";
            }
        }

        /// <summary>
        /// The DP3 flag selects between two vocabularies: under DP3 only "Rental" becomes "Tenant
        /// Occupied" and everything else is "Owner Occupied", while otherwise each listed value
        /// gets its own text.
        /// </summary>
        string GetOccupancyType(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Seasonal":
                    case "Secondary":
                        return "Owner Occupied";
                    case "Rental":
                        return "Tenant Occupied";
                    case "Vacant":
                    // "Vacant" shares the default branch here, so under DP3 a vacant dwelling is
                    // reported as owner occupied.
                    default:
                        return "Owner Occupied";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                        return "Primary Owner";
                    case "Seasonal":
                        return "Seasonal";
                    case "Secondary":
                        return "Secondary";
                    case "Rental":
                        return "Primary Tenant";
                    case "Vacant":
                        return "Unoccupied / Vacant";
                    default:
                        return "Primary Owner";
                }
            }
        }

        /// <summary>
        /// Reduces the alarm choice to None, Local or Central; smoke alarms alone count as "None",
        /// as do null and unlisted values.
        /// </summary>
        string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                // A plain smoke alarm is grouped with no alarm, so it does not produce the "Local"
                // answer.
                case "Smoke Alarm":
                    return "None";
                case "Local Fire Alarm":
                    return "Local";
                case "Rep to Central Station":
                    return "Central";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Passes None, Partial and Full through; anything else, including null, becomes "None".
        /// </summary>
        string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Partial":
                    return "Partial";
                case "Full":
                    return "Full";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Same three-way reduction as the fire alarm mapping, keyed on the burglar alarm labels.
        /// </summary>
        string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Local Burglar Alarm":
                    return "Local";
                case "Rep to Central Station":
                    return "Central";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Translates the submitted structure type into a dwelling-type label; townhouse and
        /// rowhouse choices collapse to the attached end-unit or interior-unit texts.
        /// </summary>
        string GetDwellingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Single Family Detached";
                case "Townhouse (End Unit)":
                    return "Single Family Attached End Unit";
                case "Townhouse (Center Unit)":
                    return "Single Family Attached Interior Unit";
                // The rowhouse labels have no space before the parenthesis, and matching uses
                // these exact strings, so "Rowhouse (End Unit)" with a space would fall to the
                // default.
                case "Rowhouse(End Unit)":
                    return "Single Family Attached End Unit";
                case "Rowhouse(Center Unit)":
                    return "Single Family Attached Interior Unit";
                case "Duplex":
                    return "Two Family (Duplex)";
                case "Triplex":
                    return "Three Family (Tri-plex)";
                case "Quadplex":
                    return "Four Family (Four-plex)";
                case "Condo":
                case "Apartment":
                    // Condo and Apartment depend on the HO3 flag: with HO3 set they are sent as an
                    // attached interior unit, otherwise as "Condominium".
                    if (HO3) return "Single Family Attached Interior Unit";
                    return "Condominium";
                case "Mobile Home":
                default:
                    return "Single Family Detached";
            }
        }

        /// <summary>
        /// Buckets the submitted unit count; for example "3" gives "3", "7" gives "5+", and any
        /// number of 1 or less gives "1".
        /// </summary>
        string GetNumberOfUnits(string Submitted)
        {
            var no = CF.ConvertStringToInteger(Submitted);
            if (no <= 1) return "1";
            else if (no == 2) return "2";
            else if (no == 3) return "3";
            else if (no == 4) return "4";
            else return "5+";
        }

        /// <summary>
        /// Maps exterior wall construction to a wall-finish label; several materials share a label,
        /// and unlisted values and null default to hard-coat stucco.
        /// </summary>
        string GetWallFinish(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "Concrete Block - Decorative";
                case "Concrete Block - Stucco":
                    return "Stucco - Traditional Hard Coat";
                case "Solid Brick":
                    return "Brick - Solid";
                case "Solid Stone":
                    return "Solid Stone";
                case "Superior":
                    return "None - Included in Ext. Wall Construction";
                case "Frame":
                    return "Siding - Plywood (Vertical Groove)";
                case "Frame - Stucco":
                    return "Stucco - Traditional Hard Coat";
                case "Aluminum Siding":
                    return "Siding - Alum. or Metal";
                case "Vinyl Siding":
                    return "Siding - Vinyl";
                case "Wood Siding":
                    return "Siding - Plywood (Vertical Groove)";
                case "Hardiplank Siding":
                    return "Siding - Cement Fiber (Clapboard)";
                case "Masonry Veneer":
                case "Brick Veneer":
                    return "Brick Veneer";
                case "Stone Veneer":
                    return "Stone Veneer (Natural)";
                case "Logs":
                    return "Siding - Log";
                case "Asbestos":
                    return "Siding - Hardboard/Masonite";
                // An even masonry and frame split is resolved by mapping ho.FrameConstruction
                // through this same method, so the frame material decides the finish.
                case "Masonry 50% - Frame 50%":
                    return GetWallFinish(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                // Masonry-heavy splits map ho.MasonryConstruction instead, so the masonry material
                // decides the finish.
                case "Masonry 67% - Frame 33%":
                    return GetWallFinish(ho.MasonryConstruction);
                default:
                    return "Stucco - Traditional Hard Coat";
            }
        }

        /// <summary>
        /// Pattern-matching switch; all three crawl space percentages collapse to "Crawlspace", and
        /// any unlisted value or null falls to "Concrete Slab".
        /// </summary>
        string GetFoundationType(string Submitted) => Submitted switch
        {
            "Slab" => "Concrete Slab",
            "Open Foundation" => "Pier & Grade Beam",
            "Crawl Space (25%)" or "Crawl Space (50%)" or "Crawl Space (100%)" => "Crawlspace",
            "Piers (elevated)" => "Elevated Post/Pier & Beam (Stilts)",
            "Basement" => "Basement",
            _ => "Concrete Slab" // (Default)
        };

        /// <summary>
        /// Uses ho.YearBuilt in place of the roof year when no roof year was submitted or when the
        /// roof renovation was only "Partial"; otherwise the submitted year is kept.
        /// </summary>
        string GetRoofYear(string roofYear, string roofRenoType)
        {
            if (string.IsNullOrWhiteSpace(roofYear) || roofRenoType == "Partial") return ho.YearBuilt;
            return roofYear;
        }

        /// <summary>
        /// Only a fully open crawl space counts as an open foundation; the 25% and 50% crawl spaces
        /// answer "No" like a slab or basement.
        /// </summary>
        string GetOpenFoundation(string Submitted) => Submitted switch
        {
            "Slab" or "Crawl Space (25%)" or "Crawl Space (50%)" or "Basement" => "No",
            "Piers (elevated)" or "Open Foundation" or "Crawl Space (100%)" => "Yes – supported by all other",
            _ => "No"
        };

        /// <summary>
        /// Unrecognised and null distances are treated as within 1000 feet.
        /// </summary>
        string GetDistanceToFireHydrant(string Submitted) => Submitted switch
        {
            "Within 1000 Feet" => "≤1000 feet",
            "More than 1000 Feet" => ">1000 feet",
            _ => "≤1000 feet"
        };

        /// <summary>
        /// Every input, matched or not, yields "≤5 miles".
        /// </summary>
        string GetDistanceToFireStation(string Submitted) => Submitted switch
        {
            "Within 5 Miles" => "≤5 miles",
            _ => "≤5 miles"
        };

        #region Roof Exception

        /// <summary>
        /// The testingEnv flag selects one of two sets of labels that differ only in spacing: the
        /// non-testing set uses doubled spaces inside the words, so each branch's strings must keep
        /// their exact whitespace.
        /// </summary>
        string GetRoofCover(string Submitted)
        {
            if (testingEnv)
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "Unknown";
                    case "Non-FBC":
                        return "Non-FBC Equivalent";
                    // Both listed building-code years give the same equivalent answer, and so does
                    // any unlisted value.
                    case "Meets FBC 2001":
                    case "Meets FBC 1994":
                        return "FBC Equivalent";
                    case "Reinf Concrete Roof Deck":
                        return "Reinforced Concrete Roof Deck";
                    default:
                        return "FBC Equivalent";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "Unknown";
                    case "Non-FBC":
                        return "Non-FBC  Equivalent";
                    case "Meets FBC 2001":
                    case "Meets FBC 1994":
                        return "FBC  Equivalent";
                    case "Reinf Concrete Roof Deck":
                        return "Reinforced  Concrete  Roof  Deck";
                    default:
                        return "FBC  Equivalent";
                }
            }
        }

        /// <summary>
        /// The a3 flag overrides the submitted value and forces the hurricane answer before the
        /// switch is consulted.
        /// </summary>
        string GetOpeningProtection(string Submitted, bool a3)
        {
            if (testingEnv)
            {
                if (a3) return "Hurricane - Windows or All";
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "Unknown";
                    case "Basic":
                        return "Basic - Windows or All";
                    case "Hurricane Protection":
                        return "Hurricane - Windows or All";
                    default:
                        return "Unknown";
                }
            }
            else
            {
                // Same mapping as the testing branch but with doubled spaces in the labels;
                // unmatched values leave the switch and reach the "Unknown" return below.
                if (a3) return "Hurricane -  Windows or  All";
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "Unknown";
                    case "Basic":
                        return "Basic -  Windows or  All";
                    case "Hurricane Protection":
                        return "Hurricane -  Windows or  All";
                }
                return "Unknown"; // Default
            }
        }

        /// <summary>
        /// Only an exact "Yes" produces "Yes SWR"; "No", null and any other text give "No SWR".
        /// </summary>
        string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Yes SWR";
                case "No":
                    return "No SWR";
                default:
                    return "No SWR";
            }
        }

        /// <summary>
        /// Translates roof deck attachment levels into nail spacing labels such as "8d @ 6\"/12";
        /// metal decks and unlisted values report "Unknown".
        /// </summary>
        string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Level A":
                    return "6d @ 6\"/12";
                case "Level B":
                    return "8d @ 6\"/12";
                case "Level C":
                    return "8d @ 6\"/6";
                case "Wood Deck - Type II only":
                    return "8d @ 6\"/6\"  Dimensional  Lumber  Deck";
                // The concrete deck label uses doubled spaces, matching the non-testing roof cover
                // label for the same deck.
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced  Concrete  Roof  Deck";
                case "Metal Deck - Type II or III":
                default:
                    return "Unknown"; //Default
            }
        }

        /// <summary>
        /// Most labels carry doubled spaces between words; unlisted values and null default to the
        /// toe-nail text.
        /// </summary>
        string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Toe Nails":
                    return "Toe  Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single  Wraps";
                case "Double Wraps":
                    return "Double  Wraps";
                // A structural connection is reported with the reinforced concrete roof deck label
                // rather than its own name.
                case "Structural":
                    return "Reinforced  Concrete  Roof  Deck";
                case "Unknown":
                    return "Unknown";
                case "N/A":
                    return "N/A";
                default:
                    return "Toe  Nails"; //Default
            }
        }

        #endregion

        /// <summary>
        /// Ordinance or law coverage below 50%, and any unlisted value, maps to the included 25%
        /// option.
        /// </summary>
        string GetOrdinanceOrLaw(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                case "25%":
                    return "25% Included";
                case "50%":
                    return "50%";
                default:
                    return "25% Included";
            }
        }

        /// <summary>
        /// Loss assessment amounts are rounded to the nearest offered tier, with DP3 and non-DP3
        /// using different tiers; for example "$15,000" gives "$10,000" under DP3 and "$5,000"
        /// otherwise.
        /// </summary>
        string GetLossAssessment(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "$0":
                        return "None";
                    case "$1,000":
                    case "$2,000":
                        return "$2,000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "$5,000";
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "$10,000";
                    default:
                        return "$2,000"; // Default
                }
            }
            else
            {
                switch (Submitted)
                {
                    // Outside DP3, zero and $1,000 become the included $1,000 tier, except when
                    // HO6 is set, where the lowest answer is "$2,000".
                    case "$0":
                    case "$1,000":
                        if (HO6) return "$2,000";
                        return "$1,000 Included";
                    case "$2,000":
                        return "$2,000";
                    case "$3,000":
                        return "$3,000";
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "$5,000";
                    // The default repeats the HO6 rule above, so unlisted values and null give
                    // "$2,000" under HO6 and "$1,000 Included" otherwise.
                    default:
                        if (HO6) return "$2,000";
                        else return "$1,000 Included";
                }
            }
        }

        /// <summary>
        /// Chooses the fungi or mold limit text, depending on the submitted amount and the DP3
        /// flag.
        /// </summary>
        string GetFungiMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$10,000":
                    if (DP3) return "$10,000 / $10,000 Included";
                    // Outside DP3, "$0" and "$10,000" break out of the switch and reach the final
                    // return after it.
                    break;
                case "$25,000":
                    return "Option 1 - $25,000 / $50,000";
                case "$50,000":
                    // Outside DP3 the $50,000 option uses a different label from the DP3 one.
                    if (!DP3) return "$Option 2- $50,000 / $50,000";
                    return "Option 2 - $50,000 / $50,000";
                default:
                    if (!DP3) return "$10,000 / $50,000 Included";
                    else return "$10,000 / $10,000 Included";
            }
            // Reached only through the break above, so it applies to "$0" and "$10,000" when DP3
            // is not set.
            return "$10,000 / $50,000 Included";
        }

        /// <summary>
        /// Returns the error unchanged unless it mentions an invalid pool size, checked without
        /// regard to case, in which case a longer explanation for the user is returned.
        /// </summary>
        string ParseError(string error)
        {
            // Blank or null errors are returned as they are, which also keeps ToLower from being
            // called on null.
            if (string.IsNullOrWhiteSpace(error)) return error;
            else if (error.ToLower().Contains("pool size was invalid"))
            {
                return "Pool Size was invalid. Carrier may have included a Pool from a data pull into a read-only field. Please verify and run the RCE to fix this.";
            }
            else return error;
        }
        #endregion
    }
}
