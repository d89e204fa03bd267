/*
 * Helpers for a partial flood-carrier class: they turn submitted home and applicant values into
 * the option text or element names the site's forms use, keep the prior-carrier list with NAIC
 * codes, and drive one browser navigation. Most methods are plain lookups that return a fallback
 * label for unknown input. GetGarage, GetConstruction and GetFloors also read or write instance
 * state shared with the rest of the class (ho, garageSqft, detachedStructures).
 * GetNAICCarriersList and GetPriorCarrierNAIC belong together: each list entry ends in " - code",
 * and the parser pulls that code back out of a chosen entry.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    internal partial class Site_Torrent_Flood : Automation.WebSiteFloodCarrier
    {
        /// <summary>
        /// Static and mutable, so one six-name list is shared by every instance of the class.
        /// </summary>
        internal static List<string> carriersNoLoginList = new List<string> { "Auto Owners", "Bankers", "Centauri", "National General", "Olympus Flood", "Universal NA" };

        /// <summary>
        /// Only "Apartment" and "Condo" get their own names; any other value, including null, falls
        /// to the other-dwelling name.
        /// </summary>
        private string GetOccupancyDescription(string Submitted)
        {
            switch (Submitted)
            {
                case "Apartment": return "Occupancy_BuildingDescription_ApartmentUnit";
                case "Condo": return "Occupancy_BuildingDescription_ResidentialCondominiumUnitResidentialBuilding";
                default: return "Occupancy_BuildingDescription_OtherDwellingType";
            }
        }

        /// <summary>
        /// Rounds the amount up to the next coverage tier, e.g. "60000" becomes 60000, which fails
        /// the 50000 test and passes the 75000 test, giving "75000".
        /// </summary>
        private string GetBuildingCoverage(string Submitted)
        {
            var tmpSubmitted = CF.ConvertStringToInteger(Submitted);
            // A zero amount yields an empty string instead of the lowest tier.
            if (tmpSubmitted == 0) return "";
            // Negative amounts also pass this test and become "20000".
            if (tmpSubmitted <= 20000) return "20000";
            if (tmpSubmitted <= 30000) return "30000";
            if (tmpSubmitted <= 50000) return "50000";
            if (tmpSubmitted <= 75000) return "75000";
            if (tmpSubmitted <= 100000) return "100000";
            if (tmpSubmitted <= 125000) return "125000";
            if (tmpSubmitted <= 150000) return "150000";
            if (tmpSubmitted <= 200000) return "200000";
            // Anything above 200000, however large, is capped at the "250000" tier.
            return "250000";
        }

        /// <summary>
        /// Besides returning the garage label, this sets garageSqft or detachedStructures, so it
        /// has to run before any code that reads those fields.
        /// </summary>
        private string GetGarage(List<Garages> garages)
        {
            // An empty list returns before either shared field is changed.
            if (garages.Count == 0) return "No Garage/Addition/Extension";
            // Checking Any first means Max below always has at least one attached garage to work
            // on.
            if (garages.Any(x => x.Type == "Attached"))
            {
                // With several attached garages, the largest square footage wins, e.g. 300 and 450
                // give 450.
                garageSqft = garages.Where(x => x.Type == "Attached").Select(x => x.SquareFeet).Max();
                return "Attached Garage/Addition/Extension";
            }
            // Reached only when garages exist but none is "Attached". The attached branch leaves
            // this field at whatever value it already held.
            detachedStructures = "1";
            return "Detached Garage";
        }

        /// <summary>
        /// Corporation, Entity, INC, LLC and Trust map to the business "Yes" name. Individual,
        /// Estate and any unlisted type give an empty string, the same as the default.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual": return "";
                case "Corporation": return "ApplicantInformation_IsBusiness_Yes";
                case "Entity": return "ApplicantInformation_IsBusiness_Yes";
                case "Estate": return "";
                case "INC": return "ApplicantInformation_IsBusiness_Yes";
                case "LLC": return "ApplicantInformation_IsBusiness_Yes";
                case "Trust": return "ApplicantInformation_IsBusiness_Yes";
                default: return "";
            }
        }

        /// <summary>
        /// Unlisted materials, including null, fall through the switch to "Frame".
        /// </summary>
        private string GetConstruction(string Submitted)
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
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                case "Logs":
                case "Asbestos":
                    return "Frame";
                // Custom Mixed Construction
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    // This mix takes its result from ho.MasonryConstruction instead, e.g. "Solid
                    // Brick" there gives "Masonry".
                    return GetConstruction(ho.MasonryConstruction);
            }
            return "Frame";
        }

        /// <summary>
        /// Half-story counts and "Bi-Level" count as split level. Any value not listed, such as
        /// "5", defaults to "One Floor".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "One Floor";
                case "2": return "Two Floors";
                case "1.5":
                case "2.5":
                case "Bi-Level": return "Split Level";
                case "3":
                case "4":
                case "Tri-Level": return "Three Or More Floors";
            }
            return "One Floor";
        }

        /// <summary>
        /// Only "Mortgage Billed" maps to "Other". Both insured plans, null and any unlisted value
        /// give "Insured".
        /// </summary>
        private string GetBillTo(string billTo)
        {
            switch (billTo)
            {
                case "Mortgage Billed": return "Other";
                case "Insured Pay Plan": return "Insured";
                case "Insured Full Pay": return "Insured";
            }
            return "Insured";
        }

        /// <summary>
        /// The argument is checked only for being blank. Otherwise the result comes from
        /// ho.Stories, so "3" passed in still returns whatever ho.Stories holds.
        /// </summary>
        private string GetFloors(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return "1";
            return ho.Stories;
        }

        /// <summary>
        /// Both "Slab" and "Open Foundation" map to "Slab on Grade", which is also the fallback for
        /// unlisted values.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "Slab on Grade";
                case "Open Foundation": return "Slab on Grade";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)": return "Crawlspace";
                // Only the elevated piers choice maps to "Elevated".
                case "Piers (elevated)": return "Elevated";
                case "Basement": return "Basement";
            }
            return "Slab on Grade";
        }

        private List<string> GetOlympusFloodBinTechPartnersList()
        {
            return olympusFloodBinTechPartners;
        }

        /// <summary>
        /// Each click is logged first. If a click reports "NoPage", the method returns at once
        /// without waiting or closing.
        /// </summary>
        private void ClickProductAndFloodOlympusFloodBinTech()
        {
            infoBox.Update(browser.SafehWnd(), $"Clicked Products", LogFileName);
            if (browser.LinkByTextClick("Products", "Highlight", "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), $"Clicked Flood", LogFileName);
            if (browser.LinkByTextClick("Flood", "Highlight", "NoRegEx") == "NoPage") return;
            // Waiting for the page to finish loading before Close lets the Flood navigation
            // complete first.
            browser.WaitForComplete();
            browser.Close();
        }

        private List<string> GetNAICCarriersList()
        {
            // A new list is built on each call. The first entry is empty, and every other entry
            // ends in " - " followed by the NAIC code, which is the form GetPriorCarrierNAIC
            // parses.
            var GetNAICCarriersList = new List<string> {
                "",
                "Allied Trust Insurance Company - 15816",
                "Allstate Insurance Company - 19232 ",
                "American Capital Assurance - 12601",
                "American Commerce Insurance Company - 19941",
                "American Family Mutual Insurance Company - 19275",
                "American National Property & Casualty Company - 28401",
                "American Strategic Insurance Corporation - 10872",
                "American Summit Insurance Company - 19623",
                "American Traditions Insurance Company - 12359",
                "ASI Lloyds - 11059",
                "Association Casualty Insurance Company - 35629",
                "Assurant Specialty Property, DBA: American Bankers Insurance Company of Florida - 10111",
                "Auto Club South Insurance Company - 41041",
                "Auto-Owners Insurance Company - 18988",
                "Baldwin Mutual Insurance Company - 31186",
                "Bankers Insurance Group, DBA: First Community Insurance Company - 13990",
                "Capitol Preferred Insurance Company - 10908",
                "CEM Insurance Company - 10891",
                "Centauri Specialty Insurance Company - 12573",
                "Century-National Insurance Company - 26905",
                "Coastal American Insurance Company - 13741",
                "Cooperativa de Seguros Multiples de Puerto Rico - 18163",
                "Cornerstone National Insurance Company - 10783",
                "CSAA Insurance Exchange - 15539",
                "Everett Cash Mutual Insurance Company - 17043",
                "Farm Family Casualty Insurance Company - 13803",
                "Farmers Insurance Group, DBA: Fire Insurance Exchange - 21660",
                "Federal Emergency Management Agency (FEMA) - 99999",
                "FedNat Insurance Company - 10790",
                "Fidelity & Deposit Company of MD - 39306",
                "Fidelity National Insurance Company - 42773",
                "First American Property & Casualty Insurance Company - 37710",
                "First Insurance Company of Hawaii - 41742",
                "First Protective Insurance Company - 10897",
                "Florida Family Insurance Company - 10688",
                "Foremost Insurance Company - 11185",
                "Franklin Casualty Insurance Co RRG - 10842",
                "GEICO General Insurance Company - 35882",
                "Gulfstream Property & Casualty Insurance Company - 12237",
                "Harleysville Insurance Company - 23582",
                "Hartford Fire Insurance Company - 19682",
                "Hartford Underwriters Insurance Company - 30104",
                "High Point Preferred Insurance Company - 28959",
                "Holyoke Mutual Insurance Company - 14206",
                "Homesite Insurance Company - 17221",
                "Homewise Insurance Company - 10149",
                "Horace Mann Insurance Company - 22578",
                "Imperial Fire & Casualty Insurance Company - 44369",
                "Integon National Insurance Company - 29742",
                "Integrand Assurance Company - 26778",
                "Island Insurance Company - 22845",
                "Kingsway Amigo Insurance Company - 21300",
                "Lancer Indemnity Company - 38148",
                "Liberty American Select Insurance Company - 32760",
                "Liberty Mutual Fire Insurance Company - 23035",
                "Maison Insurance Company - 14568",
                "Mapfre PRAICO Insurance Company - 43052",
                "Mendota Insurance Company - 33650",
                "Metropolitan Property & Casualty Insurance Company - 26298",
                "Middlesex Mutual Assurance Company - 14532",
                "Millville Mutual Insurance Company - 17450",
                "Monarch National Insurance Company - 15715",
                "Multinational Insurance Company - 14153",
                "National Casualty Company - 11991",
                "National General Insurance Company - 23728",
                "National Group Insurance Company - 12216",
                "National Interstate Insurance Company - 32620",
                "National Lloyds Insurance Company - 15474",
                "Nationwide Mutual Fire Insurance Company - 23779",
                "New Hampshire Insurance Company - 23841",
                "New Jersey Manufacturers Insurance Company - 12122",
                "New Jersey Re-Insurance Company - 35432",
                "New York Central Mutual Fire Insurance Company - 14834",
                "NFIP Direct Servicing Agent - 99999",
                "NGM Insurance Company - 14788",
                "North Carolina Farm Bureau Mutual Insurance Company - 14842",
                "Occidental Fire & Casualty Company of North Carolina - 23248",
                "Old Dominion Insurance Company - 40231",
                "Pacific Indemnity Insurance Company - 18380",
                "Pacific Specialty Insurance Company - 37850",
                "Palisades Property and Casualty Insurance Company - 10100",
                "Patrons Mutual Insurance Company of Connecticut - 14923",
                "Philadelphia Contributionship Insurance Company - 17914",
                "Philadelphia Indemnity Insurance Company - 18058",
                "Pilgrim Insurance Company - 21750",
                "Prepared Insurance Company - 13687",
                "Privilege Underwriters Reciprocal Exchange - 12873",
                "QBE Insurance Corporation - 39217",
                "Real Legacy Assurance Company - 36749",
                "Rockford Mutual Insurance Company - 27065",
                "Rural Community Insurance Company - 39039",
                "Safepoint Insurance Company of America - 15341",
                "Selective Insurance Company of America - 12572",
                "Service Insurance Company - 36560",
                "Southern Farm Bureau Casualty Insurance Company - 18325",
                "Southern Fidelity Insurance Company - 10136",
                "State Auto Property and Casualty Insurance Company - 25127",
                "STATE FARM FIRE & CASUALTY COMPANY - 25143",
                "Sunshine States Insurance Company - 10860",
                "Texas Farmers Insurance Company - 21695",
                "Tower Hill Preferred Insurance Company - 29050",
                "Tower Hill Prime Insurance Company - 11027",
                "Travelers Casualty Insurance Company Of America - 19045",
                "Triple-S Propiedad - 40568",
                "Union Mutual Fire Insurance Company - 25860",
                "United Property & Casualty Insurance Company - 10969",
                "United Surety & Indemnity Company - 44423 ",
                "Universal Insurance Company (PR) - 31704",
                "Universal Insurance Company of North America - 11986",
                "Universal North America Insurance Company - 10759",
                "USAA General Indemnity Company - 02003",
                "Westfield Insurance Company - 24112",
                "White Pine Insurance Company - 11932 ",
                "Windsor-Mount Joy Mutual Insurance Company - 26166",
                "Mirabex National Flood Insurance Company - 11523",
                "Zephyr Insurance Company - 11026"
            };
            return GetNAICCarriersList;
        }

        /// <summary>
        /// Returns the text after the " - " separator, e.g. "ASI Lloyds - 11059" becomes "11059".
        /// Input without the separator gives an empty string.
        /// </summary>
        private string GetPriorCarrierNAIC(string priorFloodPolicyCarrier)
        {
            var result = string.Empty;
            if (priorFloodPolicyCarrier.Contains(" - "))
            {
                // Each " - " is first turned into a single '*' so that Split, which takes one
                // character here, can break on the multi-character separator.
                var tmp = priorFloodPolicyCarrier.Replace(" - ", "*").Split('*');
                // With more than one separator, only the piece after the first one is used.
                if (tmp.Length > 1)
                {
                    // Trim drops trailing spaces that some list entries carry, e.g. "Allstate
                    // Insurance Company - 19232 " gives "19232". Leading zeros such as "02003" are
                    // kept because the code stays a string.
                    result = tmp[1].Trim();
                }
            }
            return result;
        }

    }
}
