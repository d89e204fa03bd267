/*
 * Drives the carrier's quoting site through its opening pages for a personal auto quote: the
 * start-proposal home page, a site error page, the credit score disclosures page and the policy
 * holder page. The three page methods fill their page from the shared quote data only on first
 * entry, guarded by a visited flag. On every entry they then move the page on, clicking Continue
 * when handsFree is set or otherwise asking the user, and poll until that page's marker element is
 * gone or the global NextSite or CancelQuoting flag is raised. A browser call returning "NoPage"
 * makes a method return "Closed Unexpectedly", and an empty string means the page was left
 * normally. Errors that end the quote go through CreateZeroQuote and, under handsFree, set result
 * to "Error Quoting", clear valid and close the browser.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_AutoOwners_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Home Page
        /// </summary>
        /// <returns>Result of Page</returns>
        private string HomePage()
        {
            // The infoBox.Update calls show and log the current step; the last argument is true
            // only where the user is being asked to act or is shown an error.
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            // HomePageVisited makes the form filling run only once; when the home page is reached
            // again, only the continue, disclosure and wait steps below repeat.
            if (!HomePageVisited)
            {
                HomePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Start Proposal", LogFileName, false);
                // Each browser helper result is compared with "NoPage", which is treated as the
                // window having closed, and the method then stops with "Closed Unexpectedly"
                // instead of acting on it further.
                if (browser.ButtonByIdClick("startProposal") == "NoPage") { return "Closed Unexpectedly"; }

                // The garage state is stored as an abbreviation while the list is compared by its
                // shown text, so it goes through CF.GetStateFromAbrev first; the list is only
                // changed when its current selection differs, so the setter and its dispatched
                // change event run only when needed.
                if (browser.SelectListByIdGetSelection("startProposalBusinessState") != CF.GetStateFromAbrev(autoPolicy.GarageState))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business State", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("startProposalBusinessState", CF.GetStateFromAbrev(autoPolicy.GarageState), new string[] { "NoRegEx", "Highlight", "DispatchChange", "Focus-Click-Fill-Blur" }) == "NoPage") { return "Closed Unexpectedly"; }
                    CF.WaitUsingTicks(1);
                }

                // A multifactor authentication modal can cover the form; choosing "Later"
                // dismisses it before the line of business is chosen, and the result of that click
                // is not checked.
                if (browser.DivByTextExists("Multifactor Authentication", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Closing Multifactor Authentication Modal", LogFileName, false);
                    browser.ButtonByTextClick("Later", new string[] { "NoRegEx" });
                }

                infoBox.Update(browser.SafehWnd(), "Setting Line Of Business ", LogFileName, false);

                // The line of business is set on the select and then, after a pause, the list item
                // with the same text is clicked as well; both steps use lineOfBusiness unchanged.
                if (browser.SelectListByIdSetBySelection("startProposalProductCodeSelect", lineOfBusiness, new string[] { "NoRegEx", "Highlight", "DispatchChange", "Focus-Click-Fill-Blur" }) == "NoPage") { return "Closed Unexpectedly"; }
                CF.WaitUsingTicks(1.5);
                browser.ListItemByTextClick(lineOfBusiness);
                CF.WaitUsingTicks(1);

                // The effective date is typed only when one is given and only on the Chrome
                // automation, through the raw Selenium driver into the input inside the
                // startProposalEffectiveDate element; any exception is swallowed so a missing
                // field does not stop the page.
                if (!string.IsNullOrWhiteSpace(effectiveDate))
                {
                    if (browser is AutomateChrome)
                    {
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                            (browser as AutomateChrome)._driver.FindElement(By.XPath("//*[@id=\"startProposalEffectiveDate\"]/input")).SendKeys(effectiveDate);
                        }
                        catch { }
                    }
                }
            }

            // This part runs on every entry. On Chrome the new-business combo button is clicked by
            // XPath with failures ignored; the "Continue" click further down is the step whose
            // "NoPage" result is checked.
            try
            {
                if (browser is AutomateChrome)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                    (browser as AutomateChrome)._driver.FindElement(By.XPath("//*[@id=\"startProposalComboButton_newBusiness\"]")).Click();

                }
            }
            catch { }

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Disclosure", LogFileName, false);
            // The disclosure checkbox is only ticked on Chrome; an exception from it is ignored,
            // but a "NoPage" result still ends the method.
            try
            {
                if (browser is AutomateChrome)
                {
                    if (browser.CheckBoxByIdCheck("accepted", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }
            }
            catch { }

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByTextClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

            // errorFound lets the first error text seen while waiting be reported once; later
            // passes that still find an error only refresh the errors field.
            bool errorFound = false;
            // The loop lasts while the start-proposal controls are still on screen. Each pass
            // pauses, checks the page for error text and tries to attach the browser to a newly
            // opened page matching the personal auto rating path, so control follows the site once
            // the quote opens there.
            while ((browser.SelectListByIdExists("startProposalBusinessState") || browser.ButtonByIdExists("startProposal")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                try
                {
                    CF.WaitUsingTicks(2);

                    errors = CheckForErrors();

                    if (!string.IsNullOrWhiteSpace(errors))
                    {
                        if (!errorFound)
                        {
                            errorFound = true;
                            // With handsFree the quote ends at once: a zero quote records the
                            // error, result becomes "Error Quoting", valid is cleared, the browser
                            // is closed and that result is returned. Otherwise the zero quote is
                            // still created, the error is shown to the user, and the loop keeps
                            // waiting.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), errors, LogFileName, false);
                                CreateZeroQuote(errors);
                                result = "Error Quoting";
                                valid = false;
                                browser.Close();
                                return result;
                            }
                            else
                            {
                                CreateZeroQuote(errors);
                                infoBox.Update(browser.SafehWnd(), errors, LogFileName, true);
                            }
                        }
                    }

                    browser.AttachToNewPage("aoins.com/V5/PersonalAutoRating/", 1, true, true);
                }
                catch(Exception ex)
                {
                    // Any exception in a pass, such as from attaching to the new page, is only
                    // logged, and the next pass tries again.
                    Logging.writeLog("Error connecting to policy page " + ex.Message, LogFileName);
                }
               
            }
            // An empty string means the home page was left, or the wait ended because NextSite or
            // CancelQuoting was raised.
            return "";
        }

        /// <summary>
        /// Site Error Page
        /// </summary>
        /// <returns>Result of Page</returns>
        private string SiteErrorPage()
        {

            // With loginAttempts below 2 the login is tried again, and loginAttempts rises by one
            // only when the login form reappears. Example: loginAttempts 1 retries and becomes 2,
            // so the next site error goes straight to the failure path below.
            if (loginAttempts < 2)
            {
                infoBox.Update(browser.SafehWnd(), "Attempting to log in again...Attempt " + loginAttempts + " out of 1", LogFileName, false);
                // LoginVisited is cleared so LoginPage fills the login form again rather than
                // treating it as done; the browser then goes back, hard refreshes and waits for
                // loading before the username field is looked for.
                LoginVisited = false;
                browser.Back();
                browser.HardRefresh();
                browser.WaitForComplete(10);
                if (browser.TextBoxByNameExists("username"))
                {
                    loginAttempts++;
                    // The result of LoginPage is handed straight to the caller.
                    return LoginPage();
                }
                else
                {
                    // When no login form appears the quote cannot go on: a zero quote is created
                    // unless usedOpenWebsiteQuote is set, the browser is closed and null is
                    // returned, unlike the empty string or error strings of the other paths.
                    if (!usedOpenWebsiteQuote) { CreateZeroQuote("Carrier did not prompt to log in."); }
                    browser.Close();
                    return null;
                }

            }
            // Login retries are used up; the zero quote is again skipped when usedOpenWebsiteQuote
            // is set.
            infoBox.Update(browser.SafehWnd(), "Home Page...Unable to Login", LogFileName, false);

            if (!usedOpenWebsiteQuote) { CreateZeroQuote("Auto Owners Website Error, if problem persists, contact Tech Support."); }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Site Technical Error", LogFileName, false);
                result = "Error Quoting";
                valid = false;
                browser.Close();
                return result;
            }
            else
            {
                // Without handsFree the user is asked to deal with the error page, and the method
                // waits while either of the two known error texts is shown, stopping early if
                // NextSite or CancelQuoting is raised.
                infoBox.Update(browser.SafehWnd(), "Site Error, resolve or close site to continue", LogFileName, true);

                while ((browser.ElementByTextExists("Oops, something is broken", new string[] { "UseRegEx" }) || browser.ElementByTextExists("Sorry, something went wrong.", new string[] { "UseRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }

            }
            return "";
        }

        /// <summary>
        /// Handles the credit score disclosure page: on first entry it answers both disclosure
        /// questions with TRUE, then continues or asks the user, and waits while the terms question
        /// is shown, turning two known validation errors into quote messages.
        /// </summary>
        private string ScoreDisclosuresPage()
        {
            infoBox.Update(browser.SafehWnd(), "Score Disclosures Page", LogFileName, false);
            if (!ScoreDisclosuresPageVisited)
            {
                ScoreDisclosuresPageVisited = true;

                try
                {
                    // The window is maximized and brought forward before the radio buttons are
                    // clicked; failures here are ignored so they cannot stop the page from being
                    // filled.
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }


                infoBox.Update(browser.SafehWnd(), "Clicked Accept Terms", LogFileName, false);
                // Both radio groups are matched by name and set to the value "TRUE".
                if (browser.RadioButtonByNameAndValueClick("acceptTermsIndicator", "TRUE", new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Clicked provided Disclosure information to applicant", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("disclosureViewedIndicator", "TRUE", new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
            }


            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            // The acceptTermsIndicator radio stays on screen until the page is left, so this loop
            // polls once per pause for that and for validation errors in the errors div.
            while (browser.RadioButtonByNameExists("acceptTermsIndicator") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if(browser.DivByIdExists("errors", new string[] { "UseRegEx" }))
                {
                    // Error lines are read only through the Chrome automation; with another
                    // browser the loop just keeps waiting.
                    AutomateChrome autoChrome = browser as AutomateChrome;
                    if(autoChrome != null)
                    {
                        IWebElement errorsDiv = autoChrome.FindElementById("div", "errors");
                        var errorLines = errorsDiv.FindElements(By.XPath(".//li"));
                        if (errorLines.Count > 0)
                        {
                            string errorMessage = null;
                            // Each list item is checked against two known validation texts; the
                            // first match picks the user-facing message and ends the scan, and
                            // items matching neither leave errorMessage null so nothing is
                            // reported.
                            foreach(var liError in errorLines)
                            {
                                if (liError.Text.Contains("You must provide the disclosure information"))
                                {
                                    errorMessage = "Credit Permission is required to recieve a quote.";
                                    break;
                                }else if(liError.Text.Contains("You must understand and acceot"))
                                {
                                    errorMessage = "You must understand the accept the terms of the Fair Credit Reporting Act.";
                                    break;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(errorMessage))
                            {
                                // With handsFree the zero quote is created, result and valid
                                // record the failure and the browser is closed, after which the
                                // outer loop condition is checked again.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, false);
                                    CreateZeroQuote(errorMessage);
                                    result = "Error Quoting";
                                    valid = false;
                                    browser.Close();
                                }
                                else
                                {
                                    // Without handsFree the message is shown to the user and this
                                    // inner loop waits until the terms question is gone or the
                                    // user moves on.
                                    CreateZeroQuote(errorMessage);
                                    infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, true);
                                    while (browser.RadioButtonByNameExists("acceptTermsIndicator") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
                                }
                            }
                        }
                    }
                }
            }


            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // A fixed pause gives the next page time to load before the caller looks at it.
            CF.WaitUsingTicks(3);


            return "";
        }

        /// <summary>
        /// Policy Page
        /// </summary>
        /// <returns>Result of Page</returns>
        private string PolicyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName, false);
            // PolicyPageVisited limits filling to the first entry; later entries only repeat the
            // continue step and the wait. Applicant fields come from driversList[0], so the list
            // must hold at least one driver.
            if (!PolicyPageVisited)
            {
                PolicyPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("firstName", driversList[0].NameFirst, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(driversList[0].NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("middleName", driversList[0].NameMiddle, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("lastName", driversList[0].NameLast, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                // GetSuffix maps the driver's stored suffix to the option text; the list is only
                // set when that result is non-blank.
                if (!string.IsNullOrWhiteSpace(GetSuffix(driversList[0].NameSuffix)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("nameSuffix", GetSuffix(driversList[0].NameSuffix), new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                // The date of birth is split by fixed positions, so it must have at least ten
                // characters in month, day, year order with one separator between parts:
                // "04/15/1980" gives "04", "15" and "1980". A shorter value makes Substring throw.
                if (driversList[0].DateOfBirth != null && driversList[0].DateOfBirth != "")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("dateOfBirthMonth", driversList[0].DateOfBirth.Substring(0, 2), new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") { return "Closed Unexpectedly"; }
                    if (browser.TextBoxByIdSetValue("dateOfBirthDay", driversList[0].DateOfBirth.Substring(3, 2), new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") { return "Closed Unexpectedly"; }
                    if (browser.TextBoxByIdSetValue("dateOfBirthYear", driversList[0].DateOfBirth.Substring(6, 4), new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                // Only the second driver's first and last names, joined by a space, go into the
                // additional name field; further drivers are not entered here.
                if (driversList.Count > 1)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("additionalName1", driversList[1].NameFirst + " " + driversList[1].NameLast, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address ", LogFileName, false);
                if (browser.TextBoxByIdSetValue("mailingAddressStreet1", client.Address, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    if (browser.TextBoxByIdSetValue("pageStreet2US", client.Address2, new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("pageCityUS", client.City, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("pageStateUS", client.State, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("pageZip1US", client.Zip, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Changed", LogFileName, false);
                // mailingAddressChanged holds the option text for the previous address question;
                // only "Yes" leads to the previous address fields, and they are filled only if the
                // site shows them.
                if (browser.SelectListByIdSetBySelection("previousAddressInd", mailingAddressChanged, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                if (mailingAddressChanged == "Yes" && browser.TextBoxByIdExists("previousAddressStreet1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                    // The two prior address lines are joined by a space and trimmed, so an empty
                    // second line leaves no trailing space: "12 Oak St" and "" become "12 Oak St".
                    if (browser.TextBoxByIdSetValue("previousAddressStreet1", (priorAddress + " " + priorAddress2).Trim(), new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("previousAddressCity", priorCity, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("previousAddressState", priorState, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("previousAddressZip1", priorZip, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Primary Garaging Address", LogFileName, false);
                // The garage question is set with the Change option. A separate garage address is
                // only entered when the answer is "No" and mainGarageLocation is set, after a
                // pause for its popup.
                if (browser.SelectListByIdSetBySelection("garageSameAs", garagingAddressSameAsMailing, new string[] { "Highlight", "Change" }) == "NoPage") { return "Closed Unexpectedly"; }

                if (garagingAddressSameAsMailing == "No" && mainGarageLocation != null)
                {
                    CF.WaitUsingTicks(1);

                    // When mainGarageLocationAsString is non-empty, a note naming it as the
                    // address used is appended to aqMessages.
                    if (!string.IsNullOrEmpty(mainGarageLocationAsString))
                        aqMessages += "Our records show that there's more than one garage location set, to complete the quote the following address was used as the main garage location: " + mainGarageLocationAsString;

                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("garagingAddressFormData.address.addressLine1", mainGarageLocation.Line1, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    if (!string.IsNullOrWhiteSpace(mainGarageLocation.Line2))
                    {
                        if (browser.TextBoxByIdSetValue("garagingAddressFormData.address.addressLine2", mainGarageLocation.Line2, new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Garaging City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("garagingAddressFormData.address.city", mainGarageLocation.City, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("garagingAddressFormData.address.zip1", mainGarageLocation.Zip, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Clicked Enter", LogFileName, false);
                    // The popup's Enter button confirms the garaging entries, and the pause that
                    // follows lets it close.
                    if (browser.ButtonByIdClick("garagingPopupEnter", new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                    CF.WaitUsingTicks(1);
                }

                CF.WaitUsingTicks(1);

                // The phone number goes into three separate fields, each only when its part is
                // non-blank.
                if (!string.IsNullOrWhiteSpace(phoneNumberAreaCode))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Telephone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("areaCode", phoneNumberAreaCode, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(phoneNumberPhoneExchange))
                {
                    if (browser.TextBoxByIdSetValue("phoneExchange", phoneNumberPhoneExchange, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(phoneNumberLast4))
                {
                    if (browser.TextBoxByIdSetValue("phoneNumberLast4", phoneNumberLast4, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("emailAddress", client.EmailAddress, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                // This block runs only when the agent select list is on the page; its options are
                // read first for both the automatic and the dialog choice.
                if (browser.SelectListByIdExists("licenseNumber"))
                {
                    List<string> agentList = browser.SelectListByIdGetAllSelectionsReturnList("licenseNumber", new string[] { "NoRegEx" });
                    // A blank agent or "NoFile" is treated as no agent chosen. With handsFree the
                    // first non-blank option is used, for example options "", "A1", "B2" give
                    // "A1", and a note goes into addDesc; otherwise the user picks from a dialog
                    // listing the options.
                    if (string.IsNullOrWhiteSpace(agent) || agent == "NoFile")
                    {
                        if (handsFree)
                        {
                            foreach (string agnt in agentList)
                            {
                                if (!string.IsNullOrWhiteSpace(agnt))
                                {
                                    agent = agnt;
                                    break;
                                }
                            }
                            addDesc = addDesc + " Agent Name set to " + agent + ". To set default, run a standard Quote.";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Agent", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Agent/Producer Name";
                            CB.cboComboBox.DataSource = agentList;
                            CB.lblEntry.Text = "Agent/Producer:";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // The chosen text is trimmed for use on the page.
                            agent = CB.cboComboBox.Text.Trim();

                            // When the always-use box is ticked, the chosen text is saved as this
                            // carrier's agent name default, reusing the Id of an existing default
                            // with that name, or 0 when there is none.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> newDefaults = new List<CarrierDefault>();

                                newDefaults.Add(
                                    new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "AutoOwnersAgentName",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersAgentName")?.Id ?? 0
                                    }
                                );

                                QRFrontDoorClient.SaveCarrierDefaults(newDefaults);
                            }

                            // The dialog reference is dropped once its values are read.
                            CB = null;
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("licenseNumber", agent, new string[] { "Highlight", "Change" }) == "NoPage") { return "Closed Unexpectedly"; }

                    // If the stored or chosen agent is not among the options, the selection stays
                    // blank; with handsFree the first non-blank option is then set instead, with
                    // the same note added to addDesc. Without handsFree a blank selection is left
                    // for the user.
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("licenseNumber")) && handsFree)
                    {
                        foreach (string agnt in agentList)
                        {
                            if (!string.IsNullOrWhiteSpace(agnt))
                            {
                                agent = agnt;
                                break;
                            }
                        }
                        addDesc = addDesc + " Agent Name set to " + agent + ". To set default, run a standard Quote.";

                        infoBox.Update(browser.SafehWnd(), "Setting Agent Again", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("licenseNumber", agent, new string[] { "Highlight", "Change" }) == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Policy Term", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("termLength", policyTerm, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                // The company is only asked for or picked when companyName is blank; the options
                // list must hold at least one entry, since the first one is the dialog's
                // preselection and the final fallback.
                if (string.IsNullOrWhiteSpace(companyName))
                {
                    List<string> companyOptions = browser.SelectListByIdGetAllSelectionsReturnList("preferredCompanyForBusiness", new string[] { "NoRegEx" });
                    if (!handsFree)
                    {
                        SetCoordinates();

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Which company name should be used?";

                        CB.cboComboBox.DataSource = companyOptions;
                        CB.lblEntry.Text = "Select Company Name";
                        CB.cboComboBox.SelectedItem = companyOptions[0];
                        CB.TopMost = true;
                        CB.ShowDialog();

                        companyName = CB.cboComboBox.Text;

                        // As for the agent, ticking always-use saves the chosen company as a
                        // carrier default, reusing an existing default's Id or 0.
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> newDefault = new List<CarrierDefault>();

                            newDefault.Add(
                                new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "AutoOwnersCompanyName",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersCompanyName")?.Id ?? 0
                                }
                            );

                            QRFrontDoorClient.SaveCarrierDefaults(newDefault);
                        }
                    }
                    else
                    {
                        // With handsFree the first of three fixed company names found among the
                        // options is used, in the order tested, else the first option; aqMessages
                        // then records which name was used.
                        if (companyOptions.Contains("Southern-Owners Insurance Company"))
                            companyName = "Southern-Owners Insurance Company";
                        else if (companyOptions.Contains("Owners Insurance Company"))
                            companyName = "Owners Insurance Company";
                        else if (companyOptions.Contains("Auto-Owners Insurance Company"))
                            companyName = "Auto-Owners Insurance Company";
                        else
                            companyName = companyOptions[0];

                        aqMessages += "To complete this quote, " + companyName + " was used as the company name. A default for this value can be set by running this quote in execute.\r\n";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Company", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("preferredCompanyForBusiness", companyName, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                // The homeowner discount is optional; accident forgiveness is always answered "No"
                // when the site shows that question.
                if (!string.IsNullOrWhiteSpace(homeownerDiscount))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Homeowner Discount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("homeOwnersDiscount", homeownerDiscount, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("accidentForgiveness"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Accident Forgfiveness", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("accidentForgiveness", "No", new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }
            }

            // On every entry, with handsFree, the Continue button is clicked by its value;
            // otherwise the user is asked to check the page and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByValueClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Page Complete.  Verify and Update Discounts, then Click Continue", LogFileName, true);
            }

            // The policy page is open while the firstName box exists; CheckForErrors runs each
            // pass, but here its result is not kept, unlike in the home page loop.
            while (browser.TextBoxByIdExists("firstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }
            return "";
        }
    }
}
