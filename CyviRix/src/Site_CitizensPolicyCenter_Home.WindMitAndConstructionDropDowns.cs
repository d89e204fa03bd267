/*
 * Translates submitted property answers into the exact option strings and value arrays that site
 * dropdowns and fields expect. It covers occupancy months, alarms, sprinklers, stories,
 * construction class, BCEG grade, building type, wind-mitigation features and deductible choices.
 * Most methods are switch tables whose unmatched inputs fall to a fixed fallback such as
 * "Unknown", "None", "Masonry" or "1". Wind-mitigation translation runs in order: GetBuildingType
 * feeds GetWindMitFeatureChart, whose chart selects the table in each roof, opening and wind
 * method, and the string returned by GetRoofDeckAttachment is the translated-deck argument to the
 * roof-wall, secondary-water, wind-speed and wind-design methods. Several methods also read ho and
 * the policyType, coverageA and coverageC fields, and GetWindMitFeatureChart clears valid when it
 * cannot pick a chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_CitizensPolicyCenter_Home : Automation.WebSitePropertyCarrier
    {
        #region User Code - Globals

        //
        // Keep site specific global variables in this area
        //
        // DO NOT DELETE OR REMOVE
        //

        private List<Tuple<string, string>> GetMonthsUnoccupied(string monthsOwnerOccupied, string usageType)
        {
            // Builds a list of (field name, value) pairs rather than one value, so a month-based
            // answer becomes one "MonthsUnoccupied" entry per month, while a no-months answer is a
            // single "NoMonthsOccupied" entry with value "true".
            var result = new List<Tuple<string, string>>();

            // A null or unrecognised monthsOwnerOccupied reaches the default case, which gives the
            // same single "NoMonthsOccupied" entry as the first case.
            switch (monthsOwnerOccupied)
            {
                case "9 months or more":
                    // A null or whitespace usage type counts with Primary, Rental and Secondary
                    // here; any other usage, such as "Vacant", gets May, June and July instead.
                    if (string.IsNullOrWhiteSpace(usageType) || usageType == "Primary" || usageType == "Rental" || usageType == "Secondary")
                    {
                        result.Add(new Tuple<string, string>("NoMonthsOccupied", "true"));
                    }
                    else
                    {
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "june"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "july"));
                    }
                    break;
                case "4 - 8 months":
                    // Secondary usage also depends on ho.StructureType: "Mobile Home" gives May,
                    // June and July, any other structure April, May, July and August.
                    if (usageType == "Secondary")
                    {
                        if (ho.StructureType == "Mobile Home")
                        {
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "june"));
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "july"));
                        }
                        else
                        {
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "april"));
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "july"));
                            result.Add(new Tuple<string, string>("MonthsUnoccupied", "august"));
                        }
                    }
                    else if (usageType == "Rental")
                    {
                        // Rental gets a single month here, April.
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "april"));
                    }
                    else
                    {
                        // Every usage other than Secondary and Rental, including a blank one, gets
                        // April through September, six entries.
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "april"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "june"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "july"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "august"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "september"));
                    }
                    break;
                case "0 - 3 months":
                    // For under four months, Secondary gets eight scattered months, Rental gets
                    // April and May, and every other usage gets April through December.
                    if (usageType == "Secondary")
                    {
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "january"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "february"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "april"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "july"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "august"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "october"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "november"));
                    }
                    else if (usageType == "Rental")
                    {
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "april"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                    }
                    else
                    {
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "april"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "may"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "june"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "july"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "august"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "september"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "october"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "november"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "december"));
                    }

                    // Runs after the if/else chain, so a "Vacant" usage, which took the else
                    // branch with April to December, gains January to March and ends with all
                    // twelve months, January to March listed last.
                    if (usageType == "Vacant")
                    {
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "january"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "february"));
                        result.Add(new Tuple<string, string>("MonthsUnoccupied", "march"));
                    }

                    break;
                default:
                    result.Add(new Tuple<string, string>("NoMonthsOccupied", "true"));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Only a report to a central station becomes "Central Station"; "None", a local alarm,
        /// null and any other text all become "None".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Local Burglar Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "Central Station";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Same rule as the burglar alarm: smoke alarms and local fire alarms count as "None", and
        /// only "Rep to Central Station" gives "Central Station".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "Central Station";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// "Partial" maps to "Class A-Partial" and "Full" to "Class B-Full"; "None", null and any
        /// other text give "None".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Partial":
                    return "Class A-Partial";
                case "Full":
                    return "Class B-Full";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Half stories and split levels round up to the next whole count: "1.5" and "Bi-Level"
        /// give "2", "2.5" and "Tri-Level" give "3"; matching is exact, so "1.0" goes to the
        /// default case.
        /// </summary>
        private string GetStories(string stories)
        {
            switch (stories)
            {
                case "1":
                    return "1";
                case "1.5":
                case "2":
                case "Bi-Level":
                    return "2";
                case "2.5":
                case "3":
                case "Tri-Level":
                    return "3";
                case "4":
                    return "4";
                default:
                    // The default case converts ho.Stories, not the stories argument, through
                    // CF.ConvertStringToInteger; a converted 5 returns "5", while 0 or a negative
                    // result returns "1".
                    int numStories = CF.ConvertStringToInteger(ho.Stories);
                    return numStories <= 0 ? "1" : $"{numStories}";
            }
        }

        /// <summary>
        /// Converts the unit count and floors it at one: a converted 12 gives "12", while 0 or a
        /// negative result gives "1".
        /// </summary>
        private string GetUnitsInBuilding(string _unitsInBuilding)
        {
            var numUnits = CF.ConvertStringToInteger(_unitsInBuilding);
            return numUnits <= 0 ? "1" : $"{numUnits}";
        }

        /// <summary>
        /// Maps a wall construction answer to a construction class. For policy types containing
        /// "DW-2" or "HW-6", siding and veneer walls collapse to "Frame" and "Superior" to
        /// "Masonry". Example: "Vinyl Siding" with "HO-3" gives "Plastic Siding over Frame", and
        /// with a type containing "DW-2" gives "Frame".
        /// </summary>
        private string GetConstruction(string construction, string _policyType)
        {
            switch (construction)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Superior":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6"))
                        return "Masonry";
                    else
                        return "Fire Resistive";
                case "Frame":
                case "Frame - Stucco":
                    return "Frame";
                case "Aluminum Siding":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6"))
                        return "Frame";
                    else
                        return "Aluminum Siding Over Frame";
                case "Vinyl Siding":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6"))
                        return "Frame";
                    else
                        return "Plastic Siding over Frame";
                // Wood and Hardiplank siding return "Frame" on both branches of the policy-type
                // test.
                case "Wood Siding":
                case "Hardiplank Siding":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6"))
                        return "Frame";
                    else
                        return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6"))
                        return "Frame";
                    else
                        return "Masonry Veneer";
                case "Logs":
                case "Asbestos":
                    return "Frame";
                // Mixed walls recurse on a single construction value taken from ho: the 67/33 and
                // 50/50 splits use ho.FrameConstruction, the 75/25 split uses
                // ho.MasonryConstruction, and the matching case above decides the class.
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    return GetConstruction(ho.FrameConstruction, _policyType);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction, _policyType);
                // Unlisted constructions, including null, become "Masonry".
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Same conversion and floor of one as GetUnitsInBuilding: a converted 0 gives "1", a
        /// converted 6 gives "6".
        /// </summary>
        private string GetUnitsInFirewall(string _unitsInFirewall)
        {
            var numUnits = CF.ConvertStringToInteger(_unitsInFirewall);
            return numUnits <= 0 ? "1" : $"{numUnits}";
        }

        /// <summary>
        /// Only the two-digit codes "01" to "10" pass through unchanged; "98" becomes
        /// "Non-Participating", and anything else, such as "1" without its leading zero or "11",
        /// becomes "Ungraded".
        /// </summary>
        private string GetBCEG(string _bceg)
        {
            switch (_bceg)
            {
                case "01":
                    return "01";
                case "02":
                    return "02";
                case "03":
                    return "03";
                case "04":
                    return "04";
                case "05":
                    return "05";
                case "06":
                    return "06";
                case "07":
                    return "07";
                case "08":
                    return "08";
                case "09":
                    return "09";
                case "10":
                    return "10";
                case "98":
                    return "Non-Participating";
                default:
                    return "Ungraded";
            }
        }

        /// <summary>
        /// Unit count is checked first, so four or fewer units give "1-4 Units" whatever the story
        /// count. Above four units the stories pick the type: up to 3 gives "Type I", 4 to 6 "Type
        /// II", 7 or more "Type III". Example: 10 units and 5 stories give "Type II".
        /// </summary>
        private string GetBuildingType(string units, string stories)
        {
            if (CF.ConvertStringToInteger(units) <= 4)
                return "1-4 Units";
            else
            {
                int numStories = CF.ConvertStringToInteger(stories);
                if (numStories <= 3)
                    return "Type I";
                else if (numStories <= 6)
                    return "Type II";
                else
                    return "Type III";
            }
        }

        /// <summary>
        /// Picks the wind-mitigation chart that the later roof, opening and wind methods switch on.
        /// The log entry shows the policyType and buildingType fields and ho's year and county, not
        /// the arguments passed in.
        /// </summary>
        private WindMitFeatureChart GetWindMitFeatureChart(string _formType, string _buildingType, string yearBuilt, string county)
        {
            Logging.writeLog("Wind Mit Feature Chart" + Environment.NewLine +
                "Policy Type = '" + policyType + "'" + Environment.NewLine +
                "Building Type = '" + buildingType + "'" + Environment.NewLine +
                "Year Built = '" + ho.YearBuilt + "'" + Environment.NewLine +
                "County = '" + ho.County + "'", LogFileName);

            int intYearBuilt = CF.ConvertStringToInteger(yearBuilt);
            // A year that converts to 0 stops here: CreateZeroQuote records the message, valid is
            // cleared and None is returned, which sends every later chart-based method to its
            // default.
            if (intYearBuilt == 0)
            {
                CreateZeroQuote("Provided Year Built of " + yearBuilt + " is not valid and will cause WLM errors. Verify value in QR.");
                valid = false;
                return WindMitFeatureChart.None;
            }

            // Only 1-4 unit buildings on form types "HO-3", "HW-2" or "HO-8" use a Type A chart,
            // split by year: before 2002, 2002 through 2011 inclusive, and 2012 on. Example: 2011
            // gives TypeA_2002_To_2011, and 2012 gives TypeA_2011_And_Later.
            if (_buildingType == "1-4 Units")
            {
                if (_formType == "HO-3" || _formType == "HW-2" || _formType == "HO-8")
                {
                    if (intYearBuilt < 2002)
                        return WindMitFeatureChart.TypeA_Before_2002;
                    else if (intYearBuilt <= 2011)
                        return WindMitFeatureChart.TypeA_2002_To_2011;
                    else
                        return WindMitFeatureChart.TypeA_2011_And_Later;
                }
            }

            // 1-4 unit buildings on any other form fall through to here and share the Type B
            // charts with "Type I" buildings, split only at 2002.
            if (_buildingType == "Type I" || _buildingType == "1-4 Units")
            {
                if (intYearBuilt < 2002)
                    return WindMitFeatureChart.TypeB_Before_2002;
                else
                    return WindMitFeatureChart.TypeB_2002_And_Later;
            }
            else if (_buildingType == "Type II" || _buildingType == "Type III")
            {
                // Type II and III buildings from 2002 on are split by county, compared in upper
                // case, so "Miami-Dade" or "broward" select the Miami_Broward chart.
                if (intYearBuilt < 2002)
                    return WindMitFeatureChart.TypeC_Before_2002;
                else
                    if (county.ToUpper() == "MIAMI-DADE" || county.ToUpper() == "BROWARD")
                    return WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward;
                else
                    return WindMitFeatureChart.TypeC_2002_And_Later;
            }
            else
            {
                // Any building type other than the four strings GetBuildingType returns lands
                // here, and like a zero year it records a zero quote, clears valid and returns
                // None.
                CreateZeroQuote("Internal Error Calculating WLM. Building details in QR needs to be verified.");
                valid = false;
                return WindMitFeatureChart.None;
            }
        }

        /// <summary>
        /// Only the three before-2002 charts have tables; every later chart and None return
        /// "Unknown". The "DP-1 D" test reads the policyType field, and a labelled "(Level A)" or
        /// "(Level B)" option is returned only when siteOptions is given and holds that exact text.
        /// </summary>
        private string GetRoofCovering(string _roofCover, WindMitFeatureChart chart, string _policyType, List<string> siteOptions = null)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeB_Before_2002:
                    switch (_roofCover)
                    {
                        case "Unknown":
                            return "Unknown";
                        case "Non-FBC":
                            // Example: "Non-FBC" with a policyType containing "DP-1 D" and
                            // siteOptions holding "Non-FBC Equivalent (Level A)" gives that label;
                            // with siteOptions null it gives "Non-FBC Equivalent".
                            if (policyType.Contains("DP-1 D") && siteOptions != null && siteOptions.Any(x => x == "Non-FBC Equivalent (Level A)"))
                                return "Non-FBC Equivalent (Level A)";
                            else
                                return "Non-FBC Equivalent";
                        case "Meets FBC 2001":
                        case "Meets FBC 1994":
                            if (policyType.Contains("DP-1 D") && siteOptions != null && siteOptions.Any(x => x == "FBC Equivalent (Level B)"))
                                return "FBC Equivalent (Level B)";
                            else
                                return "FBC Equivalent";
                        case "Reinf Concrete Roof Deck":
                            return "Reinforced Concrete Roof Deck";
                        default:
                            return "Unknown";
                    }
                // The Type C table names plain levels and has no concrete deck option, so "Reinf
                // Concrete Roof Deck" gives "Unknown" here, unlike the Type A and B table above.
                case WindMitFeatureChart.TypeC_Before_2002:
                    switch (_roofCover)
                    {
                        case "Unknown":
                        case "Reinf Concrete Roof Deck":
                            return "Unknown";
                        case "Non-FBC":
                            if (policyType.Contains("DP-1 D") && siteOptions != null && siteOptions.Any(x => x == "Non-FBC Equivalent (Level A)"))
                                return "Non-FBC Equivalent (Level A)";
                            else
                                return "Level A";
                        case "Meets FBC 2001":
                        case "Meets FBC 1994":
                            if (policyType.Contains("DP-1 D") && siteOptions != null && siteOptions.Any(x => x == "FBC Equivalent (Level B)"))
                                return "FBC Equivalent (Level B)";
                            else
                                return "Level B";
                        default:
                            return "Unknown";
                    }
            }

            return "Unknown";
        }

        /// <summary>
        /// Type A and B charts keep the level answers and the concrete deck as they are, while Type
        /// C charts accept only the deck-material answers and relabel them with a level. An answer
        /// from the other family, such as "Level A" on a Type C chart, gives "Unknown".
        /// </summary>
        private string GetRoofDeckAttachment(string roofDeck, WindMitFeatureChart chart)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeA_2002_To_2011:
                case WindMitFeatureChart.TypeA_2011_And_Later:
                case WindMitFeatureChart.TypeB_Before_2002:
                case WindMitFeatureChart.TypeB_2002_And_Later:
                    switch (roofDeck)
                    {
                        case "Level A":
                            return "Level A";
                        case "Level B":
                            return "Level B";
                        case "Level C":
                            return "Level C";
                        case "Reinforced Concrete Roof Deck":
                            return "Reinforced Concrete Roof Deck";
                        case "Wood Deck - Type II only":
                        case "Metal Deck - Type II or III":
                        case "Unknown":
                        default:
                            return "Unknown";
                    }
                case WindMitFeatureChart.TypeC_Before_2002:
                case WindMitFeatureChart.TypeC_2002_And_Later:
                case WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward:
                    switch (roofDeck)
                    {
                        case "Wood Deck - Type II only":
                            return "Level A (Wood or Other Deck)";
                        case "Metal Deck - Type II or III":
                            return "Level B (Metal Deck)";
                        case "Reinforced Concrete Roof Deck":
                            return "Level C (Reinforced Concrete Roof Deck)";
                        case "Level A":
                        case "Level B":
                        case "Level C":
                        case "Unknown":
                        default:
                            return "Unknown";
                    }
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// _translatedRoofDeck is compared with the output of GetRoofDeckAttachment, so that method
        /// has to run first for the same chart.
        /// </summary>
        private string GetRoofWallConnection(string roofConnection, string _translatedRoofDeck, WindMitFeatureChart chart)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeA_2002_To_2011:
                case WindMitFeatureChart.TypeA_2011_And_Later:
                case WindMitFeatureChart.TypeB_Before_2002:
                    // A concrete deck on these charts makes the connection "Unknown" whatever was
                    // answered; otherwise the four connection types pass through, with "Toe Nails"
                    // shortened to "Toe Nail".
                    if (_translatedRoofDeck == "Reinforced Concrete Roof Deck")
                        return "Unknown";
                    switch (roofConnection)
                    {
                        case "Toe Nails":
                            return "Toe Nail";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Wraps";
                        case "Double Wraps":
                            return "Double Wraps";
                        case "N/A":
                        case "Structural":
                        case "Unknown":
                        default:
                            return "Unknown";
                    }
                // TypeB_2002_And_Later sits with the Type C charts here, and this group returns
                // "Unknown" for every connection answer.
                case WindMitFeatureChart.TypeC_Before_2002:
                case WindMitFeatureChart.TypeB_2002_And_Later:
                case WindMitFeatureChart.TypeC_2002_And_Later:
                case WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward:
                    if (_translatedRoofDeck == "Reinforced Concrete Roof Deck")
                        return "Unknown";
                    switch (roofConnection)
                    {
                        case "Toe Nails":
                        case "Clips":
                        case "Single Wraps":
                        case "Double Wraps":
                        case "N/A":
                        case "Structural":
                        case "Unknown":
                        default:
                            return "Unknown";
                    }
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Every chart except None shares one table; None reaches the default "No". A translated
        /// deck of exactly "Reinforced Concrete Roof Deck", which GetRoofDeckAttachment returns
        /// only on Type A and B charts, forces "Yes"; otherwise only "Yes" stays "Yes" and
        /// everything else, null included, gives "No".
        /// </summary>
        private string GetSecondaryWaterResistance(string secondaryWater, string _translatedRoofDeck, WindMitFeatureChart chart)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeA_2002_To_2011:
                case WindMitFeatureChart.TypeA_2011_And_Later:
                case WindMitFeatureChart.TypeB_Before_2002:
                case WindMitFeatureChart.TypeB_2002_And_Later:
                case WindMitFeatureChart.TypeC_Before_2002:
                case WindMitFeatureChart.TypeC_2002_And_Later:
                case WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward:
                    if (_translatedRoofDeck == "Reinforced Concrete Roof Deck")
                        return "Yes";
                    switch (secondaryWater)
                    {
                        case "Yes":
                            return "Yes";
                        case "No":
                        default:
                            return "No";
                    }
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Every chart except None is covered by one of two tables; an unlisted answer gives
        /// "Unknown" on the first table but "Class A" on the Miami_Broward chart.
        /// </summary>
        private string GetOpeningProtection(string _openingProtection, WindMitFeatureChart chart)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeA_2002_To_2011:
                case WindMitFeatureChart.TypeA_2011_And_Later:
                case WindMitFeatureChart.TypeB_Before_2002:
                case WindMitFeatureChart.TypeB_2002_And_Later:
                case WindMitFeatureChart.TypeC_Before_2002:
                case WindMitFeatureChart.TypeC_2002_And_Later:
                    switch (_openingProtection)
                    {
                        case "Unknown or None":
                            // With ho.OpeningProtectionA3 set, "Unknown or None" is raised to
                            // "Class A" unless ho.County, compared in upper case, is Miami-Dade or
                            // Broward.
                            if(ho.OpeningProtectionA3 && ho.County.ToUpper() != "MIAMI-DADE" && ho.County.ToUpper() != "BROWARD")
                                return "Class A";
                            else
                                return "None";
                        case "Basic":
                            return "Class B";
                        case "Hurricane Protection":
                            return "Class A";
                        default:
                            return "Unknown";
                    }
                // The Miami_Broward chart returns "Class A" for every answer, null included.
                case WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward:
                    switch (_openingProtection)
                    {
                        case "Unknown or None":
                        case "Basic":
                        case "Hurricane Protection":
                        default:
                            return "Class A";
                    }
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Before-2002 charts and the Miami_Broward chart always return "Unknown"; the other four
        /// charts map the design wind speed unless the translated deck is concrete.
        /// </summary>
        private string GetWindSpeed(string windSpeedDesign, string _translatedRoofDeck, WindMitFeatureChart chart, string _policyType)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeB_Before_2002:
                case WindMitFeatureChart.TypeC_Before_2002:
                case WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward:
                    switch (windSpeedDesign)
                    {
                        case "100":
                        case "110":
                        case "120":
                        default:
                            return "Unknown";
                    }
                case WindMitFeatureChart.TypeA_2002_To_2011:
                case WindMitFeatureChart.TypeA_2011_And_Later:
                case WindMitFeatureChart.TypeB_2002_And_Later:
                case WindMitFeatureChart.TypeC_2002_And_Later:
                    if (_translatedRoofDeck == "Reinforced Concrete Roof Deck")
                        return "Unknown";
                    // Policy types containing "DW-2" keep only the highest speed: "120" gives "115
                    // to 130 mph", while "100" and "110" give "Unknown". Other policies give "100
                    // mph", "110 mph" or "120 mph or greater".
                    if (_policyType.Contains("DW-2"))
                    {
                        switch (windSpeedDesign)
                        {
                            case "100":
                            case "110":
                                return "Unknown";
                            case "120":
                                return "115 to 130 mph";
                            default:
                                return "Unknown";
                        }
                    }
                    else
                    {
                        switch (windSpeedDesign)
                        {
                            case "100":
                                return "100 mph";
                            case "110":
                                return "110 mph";
                            case "120":
                                return "120 mph or greater";
                            default:
                                return "Unknown";
                        }
                    }
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Narrower than GetWindSpeed: only TypeB_2002_And_Later and TypeC_2002_And_Later map a
        /// value, so both later Type A charts return "Unknown" here even when GetWindSpeed gives
        /// them a speed.
        /// </summary>
        private string GetWindDesign(string windSpeedDesign, string _translatedRoofDeck, WindMitFeatureChart chart)
        {
            switch (chart)
            {
                case WindMitFeatureChart.TypeA_Before_2002:
                case WindMitFeatureChart.TypeA_2002_To_2011:
                case WindMitFeatureChart.TypeA_2011_And_Later:
                case WindMitFeatureChart.TypeB_Before_2002:
                case WindMitFeatureChart.TypeC_Before_2002:
                case WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward:
                    switch (windSpeedDesign)
                    {
                        case "100":
                        case "110":
                        case "120":
                        default:
                            return "Unknown";
                    }
                case WindMitFeatureChart.TypeB_2002_And_Later:
                case WindMitFeatureChart.TypeC_2002_And_Later:
                    if (_translatedRoofDeck == "Reinforced Concrete Roof Deck")
                        return "Unknown";
                    switch (windSpeedDesign)
                    {
                        case "100":
                            return "100 mph";
                        case "110":
                            return "110 mph";
                        case "120":
                            return "120 mph or greater";
                        default:
                            return "Unknown";
                    }
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Passes the three recognised shapes through by exact, case-sensitive text; "N/A", null
        /// and anything else give "Unknown".
        /// </summary>
        private string GetRoofShape(string _roofShape)
        {
            switch (_roofShape)
            {
                case "Gable":
                    return "Gable";
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "N/A":
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Returns a new array on each call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        private double[] GetAOPOptionsAvailable()
        {
            return new double[] { 500, 1000, 2500 };
        }
        /// <summary>
        /// Chosen by substring tests on ho.FormType, with "HO-3" or "HO-8" checked before "HO-4",
        /// and any other form gets {500, 2, 5, 10}. Example: an HO-3 form with coverageA converting
        /// to 150000 gives {2, 5, 10}, while 90000 puts 500 first.
        /// </summary>
        private double[] GetHurricaneOptionsAvailable()
        {
            if (ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-8"))
            {
                int _coverageA = CF.ConvertStringToInteger(coverageA);
                if (_coverageA < 100000)
                    return new double[] { 500, 2, 5, 10 };
                else
                    return new double[] { 2, 5, 10 };
            }
            else if (ho.FormType.Contains("HO-4"))
            {
                // For HO-4 forms the converted coverageC decides: below 10000 gives {500, 10},
                // 10000 to 49999 gives {500, 5, 10}, and 50000 or more gives {500, 2, 5, 10}.
                int _coverageC = CF.ConvertStringToInteger(coverageC);
                if (_coverageC < 10000)
                    return new double[] { 500, 10 };
                else if (_coverageC < 25000)
                    return new double[] { 500, 5, 10 };
                else if (_coverageC < 50000)
                    return new double[] { 500, 5, 10 };
                else if (_coverageC < 100000)
                    return new double[] { 500, 2, 5, 10 };
                else
                    return new double[] { 500, 2, 5, 10 };
            }
            else
                return new double[] { 500, 2, 5, 10 };
        }
        /// <summary>
        /// Raises Coverage C to a quarter of Coverage A only for form types containing "HO-3" or
        /// "MHO"; every other form gets CovC back unchanged.
        /// </summary>
        private string GetMinimumCoverageC(string CovA, string CovC)
        {
            if (!ho.FormType.Contains("HO-3") && !ho.FormType.Contains("MHO"))
                return CovC;

            try
            {
                // Any exception from the conversions or the rounding call is caught below and CovC
                // comes back unchanged. Example: CovA "200000" and CovC "40000" give a ratio of
                // 0.2, so the text of 50000 goes to CF.RoundUpToNextWholeNumber and its result is
                // returned.
                double coverageA = CF.ConvertStringToDouble(CovA);
                double coverageC = CF.ConvertStringToDouble(CovC);

                // If Coverage C is less than 25%, policy must be quoted at the minimum Coverage C.
                if (coverageC / coverageA < 0.25)
                    return CF.RoundUpToNextWholeNumber((coverageA * 0.25).ToString());

                // When coverageA is 0 and coverageC is 0 or more, the double division gives NaN or
                // positive infinity instead of throwing; neither is below 0.25, so CovC comes back
                // here.
                return CovC;
            }
            catch
            {
                return CovC;
            }

        }
        #endregion

        /// <summary>
        /// Chart identifiers returned by GetWindMitFeatureChart and switched on by the roof,
        /// opening and wind methods; None marks a failed selection, and each of those switches
        /// sends it to its default.
        /// </summary>
        private enum WindMitFeatureChart
        {
            None = 0,
            /// <summary>
            /// Type A charts apply only to 1-4 unit buildings on HO-3, HW-2 or HO-8 forms and alone
            /// have a three-way year split, with TypeA_2011_And_Later covering 2012 on.
            /// </summary>
            TypeA_Before_2002 = 1,
            TypeA_2002_To_2011 = 2,
            TypeA_2011_And_Later = 3,
            /// <summary>
            /// Type B charts cover "Type I" buildings and 1-4 unit buildings on other forms, split
            /// at 2002.
            /// </summary>
            TypeB_Before_2002 = 4,
            TypeB_2002_And_Later = 5,
            /// <summary>
            /// Type C charts cover "Type II" and "Type III" buildings; from 2002 on, Miami-Dade and
            /// Broward counties get their own chart.
            /// </summary>
            TypeC_Before_2002 = 6,
            TypeC_2002_And_Later = 7,
            TypeC_2002_And_Later_Miami_Broward = 8
        }
    }
}
