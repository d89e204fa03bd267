/*
 * Reads validation messages off the carrier's quote page, tries a few scripted corrections, and
 * otherwise records a zero quote. It also dismisses promotional and walkthrough pop-ups, waits out
 * the initial loading animation, and translates the program's own answer strings into the exact
 * option text the site's controls expect. CheckForError and CheckForPopups drive the shared
 * browser object and report progress through infoBox and the log file named by LogFileName. The
 * Get* converters are plain lookups, apart from reading the state and autoPolicy fields. Several
 * converters take a newSite or useNewOptions flag that switches between two sets of option labels
 * for the same input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    #region "Site_sample Class"

    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier, IDisposable
    {
        #region Private Methods


        /// <summary>
        /// Scans the page for visible error messages and decides what to do about them. Returns
        /// true only in two cases: hands-free mode gave up and recorded a zero quote (closing the
        /// browser and setting result and valid), or a vehicle dropdown reported "NoPage" during
        /// the length-of-ownership fix. Every other path ends in false, including no errors, a
        /// correction attempt, the manual wait and any thrown exception.
        /// </summary>
        private bool CheckForError()
        {
            // The empty catch at the end swallows every failure, such as a stale element or a
            // repeated error ID, so the method then falls through to return false.
            try
            {
                // specificError ends up holding the text shown to the user: the last error found,
                // or a joined summary when there are several.
                string specificError = "";
                string searchInfo = "";
                string idOfError = "";
                // rentAmount receives the label text of the field an error belongs to; in the
                // multi-error summary it is appended after each message.
                string rentAmount = "";

                // Maps a control label ID to its error text; Add throws on a repeated ID, which
                // the outer catch turns into a false return.
                Dictionary<string, string> errors = new Dictionary<string, string>();
                // The error scan needs XPath lookups, so it runs only when the browser wrapper
                // implements IAutomateSelenium; otherwise nothing is checked and the method
                // returns false.
                if (browser is IAutomateSelenium)
                {
                    IAutomateSelenium browserSelenium = (IAutomateSelenium)browser;
                    // Builds an XPath that matches div elements by their class attribute against
                    // "error-message"; the exact matching rules come from the flags passed to
                    // XPathBuilder.
                    string xPath = XPathBuilder.Create("error-message", LogFileName, "div", "@class", 0, true, false);
                    ReadOnlyCollection<IWebElement> errorMessages = browserSelenium.GetElementsByxPath(xPath, 0);

                    // Holds the last non-blank error element found; the manual-wait loop further
                    // down polls its Displayed flag.
                    IWebElement searchErrors = null;
                    if (errorMessages.Count > 0)
                    {
                        foreach (IWebElement error in errorMessages)
                        {
                            // Error divs with blank text are ignored, so they never reach the
                            // dictionary or the summary.
                            if (!string.IsNullOrWhiteSpace(error.Text))
                            {
                                searchErrors = error;
                                specificError = error.Text;
                                searchInfo = error.GetAttribute("id");

                                // Logs each error with its raw element ID before conversion, so
                                // the log shows both the raw and the converted ID.
                                Logging.writeLog("Found Error: " + specificError + " with ID: " + searchInfo, LogFileName);

                                // Swapping the "_errorAria" suffix for "_Label" and stripping the
                                // vehicle question-list prefix gives the ID of the field's label.
                                // For example,
                                // "ProductsAA_Vehicles_List_0_Embedded_Questions_List_Vin_errorAria"
                                // becomes "Vin_Label".
                                string searchInfo2 = searchInfo.Replace("_errorAria", "_Label");
                                idOfError = searchInfo2.Replace("ProductsAA_Vehicles_List_0_Embedded_Questions_List_", "");
                                Logging.writeLog("Converting ERRORID: " + searchInfo + " to CONTROLID: " + idOfError, LogFileName);

                                errors.Add(idOfError, specificError);

                            }
                        }
                    }

                    // Nothing below runs when no non-blank error was found.
                    if (errors.Count > 0)
                    {
                        string[] values = errors.Values.ToArray();
                        // With one error, specificError already holds its text; with several, it
                        // is rebuilt as a summary.
                        if (values.Length > 1)
                        {
                            specificError = "Multiple errors found, please review: ";
                            // For each key, the inner loop finds the first value equal to that
                            // key's own message, so each entry contributes its message once,
                            // paired with its field label. Two errors {A: "x", B: "y"} with labels
                            // "LA" and "LB" give "Multiple errors found, please review: x - LA | y
                            // - LB | ".
                            foreach (string key in errors.Select(x => x.Key))
                            {
                                foreach (string value in values)
                                {
                                    if (errors[key] == value)
                                    {
                                        // Reads the text of the label whose ID was derived from
                                        // the error, giving the field name that pairs with each
                                        // message.
                                        rentAmount = browser.LabelByIdGetText(key);
                                        specificError += value + " - " + rentAmount + " | ";
                                        break;
                                    }
                                }
                            }
                            // Drops the trailing " | " (three characters) left after the last
                            // entry; this branch always has at least two entries, so the string is
                            // long enough.
                            specificError = specificError.Remove(specificError.Length - 3);
                        }
                        else
                        {
                            // With a single error, idOfError still holds the ID from the only loop
                            // pass that added an entry.
                            rentAmount = browser.LabelByIdGetText(idOfError);
                        }


                        // ContainsValue is an exact, whole-string comparison, so this check and
                        // the later ones fire only when the page text matches character for
                        // character. When the low replacement-cost error shows and the replacement
                        // cost estimate box is present, the method returns false without a fix or
                        // a zero quote.
                        if (errors.ContainsValue("The value for this home is too low, Replacement cost is") && browser.TextBoxByIdExists("ProductsAU_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"))
                        {
                            return false;
                        }
                        else if ((handsFree == true))
                        {
                            // In hands-free mode, a recognized error gets one scripted correction,
                            // after which the method clicks a section tab and returns false. Any
                            // other error becomes a zero quote.
                            infoBox.Update(browser.SafehWnd(), "Errors found, trying to fix...", LogFileName, false);
                            if (errors.ContainsValue("Email address is not formatted correctly.") == true)
                            {
                                infoBox.Update(browser.SafehWnd(), "Removing e-mail Address", LogFileName, false);
                                // Clears the primary email field with change events dispatched; a
                                // "NoPage" result means the page is gone, and the method returns
                                // false at once.
                                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PrimaryEmailAddress", "", new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                                    return false;
                                // Appends a note to aqMessages so the quote record explains why
                                // the email address was removed.
                                aqMessages += "Error from Progressive: \"Email address is not formatted correctly\". In order to get a quote, BelmeRo removed the email address.";
                                infoBox.Update(browser.SafehWnd(), "Clicked Products Again", LogFileName, false);
                                // Clicks the PRODUCTS tab; whether it succeeds or returns
                                // "NoPage", the method returns false.
                                if (browser.SpanByTextClick("PRODUCTS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return false;
                                return false;
                            }
                            else if (errors.ContainsValue("Married primary named insured requires a spouse to be listed on the policy.") == true)
                            {
                                // Records in addDesc that marital status was changed, before the
                                // change is attempted.
                                addDesc += " Marital Status set to Single in order to qoute.";
                                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                                // Forces the first driver's marital status to Single using the
                                // JavaScript setter.
                                if (browser.SelectListByIdSetBySelectionUsingJS("People_Drivers_List_0_Embedded_Questions_List_MaritalStatus", "Single", new string[] { "Highlight" }) == "NoPage")
                                    return false;
                                infoBox.Update(browser.SafehWnd(), "Clicked Additional Details", LogFileName, false);
                                // Clicks the ADDITIONAL DETAILS tab afterwards and returns false
                                // whether or not the page answered.
                                if (browser.SpanByTextClick("ADDITIONAL DETAILS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return false;
                                return false;
                            }
                            else if (errors.ContainsValue("Error: \r\nHow long has the customer had this vehicle: Required to continue") == true)
                            {
                                // The loop index serves both autosList and the control ID, so list
                                // entry 0 is written to ProductsAA_Vehicles_List_0_..., entry 1 to
                                // ..._List_1_..., and so on.
                                for (int vL = 0; vL < autosList.Count; vL++)
                                {
                                    string vehicleXpath = string.Format("ProductsAA_Vehicles_List_{0}_Embedded_Questions_List_LengthOfOwnership", vL);
                                    // Converts the stored answer into the site's wording; the
                                    // result depends on the state field.
                                    string inputVehiclesLengthOfOwnership = GetLengthOfOwnership(autosList[vL].LengthOfOwnership);
                                    // Only vehicles whose dropdown is still empty are touched;
                                    // answered vehicles keep their values.
                                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelectionValue(vehicleXpath)) == true)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting How long has the customer had this vehicle?", LogFileName, false);
                                        // Up to three attempts run in a row, each only if the
                                        // dropdown is still empty: the JavaScript setter, then the
                                        // ordinary setter, then the last option in the list. A
                                        // "NoPage" from any of them returns true.
                                        if (browser.SelectListByIdSetBySelectionUsingJS(vehicleXpath, inputVehiclesLengthOfOwnership, new string[] { "Highlight" }) == "NoPage")
                                            return true;
                                        // Re-reads the displayed selection to see whether the
                                        // JavaScript setter took effect before the ordinary setter
                                        // is tried.
                                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(vehicleXpath)) == true)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting How long has the customer had this vehicle?", LogFileName, false);
                                            if (browser.SelectListByIdSetBySelection(vehicleXpath, inputVehiclesLengthOfOwnership, new string[] { "Highlight" }) == "NoPage")
                                                return true;
                                        }
                                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(vehicleXpath)) == true)
                                        {
                                            // Falls back to the last listed option; an empty list
                                            // would throw, and the outer catch would return false.
                                            List<string> options = browser.SelectListByIdGetAllSelections2(vehicleXpath);
                                            if (browser.SelectListByIdSetBySelectionUsingJS(vehicleXpath, options[(options.Count - 1)], new string[] { "Highlight" }) == "NoPage")
                                                return true;
                                        }
                                    }


                                }
                                // After all vehicles are processed, clicks the HOUSEHOLD MEMBERS
                                // tab and returns false either way.
                                infoBox.Update(browser.SafehWnd(), "Clicked Household Members", LogFileName, false);
                                if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return false;
                                return false;
                            }
                            else
                            {
                                // Any other error set is not handled by the scripted fixes above.
                                infoBox.Update(browser.SafehWnd(), "Could not fix errors, creating a zero quote....", LogFileName, false);
                                // Reads the quote number text and keeps everything after the first
                                // ": ", so "Quote: 12345" becomes "12345". The empty catch leaves
                                // quoteID as read if the call throws.
                                string quoteID = browser.SpanByClassGetText("quote-number", new string[] { "UseRegEx" });
                                try { quoteID = quoteID.Substring(quoteID.IndexOf(": ") + 2); } catch { }
                                CreateZeroQuote(specificError, quoteID);
                                // Marks the run as failed and closes the browser before the method
                                // returns true.
                                result = "Error";
                                browser.Close();
                                valid = false;
                            }
                            return true;
                        }
                        else
                        {
                            // Outside hands-free mode, the error is shown to the user (true flag)
                            // and a zero quote is recorded without a quote number.
                            infoBox.Update(browser.SafehWnd(), specificError, LogFileName, true);
                            // specificError here may be the multi-error summary built above.
                            CreateZeroQuote(specificError);
                            infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);
                            // Blocks until the error element stops being displayed or the global
                            // NextSite or CancelQuoting flag is set, polling one tick at a time.
                            // If the element leaves the DOM, Displayed throws and the outer catch
                            // ends the wait with a false return.
                            while (searchErrors.Displayed == true && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch { }

            // Reached when there were no errors, after the manual wait, after a swallowed
            // exception, or when the browser is not Selenium-based.
            return false;
        }
        /// <summary>
        /// Dismisses known overlays in sequence: a walkthrough box, a "Keep track of your quote
        /// progress" panel and any displayed "x" div (the last two on Chrome only), and an "Earn up
        /// to" promotion. Each step looks for its target before clicking, and lookup failures in
        /// the Chrome steps are swallowed.
        /// </summary>
        private void CheckForPopups()
        {
            // Only the class check is wrapped in try, so a failure there counts as not visible;
            // the "Get Started" check alone can still trigger the click.
            bool wm_close_button = false;

            try
            {
                wm_close_button = browser.DivByClassIsVisible("wm-close-button walkme-x-button");
            }
            catch { }

            if (wm_close_button == true || browser.DivByTextExists("Get Started"))
            {
                // Clicks a div whose text is exactly "x", then waits one tick for the overlay to
                // close.
                browser.DivByTextClick("x", new string[] { "NoRegEx" });
                CF.WaitUsingTicks(1);
            }


            // The as cast yields null for other browser wrappers, which skips the steps that use
            // the raw WebDriver.
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                if (browser.DivByTextExists("Keep track of your quote progress"))
                {
                    try
                    {
                        // Finds the panel heading by its exact text, then clicks the element
                        // returned by PreviousSibling with offset 1; any failure is swallowed.
                        ReadOnlyCollection<IWebElement> closeButton = browserChrome._driver.FindElements(By.XPath("//div[text()=\"Keep track of your quote progress\"]"));
                        // Acts only when the first matching heading is displayed; a hidden copy in
                        // the DOM is ignored.
                        if (closeButton.Count > 0 && closeButton[0].Displayed == true)
                        {
                            IWebElement parentOfButton = browserChrome.PreviousSibling(closeButton[0], 1);
                            parentOfButton.Click();
                        }
                    }
                    catch { }
                }

                try
                {
                    // First throws when no displayed "x" div exists, and the empty catch turns
                    // that into a no-op. Only the first displayed match is clicked.
                    IWebElement walkMe = browserChrome._driver.FindElements(By.XPath("//div[text()=\"x\"]")).First(x => x != null && x.Displayed);
                    walkMe.Click();
                }
                catch
                {

                }
            }

            // The promotion is recognized by "Earn up to" appearing in an element's text, matched
            // as a regular expression.
            if(browser.ElementByTextExists("Earn up to", new string[] { "UseRegEx" }))
            {
                infoBox.Update(browser.SafehWnd(), "Pop-up detected!", LogFileName, false);
                // Prefers a button labelled Close; failing that, clicks a fixed element ID. If
                // neither exists, the pop-up is left as it is.
                if (browser.ButtonByTextExists("Close", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Close Button", LogFileName, false);
                    browser.ButtonByTextClick("Close", new string[] { "NoRegEx" });
                }
                else if (browser.ElementByIdExists("34951e02-4a5c-400d-f28b-3f1f64a4f8a6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Close Button", LogFileName, false);
                    browser.ElementByIdClick("34951e02-4a5c-400d-f28b-3f1f64a4f8a6", new string[] { "NoRegEx" });
                }
            }
        }
        /// <summary>
        /// Polls one tick at a time while the initial loading animation div both exists and is
        /// visible. The loop has no timeout; it ends only when the loader goes away or
        /// CancelQuoting is set.
        /// </summary>
        private void WaitForLoader()
        {
            while (browser.DivByIdExists("initialLoadingAnimation") && browser.DivByIdIsVisible("initialLoadingAnimation") && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);
        }
        /// <summary>
        /// Buckets a prior liability limit into the site's bands around $300,000, plus a no-prior
        /// option. $400,000 and $500,000 give "Greater than $300,000", and both the first-time
        /// buyer and no-prior answers map to the no-prior or lapse option.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (Submitted)
            {
                // The empty string shares the lowest band with $100,000, which is also what any
                // unlisted value gets from the default.
                case "":
                case "$100,000":
                    return "Less than $300,000";
                case "$200,000":
                    return "Less than $300,000";
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                    return "Greater than $300,000";
                case "$500,000":
                    return "Greater than $300,000";
                case "First Time Home Buyer":
                    return "No Prior or Lapse Greater than 30 Days";
                case "No Prior Liability Limit":
                    return "No Prior or Lapse Greater than 30 Days";
                default:
                    return "Less than $300,000";
            }
        }        
        /// <summary>
        /// Maps a violation description to the site's violation code. Several inputs share a code:
        /// carpool, traffic-device and other minor violations all become MMV, and seat belt, child
        /// restraint and unsafe vehicle all become SAF.
        /// </summary>
        private string GetDriverViolation(string Submitted, bool newSite = false)
        {
            if (newSite)
            {
                // With newSite, the bare code is returned, so "Speeding 16 - 20 Over Limit" gives
                // "SPO".
                switch (Submitted)
                {
                    case "Accident - At Fault":
                        return "AAF";
                    case "Accident - Not At Fault":
                        return "NAF";
                    case "Careless/Reckless driving":
                        return "RKD";
                    case "Carpool violation":
                        return "MMV";
                    case "Comprehensive Claim < $1000":
                        return "CMU";
                    case "Comprehensive Claim > $1000":
                        return "CMP";
                    case "Drag Racing":
                        return "DR";
                    case "Driving Under The Influence":
                        return "DWI";
                    case "Driving With A Suspended/Revoked License":
                        return "SUS";
                    case "Failure To Report Accident":
                        return "FRA";
                    case "Failure to stop for a school bus":
                        return "SCH";
                    case "Failure to Yield":
                        return "FTY";
                    case "Failure to Obey Traffic Device":
                        return "MMV";
                    case "Following Too Closely":
                        return "FTC";
                    case "Improper child restraint":
                        return "SAF";
                    case "Improper Passing":
                        return "IP";
                    case "Improper Turn":
                        return "IT";
                    case "Leave Scene of Accident":
                        return "LTS";
                    case "Open Container":
                        return "OT";
                    case "Other Major Violations":
                        return "MAJ";
                    case "Other Minor Violation":
                        return "MMV";
                    case "Seat belt violation":
                        return "SAF";
                    case "Speeding 1 - 5 Over Limit":
                        return "SPD";
                    case "Speeding 6 - 10 Over Limit":
                        return "SPD";
                    case "Speeding 11 - 15 Over Limit":
                        return "SPD";
                    case "Speeding 16 - 20 Over Limit":
                        return "SPO";
                    case "Speeding 21+ Over Limit":
                        return "SPO";
                    case "Unsafe vehicle/equipment":
                        return "SAF";
                    case "Vehicular Manslaughter":
                        return "HOM";
                    case "Wrong way/wrong lane":
                        return "WSR";
                    // Unlisted descriptions yield an empty string in this set, unlike the older
                    // set, which passes them through.
                    default:
                        return "";
                }
            }
            else
            {
                // The older set returns the code followed by a description, so the same speeding
                // input gives "SPO - Speeding - high".
                switch (Submitted)
                {
                    case "Accident - At Fault":
                        return "AAF - At Fault Accident";
                    case "Accident - Not At Fault":
                        return "NAF - Not at Fault Accident";
                    case "Careless/Reckless driving":
                        return "RKD - Reckless Driving";
                    case "Carpool violation":
                        return "MMV - Minor Moving Violation";
                    case "Comprehensive Claim < $1000":
                        return "CMU - Comp Under $1,000";
                    case "Comprehensive Claim > $1000":
                        return "CMP - Comp Claim $1,000 or greater";
                    case "Drag Racing":
                        return "DR - Drag Racing";
                    case "Driving Under The Influence":
                        return "DWI - Drive Under Influence";
                    case "Driving With A Suspended/Revoked License":
                        return "SUS - Driving under Suspension";
                    case "Failure To Report Accident":
                        return "FRA - Failure to Report Accident";
                    case "Failure to stop for a school bus":
                        return "SCH - Passing School Bus";
                    case "Failure to Yield":
                        return "FTY - Failure to Yield";
                    case "Failure to Obey Traffic Device":
                        return "MMV - Minor Moving Violation";
                    case "Following Too Closely":
                        return "FTC - Following Too Close";
                    case "Improper child restraint":
                        return "SAF - Safety Violation";
                    case "Improper Passing":
                        return "IP - Improper Passing";
                    case "Improper Turn":
                        return "IT - Improper Turn";
                    case "Leave Scene of Accident":
                        return "LTS - Leaving the Scene";
                    case "Open Container":
                        return "OT - Open Bottle";
                    case "Other Major Violations":
                        return "MAJ - Other Serious Violation";
                    case "Other Minor Violation":
                        return "MMV - Minor Moving Violation";
                    case "Seat belt violation":
                        return "SAF - Safety Violation";
                    case "Speeding 1 - 5 Over Limit":
                        return "SPD - Speeding";
                    case "Speeding 6 - 10 Over Limit":
                        return "SPD - Speeding";
                    case "Speeding 11 - 15 Over Limit":
                        return "SPD - Speeding";
                    case "Speeding 16 - 20 Over Limit":
                        return "SPO - Speeding - high";
                    case "Speeding 21+ Over Limit":
                        return "SPO - Speeding - high";
                    case "Unsafe vehicle/equipment":
                        return "SAF - Safety Violation";
                    case "Vehicular Manslaughter":
                        return "HOM - Vehicular Homicide";
                    case "Wrong way/wrong lane":
                        return "WSR - Wrong way/one-way street";
                    default:
                        // Unlisted descriptions are returned unchanged.
                        return Submitted;
                }
            }
        }
        /// <summary>
        /// Keeps Roman-numeral generational suffixes as given and strips the period from Sr. and
        /// Jr. Professional titles and anything unlisted give "", so "Jr." becomes "Jr" and "M.D."
        /// becomes "".
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return Submitted;
                case "II":
                    return Submitted;
                case "III":
                    return Submitted;
                case "IV":
                    return Submitted;
                case "Sr.":
                    return "Sr";
                case "Jr.":
                    return "Jr";
                case "Esq.":
                    return "";
                case "D.D.S.":
                    return "";
                case "M.D.":
                    return "";
                case "Ph.D.":
                    return "";

                default:
                    return "";
            }

        }
        /// <summary>
        /// Chooses the residence option from the applicant's housing answer. Owned homes, mobile
        /// homes, living with parents, Other and unlisted values all become "Home", and an
        /// apartment always becomes the larger rental. A rental home or condo depends on
        /// StructureType: "Condo" or "Apartment" gives "Rent greater than 4 units", anything else
        /// "Rent with 4 or less units".
        /// </summary>
        private string GetResidenceType(string Submitted, string StructureType)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                    return "Home";
                case "Condo (owned)":
                    return "Condo";
                case "Apartment":
                    return "Rent greater than 4 units";
                case "Rental Home/Condo":
                    if ((StructureType == "Condo" || StructureType == "Apartment"))
                        return "Rent greater than 4 units";
                    else
                        return "Rent with 4 or less units"; // Non-Condo Rental Home
                case "Mobile Home":
                    return "Home";
                case "Live With Parents":
                    return "Home";
                case "Other":
                    return "Home";

                default:
                    return "Home";
            }
        }
        /// <summary>
        /// Translates a stored length-of-ownership answer into the site's bands, using a list
        /// chosen by the state field. The shared cases widen the ranges: "1 to 2 years" becomes "At
        /// least 1 year but less than 3 years" and "2 to 5 years" becomes "At least 3 years but
        /// less than 5 years". CheckForError calls this when a vehicle's ownership dropdown is
        /// empty.
        /// </summary>
        private string GetLengthOfOwnership(string Submitted)
        {
            // The TX list has no "5 or more years" case, so in TX that answer falls to the default
            // "At least 6 months but less than 1 year".
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "Less than 6 months":
                        return "At least 1 month but less than 6 months";
                    case "6 months to 1 year":
                        return "At least 6 months but less than 1 year";
                    case "1 to 2 years":
                        return "At least 1 year but less than 3 years";
                    case "2 to 5 years":
                        return "At least 3 years but less than 5 years";
                    default:
                        return "At least 6 months but less than 1 year";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Less than 6 months":
                        return "At least 1 month but less than 6 months";
                    case "6 months to 1 year":
                        return "At least 6 months but less than 1 year";
                    case "1 to 2 years":
                        return "At least 1 year but less than 3 years";
                    case "2 to 5 years":
                        return "At least 3 years but less than 5 years";
                    case "5 or more years":
                        return "5 years or more";
                    // Outside TX, unlisted answers default to the shortest band.
                    default:
                        return "At least 1 month but less than 6 months";
                }
            }
        }
        /// <summary>
        /// Turns a license date into a years-licensed band using the whole-year difference from
        /// CF.GetYearsDifferenceFromDate. Results of 0, 1 and 2 each have their own label; 3 or
        /// more, and any negative result, fall to "3 years or more".
        /// </summary>
        private string GetYearsLicensedFromDate(string Submitted)
        {
            int licensed = CF.GetYearsDifferenceFromDate(Submitted);
            switch (licensed)
            {
                case 0:
                    return "Less than 1 year";
                case 1:
                    return "At least 1 year, but less than 2 years";
                case 2:
                    return "At least 2 years, but less than 3 years";
                case 3:
                    return "3 years or more";
                default:
                    return "3 years or more";
            }
        }
        /// <summary>
        /// Estimates years licensed as current age minus the age first licensed. Age 19 with
        /// FirstLicensed "17" gives 2, which is "At least 2 years, but less than 3 years".
        /// Differences of 3 or more, and negative ones, both return "3 years or more".
        /// </summary>
        private string GetYearsLicensedFromAge(string FirstLicensed, string DateOfBirth)
        {
            int intFirstLicensed = CF.ConvertStringToInteger(FirstLicensed);

            int yearsAge = CF.GetYearsDifferenceFromDate(DateOfBirth);
            int licensed = yearsAge - intFirstLicensed;
            switch (licensed)
            {
                case 0:
                    return "Less than 1 year";
                case 1:
                    return "At least 1 year, but less than 2 years";
                case 2:
                    return "At least 2 years, but less than 3 years";
                case 3:
                    return "3 years or more";
                default:
                    return "3 years or more";
            }
        }
        /// <summary>
        /// Makes the same estimate in months: FirstLicensed is an age in years, multiplied by 12
        /// and subtracted from the age in months. FirstLicensed "16" (192 months) with an age of
        /// 210 months gives 18, which is "13-18 months". Each threshold is a lower bound, and
        /// anything under 7, negatives included, gives "0-6 months".
        /// </summary>
        private string GetMonthsLicensedFromAge(string FirstLicensed, string DateOfBirth)
        {
            int intFirstLicenseYear = CF.ConvertStringToInteger(FirstLicensed) * 12;

            int monthsAge = CF.GetMonthsDifferenceFromDate(DateOfBirth); // same as age but in months instead of years
            int licensed = monthsAge - intFirstLicenseYear;
            if (licensed >= 36)
                return "At least 36 months (3 years)";
            else if (licensed >= 31)
                return "31-35 months";
            else if (licensed >= 25)
                return "25-30 months";
            else if (licensed >= 19)
                return "19-24 months";
            else if (licensed >= 13)
                return "13-18 months";
            else if (licensed >= 7)
                return "7-12 months";
            else
                return "0-6 months";
        }
        /// <summary>
        /// Gives the filing-type label for SR-22 and FR-44 answers and "" for everything else,
        /// including "No".
        /// </summary>
        private string GetStateFilingType(string Submitted)
        {
            switch (Submitted)
            {
                case "SR-22 Required":
                    return "SR22 Owner-Operator";
                case "FR-44 Required":
                    return "FR44 Owner-Operator";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Companion Yes/No flag for the same input: either filing answer gives "Yes", and any
        /// other value gives "No".
        /// </summary>
        private string GetStateFiling(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "No";
                case "SR-22 Required":
                    return "Yes";
                case "FR-44 Required":
                    return "Yes";
                default:
                    return "No";
            }
        }
        /// <summary>
        /// Only the exact string "0" selects the shorter band. Blank, null and every other value
        /// give "1 year or more", so "3" and "12" return the same label.
        /// </summary>
        private string GetTimeAtCurrentAddress(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                return "1 year or more";
            }
            else if (Submitted == "0")
            {
                return "More than 2 months but less than 1 year";
            }
            return "1 year or more";
        }
        /// <summary>
        /// Maps autoPolicy.CurrentCarrier to the site's carrier list. Names with a site match
        /// return its uppercase label, and "Other Standard" and "Other Non-Standard" map to their
        /// uppercase forms. A blank carrier and the many listed names with an empty result return
        /// "".
        /// </summary>
        private string GetCurrentCarrier(string p)
        {
            switch (autoPolicy.CurrentCarrier)
            {
                case "Other Standard":
                    return "OTHER STANDARD";
                case "Other Non-Standard":
                    return "OTHER NON-STANDARD";
                case "":
                    return "";
                case "21st Century":
                    return "21ST CENTURY";
                case "A.Central":
                    return "AAA/AUTO CLUB";
                case "AAA":
                    return "AIG: OTHER";
                case "AARP":
                    return "";
                case "Acadia":
                    return "";
                case "Ace":
                    return "";
                case "Acuity":
                    return "";
                case "Adirondack Ins Exchange":
                    return "";
                case "AIC":
                    return "";
                case "Aegis":
                    return "";
                case "AIG":
                    return "";
                case "Alfa Alliance":
                    return "";
                case "Allied":
                    return "";
                case "Allstate":
                    return "ALLSTATE";
                case "America First":
                    return "";
                case "American Commerce":
                    return "";
                case "American Family":
                    return "";
                case "Amica":
                    return "AMICA";
                case "ASI Lloyds":
                    return "";
                case "Austin Mutual":
                    return "";
                case "Autoone":
                    return "";
                case "Auto-Owners":
                    return "AUTO-OWNERS";
                case "Badger Mutual":
                    return "";
                case "Balboa":
                    return "";
                case "Bankers":
                    return "";
                case "Beacon National":
                    return "";
                case "Brethern Mutual":
                    return "";
                case "Bristol West":
                    return "BRISTOL WEST";
                case "Capital Insurance Group":
                    return "";
                case "Celina":
                    return "";
                case "Central Mutual of OH":
                    return "";
                case "Chubb":
                    return "CHUBB";
                case "Cincinnati":
                    return "";
                case "CNA":
                    return "";
                case "Colonial Penn":
                    return "";
                case "Colorado Casualty":
                    return "";
                case "Columbia":
                    return "";
                case "Commerce West":
                    return "";
                case "Constitutional Casualty":
                    return "";
                case "Cornerstone":
                    return "";
                case "Countrywide":
                    return "";
                case "CSE":
                    return "";
                case "Cumberland":
                    return "";
                case "Dairyland":
                    return "DAIRYLAND";
                case "Deerbrook":
                    return "";
                case "Direct":
                    return "DIRECT GENERAL INS";
                case "Donegal":
                    return "";
                case "Drive":
                    return "";
                case "Electric":
                    return "";
                case "EMC":
                    return "";
                case "Encompass":
                    return "ENCOMPASS";
                case "Erie":
                    return "";
                case "Esurance":
                    return "ESURANCE";
                case "Explorer":
                    return "";
                case "Farm Bureau":
                    return "FARM BUREAU";
                case "Farmers":
                    return "";
                case "1Fidelity":
                    return "";
                case "Firemans Fund":
                    return "";
                case "First American":
                    return "";
                case "Foremost":
                    return "FOREMOST";
                case "Geico":
                    return "GEICO";
                case "General Casualty":
                    return "";
                case "Germantown Mutual":
                    return "";
                case "GMAC":
                    return "GMAC";
                case "Grange":
                    return "";
                case "Great American":
                    return "";
                case "Grinnell":
                    return "";
                case "Guide One":
                    return "";
                case "Hanover":
                    return "HANOVER INS GRP";
                case "Harbor":
                    return "";
                case "Harleysville":
                    return "";
                case "Hartford OMNI":
                    return "";
                case "Hartford":
                    return "HARTFORD";
                case "Hastings Mutual":
                    return "";
                case "Hawkeye Security":
                    return "";
                case "HDI":
                    return "";
                case "Horace Mann":
                    return "HORACE MANN";
                case "Houston General":
                    return "";
                case "IFA":
                    return "";
                case "Imperial Casualty":
                    return "IMPERIAL FIRE & CAS INS CO";
                case "Indiana Farmers":
                    return "";
                case "Indiana":
                    return "";
                case "Infinity":
                    return "INFINITY";
                case "Insurequest":
                    return "";
                case "Integon":
                    return "INTEGON";
                case "Integrity":
                    return "";
                case "Kemper":
                    return "";
                case "Liberty Mutual":
                    return "LIBERTY MUTUAL";
                case "Liberty Northwest":
                    return "";
                case "Main Street America":
                    return "";
                case "Mapfre":
                    return "";
                case "Mendota":
                    return "";
                case "Merchants Group":
                    return "";
                case "Mercury":
                    return "MERCURY";
                case "MetLife":
                    return "METLIFE";
                case "Metropolitan":
                    return "";
                case "Mid-Continent":
                    return "";
                case "Midwestern Indemnity":
                    return "";
                case "Montgomery":
                    return "";
                case "Mt. Washington":
                    return "";
                case "MSA":
                    return "";
                case "Mutual Benefit":
                    return "";
                case "Nationwide":
                    return "NATIONWIDE";
                case "New York Central Mutual":
                    return "";
                case "NJ Manufacturers":
                    return "";
                case "NJ Skylands":
                    return "";
                case "Northstar":
                    return "";
                case "Occidental":
                    return "";
                case "Ohio Casualty":
                    return "";
                case "Omaha P/C":
                    return "";
                case "One Beacon":
                    return "";
                case "Oregon Mutual":
                    return "";
                case "Palisades":
                    return "";
                case "Peerless/Montgomery":
                    return "";
                case "Pekin":
                    return "";
                case "Pemco":
                    return "";
                case "Penn National":
                    return "";
                case "Plymouth Rock":
                    return "";
                case "Preferred Mutual":
                    return "";
                case "Proformance":
                    return "";
                case "Progressive":
                    return "PROGRESSIVE";
                case "Prudential":
                    return "";
                case "Republic":
                    return "";
                case "Rockford Mutual":
                    return "";
                case "Royal and Sun Alliance":
                    return "";
                case "Safeco":
                    return "SAFECO";
                case "SECURA":
                    return "";
                case "Selective":
                    return "";
                case "Southern County":
                    return "";
                case "Southern Mutual":
                    return "";
                case "Southern Trust":
                    return "";
                case "St. Paul/Travelers":
                    return "";
                case "Standard Mutual":
                    return "";
                case "Star Casualty":
                    return "STAR CASUALTY INS CO";
                case "State Auto":
                    return "";
                case "State Farm":
                    return "STATE FARM";
                case "Travelers":
                    return "TRAVELERS";
                case "TWFG":
                    return "";
                case "Unigard":
                    return "";
                case "United Automobile Insurance":
                    return "";
                case "United Fire and Casualty":
                    return "UNITED FIRE";
                case "Unitrin":
                    return "UNITRIN";
                case "Universal":
                    return "";
                case "USAA":
                    return "USAA";
                case "Utica National":
                    return "";
                case "Victoria":
                    return "";
                case "West Bend":
                    return "";
                case "Western National":
                    return "";
                case "Western Reserve Group":
                    return "";
                case "Westfield":
                    return "";
                case "White Mountains":
                    return "";
                case "Wilson Mutual":
                    return "";
                case "Windsor":
                    return "";
                case "Zurich":
                    return "";
                
                // The switch is case-sensitive, so a name missing from this list, including a
                // different spelling or casing of a listed one, lands here and gets "OTHER
                // STANDARD" rather than "".
                default:
                    return "OTHER STANDARD";
            }
        }

        /// <summary>
        /// Rounds a comprehensive deductible up to a site option: 0 and 50 become "100", 150 and
        /// 200 become "250", and 1000 gains a thousands separator. "No Coverage" becomes "None",
        /// and unlisted amounts give "".
        /// </summary>
        public string GetComprehensiveDeductible(string comprehensiveDed)
        {
            switch (comprehensiveDed)
            {
                case "No Coverage":
                    return "None";
                case "0":
                case "50":
                    return "100";
                case "100":
                    return "100";
                case "150":
                    return "250";
                case "200":
                    return "250";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Applies the same rounding to the collision deductible, and also reduces 2500 and 5000 to
        /// a smaller amount that depends on the flag and the state.
        /// </summary>
        public string GetCollisionDeductible(string collisionDed, bool newSite = false)
        {
            if (newSite)
            {
                switch (collisionDed)
                {
                    case "No Coverage":
                        return "None";
                    case "0":
                    case "50":
                        return "100";
                    case "100":
                        return "100";
                    case "150":
                        return "250";
                    case "200":
                        return "250";
                    case "250":
                        return "250";
                    case "500":
                        return "500";
                    case "1000":
                        return "1,000";
                    // With newSite, both large amounts become "2,000".
                    case "2500":
                    case "5000":
                        return "2,000";
                    default:
                        return "";
                }
            }
            else
            {
                switch (collisionDed)
                {
                    case "No Coverage":
                        return "None";
                    case "0":
                    case "50":
                        return "100";
                    case "100":
                        return "100";
                    case "150":
                        return "250";
                    case "200":
                        return "250";
                    case "250":
                        return "250";
                    case "500":
                        return "500";
                    case "1000":
                        return "1,000";
                    case "2500":
                    case "5000":
                        // In the older option set, only SC gets "2,000"; every other state gets
                        // "1,000".
                        return (state == "SC" ? "2,000" : "1,000");
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Maps rental reimbursement to a per-day and maximum label. The new labels carry dollar
        /// signs and the old ones do not, so the flag decides which text the dropdown is matched
        /// against.
        /// </summary>
        public string GetRental(string rental, bool newSite = false)
        {
            if (newSite)
            {
                switch (rental)
                {
                    case "No Coverage":
                        return "None";
                    // 20/600 and 30/900 are raised to the $40 option along with 40/1200.
                    case "20/600":
                    case "30/900":
                    case "40/1200":
                        return "$40 Per Day ($1,200 Max)";
                    case "50/1500":
                        return "$50 Per Day ($1,500 Max)";
                    default:
                        return "";
                }
            }
            else
            {
                switch (rental)
                {
                    case "No Coverage":
                        return "None";
                    case "20/600":
                    case "30/900":
                        // In the older set, SC keeps a 30-per-day label for 20/600 and 30/900,
                        // while other states are raised to 40 per day.
                        return (state == "SC" ? "30 Per Day (900 Max) " : "40 Per Day (1,200 Max)");
                    case "40/1200":
                        return "40 Per Day (1,200 Max)";
                    case "50/1500":
                        return "50 Per Day (1,500 Max)";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// One-argument overload that maps the same housing answers to a different option set.
        /// Owned homes and condos give "Own Home/Condo", mobile homes "Own Manufactured Home", and
        /// rentals "Rent". Apartments, living with parents and Other give "Other", and unlisted
        /// values default to "Own Home/Condo". Unlike the two-argument form, it has no
        /// structure-type input.
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                case "Condo (owned)":
                    return "Own Home/Condo";
                case "Apartment":
                    return "Other";
                case "Rental Home/Condo":
                    return "Rent";
                case "Mobile Home":
                    return "Own Manufactured Home";
                case "Live With Parents":
                case "Other":
                    return "Other";

                default:
                    return "Own Home/Condo";
            }
        }
        /// <summary>
        /// Builds the PIP deductible label in one of two formats chosen by useNewOptions. Inputs
        /// ending in "Rel" select the resident-relatives variant, and "No Coverage" and unlisted
        /// values give "".
        /// </summary>
        private string GetPipDeductible(string Submitted, bool useNewOptions = false)
        {
            if (useNewOptions)
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "";
                    // The new labels spell out the amount and whether relatives are included, so
                    // "500 + Rel" becomes "$500 Ded, Basic Work Loss Included Resident Relatives".
                    // A plain "100" has no entry here and yields "".
                    case "0":
                        return "$0 Ded, Basic Work Loss Included No Resident Relatives";
                    case "250":
                        return "$250 Ded, Basic Work Loss Included No Resident Relatives";
                    case "500":
                        return "$500 Ded, Basic Work Loss Included No Resident Relatives";
                    case "1000":
                        return "$1,000 Ded, Basic Work Loss Included No Resident Relatives";
                    case "250 + Rel":
                        return "$250 Ded, Basic Work Loss Included Resident Relatives";
                    case "500 + Rel":
                        return "$500 Ded, Basic Work Loss Included Resident Relatives";
                    case "1000+ Rel":
                        return "$1,000 Ded, Basic Work Loss Included Resident Relatives";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "";
                    // The older labels end in NI for plain amounts and NIR for the "+ Rel"
                    // amounts. "100" exists only in this set, as "B R - Basic NIR".
                    case "0":
                        return "B - Basic NI";
                    case "100":
                        return "B R - Basic NIR";
                    case "250":
                        return "B 250 - Basic w/250 Ded NI";
                    case "500":
                        return "B 500 - Basic w/500 Ded NI";
                    case "1000":
                        return "B 1K - Basic w/1K Ded NI";
                    case "250 + Rel":
                        return "B 250 - Basic w/250 Ded NIR";
                    case "500 + Rel":
                        return "B 500 - Basic w/500 Ded NIR";
                    case "1000+ Rel":
                        return "B 1K - Basic w/1K Ded NIR";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Maps PIP limits to dollar labels: 25000 is lowered to "$10,000", "No Coverage" gives
        /// "None", and unlisted limits give "". It reads no instance state, which lets it be
        /// static.
        /// </summary>
        private static string GetPIPCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "None";
                case "2500":
                    return "$2,500";
                case "5000":
                    return "$5,000";
                case "10000":
                case "25000":
                    return "$10,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Joins two amounts formatted by CF.GetFormattedDollarAmount into "&lt;coverage&gt;
        /// (&lt;deductible&gt; Ded)"; the formatting of each amount is up to that helper.
        /// </summary>
        private static string GetPIPCoverageWithDeductible(string Coverage, string Deductible)
        {
            return CF.GetFormattedDollarAmount(Coverage) + " (" + CF.GetFormattedDollarAmount(Deductible) + " Ded)";
        }
        /// <summary>
        /// Formats medical payments limits with thousands separators and lowers 15000 to "10,000".
        /// Unlike the other converters, the no-coverage input here is "None", so "No Coverage"
        /// falls to the default and returns "".
        /// </summary>
        private string GetMedicalPayments(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "500":
                    return "500";
                case "1000":
                    return "1,000";
                case "2000":
                    return "2,000";
                case "5000":
                    return "5,000";
                case "10000":
                    return "10,000";
                case "15000":
                    return "10,000";
                default:
                    return "";
            }
        }
        #endregion
    }

    #endregion
}
