/*
 * Drives a browser, through the `browser` wrapper and sometimes raw Selenium drivers, across the
 * pages of a carrier agent portal's auto-quote flow, with one method per page. Most methods act
 * once per quote, guarded by a per-page visited flag, and on every call they post a status to
 * `infoBox` and then poll until that page's marker element disappears or `QRGlobals.NextSite` or
 * `QRGlobals.CancelQuoting` is set. A browser call returning "NoPage" makes a method return
 * "Closed Unexpectedly"; otherwise methods return "" and the two gateway methods return null.
 * `handsFree` chooses between filling and submitting pages automatically and prompting the user to
 * finish them. Failures that end the quote record a zero quote, set `result` and `valid`, log out
 * and close the browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Navigates from the starting page to the portal and detects a maintenance notice.
        /// Navigation runs only on the first call, because the visited flag is set before any
        /// click, so an exception inside the swallowed try still blocks a second attempt. Returns
        /// "Closed Unexpectedly" only when the "here" link click in the maintenance path reports
        /// "NoPage", and "" otherwise.
        /// </summary>
        string HomePage()
        {
            //Home Page
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (!HomePageVisited)
            {
                // This check runs before the flag is set and is outside the try, so an exception
                // from it propagates to the caller and leaves the page unvisited.
                CheckForChromeBrowserNotSupportedMessage();
                //Setup page for data input
                HomePageVisited = true;
                //Navigate to Allstate Allstate Alliance login
                try
                {
                    // `as` yields null for any other type, so at most one of the two driver
                    // branches runs, and a browser of neither type skips navigation entirely.
                    var driver = browser as AutomateEdge;
                    if (driver != null)
                    {
                        // FindElements returns an empty collection rather than throwing when
                        // nothing matches, so Count is safe to test here.
                        var home = driver._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]"));
                        // The first match is clicked only when the span appears at least twice;
                        // with zero or one match there is no click, but GoTo below still runs.
                        if (home.Count > 1)
                            driver._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]"))[0].Click();
                        // GoTo runs whether or not the click happened, so the portal URL is always
                        // loaded on the Edge path.
                        driver.GoTo("https://iaadvisorpro.allstate.com/");
                    }
                    else
                    {
                        // This is the same sequence as the Edge branch, using the Chrome wrapper's
                        // driver.
                        var driver2 = browser as AutomateChrome;
                        if (driver2 != null)
                        {
                            if (driver2._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
                                driver2._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]"))[0].Click();
                            driver2.GoTo("https://iaadvisorpro.allstate.com/");
                        }
                    }
                }
                catch { }
            }

            // The maintenance check is wrapped in its own try, so any lookup failure silently
            // falls through to the "Page Loading..." status and returns "".
            try
            {
                // Stays false unless one of the browser-type branches finds the notice paragraph.
                var hasMaintenance = false;
                if (browser is AutomateChrome)
                {
                    var bro = browser as AutomateChrome;
                    // Only the Chrome branch records the flag here; handling of the notice follows
                    // in the Edge branch alone.
                    var errors = bro.FindElementsByXPath("//p[contains(text(), \"Allstate is currently undergoing an enterprise\")]");
                    hasMaintenance = errors.Count > 0;
                }
                else if (browser is AutomateEdge)
                {
                    var bro = browser as AutomateEdge;
                    var errors = bro.FindElementsByXPath("//p[contains(text(), \"Allstate is currently undergoing an enterprise\")]");
                    hasMaintenance = errors.Count > 0;

                    // When the notice is present, the "here" link is clicked and the method then
                    // loops until the "Start a Quote" span is gone. On each pass it attaches to a
                    // window on the first host and force-closes it, and only if none is found does
                    // it try the second host. The method then returns "" early, skipping the final
                    // status update.
                    if (hasMaintenance)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Alliance Link", LogFileName);
                        if (browser.LinkByTextClick("here", "Highlight", "NoRegEx") == "NoPage")
                            return ("Closed Unexpectedly");

                        // The loop has no wait tick, so each pass is bounded only by the attach
                        // timeout; setting NextSite or CancelQuoting also ends it.
                        while (browser.SpanByTextExists("Start a Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            browser.AttachToPageByURL("myconnection1.allstate.com", AttachToPageTimeoutLength, true);
                            if (browser.Exists)
                            {
                                browser.ForceClose();
                            }
                            else
                            {
                                browser.AttachToPageByURL("allianceweb.allstate.com", AttachToPageTimeoutLength, true);
                                if (browser.Exists)
                                {
                                    browser.ForceClose();
                                }
                            }
                        }

                        return "";
                    }
                }
            }
            catch { }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return ("");
        }

        /// <summary>
        /// Opens the application link once, reports whether a login form is shown, and then blocks
        /// until the link is gone. Each pass waits one tick and tries to attach to a new window on
        /// the application host. Returns null on normal completion and "Closed Unexpectedly" when
        /// the click reports "NoPage".
        /// </summary>
        string GatewayPage()
        {
            ////Gateway Page
            infoBox.Update(browser.SafehWnd(), "Selecting Alliance Application Link", LogFileName);
            // GateWayPageVisited is also set by TXGatewayPage, so whichever gateway method runs
            // first suppresses the click in the other.
            if (!GateWayPageVisited)
            {
                GateWayPageVisited = true;
                //Click Allstate Alliance Application Link
                infoBox.Update(browser.SafehWnd(), "Clicking Allstate Alliance Application Link", LogFileName);
                if (browser.LinkByTextClick("Allstate Alliance Application", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
            }

            try
            {
                // A div whose id matches "allsupportnumbers" selects the login prompt, which is
                // passed the extra true flag, instead of the plain loading status. Any exception
                // from the lookup is swallowed and neither status is posted.
                if (browser.DivByIdExists("allsupportnumbers", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Log into Allstate Alliance to start quote.", LogFileName, true);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Loading Alliance Application Page", LogFileName);
                }
            }
            catch { }

            //loop waiting for both links to be gone
            while (browser.LinkByTextExists("Allstate Alliance Application") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The one-tick pause keeps the attach attempt below from running back to back
                // while the link is still shown.
                CF.WaitUsingTicks(1);
                browser.AttachToNewPage("allianceweb.allstate.com");
            }

            return null;
        }

        /// <summary>
        /// A variant gateway that clicks "Other Personal Lines" instead and shares the visited flag
        /// with GatewayPage. Its wait loop has no tick between attach attempts, so polling speed
        /// depends only on how long AttachToNewPage takes.
        /// </summary>
        string TXGatewayPage()
        {
            ////Gateway Page
            infoBox.Update(browser.SafehWnd(), "Selecting Start a Quote", LogFileName);
            if (!GateWayPageVisited)
            {
                GateWayPageVisited = true;
                //Click Start a Quote
                infoBox.Update(browser.SafehWnd(), "Clicking Other Personal Lines", LogFileName);
                if (browser.LinkByTextClick("Other Personal Lines", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
            }

            //loop waiting for both links to be gone
            while (browser.LinkByTextExists("Other Personal Lines") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                browser.AttachToNewPage("allianceweb.allstate.com");
            }

            return null;
        }

        /// <summary>
        /// On the first call, maximizes the window once, checks that the garage state is offered,
        /// then sets rating state, "NQ" transaction type and "Auto" product, and clicks Select. On
        /// every call it waits while the agentNumber select is on the page. An unavailable state
        /// either ends the quote (hands-free) or records a zero quote and waits for the user to fix
        /// access.
        /// </summary>
        string StartQuotePage()
        {
            //Select New Auto Quote page
            infoBox.Update(browser.SafehWnd(), "Starting New Quote....", LogFileName);
            if (!StateQuotePageVisited)
            {
                StateQuotePageVisited = true;

                // AlliancePageMaxed is a separate flag from the page flag, so maximizing happens
                // at most once even if the page flag is reset.
                if (!AlliancePageMaxed)
                {
                    AlliancePageMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }

                try
                {
                    // Any exception in this check is swallowed, so an unreadable state list falls
                    // through to setting the state directly.
                    var states = browser.SelectListByNameGetAllSelectionsReturnList("ratingState");
                    // An empty list also fails Contains, so both tests lead to the same branch.
                    // Example: GarageState "TX" with options ["AZ", "CA"] enters it, while ["TX",
                    // "CA"] skips it.
                    if (states.Count == 0 || !states.Contains(autoPolicy.GarageState))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Rating State " + autoPolicy.GarageState + " not available.", LogFileName);
                            CreateZeroQuote("Rating State " + autoPolicy.GarageState + " not available, verify logins have access.");
                            valid = false;
                            result = "Logins no access";
                            // Logout may raise a confirmation alert; the OK click that follows
                            // answers it, and its result is not checked, so a missing alert is
                            // harmless.
                            browser.LinkByTextClick("Logout"); // logout and OK there may be alert
                            browser.ButtonByTextClick("OK"); // Force to Logout and ignore finding the alert
                            browser.Close();
                            // Returns "" rather than "Closed Unexpectedly" after closing the
                            // browser; callers rely on `valid` and `result` to see that quoting
                            // stopped.
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Rating State " + autoPolicy.GarageState + " not available, verify logins have access", LogFileName, true);
                        // give them the Choice to Fix and continue, or Skip
                        CreateZeroQuote("Rating State " + autoPolicy.GarageState + " not available, verify logins have access.");

                        infoBox.Update(browser.SafehWnd(), "Resolve Error or close site to continue", LogFileName, true);
                        // The wait ends when the option appears, when no select with id
                        // ratingState remains, or when quoting is skipped or cancelled.
                        // CheckForError runs on each pass.
                        while (!browser.SelectListByNameGetAllSelectionsReturnList("ratingState").Contains(autoPolicy.GarageState) && browser.SelectListByIdExists("ratingState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CheckForError();
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch { }


                //Select Rating State
                infoBox.Update(browser.SafehWnd(), "Selecting Rating State", LogFileName);
                // The state is set even after an interactive wait that ended because the select
                // vanished or quoting was skipped.
                if (browser.SelectListByNameSetBySelection("ratingState", autoPolicy.GarageState, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return ("Closed Unexpectedly");
                // Each selection is followed by a one-tick pause before the next field is touched.
                CF.WaitUsingTicks(1);

                //Select New Quote
                infoBox.Update(browser.SafehWnd(), "Selecting New Quote....", LogFileName);
                if (browser.RadioButtonByNameAndValueClick("transactionType", "NQ", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
                CF.WaitUsingTicks(1);

                //Select Product Type
                infoBox.Update(browser.SafehWnd(), "Selecting Product Type....", LogFileName);
                if (browser.SelectListByNameSetByValue("createNewTransactionBean.productType", "Auto", "Highlight", "Change") == "NoPage")
                    return ("Closed Unexpectedly");
                CF.WaitUsingTicks(1);

                //Click Select
                infoBox.Update(browser.SafehWnd(), "Clicked Select...Loading Next Page", LogFileName);
                if (browser.ButtonByValueClick("Select", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
            }

            // Polls on every call, including calls made after the first, so re-entering the page
            // only waits for it to be left.
            while (browser.SelectListByNameExists("agentNumber") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            return "";
        }
        /// <summary>
        /// Makes no browser actions; only the status text changes, and the page title is posted
        /// just on the first call.
        /// </summary>
        string ValidatingYourCredentialsPage()
        {
            if (!ValidatingYourCredentialsPageVisited)
            {
                infoBox.Update(browser.SafehWnd(), "Validating Your Credentials Page", LogFileName);
                ValidatingYourCredentialsPageVisited = true;
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Handles the multi-factor code page. Hands-free mode checks that the quoting user can
        /// receive codes, chooses the delivery section, fetches the code through the pass-through
        /// service, types it in and clicks Verify and Trust. Interactive mode asks for a delivery
        /// method if none is set, optionally saves it as a carrier default, chooses it and leaves
        /// code entry to the user. Both modes then wait until the code section is gone.
        /// </summary>
        string VerificationRequiredPage()
        {
            if (!VerificationRequiredPageVisited)
            {
                //Verification Required Page - Multifactor Search Page
                infoBox.Update(browser.SafehWnd(), "Verification Required Page", LogFileName);
                VerificationRequiredPageVisited = true;

                if (handsFree)
                {
                    // A user who fails this check ends the quote the same way as the later MFA
                    // failure, but with a different `result` text.
                    if (!QRFrontDoor.AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    // Electronic Contact Method
                    if (mfaDeliveryMethod == "Email" && browser.DivByIdExists("aiaVerifyECSEmailSection"))
                        browser.DivByIdClick("aiaVerifyECSEmailSection");
                    else if (mfaDeliveryMethod == "Text Message" && browser.DivByIdExists("aiaVerifyECSSMSSection"))
                        browser.DivByIdClick("aiaVerifyECSSMSSection");
                    if (browser.ButtonByIdExists("aiaVerifyBtn"))
                        browser.ButtonByIdClick("aiaVerifyBtn");

                    //our pass-through will have a wait to see if a code is waiting to be used!!!
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // The code is fetched only after aiaVerifyBtn is clicked, so the portal has
                    // already been asked to send it. An empty or null return takes the failure
                    // branch below.
                    var MFACode = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);

                    //Enter Authentication Code
                    if (!String.IsNullOrEmpty(MFACode))
                    {
                        var chars = MFACode.ToCharArray();
                        // Each character goes into its own box, named by its one-based position.
                        // Example: code "4821" sets authCode1="4", authCode2="8", authCode3="2",
                        // authCode4="1".
                        for (var i=0;i<chars.Length;i++)
                        {
                            string field = "authCode"+(i+1).ToString();
                            browser.TextBoxByIdSetValue(field, chars[i].ToString());
                        }

                        if (browser.ButtonByIdExists("loginAGVerifyBtn"))
                            browser.ButtonByIdClick("loginAGVerifyBtn"); // Verify

                        // The Trust click is made only if that button is present after Verify and
                        // is skipped otherwise.
                        if (browser.ButtonByIdExists("trustBtn"))
                            browser.ButtonByIdClick("trustBtn"); // Trust
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to complete Multi-factor Authentication.", LogFileName);
                        CreateZeroQuote("Error encountered while completing Multi-factor Authentication. Try again, or use Execute.");
                        result = "MFA Error";
                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");
                        valid = false;
                        browser.Close();
                        return "";
                    }
                }
                else
                {
                    //Ask which delivery method to use for the Multi Factor Authentication code
                    if (string.IsNullOrEmpty(mfaDeliveryMethod) && browser.DivByTextExists("Verification required"))
                    {
                        // The prompt appears only when no method is known yet and the page shows
                        // "Verification required"; a method loaded earlier skips the dialog.
                        infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                        CB.txtMessage.Text = "Send code via Email or Text?";
                        // The empty first entry is preselected, so closing the dialog without
                        // choosing leaves mfaDeliveryMethod as "", and neither section is clicked
                        // below.
                        CB.cboComboBox.DataSource = new List<string> { "", "Email", "Text Message" };

                        CB.lblEntry.Text = "Email or Text Message to receive your code?";
                        CB.chkbxAlwaysUse.Text = "Set as Default";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();

                        // Reading Text after ShowDialog returns takes whatever the combo shows
                        // when the modal dialog closes.
                        mfaDeliveryMethod = CB.cboComboBox.Text;

                        //If always use checkbox is checked store settings
                        if (CB.chkbxAlwaysUse.Checked == true && !String.IsNullOrEmpty(mfaDeliveryMethod))
                        {
                            var settings = new List<CarrierDefault>();
                            var mfaSetting = new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "AllstateAutoMFADeliveryMethod",
                                DefaultValue = mfaDeliveryMethod,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAutoMFADeliveryMethod")?.Id ?? 0
                            };

                            settings.Add(mfaSetting);
                            QRFrontDoorClient.SaveCarrierDefaults(settings);
                        }

                    }

                    //Select user specified MFA delivery method
                    infoBox.Update(browser.SafehWnd(), "Selecting Multi Factor Authentication method", LogFileName);
                    // Same selection steps as the hands-free path, now using the method just
                    // chosen or loaded.
                    if (mfaDeliveryMethod == "Email" && browser.DivByIdExists("aiaVerifyECSEmailSection"))
                        browser.DivByIdClick("aiaVerifyECSEmailSection");
                    else if (mfaDeliveryMethod == "Text Message" && browser.DivByIdExists("aiaVerifyECSSMSSection"))
                        browser.DivByIdClick("aiaVerifyECSSMSSection");
                    if (browser.ButtonByIdExists("aiaVerifyBtn"))
                        browser.ButtonByIdClick("aiaVerifyBtn");

                    infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                }
            }

            //Leave Verification Required Page
            while (browser.DivByIdExists("authCodeSection") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            //Wait for verified address page to load
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the name and address page on the first call from driversList[0], `client`,
        /// dobSplit and, for short residence, previousAddress. It then submits the page
        /// (hands-free) or prompts the user, waits for the page to be left, handles an
        /// address-verification step if one appears, and waits out the verified-address page.
        /// </summary>
        string EasyQuotePage()
        {
            //Easy Auto Quote Page - Name and Address Entry Page
            infoBox.Update(browser.SafehWnd(), "Name/Address Page", LogFileName);
            if (!EasyQuotePageVisited)
            {
                EasyQuotePageVisited = true;
                // The first driver is the primary named insured; driversList must hold at least
                // one entry, since index 0 on an empty list throws.
                var owner = driversList[0];

                //Fill in client information
                infoBox.Update(browser.SafehWnd(), "Filling In Client Information", LogFileName);

                //Primary Named Insured
                //First Name
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.primaryOperator.firstName", owner.NameFirst, "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");

                //Last Name
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.primaryOperator.lastName", owner.NameLast, "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");

                //Middle Initial
                if (!string.IsNullOrWhiteSpace(owner.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    // Only the first character of the middle name is sent. Example: "Marie" gives
                    // "M".
                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.primaryOperator.middleInitial", owner.NameMiddle.Substring(0, 1), "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }

                //DOB 
                if (dobSplit.Length >= 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);
                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.primaryOperator.dobMM", dobSplit[0], "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");

                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.primaryOperator.dobDD", dobSplit[1], "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");

                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.primaryOperator.dobYYYY", dobSplit[2], "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }

                //Address
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByNameExists("household.currentAddress.addrLine1"))
                {
                    if (browser.TextBoxByNameSetValue("household.currentAddress.addrLine1", client.Address, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }
                else
                {
                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.currentAddress.addrLine1", client.Address, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }

                //Address Line 2
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByNameExists("household.currentAddress.apt"))
                    {
                        if (browser.TextBoxByNameSetValue("household.currentAddress.apt", client.Address2, "Highlight") == "NoPage")
                            return ("Closed Unexpectedly");
                    }
                    else
                    {
                        if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.currentAddress.suite", client.Address2, "Highlight") == "NoPage")
                            return ("Closed Unexpectedly");
                    }
                }

                //City
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByNameExists("household.currentAddress.city"))
                {
                    if (browser.TextBoxByNameSetValue("household.currentAddress.city", client.City, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }
                else
                {
                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.currentAddress.city", client.City, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }

                //Zip
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByNameExists("household.currentAddress.zipCode"))
                {
                    if (browser.TextBoxByNameSetValue("household.currentAddress.zipCode", client.Zip, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }
                else
                {
                    if (browser.TextBoxByNameSetValue("allianceEasyQuoteFormBean.currentAddress.zipCode", client.Zip, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }
                //Years at current address
                if (browser.SelectListByNameExists("household.yearsAtCurrentResidence"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years At Current Address", LogFileName);
                    if (browser.SelectListByNameSetBySelection("household.yearsAtCurrentResidence", yearsAtCurrentAddress, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }

                // The comparison is exact and case-sensitive, so only the value "Less than 2
                // Years" fills the previous address, and those fields use only the household
                // names.
                if (yearsAtCurrentAddress == "Less than 2 Years")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.previousAddress.addrLine1", previousAddress.Address, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");

                    //Address Line 2
                    if (!string.IsNullOrWhiteSpace(previousAddress.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("household.previousAddress.apt", previousAddress.Address2, "Highlight") == "NoPage")
                            return ("Closed Unexpectedly");
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.previousAddress.city", previousAddress.City, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");

                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                    if (browser.SelectListByNameSetBySelection("household.previousAddress.state", previousAddress.State, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");

                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.previousAddress.zipCode", previousAddress.Zip, "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");


                }
            }

            if (handsFree)
            {
                //Press Continue
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
            }
            else
                infoBox.Update(browser.SafehWnd(), "Name/Address Page Complete!!... Verify entries and Click Retrieve Data and Continue", LogFileName, true);

            // Either suite field marks the entry page as still shown; CheckForError runs on each
            // pass until it is left or quoting stops.
            while ((browser.TextBoxByNameExists("allianceEasyQuoteFormBean.currentAddress.suite") || browser.TextBoxByNameExists("household.currentAddress.suite")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            //Check if on Address Verification Page
            if (browser.RadioButtonByNameExists("household.currentAddressListIndex", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Address Verification Page", LogFileName);

                //Select Verified Address
                infoBox.Update(browser.SafehWnd(), "Selecting Verified Address", LogFileName);
                if (browser.RadioButtonByNameAndValueClick("household.currentAddressListIndex", "0", "NoRegEx", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");

                if (browser.ButtonByValueAndByIndexClick("OK", 1, "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
                CF.WaitUsingTicks(2);
            }

            // The two-tick pause runs whether or not the verification step was handled, giving the
            // next page time to appear before the clientRadio check.
            CF.WaitUsingTicks(2);
            //Wait for verified address page to load
            if (browser.RadioButtonByIdExists("clientRadio"))
            {
                // The five-second wait lets the verified-address radio button show up if it is
                // still rendering; the second loop then blocks until that page is left or quoting
                // is skipped or cancelled.
                CF.WaitUsingTicks(1);

                //wait for verified address page to appear or just return
                var start = DateTime.Now;
                while (!browser.RadioButtonByIdExists("clientRadio") && CF.ElapsedTime(start) < 5)
                    CF.WaitUsingTicks(1);

                //wait for verified address page to load
                while (browser.RadioButtonByIdExists("clientRadio") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// On the first call, answers the consumer-report question from runCredit: "Y" orders
        /// reports and "N" declines. It then clicks OK, and on every call waits while the
        /// nonPrivacy radio is still on the page.
        /// </summary>
        string OrderReportsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Starting Order Reports Page...", LogFileName);
            if (!OrderReportsPageVisited)
            {
                OrderReportsPageVisited = true;
                //select Order Consumer Reports
                infoBox.Update(browser.SafehWnd(), "Selecting Order Consumer Reports", LogFileName);
                if (runCredit)
                {
                    if (browser.RadioButtonByNameAndValueClick("nonPrivacy", "Y", "NoRegEx", "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }
                else
                {
                    if (browser.RadioButtonByNameAndValueClick("nonPrivacy", "N", "NoRegEx", "Highlight") == "NoPage")
                        return ("Closed Unexpectedly");
                }

                // The OK button is found by name here, unlike the value-based OK clicks on the
                // address pages.
                if (browser.ButtonByNameClick("OK", "NoRegEx", "Highlight") == "NoPage") //Click
                    return ("Closed Unexpectedly");

            }

            while (browser.RadioButtonByNameExists("nonPrivacy") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Picks the first suggested address and clicks the OK button at index 1, on every call,
        /// since there is no visited flag and no wait loop. OK is pressed only if the radio click
        /// did not report "NoPage"; either "NoPage" returns "Closed Unexpectedly". These are the
        /// same steps EasyQuotePage takes when verification appears inline.
        /// </summary>
        string AddressPage()
        {
            ////Address Verification Page
           infoBox.Update(browser.SafehWnd(), "Address Verification Page", LogFileName);

                //Select Verified Address
                infoBox.Update(browser.SafehWnd(), "Selecting Verified Address", LogFileName);
                if (browser.RadioButtonByNameAndValueClick("household.currentAddressListIndex", "0", "NoRegEx", "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
                else if (browser.ButtonByValueAndByIndexClick("OK", 1, "Highlight") == "NoPage")
                    return ("Closed Unexpectedly");
                return "";
        }


    }
}
