/*
 * Translates submitted property details, loss history and contact numbers into the exact option
 * text a web form expects, and finds form element IDs on the live page. Most converters branch on
 * the shared interviewPage flag and return one of two vocabularies for the same input, often with
 * different defaults. Some methods return a string, while others write straight into shared fields
 * of this partial class (floorList, the basement, claim and phone fields, garageCapacity,
 * smokeDetector, undergroundFuelTank). Because those fields are appended to or left as they are,
 * not cleared, calling such a method again adds to or keeps earlier results. The last three
 * helpers return an empty string on any failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using OpenQA.Selenium;

using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        #region Automate Helper Methods

        /// <summary>
        /// Returns the garage text for the form, and on the interview path also sets garageCapacity
        /// as a side effect. On the interview path it uses the single garage with the lowest
        /// Capacity, ordered by that member's own type, and maps its Type. Otherwise it looks only
        /// at "Attached" garages, takes the largest numeric capacity and returns the capacity text
        /// from GetGarageCapacity, not a type. An empty GarList makes First throw
        /// InvalidOperationException on the interview path. On the other path it yields "None",
        /// because max stays 0.
        /// </summary>
        private string GetGarageType(List<Garages> GarList)
        {
            Garages garToUse;
            string garageType;

            if (interviewPage)
            {
                // First throws if GarList is empty, so callers must pass at least one garage when
                // interviewPage is true.
                garToUse = GarList.OrderBy(g => g.Capacity).First();
                // garageCapacity is assigned only here, so on the non-interview path it keeps
                // whatever value it already had.
                garageCapacity = GetGarageCapacity(garToUse.Capacity);
                switch (garToUse.Type)
                {
                    case "Attached":
                        garageType = "Attached";
                        break;

                    // A detached garage with living space above is reported with the plain
                    // detached label.
                    case "Detached":
                    case "Detached w/ Living Area Above":
                        garageType = "Detached";
                        break;

                    case "Basement Level":
                        garageType = "Basement";
                        break;

                    case "Built in":
                        garageType = "Built-in";
                        break;

                    // Matching is case-sensitive and exact, which is why both the "Carport" and
                    // "CarPort" spellings are listed. Any other spelling falls through to the
                    // default.
                    case "Carport":
                    case "Carport - 1 Wall":
                    case "Carport - 1 Wall-Storage 4x6":
                    case "Carport - 1 Wall-Storage 4x12":
                    case "Carport - 1 Wall-Storage 4x16":
                    case "Carport - 1 Wall-Storage 4x20":
                    case "Carport - 2 Wall":
                    case "Carport - 2 Wall-Storage 4x6":
                    case "CarPort - 2 Wall-Storage 4x12":
                    case "CarPort - 2 Wall-Storage 4x16":
                    case "CarPort - 2 Wall-Storage 4x20":
                    case "CarPort - 3 Wall":
                    case "CarPort - 3 Wall-Storage 4x6":
                    case "CarPort - 3 Wall-Storage 4x12":
                    case "CarPort - 3 Wall-Storage 4x16":
                    case "CarPort - 3 Wall-Storage 4x20":
                        garageType = "Carport";
                        break;

                    // Unrecognised garage types are reported as attached rather than left blank.
                    default:
                        garageType = "Attached";
                        break;
                }
            }
            else
            {
                // max holds the largest attached-garage capacity seen. If no garage is "Attached",
                // it stays 0, and "0" maps to "None" below.
                double max = 0;
                foreach (Garages gar in GarList)
                {
                    if (gar.Type == "Attached")
                    {
                        // The capacity text is passed through CF.GetNumbersAndDecimalOnly and then
                        // CF.ConvertStringToDouble before it is compared, so the comparison is
                        // numeric, not textual.
                        double val = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(gar.Capacity));
                        if (val > max)
                            max = val;
                    }
                }

                // On this path the returned value is capacity text. For example, a largest
                // attached capacity of 2.5 becomes "2.5", which gives "Attached Garage, 2.5 Car".
                garageType = GetGarageCapacity(max.ToString());
            }

            return garageType;
        }

        /// <summary>
        /// Maps the submitted foundation type to the form's wording. The interview path depends on
        /// ho.State as well as on the input, while the other path uses one table for every state.
        /// Unrecognised input becomes a slab value on both paths.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            if (interviewPage)
            {
                // Only SC, NC and GA keep crawl spaces as "Crawl Space" on the interview path.
                // Every other state, MA included, reports crawl spaces as "Slab".
                switch (ho.State)
                {
                    case "SC":
                    case "NC":
                    case "GA":
                        switch (Submitted)
                        {
                            case "Slab":
                            case "Basement":
                                // "Slab" and "Basement" already match the interview option text,
                                // so they are returned unchanged.
                                return Submitted;

                            case "Crawl Space (25%)":
                            case "Crawl Space (50%)":
                            case "Crawl Space (100%)":
                                return "Crawl Space";

                            case "Open Foundation":
                                return "Open";

                            case "Piers (elevated)":
                                return "Piers, Posts and Piles";

                            default:
                                return "Slab";
                        }

                    case "MA":
                    default:
                        switch (Submitted)
                        {
                            case "Slab":
                            case "Basement":
                                return Submitted;

                            case "Open Foundation":
                                return "Open";

                            case "Piers (elevated)":
                                return "Piers, Posts and Piles";

                            case "Crawl Space (25%)":
                            case "Crawl Space (50%)":
                            case "Crawl Space (100%)":
                            default:
                                return "Slab";
                        }
                }
            }

            switch (ho.State)
            {
                case "MA":
                    break;
            }

            // Non-interview vocabulary. Note that "Open Foundation" maps to "Crawlspace" here,
            // while the three crawl space percentages map to "Crawl Space, Unexcavated".
            switch (Submitted)
            {
                case "Slab":
                    return "Slab at Grade";

                case "Basement":
                    return "Basement, Below Grade";

                case "Open Foundation":
                    return "Crawlspace";

                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space, Unexcavated";

                case "Piers (elevated)":
                    return "Piers";
            }

            return "Slab at Grade";
        }

        /// <summary>
        /// Splits the basement into at most two finish lines whose percentages add up to 100, and
        /// writes all four basement fields on every call. The second pair is set to empty strings
        /// when one line covers the whole basement.
        /// </summary>
        private void SetFinishedBasementAmounts()
        {
            // A blank percentage is treated the same as fully finished.
            if (string.IsNullOrWhiteSpace(ho.BasementPercentFinished) || ho.BasementPercentFinished == "100%")
            {
                finishedBasementOne = "Standard Finish";
                finishedBasementOnePct = "100%";
                finishedBasementTwo = "";
                finishedBasementTwoPct = "";
            }
            else if (ho.BasementPercentFinished == "0%")
            {
                finishedBasementOne = "Lower Level Unfinished";
                finishedBasementOnePct = "100%";
                finishedBasementTwo = "";
                finishedBasementTwoPct = "";
            }
            else
            {
                // Any value other than blank, "100%" or "0%" lands here. "25%" gives 30/70, "50%"
                // gives 50/50, and every other value, such as "75%", gives 80/20
                // finished/unfinished.
                finishedBasementOne = "Standard Finish";
                finishedBasementTwo = "Lower Level Unfinished";
                if (ho.BasementPercentFinished == "25%")
                {
                    finishedBasementOnePct = "30%";
                    finishedBasementTwoPct = "70%";
                }
                else if (ho.BasementPercentFinished == "50%")
                {
                    finishedBasementOnePct = "50%";
                    finishedBasementTwoPct = "50%";
                }
                else
                {
                    finishedBasementOnePct = "80%";
                    finishedBasementTwoPct = "20%";
                }
            }
        }

        /// <summary>
        /// Spreads 100 percent of the flooring across floor types in a fixed priority order:
        /// carpet, hardwood, tile, vinyl, marble, laminate, terrazzo. Each entry added to floorList
        /// is a label and a percent string built from the result of CF.RoundUp with 10. Types after
        /// carpet are capped at the share still left, and the method stops once that share is used
        /// up. For example, carpet "60" and hardwood "50" add 60% and then 40% for hardwood, and
        /// tile and the later types are skipped.
        /// </summary>
        private void SetFlooring()
        {
            // total is the share still unassigned. Every later entry is limited to it.
            int total = 100;
            // Null, empty and "0" values are skipped, so a floor type with no share adds no entry.
            if (!string.IsNullOrEmpty(ho.Carpet) && ho.Carpet != "0")
            {
                // Carpet is added without comparing it to total, because it is the first entry and
                // total is still 100.
                floorList.Add("Carpet with Pad, Average Quality", CF.RoundUp(ho.Carpet, 10) + "%");
                total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Carpet, 10));
                if (total == 0) return;
            }

            if (!string.IsNullOrEmpty(ho.Hardwood) && ho.Hardwood != "0")
            {
                // The test is strictly greater than. When the value equals total, the else branch
                // adds total instead, which is the same number, and then ends the method.
                if (total > CF.ConvertStringToInteger(CF.RoundUp(ho.Hardwood, 10)))
                {
                    floorList.Add("Hardwood", CF.RoundUp(ho.Hardwood, 10) + "%");
                    total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Hardwood, 10));
                    if (total == 0) return;
                }
                else
                {
                    // The last share is capped at the remainder, and later floor types are not
                    // considered, even when they were submitted.
                    floorList.Add("Hardwood", total.ToString() + "%");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(ho.Tile) && ho.Tile != "0")
            {
                if (total > CF.ConvertStringToInteger(CF.RoundUp(ho.Tile, 10)))
                {
                    floorList.Add("Tile, Ceramic", CF.RoundUp(ho.Tile, 10) + "%");
                    total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Tile, 10));
                    if (total == 0) return;
                }
                else
                {
                    floorList.Add("Tile, Ceramic", total.ToString() + "%");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(ho.Vinyl) && ho.Vinyl != "0")
            {
                if (total > CF.ConvertStringToInteger(CF.RoundUp(ho.Vinyl, 10)))
                {
                    floorList.Add("Vinyl", CF.RoundUp(ho.Vinyl, 10) + "%");
                    total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Vinyl, 10));
                    if (total == 0) return;
                }
                else
                {
                    floorList.Add("Vinyl", total.ToString() + "%");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(ho.Marble) && ho.Marble != "0")
            {
                if (total > CF.ConvertStringToInteger(CF.RoundUp(ho.Marble, 10)))
                {
                    floorList.Add("Marble", CF.RoundUp(ho.Marble, 10) + "%");
                    total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Marble, 10));
                    if (total == 0) return;
                }
                else
                {
                    floorList.Add("Marble", total.ToString() + "%");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(ho.Laminate) && ho.Laminate != "0")
            {
                if (total > CF.ConvertStringToInteger(CF.RoundUp(ho.Laminate, 10)))
                {
                    floorList.Add("Laminated Wood Flooring", CF.RoundUp(ho.Laminate, 10) + "%");
                    total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Laminate, 10));
                    if (total == 0) return;
                }
                else
                {
                    floorList.Add("Laminated Wood Flooring", total.ToString() + "%");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(ho.Terrazzo) && ho.Terrazzo != "0")
            {
                if (total > CF.ConvertStringToInteger(CF.RoundUp(ho.Terrazzo, 10)))
                {
                    floorList.Add("Tile, Terrazzo", CF.RoundUp(ho.Terrazzo, 10) + "%");
                    total -= CF.ConvertStringToInteger(CF.RoundUp(ho.Terrazzo, 10));
                    if (total == 0) return;
                }
                else
                {
                    // Terrazzo is the last type, so the method ends here whichever branch runs.
                    floorList.Add("Tile, Terrazzo", total.ToString() + "%");
                }
            }
        }

        /// <summary>
        /// Converts a car-count string to the garage capacity option. The interview path returns a
        /// whole number, and the other path returns a labelled attached garage size. For example,
        /// "2" gives "2" on the interview path and "Attached Garage, 2 Car" on the other.
        /// </summary>
        private string GetGarageCapacity(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            if (interviewPage)
            {
                // On the interview path, text that does not parse as a double gives "1". The "0"
                // format prints the number without decimals.
                if (double.TryParse(Submitted, out double cars))
                    return cars.ToString("0");
                return "1";
            }

            // Only these exact strings are recognised. Values such as "9" or "2.25", or numbers
            // written another way, give "None".
            switch (Submitted)
            {
                case "0":
                    return "None";

                case "1":
                case "1.5":
                case "2":
                case "2.5":
                case "3":
                case "3.5":
                case "4":
                case "4.5":
                    // The submitted text goes into the label unchanged, so "3.5" gives "Attached
                    // Garage, 3.5 Car".
                    return string.Format("Attached Garage, {0} Car", Submitted);

                // Counts from 5 to 8.5 all share the 5 Car label.
                case "5":
                case "5.5":
                case "6":
                case "6.5":
                case "7":
                case "7.5":
                case "8":
                case "8.5":
                    return "Attached Garage, 5 Car";
            }

            return "None";
        }

        /// <summary>
        /// Builds one form label for each recognised porch, deck or patio entry in
        /// ho.PorchDeckPatio. Entries are separated by '*', and each is a comma-separated record
        /// whose first field is the type. For example, "Deck - Wood,200*Porch - Screened,100" gives
        /// "Wood Deck, Medium" then "Screened Porch, Medium". Unrecognised types add nothing, and
        /// repeated types add repeated labels.
        /// </summary>
        private List<string> GetPorchDeckPatioData()
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            List<string> fixedCosts = new List<string>();

            // Split runs before the try block, so a null PorchDeckPatio throws out of the method
            // rather than being handled below.
            string[] PDPs = ho.PorchDeckPatio.Split('*');

            // If an exception is thrown inside the loop, the labels already collected are still
            // returned.
            try
            {
                foreach (string s in PDPs)
                {
                    string[] prts = s.Split(',');

                    // The type is trimmed, so spaces after a '*' separator do not stop a match.
                    switch (prts[0].Trim())
                    {
                        case "Porch - Open":
                            fixedCosts.Add("Open Porch, Medium");
                            break;

                        case "Porch - Screened":
                            fixedCosts.Add("Screened Porch, Medium");
                            break;

                        case "Porch - Enclosed - 25%":
                        case "Porch - Enclosed - 50%":
                        case "Porch - Enclosed - 75%":
                        case "Porch - Enclosed - 100%":
                            fixedCosts.Add("Enclosed Porch, Medium");
                            break;

                        case "Deck - Wood":
                            fixedCosts.Add("Wood Deck, Medium");
                            break;

                        case "Deck - Redwood":
                            fixedCosts.Add("Redwood Deck, Medium");
                            break;

                        // A composite deck uses the wood deck label, and an open patio uses the
                        // open porch label, so different inputs can give the same label.
                        case "Deck - Composite":
                            fixedCosts.Add("Wood Deck, Medium");
                            break;

                        case "Patio - Open":
                            fixedCosts.Add("Open Porch, Medium");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }

            return fixedCosts;
        }

        /// <summary>
        /// Maps the kitchen grade. "Basic", "Builders Grade" and unrecognised grades are decided by
        /// ho.SquareFeet: 3000 through 4999 square feet gives "Kitchen, Semi-Custom", and any other
        /// size gives "Kitchen, Builder's Grade". For example, "3200" gives Semi-Custom, and both
        /// "2900" and "5000" give Builder's Grade.
        /// </summary>
        private string GetKitchenGrade(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "Basic":
                case "Builders Grade":
                    int sqft = CF.ConvertStringToInteger(ho.SquareFeet);
                    if (sqft >= 3000 && sqft < 5000) return "Kitchen, Semi-Custom";
                    return "Kitchen, Builder's Grade";

                case "Semi Custom":
                    return "Kitchen, Semi-Custom";

                case "Custom":
                    return "Kitchen, Custom";

                case "Designer":
                    return "Kitchen, Designer";

                default:
                    // The unrecognised-grade branch repeats the square-footage rule of the Basic
                    // case, so an unknown grade is treated as Basic.
                    int rating = CF.ConvertStringToInteger(ho.SquareFeet);
                    if (rating >= 3000 && rating < 5000) return "Kitchen, Semi-Custom";
                    return "Kitchen, Builder's Grade";
            }
        }

        /// <summary>
        /// Only the exact text "No" counts as having no central air. Anything else, including an
        /// empty string, returns the central air label. When the answer is "No", the
        /// UseWallWindUnit boolean in RCE.xml in the site options folder decides between
        /// through-wall units and an empty string. The file is read again on every such call.
        /// </summary>
        private string GetAirConditioning(string Submitted)
        {
            if (Submitted == "No")
            {
                if (XMLClass.GetBooleanNodeValue(Path.Combine(QRGlobals.SiteOptionsFolder, "RCE.xml"), "Options/UseWallWindUnit"))
                {
                    return "Thru-Wall Air Conditioning Units";
                }
                else
                {
                    return "";
                }
            }
            else
                return "Central Air Conditioning, Avg Cost";
        }

        /// <summary>
        /// Maps the roof covering. Poured concrete, superior construction, "Other" and any
        /// unrecognised value all give an empty string, the same result as an unknown input.
        /// </summary>
        private string GetRCERoofCover(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Shingles, Asphalt/Fiberglass";

                case "Superior Construction w/Poured Concrete":
                    return "";

                case "Wood Shingle":
                    return "Shingles, Wood";

                case "Composite Shingle":
                case "Architectural Shingles":
                    return "Shingles, Architectural";

                case "Slate":
                    return "Slate";

                // Barrel, flat and plain tile all map to clay tile. Only "Tile-Concrete" gives the
                // concrete tile label.
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "Tile, Clay";

                case "Tile-Concrete":
                    return "Tile, Concrete";

                case "Metal":
                    return "Steel";

                case "Tar and Gravel":
                    return "Built-Up/Tar and Gravel";

                case "Poured Concrete":
                    return "";

                case "Rolled Roofing":
                    return "Rolled Roof/Single Ply";

                case "Rubber":
                    return "Rubber";

                case "Other":
                    return "";
            }

            return "";
        }

        /// <summary>
        /// The interview path sorts prior liability limits into three buckets around $300,000, and
        /// anything unlisted, including blank, counts as below it. The other path passes through
        /// its three recognised strings and defaults to "Less than $1 million".
        /// </summary>
        private string GetPriorLiabilityLimits(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "$300,000":
                        return "$300,000";

                    case "$400,000":
                    case "$500,000":
                        return "Greater than $300,000";

                    case "":
                    case "First Time Home Buyer":
                    case "No Prior Liability Limit":
                    case "$100,000":
                    case "$200,000":
                    default:
                        return "Less than $300,000";
                }
            }

            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "Less than $1 million":
                    return "Less than $1 million";

                case "$1 Million or higher":
                    return "$1 Million or higher";

                case "No prior carrier":
                    return "No prior carrier";

                default:
                    return "Less than $1 million";
            }
        }

        /// <summary>
        /// Gives the oil tank location from the same fuel strings that SetPrimaryHeat accepts. Only
        /// the three oil tank values give a location, and every other fuel, blank or unknown value
        /// gives "None".
        /// </summary>
        private string SetOilTank(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "":
                case "None":
                    return "None";

                case "Gas":
                    return "None";

                case "Electric":
                    return "None";

                case "Propane":
                    return "None";

                case "Oil tank located inside":
                    return "In Basement";

                case "Oil tank located outside above ground":
                    return "Above Ground";

                case "Oil tank located outside underground":
                    return "In Ground";
            }

            return "None";
        }

        /// <summary>
        /// Only the exact string "Propane" gives "Yes".
        /// </summary>
        private string SetPropaneTank(string Submitted)
        {
            if (Submitted == "Propane") return "Yes";
            return "No";
        }

        /// <summary>
        /// Maps storm protection. Blank, "Unknown or None" and unrecognised values all give "None".
        /// </summary>
        private string SetStormShutters(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "":
                case "Unknown or None":
                    return "None";

                case "Basic":
                    return "Storm Shutters";

                case "Hurricane Protection":
                    return "Storm Shutters and Laminated Glass";
            }

            return "None";
        }

        /// <summary>
        /// The interview path uses an empty string for no sprinklers, while the other path spells
        /// it "None". Unknown values follow the same empty/"None" rule on each path.
        /// </summary>
        private string SetSprinklers(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "":
                    case "None":
                        return "";

                    case "Partial":
                        return "Partial";

                    case "Full":
                        return "Full";
                }
                return "";
            }

            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "":
                case "None":
                    return "None";

                case "Partial":
                    return "Partial";

                case "Full":
                    return "Full";
            }

            return "None";
        }

        /// <summary>
        /// Mirrors SetSprinklers: no alarm is an empty string on the interview path and "None"
        /// otherwise. A central station alarm is "Central" on the interview path and "Central
        /// Station" on the other.
        /// </summary>
        private string BurglarAlarm(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "":
                    case "None":
                        return "";

                    case "Local Burglar Alarm":
                        return "Local";

                    case "Rep to Central Station":
                        return "Central";
                }
                return "";
            }

            switch (ho.State)
            {
                case "MA":
                    break;

                case "TX":
                    break;
            }

            switch (Submitted)
            {
                case "":
                case "None":
                    return "None";

                case "Local Burglar Alarm":
                    return "Local";

                case "Rep to Central Station":
                    return "Central Station";
            }

            return "None";
        }

        /// <summary>
        /// Maps the fire alarm type. On the interview path a smoke alarm is not reported as a fire
        /// alarm; instead it sets smokeDetector to true, which is never set back to false here. On
        /// the other path, TX reports a local fire alarm as "None", while other states report it as
        /// "Local".
        /// </summary>
        private string SetFireAlarm(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "Smoke Alarm":
                        smokeDetector = true;
                        return "";

                    case "Rep to Central Station":
                        return "Central";

                    case "Local Fire Alarm":
                        return "Local";

                    case "":
                    case "None":
                    default:
                        return "";
                }
            }

            switch (ho.State)
            {
                // In TX only a central station alarm changes the result, and every other input
                // gives "None".
                case "TX":
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                        case "Smoke Alarm":
                            return "None";

                        case "Rep to Central Station":
                            return "Central Station";

                        case "Local Fire Alarm":
                        default:
                            return "None";
                    }

                case "MA":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                            return "None";

                        case "Smoke Alarm":
                            return "None";

                        case "Rep to Central Station":
                            return "Central Station";

                        case "Local Fire Alarm":
                            return "Local";

                        default:
                            return "None";
                    }
            }
        }

        /// <summary>
        /// Reads ho.WoodBurningStove directly instead of taking an argument.
        /// </summary>
        private string SetSolidBurningStoves()
        {
            if (!ho.WoodBurningStove) return "No";
            return "Yes";
        }

        /// <summary>
        /// The only secondary heat this method reports is a wood burning stove.
        /// </summary>
        private string SetSecondaryHeat(bool Submitted)
        {
            if (!Submitted) return "None";
            return "Wood Burning Stove";
        }

        /// <summary>
        /// Maps the primary heat source from the fuel or tank string. On the interview path, "None"
        /// gives "No Heating", except in GA where it gives "Other". Propane gives "Other", and each
        /// of the three oil tank values gives "Oil". An underground oil tank also sets
        /// undergroundFuelTank to "YES", which is not reset here. Unrecognised values give
        /// "Electric" on both paths.
        /// </summary>
        private string SetPrimaryHeat(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "None":
                        if (ho.State == "GA") return "Other";
                        return "No Heating";

                    case "Gas":
                        return "Gas";

                    case "Electric":
                        return "Electric";

                    case "Propane":
                        return "Other";

                    case "Oil tank located inside":
                        return "Oil";

                    case "Oil tank located outside above ground":
                        return "Oil";

                    case "Oil tank located outside underground":
                        undergroundFuelTank = "YES";
                        return "Oil";

                    default:
                        return "Electric";
                }
            }

            switch (ho.State)
            {
                case "MA":
                    break;
            }

            // The non-interview path uses the fuller fuel names, for example "Gas" gives "Natural
            // Gas" and "Propane" gives "Liquid Propane Gas".
            switch (Submitted)
            {
                case "None":
                    return "None";

                case "Gas":
                    return "Natural Gas";

                case "Electric":
                    return "Electric";

                case "Propane":
                    return "Liquid Propane Gas";

                case "Oil tank located inside":
                    return "Oil";

                case "Oil tank located outside above ground":
                    return "Oil";

                case "Oil tank located outside underground":
                    return "Oil";

                default:
                    return "Electric";
            }
        }

        /// <summary>
        /// The interview path adds "Entirely" to most pipe materials (Polybutylene is passed
        /// through unchanged), and the other path uses bare names, with galvanized pipe spelled out
        /// as steel. Unrecognised values give copper on both paths.
        /// </summary>
        private string SetPlumbingType(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "Copper":
                        return "Entirely Copper";

                    case "Galvanized":
                        return "Entirely Galvanized";

                    case "PEX":
                        return "Entirely PEX";

                    case "Polybutylene":
                        return "Polybutylene";

                    case "PVC":
                        return "Entirely PVC";

                    default:
                        return "Entirely Copper";
                }
            }

            switch (ho.State)
            {
                case "MA":
                    break;
            }

            switch (Submitted)
            {
                case "Copper":
                    return "Copper";

                case "Galvanized":
                    return "Galvanized Steel";

                case "PEX":
                    return "PEX";

                case "Polybutylene":
                    return "Polybutylene";

                case "PVC":
                    return "PVC";

                default:
                    return "Copper";
            }
        }

        /// <summary>
        /// Only staffed or controlled gates ("24 hr Security", "24 hr Manned Gate", "Passkey Gate")
        /// count as a gated community. "Single Entry", "No" and unknown values give "No". The
        /// interview path upper-cases the result, so it returns "YES" or "NO".
        /// </summary>
        private string SetGatedCommunity(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            string result;

            switch (Submitted)
            {
                case "No":
                    result = "No";
                    break;

                case "Single Entry":
                    result = "No";
                    break;

                case "24 hr Security":
                    result = "Yes";
                    break;

                case "24 hr Manned Gate":
                    result = "Yes";
                    break;

                case "Passkey Gate":
                    result = "Yes";
                    break;

                default:
                    result = "No";
                    break;
            }

            return interviewPage ? result.ToUpper() : result;
        }

        /// <summary>
        /// Adds each qualifying claim to the parallel lists claimDate, claimType, claimCat,
        /// claimDescription and claimAmount, so the same index in each list describes the same
        /// claim. The lists are appended to and not cleared, so a second call adds more entries.
        /// Sets losses and, for an earthquake at the current residence, priorEarthquakeLoss.
        /// </summary>
        private void GetClaims(List<Claim> lstClaims)
        {
            foreach (Claim claim in lstClaims)
            {
                // A claim is included only when it has a date and CF.GetYearsDifferenceFromDate
                // gives less than 6. So a result of 5 is kept and a result of 6 is excluded.
                if (!string.IsNullOrEmpty(claim.Date) && CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 6)
                {
                    losses = "Yes";
                    if (claim.ClaimDetail == "Earthquake" && !claim.PriorResidence)
                        priorEarthquakeLoss = "Yes";
                    claimDate.Add(claim.Date);
                    claimType.Add(GetLossType(claim.ClaimDetail));
                    if (claim.CatastrophicLoss)
                        claimCat.Add("Yes");
                    else
                        claimCat.Add("No");

                    claimDescription.Add(claim.ClaimDetail);
                    // A missing amount is recorded as "1000", so claimAmount stays the same length
                    // as the other lists.
                    if (!string.IsNullOrEmpty(claim.Amount))
                        claimAmount.Add(claim.Amount);
                    else
                        claimAmount.Add("1000");
                }
                else
                {
                    // The message is skipped when the claim Id's text already appears anywhere in
                    // pqMessages. This is a substring test, so any earlier text containing the
                    // same digits also suppresses the message.
                    if (!pqMessages.Contains(claim.Id.ToString()))
                        pqMessages += string.Format("Claim with Id {0} not included: more than 5 years old or date was not provided", claim.Id);
                }
            }

            // losses becomes "No" only when claimDate is empty after the loop, which also takes
            // into account entries left from earlier calls.
            if (!claimDate.Any())
                losses = "No";

            // Upper-casing happens after the "No" fallback, so the interview path gets "YES" or
            // "NO".
            if (interviewPage)
                losses = losses.ToUpper();
        }

        /// <summary>
        /// Maps a claim description to a loss category in one of two vocabularies. For example,
        /// "Hurricane" stays "Hurricane" on the interview path but becomes "Wind" on the other, and
        /// "Plumbing" becomes "Water Damage" or "Water - Freezing or Burst Pipes". Unrecognised
        /// descriptions default to "All Other" on the interview path and "Liability - Other"
        /// otherwise.
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    break;
            }

            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "Falling Objects":
                        return "Liability";

                    case "Lightning":
                        return "Lightning";

                    case "Hail":
                        return "Hail";

                    // These descriptions already match the interview categories and are returned
                    // unchanged.
                    case "Credit Card":
                    case "Earthquake":
                    case "Flood":
                    case "Hurricane":
                    case "Sinkhole":
                    case "Tornado":
                    case "Wind":
                        return Submitted;

                    case "Landslide":
                        return "Earth Movement";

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
                        return "Dog Bite";

                    case "Animal Related (non-bite) - Bodily Injury":
                    case "Sports Related - Bodily Injury":
                    case "Other Bodily Injury":
                        return "Liability";

                    case "Fall on Ice and Snow - Bodily Injury":
                    case "Fall Inside Home - Bodily Injury":
                    case "Fall Outside Home - Bodily Injury":
                        return "Slip/Fall";

                    case "Animal Related - Property Damage":
                    case "Sports Related - Property Damage":
                    case "Property Damage to Property of Others":
                        return "Damage To Property Of Others";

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
                        return "Theft - Burglary";

                    case "Mysterious Disappearance - On Premises":
                    case "Mysterious Disappearance - Off Premises":
                        return "Mysterious Disappearance";

                    case "Plumbing":
                    case "Sewer Back-up":
                        return "Water Damage";

                    case "Money":
                    case "Securities":
                    case "Computer":
                    case "Refrigerator Contents":
                        return "Extended Coverage Perils";

                    case "SPP Physical Damage":
                    case "Watercraft Physical Damage":
                    case "Other Personal Property":
                    case "Explosion":
                        return "Physical Damage";

                    case "Falling Trees":
                    case "Glass":
                        return "Physical Damage";

                    // "Smoke" and "Rot/Mold/Fungi" return "All Others", a different string from
                    // the "All Other" default below.
                    case "Smoke":
                        return "All Others";

                    case "Vandalism, Riot, Civil Commotion":
                        return "Vandalism";

                    case "Rot/Mold/Fungi":
                        return "All Others";

                    case "Other Physical Damage":
                        return "Physical Damage";

                    case "Loss Assessment - Act of God":
                    case "Loss Assessment - Non Act of God":
                    default:
                        return "All Other";
                }
            }

            // Non-interview vocabulary. Several property items, such as money, computers, falling
            // trees and glass, map to the property damage liability label.
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Liability - Property Damage";

                case "Lightning":
                    return "Fire - Lightning";

                case "Hail":
                    return "Hail";

                case "Wind":
                case "Hurricane":
                case "Tornado":
                    return "Wind";

                case "Earthquake":
                    return "Earth Movement / Volcano";

                case "Landslide":
                    return "Earth Movement / Volcano";

                case "Flood":
                    return "Water - Flooding";

                case "Sinkhole":
                    return "Sinkhole";

                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "All Other Property Damage Losses";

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
                    return "Liability - Dog Bite";

                case "Animal Related (non-bite) - Bodily Injury":
                    return "Liability - Other";

                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                    return "Liability - Slip / Fall";

                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Liability - Other";

                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "Liability - Property Damage";

                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Liability - Other";

                case "Theft":
                    return "Theft - Other";

                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance";

                case "Plumbing":
                    return "Water - Freezing or Burst Pipes";

                case "Sewer Back-up":
                    return "Water - Other";

                case "Credit Card":
                    return "Theft - Credit Card";

                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                    return "Liability - Property Damage";

                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                    return "PD - Explosion, Riot, Aircraft, Vehicles";

                case "Falling Trees":
                case "Glass":
                    return "Liability - Property Damage";

                case "Smoke":
                    return "Smoke / Soot / Puff Back";

                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism or Malicious Mischief";

                case "Rot/Mold/Fungi":
                    return "Mold";

                case "Other Physical Damage":
                    return "Liability - Property Damage";

                default:
                    return "Liability - Other";
            }
        }

        /// <summary>
        /// Fills up to three phone slots from client.PhoneNumber, client.PhoneCell and
        /// client.PhoneNumberAlt, in that order of preference. The first number present becomes
        /// primary, and the rest move up to fill the next slots. The third slot is used only when
        /// all three are present. Each number is reduced with CF.GetNumbersOnly and split 3/3/4
        /// only when exactly ten characters remain. Otherwise the type is still set but the parts
        /// keep their earlier values, for example an eleven-digit number with a leading country
        /// code.
        /// </summary>
        private void ParsePhoneNumber()
        {
            if (!string.IsNullOrEmpty(client.PhoneNumber))
            {
                primaryPhoneType = "Home";
                string phone = CF.GetNumbersOnly(client.PhoneNumber);
                if (phone.Length == 10)
                {
                    primaryPhoneAreaCode = phone.Substring(0, 3);
                    primaryPhoneFirstThree = phone.Substring(3, 3);
                    primaryPhoneLastFour = phone.Substring(6, 4);
                }

                if (!string.IsNullOrEmpty(client.PhoneCell))
                {
                    secondaryPhoneType = "Mobile";
                    string phoneCell = CF.GetNumbersOnly(client.PhoneCell);
                    if (phoneCell.Length == 10)
                    {
                        secondaryPhoneAreaCode = phoneCell.Substring(0, 3);
                        secondaryPhoneFirstThree = phoneCell.Substring(3, 3);
                        secondaryPhoneLastFour = phoneCell.Substring(6, 4);
                    }
                }

                if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
                {
                    thirdPhoneType = "Home";
                    string phoneNumberAlt = CF.GetNumbersOnly(client.PhoneNumberAlt);
                    if (phoneNumberAlt.Length == 10)
                    {
                        thirdPhoneAreaCode = phoneNumberAlt.Substring(0, 3);
                        thirdPhoneFirstThree = phoneNumberAlt.Substring(3, 3);
                        thirdPhoneLastFour = phoneNumberAlt.Substring(6, 4);
                    }
                }
            }
            else if (!string.IsNullOrEmpty(client.PhoneCell))
            {
                // With no home number, the cell phone becomes primary, and the alternate number,
                // if present, takes the secondary slot with type "Home".
                primaryPhoneType = "Mobile";
                string phone = CF.GetNumbersOnly(client.PhoneCell);
                if (phone.Length == 10)
                {
                    primaryPhoneAreaCode = phone.Substring(0, 3);
                    primaryPhoneFirstThree = phone.Substring(3, 3);
                    primaryPhoneLastFour = phone.Substring(6, 4);
                }

                if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
                {
                    secondaryPhoneType = "Home";
                    string phoneNumberAlt = CF.GetNumbersOnly(client.PhoneNumberAlt);
                    if (phoneNumberAlt.Length == 10)
                    {
                        secondaryPhoneAreaCode = phoneNumberAlt.Substring(0, 3);
                        secondaryPhoneFirstThree = phoneNumberAlt.Substring(3, 3);
                        secondaryPhoneLastFour = phoneNumberAlt.Substring(6, 4);
                    }
                }
            }
            else if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
            {
                // When only the alternate number exists, it becomes primary with type "Home".
                primaryPhoneType = "Home";
                string phone = CF.GetNumbersOnly(client.PhoneNumberAlt);
                if (phone.Length == 10)
                {
                    primaryPhoneAreaCode = phone.Substring(0, 3);
                    primaryPhoneFirstThree = phone.Substring(3, 3);
                    primaryPhoneLastFour = phone.Substring(6, 4);
                }
            }
        }

        /// <summary>
        /// The interview path uses upper-case "YES"/"NO", and the other path uses "Yes"/"No".
        /// </summary>
        private string GetYesNoFromBool(bool Submitted)
        {
            if (interviewPage)
                return Submitted ? "YES" : "NO";
            return Submitted ? "Yes" : "No";
        }

        /// <summary>
        /// A value counts as good unless it is null, empty, "0", "NoPage" or "Failed".
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrEmpty(test) && test != "0" && test != "NoPage" && test != "Failed")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the "for" attribute of the first label element found with the given text, which
        /// is the ID of the field that label belongs to. It returns an empty string when the
        /// browser is not an AutomateChrome, when no label matches, or when any exception is
        /// thrown.
        /// </summary>
        private string GetFieldIDByLabelFor(string Submitted)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> eles = chrome.FindElementsByText("label", Submitted);
                    if (eles.Count > 0)
                        return eles[0].GetAttribute("for");
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Finds the first table cell with the given text, moves to its containing row and returns
        /// the id of the first &lt;i&gt; element in that row. A row with no &lt;i&gt; makes the [0]
        /// index throw, and the catch turns that into an empty string.
        /// </summary>
        private string GetImageIDByTableCellText(string Submitted)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> eles = chrome.FindElementsByText("td", Submitted);
                    if (eles.Count > 0)
                    {
                        IWebElement tr = chrome.ContainingTableRow(eles[0]);
                        return tr.FindElements(By.TagName("i"))[0].GetAttribute("id");
                    }
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Works like GetImageIDByTableCellText but returns the id of the first &lt;select&gt; in
        /// the row. The index picks which matching cell to use. The Count check only covers an
        /// empty result, so an index past the last match throws, and the catch returns an empty
        /// string.
        /// </summary>
        private string GetSelectListIDByTableCellText(string Submitted, int index = 0)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> eles = chrome.FindElementsByText("td", Submitted);
                    if (eles.Count > 0)
                    {
                        IWebElement tr = chrome.ContainingTableRow(eles[index]);
                        return tr.FindElements(By.TagName("select"))[0].GetAttribute("id");
                    }
                }
            }
            catch { }

            return "";
        }

        #endregion Automate Helper Methods
    }
}
