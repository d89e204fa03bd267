/*
 * Runs two steps of loading a homeowner quote on the carrier's web portal through the shared
 * browser wrapper. HomePage is step 1: it opens the portal and deals with a busy-notice page.
 * SecondHomePage is step 3: it fills the quote entry form, continues with or without a credit
 * order, and then handles the similar-address popup and the consumer report confirmation page. The
 * HomePageVisited and SecondHomePageVisited flags make the one-time work run only on the first
 * call, so a repeated call skips straight to the later checks. Both methods return "" on success,
 * and any wait loop also ends when QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Site details for site Allstate_Home
    /// </summary>
    public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Step 3 of loading quote screen.
        /// </summary>
        private string SecondHomePage()
        {
            //Advance to Quote Data Input Screen
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            // The matching end entry is written only when the method reaches its final return, so
            // an early return leaves a start entry with no end.
            Logging.writeLog("Method: SecondHomePage Start", LogFileName);

            if (!SecondHomePageVisited)
            {
                // The flag is set before any field is filled. If a later helper reports "NoPage"
                // and the method is called again, the whole form block is skipped and only
                // Continue and the steps after it run.
                SecondHomePageVisited = true;

                // Set Rating State
                if ((browser.SelectListByIdGetSelection("HO_StateSelection_")) != ho.State)
                {
                    // Set Rating State
                    infoBox.Update(browser.SafehWnd(), "Setting Rating State", LogFileName, false);
                    // The state list is changed only when its current selection differs from
                    // ho.State. A "NoPage" result from any helper means the browser page is gone,
                    // and the method maps it to "Closed Unexpectedly".
                    if (browser.SelectListByIdSetBySelection("HO_StateSelection_", ho.State, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                //Click Create a Quote
                WaitForSpinner();
                // The spinner is waited on both before and after the Homeowner click, so the entry
                // fields have rendered before the first value is typed.
                infoBox.Update(browser.SafehWnd(), "Clicked Create a Quote", LogFileName, false);
                if (browser.SpanByTextClick("Homeowner", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
                WaitForSpinner();

                // Looks for a site error once the entry form has loaded and before any field is
                // filled.
                CheckForError();
                //First Name
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // The AngularJS setter is used for every text field here, presumably so that the
                // page's model sees each value and not just the DOM.
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_First_Name", firstName, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(middleInitial))
                {
                    // Any exception while setting the middle initial is swallowed, so a missing
                    // box does not stop the flow. A "NoPage" result still returns.
                    try
                    {
                        //MI
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                        if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_MI", middleInitial, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    catch { }
                }
                //Last Name
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Last_Name", lastName, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                //Are the Current Address and the Property to be Insured Address the Same? - fill in property address if they are not the same
                infoBox.Update(browser.SafehWnd(), "Setting Are the Current Address and the Property to be Insured Address the same?", LogFileName, false);
                // This is an exact string comparison, so addresses that differ only in case or
                // spacing take the Different branch and the property fields get filled.
                if (client.Address == ho.Address)
                {
                    if (browser.RadioButtonByIdClick("radio_QuoteOrPolicy.DwellPropertyAddressSameInd__Same", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
                }
                else
                {
                    if (browser.RadioButtonByIdClick("radio_QuoteOrPolicy.DwellPropertyAddressSameInd__Different", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                    //Insured Address
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Property Address's Line 1", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Insured_Address_Line_1", CF.RemoveSpecialCharacters(ho.Address), new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                    // The test runs on the cleaned text, so an Address2 made up only of removed
                    // characters leaves the apartment box empty.
                    if (!string.IsNullOrWhiteSpace(CF.RemoveSpecialCharacters(ho.Address2)))
                    {
                        //Address Description
                        infoBox.Update(browser.SafehWnd(), "Setting Insured Property's Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Insured_Apt", CF.RemoveSpecialCharacters(ho.Address2), new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    //ZIP
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Property's ZIP", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Insured_Zip", ho.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                    //City
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Property's City", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Insured_City", ho.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
                }

                //Address
                infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName, false);
                // The current address is cleaned first and then cut to 25 characters. For example,
                // a 30-character cleaned address is entered as its first 25 characters.
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Current_Address_Line_1", CF.Truncate(CF.RemoveSpecialCharacters(client.Address), 25), new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                if (!string.IsNullOrWhiteSpace(CF.RemoveSpecialCharacters(client.Address2)))
                {
                    //Address Description
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Current_Apt", CF.RemoveSpecialCharacters(client.Address2), new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
                }
                //ZIP
                infoBox.Update(browser.SafehWnd(), "Setting ZIP", LogFileName, false);
                // The current ZIP, city and date of birth are passed exactly as held on client,
                // with no cleaning or reformatting.
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Current_Zip", client.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                //City
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Current_City", client.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                //DOB
                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_DOB", client.DateOfBirth, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                //Effective Date
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // policyEffectiveDate is entered as stored, and this is the last field of the
                // one-time block.
                if (browser.TextBoxByIdSetByValueWithAngularJS("HO_CQ_Effective", policyEffectiveDate, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }
            }

            // This choice sits outside the visited block, so it runs on every call. runCredit
            // picks the Continue button, and otherwise the link that skips the credit order.
            if (runCredit)
            {
                //Click Continue
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("HO_CQ__Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
            }
            else
            {
                //Click Continue but no credit
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByIdClick("HO_CQ_Dont_Order", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
            }

            //check for similar address popup
            if (browser.LabelByTextExists("One or more addresses entered are similar to other addresses in our records.", new string[] { "UseRegEx" }))
            {
                // In hands-free mode the first "radio_1" option is picked and OK is clicked.
                // Errors while picking the option are ignored, but a "NoPage" from OK still
                // returns.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Verified Address", LogFileName, false);
                    //Verified Address
                    try { if (browser.RadioButtonByNameExists("radio_1")) { browser.RadioButtonByNameClick("radio_1"); } } catch { }

                    //Click OK
                    if (browser.ButtonByIdClick("HO_addStd_saveButton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }
                }
                else
                {
                    // Otherwise the user is prompted, and the loop polls every 0.1 until the popup
                    // label disappears or the user skips or cancels.
                    infoBox.Update(browser.SafehWnd(), "Select Verified Address and Click OK.", LogFileName, true);
                    while (browser.LabelByTextExists("One or more addresses entered are similar to other addresses in our records.", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(0.1); }
                }
            }

            // The wait ends when the spinner is hidden and the first-name box is gone, or when
            // the user skips to the next site or cancels quoting.
            // Waiting on the spinner alone can return while the entry screen is still shown,
            // because that screen refreshes after Continue.
            while ((browser.DivByIdIsVisible("aia__spinner--div") || browser.TextBoxByIdExists("HO_CQ_First_Name")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)//pages seems to need to refresh so adding first name to force new check
            {
                // Errors are checked on each one-tick pass so that a site error is reported while
                // the wait is still running.
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            // The consumer report confirmation page is recognized by its Yes radio button.
            if (browser.RadioButtonByIdExists("radio_CRConfirmationAnswer_Yes"))
            {
                // Each path below answers the oral-notice radio group, either through the user,
                // the dialog or the runCredit setting.
                infoBox.Update(browser.SafehWnd(), "Order Consumer Report Confirmation Page", LogFileName, false);
                if (!handsFree)
                {
                    // With no stored credit permission, the user is asked through a Yes/No dialog
                    // placed at xCoordinate and yCoordinate.
                    if ((string.IsNullOrWhiteSpace(client.CreditPermission)))
                    {
                        FormDialog smForm = new FormDialog(xCoordinate, yCoordinate, "Yes", "No", "")
                        {
                            Text = "Order Consumer Reports",
                            txtmessage =
                            { Text = "Have you provided the customer oral notice that Credit, MVR, LIS and Prior Insurance reports will be obtained and used in our decision to evaluate the application for insurance? "}
                        };
                        DialogResult dr = smForm.ShowDialog();

                        // Only Yes selects "true". No, or closing the dialog any other way,
                        // selects "false".
                        if (dr == DialogResult.Yes)
                        {
                            //Check Yes
                            infoBox.Update(browser.SafehWnd(), "Selecting customer oral notice", LogFileName, false);
                            ClickRadioButton("id", "NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd", "true");
                        }
                        else
                        {
                            //Check No
                            infoBox.Update(browser.SafehWnd(), "Selecting customer oral notice", LogFileName, false);
                            ClickRadioButton("id", "NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd", "false");
                        }
                    }
                    else
                    {
                        // With a stored permission, "true" is preselected by name and value, and
                        // then the user must review the page and click Continue themselves.
                        infoBox.Update(browser.SafehWnd(), "Selecting customer oral notice", LogFileName, false);
                        browser.RadioButtonByNameAndValueClick("NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd", "true");
                        infoBox.Update(browser.SafehWnd(), "Allstate requires that customers be provided oral notice prior to ordering consumer reports. Verify Entries and click Continue", LogFileName, true);
                        // The wait ends when no element with the oral-notice id remains, which is
                        // taken to mean the user has continued past the page.
                        while (browser.RadioButtonByIdExists("NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CheckForError();
                            CF.WaitUsingTicks(0.1);
                        }
                    }
                }
                else
                {
                    // This branch is the hands-free path. With runCredit set, "true" is selected
                    // automatically.
                    if (runCredit)
                    {
                        //Check Yes
                        ClickRadioButton("id", "NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd", "true");
                    }
                    else
                    {
                        if (handsFree)
                        {
                            // Without a credit order, a zero quote is recorded with this reason,
                            // and then the method logs out, confirms, and closes the browser.
                            CreateZeroQuote("Allstate HO3 requires that customers be provided oral notice prior to ordering consumer reports.");

                            browser.LinkByTextClick("Logout");
                            browser.ButtonByTextClick("OK");
                            browser.ForceClose();
                        }
                    }
                    //Click Continue
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                    // After the browser has been closed, this click is expected to return
                    // "NoPage". This exit returns "NoPage" and not "Closed Unexpectedly", so
                    // callers get a different string here.
                    if (browser.ButtonByTextClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return "NoPage"; }
                }
            }

            // This final wait covers every path, including a page that was never shown, because it
            // only loops while the oral-notice element still exists.
            while (browser.RadioButtonByIdExists("NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(0.1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            Logging.writeLog("Method: SecondHomePage End", LogFileName);
            // An empty string tells the caller that the step finished.
            return "";
        }

        /// <summary>
        /// Step1 of loading the quote screen.
        /// </summary>
        private string HomePage()
        {
            //Load Page
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);

            // The navigation below runs only on the first call. Later calls go straight to the
            // busy-page check.
            if (!HomePageVisited)
            {
                // The unsupported-browser check runs before the flag is set.
                CheckForChromeBrowserNotSupportedMessage();

                HomePageVisited = true;
                //Get appropriate Link
                formTypeLink = GetFormTypeLink(ho.FormType);
                try
                {
                    // Edge and Chrome are handled in the same way. When more than one "Start a
                    // Quote" span matches, the first one is clicked, and then the driver goes to
                    // the portal home. Any exception is swallowed, and other browser types skip
                    // this block.
                    if (browser is AutomateEdge)
                    {
                        AutomateEdge driver = (AutomateEdge)browser;
                        // With exactly one match or none, no click happens and only the navigation
                        // runs.
                        if (driver._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
                            driver._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]"))[0].Click();
                        driver.GoTo("https://iaadvisorpro.allstate.com/");
                    }
                    else if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = (AutomateChrome)browser;
                        if (driver._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
                            driver._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]"))[0].Click();
                        driver.GoTo("https://iaadvisorpro.allstate.com/");
                    }
                }
                catch { }
            }

            //check for Allstate Alliance Busy Page
            try
            {
                // The busy notice is detected by a paragraph containing a fixed phrase, and any
                // exception from the checks below is ignored.
                bool AlliancePopup = false;
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = (AutomateChrome)browser;

                    ReadOnlyCollection<IWebElement> elements = driver.FindElementsByXPath("//p[contains(text(), \"Allstate is currently undergoing an enterprise\")]");

                    // In the Chrome branch the flag is only set, and no action follows from it.
                    AlliancePopup = (elements.Count > 0);
                }
                else if (browser is AutomateEdge)
                {
                    AutomateEdge driver = (AutomateEdge)browser;

                    ReadOnlyCollection<IWebElement> elements = driver.FindElementsByXPath("//p[contains(text(), \"Allstate is currently undergoing an enterprise\")]");

                    AlliancePopup = (elements.Count > 0);

                    // On Edge, a detected notice leads to its "here" link being followed.
                    if (AlliancePopup)
                    {
                        //Click Allstate Alliance Link
                        infoBox.Update(browser.SafehWnd(), "Clicked Alliance Link", LogFileName, false);
                        if (browser.LinkByTextClick("here", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Closed Unexpectedly"; }

                        // While the "Start a Quote" span still exists, the loop attaches to one of
                        // two site hosts and force-closes the first one found. It repeats until
                        // the span is gone or the user skips or cancels.
                        while (browser.SpanByTextExists("Start a Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            browser.AttachToPageByURL("myconnection1.allstate.com", AttachToPageTimeoutLength);
                            // The second host is tried only when the first attach does not find a
                            // page.
                            if (browser.Exists) { browser.ForceClose(); }
                            else
                            {
                                browser.AttachToPageByURL("allianceweb.allstate.com", AttachToPageTimeoutLength);
                                if (browser.Exists) { browser.ForceClose(); }
                            }
                        }
                        //Wait for page to reload
                        return "";
                    }
                }
            }
            catch { }

            // A normal return leaves "Page Loading..." showing for the next step, in the same way
            // SecondHomePage does.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
