/*
 * Maps the values of a submitted quote to the option labels that one web form offers, and adds
 * three Selenium helpers that look at elements on the page. The page helpers work only when
 * browser is an AutomateChrome; any other browser gets false, 0 or null. The mapping methods are
 * plain switches on the submitted string, and many of them pick a separate table for SC, AL or FL
 * (the default) from autoPolicy.GarageState. The uninsured motorist, uninsured property damage and
 * property damage mappings also read the bodilyInjury field and compare it with the labels
 * GetBodilyInjury returns, so that field must hold a mapped value before they run. An unmatched
 * input mostly gives an empty string, but some mappings fall back to a fixed option instead.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Reports whether the element found through the XPath that XPathBuilder.Create builds from
        /// id is both present and visible. A browser other than AutomateChrome, a missing element
        /// and a failed lookup all give false.
        /// </summary>
        private bool IsComboBoxDisplayed(string id)
        {
            // The type test guards the cast below. Without it, a different browser wrapper would
            // throw InvalidCastException instead of returning false.
            if (browser is AutomateChrome)
            {
                AutomateChrome browserChrome = (AutomateChrome)browser;
                string xpathResponseControl = XPathBuilder.Create(id, LogFileName, "*", "@id");
                IWebElement searchForPrompt = null;
                // Starting at null lets the null check below tell "not found" apart from "found".
                // The catch takes every exception type, so any driver error during the lookup also
                // ends as false.
                try
                {
                    // This next line will crash if it doesn't find a date box on the page so it is in its own private try catch here
                    searchForPrompt = browserChrome._driver.FindElement(By.XPath(xpathResponseControl));
                }
                catch (Exception)
                {
                    // Needs this to be false if it doesn't exist. It's ok
                }
                if (searchForPrompt != null)
                {
                    // Selenium's Displayed is false for an element that exists but is hidden, so a
                    // hidden combo box and a missing one give the same answer.
                    return searchForPrompt.Displayed;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the mat-select elements matched by the XPath built from id. Selenium's
        /// FindElements returns an empty collection rather than throwing when nothing matches, so
        /// this lookup needs no try block.
        /// </summary>
        private int GetNumberOfActionBoxes(string id)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome browserChrome = (AutomateChrome)browser;
                string xpathResponseControl = XPathBuilder.Create(id, LogFileName, "mat-select", "@id", 0, true);
                ReadOnlyCollection<IWebElement> searchForPrompt = browserChrome._driver.FindElements(By.XPath(xpathResponseControl));
                // Both branches return the Count (0 when empty), so for AutomateChrome the result
                // is simply the number of matches. Other browsers get 0.
                if (searchForPrompt.Count > 0)
                {
                    return searchForPrompt.Count;
                }
                else return 0;
            }
            else return 0;
        }

        /// <summary>
        /// Returns the visible text of the element whose id is id plus "-panel", split into one
        /// entry per line. The result is null when browser is not AutomateChrome or the element is
        /// missing, so callers must check for null before indexing.
        /// </summary>
        private string[] PanelItemsToArray(string id)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome browserChrome = (AutomateChrome)browser;
                IWebElement searchForPrompt = null;
                // The "-panel" suffix is added here, so callers pass the bare combo box id. The
                // log line below names the same suffixed id.
                string xpathResponseControl = XPathBuilder.Create(id + "-panel", LogFileName, "*", "@id");
                string[] items = null;
                Logging.writeLog("Looking for a PANEL ELEMENT with an ID of: " + id + "-panel", LogFileName);

                try
                {
                    // This next line will crash if it doesn't find a date box on the page so it is in its own private try catch here
                    searchForPrompt = browserChrome._driver.FindElement(By.XPath(xpathResponseControl));
                }
                catch (Exception)
                {
                    // Needs this to be false if it doesn't exist. It's ok
                }
                // When the lookup failed, items stays null and is returned as null rather than as
                // an empty array.
                if (searchForPrompt != null)
                {
                    // The raw text is logged before the split. Because "\r\n" is listed before
                    // "\n", a CRLF pair is taken as one separator: "A\r\nB" gives ["A","B"], not
                    // ["A\r","B"]. A blank line between items gives an empty entry: "A\n\nB" gives
                    // ["A","","B"].
                    Logging.writeLog(id + "-panel items: " + searchForPrompt.Text, LogFileName);
                    // The split is on "\r\n" or a bare "\n", with empty entries kept.
                    items = searchForPrompt.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                }
                return items;
            }
            return null;
        }

        /// <summary>
        /// Matches are exact and case-sensitive, so "Jr" without the period gets the default empty
        /// result. A null input also goes to the default, because a switch on a null string matches
        /// no case label. Example: "Jr." returns "JR".
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                // "I" gives the same empty suffix as the unmapped titles below.
                case "I":
                    return "";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "SR";
                case "Jr.":
                    return "JR";
                case "Esq.":
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return ""; // This site has no corrosponding option for these title types
            }
        }

        /// <summary>
        /// Passes the listed names through unchanged, rewrites two of them to the spellings the
        /// form uses, and sends both "Other" groups to "Other (not listed)". Anything unlisted,
        /// including null and "", gets that same label. Unlike the old-site table, an empty input
        /// here does not give "No Prior".
        /// </summary>
        private string GetCurrentCarrierForNewSite(string submitted)
        {
            switch (submitted)
            {
                case "AIG":
                case "Allied":
                case "American Commerce":
                case "American Family":
                case "Auto-Owners":
                case "Bristol West":
                case "Dairyland":
                case "Deerbrook":
                case "Explorer":
                case "Farmers":
                case "GMAC":
                case "Harbor":
                case "Hartford":
                case "Infinity":
                case "Liberty Mutual":
                case "Mendota":
                case "Mercury":
                case "Nationwide":
                case "Progressive":
                case "Safeco":
                case "Star Casualty":
                case "State Auto":
                case "State Farm":
                case "Travelers":
                case "Unitrin":
                case "USAA":
                case "Victoria":
                    // Every stacked label above shares this return, so the submitted string goes
                    // back as it is. The form must therefore offer exactly the same spelling for
                    // each of them.
                    return submitted;
                case "Allstate":
                    return "Allstate Indemnity";
                case "Geico":
                    return "GEICO";
                case "Other Standard":
                case "Other Non-Standard":
                default:
                    return "Other (not listed)";
            }
        }

        /// <summary>
        /// A much larger exact, case-sensitive table. Most names map to themselves or to a longer
        /// label, many fall to "Other (not listed)", and only an empty string gives "No Prior". A
        /// null input goes to the default, so it returns "Other (not listed)", not "No Prior".
        /// </summary>
        private string GetCurrentCarrierForOldSite(string Submitted)
        {
            switch (Submitted)
            {
                // The two "Other" groups are collapsed to the same label.
                case "Other Standard":
                    return "Other (not listed)";
                case "Other Non-Standard":
                    return "Other (not listed)";
                // Only the exact empty string matches here. A string of spaces falls to the
                // default "Other (not listed)".
                case "":
                    return "No Prior";
                case "21st Century":
                    return "21st Century";
                case "A.Central":
                    return "Central Ins Companies";
                case "AAA":
                    return "AAA";
                // Cases like this one return the same label as the default branch, so they change
                // no output. Only the cases that return some other label affect the result.
                case "AARP":
                    return "Other (not listed)";
                case "Acadia":
                    return "Other (not listed)";
                case "Ace":
                    return "Ace";
                case "Acuity":
                    return "ACUITY Mutual";
                case "Adirondack Ins Exchange":
                    return "Adironack";
                case "AIC":
                    return "Other (not listed)";
                case "Aegis":
                    return "Other (not listed)";
                case "AIG":
                    return "Other (not listed)";
                case "Alfa Alliance":
                    return "Other (not listed)";
                case "Allied":
                    return "Allied";
                case "Allstate":
                    return "Allstate";
                case "America First":
                    return "Other (not listed)";
                case "American Commerce":
                    return "American Commerce";
                case "American Family":
                    return "American Family";
                case "Amica":
                    return "Amica";
                case "ASI Lloyds":
                    return "Other (not listed)";
                case "Austin Mutual":
                    return "Other (not listed)";
                case "Autoone":
                    return "Other (not listed)";
                case "Auto-Owners":
                    return "Auto-Owners";
                case "Badger Mutual":
                    return "Other (not listed)";
                case "Balboa":
                    return "Balboa";
                case "Bankers":
                    return "Bankers Independent";
                case "Beacon National":
                    return "Other (not listed)";
                case "Brethern Mutual":
                    return "Brethren Mutual";
                case "Bristol West":
                    return "Bristol West";
                case "Capital Insurance Group":
                    return "Other (not listed)";
                case "Celina":
                    return "Other (not listed)";
                case "Central Mutual of OH":
                    return "Other (not listed)";
                case "Chubb":
                    return "Chubb";
                case "Cincinnati":
                    return "Cincinnati";
                case "CNA":
                    return "Other (not listed)";
                case "Colonial Penn":
                    return "Other (not listed)";
                case "Colorado Casualty":
                    return "Other (not listed)";
                case "Columbia":
                    return "Columbia Ins Group";
                case "Commerce West":
                    return "Commerce West";
                case "Constitutional Casualty":
                    return "Constitutional Casualty";
                case "Cornerstone":
                    return "Cornerstone National";
                case "Countrywide":
                    return "Country-Wide";
                case "CSE":
                    return "CSE (Civil Service Employees)";
                case "Cumberland":
                    return "Other (not listed)";
                case "Dairyland":
                    return "Dairyland";
                case "Deerbrook":
                    return "Deerbrook";
                case "Direct":
                    return "Direct General";
                case "Donegal":
                    return "Donegal";
                case "Drive":
                    return "Other (not listed)";
                case "Electric":
                    return "Electric";
                case "EMC":
                    return "EMC (Employers Mutual)";
                case "Encompass":
                    return "Encompass";
                case "Erie":
                    return "Erie";
                case "Esurance":
                    return "Esurance";
                case "Explorer":
                    return "Explorer";
                case "Farm Bureau":
                    return "Farm Bureau";
                case "Farmers":
                    return "Farmers";
                case "1Fidelity":
                    return "Fidelity";
                case "Firemans Fund":
                    return "Fireman's Fund";
                case "First American":
                    return "Other (not listed)";
                case "Foremost":
                    return "Foremost";
                case "Geico":
                    return "GEICO";
                case "General Casualty":
                    return "General Casualty";
                case "Germantown Mutual":
                    return "Other (not listed)";
                case "GMAC":
                    return "National General";
                case "Grange":
                    return "Grange Mutual";
                case "Great American":
                    return "Other (not listed)";
                case "Grinnell":
                    return "Other (not listed)";
                case "Guide One":
                    return "GuideOne";
                case "Hanover":
                    return "Hanover";
                case "Harbor":
                    return "Other (not listed)";
                case "Harleysville":
                    return "Harleysville";
                case "Hartford OMNI":
                    return "Hartford";
                case "Hartford":
                    return "Hartford";
                case "Hastings Mutual":
                    return "Hastings Mutual";
                case "Hawkeye Security":
                    return "Other (not listed)";
                case "HDI":
                    return "Other (not listed)";
                case "Horace Mann":
                    return "Horace Mann";
                case "Houston General":
                    return "Other (not listed)";
                case "IFA":
                    return "IFA";
                case "Imperial Casualty":
                    return "Imperial Fire & Casualty";
                case "Indiana Farmers":
                    return "Other (not listed)";
                case "Indiana":
                    return "Other (not listed)";
                case "Infinity":
                    return "Infinity";
                case "Insurequest":
                    return "Other (not listed)";
                case "Integon":
                    return "Other (not listed)";
                case "Integrity":
                    return "Other (not listed)";
                case "Kemper":
                    return "Kemper";
                case "Liberty Mutual":
                    return "Liberty Mutual";
                case "Liberty Northwest":
                    return "Other (not listed)";
                case "Main Street America":
                    return "Main Street";
                case "Mapfre":
                    return "Other (not listed)";
                case "Mendota":
                    return "Mendota";
                case "Merchants Group":
                    return "Other (not listed)";
                case "Mercury":
                    return "Mercury";
                case "MetLife":
                    return "MetLife";
                case "Metropolitan":
                    return "Other (not listed)";
                case "Mid-Continent":
                    return "Other (not listed)";
                case "Midwestern Indemnity":
                    return "Other (not listed)";
                case "Montgomery":
                    return "Other (not listed)";
                case "Mt. Washington":
                    return "Other (not listed)";
                case "MSA":
                    return "Other (not listed)";
                case "Mutual Benefit":
                    return "Mutual Benefit Group";
                case "Nationwide":
                    return "Nationwide";
                case "New York Central Mutual":
                    return "Other (not listed)";
                case "NJ Manufacturers":
                    return "Other (not listed)";
                case "NJ Skylands":
                    return "NJ Skylands";
                case "Northstar":
                    return "Other (not listed)";
                case "Occidental":
                    return "Other (not listed)";
                case "Ohio Casualty":
                    return "Other (not listed)";
                case "Omaha P/C":
                    return "Other (not listed)";
                case "One Beacon":
                    return "OneBeacon";
                case "Oregon Mutual":
                    return "Other (not listed)";
                case "Palisades":
                    return "Other (not listed)";
                case "Peerless/Montgomery":
                    return "Peerless";
                case "Pekin":
                    return "Other (not listed)";
                case "Pemco":
                    return "Other (not listed)";
                case "Penn National":
                    return "Penn National";
                case "Plymouth Rock":
                    return "Plymouth Rock Assurance";
                case "Preferred Mutual":
                    return "Preferred Mutual";
                case "Proformance":
                    return "Other (not listed)";
                case "Progressive":
                    return "Progressive";
                case "Prudential":
                    return "Other (not listed)";
                case "Republic":
                    return "Other (not listed)";
                case "Rockford Mutual":
                    return "Other (not listed)";
                case "Royal and Sun Alliance":
                    return "Other (not listed)";
                case "Safeco":
                    return "Safeco";
                case "SECURA":
                    return "Secura";
                case "Selective":
                    return "Selective";
                case "Southern County":
                    return "Other (not listed)";
                case "Southern Mutual":
                    return "Other (not listed)";
                case "Southern Trust":
                    return "Other (not listed)";
                case "St. Paul/Travelers":
                    return "Other (not listed)";
                case "Standard Mutual":
                    return "Other (not listed)";
                case "Star Casualty":
                    return "Star Casualty";
                case "State Auto":
                    return "State Auto";
                case "State Farm":
                    return "State Farm";
                case "Travelers":
                    return "Travelers";
                case "TWFG":
                    return "Other (not listed)";
                case "Unigard":
                    return "Unigard";
                case "United Fire and Casualty":
                    return "Other (not listed)";
                case "Unitrin":
                    return "Unitrin";
                case "Universal":
                    return "Other (not listed)";
                case "USAA":
                    return "USAA";
                case "Utica National":
                    return "Other (not listed)";
                case "Victoria":
                    return "Victoria";
                case "West Bend":
                    return "West Bend Mutual";
                case "Western National":
                    return "Western National";
                case "Western Reserve Group":
                    return "Other (not listed)";
                case "Westfield":
                    return "Westfield";
                case "White Mountains":
                    return "Other (not listed)";
                case "Wilson Mutual":
                    return "Other (not listed)";
                case "Windsor":
                    return "Other (not listed)";
                case "Zurich":
                    return "Other (not listed)";
                default: return "Other (not listed)";
            }
        }

        /// <summary>
        /// Collapses detailed violation labels into the form's categories. Unknown labels,
        /// misspellings and null all fall to "Minor Violation" by default, so any major label must
        /// match exactly to be reported as major.
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "At-Fault Accident";
                case "Accident - Not At Fault":
                    return "Not-At-Fault Accident";
                // The two comprehensive claim labels are split at $1000, and each maps to its own
                // option.
                case "Comprehensive Claim < $1000":
                    return "Comprehensive Claim < = $1,000";
                case "Comprehensive Claim > $1000":
                    return "Comprehensive Claim > $1,000";
                case "Driving Under The Influence":
                    return "Driving Under the Influence";
                // The first three speeding bands share one option. Example: "Speeding 11 - 15 Over
                // Limit" returns "Speeding <=15 MPH", while "Speeding 16 - 20 Over Limit" returns
                // plain "Speeding".
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return "Speeding <=15 MPH";
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                    return "Speeding";
                // Each label in this group is reported as "Major Violation".
                case "Careless/Reckless driving":
                case "Drag Racing":
                case "Driving With A Suspended/Revoked License":
                case "Leave Scene of Accident":
                case "Open Container":
                case "Vehicular Manslaughter":
                case "Other Major Violations":
                case "Felony Involving a Motor Vehicle":
                    return "Major Violation";
                // Every listed minor label gives the same result as the default branch.
                case "Accident - No Fault Established":
                case "Carpool violation":
                case "Failure to stop for a school bus":
                case "Improper child restraint":
                case "Improper Passing":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Failure To Report Accident":
                case "Following Too Closely":
                case "Improper Turn":
                case "Seat belt violation":
                case "Unsafe vehicle/equipment":
                case "Wrong way/wrong lane":
                case "Other Minor Violation":
                default:
                    return "Minor Violation";
            }
        }

        /// <summary>
        /// String.Contains is ordinal and case-sensitive. "Leased" returns "Current/Prior lease",
        /// but "leased" or "LEASE" returns "Never been leased". Null or whitespace-only input also
        /// returns "Never been leased".
        /// </summary>
        private string GetOwnershipStatus(string Submitted)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("Lease")) return "Current/Prior lease";
            else return "Never been leased";
        }

        /// <summary>
        /// A Submitted value that exactly matches one of the five range labels wins. Anything else,
        /// including null or "", falls back to bucketing from year.
        /// </summary>
        private string GetLengthOfOwnership(string Submitted, int year)    // < 6 months - 6 mo to 1 year - 1 year to 2 years - 2 years to 5 years - 5 or more years
        {
            switch (Submitted)
            {
                case "Less than 6 months":
                    return "< 6 months";
                case "6 months to 1 year":
                    return "6 mo to 1 year";
                case "1 to 2 years":
                    return "1 year to 2 years";
                case "2 to 5 years":
                    return "2 years to 5 years";
                case "5 or more years":
                    return "5 or more years";
                default:
                    // The year is passed as text to the CF call, and the integer it returns is
                    // bucketed. Examples: 0 gives "< 6 months", 1 gives "6 mo to 1 year", 4 gives
                    // "2 years to 5 years", and 6 or more gives "5 or more years".
                    int years = CF.GetYearsDifferenceFromYear(year.ToString());
                    if (years < 1) return "< 6 months";
                    else if (years < 2) return "6 mo to 1 year";
                    else if (years < 3) return "1 year to 2 years";
                    else if (years < 6) return "2 years to 5 years";
                    else return "5 or more years";
            }
        }

        /// <summary>
        /// Rented places become "Rent" and owned homes or condos "Own Home/Condo". Everything else,
        /// including null, becomes "Other".
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "Apartment":
                case "Rental Home/Condo":
                    return "Rent";
                case "Home (owned)":
                case "Condo (owned)":
                    return "Own Home/Condo";
                case "Mobile Home":
                    return "Own Mobile Home";
                // These labels give the same "Other" as the default branch.
                case "":
                case "Live With Parents":
                case "Other":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Maps a count of years, sent as text, to a coverage band. "0", "1" and "2" each get their
        /// own band, and "3" through "20" plus "20+" share the top one.
        /// </summary>
        private string GetYearsCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "0": return "No prior or less than 12 months";
                case "1": return "12 to 24 months";
                case "2": return "24 to 36 months";
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                case "13":
                case "14":
                case "15":
                case "16":
                case "17":
                case "18":
                case "19":
                case "20":
                case "20+": return "36 months or more";
                // Any other text gets an empty result. Example: "21" is not listed and gives "",
                // as do "" and null.
                default: return "";
            }
        }

        /// <summary>
        /// The answer depends on autoPolicy.GarageState. SC and AL report a lapse band, while FL
        /// and every other state get a yes or no answer.
        /// </summary>
        private string GetCurrentlyInsured(string Submitted)
        {
            // A null or unlisted garage state takes the default yes/no table.
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        case "Continuous Insurance - 6+ months": return "No Lapse";
                        // Lapses of up to 7 days, 8 to 14 days and 15 to 30 days all collapse to
                        // "1-30 Day Lapse".
                        case "Lapse within last 30 days - 7 days or less": return "1-30 Day Lapse";
                        case "Lapse within last 30 days - 8 to 14 days": return "1-30 Day Lapse";
                        case "Lapse within last 30 days - 15 to 30 days": return "1-30 Day Lapse";
                        case "More than 30 days lapse in last 6 months": return "31+ Day Lapse";
                        case "No Prior Insurance": return "No Prior";
                        // In SC and AL an unknown answer becomes "No Prior". The other table
                        // instead returns "" for unknown input.
                        default: return "No Prior";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        // In this table any lapse of up to 30 days still counts as "Yes", and only
                        // longer lapses or no prior insurance give "No".
                        case "Continuous Insurance - 6+ months": return "Yes";
                        case "Lapse within last 30 days - 7 days or less": return "Yes";
                        case "Lapse within last 30 days - 8 to 14 days": return "Yes";
                        case "Lapse within last 30 days - 15 to 30 days": return "Yes";
                        // Only the exact empty string answers "No" here. A null or unrecognised
                        // value gives "".
                        case "": return "No";
                        case "More than 30 days lapse in last 6 months": return "No";
                        case "No Prior Insurance": return "No";
                        default: return "";
                    }
            }
        }

        /// <summary>
        /// This mapping reads client.State rather than autoPolicy.GarageState, which the other
        /// coverage mappings use.
        /// </summary>
        private string GetPIP(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    // Example: "No Coverage" for a client in FL returns "Basic Wage Loss
                    // Included"; in any other state it returns "".
                    if (client.State == "FL") return "Basic Wage Loss Included";
                    return ""; // An empty mapping means that this item is excluded from the output file
                case "Included":
                    return "Basic Wage Loss Included";
                case "Excluded":
                // Both exclusion labels give the same "Basic Wage Loss Excluded".
                case "Exclude Driver Only":
                    return "Basic Wage Loss Excluded";
                default:
                    return ""; // An empty mapping means that this item is excluded from the output file
            }
        }

        /// <summary>
        /// SC and AL raise anything below 25/50 to 25/50, while FL and other states keep "None" and
        /// "10/20". Both tables cap at 250/500 and convert single limits: 50 CSL to 50/100, 100 CSL
        /// to 100/300, and 300 or 500 CSL to 250/500. These results are the values the other
        /// coverage mappings compare bodilyInjury against.
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        // "No Coverage" cannot stay at zero in SC and AL; it becomes the 25/50
                        // floor.
                        case "No Coverage": return "25/50";
                        case "10/20": return "25/50";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "250/500";
                        case "500/500": return "250/500";
                        case "50 CSL": return "50/100";
                        case "100 CSL": return "100/300";
                        case "300 CSL": return "250/500";
                        case "500 CSL": return "250/500";
                        default: return "";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        // "None" is one of the bodilyInjury values that the FL branch of
                        // GetPropertyDamage checks for.
                        case "No Coverage": return "None";
                        case "10/20": return "10/20";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "250/500";
                        case "500/500": return "250/500";
                        case "50 CSL": return "50/100";
                        case "100 CSL": return "100/300";
                        case "300 CSL": return "250/500";
                        case "500 CSL": return "250/500";
                        default: return "";
                    }
            }
        }

        /// <summary>
        /// In SC the result is limited by bodilyInjury, and in AL and FL by a fixed 100/300 cap.
        /// Example: in SC with bodilyInjury "50/100", a submitted "250/500" returns "50/100".
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    // In SC, uninsured motorist limits never exceed bodilyInjury when it is 50/100
                    // or 100/300. Every path in this nested switch returns, so control never
                    // reaches the AL case.
                    switch (bodilyInjury)
                    {
                        // With bodilyInjury at 25/50 the result is 25/50 for any Submitted value,
                        // even "" or null, so the empty default is not reached.
                        case "25/50": return "25/50";
                        case "50/100":
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "50/100";
                                case "250/500": return "50/100";
                                case "500/500": return "50/100";
                                // Here 50 CSL becomes 25/50, whereas GetBodilyInjury turns 50 CSL
                                // into 50/100.
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "50/100";
                                case "500 CSL": return "50/100";
                                default: return "";
                            }
                        case "100/300":
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "100/300";
                                case "250/500": return "100/300";
                                case "500/500": return "100/300";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "100/300";
                                case "500 CSL": return "100/300";
                                default: return "";
                            }
                        // Any other bodilyInjury, such as 250/500 or "", uses the full table,
                        // which tops out at 250/500.
                        default:
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "100/300";
                                case "250/500": return "250/500";
                                case "500/500": return "250/500";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "100/300";
                                case "500 CSL": return "250/500";
                                default: return "";
                            }
                    }
                case "AL":
                    switch (Submitted)
                    {
                        // Unlike the AL bodily injury table, which raises "No Coverage" to 25/50,
                        // this one returns "None". It caps at 100/300.
                        case "No Coverage": return "None";
                        case "10/20": return "25/50";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "100/300";
                        case "500/500": return "100/300";
                        case "50 CSL": return "25/50";
                        case "100 CSL": return "50/100";
                        case "300 CSL": return "100/300";
                        case "500 CSL": return "100/300";
                        default: return "";
                    }
                // FL and other states keep 10/20 and also cap at 100/300, so "500 CSL" returns
                // "100/300".
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "10/20": return "10/20";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "100/300";
                        case "500/500": return "100/300";
                        case "50 CSL": return "25/50";
                        case "100 CSL": return "50/100";
                        case "300 CSL": return "100/300";
                        case "500 CSL": return "100/300";
                        default: return "";
                    }
            }
        }

        /// <summary>
        /// The limit returned depends on bodilyInjury and the submitted amount. An unmatched amount
        /// gives "25" rather than "".
        /// </summary>
        private string GetUninsuredMotoristPropertyDamage(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    break;
                case "AL":
                    break;
                case "FL":
                    break;
            }
            switch (bodilyInjury)
            {
                // With bodilyInjury at 25/50 the result is "25" whatever amount was submitted.
                case "25/50":
                    return "25";
                case "50/100":
                    // 50000 and above are capped at "50".
                    switch (Submitted)
                    {
                        case "7500": return "25";
                        case "10000": return "25";
                        case "15000": return "25";
                        case "20000": return "25";
                        case "25000": return "25";
                        case "50000": return "50";
                        case "100000": return "50";
                        case "200000": return "50";
                        default: return "25";
                    }
                // All other bodilyInjury values, including 250/500 and "None", allow up to "100".
                // Example: a submitted "200000" returns "100".
                case "100/300":
                case "250/500":
                default:
                    switch (Submitted)
                    {
                        case "7500": return "25";
                        case "10000": return "25";
                        case "15000": return "25";
                        case "20000": return "25";
                        case "25000": return "25";
                        case "50000": return "50";
                        case "100000": return "100";
                        case "200000": return "100";
                        default: return "25";
                    }
            }
        }

        /// <summary>
        /// Property damage in SC and AL is raised or capped to sit with bodilyInjury, and FL and
        /// other states use their own table. The two branches differ in their fallback: "25" in SC
        /// and AL, "10" in FL.
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        // Example: in SC, "10000" with bodilyInjury "100/300" returns "50", with
                        // "50/100" returns "25", and with "250/500" returns "100".
                        case "State Minimum":
                        case "10000":
                        case "15000":
                        case "25000":
                            // Any bodilyInjury not tested here, such as "250/500" or "", falls
                            // through to "100".
                            if (bodilyInjury == "25/50" || bodilyInjury == "50/100") return "25";
                            if (bodilyInjury == "100/300") return "50";
                            return "100";
                        // A submitted 50000 rises to "100" only at 250/500 and drops to "25" only
                        // at 25/50.
                        case "50000":
                            if (bodilyInjury == "25/50") return "25";
                            if (bodilyInjury == "250/500") return "100";
                            return "50";
                        case "100000":
                        case "250000":
                        case "500000":
                            // For the top amounts the cap follows bodilyInjury: 25/50 gives "25",
                            // 50/100 gives "50", and anything else gives "100".
                            if (bodilyInjury == "25/50") return "25";
                            if (bodilyInjury == "50/100") return "50";
                            return "100";
                        default:
                            return "25";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "State Minimum":
                        case "10000":
                            // "None" and "10/20" are the low FL values GetBodilyInjury can return,
                            // and these give the "10" minimum.
                            if (bodilyInjury == "None" || bodilyInjury == "10/20" || bodilyInjury == "25/50") return "10";
                            return "25";
                        case "15000":
                        case "25000":
                            // Every bodilyInjury except 250/500 gives "25".
                            if (bodilyInjury != "250/500") return "25";
                            return "100";
                        case "50000":
                            // The 250/500 check runs first, so it wins over the low-limit check
                            // below it.
                            if (bodilyInjury == "250/500") return "100";
                            if (bodilyInjury == "None" || bodilyInjury == "10/20") return "25";
                            return "50";
                        case "100000":
                        case "250000":
                        case "500000":
                            // Only 10/20 and 25/50 cap the top amounts at "50". Any other
                            // bodilyInjury, including "None", gives "100".
                            if (bodilyInjury == "10/20" || bodilyInjury == "25/50") return "50";
                            return "100";
                        default:
                            return "10";
                    }
            }
        }

        /// <summary>
        /// The "+ Rel" variants give the same deductible as the plain amount. Example: "500 + Rel"
        /// returns "500".
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage": return ""; // An empty mapping means that this item is excluded from the output file
                // "0" is kept as its own deductible, separate from "No Coverage", which gives "".
                case "0": return "0";
                case "250":
                case "250 + Rel": return "250";
                case "500":
                case "500 + Rel": return "500";
                case "1000":
                case "1000 + Rel": return "1000";
                default: return "";
            }
        }

        /// <summary>
        /// Unlike the other mappings this one is public. Deductibles round up to the next option
        /// the form has: "0" and "50" become "100", and "200" becomes "250".
        /// </summary>
        public string GetComprehensive(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    break;
                case "AL":
                    break;
                case "FL":
                    break;
            }
            // An amount above 1000, such as "2500", has no case and gives "".
            switch (Submitted)
            {
                case "No Coverage": return "None";
                case "0":
                case "50":
                case "100": return "100";
                case "200":
                case "250": return "250";
                case "500": return "500";
                case "1000": return "1000";
                default: return "";
            }
        }

        /// <summary>
        /// The three states share the low deductibles and differ only in how the two highest
        /// submitted amounts are mapped.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "0":
                        case "50":
                        case "100": return "100";
                        case "200":
                        case "250": return "250";
                        case "500": return "500";
                        // In SC, 2500 and 5000 come down to "1000".
                        case "1000":
                        case "2500":
                        case "5000": return "1000";
                        default: return "";
                    }
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "0":
                        case "50":
                        case "100": return "100";
                        case "200":
                        case "250": return "250";
                        case "500": return "500";
                        case "1000": return "1000";
                        // In AL, 2500 and 5000 become "2000".
                        case "2500":
                        case "5000": return "2000";
                        default: return "";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "0":
                        case "50":
                        case "100": return "100";
                        case "200":
                        case "250": return "250";
                        case "500": return "500";
                        case "1000": return "1000";
                        // In FL and other states, 2500 and 5000 become "2500".
                        case "2500":
                        case "5000": return "2500";
                        default: return "";
                    }
            }
        }

        /// <summary>
        /// An unknown value gives "None" here rather than "", so an unmatched input still selects
        /// an option.
        /// </summary>
        private string GetRental(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        // In AL the lowest plan, 20/600, is raised to "30".
                        case "20/600": return "30";
                        case "30/900": return "30";
                        case "40/1200": return "40";
                        // The highest plan, 50/1500, comes down to "40" in every state.
                        case "50/1500": return "40";
                        default: return "None";
                    }
                case "SC":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "20/600": return "20";
                        case "30/900": return "30";
                        case "40/1200": return "40";
                        case "50/1500": return "40";
                        default: return "None";
                    }
            } 
        }

        /// <summary>
        /// Unknown or null input gives "None", the same as "No Coverage".
        /// </summary>
        private string GetTowing(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "AL":
                case "SC":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        // A submitted 25 becomes "50" in every state.
                        case "25": return "50";
                        case "50": return "50";
                        case "75": return "75";
                        // In AL and SC, amounts of 100 and above, and "Unlimited", are capped at
                        // "75".
                        case "100": return "75";
                        case "200": return "75";
                        case "Unlimited": return "75";
                        default: return "None";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "25": return "50";
                        case "50": return "50";
                        // FL and other states cap every non-zero amount at "50".
                        case "75": return "50";
                        case "100": return "50";
                        case "200": return "50";
                        case "Unlimited": return "50";
                        default: return "None";
                    }
            }                
        }

        /// <summary>
        /// Unknown or null values fall to "None", the same as an explicit "None".
        /// </summary>
        private string GetAntiTheft(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                // Active systems and alarm-only setups are both reported as "Passive".
                case "Active":
                case "Alarm Only":
                case "Passive": return "Passive";
                case "Vehicle Recovery System": return "Recovery";
                case "Both Active and Passive": return "Both";
                // VIN etching is reported the same as a vehicle recovery system.
                case "VIN# Etching": return "Recovery";
                default: return "None";
            }
        }
    }
}
