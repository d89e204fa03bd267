/*
 * Maps submitted answers, given as display strings, onto the option labels of a target quoting
 * form. Most methods take one submitted string, match it in a switch and return a label, with a
 * default arm for unlisted input; a C# switch on a null string also reaches that default. Several
 * results also depend on shared fields: ho (State, FormType, construction and roof values),
 * company, and stories, which GetGarageType compares against the "1 Level" form that GetStories
 * returns. GetClaims is the one method that writes state, appending to claimDate, claimType,
 * claimAmount and pqMessages.
 */
namespace CyviRix
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Interactions;
    using OpenQA.Selenium.Support.UI;
    using CyviRix.Automation;
    using CyviRix.EllaNia;
    
    
    public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Selects which label set GetHurricaneShuttersSC returns, read from the company field.
        /// </summary>
        public enum Company
        {
            GeoVera,
            CoastalSelect
        }
        
        /// <summary>
        /// SC and TX get their own mapping, which offers only $300,000 and $500,000, so "$0",
        /// "$100,000" and unlisted values all become "$300,000" there. In every other state a
        /// FormType containing "DP" changes two arms: "$0" becomes "No Coverage" instead of
        /// "$100,000", and amounts of $400,000 or more are capped at "$300,000" instead of
        /// "$500,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (ho.State == "SC" || ho.State == "TX")
            {
                // For example, a TX submission of "$100,000" is raised to "$300,000", while the
                // same value elsewhere stays "$100,000".
                switch (Submitted)
                {
                    case "$0":
                    case "$100,000":
                    case "$200,000":
                    case "$300,000":
                        return "$300,000";
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "$500,000";
                    default:
                        return "$300,000";
                }
            }
            // "$200,000" has no exact option here and rounds up to "$300,000".
            switch (Submitted)
            {
                case "$0":
                    if(ho.FormType.Contains("DP"))
                        return "No Coverage";
                    return "$100,000";
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    if (ho.FormType.Contains("DP"))
                        return "$300,000";
                    return "$500,000";
                default:
                    return "$300,000";
            }
        }
        
        /// <summary>
        /// Snaps the submitted amount to one of three offered values: $1,000, $2,500 or $5,000.
        /// "$2,000" rounds up to "$2,500", and everything from $3,000 to $10,000 becomes "$5,000".
        /// "$0", blank and unlisted input become "$1,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }
        
        /// <summary>
        /// The lowest option returned is "3%", so "Excluded", the dollar amounts and "1%" or "2%"
        /// are all raised to "3%". Only "5%" and "10%" pass through unchanged.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                case "$500":
                case "$1,000":
                case "1%":
                case "2%":
                case "3%":
                    return "3%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "3%";
            }
        }
        
        /// <summary>
        /// A dollar amount is turned into a percentage of CovA and then rounded up to the nearest
        /// offered step. For example, if the digits give 7,500 and 250,000, the ratio is 3, which
        /// gives "3%"; 15,000 of 250,000 is 6, which gives "10%", or "5%" in SC.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$"))
            {
                // This branch converts both inputs to numbers, so it relies on CovA yielding
                // digits whenever Submitted contains "$".
                double deduct = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                if (deduct <= 2)
                    return "2%";
                else if (deduct <= 3)
                    return "3%";
                else if (deduct <= 5)
                    return "5%";
                else
                {
                    // Above 5%, SC is capped at "5%" and other states get "10%".
                    if (ho.State == "SC")
                        return "5%";
                    return "10%";
                }
            }
            // Percentage and keyword input is handled here. Outside SC, "Excluded" and "1%" return
            // an empty string, not an option label. "4%" rounds up to "5%", and null, blank or
            // unlisted values default to "2%".
            switch (Submitted)
            {
                case "Excluded":
                    // SC has no excluded or 1% choice in this mapping, so those answers become
                    // "5%" and "2%".
                    if (ho.State == "SC")
                        return "5%";
                    return "";
                case "1%":
                    if (ho.State == "SC")
                        return "2%";
                    return "";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "4%":
                    return "5%";
                case "5%":
                    return "5%";
                case "10%":
                    if (ho.State == "SC")
                        return "5%";
                    return "10%";
                default:
                    return "2%";
            }
        }
        
        /// <summary>
        /// FL and SC use a fixed dollar list. Every other state expresses the deductible as a
        /// percentage of CoverageA.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string CoverageA)
        {
            if (ho.State == "FL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    // "Excluded" is kept as is in FL but becomes "$5,000" in SC.
                    case "Excluded":
                        if (ho.State == "SC")
                            return "$5,000";
                        return "Excluded";
                    // Amounts under $1,000 are raised to "$1,000". Unlisted input defaults to
                    // "$2,500".
                    case "$100":
                    case "$250":
                    case "$500":
                    case "$1,000":
                        return "$1,000";
                    case "$2,500":
                        return "$2,500";
                    case "$5,000":
                        return "$5,000";
                    default:
                        return "$2,500";
                }
            }
            // Returns early when no usable Coverage A is present, so the division below never runs
            // on a "0" or blank value.
            if (Submitted == "1%" || CoverageA == "0" || string.IsNullOrWhiteSpace(CoverageA))
                return "1%";
            // The converted values are stored as doubles, so the division below keeps its
            // fraction.
            double ded = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            double CovA = CF.ConvertStringToInteger(CF.GetNumbersOnly(CoverageA));
            // Each percentage is rounded up to the next step: 1, 2, 3, then 5 for anything above
            // 3. For example, $2,500 of $100,000 gives 2.5, which becomes "3%".
            double percent = ded / CovA * 100;
            //1,000/200,000=0.5
            if (percent <= 1)
                return "1%";
            else if (percent <= 2)
                return "2%";
            else if (percent <= 3)
                return "3%";
            else
                return "5%";
        }
        
        /// <summary>
        /// Only the four attached-unit answers and "Condo" get specific labels. Rowhouses reuse the
        /// townhouse end and center labels, and all other answers, including blank, become
        /// "Residential".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Single Family":
                    return "Residential";
                case "Townhouse (End Unit)":
                    return "Townhouse - End Unit";
                case "Townhouse (Center Unit)":
                    return "Townhouse - Center Unit";
                case "Rowhouse(End Unit)":
                    return "Townhouse - End Unit";
                case "Rowhouse(Center Unit)":
                    return "Townhouse - Center Unit";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Residential";
                case "Condo":
                    return "Condominium";
                case "Apartment":
                    return "Residential";
                case "Mobile Home":
                    return "Residential";
                default:
                    return "Residential";
            }
        }
        
        /// <summary>
        /// Fixed-size dwellings map directly to a unit count. Attached and shared-building types
        /// instead read the separate units value.
        /// </summary>
        private string GetNumberOfUnits(string Submitted, string units)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "1 Family Unit";
                case "Duplex":
                    return "2 Family Units";
                case "Triplex":
                    return "3 Family Units";
                case "Quadplex":
                    return "4 Family Units";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Condo":
                case "Apartment":
                    // The count comes from units, not from Submitted, so the same "Condo" answer
                    // can give different results.
                    int unitNo = CF.ConvertStringToInteger(units);
                    // Five or more collapses to a single label.
                    if (unitNo >= 5)
                    {
                        return "5 or More Family Units";
                    }
                    else if (unitNo <= 2)
                    {
                        // A count of two or less is raised to the smallest count that fits the
                        // unit's position: an end unit needs at least 2 units, and a center unit
                        // needs at least 3.
                        if (!Submitted.Contains("Center"))
                            return "2 Family Units";
                        return "3 Family Units";
                    }
                    else
                        return units + " Family Units";
                default:
                    return "1 Family Unit";
            }
        }
        
        /// <summary>
        /// Counts 1 to 4 map one-to-one, and 5 through 9 share "5 Units or more". Any other text,
        /// including blank, falls back to "1 Unit".
        /// </summary>
        private string GetNumberOfUnitsInsured(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1 Unit";
                case "2":
                    return "2 Units";
                case "3":
                    return "3 Units";
                case "4":
                    return "4 Units";
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return "5 Units or more";
                default:
                    return "1 Unit";
            }
        }
        
        /// <summary>
        /// Business and daycare answers both count as "Yes". Everything else, including blank and
        /// unlisted values, is "No".
        /// </summary>
        private string GetBusinessOnPremises(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No":
                    return "No";
                case "Business on premises":
                case "Daycare on premises":
                    return "Yes";
                default:
                    return "No";
            }
        }
        
        /// <summary>
        /// "Clips", both wrap types and "Structural" count as having straps. "Unknown", "Toe
        /// Nails", "N/A" and unlisted values count as none.
        /// </summary>
        private string GetHurricaneStraps(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Toe Nails":
                    return "No";
                case "Clips":
                case "Single Wraps":
                case "Double Wraps":
                    return "Yes";
                case "N/A":
                    return "No";
                case "Structural":
                    return "Yes";
                default:
                    return "No";
            }
        }
        
        /// <summary>
        /// Pool size and whether the pool is detached are dropped: all in-ground variants share one
        /// label and both above-ground variants share another.
        /// </summary>
        private string GetPoolType(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No Swimming Pool";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                    return "In-Ground Swimming Pool";
                case "Above Ground":
                case "Above Ground - Detached":
                    return "Above Ground Swimming Pool";
                default:
                    return "No Swimming Pool";
            }
        }
        
        /// <summary>
        /// Returns a distance figure, "3" or "6", rather than a label. Blank and unlisted input
        /// take the "Within 5 Miles" value.
        /// </summary>
        private string GetFireStationDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "3";
                case "More than 5 Miles":
                    return "6";
                default:
                    return "3";
            }
        }
        
        /// <summary>
        /// "1001" sits just above the 1000-foot line, so it lands on the far side of that
        /// threshold. Unlisted input takes the near value, "500".
        /// </summary>
        private string GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "500";
                case "More than 1000 Feet":
                    return "1001";
                default:
                    return "500";
            }
        }
        
        /// <summary>
        /// The results are full phrases rather than short codes. Unknown input is treated as having
        /// no sprinkler system.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "no sprinkler system exists";
                case "Partial":
                    return "has partial sprinkler system";
                case "Full":
                    return "has full sprinkler system";
                default:
                    return "no sprinkler system exists";
            }
        }
        
        /// <summary>
        /// Half-car sizes round down: "1.5" becomes "1 Car" and "2.5" becomes "2 Cars". Sizes from
        /// 3 to 6 share "3 or More Cars".
        /// </summary>
        private string GetGarageCapacity(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    return "Not Applicable";
                case "1":
                case "1.5":
                    return "1 Car";
                case "2":
                case "2.5":
                    return "2 Cars";
                case "3":
                case "3.5":
                case "4":
                case "4.5":
                case "5":
                case "5.5":
                case "6":
                    return "3 or More Cars";
                default:
                    return "Not Applicable";
            }
        }
        
        /// <summary>
        /// Adds up the capacities of all garages before mapping. Unlike the single-string overload,
        /// it rounds half sizes up: a total of 1.5 becomes "2 Cars", and 2.5 becomes "3 or More
        /// Cars".
        /// </summary>
        private string GetGarageCapacity(List<Garages> GarList)
        {
            double capacity = 0;
            foreach (Garages g in GarList)
            {
                // A capacity that fails to convert is skipped, so one bad entry adds nothing to
                // the total and does not stop the loop.
                try
                {
                    capacity += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(g.Capacity));
                }
                catch { }
            }
            // The switch matches on the double's text, so a total of 2 matches the "2" arm. For
            // example, garages of "1" and "1.5" sum to 2.5, which gives "3 or More Cars".
            switch (capacity.ToString())
            {
                case "":
                case "0":
                    return "Not Applicable";
                case "1":
                    return "1 Car";
                case "1.5":
                case "2":
                    return "2 Cars";
                case "2.5":
                case "3":
                case "3.5":
                case "4":
                case "4.5":
                case "5":
                case "5.5":
                case "6":
                case "6.5":
                case "7":
                case "7.5":
                case "8":
                case "8.5":
                    return "3 or More Cars";
                default:
                    return "Not Applicable";
            }
        }
        
        /// <summary>
        /// "Detached w/ Living Area Above" is treated as a plain detached garage. Any unlisted
        /// answer that contains "Carport" still maps to "Attached Carport", and other unlisted
        /// values become "None".
        /// </summary>
        private string GetGaraging(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Attached":
                    return "Attached Garage";
                case "Detached":
                case "Detached w/ Living Area Above":
                    return "Detached Garage";
                case "Built in":
                    return "Built-in Garage";
                case "Carport":
                    return "Attached Carport";
                default:
                    // The null check guards Contains, which would otherwise be called on a null
                    // default value.
                    if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("Carport"))
                        return "Attached Carport";
                    return "None";
            }
        }
        
        /// <summary>
        /// Picks a label from the garages, letting a larger square footage override the current
        /// choice. SqFt holds the largest size seen so far, and only a garage bigger than that can
        /// change Type.
        /// </summary>
        private string GetGarageType(List<Garages> GarList)
        {
            int SqFt = 0;
            string Type = "None";
            foreach (Garages g in GarList)
            {
                int s = CF.ConvertStringToInteger(g.SquareFeet);
                if (s > SqFt)
                {
                    SqFt = s;
                    switch (g.Type)
                    {
                        case "Attached":
                            Type = "Attached Garage";
                            break;
                        case "Detached":
                        case "Detached w/ Living Area Above":
                            // A detached garage is only taken when nothing else has been chosen.
                            // It then resets SqFt to 0, so any later garage with a positive size
                            // replaces it. For example, detached 400 then attached 300 gives
                            // "Attached Garage", but attached 300 then detached 400 keeps
                            // "Attached Garage" while SqFt becomes 400.
                            if (Type == "None")
                            {
                                Type = "Detached Garage";
                                SqFt = 0;
                            }
                            break;
                        case "Built in":
                            // Compares against the "1 Level" form that GetStories produces. An
                            // untranslated count such as "1" would take the "Built-in Garage"
                            // branch.
                            if (stories == "1 Level")
                                Type = "Attached Garage";
                            else
                                Type = "Built-in Garage";
                            break;
                        case "Carport":
                            Type = "Attached Carport";
                            break;
                        default:
                            // Unlisted types that contain "Carport" still set the carport label.
                            // Other unlisted types leave Type unchanged even though SqFt has
                            // already been raised.
                            if (!string.IsNullOrWhiteSpace(g.Type) && g.Type.Contains("Carport"))
                                Type = "Attached Carport";
                            break;
                    }
                }
            }
            return Type;
        }
        
        /// <summary>
        /// Split-level answers become whole levels: "Bi-Level" maps to 2 and "Tri-Level" maps to 3.
        /// Blank and unlisted values become "1 Level".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "1 Level";
                case "1.5":
                    return "1.5 Levels";
                case "2":
                    return "2 Levels";
                case "2.5":
                    return "2.5 Levels";
                case "3":
                    return "3 Levels";
                case "Bi-Level":
                    return "2 Levels";
                case "Tri-Level":
                    return "3 Levels";
                default:
                    return "1 Level";
            }
        }
        
        /// <summary>
        /// coastalFields picks between two label sets for the same tiers. "None" is mapped to the
        /// lowest tier in both sets rather than to blank, and only blank or unlisted input returns
        /// an empty string.
        /// </summary>
        private string GetIBHS(string Submitted, bool coastalFields = false)
        {
            if (coastalFields)
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "None":
                    case "Bronze":
                        return "Fortified Home - Bronze";
                    case "Silver":
                        return "Fortified Home - Silver";
                    case "Gold":
                    case "Fortified":
                        return "Fortified Home - Gold";
                    default:
                        return "";
                }
            }
            switch (Submitted)
            {
                case "":
                    return "";
                case "None":
                case "Bronze":
                    return "FORTIFIED Roof";
                case "Silver":
                    return "FORTIFIED Silver";
                case "Gold":
                case "Fortified":
                    return "FORTIFIED Gold";
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// All three crawl-space percentages share one label, and the open foundation is reported
        /// as concrete pilings. Unlisted values default to "Slab".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                    return "Concrete Pilings";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawlspace";
                case "Piers (elevated)":
                    return "Piers";
                case "Basement":
                    return "Basement";
                default:
                    return "Slab";
            }
        }
        
        /// <summary>
        /// Groups exterior materials into construction classes. The useCoastalFields flag changes
        /// only the frame label, "Frame" versus "Wood Frame". "Logs" and "Asbestos" always return
        /// "Wood Frame".
        /// </summary>
        private string GetConstructionType(string Submitted, bool useCoastalFields = false)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                    return "Masonry";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    if (useCoastalFields)
                        return "Frame";
                    else return "Wood Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Logs":
                case "Asbestos":
                    return "Wood Frame";
                case "Masonry 50% - Frame 50%":
                    // Mixed answers have no class of their own. They are resolved again from a
                    // single-material field on ho: the 50/50 split uses ho.FrameConstruction, and
                    // the masonry-heavy splits use ho.MasonryConstruction, with the same flag
                    // passed through.
                    return this.GetConstructionType(ho.FrameConstruction, useCoastalFields);
                case "Masonry 67% - Frame 33%":
                case "Masonry 75% - Frame 25%":
                    return this.GetConstructionType(ho.MasonryConstruction, useCoastalFields);
                default:
                    return "Masonry";
            }
        }
        
        /// <summary>
        /// Unlike GetConstructionType, stucco finishes are kept apart from their base material
        /// here. Solid masonry types share one combined label, and unlisted input defaults to
        /// "Stucco".
        /// </summary>
        private string GetSiding(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "Concrete Block/Solid Stone/Cement/Solid Brick";
                case "Concrete Block - Stucco":
                    return "Stucco";
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                    return "Concrete Block/Solid Stone/Cement/Solid Brick";
                case "Frame":
                    return "Wood Siding";
                case "Frame - Stucco":
                    return "Stucco";
                case "Aluminum Siding":
                    return "Aluminum";
                case "Vinyl Siding":
                    return "Vinyl";
                case "Wood Siding":
                    return "Wood Siding";
                case "Hardiplank Siding":
                    return "Cement Fiber Shake and Shingles/Hardiplank";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Brick Veneer / Stone Veneer";
                case "Logs":
                    return "Log";
                case "Asbestos":
                    return "Asbestos";
                default:
                    return "Stucco";
            }
        }
        
        /// <summary>
        /// Only the flat label depends on state: SC gets "Flat/Shed". Any shape other than hip,
        /// flat or gable becomes "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return ho.State == "SC" ? "Flat/Shed" : "Flat";
                case "Gable":
                    return "Gable";
                default:
                    return "Other";
            }
        }
        
        private string GetRoofMaterial(string Submitted, bool useCoastalFields = false)
        {
            if (useCoastalFields)
            {
                // In the coastal label set, an impact-resistant roof decides the result before the
                // material is looked at. Any CF.GetNumbersOnly result for ho.ImpactResistantRoof
                // other than "0" returns "Hail Resistant".
                if (CF.GetNumbersOnly(ho.ImpactResistantRoof) != "0") return "Hail Resistant";
                // Coastal labels merge architectural shingles into the general shingle group, and
                // report rubber as "Other".
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "Shingles: Asphalt/Fiberglass and Cement Fiber";
                    case "Superior Construction w/Poured Concrete":
                        return "Other";
                    case "Wood Shingle":
                        return "Wood Shake or Shingle";
                    case "Composite Shingle":
                    case "Architectural Shingles":
                        return "Shingles: Asphalt/Fiberglass and Cement Fiber";
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return "Tile: Clay, Concrete and Slate";
                    case "Metal":
                        return "Aluminum";
                    case "Tar and Gravel":
                        return "Built-Up/Tar & Gravel, Rolled/Single-Ply";
                    case "Poured Concrete":
                        return "Other";
                    case "Rolled Roofing":
                        return "Built-Up/Tar & Gravel, Rolled/Single-Ply";
                    case "Rubber":
                    case "Other":
                        return "Other";
                    default:
                        return "Shingles: Asphalt/Fiberglass and Cement Fiber";
                }
            }
            // The standard labels keep "Architectural Shingles" separate, call every tile type
            // "Spanish Style Clay Tile", and report rubber as "Rubber or Foam".
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Asphalt Shingle/Fiberglass Shingle/Cement Fiber Shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Other";
                case "Wood Shingle":
                    return "Wood Shake or Shingle";
                case "Composite Shingle":
                    return "Asphalt Shingle/Fiberglass Shingle/Cement Fiber Shingle";
                case "Architectural Shingles":
                    return "Architectural Shingles";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Spanish Style Clay Tile";
                case "Metal":
                    return "Aluminum";
                case "Tar and Gravel":
                    return "Built-Up/Tar & Gravel, Rolled/Single-Ply";
                case "Poured Concrete":
                    return "Other";
                case "Rolled Roofing":
                    return "Built-Up/Tar & Gravel, Rolled/Single-Ply";
                case "Rubber":
                    return "Rubber or Foam";
                case "Other":
                    return "Other";
                default:
                    return "Asphalt Shingle/Fiberglass Shingle/Cement Fiber Shingle";
            }
        }
        
        /// <summary>
        /// Vacant homes are grouped with rentals, and secondary and seasonal homes share one label.
        /// Unlisted input defaults to "Primary".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                case "Seasonal":
                    return "Seasonal/Secondary";
                case "Rental":
                case "Vacant":
                    return "Rental";
                default:
                    return "Primary";
            }
        }
        
        /// <summary>
        /// Only "Basic" and "Hurricane Protection" count as having shutters. Anything else reads as
        /// "Does not have shutters".
        /// </summary>
        private string GetHurricaneShutters(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "Does not have shutters";
                case "Basic":
                    return "Basic Protection";
                case "Hurricane Protection":
                    return "Hurricane Protection";
                default:
                    return "Does not have shutters";
            }
        }
        
        /// <summary>
        /// Only "All Openings protected" counts as having shutters. Protecting just the windows
        /// still maps to "Does not have shutters".
        /// </summary>
        private string GetHurricaneShuttersTX(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "Does not have shutters";
                case "All Openings protected":
                    return "Has shutters";
                case "Only Windows protected":
                    return "Does not have shutters";
                default:
                    return "Does not have shutters";
            }
        }
        
        /// <summary>
        /// company decides the label set. CoastalSelect gets short labels, while the other set
        /// keeps the "Has ..." phrasing. In both, "Basic" is reported as impact-resistant glass
        /// rather than shutters.
        /// </summary>
        private string GetHurricaneShuttersSC(string Submitted)
        {
			if (company == Company.CoastalSelect)
			{
				switch (Submitted)
				{
					case "Unknown or None":
						return "None";
					case "Basic":
						return "Impact resistant glass";
					case "Hurricane Protection":
						return "Hurricane shutters";
					default:
						return "None";
				}
			}

			switch (Submitted)
            {
                case "Unknown or None":
                    return "Does not have shutters";
                case "Basic":
                    return "Has impact resistant glass";
                case "Hurricane Protection":
                    return "Has shutters";
                default:
                    return "Does not have shutters";
            }
        }
        
        /// <summary>
        /// Collects up to five recent claims into three parallel lists. Each accepted claim adds
        /// one entry to each list, so the same index in claimDate, claimType and claimAmount
        /// describes the same claim.
        /// </summary>
        private void GetClaims(List<CyviRix.EllaNia.Claim> lstClaims)
        {
            int c = 0;
            // An empty list only adds a note to pqMessages. The lists stay unchanged, so the quote
            // proceeds with no claims.
            if(lstClaims.Count() == 0)
                pqMessages += "Claims set to Yes in BelmeRo with no details. Details required by carrier. Quoted with No claims.\r\n";
            foreach (CyviRix.EllaNia.Claim Loss in lstClaims)
            {
                // Claims without a date are skipped. A dated claim is kept only when
                // CF.GetYearsDifferenceFromDate returns less than 3 for it.
                if (!string.IsNullOrWhiteSpace(Loss.Date) && CF.GetYearsDifferenceFromDate(Loss.Date, false, false) < 3)
                {
                    c++;
                    this.claimDate.Add(Loss.Date);
                    this.claimType.Add(this.GetLossType(Loss.ClaimDetail));

                    // Only the text before the first '.' is kept, so "1500.75" becomes "1500". A
                    // missing amount is recorded as "1000".
                    if (!string.IsNullOrWhiteSpace(Loss.Amount))
                        this.claimAmount.Add(Loss.Amount.Split('.')[0]);
                    else
                        this.claimAmount.Add("1000");

                    // The counter only rises for accepted claims, so the limit is five recent
                    // claims, not five entries read.
                    if (c >= 5) break;
                }
            }
        }
        
        /// <summary>
        /// Reduces detailed loss causes to a small set of categories. Wind, hurricane and tornado
        /// share "Wind"; every fire cause becomes "Fire"; bodily-injury and liability losses share
        /// one label; plumbing, sewer and water losses become "Water Damage/Roof". Unlisted causes,
        /// and those with no matching category, become "Other".
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Other";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                case "Hurricane":
                    return "Wind";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                    return "Other";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Wind";
                case "Sinkhole":
                    return "Sinkhole";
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
                    return "Med Pay/Liability/Bodily Injury";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "Other";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Med Pay/Liability/Bodily Injury";
                case "Theft":
                    return "Theft/Burglary";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Other";
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    return "Water Damage/Roof";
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
                case "Smoke":
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "Other";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism";
                    case "Rot/Mold/Fungi":
                case "Other Physical Damage":
                    return "Other";
                default:
                    return "Other";
            }
        }
    }
}
