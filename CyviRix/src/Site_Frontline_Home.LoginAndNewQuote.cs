/*
 * Drives a carrier quoting website through login, the home page and the new-quote form, using the
 * shared browser wrapper and, for Chrome, direct Selenium calls. LoginPage types the credentials
 * once per quote through FillLogin, then polls while the login button stays on screen and reacts
 * to invalid-credential or disabled-account messages. HomePage clears a notice checkbox and opens
 * a new quote. NewQuotePage fills the form once, guarded by NewQuotePageVisited, then handles
 * address selection and waits for the form to go away. In hands-free mode failures create a zero
 * quote, set result and valid, and close the browser; otherwise the user is prompted and the code
 * waits, with most waits also ending on QRGlobals.NextSite or QRGlobals.CancelQuoting.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Always returns an empty string, so callers learn about failures only through result,
        /// valid and the closed browser. The method can be entered more than once, and the form is
        /// typed only on the first entry.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);

            // The flag is set before FillLogin runs, so a FillLogin that stops early on "NoPage"
            // is not retried on a later entry into this page.
            if (!LoginVisited)
            {
                LoginVisited = true;

                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName, false);

            // Wait for results
            bool msg = false;
            // Leaving the loop means the login button has disappeared, which the code takes as the
            // login having gone through, or the user has skipped or cancelled the site.
            while (browser.ButtonByIdExists("kc-login") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // The error text is checked on every pass, one pause after the button was last
                // seen.
                if (browser.SpanByTextExists("Invalid username or password."))
                {
                    if (!msg)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                            // The message is handed to CreateZeroQuote; result and valid then
                            // carry the failed outcome back to the caller.
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            result = "Invalid Logins";
                            valid = false;
                            browser.Close();
                        }
                        else
                        {
                            msg = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Username and password are compared before and after the credentials
                            // are reloaded. The login is retyped only when one of them differs, so
                            // unchanged bad credentials are not submitted again.
                            var oldLogins = CLI;
                            // Uses the carrier name and the upper-cased state of ho; the meaning
                            // of the true argument is not shown here.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool loginsChanged = false;
                            if (oldLogins.Username != CLI.Username || oldLogins.Password != CLI.Password)
                                loginsChanged = true;
                            if (loginsChanged)
                                FillLogin();
                            // Gives the resubmitted form time to respond before the next error
                            // check.
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                else if (browser.SpanByTextExists("Account is disabled, contact admin."))
                {
                    // Account is disabled, contact admin.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Account disabled", LogFileName, false);
                        CreateZeroQuote("Frontline Account Disabled. Contact your Frontline Admin.");
                        result = "Bad Login"; // handsfree
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // Pause Here
                        infoBox.Update(browser.SafehWnd(), "Frontline Account Disabled. Close website to continue with next quote. ", LogFileName, true);
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return ""; // ""=no error, string = error message.
        }

        /// <summary>
        /// Waits for the username box, then sets username and password and clicks the "kc-login"
        /// button. Each step returns silently when the wrapper reports "NoPage", so no later field
        /// is touched once the page is gone.
        /// </summary>
        protected override void FillLogin()
        {
            var sTime = DateTime.Now;
            // The loop ends when CF.ElapsedTime since sTime reaches 10. Filling is attempted even
            // if the box never appeared, and the wrapper's return value then decides what happens.
            while (!browser.TextBoxByIdExists("username"))
                if (CF.ElapsedTime(sTime) < 10) CF.WaitUsingTicks(1); else break;

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            // Only the password field gets the extra "Password" option.
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;

            // A pause between typing and clicking lets the page register both values.
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByIdClick("kc-login", "Highlight", "NoRegEx") == "NoPage") return;

        } // End of Login Page

        /// <summary>
        /// Always returns an empty string. Each click is best-effort, and the closing wait is what
        /// keeps the flow on this page until it changes.
        /// </summary>
        private string HomePage() // Home Page
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);

            // A "selectCheckbox" checkbox, when present, is ticked and "Mark As Read" is clicked,
            // with short pauses so each action settles.
            if (browser.CheckBoxByIdExists("selectCheckbox", "NoRegEx" ))
            {
                browser.CheckBoxByIdCheck("selectCheckbox", "NoRegEx", "FireJQChg", "Highlight");
                CF.WaitUsingTicks(0.5);
                browser.ButtonByTextClick("Mark As Read", "NoRegEx", "Highlight" );
                CF.WaitUsingTicks(0.5);
            }

            // The new-quote button is found by its ng-click attribute, which only the Chrome
            // wrapper can query. With no match, pcList[0] throws and the catch ignores it. Other
            // browsers skip the click entirely, so the user or a flag must move things on.
            AutomateChrome chromebrowser = browser as AutomateChrome;
            if (chromebrowser != null)
            {
                try
                {
                    ReadOnlyCollection<IWebElement> pcList = chromebrowser._driver.FindElements(By.XPath("//button[@ng-click=\"goNewQuote()\"]"));
                    chromebrowser.ClickElement(pcList[0]);
                }
                catch
                {
                    // New Quote Button not found.
                }
            }

            // Waits for the "Policy Search" text to leave the page, which happens once the
            // new-quote click takes effect.
            while (browser.DivByTextExists("Policy Search") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Fills the new-quote form on the first visit only. Every visit runs the tail: address
        /// selection, Next, and the wait for the form to close. Returns "NoPage" when the wrapper
        /// reports the page gone, and "" otherwise.
        /// </summary>
        private string NewQuotePage() // New Quote Page 
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);

            // The flag is set first, so a return part-way through the form leaves it unfilled on
            // re-entry instead of typing it again.
            if (!NewQuotePageVisited)
            {
                NewQuotePageVisited = true;

                // Chcek that the Producer Code is valid and get the correct format.
                var pc = browser.SelectListByIdGetAllSelectionsReturnList("ProducerCode", "NoRegEx");
                pc.Remove("All Producer Codes");
                pc.Remove("My Work");
                pc.Remove("-- Choose Producer Code--");
                var pCode = "";
                // A single code is used as is. With no codes, pCode stays empty and that empty
                // value is what gets selected below.
                if (pc.Count == 1)
                {
                    pCode = pc[0];
                }
                else if (pc.Count > 1)
                {
                    // With no stored producerCode, hands-free mode takes the first code and notes
                    // it in pqMessages; attended mode asks the user.
                    if (string.IsNullOrWhiteSpace(producerCode))
                    {
                        if (handsFree)
                        {
                            pqMessages += "Default Producer not found. Producer code set to " + pc[0] + " for quote.\r\n"
                                + "Run a standard quote on quoting PC to choose and save correct Producer Code.\r\n";
                            pCode = pc[0];
                        }
                        else
                        {
                            // ShowDialog blocks until the user closes the combo box form, and
                            // pCode is read from its text afterwards. Nothing forces a choice, so
                            // pCode can be empty.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Producer Code", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Select Producer Code";
                            CB.cboComboBox.DataSource = pc;
                            CB.lblEntry.Text = "Producer Code";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            pCode = CB.cboComboBox.Text;

                            // "Always use" saves the choice as the carrier default
                            // "FrontlineProducerCode". Its Id comes from an existing default with
                            // that name, or is 0 when there is none.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var newDefaults = new List<CarrierDefault>();
                                newDefaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "FrontlineProducerCode",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineProducerCode")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(newDefaults);
                            }
                        }
                    }
                    else
                    {
                        // Stored codes longer than 9 characters are matched against the digits of
                        // each option. After a match, pCode holds the whole option text, so later
                        // options are compared against that text rather than producerCode.
                        if (producerCode.Length > 9)
                        {
                            pCode = producerCode;
                            for (int ii = 0; ii < pc.Count; ii++)
                            {
                                // Example: if CF.GetNumbersOnly("1234567890 - Main") returns
                                // "1234567890" and producerCode is "1234567890", pCode becomes
                                // "1234567890 - Main".
                                if (pCode == CF.GetNumbersOnly(pc[ii]))
                                    pCode = pc[ii];
                            }
                            // pCode still equal to producerCode means no option matched, so the
                            // code falls back to the first option with the same note as the other
                            // fallbacks.
                            if (string.IsNullOrWhiteSpace(pCode) || pCode == producerCode)
                            {
                                pqMessages += "Default Producer not found. Producer code set to " + pc[0] + " for quote.\r\n"
                                    + "Run a standard quote on quoting PC to choose and save correct Producer Code.\r\n";
                                pCode = pc[0];
                            }
                        }
                        else
                        {
                            // Stored codes of 9 or fewer characters are never compared to the
                            // options; the first option is always used.
                            pqMessages += "Default Producer not found. Producer code set to " + pc[0] + " for quote.\r\n"
                                + "Run a standard quote on quoting PC to choose and save correct Producer Code.\r\n";
                            pCode = pc[0];
                        }
                    }
                }

                // Fill In Fields
                infoBox.Update(browser.SafehWnd(), "Setting Producer Code", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ProducerCode", pCode, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "NoPage";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking Start New Quote", LogFileName, false);
                // Clicks the first element with class "gw-btn-primary ng-binding", then pauses
                // before the state list is read.
                if (browser.ButtonByClassAndByIndexClick("gw-btn-primary ng-binding", 0) == "NoPage") return "NoPage";CF.WaitUsingTicks(1);

                // The risk-state options are compared by exact full name. ho.State is converted
                // from its abbreviation first, and the placeholder is removed.
                var lstStates = browser.SelectListByIdGetAllSelectionsReturnList("RiskState", "NoRegEx");
                lstStates.Remove("-- Choose State--");
                var hoState = CF.GetStateFromAbrev(ho.State);
                if (!lstStates.Any(x => x == hoState))
                {
                    // In hands-free mode the code records a zero quote, leaves the quote and logs
                    // out if those controls are present, and closes the browser. Execution then
                    // continues into the field-filling steps below.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Producer Code does not have ability to quote " + ho.State, LogFileName, false);
                        CreateZeroQuote("Producer Code does not have ability to quote " + ho.State);
                        result = "Cannot Quote State";
                        if (browser.LinkByTextExists("Frontline Pro Quotes & Policies" ))
                        {
                            browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                            CF.WaitUsingTicks(1);
                        }
                        if (browser.ButtonByTextExists("Exit Quote"))
                        {
                            browser.ButtonByTextClick("Exit Quote");
                            WaitForSpinner();
                        }
                        browser.LinkByTextClick("Log out");
                        browser.Close();
                        valid = false;
                    }
                    else
                    {
                        // Pause Here
                        infoBox.Update(browser.SafehWnd(), "Producer Code does not have ability to quote " + ho.State
                            + ". Change Producer or close site to continue with next quote", LogFileName, true);
                        // In attended mode the code waits until the user picks a producer that
                        // offers the state, the state list disappears, or the site is skipped or
                        // cancelled.
                        while (browser.SelectListByIdExists("RiskState") 
                            && !browser.SelectListByIdGetAllSelectionsReturnList("RiskState", "NoRegEx").Contains(hoState) 
                            && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        {
                            CF.WaitUsingTicks(1);
                        }
                        // Only skip or cancel return here. If the state list disappeared instead,
                        // filling goes on and the wrapper's "NoPage" checks decide.
                        if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                            return "";
                    }
                }

                // Fill in New Search Screeen
                infoBox.Update(browser.SafehWnd(), "Setting Risk State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("RiskState", hoState, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("PolicyType", policyType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                if (browser.TextBoxByIdSetValue("EffectiveDate", effectiveDate, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);


                // A non-empty entityType selects the company path: the company radio, company
                // type, company name and address lines. Otherwise the person path runs: prefix,
                // names, suffix, birth date, and location address and unit.
                if (!string.IsNullOrEmpty(entityType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Type", LogFileName, false);
                    if (browser.RadioButtonByIdClick("company", "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(3);

                    infoBox.Update(browser.SafehWnd(), "Setting Company type", LogFileName, false);
                    // SetSelectListIdByLabel yields the select's id, or an empty value when none
                    // is found. In that case the company type is skipped instead of failing the
                    // page.
                    customID = SetSelectListIdByLabel("Company Type", "qrCompanyType");
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        if (browser.SelectListByIdSetBySelection(customID, entityType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Company Name", LogFileName, false);
                    // The company name goes into the control found by GetIdBySpan with "Company"
                    // and 1. The address lines below use 0.
                    if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Company", 1), client.EntityName, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "NoPage";

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Address Line 1", 0), ho.Address, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);

                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Address Line 2", 0), ho.Address2, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(prefix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prefix", LogFileName, false);
                        customID = SetSelectListIdByLabel("Prefix", "qrPrefix");
                        if (!string.IsNullOrWhiteSpace(customID))
                        {
                            if (browser.SelectListByIdSetBySelection(customID, prefix, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    // Each name part passes through CF.RemoveSpecialCharactersAndNumbers before it
                    // is typed.
                    if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("First Name", 0), CF.RemoveSpecialCharactersAndNumbers(client.NameFirst), "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);

                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Middle Name", 0), CF.RemoveSpecialCharactersAndNumbers(client.NameMiddle), "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    CF.WaitUsingTicks(1);
                    if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Last Name", 0), CF.RemoveSpecialCharactersAndNumbers(client.NameLast), "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);

                    if (!string.IsNullOrWhiteSpace(suffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                        customID = SetSelectListIdByLabel("Suffix", "qrSuffix");
                        if (!string.IsNullOrWhiteSpace(customID))
                        {
                            if (browser.SelectListByIdSetBySelection(customID, suffix, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                        }
                    }

                    // The page is allowed to finish loading on both sides of the birth date entry,
                    // giving it longer than the other fields.
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("DateOfBirth", dateOfBirth, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete();

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Location Address 1", 0), ho.Address, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);

                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Unit Number", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Unit Number", 0), ho.Address2, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                    }
                }

                // City and ZIP are shared by both paths and use the first matching control.
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("City", 0), ho.City, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("ZIP Code", 0), ho.Zip, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                // In Chrome, the first letter of the county is typed into the County select before
                // it is set by name. An empty County makes Substring throw and a null one fails on
                // ToUpper; either way the catch skips this step.
                try
                {
                    CF.WaitUsingTicks(1);
                    AutomateChrome chromebrowser = browser as AutomateChrome;
                    if (chromebrowser != null)
                    {
                        var l = chromebrowser._driver.FindElement(By.XPath("//select[@id=\"County\"]"));
                        l.SendKeys(ho.County.ToUpper().Substring(0,1));
                        CF.WaitUsingTicks(0.5);
                     }
                }
                catch
                {
                    // Ignore
                }
                if (browser.SelectListByIdSetBySelection("County", ho.County, "NoRegEx", "Highlight","DispatchChange") == "NoPage") return "NoPage";

                // GetButtonIndexByOutherText returns -1 when no such button exists. In that case
                // no verification click and spinner wait take place.
                index = GetButtonIndexByOutherText("Verify Address");
                if (index != -1)
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                    if (browser.ButtonByTextClick("Verify Address", "UseRegEx", "Highlight") == "NoPage") return "NoPage";
                    WaitForSpinner(3);
                }

                // The regex match finds the three-year question. Only Chrome can answer it,
                // because the inputs are reached through Selenium under the div whose label
                // attribute is the question.
                if (browser.SpanByTextExists("Has insured lived at current address for more than 3 years?", "UseRegEx"))
                {
                    if (addLivedAtaddressMsg)
                    {
                        // A note is appended to pqMessages when addLivedAtaddressMsg is set, in
                        // either answer case.
                        pqMessages += "Quoted with lived at current Address more than 3 years " +
                            "since no previous address was entered in BelmeRo.\r\n "; 
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Has insured lived at current address for more than 3 years?", LogFileName, false);
                    AutomateChrome cs = browser as AutomateChrome;
                    if (cs != null)
                    {
                        try
                        {
                            // Yes clicks the first input under the question's div; no clicks the
                            // second input and then fills the prior address.
                            if (livedAtCurrentAddressMoreThan3Years)
                            {
                                // click on input above text "Has insured lived at current address for more than 3 years?
                                ReadOnlyCollection<IWebElement> svE = cs._driver.FindElements(By.XPath("//div[@label=\"Has insured lived at current address for more than 3 years?\"]"));
                                if (svE.Count > 0)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Address", LogFileName, false);
                                    ReadOnlyCollection<IWebElement> svEList = svE[0].FindElements(By.XPath(".//input"));
                                    cs.ClickElement(svEList[0]);
                                }
                            }
                            else
                            {

                                try
                                {
                                    // click on second input ( index = 1 ), the other is above text "Has insured lived at current address for more than 3 years?
                                    ReadOnlyCollection<IWebElement> svE = cs._driver.FindElements(By.XPath("//div[@label=\"Has insured lived at current address for more than 3 years?\"]"));
                                    if (svE.Count > 0)
                                    {
                                        ReadOnlyCollection<IWebElement> svEList = svE[0].FindElements(By.XPath(".//input"));
                                        // A div with fewer than two inputs throws here, and the
                                        // inner catch skips the whole prior-address block.
                                        cs.ClickElement(svEList[1]);

                                        infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                                        // Prior-address controls are looked up with 1, where the
                                        // current address used 0, so the second argument tells the
                                        // two sets apart.
                                        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Address", 1), preAddress, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                                        CF.WaitUsingTicks(1);

                                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                                        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("City", 1), preCity, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                                        CF.WaitUsingTicks(1);

                                        infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                                        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("ZIP Code", 1), preZip, "NoRegEx", "Highlight", "PressTab") == "NoPage") return "NoPage";
                                        CF.WaitUsingTicks(1);

                                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                                        customID = SetSelectListIdByLabel("State", "state", 2);
                                        if (!string.IsNullOrWhiteSpace(customID))
                                        {
                                            // preState is converted from its abbreviation to the
                                            // full name before selection, as was done for the risk
                                            // state.
                                            if (browser.SelectListByIdSetBySelection(customID, CF.GetStateFromAbrev(preState), "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                                        }
                                    }

                                }
                                catch
                                {
                                    // No previous address
                                }
                            }
                        }
                        catch (Exception er)
                        {
                            // Exceptions outside the inner block are logged by message only, and
                            // filling continues.
                            Logging.writeLog(er.Message, LogFileName);
                        }
                    }
                }

                // Insurance score range and loss count are set when their selects are found; the
                // acknowledgement checkbox is ticked only if it exists.
                if (insuranceScoreFields)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Score", LogFileName, false);
                    customID = SetSelectListIdByLabel("Insurance Score Range", "qrInsuranceScore");
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        if (browser.SelectListByIdSetBySelection(customID, insuranceScore, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Losses", LogFileName, false);
                    customID = SetSelectListIdByLabel("Number of losses on any property", "qrLosses");
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        if (browser.SelectListByIdSetBySelection(customID, numberOfLosses, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    }

                    if (browser.CheckBoxByIdExists("acknowledgementCheckbox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Ackowledgement", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("acknowledgementCheckbox", "NoRegEx", "FireJQChg", "Highlight") == "NoPage") return "NoPage";
                    }
                }
            }

            // Select or enter zip code in card view.
            if (handsFree)
            {
                if (browser.ButtonByTextExists("Select", "UseRegEx"))
                {
                    var sAddress = "";
                    AutomateChrome cs = browser as AutomateChrome;
                    if (cs != null)
                    {
                        try
                        {
                            // The address text is read from the sibling just before the first
                            // "Select" button, in Chrome only; any failure leaves sAddress empty
                            // and nothing is selected.
                            ReadOnlyCollection<IWebElement> selectAddress = cs.FindElementsByXPath("//button[contains(text(), \"Select\")]");
                            if (selectAddress.Count > 0)
                                sAddress = cs.PreviousSibling(selectAddress[0], 1).Text;
                        }
                        catch
                        {
                            // Nothing to do here
                        }
                    }
                    if(!string.IsNullOrWhiteSpace(sAddress))
                    { 
                        // Check for Address 1
                        if (string.IsNullOrWhiteSpace(sAddress.Split(',')[0])) 
                        {
                            browser.ButtonByTextAndByIndexClick("Select", 1);
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Clicked Continue With Unverified Address", LogFileName, false);
                            // The click uses the text with doubled spaces, while the index lookup
                            // below uses single spaces, so either wording of the button gets a
                            // try.
                            browser.ButtonByTextClick("Continue  With  Unverified  Address");
                            index = GetButtonIndexByOutherText("Continue With Unverified Address");
                            if (index != -1)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                                if (browser.ButtonByIndexClick(index, "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                            }
                        }
                        else
                        {
                            browser.ButtonByTextClick("Select");
                        }
                    }
                }

                CF.WaitUsingTicks(1);
                // Covers the case where the unverified-address button appears without a "Select"
                // suggestion.
                if(browser.ButtonByTextExists("Continue  With  Unverified  Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue With Unverified Address", LogFileName, false);
                    browser.ButtonByTextClick("Continue  With  Unverified  Address");
                }


                index = GetButtonIndexByOutherText("Next");
                if (index != -1)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                    if (browser.ButtonByIndexClick(index, "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
            }
            else
            {
                if (browser.ButtonByTextExists("Select"))
                    infoBox.Update(browser.SafehWnd(), "Select Correct Address and Click Next", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // The ProducerCode select staying on screen means the form has not been left. Each
            // pass retries the unverified-address button and checks for a site error.
            while (browser.SelectListByIdExists("ProducerCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // This lookup matches by inner text, unlike the outer-text lookups above.
                index = GetButtonIndexByInnerText("Continue  With  Unverified  Address");
                if (index != -1)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue With Unverified Address", LogFileName, false);
                        if (browser.ButtonByIndexClick(index, "NoRegEx", "Highlight") == "NoPage") return "NoPage";

                        index = GetButtonIndexByOutherText("Next");
                        if (index != -1)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                            if (browser.ButtonByIndexClick(index, "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                    else
                    {
                        // In attended mode the prompt is re-posted on every pass while the button
                        // remains.
                        infoBox.Update(browser.SafehWnd(), "Click Continue With Unverified Address", LogFileName, true);
                    }
                }

                // Check for Error retrieving information, Please contact your Administrator
                try
                {
                    bool errorFound = false;
                    AutomateChrome cs = browser as AutomateChrome;
                    if (cs != null)
                    {
                        try
                        {
                            // Only a displayed error div counts, and only through the Chrome
                            // wrapper.
                            ReadOnlyCollection<IWebElement> selectAddress = cs.FindElementsByXPath("//div[text()=\"Error retrieving information, Please contact your Administrator\"]");
                            if (selectAddress.Count > 0 && selectAddress[0].Displayed)
                            {
                                errorFound = true;
                            }

                            if (errorFound)
                            {
                                // In hands-free mode the code records the zero quote, closes the
                                // error dialog, exits and logs out where possible, closes the
                                // browser and returns.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Error retrieving information, Please contact your Administrator", LogFileName, false);
                                    CreateZeroQuote("Error from website: 'Error retrieving information, Please contact your Administrator'");
                                    result = "Web Site Error"; // Hands free
                                    browser.ButtonByTextClick("Close");

                                    if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                                    {
                                        browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                                        CF.WaitUsingTicks(1);
                                    }
                                    if (browser.ButtonByTextExists("Exit Quote"))
                                    {
                                        browser.ButtonByTextClick("Exit Quote");
                                        WaitForSpinner();
                                    }
                                    browser.LinkByTextClick("Log out");
                                    browser.Close();
                                    valid = false;

                                    return "";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Error retrieving information, Please contact your Administrator", LogFileName, true);
                                    CreateZeroQuote("Error retrieving information, Please contact your Administrator");
                                    // Pause Here
                                    infoBox.Update(browser.SafehWnd(), "Resolve Errors or close website", LogFileName, true);
                                    // The loop re-reads Displayed on the same element. If the page
                                    // replaces it, Selenium throws a stale-element error, the
                                    // inner catch ends the check, and the outer loop resumes.
                                    while (selectAddress.Count > 0 && selectAddress[0].Displayed && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                                    {
                                        CF.WaitUsingTicks(1);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Nothing to do here
                        }
                    }
                }
                catch
                {
                }

            }

            // Reached when the form has gone, or on skip or cancel; a short spinner wait lets the
            // next page start loading.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            WaitForSpinner(1);
            return "";
        } // End of First Page
    }
}
