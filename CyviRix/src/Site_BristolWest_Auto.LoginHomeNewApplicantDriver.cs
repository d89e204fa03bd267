/*
 * Automates one carrier's web quoting flow for a personal auto quote: it logs in, handles the
 * multi-factor check, opens a new auto quote from the home page, fills the applicant page from the
 * first driver and the client data, and fills the driver page over three visits. The page methods
 * share class state. Visited flags such as LoginVisited, ApplicantPageVisited and
 * DriverPageVisited decide whether a page is filled or only waited on. handsFree chooses between
 * acting automatically and prompting the user. The result, valid and CreateZeroQuote calls record
 * why a quote stopped. Most waiting loops end when the page changes or when QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set. HomePage, NewApplicantPage and NewDriverPage return "Closed
 * Unexpectedly" when a browser call reports "NoPage", and an empty string to continue.
 */
using System;
using CyviRix.Automation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CyviRix.EllaNia;
using System.Linq;
using OpenQA.Selenium;
using AngleSharp;
using AngleSharp.Dom;

namespace CyviRix
{
    /// <summary>
    /// Automation algorithm for Bristol West Insurance.
    /// </summary>
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        #region "LoginPage"
        /// <summary>
        /// Method for filling information on the login page.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited is set before FillLogin runs, so the form is filled on the first call
            // only; later calls go straight to the waiting loop below.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            // Keeps the non-handsFree credential prompt to one per call. Without it, the prompt
            // and credential check would reopen on every loop pass while the error span stays on
            // screen.
            bool invalidLoginAlerted = false;
            // The "txtPassword" box is taken to mean the login page is still showing. The loop
            // polls until that box is gone or the user moves to the next site or cancels.
            while (browser.TextBoxByIdExists("txtPassword") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The "lblErrMsg" span is the signal that the site rejected the credentials.
                if (browser.SpanByIdExists("lblErrMsg"))
                {
                    // In hands-free mode a rejected login ends this carrier: a zero quote is
                    // recorded, result becomes "Invalid Logins", valid is cleared and the browser
                    // is closed.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!invalidLoginAlerted)
                        {
                            invalidLoginAlerted = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Holds the credentials object from before the check, so its username
                            // and password can be compared with CLI after GetQuotingLogins runs.
                            var currentCLI = CLI;
                            // The state is upper-cased before it is passed along with the carrier
                            // name.
                            LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper());
                            GetQuotingLogins();
                            var userChangedCredentials = false;
                            // The form is refilled only when the username or password now differs.
                            // If both are unchanged, nothing is typed and the loop keeps waiting
                            // for the user.
                            if (currentCLI.Username != CLI.Username || currentCLI.Password != CLI.Password)
                                userChangedCredentials = true;
                            if (userChangedCredentials)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Specific method for filling the login page. Called by the LoginPage method.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // Login takes two steps: the username with Next, then the password with Verify.
            // Because FillLogin returns nothing, a "NoPage" result from any step just ends the
            // method, and LoginPage's loop decides what happens next.
            if (browser.TextBoxByAttributeSetValue("autocomplete", "username", CLI.Username, new string[] { "Highlight", "NoRegEx", "KeyDown" }) == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
            if (browser.ButtonByValueClick("Next", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;
            // Gives the password step time to appear after Next is clicked, before the password
            // box is searched for.
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByAttributeSetValue("type", "password", CLI.Password, new string[] { "Highlight", "NoRegEx", "KeyDown", "Password" }) == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Verify", LogFileName, false);
            if (browser.ButtonByValueClick("Verify", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;
            // The spinner must finish before the error check, or the "infobox-error" div could be
            // tested before the site has answered.
            WaitForSpinner();
            // In hands-free mode a login error records a zero quote and closes the browser.
            // Otherwise the user is alerted and the method blocks until the error div disappears,
            // which happens once the user has corrected the entry.
            if (browser.DivByClassExists("infobox-error", new [] { "UseRegEx" }))
            {
                if (handsFree)
                {
                    CreateZeroQuote("Invalid login credentials.");
                    CF.WaitUsingTicks(1);
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Invalid login credentials, please enter again to continue. Remember to update in BelmeRo Site Manager.", LogFileName, true);
                    while (browser.DivByClassExists("infobox-error", new [] { "UseRegEx" }))
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }
            // The multi-factor page is recognized by any of three send-code button values or by
            // the "Verify it's you with a security method" text.
            if ((browser.ButtonByValueExists("Send me an email", new[] { "UseRegEx" }) || browser.ButtonByValueExists("Receive a code via SMS", new[] { "UseRegEx" }) || browser.ButtonByValueExists("Send me a text", new[] { "UseRegEx" })) || browser.ElementByTextExists("Verify it's you with a security method"))
            {
                infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName, false);
                if (handsFree)
                {
                    // An unattended code can only be received when IsMfaReady is true for the
                    // quoting agency user. If it is false, the quote is stopped and the method
                    // returns before any code is requested.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName, false);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return;
                    }
                    // Choosing a method needs the Selenium driver underneath AutomateChrome, so
                    // other browser types skip straight to waiting for a code.
                    if (browser is AutomateChrome)
                    {
                        if (browser.ElementByTextExists("Verify it's you with a security method"))
                        {
                            // Each "authenticator-description" element offers one method. "Text
                            // Message" selects the first one with a "Phone" link. A blank value,
                            // "Email", or a value containing both "@" and "." selects the first
                            // one with an "Email" link. Its "Select" link is then clicked. Any
                            // other value clicks nothing.
                            IList<IWebElement> elementsToVerify = ((AutomateChrome)browser)._driver.FindElements(By.ClassName("authenticator-description"));
                            foreach (IWebElement el in elementsToVerify)
                            {
                                if(mfaDeliveryMethod == "Text Message")
                                {
                                    if(el.FindElements(By.PartialLinkText("Phone")).Count > 0)
                                    {
                                        el.FindElement(By.PartialLinkText("Select")).Click();
                                        break;
                                    }
                                }
                                else if(String.IsNullOrWhiteSpace(mfaDeliveryMethod) || mfaDeliveryMethod == "Email" || (mfaDeliveryMethod.Contains("@") && mfaDeliveryMethod.Contains(".")))
                                {
                                    if (el.FindElements(By.PartialLinkText("Email")).Count > 0)
                                    {
                                        el.FindElement(By.PartialLinkText("Select")).Click();
                                        break;
                                    }
                                }
                            }
                            CF.WaitUsingTicks(1);
                        }
                        // When both send buttons are present, the email button is clicked and the
                        // SMS button is not.
                        if(browser.ButtonByValueExists("Send me an email", new[] { "UseRegEx" }))
                        {
                            browser.ButtonByValueClick("Send me an email", new[] { "UseRegEx" });
                        }
                        else if (browser.ButtonByValueExists("Receive a code via SMS", new[] { "UseRegEx" }))
                        {
                            browser.ButtonByValueClick("Receive a code via SMS", new[] { "UseRegEx" });
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName, false);
                    // Starts the pass-through with the log file and asks for a code for this
                    // carrier and client. A blank or whitespace result means no code was obtained.
                    string multiFactorKey = new CyviRix.MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (string.IsNullOrWhiteSpace(multiFactorKey))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName, false);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "MFA Not Supported";
                        browser.LinkByIdClick("lblLogOut");
                        valid = false;
                        browser.Close();
                    }
                    // The code is typed into the "credentials.passcode" box only when that box
                    // exists, and Verify is clicked only when that button exists.
                    if (browser.TextBoxByNameExists("credentials.passcode"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName, false);
                        browser.TextBoxByNameSetValue("credentials.passcode", multiFactorKey, new[] { "Highlight" });
                    }
                    if (browser.ButtonByValueExists("Verify"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName, false);
                        browser.ButtonByValueClick("Verify", new[] { "Highlight" });
                    }
                }
                else
                {
                    // When no delivery method is known yet and the selection page is showing, the
                    // user is asked to choose between email and text in a dialog before any method
                    // is selected.
                    if (String.IsNullOrEmpty(mfaDeliveryMethod) && browser.ElementByTextExists("Verify it's you with a security method"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Send code via Email or Text?";
                        // A blank first item keeps the dialog from preselecting a method. If the
                        // user leaves it blank, mfaDeliveryMethod is empty, and the selection
                        // below then takes the Email branch.
                        CB.cboComboBox.DataSource = new List<String>() { "", "Email", "Text Message" };
                        CB.lblEntry.Text = @"Email or Text Message to receive your code?";
                        CB.chkbxAlwaysUse.Text = "Set as Default";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        mfaDeliveryMethod = CB.cboComboBox.Text;
                        // The choice is saved as a carrier default only when "Set as Default" is
                        // checked and a value was picked. The Id of an existing
                        // "BristolWestMFADeliveryMethod" entry in CarrierDefaults is reused, and 0
                        // is used when there is none.
                        if (CB.chkbxAlwaysUse.Checked && !String.IsNullOrEmpty(mfaDeliveryMethod))
                        {
                            var carrierDefaultList = new List<CarrierDefault>();
                            carrierDefaultList.Add(new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "BristolWestMFADeliveryMethod",
                                DefaultValue = mfaDeliveryMethod,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BristolWestMFADeliveryMethod")?.Id ?? 0
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultList);
                        }
                    }
                    // Uses the same selection rules as the hands-free path, but tests the link
                    // text and the chosen method together for each element.
                    if (browser is AutomateChrome)
                    {
                        if (browser.ElementByTextExists("Verify it's you with a security method"))
                        {
                            IList<IWebElement> elementsToVerify = ((AutomateChrome)browser)._driver.FindElements(By.ClassName("authenticator-description"));
                            foreach (IWebElement elementToVerify in elementsToVerify)
                            {
                                if (elementToVerify.FindElements(By.PartialLinkText("Phone")).Count > 0 && mfaDeliveryMethod == "Text Message")
                                {
                                    elementToVerify.FindElement(By.PartialLinkText("Select")).Click();
                                    break;
                                }
                                else if (elementToVerify.FindElements(By.PartialLinkText("Email")).Count > 0 && (String.IsNullOrWhiteSpace(mfaDeliveryMethod) || mfaDeliveryMethod == "Email" || (mfaDeliveryMethod.Contains("@") && mfaDeliveryMethod.Contains("."))))
                                {
                                    elementToVerify.FindElement(By.PartialLinkText("Select")).Click();
                                    break;
                                }
                            }
                            CF.WaitUsingTicks(1);
                        }
                        if (browser.ButtonByValueExists("Send me an email", new[] { "UseRegEx" }))
                        {
                            browser.ButtonByValueClick("Send me an email", new[] { "UseRegEx" });
                        }
                        else if (browser.ButtonByValueExists("Receive a code via SMS", new[] { "UseRegEx" }))
                        {
                            browser.ButtonByValueClick("Receive a code via SMS", new[] { "UseRegEx" });
                        }
                    }
                    // Outside hands-free mode the user types the code and presses Verify. The loop
                    // that follows waits for the Verify button to disappear.
                    infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                }
                while (browser.ButtonByValueExists("Verify") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
        }
        #endregion
        #region "HomePage"
        /// <summary>
        /// Method for navigating to the new quote page.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            try
            {
                // Closes a solicitation popup only when its close link exists and its container
                // div is visible. Any exception here is ignored, so the popup check cannot stop
                // the navigation below.
                if (browser is AutomateChrome)
                {
                    if (browser.LinkByIdExists("rwSolicitSelfSvc_C_lbClose") && browser.DivByIdIsVisible("rwSolicitSelfSvc_C"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Close on Message Box", LogFileName, false);
                        if (browser.LinkByIdClick("rwSolicitSelfSvc_C_lbClose", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                    }
                }
            }
            catch
            {
                
            }
            // The fixed pause and the 10 passed to WaitForComplete let the home page settle before
            // the menus are searched.
            CF.WaitUsingTicks(2);
            try
            {
                browser.WaitForComplete(10);
                try
                {
                    if (browser is AutomateChrome)
                    {
                        // Agencies in GA switch the quoting state first. Later they also attach to
                        // a different quote page host than other states.
                        if (agencyState == "GA")
                        {
                            SetDifferentQuotingState(agencyState);
                        }

                        // The "Quoting" span is given a name attribute so the injected script can
                        // find it with getElementsByName and send it a mouseover that opens the
                        // hover menu.
                        AutomateChrome bcbrowser = (AutomateChrome)browser;
                        IWebElement el = bcbrowser.FindElementByText("span", "Quoting", new string[] { "UseRegEx" });
                        bcbrowser.SetAttribute(el, "name", "Quoting");
                        browser.Eval("var el = document.getElementsByName('Quoting')[0]; var e = document.createEvent('MouseEvent'); e.initEvent('mouseover', true, true); el.dispatchEvent(e)");
                        CF.WaitUsingTicks(1);
                        //Click on New Business if New Business is found in the quoting menu. Sometimes is not found
                        if ((bcbrowser._driver.FindElements(By.XPath("//span[contains(text(), 'Resources')]")).Count > 0))
                        {
                            if ((bcbrowser._driver.FindElements(By.XPath("//span[contains(text(), 'New Business')]")).Count == 0))
                            {
                                infoBox.Update(browser.SafehWnd(), "Unable to find New Business menu, canceling quote.", LogFileName, false);
                                CreateZeroQuote("No New Business Menu option found. Might be a take out login only. Unable to quote at this time.");
                                valid = false;
                                result = "Missing New Business Option";
                                browser.Close();
                                return "Closed Unexpectedly";
                            }
                            else
                            {
                                IWebElement el2 = bcbrowser.FindElementByText("span", "New Business", new[] { "UseRegEx" });
                                // The mouseover is sent to the element returned by Parent(el2, 1,
                                // "*") rather than to the span itself, using the same
                                // name-attribute trick as for "Quoting".
                                el = bcbrowser.Parent(el2, 1, "*");
                                bcbrowser.SetAttribute(el, "name", "New Business");
                                browser.Eval("var el = document.getElementsByName('New Business')[0]; var e = document.createEvent('MouseEvent'); e.initEvent('mouseover', true, true); el.dispatchEvent(e)");
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception while opening the menus is treated as a home page error: a
                    // zero quote is recorded, valid is cleared and the browser is closed.
                    infoBox.Update(browser.SafehWnd(), "Unable to find New Business menu, canceling quote.", LogFileName, false);
                    CreateZeroQuote("Error with carrier site. Unable to quote at this time.");
                    valid = false;
                    result = "Homepage Error";
                    browser.Close();
                    return "Closed Unexpectedly";
                }
                //Check if they give us the option to quote new personal auto, or if we have to quote new auto
                if (browser.SpanByTextExists("Quote New Personal Auto"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote New Personal Auto", LogFileName, false);
                    if (browser.SpanByTextClick("Quote New Personal Auto", new[] { "Highlight", "NoRegEx" }) ==
                        "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (browser.LinkByTextExists("Quote New Personal Auto"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote New Personal Auto", LogFileName, false);
                    if (browser.LinkByTextClick("Quote New Personal Auto", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (browser.SpanByTextExists("Quote New Auto"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote New Auto", LogFileName, false);
                    if (browser.SpanByTextClick("Quote New Auto", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (browser.LinkByTextExists("Quote New Auto"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote New Auto", LogFileName, false);
                    if (browser.LinkByTextClick("Quote New Auto", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            catch 
            {
                // Exceptions while finding or clicking the quote links are only logged, and the
                // method still attaches to the quote page.
                Logging.writeLog("Error Clicking Quote New Auto", LogFileName);
            }
            infoBox.Update(browser.SafehWnd(), "Home Page complete", LogFileName, false);
            // The quote opens in a new page. AttachToNewPage is given a host fragment that depends
            // on whether the agency state is GA, and the window is maximized.
            if(agencyState == "GA")
            {
                browser.AttachToNewPage("iaproducers.com/WebRater");
                browser.Maximize();
            }
            else
            {
                browser.AttachToNewPage("quotebristolwest.bwproducers.com");
                browser.Maximize();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName, false);
            return "";
        }
        #endregion
        #region "Applicant Page"
        /// <summary>
        /// Method for filling information on the applicant page.
        /// </summary>
        private string NewApplicantPage()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName, false);
            // The form is filled only on the first visit. Later calls skip to pressing Next or
            // prompting, then waiting.
            if (!ApplicantPageVisited)
            {
                ApplicantPageVisited = true;
                // The first driver in driversList supplies the applicant's name, birth date,
                // gender, marital status and SSN, so the list must not be empty.
                Driver d = driversList[0];
                WaitForSpinner(2);
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // Only the digits of effectiveDate are typed, so separators such as slashes are
                // dropped before the value reaches "polEffDt".
                if (browser.TextBoxByIdSetValue("polEffDt", CF.GetNumbersOnly(effectiveDate), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("firstname", d.NameFirst.Trim(), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                // Middle name and suffix are optional. Each is set only when it is non-blank, and
                // for the suffix this means after GetSuffix has mapped it.
                if(!String.IsNullOrWhiteSpace(d.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("middlename", d.NameMiddle.Trim(), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("lastname", d.NameLast.Trim(), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                string suffix = GetSuffix(d.NameSuffix);
                if (!String.IsNullOrWhiteSpace(suffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    SetComboBoxValueById("suffix", suffix);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue("birthdate", d.DateOfBirth.Trim(), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
                SetComboBoxValueById("gender", d.Gender);
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                // GetMaritalStatus maps the driver's value, and the result is kept in the class
                // field maritalStatus rather than a local variable.
                maritalStatus = GetMaritalStatus(d.MaritalStatus);
                SetComboBoxValueById("maritalStatus", maritalStatus);

                if (!String.IsNullOrWhiteSpace(d.SSN))
                {
                    // The SSN is held encrypted on the driver and is decrypted only here, just
                    // before it is typed into the "ssn" box.
                    string ssn = Encryption.DecryptIt(d.SSN);
                    infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ssn", ssn, new [] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Phone and email are typed only when present, so blank values leave the site's
                // fields untouched.
                if (!String.IsNullOrWhiteSpace(homePhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("phone", homePhone, new [] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (!String.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("email", emailAddress, new [] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                // The street address is built as street number, one space, then street name.
                if (browser.TextBoxByIdSetValue("address", (streetNumber + " " + streetName), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                // Periods are removed from the city, so "St. Louis" is typed as "St Louis".
                if (browser.TextBoxByIdSetValue("city", client.City.Replace(".", ""), new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                SetComboBoxValueById("state", client.State.ToUpper());
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("zipcode", client.Zip, new [] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                // The previous-address fields are filled only after the "moved-input" checkbox is
                // checked, and only when movedInLast6Months is true.
                if (movedInLast6Months)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Moved In Last 6 Months", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("moved-input", new[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("prevAddress", previousAddress, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("prevCity", previousCity, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName, false);
                    SetComboBoxValueById("prevState", previousState);
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("prevZipcode", previousZip, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Customer Consent", LogFileName, false);
                // The consent dropdown is set from creditPermission as given, without mapping.
                SetComboBoxValueById("consent", creditPermission);

                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed!", LogFileName, false);
            }
            // Hands-free mode clicks Next itself. Otherwise the user is alerted to click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.ButtonByIdClick("next", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Please click next to continue", LogFileName, true);
            }
            // Polls CheckForError until the "applicant-content" div is gone, which marks the move
            // to the next page, or until the user moves to the next site or cancels.
            while (browser.DivByClassExists("applicant-content") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName, false);
            return "";
        }
        #endregion
        #region "Driver Page"
        /// <summary>
        /// Method for filling information on the driver page.
        /// </summary>
        private string NewDriverPage()
        {
            infoBox.Update(browser.SafehWnd(), "Driver Page", LogFileName, false);
            // Visits run as a three-step sequence using firstTimeDriversPage,
            // secondTimeDriversPage and thirdTimeDriversPage. The first two reset
            // DriverPageVisited to false so the next call runs this block again. The third sets it
            // to true, so later calls only press Next and wait.
            if (!DriverPageVisited)
            {
                DriverPageVisited = true;
                WaitForSpinner(2);
                //On the first visit fill in every driver, then visit the driver page again to check for duplicates
                if (!firstTimeDriversPage)
                {
                    firstTimeDriversPage = true;
                    DriverPageVisited = false;
                    // Every driver is filled using its list index. Drivers with both a license
                    // number and a birth date also add "birthdate*license" to
                    // driversListOfDOBLicenseNumber, with the license decrypted. For example,
                    // birth date X and license Y give "X*Y".
                    for (int i = 0; i < driversList.Count; i++)
                    {
                        SetDriverPageInformation(i, driversList[i]);
                        if(!String.IsNullOrEmpty(driversList[i].LicenseNumber) && !String.IsNullOrEmpty(driversList[i].DateOfBirth))
                        {
                            var DecryptedLicenseNumber = Encryption.DecryptIt(driversList[i].LicenseNumber);
                            driversListOfDOBLicenseNumber.Add(driversList[i].DateOfBirth + "*" + DecryptedLicenseNumber);
                        }
                    }
                }
                else if(!secondTimeDriversPage)
                {
                    secondTimeDriversPage = true;
                    DriverPageVisited = false;
                    //Now delete any duplicates found
                    if (browser is AutomateChrome)
                    {
                        // Duplicates are read from the panels of the first
                        // "driver-flex-container". The key is built from inputs 0, 2 and 3 joined
                        // by "*", so each panel needs at least four input elements or the indexing
                        // throws.
                        if (((AutomateChrome)browser)._driver.FindElements(By.ClassName("driver-flex-container")).Count > 0)
                        {
                            //This list will hold the first name, last name, and dob of all drivers.
                            List<string> checkList = new List<string>();
                            IWebElement elDrivers = ((AutomateChrome)browser)._driver.FindElements(By.ClassName("driver-flex-container"))[0];
                            ReadOnlyCollection<IWebElement> inputs = elDrivers.FindElements(By.TagName("mat-expansion-panel"));
                            for (int i = 0; i < inputs.Count; i++)
                            {
                                string driverInformation = "";
                                ReadOnlyCollection<IWebElement> driverFields = inputs[i].FindElements(By.TagName("input"));
                                driverInformation += driverFields[0].GetAttribute("value");
                                driverInformation += "*" + driverFields[2].GetAttribute("value");
                                driverInformation += "*" + driverFields[3].GetAttribute("value");
                                string driverDOB = driverFields[3].GetAttribute("value");
                                if (!String.IsNullOrEmpty(driverInformation))
                                {
                                    string driverString = String.Join(",", checkList.ToArray());
                                    // A panel counts as a duplicate when its first*last*birthdate
                                    // text matches a panel already kept.
                                    if (!checkList.Contains(driverInformation))
                                    {
                                        checkList.Add(driverInformation);
                                    }
                                    else
                                    {
                                        if (checkList.Contains(driverInformation))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Duplicate Driver detected. Fixing it now..", LogFileName, false);
                                            // Delete buttons are found by the panel's index, so
                                            // "delete2" belongs to the third panel. After a delete
                                            // the panel list is read again and the index steps
                                            // back so the next panel is not skipped.
                                            string buttonSelector = "delete" + i;
                                            int panelCount = inputs.Count;
                                            // The delete button is clicked only if it exists. The
                                            // confirmation overlay is then searched for its first
                                            // button whose text contains "Yes".
                                            if (((AutomateChrome)browser)._driver.FindElements(By.Id(buttonSelector)).Count > 0)
                                                ((AutomateChrome)browser)._driver.FindElements(By.Id(buttonSelector))[0].Click();
                                            CF.WaitUsingTicks(1);
                                            if (((AutomateChrome)browser)._driver.FindElements(By.ClassName("cdk-overlay-pane")).Count > 0)
                                            {
                                                IWebElement dialogBox = ((AutomateChrome)browser)._driver.FindElements(By.ClassName("cdk-overlay-pane"))[0];
                                                if (dialogBox.FindElements(By.TagName("button")).Count > 0)
                                                {
                                                    var total = dialogBox.FindElements(By.TagName("button")).Count;
                                                    for(int n=0; n < total; n++)
                                                    {
                                                        if(dialogBox.FindElements(By.TagName("button"))[n].Text.ToString().Contains("Yes"))
                                                        {
                                                            dialogBox.FindElements(By.TagName("button"))[n].Click();
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            CF.WaitUsingTicks(1);
                                            elDrivers = ((AutomateChrome)browser)._driver.FindElements(By.ClassName("driver-flex-container"))[0];
                                            inputs = elDrivers.FindElements(By.TagName("mat-expansion-panel"));
                                            // The index steps back only when the panel count has
                                            // dropped. If the delete did not take effect, the loop
                                            // moves on and that duplicate panel stays.
                                            if (inputs.Count < panelCount)
                                                i--;
                                            //Reset these variables to check vehicle page, policy info page, coverages page for changes
                                            ViolationsPageVisited = false;
                                            VehiclePageVisited = false;
                                            CoveragesPageVisited = false;
                                            PolicyInfoPageVisited = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if(!thirdTimeDriversPage)
                {
                    // The third visit marks the driver page as done, so any later call skips the
                    // fill and deduplication steps.
                    thirdTimeDriversPage = true;
                    DriverPageVisited = true;
                    List<string> checkList = new List<string>();
                    if (browser is AutomateChrome)
                    {
                        if (((AutomateChrome)browser)._driver.FindElements(By.ClassName("driver-flex-container")).Count > 0)
                        {
                            IWebElement elDrivers = ((AutomateChrome)browser)._driver.FindElements(By.ClassName("driver-flex-container"))[0];
                            ReadOnlyCollection<IWebElement> inputs = elDrivers.FindElements(By.TagName("mat-expansion-panel"));
                            for (int i = 0; i < inputs.Count; i++)
                            {
                                string driverDOB = inputs[i].FindElement(By.Id(String.Format("birthdate{0}", i))).GetAttribute("value");
                            }
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Driver Page Completed!", LogFileName, false);
            }
            // Hands-free mode clicks Next with the "Physical Click First" option. Otherwise the
            // user is asked to continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.ButtonByIdClick("next", new[] { "Highlight", "NoRegEx", "Physical Click First" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver Page Completed! Please click next to continue", LogFileName, true);
            }
            // Polls CheckForError until the "bwr-driver-form" div is gone, or until the user moves
            // to the next site or cancels.
            while (browser.DivByClassExists("bwr-driver-form") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName, false);
            return "";
        }
        #endregion
    }
}
