/*
 * Drives a browser through a carrier's agent portal to start a quote. The steps are a send-code
 * verification check, password-expiry prompts, a customer search, the add-customer form, the
 * router page (state, line of business, effective date) and the customer info page. Each handler
 * posts a status to infoBox and fills fields from client, ho and other instance fields. It then
 * either clicks on by itself when handsFree is set, or shows a prompt and waits for the user.
 * Several handlers set a visited flag on first entry so fields are filled once, and failures are
 * recorded through CreateZeroQuote, result and valid before the browser is closed. A "NoPage"
 * result from a browser action ends the handler early, and wait loops end when a page element goes
 * away or QRGlobals.CancelQuoting (and usually QRGlobals.NextSite) is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Net;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;
using CyviRix.MFA;
using CyviRix.Automation;
using OpenQA.Selenium;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Handles the send-code verification step. On the first visit only, it triggers code
        /// delivery through a "Send code" link or, failing that, a "Send Code" button. In handsFree
        /// mode it then fetches the code through MultiFactorPassThrough and submits it; otherwise
        /// it prompts the user. It returns "Closed Unexpectedly" when a browser action reports
        /// "NoPage", result ("MFA Error") when no code came back, and "" in every other case,
        /// including the early exit for a user whose IsMfaReady is false.
        /// </summary>
        private string VerificationRequiredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Send Code Page", LogFileName);

            if (!VerificationRequiredPageVisited)
            {
                // The flag is set before any work, so a later call for the same page sends no
                // second code and goes straight to the final wait on the answer box.
                VerificationRequiredPageVisited = true;

                if (handsFree)
                {
                    //FRONT DOOR BIDNESS
                    var isMfaReady = CF.GetQuotingAgencyUser().IsMfaReady();

                    // When IsMfaReady reports false, the run ends here before any code is
                    // requested. A zero quote records the reason, result and valid mark the
                    // failure, and the browser is closed. This path returns "", not result.
                    if (isMfaReady == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;

                        browser.Close();
                        return "";
                    }
                    //FRONT DOOR BIDNESS

                    if (browser.LinkByTextExists("Send code"))
                    {
                        // The link is checked before the button, so at most one of the two is
                        // clicked on each visit.
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);

                        if (browser.LinkByTextClick("Send code") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    if (browser.ButtonByValueExists("Send Code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);

                        if (browser.ButtonByValueClick("Send Code") == "NoPage") return "Closed Unexpectedly";
                    }

                    // The timer bounds the next loop, which polls while the "Send code" link is
                    // still present and gives up once CF.ElapsedTime reaches 60. If the button was
                    // used instead of the link, the link check is already false and the loop does
                    // not wait at all.
                    DateTime timetosendcode = DateTime.Now;

                    while (CF.ElapsedTime(timetosendcode) < 60 && browser.LinkByTextExists("Send code")) CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

                    // StartPassThrough is keyed by Carrier_Id and client.Id. A null, empty or
                    // whitespace code is treated as failure just below.
                    string verificationCode = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);

                    if (string.IsNullOrWhiteSpace(verificationCode))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "MFA Error";
                        valid = false;

                        browser.Close();
                        return result;
                    }
                    else
                    {
                        // The code goes into the field named "answer". That same field
                        // disappearing is what the final wait loop treats as the page having moved
                        // on.
                        infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);

                        if (browser.TextBoxByNameSetValue("answer", verificationCode, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName);

                        if (browser.ButtonByValueClick("Verify") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                else
                {
                    // Manual mode makes the same link-then-button choice to send the code, but
                    // leaves entering and verifying it to the user.
                    if (browser.LinkByTextExists("Send code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);

                        if (browser.LinkByTextClick("Send code") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    if (browser.ButtonByValueExists("Send Code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName);

                        if (browser.ButtonByValueClick("Send Code") == "NoPage") return "Closed Unexpectedly";
                    }

                    DateTime timetosendcode = DateTime.Now;

                    // In this file the extra true argument is passed only with messages that ask
                    // the user to act; progress updates leave it out.
                    infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email and click Verify", LogFileName, true);

                    while (CF.ElapsedTime(timetosendcode) < 60 && browser.LinkByTextExists("Send code")) CF.WaitUsingTicks(1);

                    // After the send-code wait, the user is asked again to enter the code if the
                    // answer box is present. The loop that follows holds until that box is gone,
                    // or until quoting is cancelled or skipped to the next site.
                    if (browser.TextBoxByNameExists("answer") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter Authorization code and click Verify to continue", LogFileName, true);
                    }

                    while (browser.TextBoxByNameExists("answer") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                }
            }

            while (browser.TextBoxByNameExists("answer") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);

            // Reached on every call, first or later, once the answer box is gone or one of the
            // QRGlobals flags has stopped the wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);

            return "";
        }

        /// <summary>
        /// In handsFree mode, dismisses the expiry warning through "Remind me later." and appends a
        /// warning to addDesc; in manual mode it asks the user to choose. Either way it then waits
        /// while the "currentPassword" box is present, until cancel or next-site is set. It returns
        /// "" on every path, including when the click reports "NoPage".
        /// </summary>
        private string PasswordAboutToExpire()
        {
            infoBox.Update(browser.SafehWnd(), "Password About To Expire Page", LogFileName);


            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Remind Me later", LogFileName);

                if (browser.LinkByTextClick("Remind me later.") == "NoPage") return "";

                // The leading space keeps this text apart from whatever addDesc already holds.
                addDesc += " PASSWORD IS ABOUT TO EXPIRE.  You will need to change your Password soon or you won't be able to quote.";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password About to Expire.  Change Password or Click Remind Me later.", LogFileName, true);

            }

            while (browser.TextBoxByNameExists("currentPassword") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);

            return "";
        }

        /// <summary>
        /// In handsFree mode the run ends: pqMessages is set first so it reaches CreateZeroQuote,
        /// then result becomes "Expired Login", valid false, and the browser is closed. Manual mode
        /// waits while the security-question text is shown, until next-site or cancel is set. Both
        /// paths return "".
        /// </summary>
        private string VerifyIdentityPage()
        {
            infoBox.Update(browser.SafehWnd(), "Verify Identity Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Password Expired Page", LogFileName);
                pqMessages = "Remember to update your login credentials in BelmeRo Site Manager.";
                CreateZeroQuote("Your password is about to expire. You need to verify your identity to change your password before you can quote.", "", pqMessages);
                result = "Expired Login";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Your password is about to expire. Please verify your identity to change your password. Please continue manually.", LogFileName, true);

                while (browser.ElementByTextExists("You must answer the following security question before resetting your password.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// On the first visit, runs a customer search. It may log in through the header button,
        /// opens the Personal Insurance menu, fills state, last name and zip, and clicks search.
        /// Then, inside frames "ifr" and "Main", it picks Add Customer or Initiate quote from the
        /// disabled attribute of the "process" input. It returns "" when an action reports "NoPage"
        /// or a handsFree error closes the browser, and null otherwise, including on every later
        /// visit.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (!HomeVisited)
            {
                HomeVisited = true;

                try
                {
                    // These steps run only when browser is an AutomateChrome. Any exception in
                    // them is swallowed by the empty catch, and the search form is still
                    // attempted.
                    if (browser is AutomateChrome ac)
                    {
                        if (browser.ButtonByIdExists("hdr-login-btn"))
                        {
                            browser.ButtonByIdClick("hdr-login-btn", "Highlight");
                            FillLogin();
                        }

                        // With exactly one matching link, the generic text click is used. With
                        // several, the first whose class contains "nav__link" is clicked, and
                        // First throws if none has that class, which the empty catch absorbs. With
                        // zero matches nothing is clicked.
                        var Menu_Button = ac.FindElementsByXPath("//a[contains(text(),\"Personal Insurance\")]");

                        if (Menu_Button.Count == 1)
                        {
                            if (browser.LinkByTextClick("Personal Insurance", "UseRegEx", "Highlight") == "NoPage") return "";
                        }
                        else if (Menu_Button.Count > 1)
                        {
                            IWebElement web = Menu_Button.First(x => !string.IsNullOrWhiteSpace(x.GetAttribute("class")) && x.GetAttribute("class").Contains("nav__link"));

                            web.Click();
                        }
                    }
                }
                catch
                { }

                CF.WaitUsingTicks(1);

                // Waits for the lastName box for at most 5 by CF.ElapsedTime, and stops early if
                // the current URL no longer contains the site name tested in the condition.
                DateTime startTime = DateTime.Now;

                while (!browser.TextBoxByNameExists("lastName") && browser.GETURL().Contains("travelers") && CF.ElapsedTime(startTime) < 5) CF.WaitUsingTicks(1);

                CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                
                // Each field here is set and then given an extra input event. Zip also gets
                // keydown, keypress and blur events, so the page's handlers fire as they would for
                // typed text.
                if (browser.SelectListByNameSetBySelection("state", ho.State, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "";
                
                browser.ElementByNameDispatchInput("state");

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);

                if (browser.TextBoxByNameSetValue("lastName", client.NameLast, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "";

                browser.ElementByNameDispatchInput("lastName");

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);

                if (browser.TextBoxByNameSetValue("zip", ho.Zip, new string[] { "Focus", "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "";

                browser.ElementByNameDispatchKeydown("zip");
                browser.ElementByNameDispatchKeypress("zip");
                browser.ElementByNameDispatchInput("zip");
                browser.ElementByNameDispatchBlur("zip");

                // If the "state" list still has no selection, the same ho.State value is set on a
                // list named "ddState" instead.
                if (string.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("state")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);

                    if (browser.SelectListByNameSetBySelection("ddState", ho.State, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "";
                    
                    browser.ElementByNameDispatchInput("ddState");
                }

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                // After the search click, a fixed wait and WaitForComplete(60) come before the
                // results frame is looked for.
                if (browser.ButtonByIdClick("search-button-name", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";
                CF.WaitUsingTicks(6);

                browser.WaitForComplete(60);

                try
                {
                    // One longer wait is allowed before the frame is checked again. If "ifr" still
                    // does not exist, the whole decision block is skipped and the handler returns
                    // null.
                    if (!browser.CheckFrameExistsByName("ifr")) CF.WaitUsingTicks(10);

                    if (browser.CheckFrameExistsByName("ifr"))
                    {
                        // Frames are attached outer first, "ifr" and then "Main" inside it, so the
                        // lookups below run in the inner document.
                        browser.FrameAttachByName("ifr");
                        browser.FrameAttachByName("Main");

                        string disabled = "";
                        
                        try
                        {
                            // Waits up to 10 by CF.ElapsedTime for the Add Customer button before
                            // reading the "process" input. An exception in this block is logged
                            // and forces disabled to "True", which leads to the Add Customer path.
                            DateTime initstart = DateTime.Now;

                            while (!browser.ButtonByIdExists("btnAddCust") && CF.ElapsedTime(initstart) < 10) CF.WaitUsingTicks(1);

                            if (browser is AutomateChrome ach)
                            {
                                disabled = ach.FindElementByXPath("//input[@id=\"process\"]").GetAttribute("disabled") ?? "False";
                            }
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error - " + ex.Message, LogFileName);
                            disabled = "True";
                        }

                        // The Add Customer path is taken for any value other than "False",
                        // including an empty attribute when the browser is not Chrome. A missing
                        // (null) attribute means the input is enabled and is stored as "False":
                        // a matching customer was found and can be quoted directly.
                        if (disabled != "False")
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Customer", LogFileName);

                            // Add Customer is clicked without checking its result. Control then
                            // falls to the reattach loop below.
                            browser.ButtonByIdClick("btnAddCust");
                        }
                        else
                        {
                            // When Initiate quote is enabled in handsFree mode, "process" is
                            // clicked if it exists. If it does not, the run ends with a zero
                            // quote, result "Error", valid false, and the browser closed. Manual
                            // mode only shows a prompt, leaving the choice between an existing
                            // customer and a new one to the user.
                            if (handsFree)
                            {
                                if (!browser.ButtonByIdExists("process"))
                                {
                                    Logging.writeLog("Error - The Initiate Quote Button is not visible. No Quote can be completed at this time.", LogFileName);

                                    if (handsFree)
                                    {
                                        CreateZeroQuote("Error Clicking Add Customer or Initiate quote.", "", pqMessages);
                                        result = "Error";
                                        valid = false;
                                        browser.Close();
                                        return "";
                                    }

                                    infoBox.Update(browser.SafehWnd(), "The Initiate Quote Button is not visible. Please Close this site and continue to the next Quote.", LogFileName, true);
                                    CreateZeroQuote("Error Initiate quote button is not visible at this time.", "", pqMessages);
                                    while (browser.GETURL().Contains("travelers.com") && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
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

                        // Loops while the search button is still present and browser.Exists is
                        // false, reattaching to the portal page by URL on each pass, until quoting
                        // is cancelled.
                        while (browser.ButtonByIdExists("btnSearch") && !browser.Exists && !QRGlobals.CancelQuoting)
                        {
                            browser.AttachToPageByURL("plagt.travelers.com/ASRVPortalMain", AttachToPageTimeoutLength, true);
                            CF.WaitUsingTicks(1);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the frame and decision steps is logged. In handsFree mode
                    // it also ends the run with a zero quote and closes the browser; in manual
                    // mode the handler falls through and returns null.
                    Logging.writeLog("Error - " + ex.Message, LogFileName);

                    if (handsFree)
                    {
                        CreateZeroQuote("Error Clicking Add Customer or Initiate quote.", "", pqMessages);
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// On the first visit, fills the add-customer form from client and ho: names, middle
        /// initials, co-applicant names, street, city, state, zip and phone. On every visit,
        /// handsFree mode clicks "process" and then "rtncust" when each exists, while manual mode
        /// prompts. It then waits while "acctList" exists, until cancelled. It returns "" on
        /// "NoPage" and null otherwise.
        /// </summary>
        private string AddCustomer()
        {
            infoBox.Update(browser.SafehWnd(), "Add Customer Page", LogFileName);

            if (!AddCustomerVisited)
            {
                AddCustomerVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);

                if (browser.TextBoxByIdSetValue("txtFirstName", client.NameFirst, "Highlight", "KeyPress") == "NoPage") return "";

                if (!string.IsNullOrEmpty(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);

                    // Only the first character of the middle name is entered. The IsNullOrEmpty
                    // check above keeps Substring(0, 1) from throwing on an empty string.
                    if (browser.TextBoxByIdSetValue("txtMI", client.NameMiddle.Substring(0, 1), "Highlight", "KeyPress") == "NoPage") return "";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);

                if (browser.TextBoxByIdSetValue("txtLastName", client.NameLast, "Highlight", "KeyPress") == "NoPage") return "";

                // Co-applicant fields are filled only when both first and last names are present;
                // a first name alone is not entered.
                if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional First Name", LogFileName);

                    if (browser.TextBoxByIdSetValue("txtAdlFName", client.CoApplicantNameFirst, "Highlight", "KeyPress") == "NoPage") return "";

                    if (!string.IsNullOrEmpty(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtAddlMI", client.CoApplicantNameMiddle.Substring(0, 1), "Highlight", "KeyPress") == "NoPage") return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Additional Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtAdlLName", client.CoApplicantNameLast, "Highlight", "KeyPress") == "NoPage") return "";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                // Address2 is joined with a space, and TrimEnd drops that space when Address2 is
                // empty. For example, "12 Elm St" + " " + "" gives "12 Elm St".
                if (browser.TextBoxByIdSetValue("txtStreet", (ho.Address + " " + ho.Address2).TrimEnd(), "Highlight", "KeyPress") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("txtCity", ho.City, "Highlight", "KeyPress") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddState", ho.State, "Highlight", "KeyPress") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("txtZip5", ho.Zip, "Highlight", "KeyPress") == "NoPage") return "";


                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                // Unlike the other fields on this form, phoneNumber is set without the "KeyPress"
                // option.
                if (browser.TextBoxByIdSetValue("txtPh1", phoneNumber, "Highlight") == "NoPage") return "";
            }

            if (handsFree)
            {
                if (browser.ButtonByIdExists("process"))
                {
                    infoBox.Update(browser.SafehWnd(), "Add Customer page complete. Clicked Initiate quote", LogFileName);

                    if (browser.ButtonByIdClick("process", "Highlight", "KeyPress") == "NoPage") return "";
                }

                if (browser.ButtonByNameExists("rtncust"))
                {
                    if (browser.ButtonByNameClick("rtncust", "Highlight", "KeyPress") == "NoPage") return "";
                }

                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Add Customer page complete. Verify Entries and Click Initiate quote", LogFileName, true);
            }


            while (browser.ButtonByIdExists("acctList") && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            return null;
        }


        /// <summary>
        /// Clicks the "Home" link to leave the account list. Returns "" if that reports "NoPage",
        /// and null otherwise.
        /// </summary>
        private string AccountList()
        {
            infoBox.Update(browser.SafehWnd(), "Account List Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked Home", LogFileName);

            if (browser.LinkByTextClick("Home", "Highlight") == "NoPage") return "";

            return null;
        }

        /// <summary>
        /// Attaches to the portal page, then in frame "Main" sets the rating state, line of
        /// business and effective date. It then continues by itself (handsFree) or prompts, and
        /// waits while the LineOfBusinessValue list exists, until cancel or next-site. It returns
        /// "" on every path.
        /// </summary>
        private string Router()
        {
            infoBox.Update(browser.SafehWnd(), "Router Page", LogFileName);

            if (!RouterPageVisited)
            {
                RouterPageVisited = false;
                try
                {
                    // A page whose current URL contains "foragents" is closed before attaching to
                    // the "plagt" page. Errors in these steps are swallowed, so field entry is
                    // still tried on whatever page is current.
                    browser.AttachToPageByURL("foragents.travelers.com", 10, true);

                    if (browser.GETURL().Contains("foragents")) browser.Close();

                    browser.AttachToPageByURL("plagt.travelers.com", 10, true);

                    browser.FrameAttachByName("Main");
                }
                catch
                { }

                infoBox.Update(browser.SafehWnd(), "Setting State ", LogFileName);

                // The rating state is matched by option value, using ho.State in upper case.
                if (browser.SelectListByNameSetByValue("RatingStateValue", ho.State.ToUpper(), "Highlight") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Line of Business ", LogFileName);

                if (browser.SelectListByIdSetBySelection("LineOfBusinessValue", formType, new string[] { "Highlight", "DispatchChange" }) == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, new string[] { "Highlight", "KeyPress", "FireJQChg", "DispatchChange" }) == "NoPage") return "";
                browser.ElementByIdDispatchKeypress("EffectiveDate");

                // The effective date is read back after a short wait. If the box is empty, the set
                // and keypress are repeated once.
                CF.WaitUsingTicks(0.5);

                if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("EffectiveDate")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, new string[] { "Highlight", "KeyPress", "FireJQChg", "DispatchChange" }) == "NoPage") return "";
                    browser.ElementByIdDispatchKeypress("EffectiveDate");
                }
            }


            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Router page complete. Clicked Continue", LogFileName);

                if (browser.ButtonByIdClick("btnSubmit", new string[] { "Highlight", "KeyPress" }) == "NoPage") return "";

                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Router page complete. Verify Entries and Click Continue", LogFileName, true);
            }

            while (browser.SelectListByIdExists("LineOfBusinessValue") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// On the first visit, fills phone, optional mobile, email (entered twice for the confirm
        /// field) and date of birth, finding each field by its data label. If the client's address
        /// differs from ho.Address and the client is not international, it also answers the
        /// mailing-address question and fills the mailing overlay. It then continues or prompts,
        /// and polls while "accountDetailsContainer" is visible to handle address suggestions,
        /// address errors and an email-format error. It returns "" on "NoPage" and null otherwise.
        /// </summary>
        private string CustomerInfo()
        {
            infoBox.Update(browser.SafehWnd(), "Customer Info Page", LogFileName);

            if (!CustomerInfoVisited)
            {
                frameNeeded = false;
                CustomerInfoVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                // The home phone result is kept so two cases can be told apart. "NoPage" ends the
                // handler, while "AccessDenied" refreshes the browser and entry goes on with the
                // other fields.
                string e = (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Home Phone"), phoneNumber, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }));

                if (e == "NoPage")
                {
                    return "";
                }
                else if(e == "AccessDenied")
                {
                    browser.Refresh();
                }

                if (!string.IsNullOrEmpty(cellPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Mobile Phone"), cellPhone, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";
                }

                if (!string.IsNullOrEmpty(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail address", LogFileName);

                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Email Address"), emailAddress, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Confirm Email Address"), emailAddress, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";
                }

                if (!string.IsNullOrEmpty(dateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Date of Birth"), client.DateOfBirth, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";
                }

                // The comparison ignores case, since both sides are upper-cased. For example, "12
                // ELM ST" and "12 Elm St" count as equal and the mailing section is skipped.
                // ToUpper needs client.Address and ho.Address to be non-null here.
                if (client.Address.ToUpper() != ho.Address.ToUpper() && !client.International)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Mailing Address different than Property Address", LogFileName);

                    // The radio group is found by its span label text, and the option with value
                    // "1" is clicked. The waits after it come before any overlay field is looked
                    // up.
                    if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Mailing Address differs from Residence?", false), "1", new string[] { "Highlight", "NoRegEx", "FireChange", "Change", "KeyPress" }) == "NoPage") return "";

                    CF.WaitUsingTicks(3);

                    browser.WaitForComplete(10);

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);

                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Address", 1), (client.Address + " " + client.Address2).TrimEnd(), new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);

                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("City", 1), client.City, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);

                    if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("State", 1), client.State, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);

                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("ZIP Code", 1), client.Zip, new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";

                    CF.WaitUsingTicks(2);

                    infoBox.Update(browser.SafehWnd(), "Mailing address complete. Clicked Continue", LogFileName);

                    // The overlay's own button is clicked before the page-level
                    // dynamicContinueButton below.
                    if (browser.ButtonByIdClick("overlayButton-accountMailingAddress-dynamic", new string[] { "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress" }) == "NoPage") return "";

                    CF.WaitUsingTicks(1);
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);

                if (browser.ButtonByIdClick("dynamicContinueButton", new string[] { "Highlight", "KeyPress" }) == "NoPage") return "";
                
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Verify Entries and Click Continue.", LogFileName, true);
            }

            // The loop runs until the container is hidden or quoting is cancelled. Each pass
            // checks three conditions, and any exception is swallowed so polling goes on.
            while (browser.DivByIdIsVisible("accountDetailsContainer") && !QRGlobals.CancelQuoting)
            {
                try
                {
                    // handsFree mode accepts the suggested address. Manual mode prompts and, for
                    // an AutomateChrome browser, waits until the suggestion button is gone.
                    if (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Suggested Address.", LogFileName);
                            if (browser.ButtonByIdClick("overlayButton-addressDifference-Use Suggested", new string[] { "Highlight", "KeyPress" }) == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Suggested or Original Address to continue. . .", LogFileName, true);
                            try
                            {
                                if (browser is AutomateChrome ac)
                                {
                                    while (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested")) CF.WaitUsingTicks(1);
                                }
                            }
                            catch { }
                        }
                    }

                    // The address error is recognised either as the exact messageBox text or as
                    // that text inside a non-empty "error-display" div.
                    if (browser.DivByIdGetText("messageBox") == "Address information appears to be incorrect. Please review and change, if necessary." ||
                       (browser.DivByIdExists("error-display") && !string.IsNullOrWhiteSpace(browser.DivByIdGetText("error-display")) && browser.DivByIdGetText("error-display").Contains("Address information appears to be incorrect. Please review and change, if necessary.")))
                    {
                        // The county is set only when its list has no selection, using ho.County
                        // in upper case. The page is then continued by itself or left to the user.
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("County", 0))))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                            if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("County", 0), ho.County.ToUpper(), new string[] { "Highlight", "KeyPress", "FireJQChg" }) == "NoPage") return "";
                        }

                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Clicked Continue", LogFileName);

                            if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == "NoPage") return "";

                            CF.WaitUsingTicks(3);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Address information appears to be incorrect, verify Address and Click Continue.", LogFileName, true);
                        }
                    }
                
                    // An email-format error creates a zero quote in both modes. handsFree mode
                    // saves through the utility link when it exists and then closes the browser;
                    // manual mode asks the user to resolve or close. The loop after it waits while
                    // the message remains.
                    if (browser.SpanByTextExists("Email address must be in the format username@example.com. Please verify."))
                    {
                        CreateZeroQuote("Email address must be in the format username@example.com. Please verify.", "", pqMessages.ToString());

                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing Travelers. . . ", LogFileName);

                            if (browser.LinkByIdExists("utilitySaveAndClose"))
                            {
                                browser.LinkByIdClick("utilitySaveAndClose");
                                CF.WaitUsingTicks(1);
                            }

                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "There were errors on the site, resolve the issues or close the site to continue", LogFileName, true);
                        }

                        while (browser.SpanByTextExists("Email address must be in the format username@example.com. Please verify.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
                catch
                { }

                CF.WaitUsingTicks(1);
            }

            // Null is returned once the details container is hidden or quoting is cancelled, and
            // on later visits after the continue step.
            return null;
        }
    }
}
