/*
 * Works out which page of the carrier's quoting site the attached browser is showing, drives the
 * login through to a started quote, and reads coverage limits back into PQ. ScanForPage attaches
 * to a window by trying several URL fragments and deals with a session already open on the first
 * run. It then tests page markers in a fixed order and returns the handler of the first match, or
 * null. LoginPage calls FillLogin once per run; FillLogin either takes the old-portal route or
 * enters the password, then hands off to MultiFactorAuthenticationPage and NewPortalPage.
 * CheckForNewPortalLoginError is shared by these steps, and they share the firstRun, pageFound,
 * siteMaxed, visited, valid and result fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using CyviRix;
using SeleniumExtras.WaitHelpers;
using OpenQA.Selenium.Support.UI;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Each call resets pageFound and re-attaches as needed. It returns CreateSite only on the
        /// first scan with no window, the handler of the first matching marker otherwise, or null
        /// when no window is left after the first scan or no marker matches. Several branches close
        /// windows or block in polling loops before returning.
        /// </summary>
        protected override CyviRix.Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            // Starts each scan as not found, so the no-window path that returns null also reports
            // no page.
            pageFound = false;
            // Attachment tries URL fragments in turn, each only when nothing is attached yet. The
            // exception is the re-attach below, which runs when a window is attached but its URL
            // lacks this first fragment.
            if (!browser.Exists) browser.AttachToPageByURL("foremostagent.com", 1);
            if (browser.Exists)
            {
                string TEST123 = browser.GETURL();
            }

            #region New Login/Website
            // Moves the attachment to the new-login host whenever the current window is not on the
            // agent fragment, including a window carried over from an earlier scan.
            if (browser.Exists && !browser.GETURL().Contains("foremostagent.com")) browser.AttachToPageByURL("dc.foremoststar.com", 1);
            #endregion New Login/Website

            #region Old Login/Website
            if (!browser.Exists) browser.AttachToPageByURL("legacy.foremoststar.com", 1);
            #endregion Old Login/Website

            if (!browser.Exists) browser.AttachToPageByURL("foremoststar.com", 1);

            // Only the first scan of a run asks about a window the user already had open. Later
            // scans skip this so the automation's own window is never questioned.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    // In hands-free mode no prompt is possible, so the existing session is saved,
                    // exited and closed. The checks below then see no window.
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running" +
                        " HandsFree",
                        LogFileName);
                    browser.SpanByTextClick("Save & Exit");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?",
                            LogFileName, true);

                    // The owner form is TopMost so the question shows above the browser. Yes keeps
                    // the window for the checks below; No logs out and closes it.
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." +
                    Environment.NewLine + Environment.NewLine +
                    "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + 
                    "(No will close window and start a new session)",
                    CarrierName + " Already Open",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                    }
                }
            }

            // With no window, the first scan clears firstRun and returns CreateSite so a new
            // session is opened. Every later empty scan returns null with pageFound false.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }

            // siteMaxed makes the maximize and bring-to-front run once per run. Any failure is
            // swallowed so page detection still goes ahead.
            if (!siteMaxed)
            {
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
            
            try
            {
                // A failed load wait is ignored; the marker checks below run against whatever has
                // loaded.
                browser.WaitForComplete();
            }
            catch { }

            // From here pageFound stays true even if no marker matches and the method ends with
            // null.
            pageFound = true;
            firstRun = false;

            #region DNS Error
            // Checked first so the browser's DNS error page is caught before any element lookup on
            // it.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            #endregion DNS Error

            #region Login Page
            // The login marker is the same username box id that FillLogin writes to.
            if (browser.TextBoxByIdExists("mat-input-0"))
            {
                return LoginPage;
            }
            #endregion Login Page

            #region Old Login Start New Quote Page
            // The two old start-quote pages are told apart by their first select list: a product
            // list gives StartNewQuote, and a dwelling-use list gives the TX variant.
            if (browser.SelectListByIdExists("StartNewQuoteForm:cmbProduct"))
            {
                return StartNewQuote;
            }
            #endregion Old Login Start New Quote Page
            
            #region Old Login Start New Quote Page TX
            if (browser.SelectListByIdExists("StartNewQuoteForm:cmbDwellingUse"))
            {
                return StartNewQuoteTX;
            }
            #endregion Old Login Start New Quote Page TX

            #region New Login Technical Error Page
            if (browser.DivByTextExists("Please write down the quote or policy number listed in the text below and call Web Support Services at"))
                return TechnicalErrorPage;
            #endregion New Login Technical Error Page

            #region New Login
            // On the new-login host the page is identified by the text of the highlighted tab, not
            // by a field. Tab text that matches none of the seven names falls through to the later
            // checks.
            if (browser.GETURL().Contains("dc.foremoststar.com/Express"))
            {

                // Polls before reading the tab, giving the tab bar time to update after
                // navigation.
                CF.WaitUsingTicks(1);
                if(browser is AutomateChrome chrome)
                {
                    try
                    {

                        IWebElement active_tab = chrome.FindElementByXPath("//li[@class=\"activeTab activeTabCompletedTab CompletedTab\"]");
                        // Line breaks are stripped before the exact comparisons, so a label read
                        // as "Location\r\n" still matches "Location". The value is also kept in
                        // the activeTab field.
                        activeTab = active_tab.Text.Replace("\r", "").Replace("\n","");
                        if (activeTab == "Location") return Location;
                        if (activeTab == "Applicant") return Applicant;
                        if (activeTab == "Home Information") return HomeInformation;
                        if (activeTab == "Eligibility") return Eligibility2;
                        if (activeTab == "Losses") return Losses;
                        if (activeTab == "Dwelling") return Dwelling;
                        if (activeTab == "Coverages") return Coverages2;
                    }
                    catch
                    {
                        // Reached when finding or reading the active tab throws. A field-level
                        // error div is then treated as an ineligible risk and recorded with
                        // CreateZeroQuote.
                        if (browser.DivByClassExists("ErrorFieldLevel", "UseRegEx"))
                        {
                            string message = browser.DivByClassGetText("ErrorFieldLevel", "UseRegEx");
                            // Hands-free ends the quote: result is set, the window is closed, one
                            // more window on the main host is attached to and closed, and valid is
                            // cleared. The scan then keeps running the checks below.
                            if (handsFree)
                            {
                                CreateZeroQuote(message);
                                result = "Risk Ineligible";
                                browser.Close();
                                try
                                {
                                    browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength);
                                    browser.Close();
                                }
                                catch { }
                                valid = false;
                            }
                            else
                            {
                                // Manually, the scan blocks until the error div is gone or the run
                                // is skipped or cancelled.
                                infoBox.Update(browser.SafehWnd(), message + ". Close Foremost Star site to continue with next Quote", LogFileName, true);
                                CreateZeroQuote(message);
                                while (browser.DivByClassExists("ErrorFieldLevel", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
            }
            #endregion New Login

            #region ID In Use/Already Logged In
            // Matches the full in-use message text exactly as the site shows it in a table cell.
            if (browser.TableCellByTextExists("Your user name appears to be in use.  Please verify that you are not already logged in elsewhere.  If not, please call the ForemostSTAR help desk at 1-800-528-5995."))
                return LoggedInError;
            #endregion ID In Use/Already Logged In

            #region Frames
            try
            {
                // Old-site pages are framed. On any host other than the new-login one, frames
                // named top and then bottom are attached before the old-page checks. A missing
                // frame's exception is swallowed.
                if (browser.Exists && !browser.GETURL().Contains("dc.foremoststar.com"))
                {
                    browser.FrameAttachByName("top");
                    browser.FrameAttachByName("bottom");
                }
            }
            catch { }
            #endregion Frames

            #region Policy Information
            // The old-site checks return on the first match, so their order decides the result
            // when a page carries more than one marker.
            if (browser.SelectListByIdExists("county"))
                return PolicyInformation;
            #endregion Policy Information

            #region Eligibility
            if (browser.SelectListByNameExists("constructionType"))
                return Eligibility;
            #endregion Eligibility

            #region DP Eligibility
            if (browser.SelectListByNameExists("landLord"))
                return EligibilityDP;
            #endregion DP Eligibility

            #region Eligibility Detail
            // Any one of the three markers is enough for the detail page.
            if (browser.SelectListByNameExists("vacancyRequirement") ||
                    browser.SelectListByNameExists("poolClassification") ||
                    browser.TableCellByTextExists("Eligibility Detail"))
                return EligibilityDetail;
            #endregion Eligibility Detail

            #region Postal Address
            if (browser.SelectListByNameExists("replaceAddress") ||
                    browser.SelectListByNameExists("replaceCountyCode"))
                return PostalAddress;
            #endregion Postal Address

            #region Insured Information
            if (browser.SelectListByNameExists("isDeededQuestionField1"))
                return InsuredInformation;
            #endregion Insured Information

            #region Password Expired
            if (browser.ElementByTextExists("Your password has expired"))
                return PasswordExpired;
            #endregion Password Expired

            #region Consumer Reports
            if (browser.TextBoxByNameExists("primaryStreet1"))
                return ConsumerReports;
            #endregion Consumer Reports

            #region Underwriting
            if (browser.SelectListByNameExists("approval0"))
                return Underwriting;
            #endregion Underwriting

            #region Location Information
            if (browser.TextBoxByNameExists("respFireDept"))
                return LocationInformation;
            #endregion Location Information

            #region Dwelling Information
            if (browser.SelectListByNameExists("roofType"))
                return DwellingInformation;
            #endregion Dwelling Information

            #region Coverages
            if (browser.SelectListByNameExists("deductible0") || browser.SelectListByNameExists("deductible1"))
                return Coverages;
            #endregion Coverages

            #region Verify continue
            // This branch never returns. After Continue is clicked, or the user leaves the wrapper
            // URL, control falls through and usually ends in null, so the next scan picks up the
            // following page. The null check keeps Contains from running on an empty URL.
            if (browser.ButtonByTextExists("Continue")
                && !string.IsNullOrWhiteSpace(browser.GETURL())
                && browser.GETURL().Contains(".foremoststar.com/nssWeb/pages/wrapper"))
            {
                // Hands-free clicks Continue at once. Otherwise the user must read the message,
                // and the loop polls until the URL leaves the wrapper path or the run is skipped
                // or cancelled.
                if (handsFree) browser.ButtonByTextClick("Continue");

                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Verify message and click Continue. . .",
                        LogFileName, true);
                    while (!string.IsNullOrWhiteSpace(browser.GETURL())
                        && browser.GETURL().Contains(".foremoststar.com/nssWeb/pages/wrapper")
                        && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
            }
            #endregion Verify continue

            #region Risk Not Submittable awaiting authorization
            // Handles a producer without authority to quote, whose message appears in a table
            // cell.
            if (browser.TableCellByTextExists("does not have authority to quote"))
            {
                string Message = "";
                try
                {
                    // The last matching cell is used if it is displayed. With formType "HO3" and
                    // state "TX", the fallback reads "Producer Code does not have authority to
                    // quote HO3 in TX." An empty match list makes the index throw, and the catch
                    // builds that same fallback.
                    if (browser is AutomateChrome chrome)
                    {
                        ReadOnlyCollection<IWebElement> elements = chrome.FindElementsByText("td", "does not have authority to quote", "UseRegEx");
                        IWebElement element = elements[elements.Count - 1];
                        if (element.Displayed)
                            Message = element.Text;
                        else
                            Message = "Producer Code does not have authority to quote " + formType + " in " + ho.State + ".";
                    }
                }
                catch (Exception ex)
                {
                    Message = "Producer Code does not have authority to quote " + formType + " in " + ho.State + ".";
                    Logging.writeLog("Error getting site's error message - " + ex.Message, LogFileName);
                }
                // Hands-free teardown: close the focus window, attach to any window on the site,
                // log off and dismiss a webpage dialog if one appears, then close. The main host
                // is then attached to and closed too. Each step's failure is swallowed, and valid
                // is cleared so the quote stops.
                if (handsFree)
                {
                    CreateZeroQuote(Message);
                    result = "Risk Ineligible";
                    browser.LinkByIdClick("focusURLForm:lnkClose");
                    try
                    {
                        CF.WaitUsingTicks(1);
                        try
                        {
                            browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength);
                            if (browser.Exists)
                            {
                                browser.LinkByTextClick("Log Off", "NoWait");
                                CF.WaitUsingTicks(1);
                                if (browser.DialogBoxExist("Message from webpage"))
                                {
                                    browser.CloseDialogNoTitle();
                                    CF.WaitUsingTicks(2);
                                }
                            }
                            browser.Close();
                        }
                        catch { }
                        browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength);
                        browser.Close();
                    }
                    catch { }
                    valid = false;
                }
                else
                {
                    // Manually, the user is told to close the site. The code waits while the close
                    // link remains, re-attaches to the main host, and then waits while the
                    // start-quote zip box is still shown.
                    infoBox.Update(browser.SafehWnd(), Message + " Logout and close Foremost to continue.",
                        LogFileName, true);
                    CreateZeroQuote(Message);
                    while (browser.LinkByIdExists("focusURLForm:lnkClose") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength);
                    if (browser.Exists)
                    {
                        while (browser.TextBoxByIdExists("StartNewQuoteForm:txtLocationZipcode") && !QRGlobals.NextSite &&
                               !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                    Message = "";
                }
            }
            #endregion Risk Not Submittable awaiting authorization
            // No marker matched; the caller gets null while pageFound stays true.
            return null;
        }

        /// <summary>
        /// Copies coverage values from the quote page into PQ. When AL, SC or TX is set, element
        /// ids are looked up by field reference. Otherwise fixed field names limit0 onward are
        /// read, and B and D are copied from ho. Both deductibles are always formatted from
        /// deductible.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (AL || SC || TX)
            {
                // A blank id means the field is not on the page, and the PQ value is left
                // unchanged rather than cleared.
                fieldId = GetTextFieldIDByFieldRef("DwellingInput.Limit", false);
                if (!string.IsNullOrWhiteSpace(fieldId)) PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(fieldId));

                // Coverage B is tried as a read-only div first and then as a text box. Coverage D
                // below is tried in the opposite order.
                fieldId = GetDivIDByFieldRef("OtherStructuresInputNonShredded.LimitACVHO3");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    PQ.CoverageB = CF.GetNumbersOnly(browser.DivByIdGetText(fieldId));
                }
                else
                {
                    fieldId = GetTextFieldIDByFieldRef("OtherStructuresInputNonShredded.LimitACVHO3", false);
                    if (!string.IsNullOrWhiteSpace(fieldId)) PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(fieldId));
                }

                fieldId = GetTextFieldIDByFieldRef("PersonalPropertyInput.Limit", false);
                if (!string.IsNullOrWhiteSpace(fieldId)) PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(fieldId));

                fieldId = GetTextFieldIDByFieldRef("AdditionalLivingExpenseInput.Limit", false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(fieldId));
                }
                else
                {
                    fieldId = GetDivIDByFieldRef("AdditionalLivingExpenseInput.Limit");
                    if (!string.IsNullOrWhiteSpace(fieldId)) PQ.CoverageD = CF.GetNumbersOnly(browser.DivByIdGetText(fieldId));
                }

                fieldId = GetTextFieldIDByFieldRef("PersonalLiabilityInput.Limit", false);
                if (!string.IsNullOrWhiteSpace(fieldId)) PQ.CoverageE = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(fieldId));

                fieldId = GetTextFieldIDByFieldRef("MedicalPaymentsToOthersInput.Limit", false);
                if (!string.IsNullOrWhiteSpace(fieldId)) PQ.CoverageF = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(fieldId));

                // Two field references are tried for replacement cost. The flag is set only when
                // the box reads exactly "Coverage Added" (NoRegEx) and is never set to false here.
                fieldId = GetTextFieldIDByFieldRef("ReplacementCostPersonalPropertyInput.CoverageSelection", false);
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByFieldRef("ReplacementCostDwellingCovering15YrsOrMoreInput.CoverageSelection", false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    if (browser.TextBoxByIdGetValue(fieldId, "NoRegEx") == "Coverage Added")
                        PQ.OptionalPersonalPropertyReplacementCost = true;
                }                
            }
            else
            {
                // The three layouts differ only in where E and F live. HO forms use selects limit4
                // and limit5. Programs containing "Three" read F from the text box limit3. The
                // rest read E and F from selects limit2 and limit3. C is at limit2 for HO forms
                // and limit1 otherwise.
                if (ho.FormType.Contains("HO"))
                {
                    PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit0", LogFileName));
                    PQ.CoverageB = ho.CoverageB;
                    PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit2", LogFileName));
                    PQ.CoverageD = ho.CoverageD;
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("limit4", LogFileName));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("limit5", LogFileName));
                }
                else if (programType.Contains("Three"))
                {
                    PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit0", LogFileName));
                    PQ.CoverageB = ho.CoverageB;
                    PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit1", LogFileName));
                    PQ.CoverageD = ho.CoverageD;
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("limit2", LogFileName));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit3", LogFileName));
                }
                else
                {
                    PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit0", LogFileName));
                    PQ.CoverageB = ho.CoverageB;
                    PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("limit1", LogFileName));
                    PQ.CoverageD = ho.CoverageD;
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("limit2", LogFileName));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("limit3", LogFileName));
                }
            }
            // All-other-perils and wind/hail get the same value, formatted by DeductibleFormatter
            // from the one deductible field.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", deductible);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", deductible);
        }

        /// <summary>
        /// Scans keep seeing the login marker while the page loads, so LoginVisited lets FillLogin
        /// run once per run. Later calls only update the status box.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;

                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Login is two-step: the password box may appear only after the username is sent. Any
        /// helper that reports "NoPage" ends the method, since the window has gone. After the
        /// username, the code branches into new-portal error handling, the old-portal fallback, or
        /// password entry.
        /// </summary>
        protected override void FillLogin()
        {
            // Login id field 
            string loginIdField = "mat-input-0";
            // Password field
            string passwordField = "mat-input-1";

            CF.WaitUsingTicks(2);
            browser.WaitForComplete();
            // Set 'Login id' field
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);            
            // DispatchChange is passed so the page's change handling sees the typed value, as with
            // the password box below.
            if (browser.TextBoxByIdSetValue(loginIdField, CLI.Username, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                return;
            // Check if password field is present, else click 'Continue' button
            if (!browser.TextBoxByIdExists(passwordField))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);                
                if (browser.SpanByTextClick("Continue", "Highlight") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
            }

            // This waits up to three seconds for an error card. If one is shown, the code polls
            // until the username box disappears or the run is skipped or cancelled.
            if (CheckForNewPortalLoginError())
            {
                // Wait for error to be resolved
                while (browser.TextBoxByIdExists(loginIdField) && !QRGlobals.NextSite &&
                       !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            else if (browser.SpanByTextExists("Continue to ForemostSTAR", "UseRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "No new login detected, going back to old portal.", LogFileName);
                browser.SpanByTextClick("Continue to ForemostSTAR", "UseRegEx", "Highlight");
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
                while (browser.SpanByTextExists("Continue to ForemostSTAR", "UseRegEx") &&
                       !QRGlobals.NextSite &&
                       !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
		OldFillLogin();
                OldLoginCheckForError();
            }
            else
            {
                // Set 'Password' field
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                // The Password option is passed with the password value, unlike the username call.
                if (browser.TextBoxByIdSetValue(passwordField, CLI.Password, "Highlight", "NoRegEx", "Password", "DispatchChange") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);

                // Click 'Continue' button
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.SpanByTextClick("Continue", "Highlight") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                // Reset and check to see if Security Code is needed?
                if (browser.TextBoxByIdExists(passwordField) && CheckForNewPortalLoginError())
                {
                    // Wait for error to be resolved
                    while (browser.TextBoxByIdExists(passwordField) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                else
                {
                    // Security Code
                    if (browser.ElementByTextExists("Receive a one-time verification code", "UseRegEx"))
                        MultiFactorAuthenticationPage();

                    // New Portal / Start Quote
                    if(browser.SpanByTextExists("Start quote","UseRegEx")) NewPortalPage();

                }
            }
        }

        /// <summary>
        /// Runs once per run, guarded by its visited flag, and always returns "" except "Closed
        /// Unexpectedly" when the code box or Continue reports no page. Hands-free fetches the code
        /// through MFA.MultiFactorPassThrough; manual mode waits for the user. Both paths then wait
        /// for the verification prompt to clear.
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);

            if (!MultiFactorAuthenticationPageVisited)
            {
                MultiFactorAuthenticationPageVisited = true;
                
                if (handsFree)
                {
                    //Wait for MFA options
                    if (browser.RadioButtonByIdExists("mfa-option-text-0-input"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Phone Number", LogFileName);
                        browser.RadioButtonByIdClick("mfa-option-text-0-input", "Highlight");
                        CF.WaitUsingTicks(2);
                    }

                    // Before asking the site to send anything, the quoting user's record must pass
                    // IsMfaReady. If not, a zero quote is recorded and the window closed.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), @"Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote(@"Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    // Only text delivery is automated, so a missing "Send me a text" choice also
                    // ends the quote.
                    if (!browser.SpanByTextExists("Send me a text", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), @"Send me a text not found, ForemostStar account may need a phone number added to continue.", LogFileName);
                        CreateZeroQuote(@"Multi-factor Authentication support requires a phone number as a MFA option for youre ForemostStar account.");
                        result = "Account Requires Phone Number";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    browser.SpanByTextClick("Send me a text", "UseRegEx", "Highlight");

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

                    // StartPassThrough is given Carrier_Id and client.Id and returns the code. A
                    // blank result ends the quote with a zero quote and valid cleared.
                    var mfaauth = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (String.IsNullOrWhiteSpace(mfaauth))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("enterCode", mfaauth, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.SpanByTextClick("Continue", "Highlight", "UseRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // A rejected code shows an error card. CheckForNewPortalLoginError then
                    // records the zero quote, and this step clears valid and closes the window.
                    if (CheckForNewPortalLoginError())
                    {
                        valid = false;
                        browser.Close();
                        return "";
                    }
                }
                else
                {
                    //Not Hands free
                    if (browser.RadioButtonByIdExists("mfa-option-text-0-input"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Pick a MFA code delivery option", LogFileName, true);
                        // Polls until the user picks an option, meaning a send button appears or
                        // the option radio goes away, or until the run is skipped or cancelled.
                        while (browser.RadioButtonByIdExists("mfa-option-text-0-input") &&
                               !browser.SpanByTextExists("Send me an email", "UseRegEx") &&
                               !browser.SpanByTextExists("Send me a text", "UseRegEx") &&
                               !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }

                    // If both send choices are shown, both are clicked, email first.
                    if (browser.SpanByTextExists("Send me an email", "UseRegEx")) browser.SpanByTextClick("Send me an email", "UseRegEx", "Highlight");
                    if (browser.SpanByTextExists("Send me a text", "UseRegEx")) browser.SpanByTextClick("Send me a text", "UseRegEx", "Highlight");
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete();
                    infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                    // Waits while the code box is visible, up to a MaxWait of 120 as measured by
                    // CF.ElapsedTime, or until the run is skipped or cancelled.
                    DateTime StartTime = DateTime.Now;
                    int MaxWait = 120;
                    while (browser.TextBoxByIdIsVisible("enterCode") && CF.ElapsedTime(StartTime) < MaxWait && !QRGlobals.NextSite &&
                           !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }

                // Both modes wait here until the verification prompt text is gone before the page
                // is treated as done.
                while (browser.ElementByTextExists("Receive a one-time verification code", "UseRegEx") && !QRGlobals.NextSite &&
                       !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
            }
            return "";
        }

        /// <summary>
        /// Runs once per run: it clicks "Start quote" on the portal and then waits for the quote
        /// site. Returns "NoPage" if a click finds the window gone, otherwise "".
        /// </summary>
        private string NewPortalPage()
        {
            infoBox.Update(browser.SafehWnd(), "New Portal Page", LogFileName);

            if (!NewPortalPageVisited)
            {
                NewPortalPageVisited = true;

                if (browser is AutomateChrome chrome)
                {
                    // Click -> Start Quote ForemostStar
                    try
                    {
                        AutomateChrome auto = (AutomateChrome)browser;
                        // Clicks the first span containing " Start quote" through the driver
                        // directly, then again through the helper if one still exists.
                        if (auto._driver.FindElements(By.XPath("//span[contains(text(), ' Start quote')]")).Count > 0)
                        {
                            auto._driver.FindElements(By.XPath("//span[contains(text(), ' Start quote')]"))[0].Click();
                        }

                        if (browser.SpanByTextExists(" Start quote"))
                        {
                            if (browser.SpanByTextClick(" Start quote") == "NoPage")
                                return "NoPage";
                        }


                        // Looks for the button next to the "Foremost Choice" image. If the lookup
                        // returns null, the mat-card containing "Go to ForemostSTAR" is searched
                        // instead. If it throws, the catch clicks "Start quote" at index 2.
                        IWebElement buttonHomeStar = auto.FindElementByXPath("//img[@alt=\"Foremost Choice\"]/parent::div/button");

                        if (buttonHomeStar != null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Start Quote for ForemostStar", LogFileName);
                            auto.HighlightElement(buttonHomeStar);
                            auto.ClickElement(buttonHomeStar);
                        }
                        else
                        {
                            ReadOnlyCollection<IWebElement> cards = auto.FindElementsByXPath("//mat-card");
                            IWebElement homestarCard = cards.Where(x => x.Text.Contains("Go to ForemostSTAR")).FirstOrDefault();

                            if (homestarCard != null)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking Start Quote for ForemostStar", LogFileName);
                                buttonHomeStar = homestarCard.FindElement(By.XPath("//span[contains(text(), \"Start quote\")]"));
                                auto.HighlightElement(buttonHomeStar);
                                auto.ClickElement(buttonHomeStar);
                            }
                        }
                    }
                    catch
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Start Quote for ForemostStar", LogFileName);
                        // XPATH is different for specific providers may need to add more logic

                        if (browser.SpanByTextAndIndexClick("Start quote", 2, "UseRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }


                }
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
            }
            // Polls while "Start quote" is still shown. If the attached page is not on the main
            // host, it is closed and the main site is attached to with a timeout of 3. The loop
            // ends when the span is gone or the run is skipped or cancelled.
            while (browser.SpanByTextExists("Start quote", "UseRegEx") && !QRGlobals.NextSite &&
                !QRGlobals.CancelQuoting)
            {
                string pageURL = browser.GETURL();
                // Close updated foremost tab after logging in
                if (!pageURL.Contains("foremoststar.com"))
                {
                    browser.Close();
                    browser.AttachToPageByURL("https://www.foremoststar.com/", 3);
                }
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Only Chrome automation is checked; other browsers always return false. Waits up to
        /// maxWait seconds, 3 by default, for a visible mat-card-content element. Returns false on
        /// timeout, empty text or the start-quote card, and true for any other text.
        /// </summary>
        private bool CheckForNewPortalLoginError(int maxWait = 3)
        {
            if (browser is AutomateChrome chrome)
            {
                WebDriverWait wait = new WebDriverWait(chrome._driver, System.TimeSpan.FromSeconds(maxWait));
                IWebElement errorPopUp = null;

                try
                {
                    // WebDriverWait throws a timeout exception when no card becomes visible. It is
                    // logged, errorPopUp stays null, and the method returns false.
                    errorPopUp = wait.Until(ExpectedConditions.ElementIsVisible(By.TagName("mat-card-content")));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while waiting for mat-card-content: " + ex.Message, LogFileName);
                }

                if (errorPopUp == null)
                    return false;

                string errorText = errorPopUp?.Text;
                string translatedError = "";

                if (string.IsNullOrWhiteSpace(errorText))
                    return false;

                Logging.writeLog(errorText, LogFileName);

                // The checks are separate ifs, so a later match overwrites an earlier message. The
                // final else-if copies the raw text only when nothing was translated, so a
                // "Username not found" card gives the username message, not the raw text.
                if (errorText.Contains("Password does not match our records"))
                {
                    translatedError = "Passwords did not match, please try updating your credentials in Site Manager and try again.";
                }
                if (errorText.Contains("Username not found"))
                {
                    translatedError = "Username wasn't found, please try updating your credentials in Site Manager and try again.";
                }
                // This text belongs to the start-quote card, which uses the same element, so it is
                // not treated as an error.
                if (errorText.Contains("Standard to preferred auto"))
                {
                    Logging.writeLog("Start quote page detected, no error found", LogFileName);
                    return false;
                }
                if (errorText.Contains("Incorrect code entered. Please try again or request a new code"))
                {
                    translatedError = "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.";
                }
                else if (string.IsNullOrEmpty(translatedError))
                {
                    translatedError = errorText;
                }
                infoBox.Update(browser.SafehWnd(), translatedError, LogFileName, true);
                // The message is always shown. A zero quote and result "Error" are recorded only
                // when ho is not null.
                if (ho != null)
                {
                    CreateZeroQuote(translatedError);
                    result = "Error";
                }
                return true;

            }
            return false;

        }
    }
}
