/*
 * Drives a Chrome session through a lead-import web portal and copies the leads the user has
 * tagged into the global client and property records, saving each one as a new lead. Start sets up
 * the browser and stored credentials, then loops. On each pass, ScanForPage names the current page
 * from its login fields or h4 heading, and the matching handler fills the page, prompts the user
 * through the info box, or waits until the page changes. The Tagged Leads handler calls
 * GetTableOfLeads, which maps header positions and remembers the checked rows. For each checked
 * row it fills the globals from the row (GetLeadSummary) and from the row's detail page
 * (GetLeadDetail), then saves and audits the lead. The browser field is static, and the visited
 * flags and column indexes are instance state that the handlers read and set across loop passes.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public class LeadImportFMAPWebsite
    {
        /// <summary>
        /// Static, so one browser is shared by every instance and kept between Start calls. Only
        /// SearchPage and ErrorPage set it to null, which makes the next Start create a fresh
        /// AutomateChrome.
        /// </summary>
        private static IAutomateBrowser browser;

        //Constructor
        public LeadImportFMAPWebsite() { }
        private const string siteName = "FMAP Import";
        private string logFile;
        private FormSiteInfo infoBox;
        private CarrierLoginInfo CLI;
        private bool firstRun;
        private bool pageFound;
        /// <summary>
        /// The *Visited flags let a handler do its one-time work only on the first pass. Start's
        /// loop calls the same handler again on every pass that still sees that page.
        /// </summary>
        private bool CreateSiteVisited;
        private bool LoginVisited;
        private bool MicrosoftOnlinePageVisited;
        private bool MicrosoftPasswordPageVisited;
        private bool TaggedRecordsVisited;
        private bool SearchCriteriaVisited;
        private bool SearchPageVisited;
        private bool ErrorPageVisited;
        /// <summary>
        /// Set once the import has finished or cannot go on. Start's loop tests it before calling
        /// browser.GETURL, so the loop ends even after a handler has set browser to null.
        /// </summary>
        private bool importComplete;
        private bool retryExpiredMFACode;
        private int badCodeRetries;
        private int mfaExpiredCodeRetries;
        private bool siteMaxed;

        /// <summary>
        /// Number of selected rows the import reached in the current GetTableOfLeads run. It is
        /// reset to 0 at the start of that method and picks the closing message.
        /// </summary>
        private int leadImportCount;

        /// <summary>
        /// Positions of the named columns inside leadInfo and headerList. Both lists begin at the
        /// table's third cell, so 0 means the third cell. A header that is missing leaves its index
        /// at 0, because GetTableOfLeads resets every index before it maps the headers.
        /// </summary>
        private int indexPropertyAddress = 0;
        private int indexCounty = 0;
        private int indexConsumerInfo = 0;
        private int indexAmount = 0;
        private int indexStructureType = 0;
        private int indexConstruction = 0;
        private int indexYearBuilt = 0;
        private int indexExpirationDate = 0;
        private int indexCampaignName = 0;
        private int indexEffectiveDate = 0;

        public void Start()
        {
            // Clears the global cancel and next-site flags so that a stop left over from an
            // earlier run does not end this one at once.
            QRGlobals.CancelQuoting = false;
            QRGlobals.NextSite = false;
            // Deletes the previous log file before anything is logged, so the log holds only this
            // run.
            SetLogFile();

            infoBox = new FormSiteInfo();

            // Reuses a browser that is still alive from an earlier run. A new one is created only
            // when the static field is null.
            if (LeadImportFMAPWebsite.browser == null)
                LeadImportFMAPWebsite.browser = new AutomateChrome(siteName);

            // pageFound must be true before the first loop test. ScanForPage sets it again on
            // every pass.
            pageFound = true;
            this.CreateSite();

            // The credentials must be loaded before the loop starts, because Login reads CLI on
            // its first visit.
            GetQuotingLogins();
            // The loop runs until the import is complete, the user cancels or skips the site, or
            // the browser has no URL. The conditions are checked left to right, so importComplete
            // stops the loop before GETURL could be called on a browser set to null.
            while (pageFound && !importComplete && !QRGlobals.NextSite && !QRGlobals.CancelQuoting && !string.IsNullOrEmpty(browser.GETURL()))
            {
                // An empty string matches no case, so that pass does nothing and the loop simply
                // scans again.
                string page = ScanForPage();

                switch (page)
                {
                    case "Login":
                        Login();
                        break;
                    case "SearchPage":
                        SearchPage();
                        break;
                    case "SearchCriteria":
                        SearchCriteria();
                        break;
                    case "MatchedLeads":
                        MatchedLeads();
                        break;
                    case "TaggedRecords":
                        TaggedRecords();
                        break;
                    case "ErrorPage":
                        ErrorPage();
                        break;
                }
            }
            // Closes the status window after the loop and clears the reference, so no later update
            // goes to a closed form.
            if (infoBox != null)
            {
                infoBox.Close();
                infoBox = null;
            }
            if (!pageFound) Logging.writeLog("Site not found", siteName);
        }
        /// <summary>
        /// Works out which page is showing. Login fields are checked first, then the h4 headings in
        /// a fixed order, and the first match wins. Any other page returns an empty string.
        /// </summary>
        private string ScanForPage()
        {
            pageFound = false;
            // The window is maximized and brought to the front only once per instance. Errors from
            // either call are ignored, so a window that cannot be resized does not stop the scan.
            if (!siteMaxed)
            {
                siteMaxed = true;
                try
                {
                    LeadImportFMAPWebsite.browser.Maximize();
                    LeadImportFMAPWebsite.browser.BringToFront();
                }
                catch { }
            }
            pageFound = true;

            // A visible "Login" link is clicked on the spot. LoginVisited is cleared first so that
            // the next Login pass enters the stored credentials again.
            if (browser.ElementByTextExists("Login"))
            {
                if (LoginVisited) LoginVisited = false;
                browser.ElementByTextClick("Login");
            }

            // Either field name counts as a login page: loginId or the signInName field that
            // FillLogin fills.
            if (browser.TextBoxByNameExists("loginId") || browser.TextBoxByIdExists("signInName"))
                return "Login";

            // The error heading is matched with the "UseRegEx" option, so a heading that contains
            // this text still counts even with more text around it.
            if (browser.ElementByTagAndTextExists("h4", @"An error has occurred.", "UseRegEx"))
                return "ErrorPage";

            if (browser.ElementByTagAndTextExists("h4", @"Property Quote Search"))
                return "SearchPage";

            if (browser.ElementByTagAndTextExists("h4", @"Registered Search Criteria"))
                return "SearchCriteria";

            if (browser.ElementByTagAndTextExists("h4", @"Matched Leads"))
                return "MatchedLeads";

            if (browser.ElementByTagAndTextExists("h4", @"Tagged Leads"))
                return "TaggedRecords";

            return "";
        }
        private void GetQuotingLogins()
        {
            // Loads the stored user name and password for this portal for the signed-in user's
            // email address. Login fills the form only when both are non-empty.
            CLI = LoginToolBox.GetCarrierLogins("FMAP", QRGlobals.User.EmailAddress);
        }
        /// <summary>
        /// Runs only on the first call for this instance. It restarts the browser with its cache
        /// cleared, then looks for a tab that already has the portal open, and navigates there only
        /// if no such tab exists.
        /// </summary>
        private string CreateSite()
        {
            if (!CreateSiteVisited)
            {
                CreateSiteVisited = true;
                if (browser != null)
                {
                    infoBox.Update(browser.SafehWnd(), "Creating Site", siteName);
                    // If the first restart reports failure, a Chrome browser gets exactly one more
                    // try with the same arguments. A second failure is not checked.
                    if (!browser.CreateNewInstance(true, true, false)) //clear cache, UseRestart
                        if (browser is AutomateChrome)
                            browser.CreateNewInstance(true, true, false);
                }

                bool alreadyInSite = false;

                if (browser is AutomateChrome)
                {
                    AutomateChrome ch = (AutomateChrome)(object)browser;

                    // Short timeouts keep the many element-exists checks quick. A missing element
                    // costs about one second of implicit wait, and a page load is capped at five
                    // seconds.
                    ch._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    ch._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                    ReadOnlyCollection<string> tabList = ch._driver.WindowHandles;
                    if (tabList.Count > 0)
                    {
                        // Switching to each tab in turn leaves the driver on the matching tab when
                        // the loop breaks. If nothing matches, the driver stays on the last tab
                        // checked.
                        for (int w = 0; w < tabList.Count; w++)
                        {
                            ch._driver.SwitchTo().Window(tabList[w]);
                            var currentURL = ch._driver.Url.ToString();
                            if (currentURL.Contains("fmap.citizensfla.com"))
                            {
                                alreadyInSite = true;
                                break;
                            }
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Creating Login Page", siteName);
                if (!alreadyInSite)
                {
                    // Navigation errors are logged and not rethrown, so Start still goes on to its
                    // page loop.
                    try { browser.GoTo("https://fmap.org"); }
                    catch (Exception ex) { Logging.writeLog("Error Creating Site: " + ex.Message, siteName); }
                }

                infoBox.Update(browser.SafehWnd(), "Loading...", siteName);
                CF.WaitUsingTicks(1);
            }
            return "";
        }
        /// <summary>
        /// Fills the login form only once per visit. If the stored user name or password is empty,
        /// the user is asked to sign in by hand. Either way the method blocks until the sign-in
        /// controls are gone or the user cancels.
        /// </summary>
        private string Login()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", siteName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                if (!String.IsNullOrEmpty(CLI.Username) && !String.IsNullOrEmpty(CLI.Password))
                {
                    FillLogin();
                    infoBox.Update(browser.SafehWnd(), "FMAP Login Page Completed.", siteName);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "FMAP Login Page.  Please log in.", siteName, true);
                }
            }

            // Keeps this handler in control while the sign-in page is up, so ScanForPage is not
            // run again in the middle of a login.
            while ((browser.ButtonByTextExists("Sign in") || browser.TextBoxByIdExists("signInName")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }
        /// <summary>
        /// Guides the user on the search-criteria page and marks SearchCriteriaVisited, which
        /// TaggedRecords needs before it will import. The method returns only when the page heading
        /// is gone or the user cancels.
        /// </summary>
        private string SearchCriteria()
        {
            infoBox.Update(browser.SafehWnd(), "Search Criteria Page", siteName);
            SearchCriteriaVisited = true;
            infoBox.Update(browser.SafehWnd(), "For new/edited search criteria click Run to search for leads to import, otherwise, click Matched Leads to see the leads available", siteName, true);
            CF.WaitUsingTicks(1);

            if (browser.ButtonByTextExists("Run"))
            {
                try
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome ch = (AutomateChrome)(object)browser;

                        // Gets every button whose text is "Run". The message below depends on how
                        // many of them are enabled.
                        ReadOnlyCollection<OpenQA.Selenium.IWebElement> RunButton = ch.FindElementsByXPath(@"" + XPathBuilder.Create("Run", logFile, "button", "text()", 0, false));

                        // Three cases: no Run button enabled, some enabled, or all enabled. If the
                        // XPath finds nothing, Any is false and the "disabled" message is shown.
                        if (!RunButton.Any(x => x.Enabled))
                        {
                            infoBox.Update(browser.SafehWnd(), "Run Buttons are disabled because the search criteria needs to be updated or changed. Make some changes or create new to perform a new search", siteName, true);

                        }
                        else if (!RunButton.All(x => x.Enabled))
                        {
                            infoBox.Update(browser.SafehWnd(), "Click Run Button to perform a search. \r\nEdit existing criteria to enable the Run Button or create new to perform a new search.", siteName, true);

                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Click Run Button to perform a search for any new leads that are available.", siteName, true);
                        }

                    }
                }
                catch { }

            }

            // Waits while the criteria page stays open. The inner loop keeps repeating the
            // "Matched Leads" hint for as long as the new-leads notice is on the page.
            while (browser.ElementByTagAndTextExists("h4", @"Registered Search Criteria") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                while (browser.DivByTextExists("New leads matching your criteria are in the Matching Leads section.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    infoBox.Update(browser.SafehWnd(), "Click Matched Leads to see the leads available", siteName, true);
                    CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(1);
            }

            string resultStr = "";

            return resultStr;
        }
        /// <summary>
        /// On the first visit only, opens the agent dashboard and the saved search criteria. If no
        /// criteria exist (no Delete button), it waits for the user to leave the page, then ends
        /// the import and drops the browser.
        /// </summary>
        private string SearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Search Page", siteName);
            if (!SearchPageVisited)
            {
                SearchPageVisited = true;
                try{
                    var ch = browser as AutomateChrome;
                    if (ch != null)
                    {
                        //Go to Agent Portal
                        browser.GoTo("https://fmap.citizensfla.com/agent-dashboard");
                        infoBox.Update(browser.SafehWnd(), "Agent Dashboard Page", siteName);

                        //Go to View Existing Search Button
                        if (browser.ButtonByTextExists("Search Criteria"))
                        {
                            // The wait is created before the click so that its ten-second limit
                            // covers the navigation the click starts. A timeout throws, and the
                            // catch below ends this visit.
                            WebDriverWait wait = new WebDriverWait(ch._driver, TimeSpan.FromSeconds(10));
                            browser.ButtonByTextClick("Search Criteria");
                            var element = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(@"" + XPathBuilder.Create("Registered Search Criteria", siteName, "h4"))));
                        }

                        // A Delete button appears only when at least one saved criterion is
                        // listed, so its absence is read as having none.
                        if (!browser.ButtonByTextExists("Delete"))
                        {
                            infoBox.Update(browser.SafehWnd(), "You don't have any search criteria created. Please add search criteria and try again", siteName, true);
                            while (browser.ElementByTagAndTextExists("h4", @"Registered Search Criteria") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                            // importComplete is set before browser is set to null, so Start's loop
                            // exits on its importComplete test and never calls GETURL on the null
                            // browser.
                            importComplete = true;
                            browser = null;
                        }
                    }
                }
                catch { }
            }

            return "";
        }
        /// <summary>
        /// Runs on the first error-page visit only. It picks a message by whether a "Search" span
        /// is present, waits until the error heading is gone, then ends the import and drops the
        /// shared browser.
        /// </summary>
        private string ErrorPage()
        {
            infoBox.Update(LeadImportFMAPWebsite.browser.SafehWnd(), "Error Page", siteName);
            if (!ErrorPageVisited)
            {
                ErrorPageVisited = true;
                if(!browser.SpanByTextExists("Search"))
                    infoBox.Update(browser.SafehWnd(), "Site Error found. Not able to import leads, verify access to FMAP and try again", siteName, true);
                else infoBox.Update(browser.SafehWnd(), "Site Error found. Please close the browser and try again.", siteName, true);

                //Waiting for Main Site Error Page to finish
                while (browser.ElementByTagAndTextExists("h4", @"An error has occurred", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                importComplete = true;
                browser = null;

            }
            return "";
        }
        /// <summary>
        /// Marks SearchCriteriaVisited, so a user who goes from here to Tagged Leads gets the
        /// import. Then it waits while the Matched Leads heading stays on the page.
        /// </summary>
        private string MatchedLeads()
        {
            infoBox.Update(browser.SafehWnd(), "Matched Leads Page", siteName);
            SearchCriteriaVisited = true;
            infoBox.Update(browser.SafehWnd(), "Tag Leads to Import and click the Tagged Leads link to continue", siteName, true);

            //Waiting for Matched Leads to navigate away
            while (browser.ElementByTagAndTextExists("h4", @"Matched Leads") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// Imports only after the criteria page or the Matched Leads page has been seen in this
        /// run. Otherwise it tells the user to open Search Criteria and waits for the page to
        /// change.
        /// </summary>
        private string TaggedRecords()
        {
            infoBox.Update(browser.SafehWnd(), "Tagged Records Page", siteName);
            if (SearchCriteriaVisited)
            {
                // The owner form is TopMost so the modal box shows above the browser. It blocks
                // here until OK is clicked, which gives the user time to check the rows before
                // they are read.
                MessageBox.Show(new Form() { TopMost = true }, "Check Leads you want to import, click check Mark when available and Click OK when complete.", "Check Leads to Import", MessageBoxButtons.OK);
                TaggedRecordsVisited = true;
                GetTableOfLeads();
                // Set once the table has been read, whether or not any lead was saved, so Start's
                // loop ends after one import pass.
                importComplete = true;

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Click Search Criteria to continue", siteName, true);
                //Waiting for Tagged Leads to finish
                while (browser.ElementByTagAndTextExists("h4", @"Tagged Leads") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

            }
            // Clears the info box text once the handler is done.
            infoBox.Update(browser.SafehWnd(), "", siteName);
            return "";
        }

        /// <summary>
        /// Reads the tagged-leads table and imports each checked row. Header text fixes the column
        /// positions. A first pass records which rows are checked, and a second pass opens each
        /// such row, fills the globals, and saves a lead when a first and last name were found. All
        /// errors are swallowed, row by row or for the whole table.
        /// </summary>
        private void GetTableOfLeads()
        {
            List<string> headerList = new List<string>();
            // The indexes are reset so that a column missing from this table does not keep a
            // position from an earlier import.
            indexPropertyAddress = 0;
            indexCounty = 0;
            indexConsumerInfo = 0;
            indexAmount = 0;
            indexStructureType = 0;
            indexConstruction = 0;
            indexYearBuilt = 0;
            indexExpirationDate = 0;
            indexCampaignName = 0;
            indexEffectiveDate = 0;

            try
            {
                infoBox.Update(browser.SafehWnd(), "Searching for lead to import...", siteName);
                AutomateChrome ch = browser as AutomateChrome;
                if (ch != null)
                {
                    //FIND table
                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> leadTable = ch.FindElementsByXPath(@"//table");

                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> Rows = null;
                    //IF table exist, get Headers and selected rows

                    bool[] rowSelection = new bool[50];

                    leadImportCount = 0;

                    // The table is picked by id, taggedQuote first and then property. A page that
                    // has exactly one table uses that table.
                    if (browser.TableByIdExists("taggedQuote"))
                    {
                        Rows = ch.FindElementsByXPath(@"//table[@id=""taggedQuote""]");
                    }
                    else if (browser.TableByIdExists("property"))
                    {
                        Rows = ch.FindElementsByXPath(@"//table[@id=""property""]");
                    }else if(leadTable.Count == 1)
                    {
                        Rows = leadTable;
                    }


                    if (Rows.Count > 0)
                    {
                        ReadOnlyCollection<OpenQA.Selenium.IWebElement> RowElements = Rows[0].FindElements(By.XPath(".//tr"));
                        if (RowElements.Count > 0)
                        {
                            ReadOnlyCollection<OpenQA.Selenium.IWebElement> HeaderElements = RowElements[0].FindElements(By.TagName("th"));
                            // Columns 0 and 1 are skipped, so headerList and every index* value
                            // count from the third cell. Rows read later also start at cell 2,
                            // which keeps leadInfo positions lined up with the headers.
                            for (int i = 2; i < HeaderElements.Count; i++)
                            {
                                // Blank headers become "NoName" so that headerList keeps one entry
                                // per column and the later indexes still line up.
                                if (string.IsNullOrEmpty(HeaderElements[i].Text))
                                {
                                    headerList.Add("NoName");
                                }
                                else
                                {
                                    headerList.Add(HeaderElements[i].Text.ToString());
                                }

                            }
                        }

                        // Each known header stores its position in headerList. Example: headers
                        // [checkbox, x, "Property Address", "County", ...] give
                        // indexPropertyAddress = 0 and indexCounty = 1. Both "Year" and "Year
                        // Built" map to indexYearBuilt, and when a header appears twice the later
                        // one wins.
                        int headerIndex = 0;
                        foreach (string header in headerList)
                        {
                            switch (header)
                            {
                                case "Property Address":
                                    indexPropertyAddress = headerIndex;
                                    break;
                                case "County":
                                    indexCounty = headerIndex;
                                    break;
                                case "Consumer Details":
                                    indexConsumerInfo = headerIndex;
                                    break;
                                case "Amount":
                                    indexAmount = headerIndex;
                                    break;
                                case "Property Type":
                                    indexStructureType = headerIndex;
                                    break;
                                case "Construction Type":
                                    indexConstruction = headerIndex;
                                    break;
                                case "Year":
                                case "Year Built":
                                    indexYearBuilt = headerIndex;
                                    break;
                                case "Expiration Date":
                                    indexExpirationDate = headerIndex;
                                    break;
                                case "Search Name":
                                    indexCampaignName = headerIndex;
                                    break;
                                case "Need By":
                                    indexEffectiveDate = headerIndex;
                                    break;
                            }
                            headerIndex++;
                        }

                        //Clicking the tagged rows for processing
                        for (int i = 1; i < RowElements.Count; i++)
                        {
                            ReadOnlyCollection<OpenQA.Selenium.IWebElement> colElement = RowElements[i].FindElements(By.XPath(".//th"));
                            var colCheckbox = colElement[0].FindElements(By.XPath(".//input"))[0];

                            // A row counts as selected only when its checkbox's checked attribute
                            // reads "true".
                            if (colCheckbox.GetAttribute("checked") == "true")
                                rowSelection[i] = true;
                        }
                        for (int i = 1; i < RowElements.Count; i++)
                        {
                            if (rowSelection[i])
                            {
                                try
                                {
                                    // This table lookup chooses Rows the same way FindLeadTable
                                    // does, and FindLeadTable below sets Rows again before it is
                                    // used.
                                    if (browser.TableByIdExists("taggedQuote"))
                                    {
                                        Rows = ch.FindElementsByXPath(@"//table[@id=""taggedQuote""]");
                                    }
                                    else if(browser.TableByIdExists("property"))
                                    {
                                        Rows = ch.FindElementsByXPath(@"//table[@id=""property""]");
                                    }
                                    else
                                    {
                                        leadTable = ch.FindElementsByXPath(@"//table");
                                        if(leadTable.Count() == 1)
                                            Rows = leadTable;
                                    }

                                    List<string> leadInfo = new List<string>();
                                    infoBox.Update(browser.SafehWnd(), "Importing Lead Row " + i.ToString(), siteName);
                                    // Counted as soon as a selected row is reached, before its
                                    // cells are read or the lead is saved.
                                    leadImportCount++;

                                    // The rows are fetched again after each Back navigation,
                                    // because elements found before it are stale. The
                                    // taggedQuote/property table is preferred, and the first
                                    // table in the document is the fallback.
                                    Rows = FindLeadTable(ch);
                                    RowElements = Rows[0].FindElements(By.XPath(".//tr"));
                                    IWebElement row = RowElements[i];
                                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> colElement = row.FindElements(By.XPath(".//th"));

                                    // A row with empty consumer details is skipped. Without them
                                    // there is no name to save.
                                    if (!string.IsNullOrEmpty(colElement[indexConsumerInfo].Text))
                                    {
                                        // Cells are read from position 2 to match headerList. Each
                                        // non-empty cell is highlighted before its text is stored.
                                        for (int j = 2; j < colElement.Count; j++)
                                        {
                                            //Store Lead Row Details
                                            try
                                            {
                                                // Blank cells are stored as "", so every later
                                                // value keeps its column position in leadInfo.
                                                if (!String.IsNullOrEmpty(colElement[j].Text.Trim()))
                                                {

                                                    ch.HighlightElement(colElement[j]);
                                                    leadInfo.Add(colElement[j].Text);
                                                }
                                                else
                                                    leadInfo.Add("");
                                            }
                                            catch { }
                                        }

                                        // More than one value is needed to go on. GetLeadSummary
                                        // itself needs more than five values to map the main
                                        // fields.
                                        if (leadInfo.Count > 1)
                                        {
                                            GetLeadSummary(leadInfo, headerList);


                                            infoBox.Update(browser.SafehWnd(), "Clicked View Property Details", siteName);

                                            //Select row with View Details
                                            Rows = FindLeadTable(ch);


                                            RowElements = Rows[0].FindElements(By.XPath(".//tr"));
                                            var rowAElement = RowElements[i].FindElement(By.XPath(".//a"));

                                            CF.WaitUsingTicks(1);

                                            ch.ClickElement(rowAElement);

                                            CF.WaitUsingTicks(1);

                                            // GetLeadDetail reads the detail page into the globals
                                            // and ends with browser.Back, so the next row is
                                            // looked up on the table page again.
                                            GetLeadDetail();

                                            // A lead is saved only when both first and last name
                                            // are set. Otherwise the row adds nothing to the saved
                                            // leads.
                                            if (!string.IsNullOrEmpty(QRGlobals.client.NameFirst) && !string.IsNullOrEmpty(QRGlobals.client.NameLast))
                                            {
                                                QRGlobals.client.LeadStatus = "New Lead";
                                                QRGlobals.client.Assigned = QRGlobals.User.EmailAddress;
                                                string strID = QRFrontDoorClient.SaveLead();
                                                // SaveLead returns comma-separated ids in order:
                                                // client, home policy, auto policy, and optionally
                                                // flood. Example: "12,34,56" sets three ids, and
                                                // "12,34,56,78" also sets the flood id. With fewer
                                                // than three parts no id is set and no audit is
                                                // written.
                                                if (strID.Contains(","))
                                                {
                                                    string[] IDs = strID.Split(',');

                                                    if (IDs.Length >= 3)
                                                    {
                                                        QRGlobals.client.Id = Convert.ToInt32(IDs[0]);
                                                        QRGlobals.ho.Id = Convert.ToInt32(IDs[1]);
                                                        QRGlobals.autoPolicy.Id = Convert.ToInt32(IDs[2]);
                                                        if (IDs.Length >= 4)
                                                            QRGlobals.flood.Id = Convert.ToInt32(IDs[3]);

                                                        // The audit stores an empty before-state and, as the
                                                        // after-state, the whole lead as JSON, tagged with
                                                        // the new client id.
                                                        QRFrontDoorClient.AddAudit(new Audit
                                                        {
                                                            BeforeChange = string.Empty,
                                                            AfterChange = QRLeadExtension.ToJson(new QRLead { Client = QRGlobals.client, HO = QRGlobals.ho, AutoPolicy = QRGlobals.autoPolicy, Flood = QRGlobals.flood }, false),
                                                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                                            Agency_Id = QRGlobals.agency.Agency_Id,
                                                            AuditAction = AuditAction.Added,
                                                            IPAddress = QRFrontDoorClient.GetPublicIP(),
                                                            MachineName = QRGlobals.PCName,
                                                            QRMaster = QRGlobals.IsQRMaster,
                                                            ResourceType = "Lead",
                                                            ResourceIdentifier = QRGlobals.client.Id.ToString()
                                                        });
                                                    }
                                                }
                                                Logging.writeLog("Lead added to BelmeRo: " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast, siteName);

                                            }

                                            infoBox.Update(browser.SafehWnd(), "Lead Import For " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast + " was Successful!!", siteName);
                                            CF.WaitUsingTicks(1);
                                            infoBox.Update(browser.SafehWnd(), "Searching for next lead to import...", siteName);
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // The closing message depends on leadImportCount. Zero means no selected
                        // row was reached.
                        if (leadImportCount == 0)
                            infoBox.Update(browser.SafehWnd(), "No Leads Imported.  Check the leads you want to import and run Import again.", siteName);
                        else
                            infoBox.Update(browser.SafehWnd(), "Lead Import Is Complete!!  " + leadImportCount.ToString() + " Leads imported.", siteName);

                        CF.WaitUsingTicks(2);

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the Property Characteristics section of a lead's detail page and copies each
        /// answered question into the home-policy and client globals. It then goes Back to the
        /// table. Any error skips the remaining questions and also skips the Back step.
        /// </summary>
        private void GetLeadDetail()
        {
            try
            {
                AutomateChrome ch = browser as AutomateChrome;
                if (ch != null)
                {
                    //Select Property Characteristics
                    browser.ElementByTextClick("Property Characteristics");
                    CF.WaitUsingTicks(1);
                    string detailStr = "";

                    //Get Lead Details and Map to ho
                    infoBox.Update(browser.SafehWnd(), "Getting Lead Details", siteName);

                    //Get Effective Date
                    detailStr = GetTextByDivText("When do you need coverage");
                    // The date is kept only when it is not blank and not the single literal
                    // compared here.
                    if (!string.IsNullOrWhiteSpace(detailStr) && detailStr != "01/01/1900") { QRGlobals.ho.PolicyEffectiveDate = detailStr; }

                    //Get Current Expiration Date
                    detailStr = GetTextByDivText("Current coverage expiration date");
                    if (!string.IsNullOrWhiteSpace(detailStr) && detailStr != "01/01/1900") { QRGlobals.ho.PropertyCurrentPolicyExpDate = detailStr; }

                    //Get Current Status
                    detailStr = GetTextByDivText("current coverage status for the property");
                    // NewPurchase becomes "Yes" only when the status text says coverage for new
                    // property. GetLeadSummary sets it to "No" before this runs.
                    if (!string.IsNullOrWhiteSpace(detailStr) && detailStr.Contains("coverage for new property")) { QRGlobals.ho.NewPurchase = "Yes"; }

                    //Get Why do you need insurance
                    detailStr = GetTextByDivText("Why do you need insurance?");
                    if (!string.IsNullOrWhiteSpace(detailStr)) { QRGlobals.client.Notes = "The Client said he needs coverage because " + detailStr; }

                    //Get Usage
                    detailStr = GetTextByDivText("property used");
                    // The usage answer is mapped by SetUsage. An "Investment" answer also changes
                    // FormType there.
                    if (!string.IsNullOrWhiteSpace(detailStr)) { QRGlobals.ho.UsageType = SetUsage(detailStr); }

                    //Get Year Built
                    detailStr = GetTextByDivText("Year Built");
                    if (!string.IsNullOrWhiteSpace(detailStr)) { QRGlobals.ho.YearBuilt = detailStr; }

                    //Get Year Roof Updated
                    detailStr = GetTextByDivText("Year Roof Updated");
                    // A "Within N years" answer becomes a year: the first word that parses as an
                    // integer under 20 is taken from the current year. Example: "Within 5 years"
                    // gives the current year minus 5. Other non-blank answers are stored as they
                    // are, unless they contain "none" or "not know".
                    if (detailStr.Contains("Within"))
                    {
                        string[] detailSplit = detailStr.Split(' ');
                        for (int i = 0; i < detailSplit.Length; i++)
                        {
                            int detailYear = 0;
                            if (int.TryParse(detailSplit[i], out detailYear) && detailYear < 20)
                            {
                                int currentYear = DateTime.Now.Year;
                                QRGlobals.ho.UpdateRoofYear = (currentYear - detailYear).ToString();
                                break;
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(detailStr) && !detailStr.Contains("none") && !detailStr.Contains("not know")) { QRGlobals.ho.UpdateRoofYear = detailStr; }

                    //Get Year electrical Updated
                    detailStr = GetTextByDivText("Year Electrical Updated");
                    // Same "Within N" rule as the roof year, applied to the electrical update
                    // year.
                    if (detailStr.Contains("Within"))
                    {
                        string[] detailSplit = detailStr.Split(' ');
                        for (int i = 0; i < detailSplit.Length; i++)
                        {
                            int detailYear = 0;
                            if (int.TryParse(detailSplit[i], out detailYear) && detailYear < 20)
                            {
                                int currentYear = DateTime.Now.Year;
                                QRGlobals.ho.UpdateElectricalYear = (currentYear - detailYear).ToString();
                                break;
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(detailStr) && !detailStr.Contains("none") && !detailStr.Contains("not know")) { QRGlobals.ho.UpdateElectricalYear = detailStr; }

                    //Get Year plumbing Updated
                    detailStr = GetTextByDivText("Year Plumbing Updated");
                    // Same "Within N" rule, applied to the plumbing update year.
                    if (detailStr.Contains("Within"))
                    {
                        string[] detailSplit = detailStr.Split(' ');
                        for (int i = 0; i < detailSplit.Length; i++)
                        {
                            int detailYear = 0;
                            if (int.TryParse(detailSplit[i], out detailYear) && detailYear < 20)
                            {
                                int currentYear = DateTime.Now.Year;
                                QRGlobals.ho.UpdatePlumbingYear = (currentYear - detailYear).ToString();
                                break;
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(detailStr) && !detailStr.Contains("none") && !detailStr.Contains("not know")) { QRGlobals.ho.UpdatePlumbingYear = detailStr; }

                    //Get Year Heating updated
                    detailStr = GetTextByDivText("Year for updates on Heating");
                    // The heating year has no "Within" parsing. A non-blank answer that does not
                    // contain "none" is stored as it is.
                    if (!string.IsNullOrWhiteSpace(detailStr) && !detailStr.Contains("none")) { QRGlobals.ho.UpdateHeatingYear = detailStr; }

                    //Get Square Footage
                    detailStr = GetTextByDivText("Square Footage");
                    // Only the digits of the answer are stored as square feet.
                    if (!string.IsNullOrWhiteSpace(detailStr)) { QRGlobals.ho.SquareFeet = CF.GetNumbersOnly(detailStr); }

                    //Get Pool
                    detailStr = GetTextByDivText("Do you have a pool");
                    // The fence and diving board questions are read unless Pool is "None", which
                    // a NO answer sets.
                    if (!string.IsNullOrWhiteSpace(detailStr))
                    {
                        // Only the exact answers "NO" and "YES" change Pool. Any other answer
                        // leaves the value set by new HO() in GetLeadSummary.
                        if (detailStr == "NO") QRGlobals.ho.Pool = "None";
                        else if (detailStr == "YES") QRGlobals.ho.Pool = "Inground - 300 - 600 sq. ft.";
                    }
                    if (QRGlobals.ho.Pool != "None")
                    {
                        //Get Fence
                        detailStr = GetTextByDivText("pool enclosed by a fence");
                        if (!string.IsNullOrWhiteSpace(detailStr))
                        {
                            if (detailStr == "YES") QRGlobals.ho.PoolFence = true;
                        }
                        {//Get Diving Board
                            detailStr = GetTextByDivText("pool have a diving board");
                            if (!string.IsNullOrWhiteSpace(detailStr))
                            {
                                if (detailStr == "YES") QRGlobals.ho.PoolDivingboardSlide = true;
                            }
                        }
                    }

                    //Get Distance to Fire Hydrant
                    detailStr = GetTextByDivText("within 1000 ft. of a fire hydrant");
                    if (!string.IsNullOrWhiteSpace(detailStr))
                    {
                        // Any non-blank answer other than "NO" is stored as within 1000 feet.
                        if (detailStr == "NO") QRGlobals.ho.FireHydrant = "More than 1000 Feet";
                        else QRGlobals.ho.FireHydrant = "Within 1000 Feet";
                    }

                    //Get Distance to Fire Station
                    detailStr = GetTextByDivText("within five miles of a manned fire station");
                    if (!string.IsNullOrWhiteSpace(detailStr))
                    {
                        // Any non-blank answer other than "NO" is stored as within 5 miles.
                        if (detailStr == "NO") QRGlobals.ho.FireStation = "More than 5 Miles";
                        else QRGlobals.ho.FireStation = "Within 5 Miles";
                    }

                    //Get Business On Premises
                    detailStr = GetTextByDivText("any business");
                    if (!string.IsNullOrWhiteSpace(detailStr))
                    {
                        // Any non-blank answer other than "NO" is stored as "Business".
                        if (detailStr == "NO") QRGlobals.ho.BusinessOnPremises = "No";
                        else QRGlobals.ho.BusinessOnPremises = "Business";
                    }

                    //Get Additional Comments
                    detailStr = GetTextByDivText("Comment");
                    if (!string.IsNullOrWhiteSpace(detailStr))
                    {
                        QRGlobals.client.OverviewNotes = detailStr;
                    }

                    //Go back to Property Detail Page
                    browser.Back();
                }
            }
            catch { }
        }

        /// <summary>
        /// Waits for the sign-in field, enters the stored user name and password, and submits. A
        /// page-level error message is shown in the info box. If the emailed-code step appears,
        /// NewMFAPage handles it, and the method returns once the sign-in field is gone or the user
        /// cancels.
        /// </summary>
        private void FillLogin()
        {
            DateTime start = DateTime.Now;

            // The loop stops when the field appears or once CF.ElapsedTime(start) reaches 30. The
            // form is filled after that either way.
            while (!browser.TextBoxByIdExists("signInName") && CF.ElapsedTime(start) < 30)
                CF.WaitUsingTicks(1);

            CF.WaitUsingTicks(3);
            browser.WaitForComplete();

            // Fill in Username
            infoBox.Update(browser.SafehWnd(), "Entering Username", logFile);
            browser.TextBoxByIdSetValue("signInName", CLI.Username, "Highlight");

            // Fill in Password
            infoBox.Update(browser.SafehWnd(), "Entering Password", logFile);
            browser.TextBoxByIdSetValue("password", CLI.Password, "Password", "Highlight");

            // Click Sign In button
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In", logFile);
            browser.ButtonByIdClick("next", "Highlight");

            CF.WaitUsingTicks(1);
            browser.WaitForComplete();

            if (browser.DivByClassIsVisible("error pageLevel"))
            {
                string loginFailedStr = browser.DivByClassGetText("error pageLevel");
                Logging.writeLog("MFA Page Login Error: " + loginFailedStr, logFile);
                // The two messages about an unknown account or a wrong password are replaced with
                // account-setup guidance. Any other error text is shown unchanged.
                loginFailedStr = loginFailedStr.Contains("We can't seem to find your account") || loginFailedStr.Contains("password is incorrect") ? "Citizens Policy Center's new portal doesn't recognize your account. You may need to set up the account. Please check Messages for a URL for assistance or reach out to Citizens for help." : loginFailedStr;

                infoBox.Update(browser.SafehWnd(), loginFailedStr, logFile, true);
            }

            //Waiting for Selection for New MFA Code
            string newMFAButtonId = "readOnlyEmail_ver_but_send";
            // The code-request button can take a moment to appear. If it has not shown up within
            // the wait, the step is skipped and the method goes straight to waiting for the page
            // to change.
            WaitForElementById(newMFAButtonId);

            //New MFA Page
            if (browser.ButtonByIdExists(newMFAButtonId))
                NewMFAPage();


            //Waiting for Password page to navigate away
            while (browser.TextBoxByIdExists("signInName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
        }
        /// <summary>
        /// Requests an emailed code if the send button is present, then waits for the user to type
        /// the code and leave the input page. The wait ends after maxWait by CF.ElapsedTime, or on
        /// cancel. Last, it clicks Continue if that button shows up.
        /// </summary>
        private string NewMFAPage()
        {
            if (browser.ButtonByIdExists("readOnlyEmail_ver_but_send"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked send verification email code", logFile);
                browser.ButtonByIdClick("readOnlyEmail_ver_but_send", "Highlight");
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
            }

            WaitForElementById("readOnlyEmail_ver_input");

            infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email", logFile, true);
            DateTime start = DateTime.Now;
            int maxWait = 180; //Max Wait of 3 minutes 

            //Waiting for Code Page to navigate away
            while (browser.TextBoxByIdExists("readOnlyEmail_ver_input") && CF.ElapsedTime(start) < maxWait && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            //Waiting for Continue button
            WaitForElementById("continue");

            //Click continue
            if (browser.ButtonByIdExists("continue"))
            {
                browser.ButtonByIdClick("continue", "Highlight");
                CF.WaitUsingTicks(4);//Wait for navigation to finish
                browser.WaitForComplete();
            }

            return "";
        }

        /// <summary>
        /// Returns the table to read: taggedQuote first, then property, else every table on the
        /// page. Callers use element [0], which in the fallback case is the first table in the
        /// document.
        /// </summary>
        private ReadOnlyCollection<IWebElement> FindLeadTable(AutomateChrome ch)
        {
            if (browser.TableByIdExists("taggedQuote"))
                return ch.FindElementsByXPath(@"//table[@id=""taggedQuote""]");
            if (browser.TableByIdExists("property"))
                return ch.FindElementsByXPath(@"//table[@id=""property""]");
            return ch.FindElementsByXPath(@"//table");
        }

        /// <summary>
        /// Waits a fixed 3 seconds for an element with the given id to exist. A timeout or other
        /// error is only logged, so callers continue and check for the element themselves.
        /// </summary>
        private void WaitForElementById(string id, int maxWait = 3)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    var ch = (AutomateChrome)browser;
                    WebDriverWait wait = new WebDriverWait(ch._driver, TimeSpan.FromSeconds(3));
                    var element = wait.Until(ExpectedConditions.ElementExists(By.Id(id)));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue while waiting for element by id: " + ex.Message, logFile);
            }

        }

        /// <summary>
        /// Maps the usage answer to "Primary" or "Secondary". An empty answer counts as Primary. An
        /// investment answer returns "" and switches the home policy form to the dwelling-fire form
        /// as a side effect. The default case matches lower-case substrings, so "primary home"
        /// gives "Primary".
        /// </summary>
        private string SetUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Primary Residence":
                    return "Primary";
                case "Secondary Residence":
                    return "Secondary";
                case "Investment":
                    QRGlobals.ho.FormType = "DP-3 Dwelling Fire/Renters";
                    return "";

                default:
                    if (Submitted.Contains("primary")) { return "Primary"; }
                    else if (Submitted.Contains("secondary")) { return "Secondary"; }
                    else if (Submitted.Contains("investment")) QRGlobals.ho.FormType = "DP-3 Dwelling Fire/Renters";
                    return "";
            }
        }

        /// <summary>
        /// Starts a fresh set of lead globals, replacing the previous row's objects, then fills
        /// them from one table row using the header indexes. The main fields need more than five
        /// values, and construction needs more than six. An error shows a message box naming the
        /// lead instead of being thrown.
        /// </summary>
        private void GetLeadSummary(List<string> leadInfo, List<string> headerList)
        {
            QRGlobals.client = new Client();
            QRGlobals.ho = new HO();
            QRGlobals.autoPolicy = new AutoPolicy();
            QRGlobals.PropertyQuoteList = new List<PropertyQuote>();
            QRGlobals.flood = new Flood();

            try
            {
                if (leadInfo.Count > 5)
                {
                    // SetAddress fills both the client and the home-policy address. SetName splits
                    // consumer details into name, email and phone.
                    SetAddress(leadInfo[indexPropertyAddress], leadInfo[indexCounty]);

                    //ConsumerInfo
                    SetName(leadInfo[indexConsumerInfo]);

                    //Lead Source
                    string leadSource = "FMAP-" + leadInfo[indexCampaignName];
                    QRGlobals.client.LeadSource = leadSource;

                    //Effective Date
                    QRGlobals.ho.PolicyEffectiveDate = leadInfo[indexEffectiveDate].Replace('-', '/').Trim();

                    //Current Carrier
                    QRGlobals.ho.CurrentCarrier = "Citizens";

                    //Quote Amount
                    QRGlobals.ho.CoverageA = CF.GetNumbersOnly(leadInfo[indexAmount].Replace(".00", "").Trim());

                    //StructureType
                    QRGlobals.ho.StructureType = SetStructureType(leadInfo[indexStructureType]);

                    //NewPurchase
                    QRGlobals.ho.NewPurchase = "No";

                    // The form type follows the structure type: text containing "Condo" gives
                    // HO-6, text containing "Mobile" gives MHO, and anything else gives HO-3.
                    if (!string.IsNullOrEmpty(QRGlobals.ho.StructureType) && QRGlobals.ho.StructureType.Contains("Condo"))
                        QRGlobals.ho.FormType = "HO-6: Condo Owners Policy";
                    else if (!string.IsNullOrEmpty(QRGlobals.ho.StructureType) && QRGlobals.ho.StructureType.Contains("Mobile"))
                        QRGlobals.ho.FormType = "MHO: Mobile Home Owners Policy";
                    else
                        QRGlobals.ho.FormType = "HO-3: Home Owners Policy";

                    QRGlobals.ho.YearBuilt = leadInfo[indexYearBuilt].Trim();



                }

                if (leadInfo.Count > 6)
                    SetConstruction(leadInfo[indexConstruction].Trim());


            }
            catch (Exception e) { MessageBox.Show("Lead Name: " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast + " ERROR: " + e.Message, "FMAP Lead Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Splits an address on line breaks and commas. With four or more parts: house, street,
        /// city, then "FL zip". With three parts: house, city, "FL zip". Example: "street\r\ncity,
        /// FL 12345-6789" gives city "City" and zip "12345". Any other shape leaves the client
        /// fields as they were, but they are still copied to the home policy and the state is set
        /// to FL.
        /// </summary>
        private void SetAddress(string Submitted, string CountySubmitted)
        {
            try
            {
                string[] Array = Submitted.Replace("\r\n", ",").Trim().Split(',');
                if (Array.Length >= 4)
                {
                    QRGlobals.client.Address = Array[0].Trim(); //House address
                    QRGlobals.client.Address2 = Array[1].Trim(); //Street Address
                    QRGlobals.client.City = CF.FirstLetterUpperCase(Array[2].Trim()); //City
                    // "FL " is removed and only the part before the dash is kept, so a ZIP+4 value
                    // keeps its five-digit part.
                    string[] Array2 = Array[3].Trim().Replace("FL ", "").Trim().Split('-');
                    QRGlobals.client.Zip = Array2[0].Trim(); //Zip
                }
                else if (Array.Length >= 3)
                {
                    QRGlobals.client.Address = Array[0].Trim();
                    QRGlobals.client.City = CF.FirstLetterUpperCase(Array[1].Trim());
                    string[] Array2 = Array[2].Trim().Replace("FL ", "").Trim().Split('-');
                    QRGlobals.client.Zip = Array2[0].Trim(); //Zip
                }

                QRGlobals.ho.Address = QRGlobals.client.Address; //House address
                QRGlobals.ho.Address2 = QRGlobals.client.Address2; //Street Address
                QRGlobals.ho.City = QRGlobals.client.City; //City
                QRGlobals.client.State = "FL";//State.  
                QRGlobals.ho.State = "FL";
                QRGlobals.ho.Zip = QRGlobals.client.Zip;//Zip

                // The word "County" is removed before capitalizing. An empty county leaves both
                // county fields unset.
                if (!string.IsNullOrEmpty(CountySubmitted))
                {
                    QRGlobals.ho.County = CF.MakeFirstLetterCapital(CountySubmitted.Replace("County", "").Trim());
                    QRGlobals.client.County = CF.MakeFirstLetterCapital(CountySubmitted.Replace("County", "").Trim());//County
                }
            }
            catch { }

        }
        /// <summary>
        /// Line breaks become "*" and the text is split on commas. The first part gives the name:
        /// its first word is the first name and its last word the last name, so "First Middle Last"
        /// gives First and Last. The second and third parts, if present, become email and phone. A
        /// missing part only skips its own assignments.
        /// </summary>
        private void SetName(string Submitted)
        {
            try
            {
                string[] Array = Submitted.Replace("\r\n", "*").Trim().Split(',');
                string[] FirstLastArray = Array[0].Trim().Split(' ');
                try
                {//Try and catch any problems with just name while letting rest be submitted as notes to import for underwriting
                    QRGlobals.client.NameFirst = FirstLastArray[0].Trim();
                    QRGlobals.client.NameLast = FirstLastArray[FirstLastArray.Length - 1].Trim();
                }
                catch { }
                try
                {
                    QRGlobals.client.EmailAddress = Array[1].Trim();
                    QRGlobals.client.PhoneNumber = Array[2].Trim();
                }
                catch { }
            }
            catch { }
        }
        /// <summary>
        /// An empty value or "House" maps to "Single Family" and sets one family. Any other value
        /// is returned unchanged, and GetLeadSummary checks it for "Condo" or "Mobile".
        /// </summary>
        private string SetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "House":
                    QRGlobals.ho.Families = "1";
                    return "Single Family";
                default:
                    return Submitted;
            }
        }
        private void SetConstruction(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted))
            {
                // "Masonry Veneer" is stored as a Frame construction type with a Masonry Veneer
                // construction. Values not listed here become the construction type as they are,
                // and Construction is not set.
                if (Submitted == "Masonry") { QRGlobals.ho.ConstructionType = "Masonry"; QRGlobals.ho.Construction = "Concrete Block"; }
                else if (Submitted == "Masonry Veneer") { QRGlobals.ho.ConstructionType = "Frame"; QRGlobals.ho.Construction = "Masonry Veneer"; }
                else if (Submitted == "Frame") { QRGlobals.ho.ConstructionType = "Frame"; QRGlobals.ho.Construction = "Frame"; }
                else { QRGlobals.ho.ConstructionType = Submitted; }
            }
        }

        /// <summary>
        /// Finds the first div whose text matches the question with the "UseRegEx" option and
        /// returns the text after its first line break, which holds the answer. If no div matches,
        /// the exception is swallowed and "" is returned, which callers treat as unanswered.
        /// </summary>
        private string GetTextByDivText(string text)
        {
            try
            {
                var ch = browser as AutomateChrome;
                if (ch != null)
                {
                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> tableHeaders = ch.FindElementsByText("div", text, "UseRegEx");

                    var rowText = tableHeaders[0].Text.Substring((tableHeaders[0].Text).IndexOf("\r\n") + 2);

                    return rowText;
                }
            }
            catch { }
            return "";
        }

        private void SetLogFile()
        {
            logFile = Path.Combine(QRGlobals.LoggingFolder, "FMAP Import.log");

            try { if (File.Exists(logFile)) File.Delete(logFile); }
            catch { }

            // Writes agency and machine details at the start of this run's log.
            CF.LogAgencyAndPCDetails(siteName);
        }
    }
}
