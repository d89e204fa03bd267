/*
 * Converts submitted dwelling, coverage and applicant values into the option labels that this site
 * class uses, one small method per field. Most methods are string switches that either translate
 * known inputs, pass unknown inputs through unchanged, or fall back to a fixed default. The
 * coverage helpers parse numbers through CF and return only the amount above an included
 * percentage of CovA. A few methods also read the shared ho object (garage list, frame and masonry
 * construction, policy and purchase dates). None of them change state, so they can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using static System.Net.Mime.MediaTypeNames;
using static System.Web.HttpUtility;

namespace CyviRix
{
	public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
	{
		private string GetIncreasedCoverageByAmount(string Coverage, string CovA, int PctIncluded)
		{
            if (string.IsNullOrEmpty(Coverage) == false)
            {
                try 
                {
                    double dCoverage = Convert.ToDouble(CF.GetNumbersOnly(Coverage));
                    double dCovA = Convert.ToDouble(CF.GetNumbersOnly(CovA));
                    double dCovAProperAmount = (dCovA * PctIncluded) / 100;
                    // When Coverage does not exceed the included amount, nothing is added, so ""
                    // is returned. E.g. Coverage 15000 against an included 20000
                    // returns "".
                    if (dCoverage > dCovAProperAmount)
                    {
                        // Ceiling rounds a fractional excess up, so an excess of 4999.2 is
                        // returned as "5000".
                        double dProperAmount = Math.Ceiling(dCoverage - dCovAProperAmount);
                        return dProperAmount.ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                catch { }
            }
            else
            {
                return "";
            }

			return "";
		}

        /// <summary>
        /// Works like GetIncreasedCoverageByAmount, except the input is a percentage of CovA. For
        /// example, Pct "15", CovA "200000" and PctIncluded 10 give a submitted 30000 against an
        /// included 20000, which returns "10000". Any exception is swallowed and the method returns
        /// "".
        /// </summary>
        private string GetIncreasedCoverageByPct(string Pct, string CovA, int PctIncluded)
        {
            if (string.IsNullOrEmpty(Pct) == false)
            {
                try
                {
                    double dPct = Convert.ToDouble(CF.GetNumbersOnly(Pct));
                    double dCovA = Convert.ToDouble(CF.GetNumbersOnly(CovA));
                    // A percentage equal to or below the included percentage adds nothing, so
                    // execution skips to the final return "".
                    if (dPct > PctIncluded)
                    {
                        double dCovAProperAmount = (dCovA * PctIncluded) / 100;
                        double dSubmittedCovAAmount = (dCovA * dPct) / 100;
                        double dIncreasedPctBy = dSubmittedCovAAmount - dCovAProperAmount;
                        if (dIncreasedPctBy > 0)
                        {
                            double dProperAmount = Math.Ceiling(dIncreasedPctBy);
                            return dProperAmount.ToString();
                        }
                    }
                }
                catch { }
            }
            else
            {
                return "";
            }

            return "";
        }
        /// <summary>
        /// Returns "None" when the passed list is null or empty. Otherwise it maps the Type of the
        /// first entry in ho.GarageList to the site's garage label. Unlisted types and an empty
        /// type both give "".
        /// </summary>
        private string GetGarageType(List<Garages> GarList)
        {
            if (GarList == null || GarList.Count == 0)
            {
                return "None";
            }
            else
            {
                switch (ho.GarageList[0].Type)
                {
                    case "":
                        return "";
                    case "Attached":
                        return "Attached/Built-In";
                    case "Detached":
                    case "Detached w/ Living Area Above":
                        return "Detached";
                    case "Basement Level":
                        return "Basement";
                    case "Built in":
                        return "Attached/Built-In";
                    //all types of carports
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
                        return "Carport";
                    default: return "";
                }
            }
        }
        /// <summary>
        /// Adds up the Capacity of every garage in the list and maps the total to a half-step car
        /// label. For example, garages of 1 and 1.5 give 2.5, which becomes "2.5 Car". A null or
        /// empty list, or a total below 1, gives "None".
        /// </summary>
        private string GetGarageCapacity(List<Garages> GarList)
        {
            if (GarList == null || GarList.Count == 0) return "None";

            double dCapacity = 0;
            foreach (Garages g in GarList)
            {
                dCapacity += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(g.Capacity));
            }
            // The checks use exact equality on whole and half steps from 1 to 4. Any other total
            // of at least 1, such as 1.25 or anything above 4, reaches the final else and returns
            // "4.5 Car".
            if (dCapacity < 1) return "None";
            else if (dCapacity == 1) return "1 Car";
            else if (dCapacity == 1.5) return "1.5 Car";
            else if (dCapacity == 2) return "2 Car";
            else if (dCapacity == 2.5) return "2.5 Car";
            else if (dCapacity == 3) return "3 Car";
            else if (dCapacity == 3.5) return "3.5 Car";
            else if (dCapacity == 4) return "4 Car";
            else return "4.5 Car";
        }
        /// <summary>
        /// Null or empty input defaults to a half bath. Any text containing "Three", anywhere and
        /// in that exact case, is treated as a three-quarter bath.
        /// </summary>
        private string GetHalfBathType(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted)) return "1/2 Bathroom";
            if (Submitted.Contains("Three")) return "3/4 Bathroom";
            else return "1/2 Bathroom";
        }
        /// <summary>
        /// Maps submitted story counts to labels. "Tri-Level" is reported as "3 Stories". Any value
        /// not listed, including "3.5", gives "".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1 Story";
                case "1.5": return "1.5 Stories";
                case "2": return "2 Stories";
                case "2.5": return "2.5 Stories";
                case "3": return "3 Stories";
                case "4": return "4 Stories";
                case "Bi-Level": return "Bi-Level/Raised Ranch";
                case "Tri-Level": return "3 Stories";
                default: return "";
            }
        }
        /// <summary>
        /// Static mapping from submitted dwelling type to structure label. End and center units of
        /// townhouses and rowhouses map to attached end and attached interior units. Condo and
        /// Apartment both map to "Multi-Family", Mobile Home gives "", and unknown values pass
        /// through unchanged.
        /// </summary>
        private static string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "Single Family Detached";
                case "Townhouse (End Unit)": return "Single Family Attached End";
                // The rowhouse keys have no space before the parenthesis, unlike the townhouse
                // keys, so an input must match each spelling exactly.
                case "Rowhouse(End Unit)": return "Single Family Attached End";
                case "Townhouse (Center Unit)": return "Single Family Attached Interior Unit";
                case "Rowhouse(Center Unit)": return "Single Family Attached Interior Unit";
                case "Duplex": return "Two Family -Duplex";
                case "Triplex": return "Three Family -Tri-plex";
                case "Quadplex": return "Four Family -Fourplex";
                case "Condo":return "Multi-Family";
                case "Apartment": return "Multi-Family";
                case "Mobile Home": return "";
                default: return Submitted;
            }
        }
        /// <summary>
        /// Groups the submitted roof materials into the site's fewer categories. All asphalt,
        /// composite and architectural shingles share one label, and clay, flat and barrel tile all
        /// map to "Tile - Clay". Unlisted materials pass through as submitted.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle": return "Shingle, Asphalt/Fiberglass";
                case "Superior Construction w/Poured Concrete": return "Other";
                case "Wood Shingle": return "Shingle, Wood";
                case "Composite Shingle": return "Shingle, Asphalt/Fiberglass";
                case "Architectural Shingles": return "Shingle, Asphalt/Fiberglass";
                case "Clay Tile": return "Tile - Clay";
                case "Flat Tile": return "Tile - Clay";
                case "Tile": return "Tile - Clay";
                case "Tile-Concrete": return "Tile - Concrete";
                case "Metal": return "Metal";
                case "Tar and Gravel": return "Tar+Gravel";
                case "Barrel Tile": return "Tile - Clay";
                case "Poured Concrete": return "Other";
                case "Rolled Roofing": return "Other";
                case "Rubber": return "Other";
                case "Other": return "Other";
                default: return Submitted;
            }
        }
        /// <summary>
        /// Normalizes a BCEG grade to two digits, accepting both "5" and "05" as "05". "10", "98"
        /// and "99" are kept as they are. Anything else, including null, becomes "99".
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "01";
                case "01": return "01";
                case "2": return "02";
                case "02": return "02";
                case "3": return "03";
                case "03": return "03";
                case "4": return "04";
                case "04": return "04";
                case "5": return "05";
                case "05": return "05";
                case "6": return "06";
                case "06": return "06";
                case "7": return "07";
                case "07": return "07";
                case "8": return "08";
                case "08": return "08";
                case "9": return "09";
                case "09": return "09";
                case "10": return "10";
                case "98": return "98";
                case "99": return "99";
                default: return "99";
            }
        }
        /// <summary>
        /// Chooses the construction type from the primary category. When Submitted is "Masonry",
        /// the label comes from the second argument, and an unlisted masonry value is returned as
        /// given. "Mixed Masonry-Frame" yields "", while "Frame" and any other category yield "Wood
        /// Framing".
        /// </summary>
        private string GetConstructionType(string Submitted, string Construction)
        {
            switch (Submitted)
            {
                case "Masonry":
                    {
                        switch (Construction)
                        {
                            case "Concrete Block": return "Concrete Block";
                            case "Concrete Block - Stucco": return "Concrete Block";
                            case "Solid Brick": return "Solid Brick Construction";
                            case "Solid Stone": return "Solid Brick Construction";
                            case "Superior": return "Reinforced Masonry";
                            default: return Construction;
                        }
                    }
                case "Frame": return "Wood Framing"; ;
                case "Mixed Masonry-Frame": return "";
                default: return "Wood Framing"; ;
            }
        }
        /// <summary>
        /// Single-argument form keyed on the exterior construction value. Every siding, veneer,
        /// EIFS and log wall counts as wood framing, and "Superior" counts as reinforced masonry.
        /// The mixed percentage cases call this method again on a value read from ho.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Concrete Block";
                case "Concrete Block - Stucco": return "Concrete Block";
                case "Solid Brick": return "Solid Brick Construction";
                case "Solid Stone": return "Solid Brick Construction";
                case "Hardiplank Siding": return "Wood Framing";
                case "Frame": return "Wood Framing";
                case "Frame - Stucco": return "Wood Framing";
                case "Aluminum Siding": return "Wood Framing";
                case "Vinyl Siding": return "Wood Framing";
                case "Wood Siding": return "Wood Framing";
                case "Masonry Veneer": return "Wood Framing";
                case "Brick Veneer": return "Wood Framing";
                case "Stone Veneer": return "Wood Framing";
                case "EIFS": return "Wood Framing";
                case "Logs": return "Wood Framing";
                case "Superior": return "Reinforced Masonry";
                // The 50/50 and 67/33 splits take the type from ho.FrameConstruction, and the
                // 75/25 split takes it from ho.MasonryConstruction.
                case "Masonry 50% - Frame 50%": return GetConstructionType(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%": return GetConstructionType(ho.MasonryConstruction);
                case "Masonry 67% - Frame 33%": return GetConstructionType(ho.FrameConstruction);
                default: return "Wood Framing";
            }
        }

        /// <summary>
        /// Maps the same construction values to an exterior wall finish rather than a structural
        /// type. For example, "Concrete Block" becomes "Stucco", and every mixed masonry/frame
        /// split becomes "Brick or Stone Veneer". Unlisted values pass through.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Stucco";
                case "Concrete Block - Stucco": return "Stucco";
                case "Solid Brick": return "Brick or Stone Veneer";
                case "Solid Stone": return "Brick or Stone Veneer";
                case "Hardiplank Siding": return "Siding - Hardiboard";
                case "Frame": return "Siding - Wood";
                case "Frame - Stucco": return "Stucco";
                case "Aluminum Siding": return "Siding - Metal";
                case "Vinyl Siding": return "Siding - Vinyl";
                case "Wood Siding": return "Siding - Wood";
                case "Masonry Veneer": return "Brick or Stone Veneer";
                case "Brick Veneer": return "Brick or Stone Veneer";
                case "Stone Veneer": return "Brick or Stone Veneer";
                case "EIFS": return "Stucco";
                case "Logs": return "Siding - Wood";
                case "Superior": return "Stucco";
                case "Masonry 50% - Frame 50%":return "Brick or Stone Veneer";
                case "Masonry 75% - Frame 25%":return "Brick or Stone Veneer";
                case "Masonry 67% - Frame 33%":return "Brick or Stone Veneer";
                default: return Submitted;
            }
        }

        /// <summary>
        /// An empty shape or "N/A" becomes "Other". Gable, Hip, Flat and any unlisted shape are
        /// returned unchanged.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Other";
                case "N/A": return "Other";
                case "Gable": return "Gable";
                case "Hip": return "Hip";
                case "Flat": return "Flat";
                default: return Submitted;
            }
        }

     
        /// <summary>
        /// Public static mapping of foundation types. Crawl spaces of 25% and 50% count as open or
        /// lattice, while 100% counts as fully enclosed. "Piers (elevated)" becomes "Pilings", and
        /// "Open Foundation" yields "".
        /// </summary>
        public static string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "Concrete Slab";
                case "Open Foundation": return "";
                case "Crawl Space (25%)": return "Crawlspace (open or lattice)";
                case "Crawl Space (50%)": return "Crawlspace (open or lattice)";
                case "Crawl Space (100%)": return "Crawlspace (fully enclosed)";
                case "Piers (elevated)": return "Pilings";
                case "Basement": return "Basement";
                default: return Submitted;
            }
        }
        
        /// <summary>
        /// Only "Yes" and "No" are recognized, with "No" becoming "None". An empty value or
        /// anything else reports "Unknown".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Unknown";
                case "Yes": return "Yes";
                case "No": return "None";
                default: return "Unknown";
            }
        }
        
        /// <summary>
        /// Translates roof deck attachment levels A, B and C into the full nail-schedule
        /// descriptions. Both spellings of the reinforced concrete deck map to level E. An empty
        /// value becomes "Unknown", and other values pass through.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Unknown";
                case "Unknown": return "Unknown";
                case "Level A": return "A - Plywood/OSB w6 penny common nails at 6\"/12\"";
                case "Level B": return "B - Plywood/OSB w/8 penny common nails at 6\"/12\"";
                case "Level C": return "C - Plywood/OSB w/8 penny common nails at 6\"/16\"";
                case "Reinf Concrete Roof Deck": return "E - Reinforced Concrete Roof Deck";
                case "Reinforced Concrete Roof Deck": return "E - Reinforced Concrete Roof Deck";
                default: return Submitted;
            }
        }

        /// <summary>
        /// Unlike most mappings here, the default is "Unknown" rather than the submitted value.
        /// "Structural" and "N/A" are also reported as "Unknown", and "Clips" is widened to "Clips
        /// or Diamonds".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "Unknown";
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips or Diamonds";
                case "Single Wraps": return "Single Wraps";
                case "Double Wraps": return "Double Wraps";
                case "Structural": return "Unknown";  
                case "N/A": return "Unknown";  
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Reduces roof covering to FBC or non-FBC equivalence. Both the 1994 and 2001 FBC values,
        /// and a reinforced concrete roof deck under either spelling, count as "FBC Equivalent".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "Unknown";
                case "Unknown": return "Unknown";
                case "Non-FBC": return "Non-FBC Equivalent";
                case "Meets FBC 2001": return "FBC Equivalent";
                case "Meets FBC 1994": return "FBC Equivalent";
                case "Reinf Concrete Roof Deck": return "FBC Equivalent";
                case "Reinforced Concrete Roof Deck": return "FBC Equivalent";
                default: return Submitted;
            }
        }

        /// <summary>
        /// Empty and "None" both give "None". "Partial" is spelled out as every area except attics,
        /// closets and bathrooms, and other values pass through.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "None";
                case "None": return "None";
                case "Partial": return "All Areas Except Attics, Closets, Bathrooms";
                case "Full": return "All Areas";
                default: return Submitted;
            }
        }
        /// <summary>
        /// Only a 24-hour manned gate or a passkey gate counts as gated. Single entry, 24-hour
        /// security without a gate, and any unlisted value all give "No".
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
        /// An empty value and "Unknown or None" both give "None". "Hurricane Protection" is
        /// shortened to "Hurricane", and other values pass through.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "None";
                case "Basic": return "Basic";
                case "Unknown or None": return "None";
                case "Hurricane Protection": return "Hurricane";
                default: return Submitted;
            }
        }

        /// <summary>
        /// Empty and "None" give "None". Local and central-station alarms are shortened to "Local"
        /// and "Central Station", and other values pass through.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "None";
                case "None": return "None";
                case "Local Burglar Alarm": return "Local";
                case "Rep to Central Station": return "Central Station";
                default: return Submitted;
            }
        }

        /// <summary>
        /// Both a plain smoke alarm and a local fire alarm map to "Local". Empty and "None" give
        /// "None", and unlisted values pass through.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "None";
                case "None": return "None";
                case "Smoke Alarm": return "Local";
                case "Rep to Central Station": return "Central Station";
                case "Local Fire Alarm": return "Local";
                default: return Submitted;
            }
        }

        /// <summary>
        /// Only "Primary" and "Rental" are relabelled. "Secondary", "Seasonal" and unlisted values
        /// are returned unchanged.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Primary/Owner Occupied";
                case "Secondary": return "Secondary";
                case "Seasonal": return "Seasonal";
                case "Rental": return "Occupied by Tenant";
                default: return Submitted;
            }
        }

        /// <summary>
        /// Maps a count of years of ownership to a label. Values 5 through 15, and "15+", all
        /// become "5+ Years". "0" and any value not listed, such as "16", give "None".
        /// </summary>
        private string GetHomeOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "0": return "None";
                case "1": return "1 Year";
                case "2": return "2 Years";
                case "3": return "3 Years";
                case "4": return "4 Years";
                case "5":  
                case "6":  
                case "7": 
                case "8": 
                case "9":
                case "10":  
                case "11": 
                case "12":  
                case "13":  
                case "14": return "5+ Years";
                case "15": return "5+ Years";
                case "15+": return "5+ Years";
                default: return "None";
            }
        }
        /// <summary>
        /// Same labels as GetHomeOwnership, but derived from the whole-year difference CF computes
        /// from the purchase date. For example, 0 or a negative count gives "None", 3 gives "3
        /// Years" and 7 gives "5+ Years".
        /// </summary>
        private string GetHomeOwnershipUsingPurchaseDate(string Submitted)
        {
            int iYears = CF.GetYearsDifferenceFromDate(Submitted,false,false);
            if (iYears<1)
            {
                return "None";
            }
            else if (iYears<2)
            {
                return "1 Year";
            }
            else if (iYears<3)
            {
                return "2 Years";
            }
            else if (iYears<4)
            {
                return "3 Years";
            }
            else if (iYears<5)
            {
                return "4 Years";
            }
            else
            {
                return "5+ Years";
            }
        }

        /// <summary>
        /// Maps prior bodily injury limits onto the site's fixed tiers. Some inputs move to the
        /// tier above, such as 25/25 to $25,000/$50,000, and some move down, such as 300/300 to
        /// $250,000/$500,000. Combined single limits are placed in matching tiers. Unlisted values
        /// default to the lowest tier, $10,000/$20,000.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "No Prior Bodily Injury Limit";
                case "No Coverage": return "No Prior Bodily Injury Limit";
                case "10/20": return "$10,000/$20,000";
                case "15/30": return "$15,000/$30,000";
                case "25/25": return "$25,000/$50,000";
                case "25/50": return "$25,000/$50,000";
                case "50/50": return "$50,000/$100,000";
                case "50/100": return "$50,000/$100,000";
                case "100/100": return "$100,000/$300,000";
                case "100/300": return "$100,000/$300,000";
                case "250/500": return "$250,000/$500,000";
                case "300/300": return "$250,000/$500,000";
                case "500/500": return "$500,000/$500,000 and greater";
                case "1000/1000": return "$500,000/$500,000 and greater";
                case "55CSL": return "$50,000/$100,000";
                case "100CSL": return "$100,000/$300,000";
                case "300CSL": return "$250,000/$500,000";
                case "500CSL": return "$500,000/$500,000 and greater";
                default: return "$10,000/$20,000";
            }
        }
        /// <summary>
        /// "0" becomes "&lt;1 Year" and values 1 through 4 are kept as they are. Every other value,
        /// including empty, gives "5 or more".
        /// </summary>
        private string GetYearsAtCurrentAddress(string Submitted)
        {
            switch (Submitted)
            {
                case "0": return "<1 Year";
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                default: return "5 or more";
            }
        }
        /// <summary>
        /// Counts the months between ho.PolicyEffectiveDate and ho.PurchaseDate and buckets them
        /// into year labels. Exactly 12 months gives "1", 13 to 24 gives "2", and 30 gives "3". Any
        /// exception from the date calculation is caught, and the method then returns "5 or more".
        /// </summary>
        private string GetYearsAtAddress(string purchaseDate)
        {
            try
            {
                int iMonths = CF.GetMonthsDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate);
                if (iMonths < 12)
                {
                    return "<1 Year";
                }
                else if (iMonths == 12)
                {
                    return "1";
                }
                else if (iMonths <= 24)
                {
                    return "2";
                }
                else if (iMonths <= 36)
                {
                    return "3";
                }
                else if (iMonths <= 48)
                {
                    return "4";
                }
                else
                {
                    return "5 or more";
                }
            }
            catch { }

            return "5 or more";
        }
        
        /// <summary>
        /// Known statuses are returned as they are, and anything else, including empty, defaults to
        /// "Single".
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
        /// Keeps only the generational suffixes II, III, IV, Sr. and Jr. "I", professional titles
        /// such as M.D. or Esq., and any other value all give "".
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I": return "";
                case "II": return "II";
                case "III": return "III";
                case "IV": return "IV";
                case "Sr.": return "Sr.";
                case "Jr.": return "Jr.";
                case "Esq.": return "";
                case "D.D.S.": return "";
                case "M.D.": return "";
                case "Ph.D.": return "";
                default: return "";
            }
        }
        /// <summary>
        /// The HO-3 and HO-6 descriptions become "Homeowners" and "Condo", and other form types
        /// pass through.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "Homeowners";
                case "HO-6: Condo Owners Policy": return "Condo";
                default:return Submitted;
            }
        }
        /// <summary>
        /// Input is uppercased before matching, so "fl" and "FL" both match. Every value, matched
        /// or not, returns "Florida".
        /// </summary>
        private string GetState(string Submitted)
        {
            switch (Submitted.ToUpper())
            {
                case "FL": return "Florida";
                default: return "Florida";
            }
        }
        /// <summary>
        /// Returns false for null, empty, "0", "NoPage" or "Failed", and true for any other string.
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrEmpty(test) && test != "0" && test != "NoPage" && test != "Failed") return true;
            else return false;
        }
    }
    
}
