/*
 * Works out which page of the carrier's browser session is showing and hands back the page method
 * that should deal with it, then supplies those page methods along with helpers that copy the
 * quote's coverages into PQ. ScanForPage attaches to the site's window, settles any session left
 * open from before, and walks an ordered list of URL, title and field checks. The first check that
 * matches picks the handler; when none match it returns null. The login, group ID, index and
 * disconnect handlers each fill in or click through their page, then poll until the page changes
 * or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. The fields firstRun, pageFound,
 * siteMaxed, LoginVisited and loginPrompt carry state between calls so that one-time steps are not
 * repeated, and handsFree chooses between ending with a zero quote and handing control to the
 * user.
 */
using System;
using System.Windows.Forms;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Called once per scan. The one-tick wait and the attach come first, so every check below
        /// works on the freshly attached window; browser.Exists tells whether the attach found a
        /// page whose URL holds the site's host text.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // CUSTOM CODE
            // THIS ROUTINE MUST BE CUSTOMIZED FOR EACH SITE.
            //
            //  It finds the site you're looking for to work with.
            //  Firts it looks for a browser site having a specific URL or Title.
            //  This is the function that is responsible for finding your site after
            //  the user puts it forward.
            //  After that any other function deals exclusively with the correct site
            //  found here.

            // Set to false to assume we didn't find a page when we start

            pageFound = false;

            // It is not uncommon to have to wait for a site to build or rebuild itself
            // It is usually sufficient to wait a tick or two before scanning for sites.
            // You can change the duration we wait.
            CF.WaitUsingTicks(1);

            // Attach to a page based on part of the url

            browser.AttachToPageByURL("thig.com", AttachToPageTimeoutLength);

            // This runs only on the first scan and only when a session is already open. Hands-free
            // mode tears that session down without asking, while interactive mode lets the user
            // keep it or close it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);

                    // The Exit control may show up as either a button or a span, so both are
                    // tried. The logout image is clicked afterwards whichever Exit was found.
                    if (browser.ButtonByTextExists("Exit"))
                        browser.ButtonByTextClick("Exit");
                    else if (browser.SpanByTextExists("Exit"))
                        browser.SpanByTextClick("Exit");
                    CF.WaitUsingTicks(1);
                    browser.ImageByAltClick("Log Out");
                    CF.WaitUsingTicks(1);
                    // Close is guarded because the logout may already have shut the window. When
                    // the window is gone, the !browser.Exists branch below sees firstRun still
                    // true and returns CreateSite, so a new session starts.
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    // The dialog is owned by a new TopMost form, so it shows above other windows.
                    // Answering Yes does nothing here, and the open page then goes through the
                    // routing below like any found page.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName);
                        if (browser.ButtonByTextExists("Exit"))
                            browser.ButtonByTextClick("Exit");
                        else if (browser.SpanByTextExists("Exit"))
                            browser.SpanByTextClick("Exit");
                        CF.WaitUsingTicks(1);
                        browser.ImageByAltClick("Log Out");
                        CF.WaitUsingTicks(1);
                        if (browser.Exists)
                            browser.Close();
                    }
                }
            }

            // If didn't find the page we are looking for...

            if (!browser.Exists)
            {
                // and never had a browser ... means it's our first time here.

                if (firstRun)
                {
                    // Create the first page of the site and plan to fill it first.

                    // ... but reset the FirstRun flag first.

                    firstRun = false;
                    // pageFound is set to true although no page was matched, because the handler
                    // returned here is the one that builds the site.
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    // Didn't find the page, but for some reason we should have had a page
                    // Perhaps the user has closed it after us running previously
                    // Almost certainly the user wants to quit, but we will go no further
                    // in this routine and just return false, meaning page not found
                    // As to why you would ever get here is limited only by your technical
                    // imagination.

                    pageFound = false;
                    // A later scan that finds no window returns no handler and leaves pageFound
                    // false.
                    return null;
                }
            }
            else
            {
                // Found the page

                // General prep before we look at the rest of the site to see what page we find.;
                // Depending on what you are doing with the site you may want to do all
                // or none of this.
                //
                if (!siteMaxed)
                {
                    // siteMaxed is set before the attempt, so if Maximize or BringToFront throws,
                    // the exception is swallowed and no retry is made on later scans.
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                    }
                }

                // Set the control variables

                pageFound = true;
                // Clearing firstRun stops the already-open check from running again. The checks
                // below are tried in order: DNS error page, then login page (only while
                // LoginVisited is false, with the inputGroupID box choosing the newer login form),
                // then pages recognised by their fields. The address-validator check skips pages
                // that also carry coverage D or the flood compliance field, so quote pages that
                // show the insured's first name are not taken for it.
                firstRun = false;

                // Find browser page and return appropriate function

                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;
                else if (browser.Title.ToLower().Contains("login") && !LoginVisited)
                {
                    // Sometimes there is another login screen that has inputGroupID and PortalLogin inside the site
                    if (browser.TextBoxByIdExists("inputGroupID", "NoRegEx"))
                        return LoginNewPage;
                    else
                        return LoginPage;
                }
                else
                {
                    // Site was reported to be already in use, but it may have been closed since then
                    // Ok, so he wants to bail, good luck, we need to move on in case this really is
                    // a new site.

                    if (!LoginVisited && handsFree)
                    {
                        // In hands-free mode, a page reached with no login done in this run is
                        // logged out and then logged back in, so quoting happens under the
                        // configured credentials. The "Log back in" control is tried as a button,
                        // then a span, then a link.
                        browser.ImageByTitleClick("Log Out");
                        CF.WaitUsingTicks(1);

                        if (browser.ButtonByTextExists("Log back in"))
                            browser.ButtonByTextClick("Log back in");
                        else if (browser.SpanByTextExists("Log back in"))
                            browser.SpanByTextClick("Log back in");
                        else
                            browser.LinkByTextClick("Log back in");

                        // If the title still does not contain "login" after that, the session
                        // cannot be checked. A zero quote with the reason is recorded, the window
                        // is closed, and null means no handler runs.
                        if (!browser.Title.ToLower().Contains("login"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }

                    // If we are not logged in, do that now.
                    if (browser.TextBoxByIdExists("groupId") && !browser.TextBoxByIdExists("username"))
                        return GroupIDPage;
                    else if (browser.GETURL() == "https://portal.thig.com/index" || browser.GETURL() == "https://portal.beta.thig.com/index" || browser.GETURL() == "https://portal.thig.com/" || browser.GETURL() == "https://portal.beta.thig.com/" || browser.GETURL() == "https://portal.thig.com/#/home")
                        return IndexPage;
                    else if (browser.DivByTextExists("You are currently logged in on another workstation or did not log out of your last session. Click \"Continue\" to end the other session and start a new one.", "UseRegEx"))
                        return DisconnectSessionPage;
                    else if (browser.ButtonByIdExists("quote-list-filter-submit", "NoRegEx"))
                        return HomePage;
                    else if (browser.TextBoxByNameExists("policyTerm|primaryInsured|firstName") && !browser.TextBoxByNameExists("policyTerm|coverages|coverageD", LogFileName) && !browser.TextBoxByNameExists("policyTerm|coverages|floodIncrCostComplianceLimit") && !AddressValidatorPageVisited)
                        return AddressValidatorPage;
                    else if (browser.TextBoxByNameExists("policyTerm|coverages|coverageD") || browser.TextBoxByNameExists("policyTerm|coverages|coverageE") && !QuickQuotePageVisited)
                        return QuickQuotePage;
                    else if (browser.TextBoxByNameExists("policyTerm|location|constructionYear") && browser.TextBoxByNameExists("policyTerm|coverages|coverageC", LogFileName) && !QuickQualifierPageVisited)
                        return QuickQualifierPage;
                    else if (browser.TextBoxByNameExists("policyTerm|coverages|buildingReplacementCost"))
                        return QuickQuoteFloodPage;
                    else if (browser.SpanByTextExists("Total Premium") || browser.SpanByClassGetText("pull-left").Contains("Total Premium"))
                    {
                        // Both premium pages show "Total Premium". A FLOOD span marks the flood
                        // endorsements version, so that check has to come before the plain premium
                        // page.
                        if (browser.SpanByTextExists("FLOOD"))
                            return FloodEndorsementsPage;
                        else
                            return PremiumPage;
                    }
                    else if (browser.DivByTextExists("This page can't be displayed", "NoRegEx") || browser.ElementByTextExists("HTTP Status 403 - Expected CSRF token not found. Has your session expired?"))
                        return CheckBrowserSettings;
                    else
                    {
                        // A logged-out notice closes the window, so the next scan finds no browser
                        // and, with firstRun now false, returns null.
                        if (browser.DivByTextExists("You are logged out of RPM.", "NoRegEx"))
                            browser.Close();
                        
                        // Only this one exact error URL leads to GlobalErrorPage. Every other
                        // unrecognised page returns null, and no handler runs for this scan.
                        if (browser.GETURL() == "https://portal.beta.thig.com/401")
                            return GlobalErrorPage;
                        else
                            return null;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the coverage limits and deductibles shown on the current quote form into PQ. A
        /// value is written only when CheckGoodValue accepts it, so a blank, zero or sentinel
        /// result leaves whatever PQ already held.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // One try covers every field read, so an exception on any field skips all the fields
            // after it. The wind-mitigation and hurricane rules after the block still run.
            try
            {
                string TempString = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageC", "NoRegEx");
                if (CheckGoodValue(TempString))
                    PQ.CoverageC = CF.GetNumbersOnly(TempString);

                TempString = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx");
                if (CheckGoodValue(TempString))
                    PQ.CoverageA = CF.GetNumbersOnly(TempString);

                TempString = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageB", "NoRegEx");
                if (CheckGoodValue(TempString))
                    PQ.CoverageB = CF.GetNumbersOnly(TempString);

                TempString = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageD", "NoRegEx");
                if (CheckGoodValue(TempString))
                    PQ.CoverageD = CF.GetNumbersOnly(TempString);

                // DP forms show coverages L and M, not E and F. They are written into PQ.CoverageE
                // and PQ.CoverageF, so PQ uses the same slots for every form type. On both
                // branches these values come from select lists, not text boxes.
                if (!ho.FormType.Contains("DP"))
                {
                    TempString = browser.SelectListByNameGetSelection("policyTerm|coverages|coverageE", "NoRegEx");
                    if (CheckGoodValue(TempString))
                        PQ.CoverageE = CF.GetNumbersOnly(TempString);

                    TempString = browser.SelectListByNameGetSelection("policyTerm|coverages|coverageF", "NoRegEx");
                    if (CheckGoodValue(TempString))
                        PQ.CoverageF = CF.GetNumbersOnly(TempString);
                }
                else
                {
                    TempString = browser.SelectListByNameGetSelection("policyTerm|coverages|coverageL", "NoRegEx");
                    if (CheckGoodValue(TempString))
                        PQ.CoverageE = CF.GetNumbersOnly(TempString);

                    TempString = browser.SelectListByNameGetSelection("policyTerm|coverages|coverageM", "NoRegEx");
                    if (CheckGoodValue(TempString))
                        PQ.CoverageF = CF.GetNumbersOnly(TempString);
                }

                TempString = browser.SelectListByNameGetSelection("policyTerm|coverages|allOtherPerilsDeductible", "NoRegEx");
                if (CheckGoodValue(TempString))
                {
                    // The all-other-perils value is cut down to digits before DeductibleFormatter
                    // formats it.
                    PQ.AllOtherPerils = CF.GetNumbersOnly(TempString);
                    PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                }

                TempString = browser.SelectListByNameGetSelection("policyTerm|coverages|hurricaneDeductible", "NoRegEx");
                if (CheckGoodValue(TempString))
                {
                    // The hurricane deductible keeps the selected text as it is before formatting,
                    // unlike all-other-perils.
                    PQ.HurricaneDeductible = TempString;
                    PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                }

                // The radio button can only be reached through the Chrome wrapper's XPath lookup.
                // For any other browser, or when the lookup throws,
                // PQ.OptionalPersonalPropertyReplacementCost is left as it was. This code only
                // ever sets it to true.
                AutomateChrome cr_browser = browser as AutomateChrome;

                if (cr_browser != null)
                {
                    try
                    {
                        var radioButton = cr_browser.FindElementByXPath("//input[@name=\"policyTerm|location|personalPropertyReplacementCost\"][@value=\"Y\"]");
                        TempString = radioButton.GetAttribute("checked");
                        if (radioButton.GetAttribute("checked") == "true")
                            PQ.OptionalPersonalPropertyReplacementCost = true;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // HaveWindMit is set again on every call from ho.HaveWindMitForm, whatever the page
            // showed.
            if (ho.HaveWindMitForm)
                PQ.HaveWindMit = true;
            else
                PQ.HaveWindMit = false;

            // Any one of three conditions sets "Excluded": the lead's hurricane deductible, the
            // excludeWind flag, or the wind-ineligible note in addDesc. Each overrides the
            // deductible read from the page.
            if (ho.HurricaneDeductible == "Excluded" || excludeWind == "Y")
            {
                PQ.HurricaneDeductible = "Excluded";
            }

            // addDesc is checked for null or empty before Contains, so a missing description
            // simply skips this rule.
            if (!string.IsNullOrEmpty(addDesc) && addDesc.Contains("Risk not eligible for Wind Coverage."))
            {
                PQ.HurricaneDeductible = "Excluded";
            }
        }

        /// <summary>
        /// Accepts only text that is non-empty and is not "0", "NoPage" or "Failed". For example,
        /// "500" passes, while "0" and an empty string are rejected.
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrEmpty(test) && test != "0" && test != "NoPage" && test != "Failed")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Fills any PQ field that is still null, empty or "0" with a value from this class.
        /// Coverages A, C, E and F and both deductibles come from the class's own fields, while B
        /// and D come from ho. It always returns true.
        /// </summary>
        private bool UpdatePQ()
        {
            if (string.IsNullOrEmpty(PQ.CoverageA) || PQ.CoverageA == "0")
            {
                // For HO4, coverages A and B are forced to "0" instead of being filled. C, E and F
                // are filled whatever the form type.
                if (!HO4)
                    PQ.CoverageA = CF.GetNumbersOnly(coverageA);
                else
                    PQ.CoverageA = "0";
            }

            if (string.IsNullOrEmpty(PQ.CoverageB) || PQ.CoverageB == "0")
            {
                if (!HO4)
                    PQ.CoverageB = CF.GetNumbersOnly(ho.CoverageB);
                else
                    PQ.CoverageB = "0";
            }

            if (string.IsNullOrEmpty(PQ.CoverageC) || PQ.CoverageC == "0")
                PQ.CoverageC = CF.GetNumbersOnly(coverageC);

            if (string.IsNullOrEmpty(PQ.CoverageD) || PQ.CoverageD == "0")
                PQ.CoverageD = CF.GetNumbersOnly(ho.CoverageD);

            if (string.IsNullOrEmpty(PQ.CoverageE) || PQ.CoverageE == "0")
                PQ.CoverageE = CF.GetNumbersOnly(coverageE);

            if (string.IsNullOrEmpty(PQ.CoverageF) || PQ.CoverageF == "0")
                PQ.CoverageF = CF.GetNumbersOnly(coverageF);

            if (string.IsNullOrEmpty(PQ.AllOtherPerils) || PQ.AllOtherPerils == "0")
                PQ.AllOtherPerils = CF.GetNumbersOnly(allOtherPerils);

            // The hurricane deductible is filled with the raw value, not a digits-only one, and is
            // formatted below.
            if (string.IsNullOrEmpty(PQ.HurricaneDeductible) || PQ.HurricaneDeductible == "0")
                PQ.HurricaneDeductible = hurricaneDeductible;

            // Here only null or empty counts as missing, so a value of "0" is kept. HO4 gets "0%".
            if (string.IsNullOrEmpty(PQ.AdditionalLawOrdinance))
            {
                if (!HO4)
                    PQ.AdditionalLawOrdinance = ordinanceOrLaw;
                else
                    PQ.AdditionalLawOrdinance = "0%";
            }

            // Both deductibles go through DeductibleFormatter on every call, including values
            // GetCurrentCoverages has already formatted.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);

            return true;
        }

        #region "Page Functions"

        //======================== PAGE FUNCTIONS ==========================

        protected override string LoginPage()
        {



            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            // LoginVisited makes sure credentials are typed only once. ScanForPage also routes
            // login pages here only while the flag is false.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }


            //Wait for login to complete
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            string errorText;
            bool warning = false;
            // The loop goes on while any login marker is still on the page (username box, User
            // Name label, Change Password span or Error span) and the user has neither skipped nor
            // cancelled. Each pass waits one tick and then checks the error panels; the loop ends
            // when the login moves to another page.
            while ((browser.TextBoxByIdExists("username") || !string.IsNullOrEmpty(GetIdByLabelFor("User Name")) || browser.SpanByTextExists("Change Password", LogFileName) || browser.SpanByTextExists("Error")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Error panels are read through Selenium elements, which only the Chrome wrapper
                // offers. With any other browser the loop just waits.
                AutomateChrome cr_browser = browser as AutomateChrome;
                if (cr_browser != null)
                {
                    OpenQA.Selenium.IWebElement errorTextEl = null;
                    // Once invalid credentials have been seen, loginPrompt is true and this check
                    // is skipped on every later pass.
                    if (!loginPrompt)
                    {
                        // Something changed with login, may have to test for null login boxes since sites don't match
                        try
                        {
                            bool invalidLogin = false;

                            try
                            {
                                // Two possible error containers are tried. If the first lookup
                                // throws, errorTextEl stays null and the second locator is tried;
                                // invalidLogin follows whether the found element is displayed.
                                errorTextEl = cr_browser.FindElementByXPath("//div[@id=\"portal-error\"]");
                                invalidLogin = errorTextEl.Displayed;
                            }
                            catch
                            {

                            }

                            if (errorTextEl == null)
                            {
                                try
                                {
                                    errorTextEl = cr_browser.FindElementByXPath("//*[@id=\"callbacksPanel\"]/div[1]");
                                    invalidLogin = errorTextEl.Displayed;
                                }
                                catch
                                {

                                }
                            }

                            if (invalidLogin)
                            {
                                loginPrompt = true;
                                // Hands-free runs stop here: a zero quote is recorded, result and
                                // valid are set for the caller, and the window is closed.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                                    CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                    result = "Invalid Logins";
                                    valid = false;
                                    browser.Close();
                                }
                                else
                                {
                                    // The interactive path warns once per call, reloads the stored
                                    // logins, and refills the form only if the username or
                                    // password changed. Otherwise the user has to correct the
                                    // entry in the page.
                                    if (!warning)
                                    {
                                        warning = true; //Don't warn multiple times

                                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                                        // The login info from before the reload is held in clioc
                                        // and compared with CLI after GetQuotingLogins.
                                        CyviRix.EllaNia.CarrierLoginInfo clioc = CLI;
                                        LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper()); //This must be run again to not duplicate the data

                                        GetQuotingLogins();

                                        bool newLogin = false;
                                        if (clioc.Username != CLI.Username || clioc.Password != CLI.Password)
                                            newLogin = true;

                                        if (newLogin)
                                            FillLogin();
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    // Check for error messages appearing below fields
                    var eleCollectionMsg = cr_browser.FindElementsByXPath("//div[@id=\"portal-error-block\"]");

                    // A displayed error block is checked for an expired password first and then
                    // for failed authentication. Its text comes from errorTextEl when one of the
                    // earlier containers was found, and from the block itself otherwise.
                    if (eleCollectionMsg.Count > 0 && eleCollectionMsg[0].Displayed)
                    {
                        errorText = errorTextEl != null ? errorTextEl.Text : eleCollectionMsg[0].Text;
                        // Check for password expired message
                        if (!string.IsNullOrEmpty(errorText) && errorText.ToLower().Contains("password expires in: 0 days:"))
                        {
                            // Kick to gui / abort due to expired password
                            if (handsFree)
                            {
                                // A hands-free run cannot change the password, so it ends with a
                                // zero quote and sets result and valid.
                                infoBox.Update(browser.SafehWnd(), "Password Expired", LogFileName);
                                CreateZeroQuote("Password Expired.  Unable to quote at this time. Login to update password, then update BelmeRo.");
                                result = "Expired Password";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                // Interactively, the loop waits until the Change Password span is
                                // gone, that is, until the user has changed the password.
                                infoBox.Update(browser.SafehWnd(), "Password Expired. Update password to coninue. Don't forget to update the password in BelmeRo after!", LogFileName, true);


                                //Wait for login to complete
                                while (browser.SpanByTextExists("Change Password") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                        else if (!string.IsNullOrEmpty(errorText) && errorText.ToLower().Contains("authentication failed"))
                        {
                            // Kick to gui / abort due to failed authentication
                            if (handsFree)
                            {
                                // A failed authentication is handled like an expired password: a
                                // zero quote, "Authentication Failed" as the result, and the
                                // window closed.
                                infoBox.Update(browser.SafehWnd(), "Authentication Failed", LogFileName);
                                CreateZeroQuote("Authentication Failed during login. Verify Login Credentials.");
                                result = "Authentication Failed";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Authentication Failed. Close site to continue with next Quote.", LogFileName, true);

                                // If reading the title throws, the wait ends quietly and control
                                // goes back to the outer loop.
                                try
                                {
                                    while (browser.Title.ToLower().Contains("login") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                        CF.WaitUsingTicks(1);
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    // No login error, but look for Locked Account   
                    else if (!string.IsNullOrEmpty(browser.Html()) && browser.Html().ToLower().Contains("your account is locked. please contact service desk to unlock your account"))
                    {
                        // Kick to gui / abort due to lock account
                        if (handsFree)
                        {
                            // The page HTML is searched for the locked-account notice only when no
                            // error block is displayed. This case sets the same "Authentication
                            // Failed" result as a failed authentication.
                            infoBox.Update(browser.SafehWnd(), "Account locked", LogFileName);
                            CreateZeroQuote("Account locked.  Unable to quote at this time. Contact TowerHill service desk to unlock account.");
                            result = "Authentication Failed";
                            valid = false;
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Account Locked. Close site to continue with next Quote.", LogFileName, true);

                            try
                            {
                                while (browser.Title.ToLower().Contains("login") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                            catch
                            {

                            }
                        }
                    }

                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            // The empty return value is not used to show success or failure; the outcome is
            // carried by result, valid and the window's state.
            return "";
        }

        protected override void FillLogin()
        {
            // The login field ids are found through their labels, so each id is looked up again
            // before use.
            CF.WaitUsingTicks(1);



            string id;

            // Check for proper login page loaded, may have to test for null login boxes since sites don't match
            DateTime startMark = DateTime.Now;
            id = GetIdByLabelFor("Agency ID");
            // Polling continues until the Agency ID box exists or CF.ElapsedTime reaches 30 from
            // startMark. After that, filling goes ahead even if the box never appeared.
            while (!browser.TextBoxByIdExists(id) && CF.ElapsedTime(startMark) < 30)
            {
                CF.WaitUsingTicks(1);
                id = GetIdByLabelFor("Agency ID");
            }

            LoadingWait(true);



            infoBox.Update(browser.SafehWnd(), "Setting Agency Id", LogFileName);
            // Fields are filled in the order agency ID, user name, password, and then Next is
            // clicked. Any step that returns "NoPage" stops the rest, so no later field is typed
            // into a page that is gone.
            if (browser.TextBoxByIdSetValue(id, CLI.AgencyId, "Highlight") == "NoPage") return;
            id = GetIdByLabelFor("User Name");
            infoBox.Update(browser.SafehWnd(), "Setting User Id", LogFileName);
            if (browser.TextBoxByIdSetValue(id, CLI.Username, "Highlight") == "NoPage") return;
            id = GetIdByLabelFor("Password");
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue(id, CLI.Password, "Highlight", "Password") == "NoPage") return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
            if (browser.ButtonByTextClick("Next", "Highlight", "UseRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1);
        }


        /// <summary>
        /// Handles the newer login form that has the inputGroupID box. It fills the form once, then
        /// waits for it to go while handling its error banner, and returns null when done.
        /// </summary>
        string LoginNewPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin_New();
            }

            bool warning = false;
            //Wait for login to complete
            infoBox.Update(browser.SafehWnd(), "Login Page Complete", LogFileName);

            try
            {
                // The whole wait sits in a try, so an exception from the existence check ends the
                // wait. An exception inside one pass only skips that pass.
                while (browser.TextBoxByIdExists("inputGroupID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    AutomateChrome cr_browser = browser as AutomateChrome;
                    if (cr_browser != null)
                    {
                        try
                        {
                            // When the error container is visible, its message decides the path.
                            // "Authentication Failed" is handled only once through loginPrompt;
                            // any other message aborts a hands-free run with that message as the
                            // zero-quote reason.
                            var errorTextEl = cr_browser.FindElementByXPath("//div[@id=\"errorTextContainer\"]");
                            if (errorTextEl.Displayed)
                            {
                                string errorMessage = browser.DivByIdGetText("errorMessage");

                                if (errorMessage.Contains("Authentication Failed"))
                                {
                                    if (!loginPrompt)
                                    {
                                        loginPrompt = true;
                                        if (handsFree)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                            result = "Bad Login";
                                            valid = false;
                                            browser.Close();
                                        }
                                        else
                                        {
                                            if (!warning)
                                            {
                                                warning = true; //Don't warn multiple times

                                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                                                CyviRix.EllaNia.CarrierLoginInfo clioc = CLI;
                                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper()); //This must be run again to not duplicate the data

                                                GetQuotingLogins();

                                                bool newLogin = false;
                                                // Unlike LoginPage, this comparison also looks at
                                                // AgencyId, because the group ID is typed from it.
                                                if (clioc.Username != CLI.Username || clioc.Password != CLI.Password || clioc.AgencyId != CLI.AgencyId)
                                                    newLogin = true;

                                                if (newLogin)
                                                    FillLogin_New();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Kick to gui / abort due to invalid credentials
                                    if (handsFree)
                                    {
                                        // The null-coalesce guards only the info box update;
                                        // CreateZeroQuote gets errorMessage unchanged.
                                        infoBox.Update(browser.SafehWnd(), errorMessage ?? "", LogFileName);
                                        CreateZeroQuote(errorMessage);
                                        result = "Login Failed";
                                        valid = false;
                                        browser.Close();
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Login Failed. Close site to continue with next Quote.", LogFileName, true);

                                        try
                                        {
                                            while (browser.Title.ToLower().Contains("login") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                                CF.WaitUsingTicks(1);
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
                    }
                }
            }
            catch
            {

            }

            // Clears the info box text before handing back to the scan.
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return null;
        }
        /// <summary>
        /// Fills the newer login form by its fixed element ids, in the order group ID, user name,
        /// password. It returns "" on every path, including when a field reports "NoPage".
        /// </summary>
        string FillLogin_New()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Group Id", LogFileName);
            if (browser.TextBoxByIdSetValue("inputGroupID", CLI.AgencyId, "Highlight", "NoRegEx") == "NoPage") return "";
            infoBox.Update(browser.SafehWnd(), "Setting User Id", LogFileName);
            if (browser.TextBoxByIdSetValue("inputUserName", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return "";
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("inputPassword", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return "";

            infoBox.Update(browser.SafehWnd(), "Clicked Submit", LogFileName);
            // The submit button is clicked with a script, not a button helper, and is found by its
            // authSubmit id.
            string script = "document.getElementById('authSubmit').click();";

            browser.RunScript(script);

            CF.WaitUsingTicks(1);

            return "";
        }


        /// <summary>
        /// Looks through every input on the page. A displayed secure-access-code box (IDToken1)
        /// stops a hands-free run or prompts the user. A displayed groupId box is filled if empty
        /// and submitted.
        /// </summary>
        string GroupIDPage()
        {
            infoBox.Update(browser.SafehWnd(), "Group ID Page", LogFileName);

            // Note: if using a new site - enter 1234 in the box, and it will error out, then resubmit correctly
            // Otherwise it will error a little afterward on it's own, but can't tell if it needs resetting or not if bad key

            AutomateChrome cr_browser = browser as AutomateChrome;

            if (cr_browser != null)
            {
                var eleCollectionInputs = cr_browser.FindElementsByXPath("//input");

                // Looking for keypad or groupId box on page - div style = 'display: block;' means keypadprompt is active
                foreach (OpenQA.Selenium.IWebElement inputItem in eleCollectionInputs)
                {
                    // The try sits inside the loop, so an exception on one input skips only that
                    // input.
                    try
                    {
                        if (inputItem.Displayed)
                        {
                            // Check for box with Secure Access Code
                            switch (inputItem.GetAttribute("name"))
                            {
                                case "IDToken1":
                                    // Hands-free cannot supply the code, so a zero quote with the
                                    // verification message is recorded and the method returns at
                                    // once.
                                    if (handsFree)
                                    {
                                        CreateZeroQuote("Computer not Verified. Log in to Tower Hill manually on HF/QB computer.");
                                        result = "Verification Error";
                                        browser.Close();
                                        return result;
                                    }
                                    else
                                    {
                                        // Pause for code to be supplied
                                        infoBox.Update(browser.SafehWnd(), "Enter Secure Access Code and click Submit Code or close site to continue with next quote", LogFileName, true);
                                    }
                                    // Interactively nothing is typed here; the wait below holds
                                    // until the user submits the code and the groupId box is gone.
                                    break;
                                case "groupId":
                                    string TempString = browser.TextBoxByIdGetValue("groupId");
                                    // A group ID that is already filled is kept as it is, and only
                                    // the login click happens.
                                    if (string.IsNullOrEmpty(TempString))
                                    {
                                        //If Group ID is Empty then fill it in...  
                                        infoBox.Update(browser.SafehWnd(), "Setting Group Id", LogFileName);
                                        if (browser.TextBoxByIdSetValue("groupId", CLI.AgencyId, "Highlight", "NoRegEx") == "NoPage") return "";
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Clicked Login", LogFileName);
                                    if (browser.ButtonByIdClick("login", "Highlight", "NoRegEx") == "NoPage") return "";
                                    break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            //Wait for login to complete
            while (browser.TextBoxByIdExists("groupId") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks the button whose inner HTML contains the portal label, then waits for the label
        /// to leave the page. Buttons are matched by text, not by id.
        /// </summary>
        string IndexPage()
        {
            infoBox.Update(browser.SafehWnd(), "Index Page", LogFileName);
            string txtPLP = "Personal Lines Portal";

            AutomateChrome cr_browser = browser as AutomateChrome;

            if (cr_browser != null)
            {
                OpenQA.Selenium.IWebElement ele = null;

                // Searching for element type which includes the required text, since everything can change ids or names
                foreach (OpenQA.Selenium.IWebElement item in cr_browser.FindElementsByXPath("//button"))
                {
                    if (!string.IsNullOrWhiteSpace(item.GetAttribute("innerHTML")) && item.GetAttribute("innerHTML").Contains(txtPLP))
                    {
                        ele = item;
                        break;
                    }
                }

                if (ele != null)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked " + txtPLP, LogFileName);
                    cr_browser.HighlightElement(ele);
                    cr_browser.ClickElement(ele);
                }

                //Wait for page to change
                var timeMarker = DateTime.Now;
                // The loop waits while a div with the label is still shown. If CF.ElapsedTime goes
                // past 10, the same button is clicked again and timeMarker is reset, so retries
                // keep coming at that pace until the page changes or the user skips or cancels. If
                // no button was found, the loop only waits.
                while (browser.DivByTextExists(txtPLP, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    if (CF.ElapsedTime(timeMarker) > 10)
                    {
                        if (ele != null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked " + txtPLP + " Again", LogFileName);
                            cr_browser.HighlightElement(ele);
                            cr_browser.ClickElement(ele);
                        }

                        //Reset the timer
                        timeMarker = DateTime.Now;
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // The two-tick pause gives the next page time to start loading before the next scan.
            CF.WaitUsingTicks(2);
            return "";
        }

        /// <summary>
        /// Accepts the prompt to end another session. Each call adds a line to pqMessages, so the
        /// quote records that the prompt was overridden.
        /// </summary>
        string DisconnectSessionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Disconnect Session Page", LogFileName);

            pqMessages += "Disconnect Session Message was over ridden and continue was clicked so that we could proceed with the Quote " + Environment.NewLine;



            if (browser.ButtonByIdExists("submit"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue on the Disconnect Session Message.", LogFileName);
                // Continue is clicked only if a submit button exists. If the click reports
                // "NoPage", the method returns before the wait.
                if (browser.ButtonByIdClick("submit", "Highlight") == "NoPage") return "";
            }
            try
            {
                AutomateChrome cr_browser = browser as AutomateChrome;
                if (cr_browser != null)
                {
                    // Selenium's WebDriverWait polls for up to 10 seconds for the submit button to
                    // become invisible. A timeout or any other exception is logged, not rethrown,
                    // and "" is returned either way.
                    OpenQA.Selenium.Support.UI.WebDriverWait driverWait = new OpenQA.Selenium.Support.UI.WebDriverWait(cr_browser._driver, TimeSpan.FromSeconds(10));
                    driverWait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.InvisibilityOfElementLocated(OpenQA.Selenium.By.Id("submit")));
                }
            }
            catch (System.Exception ex)
            {
                Logging.writeLog("Issue while waiting for BUTTON by id of submit to become invisible: " + ex.Message, LogFileName);
            }
            return "";
        }
        #endregion


    }
}
