/*
 * Automates getting flood insurance quotes from one carrier's web site through a browser wrapper.
 * CarrierSpecificTranslator must run before the form is filled, because it turns the lead's home,
 * flood and claim data into the site's option texts and keeps them in private fields. ScanForPage
 * attaches to the site, works out which page is showing from marker elements, and returns the
 * handler for that page: create-site, DNS error, login, dashboard, property info or premium.
 * PropertyInfoPage fills the form from the translated fields, and PremiumPage waits for the
 * loading spinners, then records one quote or zero quote per result row. Visit flags keep each
 * fill to one run, even though the scanner can return the same handler many times; most dropdown
 * and result steps work only when the browser is an AutomateChrome.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;
using CyviRix.Automation;
using ActionOptions = CyviRix.Automation.StringAction;
using SeleniumExtras.WaitHelpers;


namespace CyviRix
{
    /// <summary>
    /// Carrier-specific subclass of WebSiteFloodCarrier. Members used here but not declared here,
    /// such as browser, infoBox, FQ, flood, ho, client, handsFree, CLI, firstRun and
    /// CreateZeroQuote, come from the base class.
    /// </summary>
    public class Site_FloodRiskSolutions_Flood : WebSiteFloodCarrier
    {
        public override string CarrierName { get { return "Flood Risk Solutions"; } }
        /// <summary>
        /// A new Guid is built from the same fixed string on every read, so the value never
        /// changes.
        /// </summary>
        public override Guid Carrier_Id { get { return new Guid("a0ff3893-33b1-11ea-b9f6-000d3a7ae61a"); } }

        /// <summary>
        /// Set the first time ScanForPage finds an open browser, so maximizing and bringing it to
        /// the front happens only once per instance.
        /// </summary>
        private bool siteMaxed = false;

        /// <summary>
        /// Each visit flag makes its page's one-time actions run only on the first call, while
        /// later calls only wait for the page to change.
        /// </summary>
        private bool dashboardPageVisited = false;
        private bool propertyInfoPageVisited = false;

        /// <summary>
        /// Set by CarrierSpecificTranslator and used in two places: the EffectiveDate field on the
        /// form and the EffectiveDate of every quote read from the premium page.
        /// </summary>
        private string policyEffectiveDate;
        /// <summary>
        /// Holds one of the three texts GetRiskType returns. "Mobile Home" and "Condo Unit" each
        /// turn on an extra branch of fields in PropertyInfoPage.
        /// </summary>
        private string riskType;
        /// <summary>
        /// Set only when riskType is "Mobile Home" and mobile home details were found; otherwise it
        /// stays unset.
        /// </summary>
        private string mobileHomeTiedDown;
        private string constructionType;
        /// <summary>
        /// Holds the building diagram text from GetFoundationType. Only the value "Basement" makes
        /// the finished-basement question get filled.
        /// </summary>
        private string buildingDiagram;
        private string finishedBasement;
        /// <summary>
        /// Holds the PriorFloodLosses option text. Any value other than "No" makes PropertyInfoPage
        /// fill in loss details from claimsList.
        /// </summary>
        private string priorFloodLoss;
        /// <summary>
        /// Holds the building amount as digits only. The same value goes into both the
        /// BuildingValue and BuildingLimit boxes.
        /// </summary>
        private string buildingCoverage;
        /// <summary>
        /// Holds "1000", "2000" or "5000" from GetFloodDeductible. It is used for both the building
        /// and the contents deductible dropdowns.
        /// </summary>
        private string floodDeductible;
        /// <summary>
        /// Holds the number of flood claims as text, or "0" when the lead reports no prior flood
        /// loss.
        /// </summary>
        private string floodClaimsAmount;
        /// <summary>
        /// Holds the contents amount as digits, rounded up to a multiple of 1000. It fills both the
        /// ContentsValue and ContentsLimit boxes.
        /// </summary>
        private string contentsCoverage;
        private string cbraZone;
        private string overWater;
        /// <summary>
        /// Loaded only when flood.PriorFloodLoss is "Yes". priorFloodLoss can differ from "No" only
        /// in that same branch, so PropertyInfoPage reads this list only after it has been loaded.
        /// </summary>
        private List<Claim> claimsList;
        private MobileHome mh;
        private string underConstruction;
        /// <summary>
        /// Holds the last error text CheckForError reported. Because of this, the same set of
        /// missing fields produces only one zero quote, not one on every poll.
        /// </summary>
        private string reportedErrors;

        /// <summary>
        /// Passes every argument straight to the base constructor; there is no setup specific to
        /// this carrier.
        /// </summary>
        public Site_FloodRiskSolutions_Flood(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, F, HandsFree, BrowserType)
        {
        }

        /// <summary>
        /// Fills every translated field from ho, flood and the claims service before the property
        /// form is filled, and always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(this.ho.PolicyEffectiveDate, LogFileName);
            // When the days difference returned for the chosen date is 0, the date is moved one
            // day later and passed through the same setter again.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) == 0) { policyEffectiveDate = CF.DateSetPolicyEffectiveDate(DateTime.Parse(policyEffectiveDate).AddDays(1).ToShortDateString(), LogFileName); }

            riskType = GetRiskType(ho.StructureType);

            if (riskType == "Mobile Home")
            {
                mh = new MobileHome();
                // The details are fetched for the current agency database and client. When the
                // result is null, mobileHomeTiedDown stays unset.
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                if (mh != null)
                {
                    // The TieDownCompliant flag picks one of the two mobile home option texts.
                    mobileHomeTiedDown = mh.TieDownCompliant ? "Mobile Home With Tie Downs" : "Mobile Home With No Tie Downs";
                }
            }

            constructionType = GetConstructionType(ho.Construction);

            buildingDiagram = GetFoundationType(ho.FoundationType);

            // finishedBasement is "Yes" only when the basement is exactly "100%" finished. Any other
            // percentage answers "No".
            if (buildingDiagram == "Basement")
            {
                if (ho.BasementPercentFinished == "100%") { finishedBasement = "Yes"; }                
                else { finishedBasement = "No"; }
            }

            // Counts only the claims whose ClaimDetail is exactly "Flood".
            int plc_count = 0;

            if (flood.PriorFloodLoss == "Yes")
            {
                bool moreThanLimit = false;

                // Claims are looked up by the agency's QRId and the client's Id.
                this.claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, this.client.Id);

                foreach (Claim C in claimsList)
                {
                    if (C.ClaimDetail == "Flood") plc_count++;
                    // The amount check runs for every claim in the list, whatever its ClaimDetail.
                    // One claim over 25000 is enough to set the flag.
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(C.Amount)) > 25000) moreThanLimit = true;
                }

                // With "Yes" but no flood claims found, plc_count is 0 and priorFloodLoss is
                // "No", so no loss details are filled.
                if (plc_count == 1)
                {
                    if (moreThanLimit) priorFloodLoss = "One over $25,000";
                    else priorFloodLoss = "One claim under $25,000";
                }
                else if (plc_count > 1)
                {
                    priorFloodLoss = "Two or more claims";
                }
                else
                {
                    priorFloodLoss = "No";
                }
                // Records the flood claim count as text, for example "2" after two "Flood" claims.
                floodClaimsAmount = plc_count.ToString();
            }
            else if (flood.PriorFloodLoss == "No")
            {
                floodClaimsAmount = "0";
                priorFloodLoss = "No";
            }
            else
            {
                floodClaimsAmount = "0";
                priorFloodLoss = "No";
            }

            // Buckets the flood deductible, falling back to the all-other-perils deductible when
            // needed (see GetFloodDeductible).
            floodDeductible = GetFloodDeductible(flood.FloodDeductible);
            // The booleans are turned into the "Yes"/"No" option texts that the site's dropdowns
            // display.
            cbraZone = flood.CBRAZone ? "Yes" : "No";
            overWater = ho.underwriting.OverWater ? "Yes" : "No";
            underConstruction = ho.UnderConstruction ? "Yes" : "No";

            // The flood record's own building coverage is used first. ho.CoverageA is used only
            // when that value is null or empty.
            if (!string.IsNullOrEmpty(flood.BuildingCoverage))
            {
                buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
            }
            else
            {
                buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageA);
            }

            if (!string.IsNullOrEmpty(flood.ContentsCoverage))
            {
                // Contents are rounded up to the next 1000. For example, a contents value of 25500
                // becomes 26000.
                contentsCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage), 1000);
            }
            else
            {
                contentsCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageC), 1000);
            }

            return true;
        }

        /// <summary>
        /// Types the stored credentials and clicks "Log in". It runs on the first LoginPage visit,
        /// and again if the user supplies different credentials after a failed login.
        /// </summary>
        protected override void FillLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Setting Email", LogFileName);
            // When the helper reports "NoPage", the page is gone, so the rest of the login steps
            // are skipped.
            if (this.browser.TextBoxByIdSetValue("userEmail", this.CLI.Username, ActionOptions.Highlight) == "NoPage") return;
            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName);
            if (this.browser.TextBoxByIdSetValue("userPassword", this.CLI.Password, ActionOptions.Highlight, ActionOptions.Password) == "NoPage") return;

            CF.WaitUsingTicks(1);

            this.infoBox.Update(this.browser.SafehWnd(), "Clicking Login Button", LogFileName);
            // The result of the click is not acted on; LoginPage's wait loop decides what happens
            // next.
            if (this.browser.ButtonByTextClick("Log in", ActionOptions.Highlight) == "NoPage")
            {
            }
        }

        /// <summary>
        /// Returns the site's login address, which is the page opened when a new browser session is
        /// created.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://www.floodsol.com/auth/login";
        }

        /// <summary>
        /// This carrier reads no current coverages or defaults, so both overrides are left empty.
        /// </summary>
        protected override void GetCurrentCoverages()
        {

        }

        protected override void GetDefaults()
        {

        }

        /// <summary>
        /// Fills the login form once, then stays until the email box disappears or the user moves
        /// to the next site or cancels. While waiting it reacts to either of the site's
        /// failed-login messages.
        /// </summary>
        protected override string LoginPage()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Login Page", LogFileName);
            if (!this.LoginVisited)
            {
                this.LoginVisited = true;
                this.FillLogin();
            }
            this.infoBox.Update(this.browser.SafehWnd(), "Login page complete.", LogFileName);

            bool asked = false;

            // The loop polls once per tick. It ends when the email box is gone or when either
            // global flag is set.
            while (this.browser.TextBoxByIdExists("userEmail") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (this.browser.SpanByTextExists("Wrong email or password.") || this.browser.SpanByTextExists("Login attempt was unsuccessful"))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    // In hands-free mode a failed login records a zero quote, marks the run
                    // invalid with result "Invalid Logins", and closes the browser.
                    if (this.handsFree)
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        this.result = "Invalid Logins";
                        this.valid = false;
                        this.browser.Close();
                    }
                    else
                    {
                        // The asked flag limits the credential prompt to one time per LoginPage
                        // call. After that the loop only waits for the user.
                        if (!asked)
                        {
                            asked = true;
                            this.infoBox.Update(this.browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // oldClo keeps the credentials in use before the check, so the
                            // comparison can tell whether new ones were loaded. FillLogin runs
                            // again only when the username or password is different.
                            QRFrontDoor.CarrierLoginInfo oldClo = this.CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
                            GetQuotingLogins();
                            bool wait = false;
                            if (oldClo.Username != this.CLI.Username || oldClo.Password != this.CLI.Password) wait = true;
                            if (wait) this.FillLogin();
                        }
                    }

                }
            }
            this.infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Types PolicyID into the Search box. The result of that call is not used.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (this.browser.TextBoxByNameSetValue("Search", PolicyID, ActionOptions.NoRegEx, ActionOptions.Highlight, ActionOptions.DispatchChange) == "NoPage")
            {
            }
        }

        /// <summary>
        /// Decides which handler should run for the current page. It returns CreateSite,
        /// DNSErrorPage, LoginPage, DashboardPage, PropertyInfoPage or PremiumPage, or null when
        /// nothing matches or the browser is gone.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            this.pageFound = false;
            // Attaches to whichever open page has a URL containing the site's domain.
            this.browser.AttachToPageByURL("floodsol.com", this.AttachToPageTimeoutLength, true, ActionOptions.NoWait);

            // On the first scan only, a session that is already open is dealt with: hands-free
            // mode always logs out and closes it, while manual mode asks the user.
            if (this.firstRun)
            {
                if (this.browser.Exists)
                {
                    if (this.handsFree)
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                        this.browser.LinkByTextClick("Log out");
                        if (browser.Exists)
                        {
                            this.browser.Close();
                        }
                    }
                    else
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                        // The message box gets a new TopMost form as its owner so it shows above
                        // other windows. Answering No logs out and closes the session; answering
                        // Yes keeps the open page to be filled.
                        if (MessageBox.Show(new Form() { TopMost = true }, @"BelmeRo has detected that you already have " + this.CarrierName + " open.\r\n\r\nIf this is the same lead you are running now, would you like to fill the existing page?\r\n(No will close window and start a new session)", this.CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.infoBox.Update(this.browser.SafehWnd(), "Closing " + this.CarrierName, LogFileName);
                            this.browser.LinkByTextClick("Log out");
                            if (browser.Exists)
                            {
                                this.browser.Close();
                            }
                        }
                    }
                }
            }

            // With no browser, the first scan returns CreateSite and clears firstRun, so later
            // scans without a browser return null.
            if (!this.browser.Exists)
            {
                if (this.firstRun)
                {
                    this.firstRun = false;
                    this.pageFound = true;
                    return this.CreateSite;
                }
                else { this.pageFound = false; return null; }
            }
            else
            {
                if (!this.siteMaxed)
                {
                    this.siteMaxed = true;
                    // Any error while maximizing or bringing the window to the front is ignored.
                    try { browser.Maximize(); browser.BringToFront(); } catch { }
                }

                this.pageFound = true;
                this.firstRun = false;

                // The checks run in a fixed order: the DNS error page first, then the login form,
                // then the marker fields of the pages after login.
                if (this.browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return this.DNSErrorPage;
                else if (this.browser.TextBoxByIdExists("userEmail")) { return this.LoginPage; }
                else
                {
                    // In hands-free mode, reaching a page after login without having logged in
                    // during this run triggers a logout to force a fresh login. If the login form
                    // still does not appear, a zero quote is recorded and the browser is closed.
                    if (!this.LoginVisited && this.handsFree) { 
                        
                        browser.LinkByTextClick("Log out", LogFileName);
                        CF.WaitUsingTicks(1);
                        if (!this.browser.TextBoxByIdExists("userEmail", LogFileName)) 
                        {
                            CreateZeroQuote(@"Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            this.browser.Close();
                            return null;
                        }
                    }
                    // Each page is recognized by one element: the SearchQuotes box for the
                    // dashboard, the InsuredName box for property info, and the mortgagee button
                    // for the premium page.
                    if (this.browser.TextBoxByNameExists("SearchQuotes")) return this.DashboardPage;
                    else if (this.browser.TextBoxByNameExists("InsuredName")) return this.PropertyInfoPage;
                    else if (this.browser.ButtonByTextExists("Add Mortgagee/Mailing address/additional info", ActionOptions.UseRegEx)) return this.PremiumPage;
                }
                return null;
            }
        }

        /// <summary>
        /// Waits for the quote results, records one quote or zero quote per result row, then either
        /// waits for the user (manual mode) or logs out and closes (hands-free mode). Results are
        /// read only through AutomateChrome.
        /// </summary>
        private string PremiumPage()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Premium Page", LogFileName);

            AutomateChrome chrome = this.browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    this.infoBox.Update(browser.SafehWnd(), "Waiting for results to load", LogFileName);
                    // The list of loading spinners is taken once at this point, so the number of
                    // waits is fixed by how many spinners exist now.
                    ReadOnlyCollection<IWebElement> loadElements = chrome.FindElementsByXPath(XPathBuilder.Create("Loading, please wait...", LogFileName, "span", "text()", 0, true, false));
                    try
                    {
                        // Spinner i is matched with XPath position i + 1, because XPath counts
                        // from 1. The code waits up to 1 second for that spinner to exist, then up
                        // to 30 seconds for it to become invisible. The loop stops early once the
                        // " Submit for Approval" button exists.
                        for (int i = 0; i < loadElements.Count(); i++)
                        {
                            try
                            {
                                if (this.browser.ButtonByTextExists(" Submit for Approval"))
                                {
                                    break;
                                }
                                int j = i + 1;
                                string xpath = string.Format("(//span[contains(text(), \"Loading, please wait...\")])[{0}]", j);
                                this.infoBox.Update(browser.SafehWnd(), string.Format("Waiting for results to load {0}/{1}", j, loadElements.Count()), LogFileName);
                                WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(1));
                                wait.Until(ExpectedConditions.ElementExists(By.XPath(xpath)));
                                Logging.writeLog(string.Format("Loading element in Carrier {0} was found and exists", j), LogFileName);
                                wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(30));
                                wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath(xpath)));
                                Logging.writeLog(string.Format("Loading element in Carrier {0} was found and became invisible", j), LogFileName);
                            }
                            catch (Exception E)
                            {
                                // When either wait fails, the spinner is found again and polled
                                // until it is hidden or CF.ElapsedTime reports 40 since startTime.
                                // Any error in that fallback is swallowed and the loop moves on to
                                // the next spinner.
                                try
                                {
                                    int j = i + 1;
                                    string xpath = string.Format("(//span[contains(text(), \"Loading, please wait...\")])[{0}]", j);
                                    IWebElement loadElement = chrome.FindElementByXPath(xpath);
                                    Logging.writeLog(string.Format("Loading element in Carrier {0} was re-located", j), LogFileName);
                                    DateTime startTime = DateTime.Now;
                                    while (loadElement.Displayed && CF.ElapsedTime(startTime) < 40)
                                    {
                                        CF.WaitUsingTicks(1);
                                        Logging.writeLog(string.Format("Waiting for Loading element in Carrier {0} to become invisible", j), LogFileName);
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }
                catch { }
                try
                {
                    // The first element with class "table" holds the results, and each
                    // ".row.ng-scope" inside it is one quote option.
                    IWebElement resultsTable = chrome._driver.FindElement(By.ClassName("table"));
                    ReadOnlyCollection<IWebElement> resultRows = resultsTable.FindElements(By.CssSelector(".row.ng-scope"));
                    foreach (IWebElement row in resultRows)
                    {
                        try
                        {
                            string addDesc = row.FindElement(By.CssSelector(".texter.ng-scope")).Text;
                            string premiumText = row.FindElement(By.CssSelector("label.text-right")).Text;
                            // A row with a blank premium and a hidden view-quote button becomes a
                            // "<description> - Not Eligible" zero quote and is skipped. A blank
                            // premium without such a button is still parsed below, with an empty
                            // premium.
                            if (string.IsNullOrWhiteSpace(premiumText))
                            {
                                var buttons = row.FindElements(By.CssSelector("button.view-quote.ng-hide")).Count;
                                if (buttons > 0)
                                {
                                    CreateZeroQuote(addDesc + " - Not Eligible");
                                    continue;
                                }
                            }
                            // A "Preferred Risk" row with a nested table is read from its selected
                            // line, in cell order building, contents, deductible. Without a table,
                            // the row falls through to the text parsing below.
                            if (addDesc == "Preferred Risk")
                            {
                                ReadOnlyCollection<IWebElement> tables = row.FindElements(By.TagName("table"));
                                if (tables.Count > 0)
                                {
                                    IWebElement selectedRow = tables[0].FindElement(By.CssSelector(".ng-scope.selected-tr-color"));
                                    ReadOnlyCollection<IWebElement> selectedRowCells = selectedRow.FindElements(By.TagName("td"));
                                    string coverageA = selectedRowCells[0].Text;
                                    string coverageC = selectedRowCells[1].Text;
                                    string deductible = selectedRowCells[2].Text;
                                    FQ.EffectiveDate = policyEffectiveDate;
                                    FQ.FloodZone = flood.FloodZone;
                                    // The row description is stored on the instance just before
                                    // CreateQuote, alongside the FQ fields set here.
                                    this.addDesc = addDesc;
                                    FQ.PolicyId = "";
                                    FQ.PremiumText = CF.GetNumbersAndDecimalOnly(premiumText);
                                    FQ.CoverageA = CF.GetNumbersAndDecimalOnly(coverageA);
                                    FQ.CoverageC = CF.GetNumbersAndDecimalOnly(coverageC);
                                    FQ.FloodDeductible = CF.GetNumbersOnly(deductible);
                                    this.CreateQuote();
                                    continue;
                                }
                            }
                            // The row's visible text is split into lines, and ParseQuote picks the
                            // values out by their labels. The premium still comes from the label
                            // element.
                            List<string> quoteSplit = row.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
                            FQ.EffectiveDate = policyEffectiveDate;
                            FQ.FloodZone = flood.FloodZone;
                            this.addDesc = addDesc;
                            FQ.PolicyId = "";
                            FQ.PremiumText = CF.GetNumbersAndDecimalOnly(premiumText);
                            FQ.CoverageA = this.ParseQuote(quoteSplit, "CoverageA");
                            FQ.CoverageC = this.ParseQuote(quoteSplit, "CoverageC");
                            FQ.FloodDeductible = CF.GetNumbersOnly(this.ParseQuote(quoteSplit, "Flood Deductible"));
                            this.CreateQuote();
                        }
                        catch { }
                    }
                }
                catch { }
            }

            // In manual mode the page stays until the mortgagee button disappears or the user
            // moves on or cancels. In hands-free mode the logout link is clicked when it exists
            // and the browser is then closed.
            if (!this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "LOGOUT and Close Flood Risk Solutions to Continue with the next quote.", LogFileName, true);
                while (this.browser.ButtonByTextExists("Add Mortgagee/Mailing address/additional info") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            else
            {
                this.infoBox.Update(browser.SafehWnd(), "Logging out and closing site to proceed to next Quote.", LogFileName);
                if (browser.LinkByHRefExists(@"https://www.floodsol.com/auth/logout", ActionOptions.UseRegEx))
                {
                    // A "NoPage" result from the logout click returns before Close is called.
                    if (browser.LinkByHRefClick(@"https://www.floodsol.com/auth/logout") == "NoPage") return "NoPage";
                }
                this.browser.Close();
            }
            return "";
        }

        /// <summary>
        /// Scans the row's lines in order. For "CoverageA" and "CoverageC" it returns the digits of
        /// the line that carries the label. For "Premium" and "Flood Deductible" it returns the
        /// whole line after the label line; for example, lines "Building Deductible" and "$2,000"
        /// give "$2,000". It returns "" when no label matches.
        /// </summary>
        private string ParseQuote(List<string> quoteSplit, string parseFor)
        {
            switch (parseFor)
            {
                case "Premium":
                    {
                        bool next = false;
                        foreach (string x in quoteSplit)
                        {
                            if (next) { return x; }
                            if (x.Contains("Commission")) next = true;
                        }
                        break;
                    }
                case "CoverageA":
                    {
                        foreach (string x in quoteSplit)
                        {
                            if (x.Contains("Building Limit:")) { return CF.GetNumbersOnly(x); }
                        }
                        break;
                    }
                case "CoverageC":
                    {
                        foreach (string x in quoteSplit)
                        {
                            if (x.Contains("Contents Limit:")) { return CF.GetNumbersOnly(x); }
                        }
                        break;
                    }
                case "Flood Deductible":
                    {
                        bool next = false;
                        foreach (string x in quoteSplit)
                        {
                            if (next) { return x; }
                            if (x.Contains("Building Deductible")) next = true;
                        }
                        break;
                    }
            }
            return "";
        }

        /// <summary>
        /// On the first visit it clicks New Quote (hands-free) or asks the user to click it. It
        /// then waits while the SearchQuotes box is still present.
        /// </summary>
        private string DashboardPage()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Dashboard Page", LogFileName);
            if (!this.dashboardPageVisited)
            {
                this.dashboardPageVisited = true;
                if (this.handsFree)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Clicking New Quote", LogFileName);
                    // A "NoPage" result means the browser went away, so the handler reports
                    // "Closed Unexpectedly".
                    if (this.browser.LinkByTextClick("New Quote") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                { this.infoBox.Update(this.browser.SafehWnd(), "Click New Quote", LogFileName, true); }
            }
            while (this.browser.TextBoxByNameExists("SearchQuotes") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            this.infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// On the first visit it fills the whole property form from the translated fields. On every
        /// call it then submits (hands-free) or prompts the user, and waits for the page to change
        /// while checking for errors.
        /// </summary>
        private string PropertyInfoPage()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Property Info Page", LogFileName);

            if (!this.propertyInfoPageVisited)
            {
                this.propertyInfoPageVisited = true;

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Insured Name", LogFileName);
                // The insured name is built as first name, a space, then last name.
                if (this.browser.TextBoxByNameSetValue("InsuredName", this.client.NameFirst + " " + this.client.NameLast, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (this.browser.TextBoxByNameSetValue("EffectiveDate", this.policyEffectiveDate, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange, ActionOptions.NoClick) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Address", LogFileName);
                if (this.browser.TextBoxByNameSetValue("Address", this.ho.Address, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(5);

                this.infoBox.Update(this.browser.SafehWnd(), "Setting City", LogFileName);
                if (this.browser.TextBoxByNameSetValue("City", this.ho.City, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                // Dropdown pattern used below: GetSelectElementValueByTitleAndName returns the
                // text of a button whose title equals the wanted option, or "" when none exists.
                // So the value is set only when the dropdown does not already show it.
                if (GetSelectElementValueByTitleAndName(CF.GetStateFromAbrev(this.ho.State)) != CF.GetStateFromAbrev(this.ho.State))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting State", LogFileName);
                    SetSelectElementByNameAndSelection("State", CF.GetStateFromAbrev(this.ho.State));
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Zip", LogFileName);
                if (this.browser.TextBoxByNameSetValue("Zip", this.ho.Zip, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Zip", LogFileName);
                if (this.browser.TextBoxByNameSetValue("County", this.ho.County, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(3);

                // Flood zone uses the same check-then-set pattern as the other dropdowns.
                if (GetSelectElementValueByTitleAndName(flood.FloodZone) != flood.FloodZone)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                    SetSelectElementByNameAndSelection("FloodZone", flood.FloodZone);

                    // In some cases first click closes dropdown
                    if (this.browser.SpanByTextIsVisible(flood.FloodZone))
                    {
                        this.browser.SpanByTextClick(flood.FloodZone);

                        if (GetSelectElementValueByTitleAndName(flood.FloodZone) != flood.FloodZone)
                        {
                            this.infoBox.Update(this.browser.SafehWnd(), "Setting Flood Zone again", LogFileName);
                            SetSelectElementByNameAndSelection("FloodZone", flood.FloodZone);
                        }
                    }
                }

                if (GetSelectElementValueByTitleAndName(riskType) != riskType)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Risk Type", LogFileName);
                    SetSelectElementByNameAndSelection("RiskType", riskType);
                }
                CF.WaitUsingTicks(3);

                if (GetSelectElementValueByTitleAndName(ho.UsageType) != ho.UsageType)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Use", LogFileName);
                    // Building use is set through the dropdown button titled "Building Use *", not
                    // through a select name.
                    SetBuildingUse("Building Use *", ho.UsageType);
                }

                // Mobile homes get the tie-down option. Condo units get a unit number from
                // ho.Address2 and a floor from ho.Floor. Other risk types get neither.
                if (this.riskType == "Mobile Home")
                {
                    if (GetSelectElementValueByTitleAndName(mobileHomeTiedDown) != mobileHomeTiedDown)
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Mobile Home", LogFileName);
                        SetSelectElementByNameAndSelection("MobileHome", mobileHomeTiedDown);
                    }
                }
                else if (this.riskType == "Condo Unit")
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Unit Number", LogFileName);
                    if (this.browser.TextBoxByNameSetValue("Unit Number", this.ho.Address2, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                        return "Closed Unexpectedly";

                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Condo Floor", LogFileName);
                    if (this.browser.TextBoxByNameSetValue("CondoFloor", this.ho.Floor, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                        return "Closed Unexpectedly";
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Year Built", LogFileName);
                if (this.browser.TextBoxByNameSetValue("YearBuilt", this.ho.YearBuilt, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Square Footage", LogFileName);
                if (this.browser.TextBoxByNameSetValue("SquareFootage", this.ho.SquareFeet, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting # of Floors Excluding Basement", LogFileName);
                if (this.browser.TextBoxByNameSetValue("NumberOfFloorsExcludingBasement", this.ho.Stories, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                if (GetSelectElementValueByTitleAndName(constructionType) != constructionType)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    SetSelectElementByNameAndSelection("ConstructionType", constructionType);
                }
                // buildingDiagram also decides whether the basement question below is filled.
                if (GetSelectElementValueByTitleAndName(buildingDiagram) != buildingDiagram)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Diagram", LogFileName);
                    SetSelectElementByNameAndSelection("BuildingDiagram", buildingDiagram);
                }

                if (this.buildingDiagram == "Basement")
                {
                    if (GetSelectElementValueByTitleAndName(finishedBasement) != finishedBasement)
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Is Basement Finished", LogFileName);
                        SetSelectElementByNameAndSelection("FinishedBasement", finishedBasement);
                    }
                }

                if (GetSelectElementValueByTitleAndName(priorFloodLoss) != priorFloodLoss)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Prior Flood Losses", LogFileName);
                    SetSelectElementByNameAndSelection("PriorFloodLosses", priorFloodLoss);
                }

                if (priorFloodLoss != "No")
                {
                    // The loss details come from the first claim returned, whatever its
                    // ClaimDetail. With no claims at all, these fields are left empty.
                    Claim myClaim = claimsList.FirstOrDefault();

                    if (myClaim != null)
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Date of the Loss", LogFileName);
                        if (this.browser.TextBoxByNameSetValue("DateOfTheLoss", myClaim.Date, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                            return "Closed Unexpectedly";

                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Description of the Loss", LogFileName);
                        if (this.browser.TextBoxByNameSetValue("LossDescription", myClaim.ClaimDetail, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                            return "Closed Unexpectedly";

                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Size of the Loss", LogFileName);
                        if (this.browser.TextBoxByNameSetValue("LossSize", myClaim.Amount, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The CBRA question is answered only when its select is on the page.
                if (this.browser.SelectListByNameExists("CoastalBarrierResourceActArea"))
                {
                    if (GetSelectElementValueByTitleAndName(cbraZone) != cbraZone)
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Property Located in a CBRA Area", LogFileName);
                        SetSelectElementByNameAndSelection("CoastalBarrierResourceActArea", cbraZone);
                    }
                }

                if (this.browser.SelectListByNameExists("OtherwiseProtectedArea"))
                {
                    // In hands-free mode the OPA answer is always "No". In manual mode a combo box
                    // dialog is placed at the coordinates from SetCoordinates, offering "", "Yes"
                    // and "No", and the user's choice is passed to the dropdown as it is, even
                    // when blank.
                    string opaOption = "No";
                    if (!this.handsFree)
                    {
                        this.SetCoordinates();
                        this.infoBox.Update(this.browser.SafehWnd(), "Is the property located in a OPA (Otherwise Protected Area)?", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate);

                        CB.txtMessage.Text = "Is the property located in a OPA (Otherwise Protected Area)?";
                        CB.cboComboBox.DataSource = new List<string>() { "", "Yes", "No" };
                        CB.lblEntry.Text = "Located in a OPA?";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        opaOption = CB.cboComboBox.Text;
                        CB = null;
                    }
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Property Located in a CBRA Area", LogFileName);
                    SetSelectElementByNameAndSelection("OtherwiseProtectedArea", opaOption);
                }

                if (GetSelectElementValueByTitleAndName(overWater) != overWater)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Built Over Water", LogFileName);
                    SetSelectElementByNameAndSelection("OverWater", overWater);
                }

                if (GetSelectElementValueByTitleAndName(underConstruction) != underConstruction)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Under Construction", LogFileName);
                    SetSelectElementByNameAndSelection("IsBuildingUnderConstruction", underConstruction);
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Replacement Cost", LogFileName);
                // Replacement cost and limit both receive buildingCoverage, so the limit matches
                // the value.
                if (this.browser.TextBoxByNameSetValue("BuildingValue", this.buildingCoverage, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Limit", LogFileName);
                if (this.browser.TextBoxByNameSetValue("BuildingLimit", this.buildingCoverage, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                // The lookup is limited to the select named "BuildingDeductible", because the same
                // deductible text also appears in the contents deductible dropdown.
                if (GetSelectElementValueByTitleAndName(floodDeductible, "BuildingDeductible") != floodDeductible)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Building Deductible", LogFileName);
                    SetSelectElementByNameAndSelection("BuildingDeductible", floodDeductible);
                }

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Contents Replacement Cost", LogFileName);
                if (this.browser.TextBoxByNameSetValue("ContentsValue", this.contentsCoverage, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                this.infoBox.Update(this.browser.SafehWnd(), "Setting Contents Limit", LogFileName);
                if (this.browser.TextBoxByNameSetValue("ContentsLimit", this.contentsCoverage, ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                    return "Closed Unexpectedly";

                if (GetSelectElementValueByTitleAndName(floodDeductible, "ContentsDeductible") != floodDeductible)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Contents Deductible", LogFileName);
                    SetSelectElementByNameAndSelection("ContentsDeductible", floodDeductible);
                }

                // Additional living expense is set to "0", but only when that box is shown.
                if (this.browser.TextBoxByNameExists("AdditionalLivingExpenseLimit", ActionOptions.NoRegEx))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Additional Living Expense Limit", LogFileName);
                    if (this.browser.TextBoxByNameSetValue("AdditionalLivingExpenseLimit", "0", ActionOptions.Highlight, ActionOptions.NoRegEx, ActionOptions.DispatchInput, ActionOptions.DispatchChange) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            // In hands-free mode the button with id "gugu" is clicked when it exists, followed by
            // a 4-tick pause. In manual mode the user is asked to check the entries and submit.
            if (this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Clicked Get Quotes", LogFileName);
                if (this.browser.ButtonByIdExists("gugu"))
                {
                    if (this.browser.ButtonByIdClick("gugu") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(4);
                }
            }
            else
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Verify Entries and Click Get Quotes", LogFileName, true);
            }
            // The handler stays until the InsuredName box disappears or the user moves on or
            // cancels. It runs CheckForError on each tick, so missing required fields are reported
            // while it waits.
            while (this.browser.TextBoxByNameExists("InsuredName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            this.infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// When new required-field messages are visible, this records a zero quote listing the missing
        /// fields and waits until the attention banner clears or quoting moves on. Errors during
        /// the check are ignored.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                AutomateChrome chrome = this.browser as AutomateChrome;
                if (chrome != null)
                {
                    bool anErrorExists = false;
                    string errorsExist = "";
                    // Only error spans that are currently displayed are counted. They are matched
                    // by the "error.required" value in their ng-show attribute.
                    var shownErrors = chrome.FindElementsByXPath(XPathBuilder.Create("error.required", LogFileName, "span", "ng-show", 0, true, false)).Where(x => x.Displayed);

                    if (shownErrors.Any())
                    {
                        anErrorExists = true;
                        // Messages containing "field is required" have that phrase removed. For
                        // example, "Zip field is required" becomes "Zip ", and all such names are
                        // joined with commas.
                        List<string> errors = shownErrors.Where(x => x.Text.Contains("field is required")).Select(x => x.Text.Replace("field is required", "")).ToList();
                        if (errors.Any())
                        {
                            errorsExist = string.Join(", ", errors);
                            errorsExist = "The following fields are missing: " + errorsExist;
                        }
                    }

                    // A report is made only when the error text differs from the last one
                    // reported. While the attention banner stays visible, this method holds the
                    // wait loop.
                    if (anErrorExists && errorsExist != reportedErrors)
                    {
                        reportedErrors = errorsExist;
                        this.infoBox.Update(this.browser.SafehWnd(), "Please solve the errors or continue with next quote", LogFileName, true);
                        CreateZeroQuote(errorsExist);
                        while (this.browser.DivByTextIsVisible("Some of the items above require your attention", ActionOptions.UseRegEx) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Clicks the visible dropdown button with the given title, then clicks the span with
        /// exactly the selection text in the list that follows it. It returns "" once the button
        /// was clicked, even when no option matched; "NotFound" when no visible button or no
        /// AutomateChrome; and "Error" on any exception.
        /// </summary>
        private string SetBuildingUse(string title, string selection)
        {
            try
            {
                AutomateChrome chrome = this.browser as AutomateChrome;
                if (chrome != null)
                {
                    ReadOnlyCollection<IWebElement> spans = chrome._driver.FindElements(By.XPath(XPathBuilder.Create(title, LogFileName, "button", "@title", 0, false, false)));
                    var buttons = spans.Where(x => x.Displayed).FirstOrDefault();
                    
                    if (buttons != null)
                    {                        
                        buttons.Click();
                        
                        // The option list is taken to be the element right after the button.
                        var list = chrome.NextSibling(buttons, 1);
                        var secondList = list.FindElements(By.TagName("span")).Where(x => x.Text == selection).FirstOrDefault();
                        if (secondList != null) secondList.Click();
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                return "Error";
            }
            return "NotFound";
        }

        /// <summary>
        /// Returns the text of the first button whose title equals title, or "" when none is found,
        /// when the browser is not AutomateChrome, or on any error. When name is given, the search
        /// is limited to buttons inside the select with that name.
        /// </summary>
        private string GetSelectElementValueByTitleAndName(string title, string name = "")
        {
            try
            {
                AutomateChrome chrome = this.browser as AutomateChrome;
                if (chrome != null)
                {
                    ReadOnlyCollection<IWebElement> elements = null;
                    if (string.IsNullOrEmpty(name))
                        elements = chrome._driver.FindElements(By.XPath(XPathBuilder.Create(title, LogFileName, "button", "@title", 0, false, false)));
                    else
                        elements = chrome._driver.FindElements(By.XPath("//select[@name = \"" + name + "\"]//button[@title = \"" + title + "\"]"));

                    if (elements?.Count > 0)
                    {
                        return elements[0].Text;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Finds the select by name, clicks the button right after it, then clicks the span with
        /// exactly the selection text in the first list after that button. It returns "" on
        /// success, "NotFound" when any step finds nothing or the option is not displayed, and
        /// "Error" (after logging) on an exception.
        /// </summary>
        private string SetSelectElementByNameAndSelection(string name, string selection)
        {
            try
            {
                AutomateChrome chrome = this.browser as AutomateChrome;
                if (chrome != null)
                {
                    ReadOnlyCollection<IWebElement> selectGroups = chrome._driver.FindElements(By.XPath(XPathBuilder.Create(name, LogFileName, "select", "@name", 0, false, false)));
                    if (selectGroups.Any())
                    {
                        var newbutton = chrome.NextSibling(selectGroups[0], 1);
                        if (newbutton != null)
                        {
                            newbutton.Click();
                            ReadOnlyCollection<IWebElement> secondLists = chrome.NextSibling(newbutton, 1).FindElements(By.TagName("ul"));
                            if (secondLists.Any())
                            {
                                ReadOnlyCollection<IWebElement> opadSpans = secondLists[0].FindElements(By.XPath("li/a/span[text() = \"" + selection + "\"]"));
                                if (opadSpans.Any())
                                {
                                    // An option is clicked only if it is displayed. A hidden match
                                    // returns "NotFound".
                                    if (opadSpans[0].Displayed)
                                    {
                                        chrome.HighlightElement(opadSpans[0]);
                                        chrome.ClickElement(opadSpans[0]);
                                        return "";
                                    }
                                }
                            }
                        }
                    }
                }
                return "NotFound";
            }
            catch
            {
                Logging.writeLog("Error: Unable to set selection for Select element with name: " + name, LogFileName);
                return "Error";
            }
        }

        /// <summary>
        /// Maps the lead's structure type to the site's risk type. Multi-unit and attached homes
        /// count as "Residential Single Family", condos and apartments become "Condo Unit", and any
        /// unlisted value also falls back to "Residential Single Family".
        /// </summary>
        private string GetRiskType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    {
                        return "Residential Single Family";
                    }
                case "Condo":
                case "Apartment":
                    {
                        return "Condo Unit";
                    }
                case "Mobile Home":
                    {
                        return "Mobile Home";
                    }
                default:
                    {
                        return "Residential Single Family";
                    }
            }
        }

        /// <summary>
        /// Maps the lead's foundation to the site's building diagram. Crawl spaces at 25% and 50%
        /// both become "Crawl Space Partially Enclosed", and any unlisted value, including null,
        /// becomes "Slab On Grade".
        /// </summary>
        private string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    {
                        return "Slab On Grade";
                    }
                case "Open Foundation":
                    {
                        return "Crawl Space Not Enclosed";
                    }
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                    {
                        return "Crawl Space Partially Enclosed";
                    }
                case "Crawl Space (100%)":
                    {
                        return "Crawl Space Fully Enclosed";
                    }
                case "Piers (elevated)":
                    {
                        return "Elevated Floor Not Enclosed";
                    }
                case "Basement":
                    {
                        return "Basement";
                    }
                default:
                    {
                        return "Slab On Grade";
                    }
            }
        }

        /// <summary>
        /// Maps the lead's construction to the site's construction type. Mixed walls go to "Frame"
        /// up to "Masonry 67% - Frame 33%" and to "Masonry" at 75/25. "Brick Veneer" becomes
        /// "BrickVeneer" with no space, and unlisted values default to "Masonry".
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    {
                        return "Masonry";
                    }
                case "Concrete Block - Stucco":
                    {
                        return "Stucco";
                    }
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                    {
                        return "Masonry";
                    }
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Masonry Veneer":
                case "Stone Veneer":
                case "Asbestos":{
                        return "Frame";
                    }
                case "Brick Veneer":
                    {
                        return "BrickVeneer";
                    }
                case "Logs":
                    {
                        return "Log";
                    }
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    {
                        return "Frame";
                    }
                case "Masonry 75% - Frame 25%":
                    {
                        return "Masonry";
                    }
                default:
                    {
                        return "Masonry";
                    }
            }
        }

        /// <summary>
        /// Buckets the flood deductible into "1000", "2000" or "5000". For example, "$1,250"
        /// becomes "2000". An unlisted flood deductible falls back to ho.AllOtherPerilsDeductible,
        /// where "$2,500" becomes "2000". Any other value, including a blank deductible, gives
        /// "2000".
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    {
                        return "1000";
                    }
                case "$1,250":
                case "$1,500":
                case "$2,000":
                    {
                        return "2000";
                    }
                case "$2,500":
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                    {
                        return "5000";
                    }
                default:
                    {
                        if (!string.IsNullOrWhiteSpace(this.ho.AllOtherPerilsDeductible))
                        {
                            switch (this.ho.AllOtherPerilsDeductible)
                            {
                                case "$100":
                                case "$250":
                                case "$500":
                                case "$1,000":
                                    {
                                        return "1000";
                                    }
                                case "$2,500":
                                    {
                                        return "2000";
                                    }
                                case "$5,000":
                                    {
                                        return "5000";
                                    }
                                default:
                                    {
                                        return "2000";
                                    }
                            }
                        }

                        return "2000";
                    }
            }
        }
    }
}
