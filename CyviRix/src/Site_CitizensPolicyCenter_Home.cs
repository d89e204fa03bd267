/*
 * Drives one browser quote session for a single property carrier by detecting which portal screen
 * is showing and handing control to the matching page handler. ScanForPage is the dispatcher: it
 * attaches to a browser, decides on first run whether to reuse or restart a session, and then maps
 * the visible screen to a handler delegate, or to null when nothing matches. The handlers share
 * the instance flags, so each page is filled once per session and login and MFA state carry across
 * later scans. GetDefaults loads per-carrier settings that the login and MFA steps read
 * afterwards, and LogOut, GetPolicyId and SaveDraft are helpers the page handlers share.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.MFA;
using CyviRix.EllaNia;
using ExpectedConditions = SeleniumExtras.WaitHelpers.ExpectedConditions;

#endregion

namespace CyviRix
{
    /// <summary>
    ///     A quote session for this carrier.
    /// </summary>
    public sealed partial class Site_CitizensPolicyCenter_Home
        : WebSitePropertyCarrier, IDisposable
    {
        #region Variables

        /// <summary>
        /// Carrier default values loaded by GetDefaults; each stays null when its default name is
        /// not configured.
        /// </summary>
        private string proofOfPrimaryResidency;
        private string proofOfPrimaryResidencyForDP3;
        private string agentCode;
        /// <summary>
        /// Read from a carrier default by GetDefaults; when false, NewMFAPage gives up on the first
        /// expired code instead of asking for a resend.
        /// </summary>
        private bool retryExpiredMFACode;
        /// <summary>
        /// Set on the first scan that finds a browser, so the window is maximized and brought
        /// forward only once per session.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// Guards NewMFAPage so the send, wait and verify sequence runs once per visit; it is reset
        /// to false only when a bad or expired code triggers a retry.
        /// </summary>
        private bool MfaPageVisited = false;
        /// <summary>
        /// Counts bad-code retries in NewMFAPage; with the check against 1, the site gives at most
        /// one re-prompt before it gives up.
        /// </summary>
        private int badCodeRetries = 0;
        /// <summary>
        /// Counts resends after an expired code; like badCodeRetries it allows one retry, and only
        /// when retryExpiredMFACode is true.
        /// </summary>
        private int mfaExpiredCodeRetries = 0;
        private bool PolicyCenterHomePageVisited = false;
        private bool AccountSearchPageVisited = false;
        private string accountType;
        /// <summary>
        /// Lets ScanForPage route to PasswordExpirationPage once; after the handler runs, the same
        /// warning no longer matches and the scan falls through to the next screen test.
        /// </summary>
        private bool PasswordExpirationPageVisited = false;
        private bool CreateAccountPageVisited = false;
        private string clientPrefix;
        private string clientSuffix;
        private string primaryPhoneType;
        private string phoneHome;
        private string phoneWork;
        private string phoneCell;
        private string emailAddress;
        private string secondaryEmailAddress;
        private string entityType;
        private string personType;
        private bool AccountSummaryPageVisited = false;
        private bool NewSubmissionPageVisited = false;
        private string propertyPolicyEffectiveDate;
        private bool PolicyTypePageVisited = false;
        private string perilsToQuote;
        private bool contentsOnly;
        private string structure;
        private string policyType;
        private bool PolicyInfoPageVisited = false;
        private bool noPriorSurcharge;
        private bool PropertyAddressPageVisited = false;
        private bool addressSame;
        private string propertyAddress;
        private string address2;
        private string protectionClass;
        private bool CoveragesPageVisited = false;
        private string coverageA;
        private string coverageBPct;
        private string coverageC;
        private string coverageE;
        private bool windOnly;
        private string allOtherPerilsDeductible;
        private string hurricaneDeductible;
        private string windHailDeductible;
        private string replacementCost;
        private string sinkholeLossCoverage;
        private string vandalism;
        private string lawAndOrdinance;
        private bool DwellingPageVisited = false;
        private string residenceType;
        private string numberOfFamilies;
        private string occupancy;
        private string usage;
        /// <summary>
        /// Pairs of string values held in a list, so more than one unoccupied-months entry can be
        /// kept at a time.
        /// </summary>
        private List<Tuple<string, string>> monthsUnoccupied;
        private string burglarAlarm;
        private string fireAlarm;
        private string sprinklers;
        private bool DwellingConstructionPageVisited = false;
        private string stories;
        private string unitsInBuilding;
        private string constructionType;
        private string unitsInFirewall;
        private string buildingType;
        private WindMitFeatureChart windMitFeatureChart;
        private string roofCover;
        private string roofShape;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string secondaryWaterResistance;
        private string openingProtection;
        private string windSpeed;
        private string bceg;
        private string windDesign;

        /// <summary>
        /// Instance flag for a one-time page refresh when the screen is unknown; it is a field so
        /// the one-time state lasts across scans.
        /// </summary>
        private bool pageUnknownAlreadyRefreshed;
        private MobileHome mh;
        private string mhSurcharge;
        private string mhANSI;
        private string mhLocation;
        private string fireHydrantWithin1000ft;
        private string siteTerritoryCode;
        #endregion

        #region Constructors

        /// <summary>
        ///     Default constructor which creates quotes.
        /// </summary>
        /// <param name="belmeRo">Main Window</param>
        /// <param name="C">Client Form Details</param>
        /// <param name="H">Home Form Object</param>
        /// <param name="HandsFree">Is site being run Handsfree?</param>
        /// <param name="TreeNode">TreeNode is used to Update the TreeView</param>
        public Site_CitizensPolicyCenter_Home(FormBelmeRo belmeRo, Client C, HO H,
    bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            
        }
    #endregion

        /// <summary>
        ///     Browser automation settings.
        /// </summary>
        protected override void SetBrowserSettings()
        {
            // The settings apply only when the automation object is the Chrome implementation; any
            // other browser type keeps its own timeouts.
            var chromeSettings = browser as AutomateChrome;
            if (chromeSettings != null)
            {
                // A very short implicit wait keeps the many element-exists probes in ScanForPage
                // from stalling on each miss, while the page-load timeout still allows slow portal
                // screens.
                chromeSettings.ImplictWaitTimeout = 0.1;
                chromeSettings.PageLoadTimeout = 30;
            }
        }

        /// <summary>
        ///     Name of Carrier
        /// </summary>
        public override string CarrierName => "Citizens Policy Center";

        /// <summary>
        ///     Unique Identifier of Carrier
        /// </summary>
        public override Guid Carrier_Id => new Guid("5774fca7-87a6-424b-abe6-277839ea9bb4");

        /// <summary>
        /// Gives one account name its own creation URL; every other login falls through to the base
        /// class URL.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (CLI.Username == "jsample") return "https://tri-policy-01.citizensfla.com/";
            return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Reopens an existing quote in one of two ways. The literal "citizens" searches by the
        /// client's last name and then clicks the quote row. Any other non-empty value is typed
        /// into the submission search box and searched. An empty ID only opens My Submissions. A
        /// handler that returns "NoPage" ends the method early.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // An email verification prompt can show before the portal loads, so the code is
            // requested and the user is asked to finish it by hand.
            if (browser.ButtonByIdExists("readOnlyEmail_ver_but_send"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked send verification email code", LogFileName);
                if (browser.ButtonByIdClick("readOnlyEmail_ver_but_send", "Highlight") == "NoPage") return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email, click Verify Code and Continue", LogFileName, true);
                // Polls until the portal menu links appear, or until the 180 limit on
                // CF.ElapsedTime is reached.
                DateTime startTime = DateTime.Now;
                while (!browser.DivByIdExists("Desktop-MenuLinks", "UseRegEx") && CF.ElapsedTime(startTime) < 180) CF.WaitUsingTicks(1);
            }

            CF.WaitUsingTicks(1);
            if (PolicyID == "citizens")
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Property Insurance Policy Center", LogFileName);
                if (browser.LinkByTextClick("Property Insurance Clearinghouse", "Highlight") == "NoPage") return;
                CF.WaitUsingTicks(2);

                //Search Name
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                // Special characters and digits are removed from the last name before searching,
                // and the same cleanup is applied to the name that selects the table row below.
                browser.TextBoxByIdSetValue("Keyword", CF.RemoveSpecialCharactersAndNumbers(client.NameLast), "Highlight", "NoRegEx");
                browser.SpanByIdClick("SearchButton", "Highligh");
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking Quotes Tab", LogFileName);
                browser.SpanByTextClick("Quotes");

                infoBox.Update(browser.SafehWnd(), "Clicking Quote", LogFileName);
                // The quote row is matched by the exact text "First Last" built from the cleaned
                // names, so a client whose stored name differs from the portal's text will not be
                // clicked.
                browser.TableCellByTextClick(CF.RemoveSpecialCharactersAndNumbers(client.NameFirst) + " " + CF.RemoveSpecialCharactersAndNumbers(client.NameLast), "NoRegEx");

            }
            else
            {
                if (browser.Exists)
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked My Submissions", LogFileName);
                    browser.DivByTextClick("My Submissions");

                    CF.WaitUsingTicks(1);
                    // Without a policy ID the method stops on the My Submissions list and does not
                    // search.
                    if (!string.IsNullOrEmpty(PolicyID))
                    {
                        var divID = "DesktopSubmissions-DesktopSubmissionsScreen-SubmissionSearch";
                        // The search box is tried first by name with dash-separated IDs, then by
                        // id with colon-separated IDs, because the portal can render either form;
                        // the search button below is chosen the same way.
                        if (browser.TextBoxByNameExists(divID))
                        {
                            infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);
                            if (browser.TextBoxByNameSetValue(divID, PolicyID, "Highlight", "Change", "Blur") == "NoPage") return;
                        }
                        else
                        {
                            divID = "DesktopSubmissions:DesktopSubmissionsScreen:SubmissionSearch-inputEl";
                            infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);
                            if (browser.TextBoxByIdSetValue(divID, PolicyID, "Highlight", "Change", "Blur") == "NoPage") return;
                        }
                        CF.WaitUsingTicks(1);

                        // The colon-form button ID is preferred, and the dash form is used when
                        // the colon form is not present.
                        divID = "DesktopSubmissions:DesktopSubmissionsScreen:SubmissionSearch_Button";
                        if (!browser.DivByIdExists(divID))
                            divID = "DesktopSubmissions-DesktopSubmissionsScreen-SubmissionSearch_Button";

                        infoBox.Update(browser.SafehWnd(), "Searching Policy ID", LogFileName);
                        if (browser.DivByIdClick(divID, "Highlight", "UseRegEx") == "NoPage") return;
                    }

                }
            }
        }

        /// <summary>
        /// Each lookup takes the first default with a matching name, and the null-conditional gives
        /// null when there is none.
        /// </summary>
        protected override void GetDefaults()
        {
            proofOfPrimaryResidency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CitizensProofOfPrimaryResidency")?.DefaultValue;
            proofOfPrimaryResidencyForDP3 = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CitizensDP3ProofOfPrimaryResidency")?.DefaultValue;
            agentCode = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CitizensAgentCode")?.DefaultValue;
            // TryParse writes false on null or unparsable text, so a missing default turns off
            // expired-code retries; "true" in any letter case turns them on.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CitizensPolicyCenterRetryExpiredMFACode")?.DefaultValue, out retryExpiredMFACode);
        }

        /// <summary>
        /// Returns the handler for the current screen, CreateSite on a first run with no browser,
        /// or null when no screen matches. pageFound records whether a page was recognized. The
        /// screen tests run in a fixed order and the first match wins, so login, password and MFA
        /// prompts take priority over the workflow screens.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            // Attaches to any open browser page whose URL matches "citizens", waiting up to
            // AttachToPageTimeoutLength.
            browser.AttachToPageByURL("citizens", AttachToPageTimeoutLength);  

            // A session already open on the first scan is logged out automatically in hands-free
            // mode. Otherwise the user chooses whether to reuse it, and No logs it out.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    LogOut();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A new TopMost form is used as the owner so the question appears above the
                    // browser window.
                    if (MessageBox.Show(new Form { TopMost = true }, $"BelmeRo has detected that you already have {CarrierName} open." +
                                                                     Environment.NewLine + Environment.NewLine +
                                                                     "If this is the same lead you are running now, would you like to fill the existing page?" +
                                                                     Environment.NewLine +
                                                                     "(No will close window and start a new session)",
                            CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.No)
                    {
                        LogOut();
                    }
                }
            }

            // With no browser, only the first scan returns CreateSite to open one. Later scans
            // return null, so a window closed mid-run is not reopened here.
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
            else
            {
                // Maximize and BringToFront can throw on some window states, so their exceptions
                // are swallowed to keep the scan going.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try { browser.Maximize(); browser.BringToFront(); } catch { }
                }

                pageFound = true;
                firstRun = false;
                // The sign-in box is tested before anything else, so a logged-out session always
                // goes to LoginPage.
                if (browser.TextBoxByIdExists("signInName"))
                {
                    return LoginPage;
                }
                else
                {
                    // In hands-free mode, a session that skipped our own login is logged out and
                    // reloaded, so that credentials are entered by FillLogin. If no sign-in box
                    // appears after the reload, a zero quote is recorded and the run is marked
                    // invalid.
                    if (handsFree && !LoginVisited)
                    {
                        LogOut();
                        CF.WaitUsingTicks(2);
                        browser.GoTo(GetCreateSiteURL());
                        CF.WaitUsingTicks(2);
                        if (!browser.TextBoxByIdExists("signInName"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to quote.");
                            LogOut(true);
                            valid = false;
                            return null;
                        }
                    }

                    // Each test looks for a screen's title-bar div ID as a regular expression, and
                    // the first match picks the handler. For example, a page with both the menu
                    // links and an account title bar goes to PolicyCenterHomePage, because that
                    // test comes first.
                    if (browser.ElementByTextExists("Your password expires in next", "UseRegEx") && !PasswordExpirationPageVisited) return PasswordExpirationPage;
                    else if (browser.TextBoxByIdExists("newPassword")) return ChangePasswordPage;
                    else if (browser.ButtonByIdExists("readOnlyEmail_ver_but_send")) return NewMFAPage;
                    else if (browser.DivByIdExists("Desktop-MenuLinks", "UseRegEx")) return PolicyCenterHomePage;
                    else if (browser.DivByIdExists("NewAccountScreen-ttlBar", "UseRegEx")) return AccountSearchPage;
                    else if (browser.DivByIdExists("CreateAccountScreen-ttlBar", "UseRegEx")) return CreateAccountPage;
                    else if (browser.DivByIdExists("AddressValidationSelectScreen-ttlBar", "UseRegEx")) return StandardizeAddressPage;
                    else if (browser.DivByIdExists("AccountFile_SummaryScreen-ttlBar", "UseRegEx")) return AccountSummaryPage;                    
                    else if (browser.DivByIdExists("NewSubmissionScreen-ttlBar", "UseRegEx")) return NewSubmissionPage;
                    else if (browser.DivByIdExists("PreQualificationScreen-ttlBar", "UseRegEx")) return PolicyTypePage;
                    else if (browser.DivByIdExists("PolicyInfoScreen-ttlBar", "UseRegEx")) return PolicyInfoPage;
                    else if (browser.DivByIdExists("HOLocationHOEScreen-ttlBar", "UseRegEx")) return PropertyAddressPage;
                    else if (browser.DivByIdExists("PrefillPopup-ttlBar", "UseRegEx")) return PropertyInformationResultsPage;
                    else if (browser.DivByIdExists("HOCoveragesHOEScreen-ttlBar", "UseRegEx")) return CoveragesPage;
                    else if (browser.DivByIdExists("HODwellingHOEScreen-ttlBar", "UseRegEx")) return DwellingPage;
                    else if (browser.DivByIdExists("HODwellingConstructionHOEScreen-ttlBar", "UseRegEx")) return DwellingConstructionPage;
                    else if (browser.DivByIdExists("QuoteScreen-ttlBar", "UseRegEx")) return PremiumPage;

                    // Null tells the caller that no known screen was recognized on this scan, even
                    // though pageFound is true.
                    return null;
                }
            }
        }

        /// <summary>
        /// Credentials are filled only on the first visit. Later visits, such as after the user
        /// returns to the sign-in page, only log progress, and the empty string lets the scan loop
        /// continue.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the username and password, submits, and then checks for a page-level error. An
        /// error becomes a zero quote when a home object exists, and in hands-free mode the run
        /// also ends and the browser closes. The method then blocks while the sign-in box stays
        /// visible, until the user signs in or the run is moved on or cancelled.
        /// </summary>
        protected override void FillLogin()
        {
            CF.WaitUsingTicks(3);
            browser.WaitForComplete();
            infoBox.Update(browser.SafehWnd(), "Entering Username", LogFileName);
            browser.TextBoxByIdSetValue("signInName", CLI.Username, "Highlight");

            infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName);
            browser.TextBoxByIdSetValue("password", CLI.Password, "Password", "Highlight");

            infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
            browser.ButtonByIdClick("next", "Highlight");
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();

            if (browser.DivByClassIsVisible("error pageLevel"))
            {
                string errorText = browser.DivByClassGetText("error pageLevel");
                Logging.writeLog("MFA Page Login Error: " + errorText, LogFileName);
                // An unrecognized-account error is replaced with a clearer message, and a setup
                // guide line is added to pqMessages, which the zero quote carries.
                if (errorText.Contains("We can't seem to find your account"))
                {
                    errorText = "Citizens Policy Center's new portal doesn't recognize your account. You may need to set up the account. Please check Messages for a URL for assistance or reach out to Citizens for help.";
                    pqMessages += "Guide for new account setup: https://www.citizensfla.com/-/20250306-new-enhanced-policycenter-login " + Environment.NewLine + Environment.NewLine;
                }
                infoBox.Update(browser.SafehWnd(), errorText, LogFileName, true);
                // A zero quote is recorded only when a home object exists. Only hands-free runs
                // mark the run invalid and close the browser; an attended run leaves the page open
                // for the user.
                if (ho != null)
                {
                    CreateZeroQuote(errorText, "", pqMessages);

                    if (handsFree)
                    {
                        valid = false;
                        result = "Login Error";
                        browser.Close();
                    }
                }
            }

            while (browser.TextBoxByIdExists("signInName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Handles the password-expiring warning. Hands-free runs add the remaining days to addDesc
        /// and click Continue, while attended runs wait for the user. Both paths then block until
        /// the warning text is gone or the run is skipped or cancelled.
        /// </summary>
        string PasswordExpirationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Password Expiring Page", LogFileName);
            PasswordExpirationPageVisited = true;

            if (handsFree)
            {
                var warningMessage = browser.DivByIdGetText("warningContainer");
                addDesc += $"Password expiring in {CF.GetNumbersOnly(warningMessage)} days.";

                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                if (browser.ButtonByValueClick("Continue", "Highlight", "NoRegEx") == "NoPage") return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password expiring soon, change password or click Continue.", LogFileName, true);
            }
            while (browser.ElementByTextExists("Your password expires in next", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// An expired password cannot be handled automatically. Hands-free runs record a zero quote
        /// and close the browser, and attended runs wait until the new-password box disappears.
        /// </summary>
        string ChangePasswordPage()
        {
            infoBox.Update(browser.SafehWnd(), "Change Password Page", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Password Expired", LogFileName);

            if (handsFree)
            {
                CreateZeroQuote("Password Expired");
                result = "Password Expired";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Change Password or Close Citizens Policy Center to continue with next quote", LogFileName, true);
            }
            while (browser.TextBoxByIdExists("newPassword") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Handles email verification. The code is requested, then the input box is awaited.
        /// Hands-free runs fetch the code through MultiFactorPassThrough, submit it, and handle bad
        /// or expired codes by re-entering this method. Attended runs wait for the user to type the
        /// code, then click Continue. Once MfaPageVisited is set, the method returns at once until
        /// a retry path resets it.
        /// </summary>
        private string NewMFAPage()
        {
            infoBox.Update(browser.SafehWnd(), "MFA Page", LogFileName);

            if (!MfaPageVisited)
            {
                MfaPageVisited = true;

                if (browser.ButtonByIdExists("readOnlyEmail_ver_but_send"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked send verification email code", LogFileName);
                    if (browser.ButtonByIdClick("readOnlyEmail_ver_but_send", "Highlight") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete();
                }

                // Waits up to the limit of 30 for the code input to appear, leaving early on
                // cancel or next-site.
                DateTime waitTimerStart = DateTime.Now;
                while (!browser.TextBoxByIdExists("readOnlyEmail_ver_input") && CF.ElapsedTime(waitTimerStart) < 30 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    CF.WaitUsingTicks(1);

                if (handsFree)
                {
                    // The pass-through needs a phone number or email on the quoting user, so
                    // hands-free quoting stops here with a zero quote when neither is set.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // Blocks until a code arrives through the pass-through keyed by this carrier
                    // and client, or until it gives up, which this method treats as an empty or
                    // whitespace result.
                    var mfaCode = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);

                    if (string.IsNullOrWhiteSpace(mfaCode))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Entered MFA Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("readOnlyEmail_ver_input", mfaCode, "Highlight", "ClearUsingKeyboard") == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Clicked Verify", LogFileName);
                    if (browser.ButtonByIdClick("readOnlyEmail_ver_but_verify", "Highlight") == "NoPage") return "";
                    
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(2);
                    waitTimerStart = DateTime.Now;
                    // Waits for the input to leave the screen after Verify, so that the failure
                    // messages below are checked only after the portal has responded.
                    while (browser.TextBoxByIdIsVisible("readOnlyEmail_ver_input") && CF.ElapsedTime(waitTimerStart) < 10 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        CF.WaitUsingTicks(1);

                    // Bad-code path. On the first failure badCodeRetries goes from 0 to 1 and the
                    // method calls itself again to fetch a fresh code. On a second failure the
                    // check 1 >= 1 stops the run with a zero quote.
                    if (browser.DivByIdIsVisible("readOnlyEmail_fail_retry"))
                    {
                        Logging.writeLog("MFA Fail reason: " + browser.DivByIdGetText("readOnlyEmail_fail_retry"), LogFileName);
                        if (badCodeRetries >= 1)
                        {
                            infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                            CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                            valid = false;
                            browser.Close();
                            return "";
                        }
                        badCodeRetries++;

                        infoBox.Update(browser.SafehWnd(), "Bad code entered, resending QR MFA prompt.", LogFileName);
                        // The visited flag is cleared before the recursive call; otherwise the
                        // re-entered method would skip straight to its return.
                        MfaPageVisited = false;
                        return NewMFAPage();
                    }
                    else if (browser.DivByIdIsVisible("readOnlyEmail_fail_code_expired"))
                    {
                        Logging.writeLog("MFA Fail Reason: " + browser.DivByIdGetText("readOnlyEmail_fail_code_expired"), LogFileName);
                        // Expired-code path. When retries are disabled the run stops at once. When
                        // they are enabled, the first expiry clicks resend and retries, and a
                        // second expiry stops.
                        if (!retryExpiredMFACode || mfaExpiredCodeRetries >= 1)
                        {
                            infoBox.Update(browser.SafehWnd(), "Time expired, and retried once. Exiting.", LogFileName);
                            CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                            valid = false;
                            browser.Close();
                            return "";
                        }

                        mfaExpiredCodeRetries++;
                        infoBox.Update(browser.SafehWnd(), "Time expired, resending code.", LogFileName);
                        if (browser.ButtonByIdClick("readOnlyEmail_ver_but_resend", "Highlight") == "NoPage") return "";

                        MfaPageVisited = false;
                        return NewMFAPage();
                    }

                    waitTimerStart = DateTime.Now;
                    // After a successful verify, the method waits up to the limit of 30 for the
                    // Continue button, clicks it, and then blocks until the button is gone so the
                    // next scan sees the following screen.
                    while (!browser.ButtonByIdExists("continue", "UseRegEx") && CF.ElapsedTime(waitTimerStart) < 30 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ButtonByIdClick("continue", "Highlight", "UseRegEx") == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                    while (browser.ButtonByIdExists("continue", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        CF.WaitUsingTicks(1);
                }
                else
                {
                    // In attended mode the user types the code; the code here only waits and
                    // clicks Continue for them.
                    infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email and click Verify Code", LogFileName, true);
                    
                    // On Chrome, waits up to five seconds for the code input to become clickable,
                    // through the underlying WebDriver. A timeout or lookup exception is swallowed
                    // and the polling below still runs.
                    if (browser is AutomateChrome)
                    {
                        try
                        {
                            var chromeBrowser = (AutomateChrome)browser;
                            new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(5)).Until(ExpectedConditions.ElementToBeClickable(By.XPath(XPathBuilder.Create("readOnlyEmail_ver_input", LogFileName, "input", "@id"))));
                        }
                        catch { }
                    }

                    // Waits while the code input is present and visible, up to the limit of 180,
                    // which gives the user time to enter and verify the code.
                    DateTime startTime = DateTime.Now;
                    while (browser.TextBoxByIdExists("readOnlyEmail_ver_input") && browser.TextBoxByIdIsVisible("readOnlyEmail_ver_input") && CF.ElapsedTime(startTime) < 180 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                    startTime = DateTime.Now;
                    while (!browser.ButtonByIdExists("continue", "UseRegEx") && CF.ElapsedTime(startTime) < 30 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);

                    // Continue is clicked only if it appeared within the wait above; otherwise the
                    // method returns and leaves the next scan to find the current screen.
                    if (browser.ButtonByIdExists("continue", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("continue", "Highlight", "UseRegEx") == "NoPage") return "";
                        while (browser.ButtonByIdExists("continue", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Logs out through the settings menu. With close set, it also closes the browser if it
        /// still exists; without it, the window stays open for a fresh login.
        /// </summary>
        private void LogOut(bool close = false)
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Settings", LogFileName);
            browser.DivByIdClick("TabBarWidget--settings", "UseRegEx");
            browser.WaitForComplete();

            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
            browser.DivByIdClick("TabBar-Logout", "UseRegEx");
            browser.WaitForComplete();
            CF.WaitUsingTicks(5);

            if (browser.Exists && close) browser.Close();
        }

        /// <summary>
        /// Reads the job number from the quote summary when that field exists. Otherwise it falls
        /// back to the wizard title with the "Quick Quote" label removed, so a title of "Quick
        /// Quote ABC" gives "ABC". It returns an empty string when neither element is present.
        /// </summary>
        private string GetPolicyId()
        {
            if (browser.DivByIdExists("SubmissionWizard-SubmissionWizard_QuoteScreen-Quote_SummaryDV-JobNumber", "NoRegEx"))
            {
                return browser.DivByIdGetText("SubmissionWizard-SubmissionWizard_QuoteScreen-Quote_SummaryDV-JobNumber", "NoRegEx");
            }
            else if (browser.DivByClassExists("gw-Wizard--Title", "NoRegEx"))
            {
                return browser.DivByClassGetText("gw-Wizard--Title", "NoRegEx").Replace("Quick Quote", "").Trim();
            }
            return "";
        }

        /// <summary>
        /// Clicks the toolbar Draft button. It returns "Closed Unexpectedly" when the click reports
        /// no page, and an empty string otherwise.
        /// </summary>
        private string SaveDraft()
        {
            infoBox.Update(browser.SafehWnd(), "Saving Draft", LogFileName);
            if (browser.DivByIdClick("JobWizardToolbarButtonSet-Draft", "Highlight", "UseRegEx") == "NoPage") return "Closed Unexpectedly";
            browser.WaitForComplete();
            return "";
        }
    }
}
