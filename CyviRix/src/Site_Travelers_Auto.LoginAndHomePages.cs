/*
 * Drives the carrier's sign-in pages and its client-search home page in a Selenium-backed browser,
 * one handler per page the quoting run can land on. FillLogin enters credentials on either of two
 * sign-in layouts and then handles bad-login text, a blocking browser dialog and a
 * line-of-business choice. The verification, identity and password-expiry handlers either act
 * alone or wait for the user, depending on handsFree. HomePage searches for the client, opens a
 * matching lead or starts a new customer, and works through nested frames. State is shared through
 * fields such as result, valid, addDesc and the *Visited flags, which keep each page's main work
 * to its first visit.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.MFA;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
        #region Page Filling Methods

        /// <summary>
        /// Picks the sign-in layout by the current URL, fills it, then runs the checks below
        /// whichever branch ran. Any helper returning "NoPage" means the browser page is gone, so
        /// the method returns at once without setting result.
        /// </summary>
        protected override void FillLogin()
        {
            // The older logon page uses name-based text boxes and a submit button found by its CSS
            // class.
            if (browser.GETURL().Contains("https://logon.travelers.com/travelerslogin.asp"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting User Name ", LogFileName);
                // "Highlight" is passed to every field set here so the element is marked in the
                // browser as it is filled.
                if (browser.TextBoxByNameSetValue("Username", CLI.Username, new string[] { "Highlight" }) == "NoPage") { return; }

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByNameSetValue("Password", CLI.Password, new string[] { "Highlight" }) == "NoPage") { return; }

                infoBox.Update(browser.SafehWnd(), "Clicked Logon", LogFileName);
                if (browser.ButtonByClassClick("clsSubmit", new string[] { "Highlight" }) == "NoPage") { return; }

                // Waits while the submit button is still present, which is taken as the page not
                // having moved on yet; the loop gives up after 15 as measured by CF.ElapsedTime,
                // even if the button is still there.
                DateTime pageStart = DateTime.Now;
                while (browser.ButtonByClassExists("clsSubmit") && (CF.ElapsedTime(pageStart) < 15))
                {
                    CF.WaitUsingTicks(1);
                }
            }
            else if (browser.GETURL().Contains("https://signin.travelers.com/"))
            {
                // The newer sign-in form can render after the URL is reached, so the username box
                // is polled for up to 15 before any field is touched; if it never shows, both
                // field steps are skipped.
                DateTime pageStart = DateTime.Now;
                while (!browser.TextBoxByIdExists("okta-signin-username", new string[] { "NoRegEx" }) && (CF.ElapsedTime(pageStart) < 15))
                {
                    CF.WaitUsingTicks(1);
                }

                if (browser.TextBoxByIdExists("okta-signin-username", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Username", LogFileName);
                    // "NoRegEx" makes the id match literal; the password field also gets the
                    // "Password" option.
                    if (browser.TextBoxByIdSetValue("okta-signin-username", CLI.Username, new string[] { "NoRegEx", "Highlight" }) == "NoPage") { return; }
                }

                if (browser.TextBoxByIdExists("okta-signin-password", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Password", LogFileName);
                    if (browser.TextBoxByIdSetValue("okta-signin-password", CLI.Password, new string[] { "NoRegEx", "Password", "Highlight" }) == "NoPage") { return; }
                }

                // the Sign-in button appears to have two different IDs
                if (browser.ElementByTextExists("SIGN IN", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
                    if (browser.ElementByTextClick("SIGN IN", new string[] { "NoRegEx" }) == "NoPage") { return; }
                    // A short pause lets the sign-in request start before the error scan below
                    // reads the page.
                    CF.WaitUsingTicks(3);
                }
                else if (browser.ElementByIdExists("signin", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
                    if (browser.ElementByIdClick("signin", new string[] { "NoRegEx" }) == "NoPage") { return; }
                    CF.WaitUsingTicks(3);
                }

                // The error scan needs the raw WebDriver, so it only runs when the browser is the
                // Chrome wrapper; other browsers skip straight to the shared checks.
                AutomateChrome oktaChrome = browser as AutomateChrome;
                if (oktaChrome != null)
                {
                    // If the signin element is still on the page after the click, the form was not
                    // accepted, so every paragraph is scanned for one of two known wordings of the
                    // no-account message.
                    if (oktaChrome._driver.FindElements(By.Id("signin")).Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> OktaErrors = oktaChrome._driver.FindElements(By.TagName("p"));
                        for (int i = 0; i < OktaErrors.Count; i++)
                        {
                            if (OktaErrors[i].Text.Contains("Sorry, we couldn't find an account with that User ID and/or Password.") ||
                                OktaErrors[i].Text.Contains("couldn't find an account matching the provided User ID or Password"))
                            {
                                string okta_error_message = "Sorry, we couldn't find an account with that User ID and/or Password.";
                                // Hands-free runs record a zero quote with a fixed message, mark
                                // the run invalid with result "Bad Login", close the browser and
                                // stop.
                                if(handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Could Not Find an Account with that User ID and/or Password.", LogFileName);
                                    CreateZeroQuote(okta_error_message);
                                    result = "Bad Login";
                                    valid = false;
                                    browser.Close();
                                    return;
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Could Not Find an Account with that User ID and/or Password. Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                                    string okta_error_text = OktaErrors[i].Text;
                                    // In attended runs the exact text found on the page is kept
                                    // and the method waits until that text disappears, or the user
                                    // moves to the next site or cancels; the user is expected to
                                    // retype credentials meanwhile.
                                    while (browser.ElementByTextExists(okta_error_text, new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    {
                                        CF.WaitUsingTicks(1);
                                    }
                                    // Only the first matching paragraph is handled; the loop ends
                                    // after the wait.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Handle the invalid login credentials after the login button was clicked above.
            bool invalid_logincreds_check = false;
            // This check applies to both layouts and looks for the invalid-ID message anywhere in
            // the DOM through an XPath text match.
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                if (chrome._driver.FindElements(By.XPath("//*[contains(text(), 'Invalid ID or Password. Please try again.')]")).Count > 0)
                {
                    // In hands-free mode the run is ended as "Invalid Logins" and the browser
                    // closed, but the method carries on to the dialog and radio-button checks that
                    // follow.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to login at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!invalid_logincreds_check)
                        {
                            // invalid_logincreds_check is a local set to false just above, so this
                            // guard only stops a second pass within one call.
                            invalid_logincreds_check = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            QRFrontDoor.CarrierLoginInfo Updated_CLI = CLI;
                            // Asks for refreshed credentials for this carrier and the upper-cased
                            // state, then reloads CLI through GetQuotingLogins.
                            LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool login_change_detected = false;
                            // Compares CLI after the refresh with Updated_CLI, taken before it;
                            // when the username or password differs, FillLogin runs again
                            // recursively with the new values, otherwise the method continues
                            // without retrying.
                            if (Updated_CLI.Username != CLI.Username || Updated_CLI.Password != CLI.Password) { login_change_detected = true; }
                            if (login_change_detected) { FillLogin(); }
                        }
                    }
                }
            }

            // A browser dialog titled "Message from webpage" blocks the page; the user gets a
            // specific prompt when its text mentions "expiring" and a generic one otherwise.
            if (CF.DialogBoxExist("Message from webpage"))
            {
                if (browser.GetDialogText(browser.Title).Contains("expiring"))
                    infoBox.Update(browser.SafehWnd(), "Password Expiring....select whether to change it or not", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Answer Dialog to continue", LogFileName, true);

                DateTime pageStart = DateTime.Now;
                // Waits up to 60 for the user to answer the dialog.
                while (browser.DialogBoxExist("Message from webpage") && (CF.ElapsedTime(pageStart) < 60))
                {
                    CF.WaitUsingTicks(1);
                }

                // The dialog is closed only when the wait ended before the limit; once 60 has
                // passed the method moves on with the dialog left as it is.
                if (CF.ElapsedTime(pageStart) < 60)
                    browser.CloseDialogNoTitle();
            }

            // Some logins land on a line-of-business chooser; selecting the personal radio through
            // JavaScript and clicking Logon again moves past it.
            if (browser.RadioButtonByIdExists("txtLOBPersonal"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Personal Insurance", LogFileName);
                if (browser.RadioButtonByIdClick("txtLOBPersonal", new string[] { "UseJavaScript" }) == "NoPage") { return; }

                infoBox.Update(browser.SafehWnd(), "Clicked Logon", LogFileName);
                if (browser.ButtonByValueClick("Logon") == "NoPage") { return; }
            }
        }

        /// <summary>
        /// Handles the carrier's login error page once per run, guarded by LoginErrorVisited; later
        /// visits only update the status text. It always returns an empty string.
        /// </summary>
        private string LoginError()
        {
            infoBox.Update(browser.SafehWnd(), "Login Error Page", LogFileName);
            if (!LoginErrorVisited)
            {
                LoginErrorVisited = true;
                // Hands-free: zero quote, result "Bad Login", invalid run, browser closed.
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
                    infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    // Attended: waits while the forgot-password link is still shown, which is read
                    // as the user still being on the error page, unless the run moves to the next
                    // site or is cancelled.
                    while (browser.LinkByIdExists("aProblemsLoggingInForgotPw") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }



            return "";
        }

        /// <summary>
        /// Handles the verification-code page. On the first visit, guarded by
        /// VerificationRequiredPageVisited, a hands-free run fetches the code itself and an
        /// attended run waits for the user. Returns "Closed Unexpectedly" when the page vanishes
        /// mid-step, result on an MFA failure, and an empty string otherwise.
        /// </summary>
        private string VerificationRequiredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Verification Required Page", LogFileName);
            if (!VerificationRequiredPageVisited)
            {
                VerificationRequiredPageVisited = true;
                if (handsFree)
                {
                    // Automatic code retrieval needs the quoting agency user to have a phone
                    // number or email on file; without one the run is ended with result "MFA
                    // Requires Phone/Email" before any code is requested.
                    if (!CyviRix.EllaNia.AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    // The send-code control is handled as either a link or a button with slightly
                    // different text; whichever is found first is clicked, and if neither is
                    // present nothing is clicked.
                    if (browser.LinkByTextExists("Send code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);
                        if (browser.LinkByTextClick("Send code") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else if (browser.ButtonByValueExists("Send Code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);
                        if (browser.ButtonByValueClick("Send Code") == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    // Waits up to 60 for the send-code link to go away, taken as the code having
                    // been requested.
                    DateTime pageStart = DateTime.Now;
                    while ((CF.ElapsedTime(pageStart) < 60)
                        && browser.LinkByTextExists("Send code"))
                    {
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // Blocks until the pass-through service returns a code for this carrier and
                    // client; a null, empty or whitespace result ends the run as "MFA Error" and
                    // returns that result.
                    string code = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (String.IsNullOrWhiteSpace(code))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "MFA Error";
                        valid = false;
                        browser.Close();
                        return result;
                    }

                    infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
                    // The code goes into the text box named answer and Verify is clicked; the
                    // result of the verification is not checked here.
                    if (browser.TextBoxByNameSetValue("answer", code, new string[] { "Highlight" }) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName);
                    if (browser.ButtonByValueClick("Verify") == "NoPage") { return "Closed Unexpectedly"; }
                }
                else
                {
                    if (browser.LinkByTextExists("Send code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);
                        if (browser.LinkByTextClick("Send code") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else if (browser.ButtonByValueExists("Send Code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);
                        if (browser.ButtonByValueClick("Send Code") == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    DateTime pageStart = DateTime.Now;
                    // Attended runs click send-code the same way, then prompt the user to enter
                    // the code and press Verify.
                    infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email and click Verify", LogFileName, true);
                    while ((CF.ElapsedTime(pageStart) < 60)
                        && browser.LinkByTextExists("Send code"))
                    {
                        CF.WaitUsingTicks(1);
                    }
                    // The second prompt only appears if the answer box is still there after the
                    // send-code wait and the user has not skipped or cancelled.
                    if (browser.TextBoxByNameExists("answer") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter Authorization code and click Verify to continue", LogFileName, true);
                    }

                    while (browser.TextBoxByNameExists("answer") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            // Runs on every visit, including repeats: the method does not return while the answer
            // box remains, unless the run is cancelled or moved on.
            while (browser.TextBoxByNameExists("answer") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles the identity-verification page that leads to a password change. The send-code
        /// and verify steps run only when a "SEND CODE" element is present; after them, hands-free
        /// runs always end as "Expired Login" and attended runs wait for the user.
        /// </summary>
        private string VerifyIdentityPage()
        {
            infoBox.Update(browser.SafehWnd(), "Verify Identity Page", LogFileName);
            if (browser.ElementByTextExists("SEND CODE"))
            {
                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Click Send Code Button", LogFileName, true);
                    // Attended: waits, with no time limit and no cancel check, until the user has
                    // clicked SEND CODE.
                    while (browser.ElementByTextExists("SEND CODE")) { CF.WaitUsingTicks(1); }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Send Code Button", LogFileName);
                    // Hands-free clicks SEND CODE itself and pauses so the page can show the code
                    // field.
                    if (browser.ElementByTextClick("SEND CODE") == "NoPage") { return "Closed Unexpectedly"; }
                    CF.WaitUsingTicks(3);
                }


                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Fill in Verification Code and Click Verify to Continue", LogFileName, true);
                    // Attended: waits, with no time limit, until the Verify element is gone.
                    while (browser.ElementByTextExists("Verify")) { CF.WaitUsingTicks(1); }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
                    // The hands-free path sets answer to an empty string before clicking Verify.
                    if (browser.TextBoxByNameSetValue("answer", "") == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName);
                    if (browser.ElementByTextClick("Verify") == "NoPage") { return "Closed Unexpectedly"; }
                    CF.WaitUsingTicks(3);
                }

            }
            // Hands-free runs cannot change a password, so the run ends with a zero quote carrying
            // an expiry message plus aqMessages, result "Expired Login" and a closed browser.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Password Expired Page", LogFileName);
                aqMessages = "Remember to update your login credentials in BelmeRo Site Manager.";
                CreateZeroQuote("Your password is about to expire. You need to verify your identity to change your password before you can quote.", "", aqMessages);
                result = "Expired Login";
                valid = false;
                browser.Close();

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Your password is about to expire. Please verify your identity to change your password. Please continue manually.", LogFileName, true);
                // Attended: waits while the security-question text is on screen, or until the user
                // skips or cancels.
                while (browser.ElementByTextExists("You must answer the following security question before resetting your password.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles the password-expiry warning page. Hands-free clicks the remind-later link and
        /// appends a warning to addDesc so it travels with the quote; attended runs leave the
        /// choice to the user.
        /// </summary>
        private string PasswordAboutToExpire()
        {
            infoBox.Update(browser.SafehWnd(), "Password About To Expire Page", LogFileName);
            if (handsFree)
            {

                infoBox.Update(browser.SafehWnd(), "Clicked Remind Me later", LogFileName);
                // If the page is gone the method returns before addDesc is changed.
                if (browser.LinkByTextClick("Remind me later.") == "NoPage") { return ""; }
                addDesc += " PASSWORD IS ABOUT TO EXPIRE.  You will need to change your Password soon or you won't be able to quote.";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password About to Expire.  Change Password or Click Remind Me later.", LogFileName, true);
            }
            // Both modes wait while the currentPassword box exists, which covers a user who
            // chooses to change the password, and stop early on cancel or next site.
            while (browser.TextBoxByNameExists("currentPassword") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) { CF.WaitUsingTicks(1); }
            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);
            return "";
        }

        /// <summary>
        /// Runs the client search and lead selection on the first visit only, guarded by
        /// HomePageVisited. It returns null when it reaches the end and an empty string on early
        /// exits.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!HomePageVisited)
            {
                HomePageVisited = true;
                try
                {
                    // The Personal Insurance navigation uses Chrome-only element lookups, so other
                    // browsers go straight to waiting for the search form.
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        // A header login button here means the session is not signed in, so
                        // FillLogin runs before navigating.
                        if (browser.ButtonByIdExists("hdr-login-btn"))
                        {
                            FillLogin();
                        }
                        // Click the Personal Insurance link
                        ReadOnlyCollection<IWebElement> piLinks = chrome.FindElementsByXPath("//a[contains(text(),\"Personal Insurance\")]");

                        // With one Personal Insurance link it is clicked by text; with several,
                        // the first whose class contains nav__link is clicked. If none has that
                        // class, First throws and the empty catch below swallows it, so the method
                        // still moves on to the search form.
                        if (piLinks.Count==1)
                        {
                            if (browser.LinkByTextClick("Personal Insurance", new string[] { "UseRegEx", "Highlight" }) == "NoPage") { return ""; }                        
                        }
                        else if(piLinks.Count > 1)
                        {
                            var linkWithClass = piLinks.First(x => !String.IsNullOrWhiteSpace(x.GetAttribute("class")) && x.GetAttribute("class").Contains("nav__link"));

                            linkWithClass.Click();
                        }
                    }
                }
                catch { }

                CF.WaitUsingTicks(1);
                DateTime TextboxStart = DateTime.Now;
                // Polls up to 20 for the lastName box, stopping early if the URL no longer
                // contains travelers.
                while (!browser.TextBoxByNameExists("lastName") && browser.GETURL().Contains("travelers") && CF.ElapsedTime(TextboxStart) < 20)
                {
                    CF.WaitUsingTicks(1);
                }

                CF.WaitUsingTicks(3);
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                // Each search field is set with "DispatchChange" and then gets a separate input
                // event so the page's scripts see the new value as if it had been typed.
                if (browser.TextBoxByNameSetValue("lastName", client.NameLast, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") { return ""; }
                browser.ElementByNameDispatchInput("lastName");


                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByNameSetValue("firstName", client.NameFirst, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") { return ""; }
                browser.ElementByNameDispatchInput("firstName");


                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The state list is matched by visible selection against the state field.
                if (browser.SelectListByNameSetBySelection("stateCode", state, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") { return ""; }
                browser.ElementByNameDispatchInput("stateCode");


                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByNameSetValue("zip", client.Zip, new string[] { "Focus", "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") { return ""; }



                // The zip field gets keydown, keypress, input and blur in the order real typing
                // and leaving the field would fire them.
                browser.ElementByNameDispatchKeydown("zip");
                browser.ElementByNameDispatchKeypress("zip");
                browser.ElementByNameDispatchInput("zip");
                browser.ElementByNameDispatchBlur("zip");

                // the state is sometimes changed after it has been set
                if (!(browser.SelectListByNameGetSelection("state") == state))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State Again", LogFileName);
                    if (browser.SelectListByNameSetBySelection("state", state, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") { return ""; }
                    browser.ElementByNameDispatchInput("state");
                }


                // Waits up to 60 for the page to finish loading before searching.
                browser.WaitForComplete(60);
                CF.WaitUsingTicks(3);


                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);

                // The search button id differs between page versions; whichever id is present is
                // clicked, and if neither is, no search is sent.
                if (browser.ButtonByIdExists("search-button", new string[] { "NoRegEx" }))
                {
                    if (browser.ButtonByIdClick("search-button", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return ""; }
                }
                else if (browser.ButtonByIdExists("search-button-name", new string[] { "NoRegEx" }))
                {
                    if (browser.ButtonByIdClick("search-button-name", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return ""; }
                }


                CF.WaitUsingTicks(4);


                // If the first result row is not yet visible, the page gets up to 60 more to
                // finish loading.
                if (!browser.TableRowByIdExists("oGrid1R1"))
                {
                    browser.WaitForComplete(60);
                }



                try
                {
                    // Results appear inside a frame named ifr; if it is missing a longer pause
                    // gives it one more chance, and if it is still absent the whole result step is
                    // skipped.
                    if (!browser.CheckFrameExistsByName("ifr"))
                        CF.WaitUsingTicks(10);

                    if (browser.CheckFrameExistsByName("ifr"))
                    {
                        // Attaches to ifr and then to Main, which is nested within it, so the grid
                        // lookups run in the inner frame.
                        browser.FrameAttachByName("ifr");
                        browser.FrameAttachByName("Main");
                        bool flag = false;
                        string disabled_value = "";
                        try
                        {
                            int wait_loop_counter = 0;
                            int wait_loop_maxtries = 5;
                            // Polls at most five times for the first result row before scanning
                            // whatever grid is present.
                            while (!browser.TableRowByIdExists("oGrid1R1") && wait_loop_counter < wait_loop_maxtries)
                            {
                                CF.WaitUsingTicks(1);
                                wait_loop_counter += 1;
                            }

                            AutomateChrome chrome = browser as AutomateChrome;
                            if (chrome != null)
                            {
                                if (chrome._driver.FindElements(By.Id("oGrid1")).Count > 0)
                                {
                                    IWebElement oGrid1 = chrome._driver.FindElement(By.Id("oGrid1"));
                                    infoBox.Update(browser.SafehWnd(), "Checking Search Results..", LogFileName);
                                    ReadOnlyCollection<IWebElement> sResults = oGrid1.FindElements(By.TagName("tr"));
                                    if (sResults.Count > 0)
                                    {
                                        for (int a = 0; a < sResults.Count; a++)
                                        {
                                            ReadOnlyCollection<IWebElement> rData = sResults[a].FindElements(By.TagName("td"));
                                            if (rData.Count > 0)
                                            {
                                                // Only rows whose second cell holds an input with a
                                                // non-empty value are considered. A row with fewer
                                                // than four cells or without an input in those cells
                                                // throws, which the catch below turns into the Add
                                                // Customer path.
                                                if (!String.IsNullOrEmpty(rData[1].FindElement(By.TagName("input")).GetAttribute("value").ToString()))
                                                {
                                                    string sState = rData[3].FindElement(By.TagName("input")).GetAttribute("value").ToString().ToUpper();
                                                    // The fourth cell's value, upper-cased, must contain
                                                    // both the client's first and last names; for Jane
                                                    // Doe a value of "DOE, JANE" matches, while "DOE,
                                                    // JOHN" does not.
                                                    if (sState.Contains(client.NameFirst.ToUpper()))
                                                    {
                                                        if (sState.Contains(client.NameLast.ToUpper()))
                                                        {
                                                            infoBox.Update(browser.SafehWnd(), "Lead Found!! Clicked Select Client Button", LogFileName);
                                                            chrome.HighlightElement(sResults[a]);
                                                            // On a match the row's first cell is clicked to
                                                            // select it, then the process-sub button, and the
                                                            // browser reattaches to the policy window and its
                                                            // Main frame.
                                                            rData[0].Click();
                                                            browser.ButtonByIdClick("btnProcessSub", new string[] { "Highlight" });
                                                            CF.WaitUsingTicks(2.5);
                                                            browser.AttachToPageByURL("plagt.travelers.com", 10, true);
                                                            browser.FrameAttachByName("Main");
                                                            // If Main has no Initiate New Policy link, the Nav
                                                            // frame's Policy/Quote Selection link is clicked to
                                                            // bring it up, and the browser reattaches to Main to
                                                            // look again.
                                                            if (!browser.LinkByTextExists("Initiate New Policy"))
                                                            {
                                                                browser.AttachToPageByURL("plagt.travelers.com", 10, true);
                                                                browser.FrameAttachByName("Nav");
                                                                if (browser.LinkByTextExists("Policy/Quote Selection", new string[] { "NoRegEx" }))
                                                                {
                                                                    infoBox.Update(browser.SafehWnd(), "Clicked Policy/Quote Selection", LogFileName);
                                                                    if (browser.LinkByTextClick("Policy/Quote Selection", new string[] { "NoRegEx" }) == "NoPage") { return ""; }
                                                                    CF.WaitUsingTicks(2);
                                                                }
                                                            }
                                                            browser.AttachToPageByURL("plagt.travelers.com", 10, true);
                                                            browser.FrameAttachByName("Main");
                                                            if (browser.LinkByTextExists("Initiate New Policy"))
                                                            {
                                                                // Hands-free clicks Initiate New Policy; attended
                                                                // runs prompt the user and wait up to 25 for the
                                                                // link to disappear. Either way flag is set and the
                                                                // row scan stops.
                                                                if (handsFree)
                                                                {
                                                                    infoBox.Update(browser.SafehWnd(), "Clicked Initiate New Policy", LogFileName);
                                                                    browser.LinkByTextClick("Initiate New Policy", new string[] { "Highlight" });
                                                                    CF.WaitUsingTicks(1);
                                                                    flag = true;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    infoBox.Update(browser.SafehWnd(), "Click Initiate New Policy", LogFileName, true);
                                                                    DateTime WebPageStart = DateTime.Now;
                                                                    while (browser.LinkByTextExists("Initiate New Policy") && (CF.ElapsedTime(WebPageStart) < 25))
                                                                    {
                                                                        CF.WaitUsingTicks(1);
                                                                    }
                                                                    flag = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                }

                                            }
                                        }
                                    }
                                }

                            }

                            // With no lead opened, the process input's disabled attribute decides
                            // the next step. Selenium returns "true" for a disabled input and null
                            // for an enabled one, and null is stored as "False".
                            if (!flag)
                            {
                                if (chrome != null)
                                {
                                    var icon = chrome.FindElementByXPath("//input[@id=\"process\"]");
                                    disabled_value = icon.GetAttribute("disabled") ?? "False";
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any failure during the scan or the attribute read is logged and
                            // disabled_value is set to "True", which leads to Add Customer below.
                            Logging.writeLog("Error - " + e.Message, LogFileName);
                            disabled_value = "True";
                        }
                        // Add Customer is used unless the process input reports "False". A null
                        // attribute means the input is enabled and is stored as "False" above.
                        if (!flag && disabled_value != "False")
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Customer", LogFileName);
                            browser.ButtonByIdClick("btnAddCust");
                        }
                        else if (!flag) //disabled_value == "False"
                        {
                            // With the process input enabled, a hands-free run clicks it when the
                            // process button is present and otherwise ends the run as "Error" with
                            // a zero quote; an attended run is prompted to choose an existing
                            // customer or Add Customer.
                            if (handsFree)
                            {
                                if (!browser.ButtonByIdExists("process"))
                                {
                                    Logging.writeLog("Error - The Initiate Quote Button is not visible. No Quote can be completed at this time.", LogFileName);
                                    if (handsFree)
                                    {
                                        CreateZeroQuote("Error Clicking Add Customer or Initiate quote.");
                                        result = "Error";
                                        valid = false;
                                        browser.Close();
                                        return "";
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "The Initiate Quote Button is not visible. Please Close this site and continue to the next Quote.", LogFileName, true);
                                        CreateZeroQuote("Error Initiate quote button is not visible at this time.");
                                        while (browser.GETURL().Contains("travelers.com") && !QRGlobals.CancelQuoting)
                                        {
                                            CF.WaitUsingTicks(1);
                                        }
                                    }
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Initiate quote", LogFileName);
                                    browser.ButtonByIdClick("process");
                                }
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Lead Found - Select Existing Customer and Click Initiate quote or Click Add Customer", LogFileName, true);
                            }
                        }
                        // While the search button is still shown and the browser reports that it
                        // no longer exists, the method keeps reattaching to the main portal page
                        // until that works or quoting is cancelled.
                        while (browser.ButtonByIdExists("btnSearch") && !browser.Exists && !QRGlobals.CancelQuoting)
                        {
                            browser.AttachToPageByURL("plagt.travelers.com/ASRVPortalMain", AttachToPageTimeoutLength, true);
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures in the frame and result handling are logged; hands-free runs also
                    // end with a zero quote carrying aqMessages and result "Error", while attended
                    // runs simply continue.
                    Logging.writeLog("Error - " + e.Message, LogFileName);
                    if (handsFree)
                    {
                        CreateZeroQuote("Error Clicking Add Customer or Initiate quote.", "", aqMessages);
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                }
            }

            return null;
        }

        #endregion Page Filling Methods

    }
}
