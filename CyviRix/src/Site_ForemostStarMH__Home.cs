/*
 * Automates a mobile home quote on a carrier's web site through a browser wrapper.
 * CarrierSpecificTranslator first turns the lead, mobile home and claim data into site-ready
 * strings held in this class's fields, and every page handler reads those fields, so it must run
 * before any handler. ScanForPage attaches to the site, recognises the current page from marker
 * elements and returns the matching handler. Each handler fills its page only on its first entry,
 * guarded by a Visited flag, then waits while the page is still shown, with NextSite or
 * CancelQuoting ending the wait. Coverages reads the premium, copies coverages onto PQ through
 * GetCurrentCoverages and saves the quote.
 */
using OpenQA.Selenium;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    /// <summary>
    /// Carrier-specific subclass: the overrides supply identity, login and page detection, and the
    /// private handlers fill one site page each. Handlers return "NoPage" when a browser call
    /// reports the page gone, and "" otherwise.
    /// </summary>
    internal class Site_ForemostStarMH__Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Visited flags are set on a handler's first entry, so a later scan that returns the same
        /// handler waits without refilling the form. StartNewQuoteVisited is also read by
        /// ScanForPage, which stops routing to the start page once it has been filled.
        /// </summary>
        private bool StartNewQuoteVisited = false;
        private bool PolicyInformationVisited;
        private bool InsuredInformationVisited;
        private bool LocationInformationVisited;
        private bool HomeInformationVisited;
        private bool CoveragesVisited;
        /// <summary>
        /// Set the first time a scan finds an open browser, so the window is maximized and brought
        /// to front only once per run.
        /// </summary>
        public bool siteMaxed;

        /// <summary>
        /// Filled by CarrierSpecificTranslator except testError, which holds the last site error
        /// message passed to CreateZeroQuote.
        /// </summary>
        public string product,
            policyEffectiveDate,
            usageType,
            testError,
            entityType;
        /// <summary>
        /// Loaded from GetMobileHomeDetails; when it comes back null, park, width, length, tiedDown
        /// and approvedPark stay null and the handlers skip or pass them as they are.
        /// </summary>
        public MobileHome mh;
        /// <summary>
        /// width and length are digit strings where "0" means unknown and is skipped in
        /// HomeInformation; coverageA, coverageB and coverageC may be replaced by the estimator
        /// results; checkBoxName is scratch space for Coverages.
        /// </summary>
        public string
            park, tiedDown, approvedPark, length, stoveOrFireplace, coverageA, coverageB,
            coverageC, coverageE, includeWind, hurricaneDeductibleId, width, checkBoxName,
            inCity;
        /// <summary>
        /// Classification is always the manufactured or mobile home option; dwellingUse comes from
        /// GetDwellingUsage. Both are consumed only by StartNewQuote.
        /// </summary>
        public string dwellingClassification;
        public string dwellingUse;
        public bool PostalAddressVisited;
        /// <summary>
        /// "No" only when the co-applicant relationship is "Roommate"; answers the resident family
        /// member question on the insured page.
        /// </summary>
        private string isCoAppAFamilyMember;
        /// <summary>
        /// Starts as "No" in CarrierSpecificTranslator and only GetClaims can turn it to "Yes".
        /// </summary>
        private string anyLosses;
        /// <summary>
        /// Assigned only for TX, so elsewhere it stays null, and GetCurrentCoverages copies that
        /// null onto PQ.AllOtherPerils.
        /// </summary>
        private string aop;

        /// <summary>
        /// Passes every argument to the base class; this class does no setup of its own until
        /// CarrierSpecificTranslator runs.
        /// </summary>
        public Site_ForemostStarMH__Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false,
            TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        public override string CarrierName => "ForemostStar";

        /// <summary>
        /// Builds a new Guid from the same fixed string on each read, so every read yields an equal
        /// value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("46795A8E-BCB8-4D69-B3CA-FD01E85B5DAB");
        /// <summary>
        /// Copies coverage amounts onto PQ and reads the hurricane deductible from the live page.
        /// Exceptions are shown to the user instead of propagating, so the caller in Coverages
        /// still goes on to save the quote.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                PQ.CoverageA = ho.CoverageA;
                PQ.CoverageB = ho.CoverageB;
                PQ.CoverageC = ho.CoverageC;
                PQ.CoverageD = ho.CoverageD;
                PQ.CoverageE = ho.CoverageE;
                PQ.CoverageF = ho.CoverageF;
                PQ.AllOtherPerils = aop;

                // The checks run in order $500, 2%, 5%, 10%, and the first checked box wins; with
                // none checked the deductible is recorded as an empty string.
                if (browser.CheckBoxByNameChecked(GetCheckBoxName("500 HURRICANE DEDUCTIBLE"), LogFileName, "NoRegEx"))
                    PQ.HurricaneDeductible = "$500";
                else if (browser.CheckBoxByNameChecked(GetCheckBoxName("2% HURRICANE DEDUCTIBLE"), LogFileName, "NoRegEx"))
                    PQ.HurricaneDeductible = "2%";
                else if (browser.CheckBoxByNameChecked(GetCheckBoxName("5% HURRICANE DED"), LogFileName, "NoRegEx"))
                    PQ.HurricaneDeductible = "5%";
                else if (browser.CheckBoxByNameChecked(GetCheckBoxName("10% HURRICANE DED"), LogFileName, "NoRegEx"))
                    PQ.HurricaneDeductible = "10%";
                else
                    PQ.HurricaneDeductible = "";
            }
            catch (Exception e)
            {
                // A fresh TopMost form is the owner so the error box appears above the browser
                // window.
                MessageBox.Show(new Form() { TopMost = true }, e.ToString(), "PropertyQuote Creation Error");
            }
        }
        /// <summary>
        /// Fills the sign-in form. It polls for the username box until it appears or CF.ElapsedTime
        /// reaches 10, then fills the form either way. Each step stops the login as soon as a
        /// browser call reports "NoPage".
        /// </summary>
        protected override void FillLogin()
        {
            DateTime dtStart;
            dtStart = DateTime.Now;
            // wait for the entry box to show
            while (!browser.TextBoxByIdExists("okta-signin-username") && CF.ElapsedTime(dtStart) < 10)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("okta-signin-username", CLI.Username, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            // The extra "Password" option is passed only for this field; the username call omits
            // it.
            if (browser.TextBoxByIdSetValue("okta-signin-password", CLI.Password, "Highlight", "NoRegEx", "Password", "DispatchChange") == "NoPage")
                return;

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("okta-signin-submit", "Highlight", "NoRegEx") == "NoPage")
                return;
        }
        /// <summary>
        /// Opening an existing policy by id does nothing for this carrier.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
        }
        /// <summary>
        /// Finds the carrier page and picks the handler for it. On the first run with no window
        /// open it returns CreateSite; on later scans with no window it returns null with pageFound
        /// false. When a window exists, the first marker matched in the chain below decides the
        /// handler, so the order of checks matters when a page holds more than one marker.
        /// </summary>
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            pageFound = false;
            // Hosts are tried from most specific to least, and the last attempt accepts any page
            // on the base domain.
            browser.AttachToPageByURL("dc.foremoststar.com", 1, true);
            if (!browser.Exists)
                browser.AttachToPageByURL("legacy.foremoststar.com", 1, true);
            if (!browser.Exists)
                browser.AttachToPageByURL("foremoststar.com", 1, true);

            // An already open session is handled only on the first scan. Hands-free mode logs out
            // and closes it without asking; otherwise the user chooses, and Yes keeps the window
            // for filling.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.LinkByTextClick("Logout");                
                    browser.Close();
                    browser = null;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have the ForemostStar site open.\r\n\r\nIf this is the same lead you are running now, would you like to fill the existing page?  \r\n(No will close window and start a new session)", "ForemostStar Site Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing ForemostStar", LogFileName);
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                        browser = null;
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }
            // With no window on the first run, firstRun is cleared and pageFound set so the caller
            // opens a new site through CreateSite; on any later scan the missing window means
            // nothing was found.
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
                // Window failures here are swallowed, and siteMaxed is already true, so no retry
                // happens on later scans.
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
                pageFound = true;
                firstRun = false;
                // The login page is checked first, and the start page only until it has been
                // filled once, so a lingering start form falls through to the later markers.
                if (browser.TextBoxByIdExists("okta-signin-username"))
                    return LoginPage;
                else if (browser.SelectListByIdExists("StartNewQuoteForm:cmbDwellingClassification") && !StartNewQuoteVisited)
                    return StartNewQuote;
                else
                {
                    // Pages outside the dc host are framed, so the scan attaches to the "top" and
                    // "bottom" frames before the element checks below. Redirects can make these
                    // calls throw, hence the empty catch.
                    try
                    {
                        // Need try / catch as site redirects and crashes tester.
                        if (browser.Exists && !browser.GETURL().Contains("dc.foremoststar.com"))
                        {
                            browser.FrameAttachByName("top");
                            browser.FrameAttachByName("bottom");
                        }
                    }
                    catch
                    {
                    }
                    // Policy information is detected by the county select's id, while
                    // PolicyInformation waits on the same select looked up by name.
                    if (browser.SelectListByIdExists("county", LogFileName))
                        return PolicyInformation;
                    else if (browser.SelectListByNameExists("replaceAddress", LogFileName) || browser.SelectListByNameExists("replaceCountyCode", LogFileName))
                        return PostalAddress;
                    else if (browser.SelectListByNameExists("insuredType", LogFileName))
                        return InsuredInformation;
                    else if (browser.SelectListByNameExists("inPark", LogFileName))
                        return LocationInformation;
                    else if (browser.TableCellByTextExists("Park Selection", LogFileName))
                        return ParkSelection;
                    else if (browser.TextBoxByNameExists("modelYear", LogFileName))
                        return HomeInformation;
                    else if (browser.TextBoxByNameExists("otherStructuresLimit", LogFileName))
                        return Coverages;
                    else
                    {
                        // With no form marker matched, the bill info div is checked for
                        // underwriting edits; failing that, the scan pauses through
                        // CF.WaitUsingTicks(0.5) and reports nothing.
                        if (browser.DivByIdExists("DivBillInfo", LogFileName))
                        {
                            string Text = browser.DivByIdGetText("DivBillInfo");
                            if (!string.IsNullOrEmpty(Text) && Text.Contains("Underwriting Edits"))
                                return UnderwritingEdits;
                        }
                        CF.WaitUsingTicks(0.5);
                        return null;
                    }

                }
            }
        }
        /// <summary>
        /// Fills credentials once per run (LoginVisited), then stays while the password box is
        /// present. On a sign-in failure, hands-free mode saves a zero quote, marks the run invalid
        /// and closes the browser. Interactive mode reloads credentials once per call and refills
        /// the form only if they changed.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            // Limits the credential reload and refill to the first failure seen during this call,
            // so the user is not prompted again every second.
            bool visitOnce = false;
            while (browser.TextBoxByIdExists("okta-signin-password") && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Sign in failed!") || browser.ParaByTextExists("Sign in failed!"))
                {

                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);

                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        browser.CloseDialogNoTitle();
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!visitOnce)
                        {
                            visitOnce = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Keeps what CLI referred to before the reload, so its username and
                            // password can be compared with CLI afterward.
                            CyviRix.EllaNia.CarrierLoginInfo CLITep = CLI;

                            // The state is passed upper-cased, as stored state values may be in
                            // mixed case.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
                            GetQuotingLogins();

                            bool checkForChanges = false;
                            if (CLITep.Username != CLI.Username || CLITep.Password != CLI.Password)
                                checkForChanges = true;


                            // Refilling with unchanged credentials would only fail again, so the
                            // form is refilled only after a username or password change, after
                            // closing any open page dialog.
                            if (checkForChanges)
                            {
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                FillLogin();
                            }
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// The start address opened when CreateSite has to open a new session.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://www.foremoststar.com";
        }
        /// <summary>
        /// No carrier defaults are loaded here; all values come from CarrierSpecificTranslator.
        /// </summary>
        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Fills the start-new-quote form once, then waits while it is still shown. Inside the wait
        /// it attaches to the top frame and leaves as soon as the county select appears there,
        /// because the next page loads in that frame while the start form can still be found. It
        /// also dismisses the recent-activity window when one shows up.
        /// </summary>
        private string StartNewQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Start New Quote", LogFileName);
            if (!StartNewQuoteVisited)
            {
                StartNewQuoteVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                // Each field fires blur and change events after setting, so the site reacts as it
                // would to typed input; a "NoPage" result aborts the whole handler.
                if (browser.TextBoxByIdSetValue("StartNewQuoteForm:txtLocationZipcode", ho.Zip, "Highlight", "NoRegEx", "Blur", "Change") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("StartNewQuoteForm:txtPropertyEffectiveDate", policyEffectiveDate, "Highlight", "NoRegEx", "Blur", "Change") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Classification", LogFileName);
                if (browser.SelectListByIdSetBySelection("StartNewQuoteForm:cmbDwellingClassification", dwellingClassification, "Highlight", "NoRegEx", "Blur", "Change") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Use", LogFileName);
                if (browser.SelectListByIdSetBySelection("StartNewQuoteForm:cmbDwellingUse", dwellingUse, "Highlight", "NoRegEx", "Blur", "Change") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Clicked Go. . .", LogFileName);
                if (browser.LinkByIdClick("StartNewQuoteForm:btnStvGo", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName);
            while (browser.SelectListByIdExists("StartNewQuoteForm:cmbDwellingClassification", LogFileName) && !NextSite && !CancelQuoting)
            {
                browser.FrameAttachByName("top");

                if (browser.SelectListByIdExists("county"))
                {
                    break;
                }
                CF.WaitUsingTicks(1);
                // Re-attaches to the base domain after the frame attach, so the next existence
                // check and the recent-activity check run against the page itself.
                browser.AttachToPageByURL("foremoststar.com", 1, true);
                // handles the error page you get sometimes. 
                if (browser.LinkByIdExists("StartNewQuoteForm:closeRecentActivity"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Close Window", LogFileName);
                    if (browser.LinkByIdClick("StartNewQuoteForm:closeRecentActivity", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicked Go. . .", LogFileName);
                    if (browser.LinkByIdClick("StartNewQuoteForm:btnStvGo", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                CF.WaitUsingTicks(1);

            }

            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        /// <summary>
        /// Sets the usage type and county once, then waits while the county select is shown. If the
        /// producer-code error appears, it records a zero quote and waits inside the inner loop
        /// until the page changes, so the zero quote is created at most once per call.
        /// </summary>
        private string PolicyInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Information", LogFileName);
            if (!PolicyInformationVisited)
            {
                PolicyInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Use", LogFileName);
                if (browser.SelectListByIdSetBySelection("useLayer", usageType, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Selecting County", LogFileName);
                // County is matched by value in upper case, as it is in LocationInformation.
                if (browser.SelectListByIdSetByValue("county", ho.County.ToUpper(), LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                    return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Policy Information Completed. Click Continue", LogFileName, true);
            while (browser.SelectListByNameExists("county", LogFileName) && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.TableCellByTextExists("The Producer Code you are using is not set up for this state", LogFileName))
                {
                    // testError is replaced with a fixed message before it is shown and stored in
                    // the zero quote.
                    testError = "The Producer Code you are using is not set up for this state and/or product. Please try again or call 800-528-5995 for assistance.";
                    infoBox.Update(browser.SafehWnd(), testError, LogFileName, true);
                    CreateZeroQuote(testError);
                    infoBox.Update(browser.SafehWnd(), "Close ForemostStar to continue with next quote", LogFileName, true);
                    valid = false;
                    while (browser.SelectListByNameExists("county", LogFileName) && !NextSite && !CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        /// <summary>
        /// Reads the bill info div; when it holds the not-accepting-new-business message, a
        /// shortened message goes into the zero quote and the run is marked invalid. In every case
        /// it then waits until the div disappears.
        /// </summary>
        private string UnderwritingEdits()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Edits Page", LogFileName);
            testError = browser.DivByIdGetText("DivBillInfo");
            if (!string.IsNullOrEmpty(testError) && testError.Contains("Foremost is not accepting New Business in this County or Zip Code"))
            {
                testError = "Foremost is not accepting New Business in this County or Zip Code.";
                infoBox.Update(browser.SafehWnd(), testError, LogFileName, true);
                CreateZeroQuote(testError);
                infoBox.Update(browser.SafehWnd(), "Close ForemostStar to continue with next quote", LogFileName, true);
                valid = false;
            }

            while (browser.DivByIdExists("DivBillInfo", LogFileName) && !NextSite && !CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills insured details once, then waits on the same page, where underwriting questions
        /// can appear after Continue. Optional inputs are skipped when empty: the business name is
        /// written only for non-individual types, such as "Business Name" from a corporation lead.
        /// </summary>
        private string InsuredInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Information", LogFileName);
            if (!InsuredInformationVisited)
            {
                InsuredInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting Insured Type", LogFileName);
                if (browser.SelectListByNameSetBySelection("insuredType", entityType, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                    return "NoPage";

                if (entityType != "Individual")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business Name", LogFileName);
                    if (browser.TextBoxByNameSetValue("name", client.EntityName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue("lastName", client.NameLast, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByNameSetValue("firstName", client.NameFirst, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                if (!string.IsNullOrEmpty(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    // Only the first character of the middle name is entered; for "Anne" the site
                    // gets "A".
                    if (browser.TextBoxByNameSetValue("middleInitial", client.NameMiddle.Substring( 0, 1 ), LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByNameSetValue("dateOfBirth", client.DateOfBirth, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "NoPage";

                // The co-applicant block needs both first and last names; a co-applicant with only
                // one of them is not entered.
                if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Second Last Name", LogFileName);
                    if (browser.TextBoxByNameSetValue("lastName2", client.CoApplicantNameLast, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Second First Name", LogFileName);
                    if (browser.TextBoxByNameSetValue("firstName2", client.CoApplicantNameFirst, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    if (!string.IsNullOrEmpty(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Second Middle Initial", LogFileName);
                        if (browser.TextBoxByNameSetValue("secondNamedMiddleInitial", client.CoApplicantNameMiddle.Substring(0, 1), LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Client Address", LogFileName);
                if (browser.TextBoxByNameSetValue("street", client.Address, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                if (!string.IsNullOrEmpty(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Client Address 2", LogFileName);
                    if (browser.TextBoxByNameSetValue("street2", client.Address2, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Client City", LogFileName);
                if (browser.TextBoxByNameSetValue("city", client.City, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Client State", LogFileName);
                // State is chosen by its displayed text in upper case, so "tx" from the lead
                // selects "TX".
                if (browser.SelectListByNameSetBySelection("state", client.State.ToUpper(), LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Client Zip", LogFileName);
                if (browser.TextBoxByNameSetValue("zipCodePol", client.Zip, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            bool validationOnce = false;
            infoBox.Update(browser.SafehWnd(), "Insured Information Page Completed. Verify Entries And Click Continue", LogFileName, true);
            // The page's insured type select is the marker: the loop runs until the site moves
            // past this page or the run is stopped or skipped.
            while (browser.SelectListByNameExists("insuredType", LogFileName) && !NextSite && !CancelQuoting)
            {
                // Underwriting questions are answered when their text appears. uwqa0 is always
                // "Yes" and uwqa3 and uwqa5 are always "No"; uwqa1 (only when the second-insured
                // question is shown) and uwqa4 use the values from CarrierSpecificTranslator. The
                // inner loop then holds until the page changes, so the answers are written once.
                if (browser.TableCellByTextExists("Does the First Named Insured reside in the home?", LogFileName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does the First Named Insured reside in the home? ", LogFileName);
                    if (browser.SelectListByNameSetBySelection("uwqa0", "Yes", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    if (browser.TableCellByTextExists("Second Named Insured a resident family member", LogFileName)) 
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the Second Named Insured a resident family member?", LogFileName);
                        if (browser.SelectListByNameSetBySelection("uwqa1", isCoAppAFamilyMember, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Have you had 3 or more Foremost policies cancel for non-payment of premium during the last 5 years?", LogFileName);
                    if (browser.SelectListByNameSetBySelection("uwqa3", "No", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Has the applicant had any losses in the past 5 years?", LogFileName);
                    if (browser.SelectListByNameSetBySelection("uwqa4", anyLosses, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Does the insured have another personal lines or life policy with Foremost, Farmers, Bristol West or 21st Century?", LogFileName);
                    if (browser.SelectListByNameSetBySelection("uwqa5", "No", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Insured Information Underwriting Questions Completed. Verify Entries And Click Continue", LogFileName, true);
                    while (browser.SelectListByNameExists("insuredType", LogFileName) && !NextSite && !CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                // When a page dialog mentions Social Security Number, it is closed and Continue is
                // clicked for the user, at most once per call through validationOnce.
                if (browser.DialogBoxExist("Message from webpage") && !validationOnce)
                {
                    if (browser.GetDialogText( browser.Title).Contains("Social Security Number"))
                    {
                        browser.CloseDialogNoTitle();
                        ClickContinue();
                        validationOnce = true;
                    }
                }
                CF.WaitUsingTicks(1);
            }
            return "";
        }
        /// <summary>
        /// Clicks the page's CONTINUE span on the legacy host. It attaches to the page and then to
        /// the frame whose source matches "bottom" to reach the span, clicks without waiting, and
        /// then re-attaches to the page. A "NoPage" result skips the final re-attach.
        /// </summary>
        private void ClickContinue()
        {
            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength, true);
            browser.FrameAttachBySrc("bottom");
            infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName);
            if (browser.SpanByTextClick("CONTINUE", "Highlight", "NoWait") == "NoPage")
                return;

            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength, true);
        }
        /// <summary>
        /// Chooses "Yes" on whichever of the two verified-address selects is present, then waits
        /// only while replaceAddress exists. A page with just replaceCountyCode therefore returns
        /// straight after the selection, and a "NoPage" result returns "" instead of "NoPage".
        /// </summary>
        private string PostalAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Postal Address Verification", LogFileName);
            if (browser.SelectListByNameExists("replaceAddress", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting 'Yes' To use Verified Postal Address", LogFileName);
                if (browser.SelectListByNameSetBySelection("replaceAddress", "Yes", LogFileName) == "NoPage")
                    return "";
            }
            if (browser.SelectListByNameExists("replaceCountyCode", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting 'Yes' To use Verified Postal Address", LogFileName);
                if (browser.SelectListByNameSetBySelection("replaceCountyCode", "Yes", LogFileName) == "NoPage")
                    return "";
            }
            infoBox.Update(browser.SafehWnd(), "Verify information and Click continue", LogFileName, true);
            while (browser.SelectListByNameExists("replaceAddress", LogFileName) && !NextSite && !CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        /// <summary>
        /// On first entry, street, city, zip and county are compared with the page and rewritten
        /// only when they differ; city-limits is always set, and the park fields only when they
        /// have values. Outside TX it clicks Continue to make the wind question appear and answers
        /// it through uwqa0. The wait that follows uses the park name box as the page marker.
        /// </summary>
        private string LocationInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Location Information Page", LogFileName);
            if (!LocationInformationVisited)
            {
                LocationInformationVisited = true;
                // Values are read by id but written by name, so the page must expose both for the
                // comparison and the write to hit the same box.
                if (browser.TextBoxByIdGetValue("street", LogFileName) != client.Address)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    // The street field gets both address lines joined and trimmed; "12 Main St"
                    // with an empty second line becomes "12 Main St" without a trailing space.
                    if (browser.TextBoxByNameSetValue("street", (client.Address + " " + client.Address2).Trim() , LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }

                if (browser.TextBoxByIdGetValue("cityTown", LogFileName) != client.City)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByNameSetValue("cityTown", client.City, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }

                if (browser.TextBoxByIdGetValue("zipCode", LogFileName) != client.Zip)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByNameSetValue("zipCode", client.Zip, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByNameGetSelection("county", LogFileName) != ho.County.ToUpper())
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting County", LogFileName);
                    if (browser.SelectListByNameSetBySelection("county", ho.County.ToUpper(), LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Selecting City", LogFileName);
                if (browser.SelectListByNameSetBySelection("inCity", inCity, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                    return "NoPage";

                // approvedPark and park are null when no mobile home record was found, so both
                // selections are skipped in that case.
                if (!string.IsNullOrEmpty(approvedPark))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting In approved Park", LogFileName);
                    if (browser.SelectListByNameSetBySelection("inPark", approvedPark, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(park))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Park Name", LogFileName);
                    if (browser.TextBoxByNameSetValue("parkName", park, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // TX pages skip the extra Continue and wind question; the prompt shown to the user
                // afterward differs for the same reason.
                if (ho.State != "TX")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue to Set Wind Coverage", LogFileName);
                    ClickContinue();
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Selecting Wind Coverage", LogFileName);
                    if (browser.SelectListByNameSetBySelection("uwqa0", includeWind, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
            }
            if(ho.State != "TX")
            {
                infoBox.Update(browser.SafehWnd(), "Select Wind coverage, Verify Entries And Click Continue", LogFileName, true);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries And Click Continue", LogFileName, true);
            }
            while (browser.TextBoxByNameExists("parkName", LogFileName) && !NextSite && !CancelQuoting)
            {
                // The pre-packaged program question is left to the user: a combo dialog asks Yes
                // or No, and the choice is written into uwqa0. The inner loop then holds until the
                // page changes, so the dialog is shown once per visit to this handler.
                if (browser.TableCellByTextExists("Does the Insured want the Pre-Packaged Program", LogFileName))
                {
                    infoBox.Update(browser.SafehWnd(), "Select if the Insured want the Pre-Packaged Program?", LogFileName, true);
                    SetCoordinates();
                    FormFixComboBox FFC = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    FFC.txtMessage.Text = "Does the Insured want the Pre-Packaged Program?";
                    FFC.cboComboBox.DataSource = new List<string> { "Yes", "No" };
                    FFC.lblEntry.Text = "Pre-Packaged Program:";

                    FFC.TopMost = true;
                    FFC.ShowDialog();
                    // The combo's current text is read after the dialog closes; it holds whichever
                    // item was showing when the user closed the dialog.
                    string PrePackagedProgram = FFC.cboComboBox.Text;
                    FFC = null;
                    infoBox.Update(browser.SafehWnd(), "Selecting Pre-Packaged Program", LogFileName);
                    if (browser.SelectListByNameSetBySelection("uwqa0", PrePackagedProgram, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Verify Entries And Click Continue", LogFileName, true);
                    while (browser.TextBoxByNameExists("parkName") && !NextSite && !CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(1);
            }
            return "";
        }
        /// <summary>
        /// Park choice is left to the user; the handler only waits until the Park Selection heading
        /// is gone.
        /// </summary>
        private string ParkSelection()
        {
            infoBox.Update(browser.SafehWnd(), "Park Selection Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Select Park from List to Continue", LogFileName, true);
            while (browser.TableCellByTextExists("Park Selection", LogFileName) && !NextSite && !CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// On first entry, fills year, size, stove and tie-down, then for RCE leads replaces
        /// coverage A with an estimator result and recomputes B and C from their percentages.
        /// Non-TX leads use Site_MSB_RCE and TX leads Site_360Value_RCE; in both, an earlier amount
        /// returned by GetRCEAmountAll is reused without running the estimator. Coverage amount is
        /// written last so it reflects the estimate.
        /// </summary>
        private string HomeInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Home Information Page", LogFileName);
            if (!HomeInformationVisited)
            {
                HomeInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                if (browser.TextBoxByNameSetValue("modelYear", ho.YearBuilt, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // Width and length are digit strings from CarrierSpecificTranslator; "0" means
                // unknown and the field is left for the user.
                if (width != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName);
                    if (browser.TextBoxByNameSetValue("widthField", width, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                if (length != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting length", LogFileName);
                    if (browser.TextBoxByNameSetValue("lengthField", length, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(stoveOrFireplace))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Wood Stove or Fireplace", LogFileName);
                    if (browser.SelectListByNameSetBySelection("woodStoveOrFirePlace", stoveOrFireplace, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                        return "NoPage";
                }

                if (!string.IsNullOrEmpty(tiedDown))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Tied Down", LogFileName);
                    if (browser.SelectListByNameSetBySelection("tiedDown", tiedDown, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                        return "NoPage";
                }

                if (ho.RCE && ho.State != "TX")
                {
                    // Is MSB / Verisk
                    string ExistingRCE = GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    // RCEValue is cleared before the estimator runs, so a non-empty value
                    // afterward can only come from this run.
                    if (string.IsNullOrEmpty(ExistingRCE))
                    {
                        RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked Replacement Cost Estimator", LogFileName);
                        browser.SpanByTextClick("Estimate RC Value?", LogFileName, "Highlight");
                        // The quote page URL is saved so the browser can be re-attached to it once
                        // the estimator has finished.
                        string url = browser.GETURL();

                        browser.AttachToPageByURL("https://www.foremoststar.com/nssWeb/pages/replacementCostEstimator.xhtml", AttachToPageTimeoutLength, true);
                        browser.LinkByIdClick("costReplacementForm:MSBOKBtn");
                        CF.WaitUsingTicks(2);
                        using (Site_MSB_RCE rce = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                        {

                            try
                            {
                                rce.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                // Estimator failures are only logged, to the main log and the
                                // estimator's own log, so quoting continues with the unchanged
                                // coverage A.
                                Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce.LogFileName);
                            }
                        }

                        browser.AttachToPageByURL(url, AttachToPageTimeoutLength, true);
                        // Without an estimator result coverage A keeps the lead's value; with one,
                        // RCEValue and 1000 are passed to CF.RoundUp.
                        if (!string.IsNullOrEmpty(RCEValue))
                            coverageA = CF.RoundUp(RCEValue, 1000);
                    }
                    else
                    {
                        coverageA = ExistingRCE;
                    }
                    // Percent-based B and C are recomputed only when a percentage is given, it is
                    // not "Custom", and coverage A is not "0"; otherwise the lead's fixed amounts
                    // stay.
                    if (!string.IsNullOrEmpty(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom" && coverageA != "0")
                        coverageB = CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent);
                    if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0")
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                }

                if (ho.RCE && ho.State == "TX")
                {
                    // Is 360 Valuation
                    string ExistingRCE = GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    if (string.IsNullOrEmpty(ExistingRCE))
                    {
                        RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked Go To 360 Value", LogFileName);
                        browser.SpanByTextClick("Go To 360 Value", LogFileName, "Highlight");
                        browser.AttachToPageByURL("https://www.foremoststar.com/nssWeb/pages/replacementCostEstimator.xhtml", AttachToPageTimeoutLength, true);
                        //Need for the case where there is already a MSB/Verisk value selected. This just keeps the value. 
                        if(browser.LinkByIdExists("costReplacementForm:MSBOKBtn"))
                            browser.LinkByIdClick("costReplacementForm:MSBOKBtn");
                        else if (browser.LinkByIdExists("costReplacementForm:VeriskOKBtn"))
                            browser.LinkByIdClick("costReplacementForm:VeriskOKBtn");

                        // The estimator runs against the base domain with the "dctPopup" argument;
                        // the outer try also absorbs failures while the estimator is built or
                        // disposed, which the inner catch does not cover.
                        browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength, true);
                        try
                        {
                            using (Site_360Value_RCE rce = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", "dctPopup"))
                            {

                                try
                                {
                                    rce.StartRCE();
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "BelmeRo");
                                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce.LogFileName);
                                }
                            }
                        }
                        catch
                        {

                        }
                        
                        // When no estimate came back, a note naming the coverage A actually used
                        // is added to pqMessages.
                        if (string.IsNullOrEmpty(RCEValue))
                            pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                        else
                            coverageA = CF.RoundUp(RCEValue, 1000);
                    }
                    else
                    {
                        coverageA = ExistingRCE;
                    }
                    if (!string.IsNullOrEmpty(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom" && coverageA != "0")
                        coverageB = CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent);
                    if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0")
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                }


                infoBox.Update(browser.SafehWnd(), "Setting Coverage Amount", LogFileName);
                if (browser.TextBoxByNameSetValue("coverageAmount", coverageA, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Verify Entries And Click Continue", LogFileName, true);
            while (browser.TextBoxByNameExists("modelYear", LogFileName) && !NextSite && !CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// Fills coverages and reads the premium. The form is refilled on each entry until a quote
        /// is saved, because CoveragesVisited is set only after a premium has been read and saved.
        /// B and C are written only when their digits differ from the page. Non-TX leads set
        /// hurricane, sinkhole, identity and replacement-cost boxes; TX leads set the deductible,
        /// clear the $0 liability and medical boxes, and write B and C again.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (!CoveragesVisited)
            {
            if (CF.GetNumbersOnly( browser.TextBoxByNameGetValue("otherStructuresLimit", LogFileName)) != coverageB)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                    if (browser.TextBoxByNameSetValue("otherStructuresLimit", coverageB, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }

                if (CF.GetNumbersOnly( browser.TextBoxByNameGetValue("personalPropertyLimit", LogFileName)) != coverageC)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.TextBoxByNameSetValue("personalPropertyLimit", coverageC, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Selecting Personal Liability", LogFileName);
                if (browser.SelectListByNameSetBySelection("personalLiabilityLimit", coverageE, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                    return "NoPage";

                if (ho.State != "TX")
                {
                    // Switching deductibles first clears the $500 box and then checks the mapped
                    // one; for "3%", GetHurricaneDeductible returns the 2% box.
                    if (ho.HurricaneDeductible != "$500")
                    {
                        checkBoxName = GetCheckBoxName("500 HURRICANE DEDUCTIBLE");
                        infoBox.Update(browser.SafehWnd(), "Unchecking $500 Hurricane Deductible", LogFileName);
                        if (browser.CheckBoxByNameUnCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";

                        checkBoxName = GetHurricaneDeductible(ho.HurricaneDeductible);
                        infoBox.Update(browser.SafehWnd(), "Checking Hurricane Deductible", LogFileName);
                        if (browser.CheckBoxByNameCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }

                    if (!ho.SinkholeCoverage)
                    {
                        // Label texts are matched literally by XPath contains(), so trailing
                        // spaces such as the one after "SINKHOLE COVERAGE" are part of the match.
                        checkBoxName = GetCheckBoxName("SINKHOLE COVERAGE ");
                        infoBox.Update(browser.SafehWnd(), "Unchecking Sinkhole Coverage", LogFileName);
                        if (browser.CheckBoxByNameUnCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";

                        checkBoxName = GetCheckBoxName("SINKHOLE EXCLUSION");
                        infoBox.Update(browser.SafehWnd(), "Checking Sinkhole Coverage Exclusion", LogFileName);
                        if (browser.CheckBoxByNameCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    if (!ho.IdentityTheft)
                    {
                        checkBoxName = GetCheckBoxName("IDENTITY FRAUD EXPENSE COVERAGE");
                        infoBox.Update(browser.SafehWnd(), "Unchecking Identity Theft", LogFileName);
                        if (browser.CheckBoxByNameUnCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    // Replacement cost on the dwelling is checked for every non-TX lead, with no
                    // lead setting controlling it.
                    checkBoxName = GetCheckBoxName("REPLACEMENT COST DWELLING");
                    infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost on Dwelling", LogFileName);
                    if (browser.CheckBoxByNameCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        checkBoxName = GetCheckBoxName("REPLACEMENT COST PERSONAL PROPERTY");
                        infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost on Contents", LogFileName);
                        if (browser.CheckBoxByNameCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
                else
                {   //Texas Specific
                    infoBox.Update(browser.SafehWnd(), "Selecting Deductible", LogFileName);
                    if (browser.SelectListByNameSetBySelection("dwellingDeductible", aop, LogFileName, "Highlight", "NoRegEx", "Focus-Click-Select-Click-Blur") == "NoPage")
                        return "NoPage";
                    // Personal liability and medical payments are cleared only for an exact "$0"
                    // lead value.
                    if (ho.CoverageE == "$0")
                    {
                        checkBoxName = GetCheckBoxName("Personal Liability");
                        infoBox.Update(browser.SafehWnd(), "Unchecking Personal Liability", LogFileName);
                        if (browser.CheckBoxByNameUnCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";

                    }
                    if (ho.CoverageF == "$0")
                    {
                        checkBoxName = GetCheckBoxName("Medical Payments to Others");
                        infoBox.Update(browser.SafehWnd(), "Unchecking Medical Payments to Others", LogFileName);
                        if (browser.CheckBoxByNameUnCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";

                    }

                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        checkBoxName = GetCheckBoxName("CPE WITH REPLACEMENT COST");
                        infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost", LogFileName);
                        if (browser.CheckBoxByNameCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";

                        checkBoxName = GetCheckBoxName("REPLACEMENT COST PARTIAL LOSS METHOD 2427 ");
                        infoBox.Update(browser.SafehWnd(), "Checking Replacement Cost", LogFileName);
                        if (browser.CheckBoxByNameCheck(checkBoxName, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("otherStructuresLimit", LogFileName)) != coverageB)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.TextBoxByNameSetValue("otherStructuresLimit", coverageB, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }

                    if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("personalPropertyLimit", LogFileName)) != coverageC)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                        if (browser.TextBoxByNameSetValue("personalPropertyLimit", coverageC, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
                // Update Premium is clicked only when present, then CF.WaitUsingTicks(3) runs
                // before the premium is read.
                if (browser.SpanByTextExists("Update Premium ", LogFileName, "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update Premium", LogFileName);
                    if (browser.SpanByTextClick("Update Premium ", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";

                    CF.WaitUsingTicks(3);
                }
            }
            // Every ".00" is removed before the digits are taken, so "$1,234.00" is passed on as
            // "$1,234".
            string PremiumText = browser.DivByIdGetText("totalPremium");
            PremiumText = CF.GetNumbersOnly( PremiumText.Replace(".00",""));
            // A quote is saved only for a non-empty, non-zero premium that differs from wo. wo
            // then holds the saved premium, so a rescan that finds the same amount saves nothing
            // new.
            if (!string.IsNullOrEmpty(PremiumText) && PremiumText != "0" && PremiumText != wo)
            {
                GetCurrentCoverages();
                PQ.PremiumText = PremiumText;
                PQ.PolicyId = "";
                wo = PremiumText;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                CreateQuote();
                CoveragesVisited = true;
            }
            
            // Until a quote has been saved the user is not told to close the site, since a later
            // visit may still produce a premium.
            if(CoveragesVisited)
                infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote.", LogFileName, true);

            while (browser.TextBoxByNameExists("otherStructuresLimit", LogFileName) && !NextSite && !CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// Returns the name attribute of the checkbox beside a coverage label, or "" when the
        /// browser is not Chrome, the table or label is not found, or a lookup throws. The coverage
        /// table is located through the first cell matching "2% HURRICANE", so all names come from
        /// that one table. The label is found by the first cell containing Text, and the name comes
        /// from that cell's first descendant element.
        /// </summary>
        private string GetCheckBoxName(string Text)
        {
            string Name = "";
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var AutomateChrome = browser as Automation.AutomateChrome;
                    ReadOnlyCollection<IWebElement> eleSpan = AutomateChrome.FindElementsByText("td", "2% HURRICANE", "UseRegEx");
                    if (eleSpan.Count > 0)
                    {
                        IWebElement eleTable = AutomateChrome.ContainingTable(eleSpan[0]);
                        if (eleTable != null)
                        {
                            ReadOnlyCollection<IWebElement> eleFind = eleTable.FindElements(By.XPath(".//td[contains(text(), \"" + Text + "\")]"));
                            if (eleFind.Count > 0)
                            {
                                return eleFind[0].FindElements(By.XPath(".//*"))[0].GetAttribute("name");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return Name;
        }
        /// <summary>
        /// Converts lead and home data into the strings the pages expect, so it must run before the
        /// handlers. Mobile home details supply park, size and tie-down; when width or length is
        /// "0", the user may enter them in FormMobileHome and the details are reloaded. Deductible,
        /// liability and usage values are mapped by the Get helpers. Always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            dwellingClassification = "Manufactured / Mobile Home";
            dwellingUse = GetDwellingUsage(ho.UsageType);

            mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
            if (mh != null)
            {
                if (mh.Location == "Park")
                    approvedPark = "Yes";
                else
                    approvedPark = "No";
                park = mh.ParkSubdivision;
                width = CF.GetNumbersOnly(mh.Width);
                length = CF.GetNumbersOnly(mh.Length);
                if (mh.TieDownCompliant)
                    tiedDown = "Yes";
                else
                    tiedDown = "No";
                if (width == "0" || length == "0")
                {
                    using (FormMobileHome mobilehome = new FormMobileHome(""))
                    {
                        // The dialog result is compared as text; declining leaves the sizes as
                        // reloaded, and HomeInformation then skips any that are still "0".
                        string Continue = MessageBox.Show(belmeRo, "The home's length and width is required for ForemostStar, would you like to enter it?", "Home Length x Width", MessageBoxButtons.YesNo).ToString();
                        if (Continue == "Yes")
                        {
                            mobilehome.StartPosition = FormStartPosition.CenterParent;
                            mobilehome.ShowDialog(belmeRo);
                        }
                    }
                    mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                    width = CF.GetNumbersOnly(mh.Width);
                    length = CF.GetNumbersOnly(mh.Length);
                }
            }
            isCoAppAFamilyMember = client.CoApplicantRelationship == "Roommate" ? "No" : "Yes";
            anyLosses = "No";
            // Claims are fetched only when the lead's claims answer is exactly "Yes"; otherwise
            // anyLosses stays "No".
            if(ho.Claims == "Yes")
            {
                GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            }
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            usageType = GetUsageType(ho.UsageType);

            entityType = GetEntityType(client.EntityType);

            // "None" is chosen only when there is no fireplace entry (empty or "None") and a
            // wood-burning stove with a stove count other than "0"; every other combination gives
            // "Commercially Installed".
            if((ho.Fireplaces == "None" || string.IsNullOrEmpty(ho.Fireplaces)) && ( ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0"))
                stoveOrFireplace = "None";
            else
                stoveOrFireplace = "Commercially Installed";
            // Wind is excluded only when the hurricane deductible is exactly "Excluded".
            if (ho.HurricaneDeductible == "Excluded")
                includeWind = "No";
            else
                includeWind = "Yes";

            if (ho.WithinCityLimits)
                inCity = "Yes";
            else
                inCity = "No";

            // Coverages A to C are kept as digit strings so Coverages can compare them with
            // CF.GetNumbersOnly of the page values.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageB = CF.GetNumbersOnly(ho.CoverageB); 
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            coverageE = GetCoverageE(ho.CoverageE);
            if(ho.State == "TX")
                aop = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            return true;
        }
        /// <summary>
        /// Sets anyLosses to "Yes" if any dated claim is no more than 5 years old; a difference of
        /// 5 counts, 6 does not. Claims without a date are ignored, and the flag is never set back
        /// to "No".
        /// </summary>
        private void GetClaims(List<Claim> lstClaims)
        {
            foreach (Claim claim in lstClaims)
            {
                if(!string.IsNullOrEmpty(claim.Date) && !(CF.GetYearsDifferenceFromDate(claim.Date, false) > 5))
                {
                    anyLosses = "Yes";
                }
            }
        }
        /// <summary>
        /// Maps the TX all-other-perils deductible: "$250" to "250", "$500" to "500", and any other
        /// value, null included, to "950".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$250":
                    return "250";
                case "$500":
                    return "500";
                default:
                    return "950";
            }
        }
        /// <summary>
        /// Maps the lead's hurricane deductible to a checkbox name. "$1,000", "1%", "2%", "3%" and
        /// any other value resolve to the 2% box; only "$500", "5%" and "10%" get their own boxes.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return GetCheckBoxName("500 HURRICANE DEDUCTIBLE");
                case "$1,000":
                case "1%":
                case "2%":
                    return GetCheckBoxName("2% HURRICANE DEDUCTIBLE");
                case "3%":
                    return GetCheckBoxName("2% HURRICANE DEDUCTIBLE");
                case "5%":
                    return GetCheckBoxName("5% HURRICANE DED");
                case "10%":
                    return GetCheckBoxName("10% HURRICANE DED");
                default:
                    return GetCheckBoxName("2% HURRICANE DEDUCTIBLE");
            }
        }
        /// <summary>
        /// Maps liability to the select text: $200,000 goes up to 300,000, and $400,000 and
        /// $100,000,000 to 500,000. Any value not listed, "$0" included, gives an empty string.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                    return "100,000";
                case "$200,000":
                    return "300,000";
                case "$300,000":
                    return "300,000";
                case "$400,000":
                    return "500,000";
                case "$500,000":
                    return "500,000";
                case "$100,000,000":
                    return "500,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Labels for the policy information page: Secondary and Seasonal both become "Seasonal
        /// Residence", and anything unlisted, Vacant included, becomes "Primary Residence".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary Residence";
                case "Secondary":
                    return "Seasonal Residence";
                case "Seasonal":
                    return "Seasonal Residence";
                case "Rental":
                    return "Rental";
                default:
                    return "Primary Residence";
            }
        }
        /// <summary>
        /// Labels for the start page; unlike GetUsageType this keeps "Vacant", and unknown values
        /// default to "Primary".
        /// </summary>
        private string GetDwellingUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                case "Seasonal":
                    return "Secondary / Seasonal";

                case "Rental":
                    return "Landlord / Rental";
               case "Vacant":
                    return "Vacant";

                default:
                    return "Primary";
            }
        }
        /// <summary>
        /// Corporation, INC and LLC all map to "Business Name"; any result other than "Individual"
        /// makes InsuredInformation write the entity name, and unknown types default to
        /// "Individual".
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Individual";
                case "Corporation":
                    return "Business Name";
                case "Entity":
                    return "Other";
                case "Estate":
                    return "In Estate";
                    
                case "INC":
                    return "Business Name";
                case "LLC":
                    return "Business Name";
                case "Trust":
                    return "Trust-Family";
                default:
                    return "Individual";
            }
        }
    }
}
