/*
 * Inspects the current page of an insurer's web quoting site and decides whether the quote run
 * stops, retries, waits for the user or moves on. It also translates the program's stored answers
 * into the exact option text the site's fields expect. CheckForError reads and writes instance
 * state shared with the rest of the class: the browser wrapper, the handsFree mode, the result and
 * valid outcome fields, the aqMessages log, and the NextSite and CancelQuoting flags that end its
 * waiting loops. The mapping helpers are pure lookups apart from their reads of state and
 * autoPolicy; unmatched input mostly falls to a default value or an empty string.
 */
using System;
using OpenQA.Selenium;
using System.Collections.Generic;
using CyviRix.Automation;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using static CyviRix.QRGlobals;
using OpenQA.Selenium.Support.UI;
using System.Collections.ObjectModel;
using Keys = OpenQA.Selenium.Keys;
using Actions = OpenQA.Selenium.Interactions.Actions;
using System.Net.Http;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using DocumentFormat.OpenXml.Vml.Office;
using AngleSharp.Html.Dom;
using System.Drawing.Imaging;
using System.Web.UI.WebControls;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto : WebSiteAutoCarrier
    {
        #region Site Specific Error Checking

        /// <summary>
        /// Checks the page against several patterns in a fixed order and acts on the first one
        /// found: two error-list layouts, a message worksheet, two data notices that only need Rate
        /// clicked, and a quote summary that needs underwriting approval. In hands-free mode a
        /// blocking error records a zero quote, sets result and valid, and closes the browser.
        /// Otherwise the user is prompted and the method blocks, polling each tick, until the error
        /// clears, the site is left, or NextSite or CancelQuoting is set. If no pattern matches,
        /// nothing happens.
        /// </summary>
        private void CheckForError()
        {
            // Stays empty unless a blocking message is found; in the worksheet branch, empty means
            // the page is advanced instead of stopped.
            var messageContents = "";
            // First layout: an "Errors on current page:" heading whose messages sit in
            // gw-WebMessage divs.
            if (browser.DivByTextExists("Errors on current page:", new string[] { "DontRunSecondCheck" }))
            {
                try
                {
                    // Messages are read only through the Chrome driver; for any other browser type
                    // this branch does nothing.
                    if (browser is AutomateChrome ac)
                    {
                        // Selenium's FindElement throws when no element matches, and the outer
                        // empty catch then ends the check without acting.
                        var messageBoxes = ac._driver.FindElement(By.XPath("//div[contains(@id, \"_msgs-0\")]"));
                        // Only the first message in the container is used, for the zero quote and
                        // for the outcome.
                        var messageBox = messageBoxes.FindElements(By.XPath(".//div[@class=\"gw-WebMessage\"]"));
                        if (messageBox.Count > 0)
                        {
                            messageContents = messageBox[0].Text;
                            // The site shows a label and a line break before the number in this
                            // bar; the Substring below drops the line break and the character
                            // after it.
                            var accountNumber = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                            try
                            {
                                // If the newline is the last character, the start index is past
                                // the end, Substring throws, and the catch keeps the unstripped
                                // text; when there is no newline, IndexOf gives -1 and the cut
                                // starts at index 1.
                                accountNumber = accountNumber.Substring(accountNumber.IndexOf("\n") + 2);
                            }
                            catch
                            {

                            }
                            if (handsFree)
                            {
                                // The address-validation error gets one automatic retry, by
                                // clicking Validate again.
                                if (messageContents.Contains("Please validate the address.") && !addressValidationReattempted)
                                {
                                    // The flag is set before the click, so if the same error comes
                                    // back on a later check it falls through to the zero-quote
                                    // path.
                                    addressValidationReattempted = true;
                                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address Again", LogFileName, false);
                                    CF.WaitUsingTicks(2);
                                    browser.DivByTextClick("Validate", new[] { "Highlight", "NoRegEx" });
                                    // Returns without recording anything, so the caller's next
                                    // check sees the result of the Validate click.
                                    return;
                                }

                                // The zero quote is recorded before the session is torn down,
                                // while the message and account number are still at hand.
                                CreateZeroQuote(messageContents, accountNumber);
                                // The match is case-insensitive: a message containing "Ineligible"
                                // gives "Risk Ineligible", and any other text gives "Site Error".
                                result = messageContents.ToLower().Contains("ineligible") ? "Risk Ineligible" : "Site Error";
                                valid = false;
                                // Logging out comes before closing the browser; a leftover
                                // "Message from webpage" dialog is then dismissed so it does not
                                // block the next quote.
                                ClickLogout();
                                CF.WaitUsingTicks(3);
                                browser.Close();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            }
                            else
                            {
                                CreateZeroQuote(messageContents, accountNumber);
                                infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                                // Blocks until the user fixes the error (the heading disappears),
                                // leaves the site's URL, or sets NextSite or CancelQuoting.
                                while (browser.GETURL().Contains("mercury") && browser.DivByTextExists("Errors on current page:", new[] { "DontRunSecondCheck" }) && !NextSite && !CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            else if (browser.DivByTextExists("Errors:", new[] { "DontRunSecondCheck" }))
            {
                // Second layout: an "Errors:" heading. The handling matches the branch above,
                // except that messages are taken from divs whose class is exactly gw-message.
                try
                {
                    if (browser is AutomateChrome ac)
                    {
                        var messageBoxes = ac._driver.FindElement(By.XPath("//div[contains(@id, \"_msgs-0\")]"));
                        var messageBox = messageBoxes.FindElements(By.XPath(".//div[@class=\"gw-message\"]"));
                        if (messageBox.Count > 0)
                        {
                            messageContents = messageBox[0].Text;
                            var accountNumber = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                            try
                            {
                                accountNumber = accountNumber.Substring(accountNumber.IndexOf("\n") + 2);
                            }
                            catch
                            {

                            }
                            if (handsFree)
                            {
                                // The same single Validate retry as the first layout; both layouts
                                // share the addressValidationReattempted flag.
                                if (messageContents.Contains("Please validate the address.") && !addressValidationReattempted)
                                {
                                    addressValidationReattempted = true;
                                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address Again", LogFileName, false);
                                    CF.WaitUsingTicks(2);
                                    browser.DivByTextClick("Validate", new[] { "Highlight", "NoRegEx" });
                                    return;
                                }

                                CreateZeroQuote(messageContents, accountNumber);
                                result = messageContents.ToLower().Contains("ineligible") ? "Risk Ineligible" : "Site Error";
                                valid = false;
                                ClickLogout();
                                CF.WaitUsingTicks(3);
                                browser.Close();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            }
                            else
                            {
                                CreateZeroQuote(messageContents, accountNumber);
                                infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                                // Waits on the "Errors:" heading, the one that triggered this
                                // branch.
                                while (browser.GETURL().Contains("mercury") && browser.DivByTextExists("Errors:", new[] { "DontRunSecondCheck" }) && !NextSite && !CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch
                {

                }

            }
            else if (browser.DivByIdExists("WebMessageWorksheet-WebMessageWorksheetScreen-grpMsgs-0"))
            {
                // Message-worksheet layout: messages are collected, and only an underwriting note
                // or a system error stops the quote; anything else is logged and the page is
                // advanced.
                try
                {
                    // The underwriting-approval note counts as a blocking message here, so it is
                    // turned into a zero quote instead of being advanced past.
                    if (browser.DivByTextExists("Note: This quote will require underwriting approval. Please proceed to UW Issues."))
                    {
                        messageContents = "Note: This quote will require underwriting approval. Please proceed to UW Issues.";
                    }

                    if (browser is AutomateChrome ac)
                    {
                        // Searches the whole page rather than one container, so every gw-message
                        // div is collected.
                        var messageBoxes = ac._driver.FindElements(By.XPath("//div[@class=\"gw-message\"]"));
                        if (messageBoxes.Count > 0)
                        {
                            foreach (var messageBox in messageBoxes)
                            {
                                // Each element is read inside its own try, so one element that
                                // cannot be read does not stop the rest from being processed.
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(messageBox.Text))
                                    {
                                        // Set after the underwriting note, so when both are on the
                                        // page the system error text is the one that wins.
                                        if (messageBox.Text.Contains("The system experienced an error. Please contact the IT Service Center at"))
                                            messageContents = messageBox.Text;
                                        // Adds each new message on its own line to aqMessages.
                                        // Contains is a substring test, so a message whose text
                                        // already appears inside the log is not added again.
                                        if (string.IsNullOrWhiteSpace(aqMessages) || !aqMessages.Contains(messageBox.Text))
                                            aqMessages += Environment.NewLine + messageBox.Text;
                                    }
                                }
                                catch
                                {

                                }
                            }

                        }
                    }
                }
                catch
                {

                }


                // Any non-empty message ends the quote or waits for the user, the same way the
                // error layouts do.
                if (!string.IsNullOrWhiteSpace(messageContents))
                {
                    var accountNumber = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                    try
                    {
                        accountNumber = accountNumber.Substring(accountNumber.IndexOf("\n") + 2);
                    }
                    catch
                    {

                    }
                    if (handsFree)
                    {
                        CreateZeroQuote(messageContents, accountNumber);
                        result = messageContents.ToLower().Contains("ineligible") ? "Risk Ineligible" : "Site Error";
                        valid = false;
                        ClickLogout();
                        CF.WaitUsingTicks(3);
                        browser.Close();
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                    else
                    {
                        CreateZeroQuote(messageContents, accountNumber);
                        infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                        // Waits for the specific message text, not a heading, to disappear from
                        // the page.
                        while (browser.GETURL().Contains("mercury") && browser.DivByTextExists(messageContents, new[] { "DontRunSecondCheck" }) && !NextSite && !CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
                else
                {
                    // Nothing blocking was found, so the method tries to move to the next page,
                    // with buttons tried in the order Next, "Next >", then Rate.
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);

                    if (browser.DivByTextExists("Next"))
                    {
                        // A "NoPage" result from the click means the page is gone, so the method
                        // returns without the waits below.
                        if (browser.DivByTextClick("Next", new[] { "Highlight" }) == "NoPage") return;
                    }
                    else if (browser.DivByTextExists("Next >"))
                    {
                        if (browser.DivByTextClick("Next >", new[] { "Highlight" }) == "NoPage") return;
                    }
                    else if (browser.DivByTextExists("Rate") || browser.DivByIdExists("Primary_QuoteOrReview", new[] { "UseRegEx" }))
                    {
                        if (browser.DivByIdClick("Primary_QuoteOrReview", new[] { "Highlight" }) == "NoPage") return;
                    }
                    // A short wait, then a page-load wait of up to 10, then a longer wait, so the
                    // next check sees the new page rather than the old one.
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(5);
                }
            }
            else if (browser.DivByTextExists("Please verify differences returned from the reported data validation. Please review and make updates if necessary.", new[] { "DontRunSecondCheck" }) || browser.DivByTextExists("Hurricane and Windstorm or Hail coverages have been excluded due to the location of the property", new[] { "DontRunSecondCheck" }))
            {
                {
                    // These two data notices need no user action; clicking Rate
                    // (Primary_QuoteOrReview) goes past them.
                    infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
                    if (browser.DivByIdClick("Primary_QuoteOrReview", new[] { "Highlight" }) == "NoPage") return;
                    CF.WaitUsingTicks(4);
                }
            }
            else if (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_QuoteScreen-QuoteSummaryPanelSet-discountDV"))
            {
                // Quote summary: the discounts panel text is searched for "Underwriting Approval".
                if (browser is AutomateChrome ac)
                {
                    var discounts = ac._driver.FindElement(By.Id("SubmissionWizard-SubmissionWizard_QuoteScreen-QuoteSummaryPanelSet-discountDV")).Text.ToString();
                    if (discounts.Contains("Underwriting Approval"))
                    {
                        string message = null;
                        // Hands-free closes the browser without logging out, unlike the error
                        // branches.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "This Quote will require Underwriting Approval prior to Proceeding.", LogFileName, false);
                            message = "Quote requires Underwriting Approval prior to Proceeding." +
                                       "Quote was Saved. Log In and Submit the Quote To Underwriting";

                            // The one-argument CreateZeroQuote is used here because no account
                            // number is read in this branch.
                            CreateZeroQuote(message);
                            result = "Requires Underwriting Approval";
                            valid = false;

                            browser.Close();
                        }
                        else
                        {
                            message = "Quote requires Underwriting Approval prior to Proceeding." +
                                        "Quote was Saved. Log In and Submit the Quote To Underwriting";
                            infoBox.Update(browser.SafehWnd(), "This Quote will require Underwriting Approval prior to Proceeding. Quote was Saved. Log Out and Close Website.", LogFileName, true);
                            // In manual mode the quote is saved as a draft when the draft button
                            // is present.
                            if (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_QuoteScreen-NewToolbar-JobWizardToolbarButtonSet-Secondary_Draft"))
                            {
                                if (browser.DivByIdClick("SubmissionWizard-SubmissionWizard_QuoteScreen-NewToolbar-JobWizardToolbarButtonSet-Secondary_Draft", new[] { "Highlight" }) == "NoPage") return;
                            }

                            CreateZeroQuote(message);
                            result = "Requires Underwriting Approval";
                            // Blocks while the draft button is still shown, meaning the user has
                            // not left the quote screen, unless NextSite or CancelQuoting is set.
                            while (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_QuoteScreen-NewToolbar-JobWizardToolbarButtonSet-Secondary_Draft") && !NextSite && !CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Logs out through the settings tab and then the tab menu, each step guarded by an
        /// existence check and followed by a short wait so the menu can open. A confirmation dialog
        /// raised by logging out is dismissed, with extra time allowed after it.
        /// </summary>
        private void ClickLogout()
        {
            if (browser.DivByIdExists("gw-TabBarWidget--settings"))
                browser.DivByIdClick("gw-TabBarWidget--settings");
            CF.WaitUsingTicks(1);
            browser.LinkByIdClick(":TabLinkMenuButton");
            CF.WaitUsingTicks(1);
            if (browser.DivByIdExists("TabBar-LogoutTabBarLink"))
                browser.DivByIdClick("TabBar-LogoutTabBarLink");
            CF.WaitUsingTicks(.5);
            if (browser.DialogBoxExist("Message from webpage"))
            {
                browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(2);
            }

        }
        /// <summary>
        /// Logs how many elements of each tag name the page has. The element lookups are by tag
        /// name only, and nothing on the page is changed.
        /// </summary>
        private void GetElementCount()
        {
            if (browser is AutomateChrome ac)
            {
                ReadOnlyCollection<IWebElement> inputs = ac._driver.FindElements(By.TagName("input"));
                ReadOnlyCollection<IWebElement> buttons = ac._driver.FindElements(By.TagName("button"));
                ReadOnlyCollection<IWebElement> selects = ac._driver.FindElements(By.TagName("select"));
                ReadOnlyCollection<IWebElement> checkboxes = ac._driver.FindElements(By.TagName("checkbox"));
                ReadOnlyCollection<IWebElement> radios = ac._driver.FindElements(By.TagName("radio"));

                Logging.writeLog(string.Format("There are {0} Inputs, {1} Buttons, {2} SelectLists, {3} CheckBoxes, and {4} RadioButtons on the current Page", inputs.Count, buttons.Count, selects.Count, checkboxes.Count, radios.Count), LogFileName);
            }
        }




        /// <summary>
        /// Shows a modal combo-box dialog built from Options and returns the text of the chosen
        /// entry, with Default preselected by value. The dialog is kept in the CB field and placed
        /// using the coordinates that SetCoordinates sets.
        /// </summary>
        private string CustomPromptBox(string title, string message, List<string> Options, string Default = "No")
        {
            string returnValue = null;
            infoBox.Update(browser.SafehWnd(), "Select if " + title, LogFileName, true);
            SetCoordinates();
            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
            CB.txtMessage.Text = "Select if " + title;
            CB.cboComboBox.DataSource = Options;
            CB.lblEntry.Text = message;
            // Default is matched by value against the items in Options.
            CB.cboComboBox.SelectedItem = Default;
            CB.TopMost = true;
            // ShowDialog is modal, so the return below happens only after the user closes the
            // dialog.
            CB.ShowDialog();
            returnValue = CB.cboComboBox.Text;
            return returnValue;
        }

        /// <summary>
        /// Works like CustomPromptBox, but preselects by position and shows title in the info box
        /// without the "Select if " prefix. indexDefault must be a valid index into Options.
        /// </summary>
        private string CustomPromptBox2(string title, string message, List<string> Options, int indexDefault = 0)
        {
            string returnValue = null;
            infoBox.Update(browser.SafehWnd(), title, LogFileName, true);
            SetCoordinates();
            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
            CB.txtMessage.Text = "Select if " + title;
            CB.cboComboBox.DataSource = Options;
            CB.lblEntry.Text = message;
            CB.cboComboBox.SelectedIndex = indexDefault;
            CB.TopMost = true;
            CB.ShowDialog();
            returnValue = CB.cboComboBox.Text;
            return returnValue;
        }
        /// <summary>
        /// Counts "PIP Claim" violations across all drivers whose date parses and is less than 36
        /// months old, and returns the count as a string. A claim exactly 36 months old is not
        /// counted, and an empty list gives "0".
        /// </summary>
        public string GetPIPClaims(List<Driver> drivers)
        {
            var count = 0;
            foreach (var driver in drivers)
            {
                if (driver.DriverViolationsList.Count > 0)
                {
                    foreach (var driverViolation in driver.DriverViolationsList)
                    {
                        if (driverViolation.Violation == "PIP Claim" && CF.IsDate(driverViolation.ViolationDate) && CF.GetMonthsDifferenceFromDate(driverViolation.ViolationDate) < 36)
                        {
                            count++;
                        }
                    }
                }
            }
            return count.ToString();
        }
        /// <summary>
        /// Returns the number of whole months from the given month and year to today. It returns 12
        /// when either value is blank or when a conversion fails.
        /// </summary>
        private int GetMonthsAtAddress(string lastMonth, string lastYear)
        {
            if (string.IsNullOrWhiteSpace(lastMonth) || string.IsNullOrWhiteSpace(lastYear))
            {
                return 12;
            }
            int CoverageMonth;
            int CoverageYear;
            int CurrentMonth;
            int CurrentYear;

            try
            {
                // Convert.ToInt16 throws on text with no digits or on values above 32767, and the
                // catch then falls back to 12.
                CoverageMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
                CoverageYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
                CurrentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                CurrentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
                // Example: coverage month 3, two years before the current year, with the current
                // month 6, gives 2*12 + (6-3) = 27. A month and year in the future give a negative
                // result.
                int Months = (CurrentYear - CoverageYear) * 12 + (CurrentMonth - CoverageMonth);
                return Months;
            }
            catch
            {

            }
            return 12;
        }
        /// <summary>
        /// Returns true when the name, with spaces and periods removed, is longer than what
        /// CF.GetLettersOnly leaves of it. Any character that helper drops, apart from spaces and
        /// periods, counts, not only digits.
        /// </summary>
        private Boolean DoesNameContainANumber(String submitted)
        {
            var parts = submitted.Replace(" ", "").Replace(".", "").Trim();
            var lettersOnly = CF.GetLettersOnly(submitted);
            if (parts.Length == lettersOnly.Length)
                return false;
            return true;
        }

        /// <summary>
        /// Maps the program's violation names to the site's labels by exact, case-sensitive match.
        /// A few labels differ for TX, and any name not listed becomes "Minor Violation".
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "At-Fault Accident ";
                case "Accident - Not At Fault":
                    return "Not-at-Fault Accident";
                case "Careless/Reckless driving":
                    return state == "TX" ? "Careless/Improper Driving " : "Reckless Driving";
                case "Carpool violation":
                    return "Minor Violation";
                case "Comprehensive Claim < $1000":
                    return "Comprehensive Claim $1,000 and under";
                case "Comprehensive Claim > $1000":
                    return "Comprehensive Claim over $1,000";
                case "Drag Racing":
                    return "Drag Racing";
                case "Driving Under The Influence":
                    return "Driving Under the Influence";
                case "Driving With A Suspended/Revoked License":
                    return "Driving Under Suspension";
                case "Failure To Report Accident":
                    return "Failure to Report Accident";
                case "Failure to stop for a school bus":
                    return "Minor Violation";
                case "Failure to Yield":
                    return "Failure to Yield";
                case "Failure to Obey Traffic Device":
                    return "Traffic Device/Sign";
                case "Felony Involving a Motor Vehicle":
                    return "AutoTheft/Felony with a Motor Vehicle";
                case "Following Too Closely":
                    return "Following Too Closely";
                case "Improper child restraint":
                    return "Safety Violations";
                case "Improper Passing":
                    return "Improper Passing";
                case "Improper Turn":
                    return "Improper Turn";
                case "Leave Scene of Accident":
                    return "Leaving the Scene";
                case "Open Container":
                    return "Open Bottle";
                case "Other Major Violations":
                    return state == "TX" ? "Other Major Violation" : "Major Violation";
                case "Other Minor Violation":
                    return state == "TX" ? "Minor Moving Violation" : "Minor Violation";
                case "Seat belt violation":
                    return "Safety Violations";
                // The three lower speeding bands share one label, and the two upper bands share
                // another; in TX all five become "Speed".
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return state == "TX" ? "Speed" : "Speeding 1 - 15 mph above limit";
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                    return state == "TX" ? "Speed" : "Speeding 16 mph and higher above limit";
                case "Unsafe vehicle/equipment":
                    return "Safety Violations";
                case "Vehicular Manslaughter":
                    return "Major Violation";
                case "Wrong way/wrong lane":
                    return "Wrong Way on One Way Street";
                default:
                    return "Minor Violation";
            }
        }
        /// <summary>
        /// Uppercases the carrier name and renames only AAA; every other name is returned
        /// uppercased as given.
        /// </summary>
        private string GetCurrentCarrier(string Submitted)
        {
            switch (Submitted.ToUpper())
            {
                case "21ST CENTURY":
                    return "21ST CENTURY";
                case "AAA":
                    return "AAA/AUTO CLUB";
                default:
                    return Submitted.ToUpper();
            }
        }
        /// <summary>
        /// Maps residence types to the site's ownership labels; apartments and rentals both become
        /// "Renter", and any unlisted value becomes an empty string.
        /// </summary>
        private string GetResidenceStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                    return "Own Home";
                case "Condo (owned)":
                    return "Own Condominium";
                case "Mobile Home":
                    return "Own Mobile Home";
                case "Live With Parents":
                    return "Lives with Parents";
                case "Apartment":
                case "Rental Home/Condo":
                    return "Renter";
                case "Other":
                    return "Other";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the coverage-length codes "1" to "8" to the site's ranges; any other code becomes
        /// "6-11 Months".
        /// </summary>
        private string GetLengthOfCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "0-5 Months";
                case "2":
                    return "6-11 Months";
                case "3":
                    return "12-17 Months";
                case "4":
                    return "18-23 Months";
                case "5":
                    return "2 Years";
                case "6":
                    return "3 Years";
                case "7":
                    return "4 Years";
                case "8":
                    return "5+ Years";
                default:
                    return "6-11 Months";
            }
        }
        /// <summary>
        /// Turns autoPolicy's years of continuous insurance into the site's coverage-length text.
        /// When the policy is not marked "Continuous Insurance", or the value is blank or "0", the
        /// result is "0-5 Months".
        /// </summary>
        private string GetYearsOfCoverage()
        {
            if (autoPolicy.CurrentlyInsured.Contains("Continuous Insurance"))
            {
                if (string.IsNullOrWhiteSpace(autoPolicy.YearsContinuouslyInsured) || autoPolicy.YearsContinuouslyInsured == "0")
                {
                    return "0-5 Months";
                }
                if (autoPolicy.YearsContinuouslyInsured != "0")
                {
                    // Example: "3" gives "3 Years", and 7 gives "5+ Years" through the
                    // greater-than-4 test. A value below 1 after digit extraction matches none of
                    // the tests and reaches the final "0-5 Months".
                    int Submitted = Convert.ToInt16(CF.GetNumbersOnly(autoPolicy.YearsContinuouslyInsured));
                    if (Submitted == 1)
                        return "12-17 Months";
                    if (Submitted == 2)
                        return "2 Years";
                    if (Submitted == 3)
                        return "3 Years";
                    if (Submitted == 4)
                        return "4 Years";
                    if (Submitted > 4)
                        return "5+ Years";
                }
            }
            return "0-5 Months";
        }

        /// <summary>
        /// Maps education values, including two spellings of several levels, to the site's labels;
        /// an Associates degree maps to "Some College", and an unlisted value becomes an empty
        /// string.
        /// </summary>
        private string GetEducationLevel(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "No High School Diploma":
                    return "No High School Diploma or GED";
                case "High School Diploma":
                case "GED":
                    return "High School Diploma or GED";
                case "Some College - No Degree":
                case "Some College Courses":
                    return "Some College";
                case "Vocational/Technical Degree":
                    return "Vocational or Trade School Degree";
                case "Associates Degree":
                    return "Some College";
                case "Bachelors":
                case "Bachelors Degree":
                    return "College Degree";
                case "Masters":
                case "Masters Degree":
                case "Phd":
                case "Medical Degree":
                case "Law Degree":
                    return "Graduate Work or Graduate Degree";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the comprehensive deductible to the site's options: deductibles below 100 go up to
        /// "$100", 200 goes up to "$250", "No Coverage" becomes "Decline", and unlisted values
        /// become an empty string.
        /// </summary>
        private string GetComprehensive(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "Decline";
                case "0":
                case "50":
                case "100":
                    return "$100";
                case "200":
                case "250":
                    return "$250";
                case "500":
                    return "$500";
                case "1000":
                    return "$1,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Works like GetComprehensive, except that 2500 and 5000 are also capped at the site's
        /// "$1,000" option.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "Decline";
                case "0":
                case "50":
                case "100":
                    return "$100";
                case "200":
                case "250":
                    return "$250";
                case "500":
                    return "$500";
                case "1000":
                case "2500":
                case "5000":
                    return "$1,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lien maps to "Financed", and any unlisted value defaults to "Own".
        /// </summary>
        private string GetOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "Owned":
                    return "Own";
                case "Leased":
                    return "Leased";
                case "Lien":
                    return "Financed";
                default:
                    return "Own";
            }
        }
        /// <summary>
        /// Both branches map the same way: 20/600 and 30/900 both give the $30-a-day option, and
        /// unlisted values give an empty string.
        /// </summary>
        private string GetRental(string Submitted)
        {
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "20/600":
                    case "30/900":
                        return "$30 each Day/Maximum 30 Days";
                    case "40/1200":
                        return "$40 each Day/Maximum 30 Days";
                    case "50/1500":
                        return "$50 each Day/Maximum 30 Days";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "20/600":
                    case "30/900":
                        return "$30 each Day/Maximum 30 Days";
                    case "40/1200":
                        return "$40 each Day/Maximum 30 Days";
                    case "50/1500":
                        return "$50 each Day/Maximum 30 Days";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Towing amounts from 25 to 100 map to "$75", 200 to "$500" and Unlimited to "$1,000"; "No
        /// Coverage" and unlisted values give an empty string.
        /// </summary>
        public static string GetTowing(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "";
                case "25":
                case "50":
                case "75":
                case "100":
                    return "$75";
                case "200":
                    return "$500";
                case "Unlimited":
                    return "$1,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Picks the uninsured-motorist option from the requested limit, using a tier set by the
        /// bodily-injury amount. The upper tiers stop the result at the site's option nearest the
        /// bodily limit, TX raises low limits to $30,000/$60,000, and "No Coverage" or a zero
        /// bodily amount gives "Waived". When bodily is blank or above 300000, only the final
        /// switch is used.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted, string bodily)
        {
            if (!string.IsNullOrWhiteSpace(bodily))
            {
                // Only the digits before the first slash are used: a bodily value of "25000/50000"
                // gives 25000, which falls in the over-10000 to 25000 tier.
                var bodilyAmount = CF.ConvertStringToInteger(CF.GetNumbersOnly(bodily.Split('/')[0]));
                if (bodilyAmount == 0)
                {
                    return "Waived";
                }
                if (bodilyAmount <= 10000)
                {
                    // In this tier every label except "No Coverage" reaches the default, so the
                    // result is the FL value or an empty string.
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "Waived";
                        case "10/20":
                        case "15/30":
                        case "25/50":
                        case "50/100":
                        case "100/300":
                        case "250/500":
                        case "500/500":
                        case "50 CSL":
                        case "100 CSL":
                        case "300 CSL":
                        case "500 CSL":
                        default:
                            return state == "FL" ? "$10,000/$20,000" : "";
                    }
                }
                else if (bodilyAmount > 10000 && bodilyAmount <= 25000)
                {
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "Waived";
                        case "10/20":
                            return state == "TX" ? "$30,000/$60,000" : "$10,000/$20,000";
                        case "15/30":
                        case "25/50":
                        case "50/100":
                        case "100/300":
                        case "250/500":
                        case "500/500":
                        case "50 CSL":
                        case "100 CSL":
                        case "300 CSL":
                        case "500 CSL":
                            return state == "TX" ? "$30,000/$60,000" : "$25,000/$50,000";
                        default:
                            return "";
                    }
                }
                else if (bodilyAmount > 25000 && bodilyAmount <= 50000)
                {
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "Waived";
                        case "10/20":
                            return state == "TX" ? "$30,000/$60,000" : "$10,000/$20,000";
                        case "15/30":
                        case "25/50":
                            return state == "TX" ? "$30,000/$60,000" : "$25,000/$50,000";
                        case "50/100":
                        case "100/300":
                        case "250/500":
                        case "500/500":
                            return "$50,000/$100,000";
                        case "50 CSL":
                        case "100 CSL":
                        case "300 CSL":
                        case "500 CSL":
                            return "$50,000/$100,000";
                        default:
                            return "";
                    }
                }
                else if (bodilyAmount > 50000 && bodilyAmount <= 100000)
                {
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "Waived";
                        case "10/20":
                            return state == "TX" ? "$30,000/$60,000" : "$10,000/$20,000";
                        case "15/30":
                        case "25/50":
                            return state == "TX" ? "$30,000/$60,000" : "$25,000/$50,000";
                        case "50/100":
                            return "$50,000/$100,000";
                        case "100/300":
                        case "250/500":
                        case "500/500":
                            return "$100,000/$300,000";
                        case "50 CSL":
                            return "$50,000/$100,000";
                        case "100 CSL":
                        case "300 CSL":
                        case "500 CSL":
                            return "$100,000/$300,000";
                        default:
                            return "";
                    }
                }
                else if (bodilyAmount > 100000 && bodilyAmount <= 250000)
                {
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "Waived";
                        case "10/20":
                            return state == "TX" ? "$30,000/$60,000" : "$10,000/$20,000";
                        case "15/30":
                        case "25/50":
                            return state == "TX" ? "$30,000/$60,000" : "$25,000/$50,000";
                        case "50/100":
                            return "$50,000/$100,000";
                        case "100/300":
                            return "$100,000/$300,000";
                        case "250/500":
                        case "500/500":
                            return "$250,000/$500,000";
                        case "50 CSL":
                            return "$50,000/$100,000";
                        case "100 CSL":
                            return "$100,000/$300,000";
                        case "300 CSL":
                        case "500 CSL":
                            return "$250,000/$500,000";
                        default:
                            return "";
                    }
                }
                else if (bodilyAmount > 250000 && bodilyAmount <= 300000)
                {
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "Waived";
                        case "10/20":
                            return state == "TX" ? "$30,000/$60,000" : "$10,000/$20,000";
                        case "15/30":
                        case "25/50":
                            return state == "TX" ? "$30,000/$60,000" : "$25,000/$50,000";
                        case "50/100":
                            return "$50,000/$100,000";
                        case "100/300":
                            return "$100,000/$300,000";
                        case "250/500":
                        case "500/500":
                            return "$250,000/$500,000";
                        case "50 CSL":
                            return "$50,000/$100,000";
                        case "100 CSL":
                            return "$100,000/$300,000";
                        case "300 CSL":
                        case "500 CSL":
                            return "$300,000/$300,000";
                        default:
                            return "";
                    }
                }
            }
            // Used when bodily is blank or above 300000; this is the only switch that gives
            // $500,000/$500,000.
            switch (Submitted)
            {
                case "No Coverage":
                    return "Waived";
                case "10/20":
                    return state == "TX" ? "$30,000/$60,000" : "$10,000/$20,000";
                case "15/30":
                case "25/50":
                    return state == "TX" ? "$30,000/$60,000" : "$25,000/$50,000";
                case "50/100":
                    return "$50,000/$100,000";
                case "100/300":
                    return "$100,000/$300,000";
                case "250/500":
                    return "$250,000/$500,000";
                case "50 CSL":
                    return "$50,000/$100,000";
                case "100 CSL":
                    return "$100,000/$300,000";
                case "300 CSL":
                    return "$300,000/$300,000";
                case "500 CSL":
                case "500/500":
                    return "$500,000/$500,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Takes the largest UMPD limit among the autos and maps it to the site's option. Example:
        /// limits "10000" and "25000" give 25000, which maps to "$25,000". No limits, or an empty
        /// list, gives 0 and "Waived"; an amount that is not listed, such as 30000, gives an empty
        /// string.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamage(List<Auto> autos)
        {
            int UMPDAmount = 0;
            foreach (var auto in autos)
            {
                if (!string.IsNullOrWhiteSpace(auto.UMPDLimit))
                {
                    var smallestUMPD = CF.ConvertStringToInteger(CF.GetNumbersOnly(auto.UMPDLimit));
                    if (smallestUMPD > UMPDAmount)
                    {
                        UMPDAmount = smallestUMPD;
                    }
                }
            }
            switch (UMPDAmount.ToString())
            {
                case "0":
                    return "Waived";
                case "7500":
                case "10000":
                case "15000":
                case "20000":
                case "25000":
                    return "$25,000";
                case "50000":
                    return "$50,000";
                case "100000":
                    return "$100,000";
                case "200000":
                    return "$250,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds the site's combined bodily/bodily/property text from the bodily-injury choice,
        /// picking the property-damage part by threshold. TX forces $30,000/$60,000/$25,000 for
        /// choices up to 30/60.
        /// </summary>
        private string GetBodilyInjuryPropertyDamage(string propertyDamage, string bodilyInjury)
        {
            int PropertyDamageAmount = CF.ConvertStringToInteger(CF.GetNumbersOnly(propertyDamage));
            switch (bodilyInjury)
            {
                case "No Coverage":
                    return state == "TX" ? "$30,000/$60,000/$25,000" : "$0/$0/$10,000";
                case "10/20":
                    // Example outside TX: "10/20" with property damage "15000" is above 10000, so
                    // the result is "$10,000/$20,000/$20,000".
                    return state == "TX" ? "$30,000/$60,000/$25,000" : PropertyDamageAmount <= 10000 ? "$10,000/$20,000/$10,000" : "$10,000/$20,000/$20,000";
                case "15/30":
                case "25/50":
                case "30/60":
                    return state == "TX" ? "$30,000/$60,000/$25,000" : PropertyDamageAmount <= 10000 ? "$25,000/$50,000/$10,000" :
                    PropertyDamageAmount <= 25000 ? "$25,000/$50,000/$25,000" : "$25,000/$50,000/$50,000";
                case "50/100":
                case "50 CSL":
                    // Example: "50/100" with property damage "30000" passes the 25000 test but not
                    // the first, so the result is "$50,000/$100,000/$50,000".
                    return PropertyDamageAmount <= 25000 ? "$50,000/$100,000/$25,000" : PropertyDamageAmount <= 50000 ? "$50,000/$100,000/$50,000" : "$50,000/$100,000/$100,000";
                case "100/300":
                case "100 CSL":
                    return PropertyDamageAmount <= 50000 ? "$100,000/$300,000/$50,000" : "$100,000/$300,000/$100,000";
                case "250/500":
                    return PropertyDamageAmount <= 100000 ? "$250,000/$500,000/$100,000" : "$250,000/$500,000/$250,000";
                case "300 CSL":
                    // "300 CSL" ignores the property-damage amount and always returns the $100,000
                    // property part.
                    return "$300,000/$300,000/$100,000";
                case "500/500":
                case "500 CSL":
                    return PropertyDamageAmount <= 100000 ? "$500,000/$500,000/$100,000" : "$500,000/$500,000/$250,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps PIP deductible codes to the site's labels; the "+ Rel" codes select the variants
        /// that also cover dependent resident relatives, and unlisted codes give an empty string.
        /// </summary>
        private string GetPIPDeduct(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "0":
                    return "No Deductible";
                case "250":
                    return "$250 Deductible for Named Insured only";
                case "500":
                    return "$500 Deductible for Named Insured only";
                case "1000":
                    return "$1,000 Deductible for Named Insured only";
                case "250 + Rel":
                    return "$250 Deductible for Named Insured and Dependent Resident Relatives";
                case "500 + Rel":
                    return "$500 Deductible for Named Insured and Dependent Resident Relatives";
                case "1000 + Rel":
                    return "$1,000 Deductible for Named Insured and Dependent Resident Relatives";
                default:
                    return "";
            }
        }
        #endregion
    }
}
