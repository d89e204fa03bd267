/*
 * Turns submitted quote answers (prior liability limits, medical payments, driver relationship,
 * marital, license, rated and filing status) into the option labels this carrier site offers, and
 * picks the prior carrier on the page. The liability and medical-payment mappings depend on
 * autoPolicy.GarageState, and the relationship mapping reads other entries of driversList. Inputs
 * no mapping recognises fall back to an empty string or a default label. The prior-carrier
 * fallback types a fixed name into the priorCarrier field, clicks a box found by tag name through
 * the Chrome driver, then logs and adds its message to aqMessages.
 */
using DocumentFormat.OpenXml.Office.CustomUI;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Policy;
using Image = System.Drawing.Image;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Buckets a submitted bodily-injury limit into the site's band label, worded differently
        /// for AL, SC and all other garage states; unknown limits give "", for example "50 CSL" in
        /// AL gives "&gt;25/50, &lt;50/100".
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "None Needed": return "No Prior";
                        case "No Coverage": return "No Prior";
                        case "10/20": return "<=25/50";
                        case "15/30": return ">25/50, <50/100";
                        case "25/50": return ">25/50, <50/100";
                        case "50 CSL": return ">25/50, <50/100";
                        case "50/100": return ">=50/100, <100/300";
                        case "100/300": return ">=100/300, >=100CSL";
                        case "250/500": return ">=100/300, >=100CSL";
                        case "500/500": return ">=100/300, >=100CSL";
                        case "100 CSL": return ">=100/300, >=100CSL";
                        case "300 CSL": return ">=100/300, >=100CSL";
                        case "500 CSL": return ">=100/300, >=100CSL";
                        default: return "";
                    }
                case "SC":
                    switch (Submitted)
                    {
                        case "None Needed": return "No Prior";
                        case "No Coverage": return "No Prior";
                        // SC puts 10/20, 15/30 and 25/50 together in one state-minimum band,
                        // unlike AL, which splits off 10/20.
                        case "10/20": return "State Min; 25/50";
                        case "15/30": return "State Min; 25/50";
                        case "25/50": return "State Min; 25/50";
                        case "50 CSL": return ">25/50, <50/100";
                        case "50/100": return ">=50/100, <100/300";
                        case "100/300": return ">=100/300 including 100 CSL";
                        case "250/500": return ">=100/300 including 100 CSL";
                        case "500/500": return ">=100/300 including 100 CSL";
                        case "100 CSL": return ">=100/300 including 100 CSL";
                        case "300 CSL": return ">=100/300 including 100 CSL";
                        case "500 CSL": return ">=100/300 including 100 CSL";
                        default: return "";
                    }
                default:
                    switch (Submitted)
                    {
                        // Outside AL and SC, having no liability limit while currentlyInsured is
                        // "Yes" is reported as PIP/PD-only cover rather than no prior insurance.
                        case "None Needed": { if (currentlyInsured == "Yes") return "PIP/PD Only"; return "No Prior"; }
                        case "No Coverage": { if (currentlyInsured == "Yes") return "PIP/PD Only"; return "No Prior"; }
                        case "10/20": return "State Minimum 10/20";
                        case "15/30": return ">10/20 but <50/100";
                        case "25/50": return ">10/20 but <50/100";
                        case "50 CSL": return ">10/20 but <50/100";
                        case "50/100": return ">=50/100 but <100/300";
                        case "100/300": return ">=100/300 including 100CSL";
                        case "250/500": return ">=100/300 including 100CSL";
                        case "500/500": return ">=100/300 including 100CSL";
                        case "100 CSL": return ">=100/300 including 100CSL";
                        case "300 CSL": return ">=100/300 including 100CSL";
                        case "500 CSL": return ">=100/300 including 100CSL";
                        default: return "";
                    }
            }
        }
        /// <summary>
        /// Moves a submitted med-pay amount to a value the site offers: 2500 goes up to 5000, and
        /// amounts above the state's top value drop to it, so "50000" gives "10000" in SC or AL and
        /// "5000" elsewhere.
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        case "None": return "None";
                        case "500": return "500";
                        case "1000": return "1000";
                        case "2000": return "2000";
                        case "2500": return "5000";
                        case "5000": return "5000";
                        case "10000": return "10000";
                        case "15000": return "10000";
                        case "25000": return "10000";
                        case "50000": return "10000";
                        case "100000": return "10000";
                        default: return "";
                    }
                default:
                    // "100000" has no case in this list, so outside SC and AL it gives "".
                    switch (Submitted)
                    {
                        case "None": return "None";
                        case "500": return "500";
                        case "1000": return "1000";
                        case "2000": return "2000";
                        case "2500": return "5000";
                        case "5000": return "5000";
                        case "10000": return "5000";
                        case "15000": return "5000";
                        case "25000": return "5000";
                        case "50000": return "5000";
                        default: return "";
                    }
            }
        }
        /// <summary>
        /// index is the driver's position in driversList, so driversList[0] is taken as the first
        /// named driver; "Relative" and unknown values map to "Other".
        /// </summary>
        private string GetRelationship(string Submitted, int index)
        {
            switch (Submitted)
            {
                case "Insured":
                    {
                        // The first driver (or a non-positive index) is never labelled Spouse,
                        // even when submitted as "Insured".
                        if (index <= 0)
                            return "Other";
                        else if  (driversList[index].MaritalStatus == "Married")
                        {
                            // A married later driver becomes "Spouse" only when the first driver
                            // is married too; otherwise "Other".
                            if (driversList[0].MaritalStatus == "Married")
                                return "Spouse";

                            return "Other";
                        }     
                        else
                        {
                            // An unmarried driver becomes "Spouse" when any other driver's stored
                            // Relationship is "Spouse"; with drivers [A, B, C] where C has
                            // "Spouse", B at index 1 gets "Spouse".
                            for (int j = 0; j < driversList.Count; j++)
                            {
                                if (j == index)
                                    continue;
                                else if (driversList[j].Relationship == "Spouse")
                                {
                                    return "Spouse";
                                }
                            }

                            return "Other";
                        }
                    }                   
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Parent";
                case "Relative":
                    return "Other";
                case "Domestic Partner":
                    return "Domestic Partner";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Widowed and divorced collapse to Single, separated counts as Married, and unknown values
        /// give Single.
        /// </summary>
        public string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Single";
                case "Divorced": return "Single";
                case "Separated": return "Married";
                case "Domestic Partner": return "Domestic Partner";
                default: return "Single";
            }
        }
        /// <summary>
        /// Expired, cancelled and unlicensed all map to "Non-Licensed"; an unrecognised status
        /// defaults to a valid US license.
        /// </summary>
        private string GetLicenseStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Valid": return "US License";
                case "Permit": return "US Permit";
                case "Expired": return "Non-Licensed";
                case "Suspended": return "Temporarily Suspended License";
                case "Cancelled": return "Non-Licensed";
                case "Not Licensed": return "Non-Licensed";
                case "Permanently Revoked": return "Permanently Revoked License";
                default: return "US License";
            }
        }
        /// <summary>
        /// Only "Excluded" keeps its status; every other value, null included, is rated.
        /// </summary>
        private string GetRatedStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded": return "Excluded";
                default: return "Rated";
            }
        }
        /// <summary>
        /// Only the two exact filing phrases produce SR22 or FR44; anything else reports no filing.
        /// </summary>
        private string GetFilingStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "SR-22 Required": return "SR22";
                case "FR-44 Required": return "FR44";
                default: return "No";
            }
        }
        /// <summary>
        /// Picks from a site dropdown: the result starts as the first option other than the
        /// placeholder, and each later option found inside Submitted replaces it, so the last match
        /// wins; an empty list gives "".
        /// </summary>
        string GetOptionFromList(List<string> siteOptions, string Submitted)
        {
            string retval = "";
            foreach (string option in siteOptions)
            {
                // A blank option leaves retval blank, so the next non-placeholder option becomes
                // the default.
                if ( String.IsNullOrWhiteSpace(retval) && option != "-Please Select-")
                {
                    retval = option;
                }

                // Matching is a case-sensitive substring test: with options ["-Please Select-",
                // "Ford", "Ford Motor"] and Submitted "Ford Motor Co", "Ford" is chosen first and
                // then replaced by "Ford Motor"; options containing INCOMPLETE are never matched,
                // though one can still be the default.
                if (!String.IsNullOrWhiteSpace(Submitted) && Submitted.Contains(option) && !option.Contains("INCOMPLETE"))
                {
                    retval = option;
                }
            }
            return retval;
        }
        private string GetEFTPaymentType()
        {
            // Every EFT payment gets this one label, whatever the policy data.
            return "Checking/Savings";
        }

        private void ClickPriorCarrierByMatBoxTag(string matBoxTag)
        {
            // Only a Chrome-driven browser is handled; with any other browser type the method does
            // nothing.
            AutomateChrome ac = browser as AutomateChrome;
            if (ac != null)
            {
                ReadOnlyCollection<IWebElement> matBoxes = ac._driver.FindElements(By.TagName(matBoxTag));
                if (matBoxes != null && matBoxes.Count > 0)
                {
                    // With several boxes, only one whose trimmed, upper-cased text equals
                    // currentCarrier is clicked, and the search stops there; if none matches,
                    // nothing is clicked.
                    if (matBoxes.Count > 1)
                    {
                        foreach (IWebElement matBox in matBoxes)
                        {
                            if (currentCarrier == matBox.Text.Trim().ToUpper())
                            {
                                matBox.Click();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A single box is clicked without checking its text.
                        matBoxes[0].Click();
                    }
                }
            }
        }
        private void SetPriorCarrierAsOtherByMatBoxTag(string matBoxTag)
        {
            // Used when the current carrier has no match on the site; the page gets the fixed
            // "Other (not listed)" name.
            var preferrdCarrierByDisplayName = "Other (not listed)";
            var aqMessage = $"There was no match on site for the Current Carrier: {currentCarrier}, quoted as {preferrdCarrierByDisplayName}";
            infoBox.Update(browser.SafehWnd(), "Prior Carrier not found, setting as " + preferrdCarrierByDisplayName, LogFileName, false);
            // The name goes in upper-cased as "OTHER (NOT LISTED)"; the flags are passed to the
            // field setter as they stand.
            browser.TextBoxByIdSetValue("priorCarrier", preferrdCarrierByDisplayName?.Trim()?.ToUpper(), new string[] { "NoRegEx", "NoTab" });
            // Typing into priorCarrier comes first so the box list exists when it is looked up by
            // tag.
            ClickPriorCarrierByMatBoxTag(matBoxTag);
            Logging.writeLog(aqMessage, LogFileName);
            // Messages are appended with no separator, so several fallbacks run together in
            // aqMessages.
            aqMessages += aqMessage;

        }
    }
}
