/*
 * Automates the login, logout, error and first quoting pages of a carrier agent site through the
 * shared browser wrapper, with one method for each page. Every page method except FillLogin
 * returns a string status: "" means the page was handled, and "Closed Unexpectedly" means a
 * browser action reported "NoPage". Visited flags such as LoginVisited and HomePageVisited let the
 * one-time fill steps run only on the first call for a page, while repeat calls just update
 * infoBox and wait. In handsFree mode a failure is recorded through CreateZeroQuote, valid is
 * cleared and the browser is closed. Otherwise infoBox prompts the user, and the method polls
 * until the page's marker element goes away or QRGlobals.CancelQuoting (and, in some loops,
 * NextSite) is set.
 */
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Submits credentials on the first visit only, then stays in a loop while the login form
        /// or the retry link is present. Each pass checks for an expired password and for
        /// failed-login states. The loop ends when the browser leaves the login form or the user
        /// cancels or skips, and the method returns "" in every case.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            // The LoginVisited guard stops a repeat call from submitting the same credentials
            // again. After the first visit, credentials are resubmitted only from the
            // credential-refresh branch below, when they have actually changed.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            // StopCheckingForLoginFailed limits the interactive credential refresh to one pass per
            // call. Without it, a login that keeps failing would reopen the credential check every
            // two ticks.
            bool StopCheckingForLoginFailed = false;

            CF.WaitUsingTicks(4);
            // Attaches again after the submit, so that the checks in the loop query the page the
            // login lands on rather than the one that was filled.
            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);

            // The condition is true both while the password box is visible and while the retry
            // link exists. Either one keeps the method on the login flow, until QRGlobals.NextSite
            // or CancelQuoting breaks it.
            while ((browser.TextBoxByIdIsVisible("password1") || browser.LinkByTextExists("Attempt Log In Again")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(2);

                // The expired-password message is checked before the failed-login test on every
                // pass. In handsFree mode it ends the login with result "Bad Login"; in
                // interactive mode it blocks until the message is gone.
                if (browser.DivByTextExists("Your main FAO login password has expired. Please enter a new password.") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Password Update Required", LogFileName);
                        CreateZeroQuote("Password Update Required. Update on carrier site, then update in BelmeRo");
                        result = "Bad Login";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {

                        infoBox.Update(browser.SafehWnd(), "Password Update Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);
                        // This inner wait lasts as long as the expired-password message is shown,
                        // so it ends once the user completes the change on the site, or cancels or
                        // skips.
                        while (browser.DivByTextExists("Your main FAO login password has expired. Please enter a new password.") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }


                // The presence of user1 or the retry link means the browser is still on the login
                // form. theUserName is read only in that case.
                if (browser.TextBoxByIdExists("user1") || browser.LinkByTextExists("Attempt Log In Again"))
                {
                    string theUserName = browser.TextBoxByIdGetValue("user1");
                    // The login counts as failed when the reauthentication paragraph is absent and
                    // any of these holds: the username box is blank, the retry link is present,
                    // the "Login failed." paragraph is present, or the "Login failed." div is
                    // visible. For example, with a filled username, no link and no failure text,
                    // the test is false, and the loop just keeps waiting for the page to move on.
                    if (!browser.ParaByTextExists("Your login needs to be reauthenticated.", "UseRegEx") && (!(!string.IsNullOrWhiteSpace(theUserName) && !browser.LinkByTextExists("Attempt Log In Again") && !browser.ParaByTextExists("Login failed.", "UseRegEx")) || browser.DivByTextIsVisible("Login failed.", "UseRegEx")))
                    {

                        // In handsFree mode a failed login is final: the zero quote records the
                        // reason, result becomes "Invalid Logins", and the browser is closed.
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
                            if (!StopCheckingForLoginFailed)
                            {
                                StopCheckingForLoginFailed = true;
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                                // Keeps a snapshot of CLI from before the credential check, so the
                                // code can tell whether LoginCheck and GetQuotingLogins replaced
                                // its Username or Password.
                                QRFrontDoor.CarrierLoginInfo LastLogin = CLI;
                                LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper());
                                GetQuotingLogins();

                                bool LoginsUpdated = false;
                                // A change to either field counts as an update. FillLogin runs
                                // again only then, so unchanged credentials are never resubmitted
                                // to a form that already rejected them.
                                if (LastLogin.Username != CLI.Username || LastLogin.Password != CLI.Password)
                                    LoginsUpdated = true;

                                if (LoginsUpdated)
                                    FillLogin();
                            }
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills user1 and then password1, and clicks image1. Each step stops the method as soon as
        /// the browser call returns "NoPage", so the button is clicked only after both fields were
        /// set. The password call passes an extra "Password" option that the username call does
        /// not.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("user1", CLI.Username, "Highlight") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
            if (browser.TextBoxByIdSetValue("password1", CLI.Password, "Highlight", "Password") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("image1", "Highlight") == "NoPage")
                return;
        }
        /// <summary>
        /// On its first visit this method clicks the "Log In Again" link, but only if that link
        /// exists. Later calls only update infoBox, so a page that does not navigate away is not
        /// clicked again.
        /// </summary>
        private string GoodByePage()
        {
            infoBox.Update(browser.SafehWnd(), "Goodbye Page", LogFileName);
            if (!GoodbyePageVisited)
            {
                GoodbyePageVisited = true;

                if (browser.LinkByTextExists("Log In Again"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Log In Again", LogFileName);
                    browser.LinkByTextClick("Log In Again", "Highlight");
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// On the first visit in handsFree mode, a visible Cancel button ends the quote: a zero
        /// quote is created, the browser is closed, and the method returns null instead of "". In
        /// interactive mode the user is told to create the ID, and the method waits for the Cancel
        /// link to disappear.
        /// </summary>
        private string GetUniqueIDPage()
        {
            infoBox.Update(browser.SafehWnd(), "Get Unique ID Page", LogFileName);
            if (!GetUniqueIDPageVisited)
            {
                GetUniqueIDPageVisited = true;

                if (handsFree)
                {
                    if (browser.ButtonByTextExists("Cancel"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Can not login until Agent creates unique id.", LogFileName);
                        CreateZeroQuote("Can not login until Agent creates a unique id.");
                        browser.Close();
                        return null;

                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "You must create a unique ID in order to login or close the site to proceed to the next Quote.", LogFileName, true);


                    // The wait runs only when browser is an AutomateChrome, and it polls through
                    // its _driver by link text. For any other browser type the method goes on
                    // without waiting.
                    if (browser is AutomateChrome ac)
                        while (ac._driver.FindElements(OpenQA.Selenium.By.LinkText("Cancel")).Count > 0 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);

                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Runs the same handsFree or interactive handling on every call, since this method has no
        /// visited flag. Either way it then waits while the change-password-content div exists, and
        /// only CancelQuoting ends that wait early.
        /// </summary>
        private string ExpiredLoginsPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Password Update Required", LogFileName);
                CreateZeroQuote("Password Update Required. Update on carrier site, then update in BelmeRo");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {

                infoBox.Update(browser.SafehWnd(), "Your main FAO login password has expired. Update your logins and continue quote or close Progressive to continue with next quote.", LogFileName, true);
            }
            while (browser.DivByIdExists("change-password-content") && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);


            return "";
        }
        /// <summary>
        /// In handsFree mode this method reads the page's error table, records the first message as
        /// the zero-quote reason, saves and closes, and returns without waiting. In interactive
        /// mode it prompts the user and waits while the errors panel is present.
        /// </summary>
        private string ErrorPage()
        {
            try
            {
                if (handsFree)
                {
                    // Get Error Messages
                    string qrResult = "";

                    try {
                    // Any failure here, such as Selenium's FindElement throwing when the table is
                    // absent, is swallowed by the empty catch. qrResult then stays blank, and the
                    // fallback text below is used.
                    if (browser is AutomateChrome ac)
                    {
                        var errorTable = ac._driver.FindElement(OpenQA.Selenium.By.XPath("//table[@id=\"ctl00_ContentPlaceHolder1__errorTable\"]"));
                        foreach (var span in errorTable.FindElements(OpenQA.Selenium.By.XPath(".//span")))
                        {
                            // qrResult takes the first span whose text is not blank, while every
                            // span's text is added to aqMessages. For example, spans "", "Zip
                            // invalid" and "DOB missing" give qrResult "Zip invalid" and add three
                            // lines to aqMessages.
                            if (string.IsNullOrWhiteSpace(qrResult))
                                qrResult = span.Text;
                            aqMessages += span.Text + Environment.NewLine;
                        }

                    }
                    }
                    catch
                    {
                    }

                    if (string.IsNullOrWhiteSpace(qrResult))
                        qrResult = "Errors setting fields";

                    CreateZeroQuote(qrResult);
                    valid = false;

                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    // SaveLink is clicked before the browser closes. In handsFree mode this branch
                    // returns right away, so the wait loop below applies only to the interactive
                    // path.
                    browser.LinkByTextClick("SaveLink");
                    browser.Close();
                    return "";


                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Resolve the Errors below to continue with quote.", LogFileName, true);
                }
            }
            catch { }
            // The wait loop is reached in interactive mode, or when the outer catch swallows an
            // exception from the handsFree branch. It ends when the errors panel is gone or
            // quoting is cancelled.
            while (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors") && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);


            return "";
        }
        /// <summary>
        /// Same pattern as ErrorPage, but it uses a fixed zero-quote message and waits on the
        /// sbrErrorPage div. In handsFree mode it saves, closes and returns before that wait.
        /// </summary>
        private string TechnicalErrorPage()
        {

            try
            {
                if (handsFree)
                {
                    CreateZeroQuote("Site has run into a technical error. If the error occurs again, please contact Progressive Agent TechnicalSupport at 1-800-695-4050");

                    valid = false;

                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    browser.LinkByTextClick("SaveLink");
                    browser.Close();
                    return "";


                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Resolve the Errors to continue with quote.", LogFileName, true);
                }
            }
            catch { }
            while (browser.DivByIdExists("sbrErrorPage") && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);


            return "";
        }
        /// <summary>
        /// Both modes create the same zero quote for a locked account. Only handsFree sets result
        /// to "Error", clears valid and closes; the interactive path leaves the browser open and
        /// waits.
        /// </summary>
        private string AccountLockedPage()
        {
            infoBox.Update(browser.SafehWnd(), "Account Locked Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked", LogFileName);
                CreateZeroQuote("Your account has been locked because there have been consecutive login attempts with an invalid password.");
                result = "Error";
                browser.Close();
                valid = false;
                return "";


            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName, true);
                CreateZeroQuote("Your account has been locked because there have been consecutive login attempts with an invalid password.");

                infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);
            }
            // DivByIdExists is tested first, so DivByIdGetText is called only while mainCONTAINER
            // is present. The wait ends when the locked text is gone, or on NextSite or
            // CancelQuoting.
            while (browser.DivByIdExists("mainCONTAINER") && browser.DivByIdGetText("mainCONTAINER").Contains("Your account has been locked because there have been") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";

        }
        /// <summary>
        /// On the first visit this method dismisses the security alert and the popup, selects the
        /// quote state, checks that the logins offer that state, and picks the product. On every
        /// call it clicks the start button and moves to the quoting page.
        /// </summary>
        private string HomePage()
        {

            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!HomePageVisited)
            {
                HomePageVisited = true;

                if (browser.ElementByTextExists("Security alert: User ID update needed"))
                {
                    // The alert is noted in addDesc with a leading space, so it appends to any
                    // text already there. Failure to find or click the element is ignored by the
                    // empty catch.
                    addDesc += " Security alert: User ID update needed";
                    if (browser is AutomateChrome ac)
                    {
                        try {
                        var cI = ac.FindElementByXPath("//*[@class=\"wm-ignore-css-reset\"]");
                        ac.ClickElement(cI);
                        }
                        catch
                        {
                        }
                    }
                }

                if (browser.ButtonByClassExists("wm-visual-design-button"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Close", LogFileName);
                    if (browser.ButtonByClassClick("wm-visual-design-button") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The state is set by value using state itself. The check below then looks for
                // CF.GetStateFromAbrev(state) among the option texts.
                if (browser.SelectListByIdSetByValue("QuoteStateList", state, "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                List<string> options;

                options = browser.SelectListByIdGetAllSelectionsReturnList("QuoteStateList");
                // If that entry is missing from the list, these logins cannot quote the state, and
                // the method returns "" before the start button is ever clicked.
                if (!options.Contains(CF.GetStateFromAbrev(state)))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + state, LogFileName);
                        CreateZeroQuote(state + " not available for the logins used.");
                        result = "Error";
                        browser.LinkByTextClick("Log Out");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        valid = false;
                        return "";


                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + state + ". Close Progressive to continue with next quote", LogFileName, true);
                        CreateZeroQuote(state + " not available for the logins used.");

                    }

                    // The interactive path waits until the state list is gone or the URL is empty,
                    // that is, until the user closes the site or moves on.
                    while (browser.SelectListByIdExists("QuoteStateList") && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                    return "";
                }

                // When the selectProducts div is visible and its button exists, the product is
                // picked from a link. Otherwise it is picked in the Prds select list using
                // product.
                if (browser.DivByClassIsVisible("selectProducts") && browser.ButtonByIdExists("selectProductButton"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Select Product", LogFileName);
                    if (browser.ButtonByIdClick("selectProductButton", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    try
                    {
                        if (browser is AutomateChrome ac)
                        {
                            // Looks for anchors whose data-pp-id is "AU" and clicks only the first
                            // match. If there is none, the method waits for the user with the same
                            // condition used for an unsupported state.
                            var cl = ac._driver.FindElements(OpenQA.Selenium.By.XPath("//a[@data-pp-id=\"AU\"]"));
                            if (cl.Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Auto Product", LogFileName);
                                cl[0].Click();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Auto Product Link not found. Click manually or close site to continue with next quote.", LogFileName, true);
                                while (browser.SelectListByIdExists("QuoteStateList") && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }

                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Prds", product, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Clicked Start Button", LogFileName);
            // This click sits outside the visited guard, so it runs on every call to HomePage.
            if (browser.ButtonByIdClick("quoteActionSelectButton", "Highlight") == "NoPage")
                return "Closed Unexpectedly";
            else
            {
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
                browser.AttachToPageByURL("quoting.foragentsonly.com", 20);


                // If the quoting page was reached, the method attaches to the home page and closes
                // it when the URL confirms the match, then attaches back to the quoting page with
                // a short timeout.
                if (browser.Exists && browser.GETURL().Contains("quoting.foragentsonly.com"))
                {

                    browser.AttachToPageByURL("foragentsonly.com/home", 10);
                    if (browser.GETURL().Contains("foragentsonly.com/home"))
                        browser.Close();
                    browser.AttachToPageByURL("quoting.foragentsonly.com", 3);
                }

                CF.WaitUsingTicks(2);
                return "";
            }
        }
        /// <summary>
        /// Fills the named insured page once, guarded by namedInsuredPageVisited, and may first run
        /// a nested home quote. On every call it then applies the interactive fixes and the
        /// disclosure answer, continues or prompts, and waits until the insd_str box is gone.
        /// </summary>
        private string NamedInsuredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName);
            try
            {
                browser.Maximize();
                browser.BringToFront();
            }
            catch { }
            if (!namedInsuredPageVisited)
            {
                namedInsuredPageVisited = true;


                if (browser.ButtonByIdExists("btnSkipPrefillDriver", "UseRegEx"))
                {
                    // Uses the NoWait option, then waits one tick, because the skip can raise a
                    // dialog titled "Message from webpage" that must be closed before any field
                    // can be filled.
                    if (browser.ButtonByIdClick("btnSkipPrefillDriver", "Highlight", "NoWait") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                }
                if (browser.TextBoxByIdSetValue("qt_orgn", "QRH", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                // The nested home quote runs only when homePolicy is exactly "Yes", fromASI is
                // false, and the homeowner button is on the page.
                if (homePolicy == "Yes" && !fromASI)
                {
                    if (browser.ImageByIdExists("HomeownerQuotingButton", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Begin Homeowners Quote", LogFileName);
                        if (browser.ImageByIdClick("HomeownerQuotingButton", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);


                        // homeQuoteType is stored on the instance, derived from
                        // GetStructureType(ho.StructureType), and selected by text in the
                        // quote-type list.
                        homeQuoteType = GetStructureType(ho.StructureType);


                        infoBox.Update(browser.SafehWnd(), "Setting Type of Quote", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DwellingInfo~HomeownerPortal.0.hp_quote_typ", homeQuoteType, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";




                        infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                        if (browser.TextBoxByIdSetValue("hp_residence_str", ho.Address, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("hp_residence_str2", ho.Address2, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        if (browser.TextBoxByIdSetValue("hp_residence_city", ho.City, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        // Sets the home residence state from the home's state, as its full name.
                        if (browser.SelectListByIdSetBySelection("hp_residence_st", CF.GetStateFromAbrev(ho.State), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("residence_zip_cd", ho.Zip, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";





                        infoBox.Update(browser.SafehWnd(), "Setting OK to Continue", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DwellingInfo~HomeownerPortal.0.hp_disclosure_qstn", "Yes", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";




                        infoBox.Update(browser.SafehWnd(), "Click Continue to Begin Home Quote", LogFileName, true);
                        // This wait has no cancel check. It ends only when the quote-type list is
                        // gone, which means the user clicked Continue on the home form.
                        while (browser.SelectListByIdExists("DwellingInfo~HomeownerPortal.0.hp_quote_typ"))
                            CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Starting Quote", LogFileName);
                        belmeRo.txtQRStatus.Text = "Starting ASI";
                        // infoBox is closed before the nested quote runs and is rebuilt after it
                        // returns, so two status forms are never open at once.
                        infoBox.Close();


                        CF.WaitUsingTicks(4);

                        // The nested home-quote object gets belmeRo, client, ho, handsFree and
                        // browserType. The using block disposes it as soon as StartQuote returns.
                        using (Site_AmericanStrategic_Home asi = new Site_AmericanStrategic_Home(belmeRo, client, ho, Site_AmericanStrategic_Home.Company.AmericanStrategic, handsFree, null, true, false, browserType))
                        {
                            asi.StartQuote();
                        }

                        belmeRo.txtQRStatus.Text = "Quote Complete";



                        CF.WaitUsingTicks(1);

                        // Attaches back to the auto site after the nested quote, trying once more
                        // after a tick if browser.Exists is still false.
                        browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                        if (!browser.Exists)
                        {
                            CF.WaitUsingTicks(1);
                            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                        }

                        infoBox = new FormSiteInfoAuto(this.belmeRo, CarrierName);
                        homePolicyQuoted = true;

                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date ", LogFileName);
                if (browser.TextBoxByIdSetValue("pol_eff_dt", policyEffectiveDate, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("DRV.0.drvr_frst_nam", nameFirst, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Middle Name ", LogFileName);
                // The middle name is entered only when it is not blank. The status line above is
                // shown either way.
                if (!string.IsNullOrWhiteSpace(nameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name ", LogFileName);
                    if (browser.TextBoxByIdSetValue("DRV.0.drvr_mid_nam", nameMiddle, "Highlight", "Blur", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name ", LogFileName);
                if (browser.TextBoxByIdSetValue("DRV.0.drvr_lst_nam", nameLast, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(nameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DRV.0.drvr_sfx_nam", nameSuffix, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth ", LogFileName);
                if (browser.TextBoxByIdSetValue("DRV.0.drvr_dob", dateOfBirth, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";


                // Only the first entry of phoneNumbersList is entered, and only when the list has
                // at least one entry.
                if (phoneNumbersList.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone  ", LogFileName);
                    if (browser.TextBoxByIdSetValue("INSDPHONE.0.insd_phn_nbr", phoneNumbersList[0], "Highlight", "Blur", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting e-mail Address ", LogFileName);
                if (browser.TextBoxByIdSetValue("email_adr", emailAddress, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Address ", LogFileName);
                if (browser.TextBoxByIdSetValue("insd_str", client.Address, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting City ", LogFileName);
                if (browser.TextBoxByIdSetValue("insd_city_cd", client.City, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State ", LogFileName);
                // The mailing state is set by value from client.State upper-cased. The home
                // address above uses a full-name selection instead.
                if (browser.SelectListByIdSetByValue("insd_st_cd", client.State.ToUpper(), "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Zip ", LogFileName);
                if (browser.TextBoxByIdSetValue("insd_zip_cd", client.Zip, "Highlight", "Blur", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Is current mailing address for a single family dwelling?", LogFileName);
                if (browser.SelectListByIdSetBySelection("highrise_ind", singleFamilyDwelling, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";



                if (!string.IsNullOrWhiteSpace(currentAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting How Long at current Address ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("len_of_res_insd", currentAddress, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(priorInsured))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Insured ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("prir_ins_ind", priorInsured, "Highlight", "Blur", "Change") == "NoPage")
                        return "Closed Unexpectedly";

                    // When priorInsured is "Yes", the code polls every .1 tick while the
                    // curr_ins_co_cd_dsply list is disabled, for as long as
                    // CF.ElapsedTime(startTime) stays under 6. It then sets curr_ins_co_cd, but
                    // only if currentCarrier is not blank.
                    if (priorInsured == "Yes")
                    {
                        if (browser.SelectListByIdExists("curr_ins_co_cd_dsply"))
                        {
                            DateTime startTime = DateTime.Now;
                            while (browser.SelectListByIdExists("curr_ins_co_cd_dsply") && browser.SelectListByIdIsDisabled("curr_ins_co_cd_dsply") && CF.ElapsedTime(startTime) < 6 && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(.1);

                            if (!string.IsNullOrWhiteSpace(currentCarrier))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Current Carrier  ", LogFileName);
                                if (browser.SelectListByIdSetBySelection("curr_ins_co_cd", currentCarrier, "Highlight", "Blur", "Change") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                    }
                }
            }


            // These interactive fixes sit outside the visited guard, so they run on every call and
            // fill in values the first pass left empty.
            if (!handsFree)
            {
                // The mask "__/__/____" means the field has no date. The dialog's txtDate text
                // then becomes dateOfBirth and is written back to the field.
                if (browser.TextBoxByIdGetValue("DRV.0.drvr_dob") == "__/__/____")
                {
                    infoBox.Update(browser.SafehWnd(), "Enter Date of Birth ", LogFileName, true);
                    FormFixDate frmFixDT = new FormFixDate("DateOfBirth");
                    frmFixDT.txtMessage.Text = "Date of Birth is required.";
                    frmFixDT.dateTimePicker1.Visible = false;
                    frmFixDT.TopMost = true;
                    frmFixDT.ShowDialog();
                    dateOfBirth = frmFixDT.txtDate.Text;
                    frmFixDT = null;
                    if (browser.TextBoxByIdSetValue("DRV.0.drvr_dob", dateOfBirth, "Highlight", "Blur", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Runs only when the length-of-residence list exists with nothing selected. The
                // combo box is filled with the page's own options and preset to "1 year or more".
                if (browser.SelectListByIdExists("len_of_res_insd") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("len_of_res_insd")))
                {
                    infoBox.Update(browser.SafehWnd(), "Select How Long at current Address", LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select How long has the insured lived at their current address?";
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("len_of_res_insd");
                    CB.lblEntry.Text = "How Long at Current Address";
                    CB.cboComboBox.Text = "1 year or more";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    currentAddress = CB.cboComboBox.Text;
                    if (browser.SelectListByIdSetBySelection("len_of_res_insd", currentAddress, "Highlight", "Change", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                    CB = null;


                    // The "2 months or less" answer opens the prior-address dialog. The previous
                    // address is fetched by client.Id and entered automatically when one is found.
                    if (currentAddress == "2 months or less")
                    {
                        browser.ImageByIdClick("len_of_res_insd-button");
                        CF.WaitUsingTicks(.5);

                        PreviousAddress prvAdd = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());
                        try
                        {
                            // With a null prvAdd the user is asked to type the prior address. Both
                            // branches then wait while the dialog panel is visible.
                            if (prvAdd != null)
                            {


                                infoBox.Update(browser.SafehWnd(), "Setting Prior Mailing Address", LogFileName);
                                if (browser.TextBoxByIdSetValue("PriorAddress~prir_str", prvAdd.Address, "Highlight", "Blur", "Change") == "NoPage")
                                    return "Closed Unexpectedly";


                                infoBox.Update(browser.SafehWnd(), "Setting Prior City", LogFileName);
                                if (browser.TextBoxByIdSetValue("PriorAddress~prir_city", prvAdd.City, "Highlight", "Blur", "Change") == "NoPage")
                                    return "Closed Unexpectedly";



                                infoBox.Update(browser.SafehWnd(), "Setting Prior State", LogFileName);
                                if (browser.SelectListByIdSetBySelection("PriorAddress~prir_st", CF.GetStateFromAbrev(prvAdd.State), "Highlight", "Blur", "Change") == "NoPage")
                                    return "Closed Unexpectedly";


                                infoBox.Update(browser.SafehWnd(), "Setting Prior ZIP Code", LogFileName);
                                if (browser.TextBoxByIdSetValue("PriorAddress~prir_zip_cd", prvAdd.Zip, "Highlight", "Blur", "Change") == "NoPage")
                                    return "Closed Unexpectedly";

                                browser.ImageByIdClick("ctl00_ContentPlaceHolder1_PriorAddressDialog_PriorAddress_btnDialogContinue");
                                CF.WaitUsingTicks(.5);

                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Previous address was not entered in BelmeRo, enter previous address info and click continue.", LogFileName, true);
                            }
                            while (browser.DivByIdIsVisible("ctl00_ContentPlaceHolder1_PriorAddressDialog_PriorAddress_panDialog"))
                                CF.WaitUsingTicks(1);

                        }
                        catch { }
                    }
                }
            }


            // Auto added Yes
            if (browser.SelectListByIdExists("fin_stbl_qstn") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("fin_stbl_qstn")))
            {
                // The answer is set only when the list exists and is still blank, so a choice made
                // earlier is never overwritten.
                infoBox.Update(browser.SafehWnd(), "Setting Disclosure Statement", LogFileName);
                if (browser.SelectListByIdSetBySelection("fin_stbl_qstn", "Yes", "Highlight", "Change", "Blur") == "NoPage")
                    return "Closed Unexpectedly";
            }

            // In handsFree mode Continue is clicked automatically. In interactive mode the user
            // checks the entries and clicks it.
            if (handsFree)
            {

                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ImageByIdClick("buttonContinue", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {

                infoBox.Update(browser.SafehWnd(), "Named Insured Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            }

            // insd_str exists only on this page, so its presence keeps the method waiting until
            // the page advances or quoting is cancelled.
            while (browser.TextBoxByIdExists("insd_str") && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);


            return "";
        }
        /// <summary>
        /// Clicks Continue in handsFree mode, or tells the user to read the disclosure. It then
        /// waits while a "Please note:" span exists, and this loop does not check CancelQuoting.
        /// </summary>
        private string DisclosurePage()
        {
            infoBox.Update(browser.SafehWnd(), "Disclosure Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ImageByIdClick("buttonContinue", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "You must read the disclosure to the consumer.  Click Continue and Update Disclosure to Yes.", LogFileName, true);

            }


            while (browser.SpanByTextExists("Please note:"))
                CF.WaitUsingTicks(1);


            return "";
        }
    }
}
