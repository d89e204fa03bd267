/*
 * Fills in a flood insurance quote on a carrier's agent web portals by driving a browser one page
 * at a time. CarrierSpecificTranslator turns the client, home and flood records into shared
 * fields: effective date, phone, claim count, months occupied, deductible, and building and
 * contents amounts. The page handlers read those fields, so it has to run before any page is
 * filled. ScanForPage attaches to whichever known portal host is open, recognises the current page
 * by a control only that page carries, and returns the matching handler as a PageCallback; most
 * handlers fill their page once, guarded by a visited flag, then poll until the page changes or
 * the user skips or cancels. Two page sets are handled: one found through names and data-test
 * attributes, ending in NewCoveragesPage and NewPremium, and one found through ids and sliders,
 * ending in CoveragesPage and Premium; both premium readers fill FQ and call CreateQuote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Drives the TypTap and related flood portals one page at a time: each page handler is chosen
    /// by ScanForPage and fills its fields once.
    /// </summary>
    internal class Site_TypTap_Flood : WebSiteFloodCarrier
    {
        #region Variables

        /// <summary>
        /// One-shot flags for the id-based page set: HomePage, AddressPage, ClientInfoPage,
        /// CoveragesPage, and ClaimsPage through ClaimsVisited below. Each handler sets its flag as
        /// it starts filling, so a later scan that lands on the same page only waits instead of
        /// typing the values a second time.
        /// </summary>
        private bool HomeVisited = false;
        private bool AddressVisited = false;
        private bool ClientInfoVisited = false;
        private bool CoveragesVisited = false;
        /// <summary>
        /// Credentials last typed by the non-Florida login branch. LoginPage compares freshly
        /// loaded credentials against these two fields and calls FillLogin again only when one of
        /// them differs; the Florida branch types straight from CLI and does not assign them.
        /// </summary>
        private string userName;
        private string password;
        /// <summary>
        /// Set before the first maximise attempt, so ScanForPage resizes and raises the window once
        /// per run even when that attempt throws.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// Ten digits chosen in CarrierSpecificTranslator, or null when no stored number reaches
        /// ten digits; ClientInfoPage skips the phone box when it is null or empty.
        /// </summary>
        private string phoneNumber;
        private string emailAddress;
        /// <summary>
        /// Building amount as digit text. It starts as the rounded flood or homeowner value and may
        /// be replaced by a site minimum or maximum in one of the SetBuildingCoverage overloads, so
        /// the typed value, the replacement-cost check and the quote record all use the clamped
        /// figure.
        /// </summary>
        private string buildingCoverage;
        /// <summary>
        /// Digits from the first amount-text element on the slider premium page; copied into
        /// FQ.PolicyId only when a nonzero premium was read.
        /// </summary>
        private string pid;
        /// <summary>
        /// Deductible bucket from GetFloodDeductible, one of "500", "1000", "2000" or "5000". It
        /// ends a data-test name and is also a radio value, so it must stay plain digits.
        /// </summary>
        private string floodDeductible;
        private string contentsCoverage;
        private string policyEffectiveDate;
        private bool ClaimsVisited = false;
        /// <summary>
        /// Bucket from GetMonthsOccupied ("0", "1-5", "6-9" or "10-12"), used as a radio value on
        /// ClaimsPage and as a data-test suffix on UnderwritingPage.
        /// </summary>
        private string monthsOccupied;
        /// <summary>
        /// Filled only when the flood record answers "Yes" to a prior loss; otherwise it stays
        /// null.
        /// </summary>
        private List<Claim> claimsList;
        /// <summary>
        /// Claim answer, "0", "1", "2" or "3+", set in CarrierSpecificTranslator and read by both
        /// the underwriting page and the claims page.
        /// </summary>
        private string floodClaimsAmount;
        private string quoteText;
        private string theQuote;
        /// <summary>
        /// Agent name. GetDefaults loads a saved default, PolicyDetailsPage may replace it with the
        /// first real list entry, and the agent dialogs overwrite it with whatever text the combo
        /// box holds when closed.
        /// </summary>
        private string agent;
        /// <summary>
        /// Parsed from a saved option in GetDefaults; stays false when that option is missing or
        /// cannot be read as a boolean.
        /// </summary>
        private bool useAgentEmailAddress = false;

        /// <summary>
        /// One-shot flags for the page set found through names and data-test attributes.
        /// DashboardPageVisited also gates the span-based New Quote check in ScanForPage, so after
        /// the first dashboard visit only the link-based checks route there.
        /// </summary>
        private bool DashboardPageVisited = false;
        private bool PropertyAddressPageVisited = false;
        private bool PolicDetailsPageVisited = false;
        private bool UnderwritingPageVisited = false;
        private bool CoveragesPageVisited = false;
        /// <summary>
        /// Limits parsed from the building input's markup by GetBuildingCoverageLimits and passed
        /// as text to SetBuildingCoverage; they stay null when that lookup throws or finds no
        /// matching token.
        /// </summary>
        private string minBuildingCoverage;
        private string maxBuildingCoverage;

        #endregion Variables

        #region "Properties"

        /// <summary>
        /// A new Guid is built on each read, but its value is always the same.
        /// </summary>
        public override string CarrierName => "TypTap"; public override Guid Carrier_Id => new Guid("a0ff3095-33b1-11ea-b9f6-000d3a7ae61a");

        #endregion "Properties"

        #region "Constructors"

        /// <summary>
        /// Adds no state of its own; every argument goes to the base constructor, and the shared
        /// quote fields are filled later by CarrierSpecificTranslator.
        /// </summary>
        public Site_TypTap_Flood(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, F, HandsFree, BrowserType)
        {
        }

        #endregion "Constructors"

        #region "Public Functions"

        /// <summary>
        /// Always returns true. Fields are set in a fixed order (date, phone, email, months
        /// occupied, claim count, deductible, then building and contents), so every handler that
        /// runs afterwards reads finished values.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Extends the description held in addDesc, so the recorded quote carries a private
            // market label.
            addDesc += "(Private Market Insurance)";
            // The homeowner effective date is normalised by CF.DateSetPolicyEffectiveDate first,
            // and the clamp below works on that result rather than on the raw record.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // Effective date is clamped to a 5 to 60 day window from today. A date 90 days out
            // becomes today plus 60; a date 2 days out, or one already past, becomes today plus 5.
            // The date is kept as MM/dd/yyyy text.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60)
                policyEffectiveDate = (DateTime.Now.AddDays(60)).ToString("MM/dd/yyyy");
            else if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) < 5)
                policyEffectiveDate = (DateTime.Now.AddDays(5)).ToString("MM/dd/yyyy");

            // Phone numbers are tried in the order main, cell, alternate, and the first with at
            // least 10 digits wins. Only its first 10 digits are kept. Example: "(305) 555-0100
            // ext 7" gives digits 30555501007, which become 3055550100. If none qualifies,
            // phoneNumber stays null and the phone field is skipped.
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);

            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // The raw months value is bucketed once here, so the claims page and the underwriting
            // page answer with the same value.
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);

            // Counts only claims whose detail is exactly "Flood". Example: two flood claims and
            // one wind claim give 2, so the answer becomes "2".
            int i = 0;
            if (flood.PriorFloodLoss == "Yes")
            {
                // Claims are loaded from the service by the agency id and the client id, and only
                // on this "Yes" branch.
                claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                foreach (Claim C in claimsList)
                    if (C.ClaimDetail == "Flood")
                        i++;

                // The count is capped so it matches the site's answer keys, for example 4 flood
                // claims become "3+". The value is appended to the underwriting data-test name and
                // is also used as a radio value on the claims page.
                if (i >= 3)
                    floodClaimsAmount = "3+";
                else
                    floodClaimsAmount = i.ToString();
            }
            else if (flood.PriorFloodLoss == "No")
            {
                // An explicit "No" and any other answer, including a blank one, both lead to "0",
                // so claims are reported only when the answer is exactly "Yes".
                floodClaimsAmount = "0";
            }
            else
            {
                floodClaimsAmount = "0";
            }

            // Flood deductible is mapped before coverages so the fallback can use the homeowner
            // deductible.
            floodDeductible = GetFloodDeductible(flood.FloodDeductible);

            // Flood amounts win, and the homeowner coverage is used when a flood amount is empty.
            // Both are rounded through CF.RoundUp with 1000.
            if (!string.IsNullOrEmpty(flood.BuildingCoverage))
            {
                buildingCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage), 1000);
            }
            else
            {
                buildingCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageA), 1000);
            }

            if (!string.IsNullOrEmpty(flood.ContentsCoverage))
            {
                contentsCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage), 1000);
            }
            else
            {
                contentsCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageC), 1000);
            }

            return true;
        }

        /// <summary>
        /// Handles two login forms. For Florida it waits for the form, can switch accounts, and
        /// types from CLI with highlight, focus and change options; every other state fills the
        /// userName box, the password and the sign-in button, keeping the typed credentials for
        /// LoginPage. A "NoPage" result from any step ends the method at once.
        /// </summary>
        protected override void FillLogin()
        {
            CF.WaitUsingTicks(1);
            if (ho.State == "FL")
            {
                CF.WaitUsingTicks(1);
                // Start time for the ten-second wait below, measured with CF.ElapsedTime.
                DateTime stopWatch = DateTime.Now;
                // Waits up to 10 seconds for the username box or the account-switch link. If
                // "Retrieve Quote" shows up during the wait, the session is already signed in and
                // nothing is filled.
                while (!browser.TextBoxByIdExists("username") &&
                    !browser.LinkByTextExists("Not your account?") &&
                    CF.ElapsedTime(stopWatch) < 10)
                {
                    CF.WaitUsingTicks(1);
                    if (browser.LinkByTextExists("Retrieve Quote"))
                        return;
                }

                // The account-switch link is clicked when present, and four ticks pass before the
                // username box is looked for.
                if (browser.LinkByTextExists("Not your account?"))
                {
                    browser.LinkByTextClick("Not your account?");
                    CF.WaitUsingTicks(4);
                }

                // The username is typed only when its box is visible. Otherwise only the password
                // is entered.
                if (browser.TextBoxByIdExists("username") && browser.TextBoxByIdIsVisible("username"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "NoRegEx", "Focus", "DispatchChange") == "NoPage")
                        return;

                    browser.ElementByIdDispatchKeydown("username");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "Password", "NoRegEx", "Focus", "DispatchChange") == "NoPage")
                    return;

                browser.ElementByIdDispatchKeydown("password");

                // The status text reports the click before it happens; a "NoPage" result from the
                // button ends the method without further steps.
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.ButtonByIdClick("loginBtn", "Highlight", "NoRegEx") == "NoPage")
                    return;
            }
            else
            {
                // The copies let LoginPage later compare reloaded credentials against what was
                // actually typed.
                userName = CLI.Username;
                password = CLI.Password;
                // This form uses the ids "userName" and "signInButton", unlike "username" and
                // "loginBtn" in the Florida branch; ScanForPage checks both spellings when it
                // looks for the login page.
                if (browser.TextBoxByIdSetValue("userName", userName, LogFileName, "Highlight") == "NoPage")
                    return;

                if (browser.TextBoxByIdSetValue("password", password, LogFileName, "Highlight", "Password") == "NoPage")
                    return;

                if (browser.ButtonByIdClick("signInButton", LogFileName, "Highlight") == "NoPage")
                    return;
            }
        }

        /// <summary>
        /// Picks the start URL from CLI.State, while FillLogin chooses its form from ho.State; a
        /// blank state in the login record is treated as Florida here.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // Florida, or a blank state, uses the Florida portal. The demo host is used only for
            // that username combined with a matching agency id.
            if (CLI.State == "FL" || string.IsNullOrWhiteSpace(CLI.State))
            {
                if (userName == "TTIC-10101" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR209128626027")))
                    return "https://agency.demo-ins.com";
                else
                    return "https://agency.hciharmony.com/login";
            }
            else
            {
                // Agencies in the BelmeRo company id list are sent to the training site.
                if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
                    return "https://www-trn-ms.typtap.com/agency/agents/login";
                else
                    return "https://www-ms.typtap.com/agency/agents/login";
            }
        }

        /// <summary>
        /// Left without a body: no current coverages are read from the site.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
        }

        /// <summary>
        /// Both lookups search CarrierDefaults by name and take the first match, so with duplicate
        /// entries the earliest one wins.
        /// </summary>
        protected override void GetDefaults()
        {
            // Null when no saved agent exists.
            agent = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TypTapFloodAgent")?.DefaultValue;
            // TryParse leaves false for a missing or unreadable value.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "OptionsTypTapFloodAgent")?.DefaultValue, out useAgentEmailAddress);
        }

        /// <summary>
        /// LoginVisited makes the form fill once per run. After that the method only watches the
        /// login page for error text until the login controls disappear or the user skips or
        /// cancels, and it always returns "".
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (LoginVisited == false)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Login page complete.", LogFileName);
            // Stays on the login page while a login control is present. On a failed login, fresh
            // credentials are loaded and the form is refilled only if the username or password
            // actually changed.
            while ((browser.SpanByTextExists("Log In") || browser.TextBoxByIdExists("password")) && (QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false))
            {
                CF.WaitUsingTicks(1);
                // Either of two error texts counts as a failed login; both are checked on every
                // tick while the login controls remain.
                if (browser.SpanByTextExists("Wrong username or password.") || browser.SpanByTextExists("Login attempt was unsuccessful"))
                {
                    infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                    // CLI is reloaded for the same carrier, the user's email address and the
                    // upper-cased homeowner state after the credentials check, so changed
                    // credentials reach the comparison below.
                    CLI = LoginToolBox.GetCarrierLogins(CarrierName, QRGlobals.User.EmailAddress, ho.State.ToUpper());
                    bool foundBadLogin = false;
                    if (userName != CLI.Username)
                    {
                        foundBadLogin = true;
                        userName = CLI.Username;
                    }

                    if (password != CLI.Password)
                    {
                        foundBadLogin = true;
                        password = CLI.Password;
                    }

                    // When the reloaded credentials match the last ones typed, the form is not
                    // refilled and the loop keeps polling once per tick with the error message
                    // shown.
                    if (foundBadLogin)
                        FillLogin();

                    CF.WaitUsingTicks(1);
                }
            }

            // Handlers return "" on normal completion; some return "NoPage" or "Closed
            // Unexpectedly" when a browser helper reports that the page is gone.
            return "";
        }

        /// <summary>
        /// Left without a body; no existing policy is opened here.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
        }

        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // Tries each known portal host in turn. If none is open, CreateSite is returned on the
            // first scan only; after that, null tells the caller no page was found.
            pageFound = false;
            browser.AttachToPageByURL("typtap.com");

            if (!browser.Exists)
                browser.AttachToPageByURL("ashton-prod.auth0.com/");
            if (!browser.Exists)
                browser.AttachToPageByURL("agency.hciharmony.com");
            if (!browser.Exists)
                browser.AttachToPageByURL("agency.demo-ins.com");
            if (!browser.Exists)
                browser.AttachToPageByURL("api.exzeo.id");
            if (!browser.Exists)
                browser.AttachToPageByURL("id.trycc.tech");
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

            // Maximises the window once per session, and ignores any failure while doing so.
            if (!siteMaxed)
            {
                siteMaxed = true;
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }

            // Reaching this point means a page is attached, so firstRun is cleared and a later
            // scan that finds no host returns null instead of CreateSite.
            pageFound = true;
            firstRun = false;
            // Login markers are checked first, so a login form wins over anything else on the
            // page.
            if (browser.TextBoxByIdExists("userName") ||
                browser.TextBoxByNameExists("username") ||
                browser.LinkByTextExists("Not your account?") ||
                browser.TextBoxByIdExists("username"))

                return LoginPage;
            else if (browser.LinkByTextExists("NEW QUOTE"))
                return DashboardPage;
            else if (browser.SpanByTextExists("NEW QUOTE") && !DashboardPageVisited)
                return DashboardPage;

            // With the Chrome driver an XPath probe also looks for link text containing "New
            // Quote" in that case, beside the upper-case checks above. It is not gated by
            // DashboardPageVisited, so a link matching it routes to DashboardPage on every scan.
            if (browser is AutomateChrome)
            {
                try
                {
                    // FindElementByXPath throws when the link is absent. The catch lets the scan
                    // fall through to the remaining page checks.
                    IWebElement newQuoteButton = (browser as AutomateChrome).FindElementByXPath("//a[contains(text(), \"New Quote\")]");
                    return DashboardPage;
                }
                catch { }
            }

            // Pages are told apart by their unique controls. The order matters because earlier
            // checks take priority.
            if (browser.TextBoxByNameExists("address"))
                return PropertyAddressPage;
            else if (browser.TextBoxByNameExists("policyHolders[0].firstName"))
                return PolicyDetailsPage;
            else if (browser.LabelByTextExists("How many flood claims", "UseRegEx"))
                return UnderwritingPage;
            else if (browser.DivByTextExists("Coverage Limits"))
                return NewCoveragesPage;
            else if (browser.ElementByTextExists("The following underwriting error(s) have occurred with this quote:") ||
                    browser.ElementByTextExists("The following underwriting error(s) have occurred for this quote:") ||
                    browser.ElementByTextExists("Property does not qualify for automated quote") ||
                    browser.ElementByTextExists("Underwriting Error(s)"))

                return NewErrorPage;
            else if (browser.LinkByIdExists("startQuoteButton"))
                return HomePage;
            else if (browser.LinkByTextExists("Don't See Your Address?"))
                return AddressPage;
            else if (browser.TextBoxByIdExists("firstname"))
                return ClientInfoPage;
            else if (browser.RadioButtonByValueExists("10-12"))
                return ClaimsPage;
            else if (browser.DivByIdExists("contentsLimitContainer"))
                return CoveragesPage;
            else if (browser.LinkByTextExists("Bonus Features"))
                return Premium;
            else if (browser.DivByTextExists("we are unable to provide an automated Flood quote for your property at this time"))
                return Error;

            // Null here means a host is attached but no known page was recognised; pageFound stays
            // true.
            return null;
        }

        /// <summary>
        /// Records a zero quote with a fixed reason before waiting, so a result exists even if the
        /// user closes the site at once; it then polls while the "Call Us" link remains.
        /// </summary>
        private string Error()
        {
            infoBox.Update(browser.SafehWnd(), "Unable to get a quote, Fix Issues or Close the Site to continue with the next quote.", LogFileName, true);
            CreateZeroQuote("Unable to get a Flood quote for this property at this time.");

            while (browser.LinkByTextExists("Call Us") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Starts a new quote from the dashboard. Only the Chrome path checks whether New Quote is
        /// disabled and clicks it; every path then waits for the New Quote link to go before
        /// returning.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);

            // Each page handler fills its fields only on the first visit. Later calls just wait
            // for the user to leave the page.
            if (DashboardPageVisited == false)
            {
                DashboardPageVisited = true;

                // Reaching the dashboard without the login step clicks the logo first.
                if (LoginVisited == false)
                {
                    if (browser.LinkByIdClick("logo", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser is AutomateChrome)
                {
                    try
                    {
                        browser.WaitForComplete();
                        CF.WaitUsingTicks(1);
                        // Parent with 1 steps up one level from the "NEW QUOTE" span, and that
                        // container's class attribute is what the disabled test reads.
                        IWebElement newQuote = (browser as AutomateChrome).Parent((browser as AutomateChrome).FindElementByXPath("//span[text()=\"NEW QUOTE\"]"), 1);

                        // A disabled New Quote button records a zero quote. In hands-free mode the
                        // handler then logs out, closes the browser and marks a login issue;
                        // otherwise it waits for the user.
                        if (newQuote.GetAttribute("class").Contains("disabled"))
                        {
                            CreateZeroQuote("Start a New Quote button disabled. Unable to quote at this time");
                            if (handsFree)
                            {
                                // result and valid are set before logging out, so the run is
                                // marked as a login problem; the method returns without clicking
                                // New Quote.
                                result = "Logins Issue";
                                valid = false;
                                browser.SpanByTextClick("Logout");
                                CF.WaitUsingTicks(2);
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Start a New Quote button disabled. Unable to quote at this time", LogFileName, true);
                            }

                            while (browser.LinkByTextExists("New Quote") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    catch { }

                    // Any failure in the disabled check, such as the span not being found, is
                    // swallowed, and the method still goes on to click NEW QUOTE.
                    infoBox.Update(browser.SafehWnd(), "Clicked New Quote Button", LogFileName);
                    if (browser.SpanByTextClick("NEW QUOTE", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Runs for every browser type and returns once the New Quote link is gone or the
                // user skips or cancels.
                while (browser.LinkByTextExists("New Quote") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            }

            return "";
        }

        /// <summary>
        /// Sets state and product, types the address, searches, and clicks the result link that
        /// best matches the client in up to three passes. The id copying and the link matching run
        /// only with the Chrome driver. Returns "NoPage" when a setter reports the page gone and
        /// "Closed Unexpectedly" when the Search click does.
        /// </summary>
        private string PropertyAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Address Page", LogFileName);

            if (PropertyAddressPageVisited == false)
            {
                PropertyAddressPageVisited = true;

                if (browser.TextBoxByIdExists("externalEntityId"))
                {
                    // Fills the external entity id whenever that box is shown.
                    browser.TextBoxByIdSetValue("externalEntityId", "10101", "UseJavaScript");
                }
                if (browser.SelectListByIdExists("state"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    // An empty option list skips the state step entirely, leaving whatever state
                    // the page already shows.
                    List<string> states = browser.SelectListByIdGetAllSelectionsReturnList("state");
                    if (states.Count > 0)
                    {
                        // If the client's state is not offered, the user is told and the handler
                        // waits while Search is present, without choosing a state.
                        if (!states.Contains(ho.State))
                        {
                            infoBox.Update(browser.SafehWnd(), "Logins do not have access to quoting in " + ho.State + ". Resolve issue or close site to continue with the next quote.", LogFileName, true);
                            while (browser.ButtonByTextExists("Search") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                                CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            // The option is chosen by its text, so ho.State has to equal an entry
                            // of the list exactly, as the Contains test above already required.
                            if (browser.SelectListByIdSetBySelection("state", ho.State, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                                return "NoPage";
                        }
                    }
                }

                if (browser.SelectListByIdExists("product"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName);
                    if (browser.SelectListByIdSetBySelection("product", "Flood", "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                        return "NoPage";
                }

                // The city is normalised once here; the second and third passes below also strip
                // its spaces in place.
                string cityToCheck = GetCityToCheckFor();

                browser.BringToFront();

                #region Creates an ID to the Collection of Elements found

                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);

                    var inputElements = chrome.FindElementsByXPath("//input[@type='text']");
                    foreach (var e in inputElements)
                    {
                        // Each text input's name is copied into its id, so the id-based helpers,
                        // such as the address setter below, can find fields that only carry a
                        // name.
                        chrome.SetAttribute(e, "id", e.GetAttribute("name"));
                        if (e.GetAttribute("id") == "address")
                            chrome.actions.MoveToElement(e);
                    }
                }

                #endregion "Creates an ID to the Collection of Elements found"

                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                // With other browser types no ids are copied, so this setter depends on the page
                // already carrying an address id.
                if (browser.TextBoxByIdSetValue("address", ho.Address, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                if (browser.SpanByTextClick("Search", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Three ticks give the result links time to appear before they are scanned.
                CF.WaitUsingTicks(3);
                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    IWebElement correctLink = null;
                    // Each link is read inside try because an element can go stale between
                    // FindElements and reading its text; a failure only skips that link.
                    foreach (IWebElement e in chrome._driver.FindElements(By.TagName("a")))
                    {
                        try
                        {
                            // First pass: the link must contain the upper-cased address plus
                            // either the city or the zip. Later passes relax the match only when
                            // no displayed link was found.
                            if (!string.IsNullOrWhiteSpace(e.Text) && e.Text.Contains(ho.Address.ToUpper()) && 
                                (e.Text.Contains(cityToCheck) || e.Text.Contains(ho.Zip)))
                            {
                                correctLink = e;
                                break;
                            }
                        }
                        catch (Exception er)
                        {

                        }
                    }

                    // A match that is present but not displayed counts as missing, so the looser
                    // passes still run.
                    if ((correctLink == null || !correctLink.Displayed)) 
                    { 
                        string checkAddress = ho.Address.Replace(" ", "").ToUpper();
                        cityToCheck = cityToCheck.Replace(" ", "");
                        // Second pass strips spaces and also tries direction and "LOOP"
                        // abbreviations. Example: "100 NORTH LOOP RD" becomes "100NLPRD".
                        string checkAlternateAddress = checkAddress.Replace("NORTH", "N").Replace("SOUTH", "S").Replace("EAST", "E").Replace("WEST", "W").Replace("LOOP", "LP");
                        foreach (IWebElement e in chrome._driver.FindElements(By.TagName("a")))
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(e.Text))
                                {
                                    string checkText = e.Text.Replace(" ", "");

                                    if ((checkText.Contains(checkAddress) || checkText.Contains(checkAlternateAddress)) && (checkText.Contains(cityToCheck) || checkText.Contains(ho.Zip)))
                                    {
                                        correctLink = e;
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }

                    if ((correctLink == null || !correctLink.Displayed))
                    {
                        string checkAddress = ho.Address.Replace(" ", "").ToUpper();
                        cityToCheck = cityToCheck.Replace(" ", "");

                        foreach (IWebElement e in chrome._driver.FindElements(By.TagName("a")))
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(e.Text))
                                {
                                    string checkText = e.Text.Replace(" ", "");

                                    // Last pass compares digits only: the address's digits
                                    // followed by the zip must equal every digit in the link text.
                                    // Example: "123 Main St" with zip "33101" needs the link's
                                    // digits to be exactly "12333101".
                                    if ((checkText.Contains(cityToCheck) || checkText.Contains(ho.Zip)) && (CF.GetNumbersOnly(checkAddress) + ho.Zip == CF.GetNumbersOnly(e.Text)))
                                    {
                                        correctLink = e;
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }

                    // The address is clicked only when a displayed match exists. Otherwise the
                    // user must pick it.
                    if (correctLink != null && correctLink.Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Address", LogFileName);
                        correctLink.Click();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "An exact match was not found for the address, click or enter the correct address to continue.", LogFileName, true);
                    }
                }
            }

            // The handler returns only when no element matches "Search" as a regex, or the user
            // skips or cancels.
            while (browser.ElementByTextExists("Search", "UseRegEx") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Returns the upper-cased city that the address matching passes in PropertyAddressPage and
        /// AddressPage test link and card text against.
        /// </summary>
        private string GetCityToCheckFor()
        {
            string cityToCheck = ho.City;
            // Only the first matching rule applies, in this order: "ST ", "SAINT", "ST.", then
            // "MT". The Contains checks are on the upper-cased city, but Replace runs on ho.City
            // as stored, which is case-sensitive. Example: "ST PETERSBURG" gives "PETERSBURG", and
            // "MT DORA" gives "MOUNT DORA".
            cityToCheck = ho.City.ToUpper().Contains("ST ") ? ho.City.Replace("ST", "").Trim() : ho.City.ToUpper().Contains("SAINT") ? ho.City.Replace("SAINT", "").Trim() :  ho.City.ToUpper().Contains("ST.") ? ho.City.Replace("ST.", "").Trim() : ho.City.ToUpper().Contains("MT") ? ho.City.Replace("MT", "MOUNT").Trim() : ho.City;
            return cityToCheck.ToUpper();
        }

        /// <summary>
        /// Fills names, effective date and agent once, then waits while the first-name box stays.
        /// Each setter passes LogFileName and DispatchChange, and a "NoPage" result ends the
        /// handler.
        /// </summary>
        private string PolicyDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Details Page", LogFileName);

            if (PolicDetailsPageVisited == false)
            {
                PolicDetailsPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("policyHolders[0].firstName", client.NameFirst, LogFileName, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("policyHolders[0].lastName", client.NameLast, LogFileName, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The date goes in through CF.GetNumbersOnly, unlike ClientInfoPage, which types
                // the MM/dd/yyyy text as it is.
                if (browser.TextBoxByIdSetValue("effectiveDate", CF.GetNumbersOnly(policyEffectiveDate), LogFileName, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";

                DateTime stopWatch = DateTime.Now;
                // Waits up to 20 seconds for the agent list, which may appear after the date is
                // entered; if it never shows, "No Agent found." is posted and nothing is chosen.
                while (!browser.SelectListByIdExists("agentCode") && CF.ElapsedTime(stopWatch) < 20)
                {
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
                if (browser.SelectListByIdExists("agentCode"))
                {
                    // messageNeeded records that a saved agent existed. With one, no dialog opens
                    // whether or not the saved name is on the list; if it is missing, the loop
                    // below picks the first real entry and the quote message names that entry
                    // instead.
                    bool messageNeeded = false;
                    bool foundPreviousUsedAgentCode = false;
                    // A saved default agent means no dialog is shown. Instead, the chosen agent is
                    // noted in the quote messages.
                    if (!string.IsNullOrWhiteSpace(agent))
                        messageNeeded = true;

                    List<string> agents = browser.SelectListByIdGetAllSelectionsReturnList("agentCode");
                    if (!string.IsNullOrWhiteSpace(agent))
                    {
                        // Matching ignores spaces, commas and case, and looks for the saved name
                        // anywhere in the joined text. Example: options "Please Select" and "Agent
                        // One" join to "PLEASESELECTAGENTONE", which holds the saved "agent one"
                        // as "AGENTONE".
                        string agentsList = string.Join(",", agents).Replace(" ", "").Replace(",", "").Trim().ToUpper();
                        string assignedAgent = agent.Replace(" ", "").Trim().ToUpper();
                        if (agentsList.Contains(assignedAgent))
                        {
                            foundPreviousUsedAgentCode = true;
                        }
                    }

                    // Takes the first entry that is neither blank nor a "Please Select"
                    // placeholder. A saved agent found in the list is kept.
                    for (int x = 0; x < agents.Count && !foundPreviousUsedAgentCode; x++)
                    {
                        if (!string.IsNullOrWhiteSpace(agents[x]) && !agents[x].Contains("Please Select"))
                        {
                            agent = agents[x];
                            break;
                        }
                    }

                    // Reached only when no entry passed the loop's test; with two or more entries
                    // agents[1] is taken as it stands.
                    if (!foundPreviousUsedAgentCode && agents.Count > 1 && string.IsNullOrWhiteSpace(agent))
                        agent = agents[1];

                    // In hands-free mode no dialog opens, and the agent chosen above is used.
                    if (!handsFree)
                    {
                        if (!messageNeeded)
                        {
                            SetCoordinates();
                            // Preselects agents[1] when the list holds at least two entries.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true) { txtMessage = { Text = "Please select Agent Name" }, cboComboBox = { DataSource = agents, SelectedItem = agents.Count > 1 ? agents[1] : agent }, lblEntry = { Text = "Agent Name: " }, TopMost = true };
                            CB.ShowDialog();
                            // Whatever text the combo box holds when the dialog closes becomes the
                            // agent, whether chosen from the list or typed.
                            agent = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                // Saving with an existing Id (or 0 for a new one) stores a single
                                // TypTapFloodAgent default per user.
                                var carrierDefaults = new List<CarrierDefault>();
                                carrierDefaults.Add(new CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "TypTapFloodAgent",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TypTapFloodAgent")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Agent to " + agent, LogFileName);
                    if (browser.SelectListByIdSetBySelection("agentCode", agent, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                        return "NoPage";

                    // The note is added only on the saved-default path; an agent picked in the
                    // dialog adds no message.
                    if (messageNeeded)
                        fqMessages += " Policy quoted as Agent " + agent + ". \n\r";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "No Agent found.", LogFileName);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);

            while (browser.TextBoxByNameExists("policyHolders[0].firstName", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Example: floodClaimsAmount "3+" and monthsOccupied "10-12" target the spans with
        /// data-test "underwritingAnswers.previousFloodClaims.answer_3+" and
        /// "underwritingAnswers.monthsOccupied.answer_10-12". A missing span is only logged by
        /// SpanByDataTestClick, so the user then answers it by hand.
        /// </summary>
        private string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);

            if (UnderwritingPageVisited == false)
            {
                UnderwritingPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting How many flood claims", LogFileName);
                SpanByDataTestClick("underwritingAnswers.previousFloodClaims.answer_" + floodClaimsAmount);

                infoBox.Update(browser.SafehWnd(), "Setting How many months a year does the owner live in the home?", LogFileName);
                SpanByDataTestClick("underwritingAnswers.monthsOccupied.answer_" + monthsOccupied);
            }

            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);

            // The label test uses regex matching, like ScanForPage, so the handler waits on the
            // same marker that selected it.
            while (browser.LabelByTextExists("How many flood claims", LogFileName, "UseRegEx") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills building, contents, replacement cost and deductible on the name-based coverages
        /// page, waits for the user to recalculate, records the premium through NewPremium, and
        /// waits for the page to go.
        /// </summary>
        private string NewCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (CoveragesPageVisited == false)
            {
                CoveragesPageVisited = true;

                // Order matters: the limits are read before the building clamp, and
                // SetContentsCoverage caps contents against the clamped building value, so moving
                // it earlier would cap against the unclamped amount.
                GetBuildingCoverageLimits();
                SetBuildingCoverage(minBuildingCoverage, maxBuildingCoverage);
                SetContentsCoverage();

                #region Building Coverage

                try
                {
                    if (browser is AutomateChrome)
                    {
                        var chrome = (browser as AutomateChrome);
                        chrome.actions.MoveToElement(chrome._driver.FindElement(By.Name("coverageLimits.building.value")));
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A (Dwelling)", LogFileName);
                    // Typed key by key with a half-tick setting and DontVerify; the read-back
                    // below does the checking instead.
                    if (browser.TextBoxByNameTypeUsingKeyboard("coverageLimits.building.value", buildingCoverage, .5, "Highlight", "NoRegEx", "DontVerify") == "NoPage")
                        return "NoPage";

                    CF.WaitUsingTicks(1);
                    // The typed value is read back and typed once more if the digits differ.
                    if (CF.GetNumbersOnly(browser.TextBoxByNameGetValue("coverageLimits.dwelling.value", LogFileName)) != buildingCoverage)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage A (Dwelling)", LogFileName);
                        if (browser.TextBoxByNameTypeUsingKeyboard("coverageLimits.building.value", buildingCoverage, .5, "Highlight", "NoRegEx", "DontVerify") == "NoPage")
                            return "NoPage";
                    }
                }
                catch { }

                #endregion Building Coverage

                #region Set Contents Coverage

                // Contents of exactly "0" are not written, leaving the site's value. A failure in
                // the building block was swallowed above, so this step runs regardless.
                if (contentsCoverage != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contents Coverage", LogFileName);
                    try
                    {
                        // The value is written directly by script. The left and right arrow
                        // presses then produce key events without moving off the value.
                        browser.Eval("document.getElementsByName('coverageLimits.personalProperty.value')[0].value = '"+ contentsCoverage+ "';");
                        if (browser is AutomateChrome)
                        {
                            var chrome = (browser as AutomateChrome);
                            chrome.actions.MoveToElement(chrome._driver.FindElement(By.Name("coverageLimits.personalProperty.value")));
                        }
                        Keyboard.PressArrowLeft();
                        CF.WaitUsingTicks(.5);
                        Keyboard.PressArrowRight();
                    }
                    catch { }
                }

                #endregion Set Contents Coverage
                CF.WaitUsingTicks(1);
                if (OptionalReplacementCost())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    // Passing true asks for the option to be on; if its data-value already reads
                    // "true", nothing is clicked.
                    DivByDataTestClick("coverageOptions.personalPropertyReplacementCost.answer", true);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                // Example: floodDeductible "2000" targets the span with data-test
                // "deductibles.buildingDeductible.value_2000".
                SpanByDataTestClick("deductibles.buildingDeductible.value_" + floodDeductible);
            }

            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Recalculate", LogFileName, true);
            // NewPremium runs once no "recalculate" button is found, or the user skips or cancels,
            // so the premium is read after the user has triggered recalculation.
            while (browser.ButtonByTextExists("recalculate", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            // NewPremium also calls CreateQuote, so the quote is recorded while the coverages page
            // may still be open.
            NewPremium();

            while (browser.DivByTextExists("Coverage Limits", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        private bool OptionalReplacementCost()
        {
            // Replacement cost is offered once contents reach a quarter of building. Example:
            // building 200000 with contents 50000 gives 25, which is true; contents 49000 gives
            // 24.5, which is false. With building "0", any positive contents divide to infinity
            // (true), and 0/0 gives NaN, which compares false.
            double building = Convert.ToDouble(buildingCoverage);
            double contents = Convert.ToDouble(contentsCoverage);
            double percentCheck = (contents / building) * 100;

            if (percentCheck >= 25)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Used by the slider page, reading limits from the slider label text. At most one side
        /// applies per call: a value below a shown minimum is raised to it, otherwise a value above
        /// a shown maximum is lowered to it. Example: labels "$5,000" and "$100,000" with contents
        /// 150000 give "100000" and a message quoting "$100,000".
        /// </summary>
        private void SetContentsCoverage(IWebElement minCov, IWebElement maxCov)
        {
            double min = CF.ConvertStringToDouble(CF.GetNumbersOnly(minCov.Text));
            double max = CF.ConvertStringToDouble(CF.GetNumbersOnly(maxCov.Text));
            double populated = CF.ConvertStringToDouble(CF.GetNumbersOnly(contentsCoverage));
            
            // A limit applies only when its label is displayed. The minimum is checked before the
            // maximum.
            if (minCov.Displayed && min > populated)
            {
                contentsCoverage = CF.GetNumbersOnly(minCov.Text);
                fqMessages += "Contents Coverage Increased to the site's minimum of " + minCov.Text + Environment.NewLine;
            }
            else if (maxCov.Displayed && max < populated)
            {
                contentsCoverage = CF.GetNumbersOnly(maxCov.Text);
                fqMessages += "Contents Coverage Reduced to the site's max of " + maxCov.Text + Environment.NewLine;
            }
        }

        /// <summary>
        /// Used by the name-based coverages page, where half the building amount is the only
        /// contents limit applied; no minimum is checked.
        /// </summary>
        private void SetContentsCoverage()
        {
            // Contents may not exceed half the building amount. Example: building 200000 with
            // contents 150000 gives max 100000, so contents becomes 100000 and a message is added.
            // Contents at or below the cap are left as entered.
            var max = CF.ConvertStringToDouble(buildingCoverage) * .5;
            double populated = CF.ConvertStringToDouble(CF.GetNumbersOnly(contentsCoverage));
            
            if (max < populated)
            {
                contentsCoverage = CF.RoundUp(CF.GetNumbersOnly(max.ToString()), 1000);
                fqMessages += "Contents Coverage Reduced to the site's max of " + max.ToString() + Environment.NewLine;
            }
        }

        /// <summary>
        /// Same clamp as the element overload of SetContentsCoverage, applied to buildingCoverage
        /// with the building slider labels; the label digits are copied without rounding.
        /// </summary>
        private void SetBuildingCoverage(IWebElement minCov, IWebElement maxCov)
        {
            double min = CF.ConvertStringToDouble(CF.GetNumbersOnly(minCov.Text));
            double max = CF.ConvertStringToDouble(CF.GetNumbersOnly(maxCov.Text));
            double populated = CF.ConvertStringToDouble(CF.GetNumbersOnly(buildingCoverage));
            
            if (minCov.Displayed && min > populated)
            {
                buildingCoverage = CF.GetNumbersOnly(minCov.Text);
                fqMessages += "Building Coverage Increased to the site's minimum of " + minCov.Text + Environment.NewLine;
            }
            else if (maxCov.Displayed && max < populated)
            {
                buildingCoverage = CF.GetNumbersOnly(maxCov.Text);
                fqMessages += "Building Coverage Reduced to the site's max of " + maxCov.Text + Environment.NewLine;
            }
        }

        /// <summary>
        /// Unlike the element overload, no display test applies, and the new value is rounded
        /// through CF.RoundUp with 1000. Example: limit text "250000" with building 300000 gives
        /// "250000" and a message quoting the raw limit text.
        /// </summary>
        private void SetBuildingCoverage(string minCov, string maxCov)
        {
            double min = CF.ConvertStringToDouble(CF.GetNumbersOnly(minCov));
            double max = CF.ConvertStringToDouble(CF.GetNumbersOnly(maxCov));
            double populated = CF.ConvertStringToDouble(CF.GetNumbersOnly(buildingCoverage));
            
            // The limits read from the input's attributes clamp the building value and round it to
            // 1000.
            if (min > populated)
            {
                buildingCoverage = CF.RoundUp(CF.GetNumbersOnly(minCov), 1000);
                fqMessages += "Building Coverage Increased to the site's minimum of " + minCov + Environment.NewLine;
            }
            else if (max < populated)
            {
                buildingCoverage = CF.RoundUp(CF.GetNumbersOnly(maxCov), 1000);
                fqMessages += "Building Coverage Reduced to the site's max of " + maxCov + Environment.NewLine;
            }
        }

        /// <summary>
        /// Submitted is the wanted state. The div is clicked only when its data-value is the
        /// opposite, so repeated calls do not toggle it back.
        /// </summary>
        private void DivByDataTestClick(string dataTestText, bool Submitted)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    IWebElement div = chrome.FindElementByXPath("//div[@data-test='" + dataTestText + "']");
                    // The attribute is compared as exact text "true" or "false"; a missing or
                    // other value leaves the div unclicked. Only the Chrome driver is handled, and
                    // errors are logged, not thrown.
                    string dataValue = div.GetAttribute("data-value");
                    if (Submitted)
                    {
                        if (dataValue == "false")
                        {
                            div.Click();
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        if (dataValue == "true")
                        {
                            div.Click(); CF.WaitUsingTicks(1);
                        }
                    }
                    // The div is highlighted whether or not it was clicked.
                    chrome.HighlightElement(div);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Clicking Div with a data-test of " + dataTestText + " - " + e.Message, LogFileName);
            }
        }

        private void GetBuildingCoverageLimits()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    // The XPath matches any tag with this name attribute, and the first match is
                    // used.
                    IWebElement div = chrome.FindElementByXPath("//*[@name='coverageLimits.building.value']");
                    // The element's outerHTML is split on spaces, and every token containing "min"
                    // or "max" overwrites the limit, so the last such token wins. "min" is tested
                    // first, so a token holding both words counts as the minimum.
                    string[] attributes = div.GetAttribute("outerHTML").Split(' ');
                    // Example: markup holding the tokens min="15000" and max="500000" sets the
                    // minimum from the first token and the maximum from the second; a later token
                    // containing "max", such as another attribute, would replace the maximum
                    // again.
                    foreach (string attribute in attributes)
                    {
                        if (attribute.Contains("min"))
                            minBuildingCoverage = CF.GetNumbersOnly(attribute);
                        else if (attribute.Contains("max"))
                            maxBuildingCoverage = CF.GetNumbersOnly(attribute);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Does nothing with a non-Chrome driver. The data-test value sits inside single quotes in
        /// the XPath, so values such as "3+" or "10-12" work but a value must not contain an
        /// apostrophe.
        /// </summary>
        private void SpanByDataTestClick(string dataTestText)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    // Clicks the span whose data-test matches exactly. Failures are logged, not
                    // thrown.
                    IWebElement span = chrome.FindElementByXPath("//span[@data-test='" + dataTestText + "']");
                    chrome.HighlightElement(span);
                    span.Click();
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Clicking Span with a Data-Test of " + dataTestText + " - " + e.Message, LogFileName);
            }
        }

        /// <summary>
        /// Unlike most handlers it does not wait for the page to change: after the Start click and
        /// two ticks it returns, and the next scan picks the following page.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (HomeVisited == false)
            {
                HomeVisited = true;
                string address = "";
                address = ho.Address;

                #region User Clicks Address

                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                // The address is set without a change option, and the Start link is clicked
                // straight after.
                if (browser.TextBoxByIdSetValue("address", address, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Clicked Start", LogFileName);
                if (browser.LinkByIdClick("startQuoteButton", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                #endregion User Clicks Address
                CF.WaitUsingTicks(2);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Picks the address card that matches the client on the id-based address page, only with
        /// the Chrome driver. A candidate container is the second div whose text matches the
        /// address, and it counts only if it holds child divs; otherwise the state-specific retries
        /// run before the cards are scanned.
        /// </summary>
        private string AddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Address Page", LogFileName);

            if (AddressVisited == false)
            {
                AddressVisited = true;

                string cityToCheck = GetCityToCheckFor();
                string checkAddress = ho.Address.ToUpper();

                #region User Clicks Address

                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    // Index 1 takes the second div whose text matches the address. Fewer than two
                    // matches gives null.
                    IWebElement divAddress = chrome.FindElementsByText("div", checkAddress, "UseRegEx").ElementAtOrDefault(1);
                    IWebElement correctDiv = null;

                    if (divAddress == null || divAddress.FindElements(By.TagName("div")).Count <= 0)
                    {
                        if (ho.State == "FL")
                        {
                            // For Florida, " AVE" is shortened to " AV" before the search is
                            // retried. For other states, only the parsed street number and name
                            // are searched.
                            checkAddress = ho.Address.ToUpper().Contains(" AVE") ? ho.Address.Replace(" AVE", " AV").ToUpper() : ho.Address.ToUpper();
                            divAddress = chrome.FindElementsByText("div", checkAddress, "UseRegEx").ElementAtOrDefault(1);
                        }
                        else
                        {
                            StreetAddress address = CF.ParseAddress(ho.Address.ToUpper());
                            checkAddress = address.StreetNumber + " " + address.StreetName;
                            divAddress = chrome.FindElementsByText("div", checkAddress, "UseRegEx").ElementAtOrDefault(1);

                            if (divAddress == null || divAddress.FindElements(By.TagName("div")).Count <= 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                                if (browser.TextBoxByIdSetValue("searchAddress", checkAddress, LogFileName, "Highlight", "NoRegEx", "DispatChange") == "NoPage")
                                    return "NoPage";
                                // When no results appear, the trimmed address is searched again
                                // through the site's own search box.
                                browser.ButtonByClassClick("btn btn-tt-success searchAddress",LogFileName);
                                CF.WaitUsingTicks(1);

                                divAddress = chrome.FindElementsByText("div", checkAddress, "UseRegEx").ElementAtOrDefault(1);
                            }
                        }
                    }

                    // Card scanning runs only when some retry produced a container with child
                    // divs; otherwise correctDiv stays null and the user is asked to pick.
                    if (divAddress != null && divAddress.FindElements(By.TagName("div")).Count > 0)
                    {
                        foreach (IWebElement e in divAddress.FindElements(By.TagName("div")))
                        {
                            try
                            {
                                // Only displayed address cards whose text holds the city or zip
                                // are chosen.
                                if (e.Displayed && e.GetAttribute("class").Contains("address-card-copy") &&
                                    (e.Text.Contains(cityToCheck) || (e.Text.Contains(ho.Zip))))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Address", LogFileName);
                                    correctDiv = e;
                                    break;
                                }
                            }
                            catch { }
                        }

                        if (correctDiv == null || !correctDiv.Displayed)
                        {
                            checkAddress = checkAddress.Replace(" ", "").ToUpper();
                            cityToCheck = cityToCheck.Replace(" ", "");

                            foreach (IWebElement e in divAddress.FindElements(By.TagName("div")))
                            {
                                try
                                {
                                    if (e.Displayed && !string.IsNullOrWhiteSpace(e.Text))
                                    {
                                        string checkText = e.Text.Replace(" ", "");

                                        if (e.GetAttribute("class").Contains("address-card-copy") && e.Text.Contains(checkAddress) &&
                                            (e.Text.Contains(cityToCheck) || (e.Text.Contains(ho.Zip))))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Clicked Address", LogFileName);
                                            correctDiv = e;
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }

                    // As in PropertyAddressPage, a match that is found but hidden is not clicked,
                    // and the user is asked to pick the card.
                    if (correctDiv != null && correctDiv.Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Address", LogFileName);
                        correctDiv.Click();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "An exact match was not found for the address, click the correct address to continue.", LogFileName, true);
                    }
                }

                #endregion User Clicks Address
            }

            // The handler returns once the "Don't See Your Address?" link is gone, the marker
            // ScanForPage uses for this page, or the user skips or cancels.
            while (browser.LinkByTextExists("Don't See Your Address?", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills name, contact details, effective date and agent on the id-based policyholder page,
        /// then waits while the first-name box exists. The setters here use FireChange with
        /// Focus-Click-Fill-Blur rather than the dispatch options used on the name-based pages.
        /// </summary>
        private string ClientInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName);
            if (ClientInfoVisited == false)
            {
                ClientInfoVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("firstname", client.NameFirst, LogFileName, "Highlight", "NoRegEx", "FireChange", "Focus-Click-Fill-Blur") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("lastname", client.NameLast, LogFileName, "Highlight", "NoRegEx", "FireChange", "Focus-Click-Fill-Blur") == "NoPage")
                    return "NoPage";

                // Email and phone are each skipped when empty, so a missing value leaves the
                // site's field untouched.
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("email", emailAddress, LogFileName, "Highlight", "NoRegEx", "FireChange", "Focus-Click-Fill-Blur") == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("phone", phoneNumber, LogFileName, "Highlight", "NoRegEx", "FireChange", "Focus-Click-Fill-Blur") == "NoPage")
                        return "NoPage";
                }

                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    var effDt = chrome.FindElementById("div", "effectiveDate");

                    if (effDt.Displayed 
                        && effDt.FindElements(By.XPath(".//input[@type='text']")).Count>0)
                    {
                        // The first text input gets the id effectiveDate so the id-based setter
                        // below can reach it.
                        chrome.SetAttribute(effDt.FindElements(By.XPath(".//input[@type='text']"))[0], "id", "effectiveDate");
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // This page takes the full MM/dd/yyyy text, unlike PolicyDetailsPage.
                if (browser.TextBoxByIdSetValue("effectiveDate", policyEffectiveDate, LogFileName, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    return "NoPage";
                browser.SpanByClassAndByIndexClick("fa fa-calendar", 0, LogFileName);
                CF.WaitUsingTicks(.5);
                browser.SpanByClassAndByIndexClick("fa fa-calendar", 0, LogFileName);

                if (browser.SelectListByIdExists("selectAgent", LogFileName))
                {
                    // Unlike PolicyDetailsPage, this dialog is not skipped in hands-free mode; it
                    // opens whenever agent is still empty.
                    if (string.IsNullOrEmpty(agent))
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true) { txtMessage = { Text = "Please Select your Agent" }, cboComboBox = { DataSource = browser.SelectListByIdGetAllSelectionsReturnList("selectAgent", LogFileName), SelectedItem = agent }, lblEntry = { Text = "Agent:" }, TopMost = true };
                        CB.ShowDialog();
                        agent = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            var carrierDefaults = new List<CarrierDefault>();
                            carrierDefaults.Add(new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "TypTapFloodAgent",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TypTapFloodAgent")?.Id ?? 0
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                        }
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
                    if (browser.SelectListByIdSetBySelection("selectAgent", agent, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "NoPage";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Policyholder information Page Complete.  Verify Entries and Click Continue", LogFileName, true);

            while (browser.TextBoxByIdExists("firstname", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "", LogFileName);

            return "";
        }

        /// <summary>
        /// Answers months occupied and the claim count on the id-based page, then waits while the
        /// "10-12" radio exists, the same marker ScanForPage uses to pick this handler.
        /// </summary>
        private string ClaimsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName);
            if (ClaimsVisited == false)
            {
                ClaimsVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Months Home is Occupied", LogFileName);
                if (browser.RadioButtonByValueClick(monthsOccupied, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                if (floodClaimsAmount == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Claims", LogFileName);
                    // Months occupied can also be "0", and that radio group comes first on the
                    // page. So a "0" claims answer is clicked by index 1, which is the second
                    // radio with that value. Any other claims value ("1", "2", "3+") is unique and
                    // is clicked by value alone.
                    if (browser.RadioButtonByValueAndByIndexClick(floodClaimsAmount, 1, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Claims", LogFileName);
                    if (browser.RadioButtonByValueClick(floodClaimsAmount, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Complete.  Verify Entries and Click NEXT", LogFileName, true);

            while (browser.RadioButtonByValueExists("10-12", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "", LogFileName);

            return "";
        }

        /// <summary>
        /// Works the slider-based coverages page: reads the slider labels and handles, clamps
        /// building and contents to the shown limits, drags both sliders, sets replacement cost and
        /// the deductible, then clicks RECALCULATE on every visit and reads the premium when it is
        /// nonzero.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (CoveragesVisited == false)
            {
                CoveragesVisited = true;

                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);
                    // Index 0 is the building slider and index 1 the contents slider. A missing
                    // span throws from GetSpanWebElementByClassAndIndex and is not caught here, so
                    // the handler ends before filling anything.
                    IWebElement minCoverage = GetSpanWebElementByClassAndIndex("irs-min", 0);
                    IWebElement maxCoverage = GetSpanWebElementByClassAndIndex("irs-max", 0);
                    IWebElement howCoverage = GetSpanWebElementByClassAndIndex("irs-slider single", 0);
                    IWebElement currentCoverage = GetSpanWebElementByClassAndIndex("irs-single", 0);
                    IWebElement drag = GetSpanWebElementByClassAndIndex("irs-bar-edge", 0);
                    IWebElement minContentsCoverage = GetSpanWebElementByClassAndIndex("irs-min", 1);
                    IWebElement maxContentsCoverage = GetSpanWebElementByClassAndIndex("irs-max", 1);
                    IWebElement howContentsCoverage = GetSpanWebElementByClassAndIndex("irs-slider single", 1);
                    IWebElement currentContentsCoverage = GetSpanWebElementByClassAndIndex("irs-single", 1);


                    #region Building Coverage

                    infoBox.Update(browser.SafehWnd(), "Resetting Coverage Sliders . . .", LogFileName);
                    // Clicking the bar edge resets the sliders before new values are set.
                    if (drag.Displayed)
                        drag.Click();

                    // Building and contents are clamped to the slider's displayed min and max
                    // before the slider is moved.
                    SetBuildingCoverage(minCoverage, maxCoverage);
                    infoBox.Update(browser.SafehWnd(), "Setting Building Coverage", LogFileName);

                    // The slider is dragged to the value just clamped, so it stops at a site limit
                    // rather than past it.
                    SetCoverageSlider(howCoverage, currentCoverage, buildingCoverage);
                    CF.WaitUsingTicks(1);

                    #endregion Building Coverage

                    #region Contents Coverage
                    SetContentsCoverage(minContentsCoverage, maxContentsCoverage);
                    infoBox.Update(browser.SafehWnd(), "Setting Contents Coverage", LogFileName);
                    SetCoverageSlider(howContentsCoverage, currentContentsCoverage, contentsCoverage);

                    #endregion Contents Coverage
                }

                // Runs for every browser type with the current building and contents values; when
                // the Chrome block did not run, these are the unclamped values from
                // CarrierSpecificTranslator.
                if (OptionalReplacementCost())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    // The first element with this switch class is clicked without reading its
                    // state first.
                    if (browser.SpanByClassAndByIndexClick("switchery switchery-default", 0, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                // The deductible radio is found by the group name "questions" and the bucket
                // value, for example "1000".
                if (browser.RadioButtonByNameAndValueClick("questions", floodDeductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            // Outside the fill block, so RECALCULATE is clicked on every visit to this page,
            // followed by two ticks.
            if (browser.LinkByTextExists("RECALCULATE", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Coverages Page Complete. Clicked RECALCULATE", LogFileName, true);
                browser.LinkByTextClick("RECALCULATE", LogFileName);
                CF.WaitUsingTicks(2);
            }

            // Premium is read only after recalculation shows a nonzero quoted amount.
            if (CF.GetNumbersOnly(browser.SpanByIdGetText("quoted-amount", LogFileName)) != "0")
            {
                Premium();
            }

            // Waits while NEXT is shown and Bonus Features is not, so it also returns once Bonus
            // Features appears, the marker ScanForPage uses for Premium.
            while (browser.LinkByTextExists("NEXT") && !browser.LinkByTextExists("Bonus Features", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Uses the Chrome action chain without checking the driver type; CoveragesPage calls it
        /// only inside its Chrome block.
        /// </summary>
        private void SetCoverageSlider(IWebElement slider, IWebElement sliderAmount, string amount)
        {
            var chrome = (browser as AutomateChrome);
            List<int> buildingDistances = new List<int>();
            int waitClickCount = 0;

            DateTime swstop = System.DateTime.Now;

            if (slider.Displayed)
            {
                browser.BringToFront();
                chrome.actions.MoveToElement(slider).ClickAndHold().Perform();
                string startAmount = CF.GetNumbersOnly(sliderAmount.Text);
                double startValue = CF.ConvertStringToDouble(startAmount), wanted = CF.ConvertStringToDouble(amount);
                int moved = 0;

                // Holds the slider and drags it towards amount until the slider's displayed digits
                // equal amount, or until 10 seconds have passed, then lets go. Each drag covers the
                // distance left at the pixels per dollar seen so far (a pixel until the value has
                // moved). Both sides are compared as digit strings, so amount must carry no commas
                // or symbols. waitClickCount only counts polls where the value has not moved since
                // the last read.
                while (CF.GetNumbersOnly(sliderAmount.Text) != amount && CF.ElapsedTime(swstop) < 10)
                {
                    if (startAmount == CF.GetNumbersOnly(sliderAmount.Text))
                        waitClickCount++;
                    else
                        startAmount = CF.GetNumbersOnly(sliderAmount.Text);
                    double current = CF.ConvertStringToDouble(startAmount);
                    // Example: starting at 100000 and showing 110000 after 10 pixels, with 150000
                    // wanted, the next drag is round(40000 * 10 / 10000) = 40 pixels. Until the
                    // value first changes the offset is 0 and becomes a single pixel towards the
                    // target.
                    int offset = current == startValue ? 0 : (int)Math.Round((wanted - current) * moved / (current - startValue));
                    if (offset == 0) offset = current < wanted ? 1 : -1;
                    chrome.actions.MoveByOffset(offset, 0).Perform();
                    moved += offset;
                }
                // The button is released once, after the loop, whether the target was reached or
                // the ten seconds ran out.
                chrome.actions.Release().Perform();
            }
            else
            {
                // A hidden slider only logs two lines; the amount stays unset on the page and the
                // caller carries on.
                Logging.writeLog("The SPAN with the Coverage Slider was not found", LogFileName);
                Logging.writeLog("*********************************************  ERROR Span not found *********************************************", LogFileName);
            }
        }

        private IWebElement GetSpanWebElementByClassAndIndex(string text, int index)
        {
            var chrome = (browser as AutomateChrome);
            // The class must match exactly, with no extra classes. An index past the number of
            // matching spans throws ArgumentOutOfRangeException to the caller.
            IWebElement item = chrome._driver.FindElements(By.XPath("//span[@class='" + text + "']"))[index];

            return item;
        }

        /// <summary>
        /// Reads the premium from the element with id premium, fills FQ and calls CreateQuote
        /// either way: with this run's figures when premium text was read, or with a zero record
        /// otherwise. It then leaves the user a prompt to log out.
        /// </summary>
        private string NewPremium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            string quotePremium = "";
            if (browser is AutomateChrome)
            {
                AutomateChrome chrome = (browser as AutomateChrome);
                IWebElement quotedAmount = chrome.FindElementById("*", "premium");

                try
                {
                    // Reading the text is guarded, so on failure quotePremium stays "" and the
                    // zero branch runs.
                    quotePremium = CF.GetNumbersAndDecimalOnly(quotedAmount.Text);
                    quotePremium = CF.GetNumbersAndDecimalOnly(quotePremium);
                }
                catch { }
            }

            #region Set Forms Quote Properties

            FQ.EffectiveDate = policyEffectiveDate;
            FQ.FloodZone = flood.FloodZone;

            if (!string.IsNullOrEmpty(quotePremium) && quotePremium != "$0.00")
            {
                try
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome chrome = (browser as AutomateChrome);
                        if (browser.ElementByIdExists("quoteDetails"))
                        {
                            IWebElement quoteInformation = chrome.Parent(chrome.FindElementById("div", "quoteDetails"), 1);
                            // The policy number is read as the text of the fifth descendant under
                            // quoteDetails' parent, so this depends on the page's element order.
                            FQ.PolicyId = quoteInformation.FindElements(By.CssSelector("*"))[4].Text;
                        }
                    }
                }
                catch { }

                // Premium is digits and a decimal point, with a trailing ".00" removed. Example:
                // "1234.00" becomes "1234", while "1234.50" stays as it is.
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(quotePremium.Replace(".00", ""));
                // The coverages stored are this run's building and contents values after any
                // clamping, not values read back from the page.
                try { FQ.CoverageA = buildingCoverage; } catch { }
                try { FQ.CoverageC = contentsCoverage; } catch { }
                FQ.FloodDeductible = floodDeductible;

                // Contents of 100000 or more get an underwriting note added to the quote messages.
                if (CF.ConvertStringToInteger(FQ.CoverageC) >= 100000)
                    fqMessages += "Contents Coverage greater than $100,000 requires underwriting review.\n\n";

                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
            }
            else
            {
                // The zero branch blanks the policy, coverage and deductible fields and sets the
                // premium text to "0" before CreateQuote.
                FQ.PolicyId = "";
                FQ.PremiumText = "0";
                FQ.CoverageA = "";
                FQ.CoverageC = "";
                FQ.FloodDeductible = "";

                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
            }

            #endregion Set Forms Quote Properties

            infoBox.Update(browser.SafehWnd(), "LOGOUT and Close TypTap to Continue with the next quote.", LogFileName, true);

            return "";
        }

        /// <summary>
        /// Reads the slider page's premium, quote number and coverage labels, records the quote
        /// with CreateQuote, then waits like CoveragesPage for NEXT to go or Bonus Features to
        /// appear. It is reached from CoveragesPage and also directly when ScanForPage sees Bonus
        /// Features.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            theQuote = "";

            theQuote = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("quoted-amount", LogFileName));

            if (browser is AutomateChrome)
            {
                AutomateChrome chrome = (browser as AutomateChrome);
                var divs = chrome.FindElementsByXPath("//*[@class='amount-text']");
                if (divs.Count > 0)
                    pid = CF.GetNumbersOnly(divs[0].Text);
            }

            FQ.EffectiveDate = policyEffectiveDate;
            FQ.FloodZone = flood.FloodZone;

            // Unlike NewPremium, the text is converted to a number before the test, so a figure
            // such as "0.00" takes the zero branch.
            if (!string.IsNullOrEmpty(theQuote) && CF.ConvertStringToDouble(theQuote) != 0)
            {
                FQ.PolicyId = pid;
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote.Replace(".00", ""));
                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = (browser as AutomateChrome);
                    try
                    {
                        // Coverage is read from the first and second irs-single labels, the
                        // building and contents sliders; a missing label is swallowed and leaves
                        // that FQ field as it was.
                        FQ.CoverageA = CF.GetNumbersOnly(chrome.FindElementByXPath("//span[@class='irs-single']").Text);
                    }
                    catch { }

                    try
                    {
                        FQ.CoverageC = CF.GetNumbersOnly(chrome.FindElementsByXPath("//span[@class='irs-single']")[1].Text);
                    }
                    catch { }
                }
                FQ.FloodDeductible = floodDeductible;

                if (CF.ConvertStringToInteger(FQ.CoverageC) >= 100000)
                    fqMessages += "Contents Coverage greater than $100,000 requires underwriting review.\n\n";

                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
            }
            else
            {
                FQ.PolicyId = "";
                FQ.PremiumText = "0";
                FQ.CoverageA = "";
                FQ.CoverageC = "";
                FQ.FloodDeductible = "";

                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
            }

            infoBox.Update(browser.SafehWnd(), "LOGOUT and Close TypTap to Continue with the next quote.", LogFileName, true);

            while (browser.LinkByTextExists("NEXT") && !browser.LinkByTextExists("Bonus Features", LogFileName) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Only the closed-zip message is recorded as a zero quote, with result "Zip Closed"; any
        /// other error is left for the user to resolve. The wait uses the same four markers as
        /// ScanForPage, so both lists must be changed together.
        /// </summary>
        private string NewErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);

            if (browser.ListItemByTextExists("Property location zip code is closed for this product type."))
            {
                infoBox.Update(browser.SafehWnd(), "Quoting for zip is closed. Close site to continue with the next quote.", LogFileName, true);
                CreateZeroQuote("Property location zip code is closed for this product type.");
                result = "Zip Closed";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Resolve errors or close site to continue with the next quote.", LogFileName, true);
            }

            while ((browser.ElementByTextExists("The following underwriting error(s) have occurred with this quote:") ||
                    browser.ElementByTextExists("The following underwriting error(s) have occurred for this quote:") ||
                    browser.ElementByTextExists("Property does not qualify for automated quote") ||
                    browser.ElementByTextExists("Underwriting Error(s)"))
                    && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        private string GetPolicyId()
        {
            // The text is split on the words "Number" and "Insured", and the piece between them is
            // returned. Example: "Quote Number 12345 Insured Smith" gives " 12345 ". If neither
            // marker is present, the result is "".
            string policyId = browser.DivByIdGetText("quoteInformation");
            policyId = policyId.Replace("Number", "*").Replace("Insured", "*");
            string[] results = policyId.Split('*');

            // Text holding "Number" but not "Insured" still splits into two pieces, so everything
            // after "Number" is returned.
            if (results.Length >= 2)
            {
                policyId = results[1];
                return policyId;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Single-digit A and V zones are padded to two digits, for example "a5" becomes "A05".
        /// Every other zone is only upper-cased.
        /// </summary>
        private string GetFloodZone(string Submitted)
        {
            // Calling ToUpper on a null argument throws NullReferenceException. Only single digits
            // are padded, so "A10" passes through as "A10".
            switch (Submitted.ToUpper())
            {
                case "A1":
                    return "A01";

                case "A2":
                    return "A02";

                case "A3":
                    return "A03";

                case "A4":
                    return "A04";

                case "A5":
                    return "A05";

                case "A6":
                    return "A06";

                case "A7":
                    return "A07";

                case "A8":
                    return "A08";

                case "A9":
                    return "A09";

                case "V1":
                    return "V01";

                case "V2":
                    return "V02";

                case "V3":
                    return "V03";

                case "V4":
                    return "V04";

                case "V5":
                    return "V05";

                case "V6":
                    return "V06";

                case "V7":
                    return "V07";

                case "V8":
                    return "V08";

                case "V9":
                    return "V09";

                default:
                    return Submitted.ToUpper();
            }
        }

        /// <summary>
        /// The two value sets match the option texts of two versions of the waiting-period list.
        /// Map revision and unknown values give "".
        /// </summary>
        private string GetWaitingPeriod(string Submitted, bool useNewValues = false)
        {
            // Lookups are exact and case-sensitive; for example "Standard 30 Day Wait" with a
            // capital W hits the default and returns "".
            if (useNewValues)
            {
                switch (Submitted)
                {
                    case "Standard 30 Day wait":
                        return "Standard - 30 Day Wait";

                    case "Loan Closing - No Wait":
                        return "Loan Closing - No Wait";

                    case "Map Revision":
                        return "";

                    case "Rollover/Transfer":
                        return "Renewal Conversion - No Wait";

                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Standard 30 Day wait":
                        return "Standard 30 Day Wait";

                    case "Loan Closing - No Wait":
                        return "Loan Transaction - No Wait";

                    case "Map Revision":
                        return "";

                    case "Rollover/Transfer":
                        return "Renewal Conversion - No Wait";

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Half stories round up, for example 1.5 counts as two floors. Split levels have their own
        /// answer, and unknown values count as one floor.
        /// </summary>
        private string GetStories(string Submitted)
        {
            // Exact match only, so "1.0" or any other spelling falls to the default "One Floor".
            switch (Submitted)
            {
                case "1":
                    return "One Floor";

                case "1.5":
                    return "Two Floors";

                case "2":
                    return "Two Floors";

                case "2.5":
                    return "Three or More Floors";

                case "3":
                    return "Three or More Floors";

                case "4":
                    return "Three or More Floors";

                case "Bi-Level":
                    return "Split Level";

                case "Tri-Level":
                    return "Split Level";

                default:
                    return "One Floor";
            }
        }

        /// <summary>
        /// Unknown foundations give "" with the new values and "None" with the old ones.
        /// </summary>
        private string GetFoundation(string Submitted, bool NewValues = false)
        {
            if (NewValues)
            {
                // The two sets differ mostly for elevated homes: the new values map "Open
                // Foundation" and "Piers (elevated)" to two elevated answers, while the old set
                // gives "None" and "Enclosure".
                switch (Submitted)
                {
                    case "Slab":
                        return "Slab on Grade";

                    case "Open Foundation":
                        return "Elevated without Enclosure";

                    case "Crawl Space (25%)":
                        return "Crawlspace";

                    case "Crawl Space (50%)":
                        return "Crawlspace";

                    case "Crawl Space (100%)":
                        return "Crawlspace";

                    case "Piers (elevated)":
                        return "Elevated with Enclosure (Post, Pile, or Pier)";

                    case "Basement":
                        return "Basement";

                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Slab":
                        return "None";

                    case "Open Foundation":
                        return "None";

                    case "Crawl Space (25%)":
                        return "Crawlspace";

                    case "Crawl Space (50%)":
                        return "Crawlspace";

                    case "Crawl Space (100%)":
                        return "Crawlspace";

                    case "Piers (elevated)":
                        return "Enclosure";

                    case "Basement":
                        return "Basement";

                    default:
                        return "None";
                }
            }
        }

        /// <summary>
        /// Month counts and month ranges map to the same three buckets. Example: "6" and "4 - 8
        /// months" land in the middle one. Anything unrecognised is treated as the highest bucket.
        /// </summary>
        private string GetOwnerOccupiedPercent(string Submitted, bool NewFieldValues = false)
        {
            if (NewFieldValues)
            {
                // The range cases are spelled with spaces, such as "4 - 8 months"; the unspaced
                // "4-8 months" that GetMonthsOccupied accepts is not matched here and gets the top
                // bucket.
                switch (Submitted)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                        return "50% or Less";

                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                        return "Between 51-79%";

                    case "9":
                    case "10":
                    case "11":
                    case "12":
                        return "80% or More";
                    case "9 months or more":
                        return "80% or More";
                    case "4 - 8 months":
                        return "Between 51-79%";
                    case "0 - 3 months":
                        return "50% or Less";

                    default:
                        return "80% or More";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                        return "tprncpA";

                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                        return "tprncpB";

                    case "9":
                    case "10":
                    case "11":
                    case "12":
                        return "tprncpC";
                    case "9 months or more":
                        return "tprncpC";
                    case "4 - 8 months":
                        return "tprncpB";
                    case "0 - 3 months":
                        return "tprncpA";

                    default:
                        return "tprncpC";
                }
            }
        }

        /// <summary>
        /// Empty or "1" is single family, 2 to 4 units map to the small multi-family answer, and
        /// anything else is other residential.
        /// </summary>
        private string GetOccupancy(string Submitted, bool newFieldValues = false)
        {
            if (newFieldValues)
            {
                // Matching is exact, so " 2" or "2 units" fall to the other residential answer.
                if (string.IsNullOrEmpty(Submitted) || Submitted == "1")
                    return "Single Family Home";
                else if (Submitted == "2" || Submitted == "3" || Submitted == "4")
                    return "2-4 Family Building";
                else
                    return "Other Residential Building";
            }
            else
            {
                if (string.IsNullOrEmpty(Submitted) || Submitted == "1")
                    return "Single Family";
                else if (Submitted == "2" || Submitted == "3" || Submitted == "4")
                    return "2 to 4 Family";
                else
                    return "Other Residential";
            }
        }

        /// <summary>
        /// Only "Condo" maps to a condo unit. Every other type, known or not, is treated as not a
        /// condo.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            // Matching is exact and case-sensitive; the listed cases and the default return the
            // same text, so only "Condo" changes the result.
            switch (Submitted)
            {
                case "":
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Apartment":
                case "Mobile Home":
                    return "Other (Not a condo)";

                case "Condo":
                    return "Single condo unit";

                default:
                    return "Other (Not a condo)";
            }
        }

        /// <summary>
        /// Months are grouped into the site's answer buckets. These strings are used as both radio
        /// values and data-test suffixes. "0-3 months" answers "0" only when the home is vacant,
        /// otherwise "1-5". Unknown input defaults to the full-year bucket.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            // Example: "9" gives "6-9" while "9 months or more" gives "10-12", and a blank value
            // also gives "10-12" through the default.
            switch (Submitted)
            {
                case "0":
                    return "0";

                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    return "1-5";

                case "6":
                case "7":
                case "8":
                case "9":
                    return "6-9";

                case "10":
                case "11":
                case "12":
                    return "10-12";
                case "9 months or more":
                    return "10-12";
                case "4-8 months":
                    return "6-9";
                case "0-3 months":
                    if (ho.UsageType == "Vacant")
                        return "0";
                    return "1-5";

                default:
                    return "10-12";
            }
        }

        /// <summary>
        /// Known flood deductibles map to one of the site's options: 500, 1000, 2000 or 5000, each
        /// range rolled to the listed bucket. Example: "$1,250" gives "2000", and "$3,500" gives
        /// "5000". An unlisted value falls back to the all-other-perils deductible, and failing
        /// that to "2000". The result is used as a radio value and as a data-test suffix, so it
        /// must stay digits only.
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            // Matching needs the dollar sign and comma exactly, so "1000" or "$1000" fall to the
            // homeowner fallback. Example of that fallback: an all-other-perils deductible of
            // "$2,500" gives "2000", and one of "$250" gives "500".
            switch (Submitted)
            {
                case "$500":
                    return "500";

                case "$1,000":
                    return "1000";

                case "$1,250":
                case "$1,500":
                case "$2,000":
                    return "2000";

                case "$2,500":
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                    return "5000";

                default:
                    if (!string.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible))
                    {
                        switch (ho.AllOtherPerilsDeductible)
                        {
                            case "$100":
                            case "$250":
                            case "$500":
                                return "500";

                            case "$1,000":
                                return "1000";

                            case "$2,500":
                                return "2000";

                            case "$5,000":
                                return "5000";

                            default:
                                return "2000";
                        }
                    }
                    return "2000";
            }
        }

        #endregion "Public Functions"
    }
}
