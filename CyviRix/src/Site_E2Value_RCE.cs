/*
 * Drives a replacement cost estimator page in a browser through Selenium, fills it from the home
 * record ho, and reads the computed replacement cost back into rceValue. RCESpecificTranslator
 * first turns ho into the page's wording and stores the results in fields. ScanForPage then hands
 * back RunRCE once the browser URL contains "hrt". RunRCE enters square footage and year built,
 * replaces the page's extra-area rows with entries built by GetRCEElementList, and uses
 * GetDataFromTR to compare the read-only detail rows against the stored fields so that only
 * differing ones are edited. It then recalculates, reads the total, calls AddRCE and sets
 * isFinished so that later scans stop; the many Get* mappers translate submitted form answers into
 * the option text the page expects.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Site-specific override set for the WebSiteRCE base: page detection, value translation, the
    /// estimator fill routine and an empty defaults step.
    /// </summary>
    class Site_E2Value_RCE : WebSiteRCE
    {
        private bool rceOnly;
        /// <summary>
        /// Read by GetFormType, which returns ES whenever this is true and then ignores the
        /// submitted form.
        /// </summary>
        private bool surplus;
        private bool siteMaxed;
        private bool dashboardPageVisited;
        private bool newQuotePageVisited;
        private bool rcePageVisited;
        private bool newQuoteContPageVisited;

        private bool poolOrHotTub;
        private string poolType;
        private string poolEnclosureType;
        private string policyEffectiveDate;
        private string structureType;
        private string occupancy;
        private string usage;
        private string monthsOccupied;
        /// <summary>
        /// Read by GetHurricaneDeductible as the base for turning a dollar deductible into a
        /// percentage.
        /// </summary>
        private string coverageA;
        private string constructionType;
        private string terrain;
        private string fireHydrantDist;
        private string burglarAlarm;
        private string fireAlarm;
        private string securedCommunity;
        private string predominantElectricalSystem;
        private string accreditedBuilderName;
        private string financialScore;
        private List<Claim> claimsList;
        private string nonCatClaims;
        private string openingProtection;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string roofYear;
        private string secondaryWaterResistance;
        private string fungusMold;
        private string lossAssessment;
        private string additionalLawOrd;
        private string package;
        private string coverageBPct;
        private string coverageCPct;
        private string coverageE;
        private string coverageF;
        private string aop;
        private string hurricane;
        private string formType;
        /// <summary>
        /// Form flags that GetFormType sets to true for the matching form; nothing in this class
        /// sets them back to false, so on a reused instance earlier calls can leave more than one
        /// flag set.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool HO5;
        private bool HO6;
        private bool DP3;
        private bool covAUpdated;
        /// <summary>
        /// Read by ScanForPage to decide whether a browser session that is already open is closed
        /// or offered to the user before any page is recognised.
        /// </summary>
        private bool firstRun;
        private bool pageFound;
        /// <summary>
        /// Set right after AddRCE in RunRCE and cleared by RCESpecificTranslator; while it is true,
        /// ScanForPage returns null and RunRCE returns "Finished" without touching the page.
        /// </summary>
        private bool isFinished;
        private string currentlyInsuredValue;
        private string priorLiabilityLimit;
        private string priorCarrierName;
        private string priorPolicyExpirationDate;
        private string families;
        private string entityType;
        private string roofMaterial;
        private string roofCover;
        private string bceg;
        /// <summary>
        /// Queue of name*squareFeet entries built by GetRCEElementList; GetNextItemFromList
        /// consumes it front first while RunRCE adds extra-area rows.
        /// </summary>
        private List<string> rceElementList;
        /// <summary>
        /// These fields hold the values that should end up on the page, in the page's own wording.
        /// RCESpecificTranslator fills them, and GetDataFromTR compares them one label at a time
        /// against the detail rows shown on the page.
        /// </summary>
        private string numberOfFamilies;
        private string numberOfBaths;
        private string pool;
        private string heat;
        private string heatFuel;
        private string ac;
        private string firePlace;
        private string roofShape;
        private string roofPitch;
        private string foundationType;
        private string stories;

        /// <summary>
        /// Forwards every argument to the WebSiteRCE base unchanged, except that an empty string
        /// fills the parameter slot between FrameName and FrameURL. No field of this class is set
        /// here, so booleans start false and strings null until RCESpecificTranslator and RunRCE
        /// fill them.
        /// </summary>
        public Site_E2Value_RCE(FormBelmeRo belmeRo, IAutomateBrowser Browser, string CarrierName, string LogFileName, Client C, HO H, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool RceInFrame = false, bool HasLoginPage = false, string FrameName = "", string FrameURL = "")
            : base(belmeRo, Browser, CarrierName, LogFileName, C, H, HandsFree, BrowserType, RceInFrame, HasLoginPage, FrameName, "", FrameURL)
        {
        }

        /// <summary>
        /// Returns an empty string, so this site gives the base no URL for this purpose.
        /// </summary>
        protected override string GetTrustedSitesURL()
        {
            return "";
        }

        /// <summary>
        /// Computes every value GetDataFromTR later compares against and stores it in a field, then
        /// reports success with true. GetDataFromTR reads these fields, so they have to be filled
        /// before RunRCE reaches its detail pass. None of the lookups can report failure here: an
        /// unknown input simply yields the mapper's fallback text.
        /// </summary>
        protected override bool RCESpecificTranslator()
        {
            // Cleared first so that a finished flag left by an earlier pass through RunRCE does
            // not stop a new run.
            isFinished = false;
            numberOfFamilies = GetNumberOfFamilies();
            numberOfBaths = GetNumberOfBaths();
            pool = GetPool();
            heat = GetHeatSource();
            heatFuel = GetHeatingFuelType();
            ac = GetAC();
            firePlace = GetFireplace();
            roofShape = GetRoofShape();
            roofPitch = GetRoofPitch();
            // Foundation is the only lookup in this group that takes its input as an argument; the
            // others read ho directly.
            foundationType = GetFoundation(ho.FoundationType);
            stories = GetStories();

            return true;
        }

        /// <summary>
        /// Returns the callback for the page currently shown, or null when no known page is
        /// showing. After isFinished is set, every call returns null at once, so the base gets
        /// nothing further to run.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // Reset on every scan, before any early return.
            pageFound = false;

            if (isFinished)
                return null;

            // A plain substring test on the current URL: any address containing "hrt", at any
            // position, selects RunRCE.
            if (browser.GETURL().Contains("hrt"))
                return RunRCE;
            else
            {
                // On the first run with a browser already open, a leftover session is handled
                // before any page is recognised. In HandsFree mode it is closed without asking;
                // otherwise the user chooses, and only a No answer closes it.
                if (firstRun && browser.Exists)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                        // The message box is owned by a new TopMost form so that the question
                        // shows above the browser window. A Yes answer leaves the window open, and
                        // the scan still returns null this time.
                        if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " site open.\r\n\r\n" +
                              "If this is the same lead you are running now, would you like to fill the existing page?  \r\n" + "(No will close window and start a new session)",
                              CarrierName + " Site Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                            browser.Close();
                            // An empty update clears the status text after the window is closed.
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Looks for frame elements only when the browser is the Chrome automation type, counting
        /// them in the driver's current context; other browser types skip the check entirely.
        /// </summary>
        public void Start()
        {
            var chrome = browser as AutomateChrome;

            if (chrome != null)
                if (chrome._driver.FindElements(By.TagName("frame")).Count < 2)
                    return;
        }

        /// <summary>
        /// Fills the estimator and returns a status string: "Finished" when an earlier call has
        /// already completed, otherwise an empty string. The steps run in a fixed order because
        /// each depends on the page state left by the one before: base fields, extra areas and
        /// their update, detail fields and their update, then recalculate, next and the read of the
        /// total. Most of the work runs only when the browser is the Chrome automation type; other
        /// browsers get just the script-based square footage and year built steps.
        /// </summary>
        private string RunRCE()
        {
            // A second call after completion returns at once without touching the page.
            if (isFinished)
            {
                return "Finished";
            }

            // Waits up to five seconds for the frame named isoReport and switches the driver into
            // it, because every element below is looked up inside that frame. No catch surrounds
            // this wait, so a timeout leaves RunRCE as a WebDriverTimeoutException.
            if (browser is AutomateChrome chromeBrowserFrame)
                new WebDriverWait(chromeBrowserFrame._driver, TimeSpan.FromSeconds(5)).Until(ExpectedConditions.FrameToBeAvailableAndSwitchToIt(By.Name("isoReport")));

            string jscript;

            infoBox.Update(browser.SafehWnd(), "Getting RCE Elements", LogFileName);
            // Built before any editing so that GetNextItemFromList can drain it as a queue in the
            // add pass further down.
            rceElementList = GetRCEElementList();

            infoBox.Update(browser.SafehWnd(), "Opening Section to Edit", LogFileName);
            // Calls the page's own fncEditSection function to put the square footage section into
            // edit mode. The text boxes written next are looked up by id inside that section, so
            // this has to come first.
            jscript = "javascript:fncEditSection('SquareFootage');";
            browser.RunScript(jscript);

            infoBox.Update(browser.SafehWnd(), "Clearing Square Feet Amount", LogFileName);
            // The value attribute is first set to 0 and then to the real figure. Both steps change
            // the element's attribute through setAttribute rather than typing keys, so no key
            // events fire on the box.
            jscript = "document.getElementById('ctl00_MainContent_txt_totalSquareFootage').setAttribute(\"value\", 0);";
            browser.RunScript(jscript);

            infoBox.Update(browser.SafehWnd(), "Entering Square Feet Amount", LogFileName);
            // ho.SquareFeet is joined into the script inside double quotes, so for 1850 the script
            // sets the attribute to the string "1850". Year built below follows the same
            // clear-then-set pattern with ho.YearBuilt.
            jscript = "document.getElementById('ctl00_MainContent_txt_totalSquareFootage').setAttribute(\"value\", \"" + ho.SquareFeet + "\");";
            browser.RunScript(jscript);

            infoBox.Update(browser.SafehWnd(), "Clearing Year Built", LogFileName);
            jscript = "document.getElementById('ctl00_MainContent_txt_YearBuilt').setAttribute(\"value\", 0);";
            browser.RunScript(jscript);

            infoBox.Update(browser.SafehWnd(), "Entering Year Built", LogFileName);
            jscript = "document.getElementById('ctl00_MainContent_txt_YearBuilt').setAttribute(\"value\", \"" + ho.YearBuilt + "\");";
            browser.RunScript(jscript);

            // Removal pass. Rows of the other-areas edit table that carry a delete.gif image are
            // deleted one at a time, so that the items from rceElementList are added to a table
            // cleared of rows that had a delete control.
            if (browser is AutomateChrome)
            {
                AutomateChrome chrome = browser as AutomateChrome;
                IWebElement table = chrome._driver.FindElement(By.Id("div_OtherAreas_Edit"));
                IWebElement tab2le = table.FindElements(By.TagName("table"))[0];
                var rows = tab2le.FindElements(By.TagName("tr"));
                //Remove all preloaded items before adding ones from rce list
                for (int i = 0; i < rows.Count; i++)
                {
                    // The table and its rows are looked up again on every iteration because each
                    // delete rebuilds the table, and element references taken before it would be
                    // stale.
                    table = chrome._driver.FindElement(By.Id("div_OtherAreas_Edit"));
                    tab2le = table.FindElements(By.TagName("table"))[0];
                    rows = tab2le.FindElements(By.TagName("tr"));
                    // Rows without images are passed over; only a row with image buttons can hold
                    // a delete control.
                    if (rows[i].FindElements(By.TagName("img")).Count > 0)
                    {
                        rows = tab2le.FindElements(By.TagName("tr"));
                        // A row's images are checked left to right. A delete image triggers
                        // removal, while an add image marks the entry row and ends the check for
                        // that row.
                        for (int j = 0; j < rows[i].FindElements(By.TagName("img")).Count; j++)
                        {
                            IWebElement img = rows[i].FindElements(By.TagName("img"))[j];
                            if (img.GetAttribute("src").Contains("delete.gif"))
                            {
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Removing Preloaded Item", LogFileName);
                                    // The click goes to the image's parent element through
                                    // JavaScript. Any exception from locating, highlighting or
                                    // clicking it is swallowed so that the pass can go on.
                                    IWebElement par = chrome.Parent(img, 1);
                                    chrome.HighlightElement(par);
                                    chrome.js.ExecuteScript("arguments[0].click();", par);
                                }
                                catch { }
                                // The delete can raise a browser dialog; it is closed so that the
                                // driver can keep working with the page.
                                if (chrome.DialogBoxExist("Message from webpage"))
                                    chrome.CloseDialogNoTitle();
                                // Resetting the index and breaking restarts the outer scan near
                                // the top of the rebuilt table, because row positions shift after
                                // a delete. The loop's increment runs next, so scanning resumes at
                                // index 1.
                                i = 0;
                                break;
                            }
                            // Reaching an add image before any delete image means this row is the
                            // entry row, which has nothing to remove.
                            if (img.GetAttribute("src").Contains("add.gif"))
                            {
                                break;
                            }
                        }
                    }
                }

                // Add pass. It finds the row whose images include add.gif, which holds the entry
                // controls, and feeds that row every queued item in turn.
                infoBox.Update(browser.SafehWnd(), "Opening Other Area to Edit", LogFileName);
                //Loop through and click on add button to add one of the rce elements
                table = chrome._driver.FindElement(By.Id("div_OtherAreas_Edit"));
                tab2le = table.FindElements(By.TagName("table"))[0];
                rows = tab2le.FindElements(By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    table = chrome._driver.FindElement(By.Id("div_OtherAreas_Edit"));
                    tab2le = table.FindElements(By.TagName("table"))[0];
                    rows = tab2le.FindElements(By.TagName("tr"));
                    // Rows without images are skipped entirely. Rows that have images but no
                    // add.gif still reach the update-button check below.
                    if (rows[i].FindElements(By.TagName("img")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Opening Other Areas to Edit", LogFileName);
                        table = chrome._driver.FindElement(By.Id("div_OtherAreas_Edit"));
                        tab2le = table.FindElements(By.TagName("table"))[0];
                        rows = tab2le.FindElements(By.TagName("tr"));

                        for (int j = 0; j < rows[i].FindElements(By.TagName("img")).Count; j++)
                        {
                            IWebElement img = rows[i].FindElements(By.TagName("img"))[j];
                            if (img.GetAttribute("src").Contains("add.gif"))
                            {
                                // Items come off rceElementList front first. The loop ends when
                                // GetNextItemFromList returns null once the list is empty.
                                string nextItem = GetNextItemFromList();
                                while (!string.IsNullOrEmpty(nextItem))
                                {
                                    // Each item has the form name*squareFeet, optionally followed
                                    // by *capacity. For "Garage, Attached*480*2" the dropdown gets
                                    // "Garage, Attached" and the square footage box gets "480";
                                    // only the first two parts are read here.
                                    string[] itemSplit = nextItem.Split('*');
                                    infoBox.Update(browser.SafehWnd(), "Adding " + nextItem, LogFileName);
                                    if (rows[i].FindElements(By.Id("SelAddArea")).Count > 0)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Item " + nextItem, LogFileName);
                                        IWebElement selectElement = rows[i].FindElement(By.Id("SelAddArea"));
                                        SelectElement selected = new SelectElement(selectElement);
                                        // SelectByText needs an exact option text match. This is
                                        // why GetRCEElementList builds its names in the page's own
                                        // wording.
                                        selected.SelectByText(itemSplit[0].Trim());

                                        infoBox.Update(browser.SafehWnd(), "Entering Square Feet Amount " + itemSplit[1].Trim(), LogFileName);
                                        IWebElement squareFeet = rows[i].FindElement(By.Id("TxTAddArea_SQFT"));
                                        chrome.HighlightElement(squareFeet);
                                        // The square feet are typed with SendKeys into the
                                        // TxTAddArea_SQFT box of the same row, after
                                        // HighlightElement marks it.
                                        squareFeet.SendKeys(itemSplit[1].Trim());

                                        // The add image is fetched again after the input steps,
                                        // because selecting and typing can re-render the row and
                                        // make the earlier reference stale.
                                        img = rows[i].FindElements(By.TagName("img"))[j];
                                        if (img.GetAttribute("src").Contains("add.gif"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Confirming New Item to Add", LogFileName);
                                            // After the add click the next item is taken from the
                                            // queue, i is advanced by one and the rows are fetched
                                            // again. The next item is then entered into the row
                                            // one position further down.
                                            img.Click();
                                            nextItem = GetNextItemFromList();
                                            i += 1;
                                            table = chrome._driver.FindElement(By.Id("div_OtherAreas_Edit"));
                                            tab2le = table.FindElements(By.TagName("table"))[0];
                                            rows = tab2le.FindElements(By.TagName("tr"));
                                        }
                                    }
                                }
                            }

                            // Checked after each image of the row: once the update button exists,
                            // it is clicked, a four-tick wait lets the section save, and the image
                            // loop for this row ends. The outer row loop keeps scanning after
                            // that.
                            if (chrome._driver.FindElements(By.Id("ctl00_MainContent_btn_update2")).Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Update Button", LogFileName);
                                chrome._driver.FindElements(By.Id("ctl00_MainContent_btn_update2"))[0].Click();
                                CF.WaitUsingTicks(4);
                                break;
                            }
                        }
                    }
                }
            }

            // Detail pass. Reads the read-only additional info and basic structure tables, works
            // out which labels differ from the stored fields, and edits only those.
            if (browser is AutomateChrome)
            {
                AutomateChrome chrome = browser as AutomateChrome;
                IWebElement additionalInfoTable = null;
                List<IWebElement> listTrInfoTable = new List<IWebElement>();
                List<IWebElement> listTrBasicStructure = new List<IWebElement>();
                Dictionary<string, string> fieldsToEnter = new Dictionary<string, string>();

                //Get trs from additional info table
                try { 
                    // If the outer table is missing, the error is logged and additionalInfoTable
                    // stays null. The basic structure lookup below then fails on it too and is
                    // logged in turn, leaving both row lists empty.
                    additionalInfoTable = chrome._driver.FindElement(By.Id("AdditionalInfo_ReadOnly"));
                    IWebElement table = additionalInfoTable.FindElement(By.TagName("table"));
                    listTrInfoTable = table.FindElements(By.TagName("tr")).ToList();
                }
                catch(Exception e) { Logging.writeLog("Error when finding the additional info table: " + e.Message, LogFileName); }

                //Get trs from basic structure table
                try { 
                    // The basic structure table is searched for inside the additional info table,
                    // not from the document root, unlike its edit counterpart further down.
                    IWebElement basicStructTable = additionalInfoTable.FindElement(By.Id("BasicStructure_CA"));
                    IWebElement table = basicStructTable.FindElement(By.TagName("table"));
                    listTrBasicStructure = table.FindElements(By.TagName("tr")).ToList();
                }
                catch(Exception e) { Logging.writeLog("Error when finding the basic structure table: " + e.Message, LogFileName); }

                // Rows of both tables are merged in read order, info table first, so GetDataFromTR
                // scans them as one sequence.
                List<IWebElement> allTrsToCheck = new List<IWebElement>();
                if (listTrInfoTable != null)
                    allTrsToCheck.AddRange(listTrInfoTable);

                if (listTrBasicStructure != null)
                    allTrsToCheck.AddRange(listTrBasicStructure);

                //Check trs to see if we need to enter values
                if(allTrsToCheck.Count > 0)
                    fieldsToEnter = GetDataFromTR(allTrsToCheck);

                
                //Now that we know what we need to enter, we can edit section
                if (fieldsToEnter.Count > 0)
                {
                    // Edit mode is opened only when at least one value differs. Otherwise the
                    // section is left as shown and the flow goes straight to recalculation.
                    infoBox.Update(browser.SafehWnd(), "Editing Additional Info Section", LogFileName);
                    jscript = "javascript:fncEditSection('AdditionalInfo');";
                    browser.RunScript(jscript);

                    List<IWebElement> trInfoTableEdit = new List<IWebElement>();
                    List<IWebElement> trBasicStructEdit = new List<IWebElement>();
                    List<IWebElement> trsToCheck = new List<IWebElement>();

                    try
                    {
                        // In edit mode the rows come from the separate _Edit containers, each
                        // found from the document root. A missing container is logged and its list
                        // stays empty, so the other table can still be filled.
                        IWebElement additionalInfoTableEdit = chrome._driver.FindElement(By.Id("AdditionalInfo_Edit"));
                        IWebElement table = additionalInfoTableEdit.FindElement(By.TagName("table"));
                        trInfoTableEdit = table.FindElements(By.TagName("tr")).ToList();
                    }
                    catch (Exception e) { Logging.writeLog("Error when editing the additional info table: " + e.Message, LogFileName); }

                    try
                    {
                        IWebElement basicStructTableEdit = chrome._driver.FindElement(By.Id("BasicStructure_CA_Edit"));
                        IWebElement table = basicStructTableEdit.FindElement(By.TagName("table"));
                        trBasicStructEdit = table.FindElements(By.TagName("tr")).ToList();
                    }
                    catch (Exception e) { Logging.writeLog("Error when editing the basic structure table: " + e.Message, LogFileName); }

                    if (trInfoTableEdit != null)
                        trsToCheck.AddRange(trInfoTableEdit);

                    if (trBasicStructEdit != null)
                        trsToCheck.AddRange(trBasicStructEdit);

                    // Every edit row is compared with every key in fieldsToEnter. Keys are not
                    // removed once used, so one key can fill several rows whose labels match it.
                    if (trsToCheck.Count > 0)
                    {
                        //Loop through trs
                        for (int i = 0; i < trsToCheck.Count; i++)
                        {
                            // Rows need at least two cells. Shorter rows are skipped.
                            IReadOnlyCollection<IWebElement> currTr = trsToCheck[i].FindElements(By.TagName("td"));
                            if (currTr.Count < 2)
                                continue;

                            foreach (KeyValuePair<string, string> item in fieldsToEnter)
                            {
                                // The label cell's text has every " :" removed and is trimmed, so
                                // a cell reading "Pool :" gives "Pool", which matches the key
                                // "Pool" through Contains. When more than one key contains the
                                // label, the first match in the dictionary's enumeration order is
                                // used.
                                string s = currTr.ElementAt(0).Text.Trim().Replace(" :", "").Trim();
                                if (item.Key.ToString().Contains(s))
                                {
                                    // The second cell decides the control. A text input gets the
                                    // value typed with SendKeys; otherwise a dropdown gets the
                                    // option whose text equals the value. A failure in either case
                                    // is logged, and the row still counts as handled.
                                    if (currTr.ElementAt(1).FindElements(By.TagName("input")).Count > 0)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Entering " + item.Value + " for " + item.Key, LogFileName);
                                        try
                                        {
                                            chrome.HighlightElement(currTr.ElementAt(1).FindElements(By.TagName("input"))[0]);
                                            currTr.ElementAt(1).FindElements(By.TagName("input"))[0].SendKeys(item.Value);
                                        }
                                        catch (Exception)
                                        {
                                            Logging.writeLog("Exception while trying to enter text value for: (" + item.Value + ") (" + item.Key + ")", LogFileName);
                                        }
                                        // Breaking after the first matching key means each row
                                        // receives at most one value.
                                        break;
                                    }
                                    else if (currTr.ElementAt(1).FindElements(By.TagName("select")).Count > 0)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting " + item.Value + " for " + item.Key, LogFileName);
                                        try
                                        {
                                            chrome.HighlightElement(currTr.ElementAt(1).FindElements(By.TagName("select"))[0]);
                                            IWebElement selectElement = currTr.ElementAt(1).FindElements(By.TagName("select"))[0];
                                            var selected = new SelectElement(selectElement);
                                            selected.SelectByText(item.Value);
                                        }
                                        catch (Exception)
                                        {
                                            Logging.writeLog("Exception while trying to enter select value for: (" + item.Value + ") (" + item.Key + ")", LogFileName);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Saves the edited detail section before recalculating; the four-tick wait
                    // gives the page time to post back.
                    if (chrome._driver.FindElements(By.Id("ctl00_MainContent_btn_update_additionalinfo")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Update Button", LogFileName);
                        chrome._driver.FindElement(By.Id("ctl00_MainContent_btn_update_additionalinfo")).Click();
                        CF.WaitUsingTicks(4);
                    }
                }

                    // The recalculate button is clicked whether or not the detail section was
                    // edited, so the total also reflects the base and extra-area changes.
                    if (chrome._driver.FindElements(By.Id("ctl00_MainContent_btn_update")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Recalculate Button", LogFileName);
                        chrome._driver.FindElement(By.Id("ctl00_MainContent_btn_update")).Click();
                        CF.WaitUsingTicks(4);
                    }

                    //Wait for page to load
                    try
                    {
                        // Waits up to ten seconds for the next button to become visible. A timeout
                        // is ignored, and the presence check below decides whether to click.
                        var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                        wait.Until(ExpectedConditions.ElementIsVisible(By.Id("ctl00_MainContent_btn_next")));
                    }
                    catch { }

                    // Clicked only if present after the wait. If it never appeared, the flow still
                    // goes on to the frame switch and the read of the total.
                    if (chrome._driver.FindElements(By.Id("ctl00_MainContent_btn_next")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Next Button", LogFileName);
                        chrome._driver.FindElement(By.Id("ctl00_MainContent_btn_next")).Click();
                        CF.WaitUsingTicks(4);
                    }

                    try
                    {
                        var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(5));
                        // After moving on, the result is expected inside the frame named main. The
                        // driver switches into it if it becomes available within five seconds, and
                        // a timeout is ignored.
                        wait.Until(ExpectedConditions.FrameToBeAvailableAndSwitchToIt(By.Name("main")));
                    }
                    catch { }

                    // Checked with FindElements so that a missing total leaves rceValue unchanged
                    // instead of throwing.
                    if (chrome._driver.FindElements(By.Id("ReplacementCost_Label")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting E2Value RCE Amount", LogFileName);
                        chrome.HighlightElement(chrome._driver.FindElement(By.Id("ReplacementCost_Label")));
                        // rceValue receives only what CF.GetNumbersOnly extracts from the label's
                        // text. When the label is absent, rceValue keeps whatever it held before.
                        rceValue = CF.GetNumbersOnly(chrome._driver.FindElement(By.Id("ReplacementCost_Label")).Text.ToString());
                    }

                    // In HandsFree mode the value is passed to AddRCE and the modal is closed by
                    // clicking its first button, with no user input. Otherwise the user is asked
                    // to review the data and close the frame.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting RCE Value", LogFileName);
                        CF.WaitUsingTicks(4);

                        // isFinished is set right after AddRCE, so later scans return null and a
                        // later RunRCE call returns "Finished".
                        AddRCE();

                        isFinished = true;
                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Closing RCE Frame", LogFileName);
                        // DivByIdExists is checked before FindElement so that a missing modal does
                        // not throw. Only the first button inside the modal is clicked.
                        if (browser.DivByIdExists("iso360Modal"))
                        {
                            IWebElement closeModal = chrome._driver.FindElement(By.Id("iso360Modal"));
                            if (closeModal.FindElements(By.TagName("button")).Count > 0)
                            {
                                closeModal.FindElements(By.TagName("button"))[0].Click();
                            }
                        }
                    }
                    else
                    {
                        // Outside HandsFree mode, AddRCE still runs at once with the value read
                        // above, while the status line asks the user to review it.
                        infoBox.Update(browser.SafehWnd(), "Review RCE Data and Enter RCE Amount", LogFileName, true);

                        AddRCE();

                        isFinished = true;

                        infoBox.Update(browser.SafehWnd(), "Close E2Value Frame to return back to Heritage website", LogFileName, true);

                        try
                        {
                            var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(30));
                            // Waits up to thirty seconds for the element with class
                            // iso-360-modal-sec to become invisible and ignores a timeout.
                            wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.ClassName("iso-360-modal-sec")));
                        }
                        catch { }

                        // Then polls with CF.WaitUsingTicks(.1) between checks until no frame
                        // element is found in the driver's current context. There is no time
                        // limit, so the method returns only after the frames are gone.
                        while (chrome._driver.FindElements(By.TagName("frame")).Count > 0)
                        {
                            CF.WaitUsingTicks(.1);
                        }
                    }
            }

            // Returned after every pass that was not already finished, including when the browser
            // is not the Chrome automation type.
            return "";
        }

        /// <summary>
        /// Builds a map from page label to the value that should replace it, holding only the
        /// labels whose shown value differs from the stored field. Each row's text is split at
        /// colons: the part before the first colon is the label, and the part between the first and
        /// any second colon is the value.
        /// </summary>
        private Dictionary<string, string> GetDataFromTR(List<IWebElement> trs)
        {
            Dictionary<string, string> fieldsToUse = new Dictionary<string, string>();
            string value = "";

            //Filter the list for the elements we need
            for (int i = 0; i < trs.Count; i++)
            {

                // Rows whose text has no colon are ignored.
                if (trs[i].Text.Contains(":"))
                {
                    string[] data = trs[i].Text.Split(':');
                    string labelText = data[0].Trim();
                    // Line breaks and asterisks are removed from the value. For a row reading
                    // "Number Of Bathrooms : 2" the label is "Number Of Bathrooms" and the value
                    // "2". If numberOfBaths is "2.5" the pair is recorded; if it is "2", the case
                    // sets the value to null and nothing is added.
                    value = data[1].Trim().Replace("\r\n", "").Replace("*", "").Trim();

                    infoBox.Update(browser.SafehWnd(), "Checking Value of " + labelText, LogFileName);

                    // Each known label compares the shown value with its stored field: an equal
                    // value becomes null and is skipped, and any label not listed is dropped
                    // through the default case. A null stored field also differs from any shown
                    // text, but it leaves the value null, so it is not recorded either.
                    switch (labelText)
                    {
                        case "Number Of Units":
                            if (numberOfFamilies != value)
                                value = numberOfFamilies;
                            else
                                value = null;
                            break;
                        case "Number Of Bathrooms":
                            if (numberOfBaths != value)
                                value = numberOfBaths;
                            else
                                value = null;
                            break;
                        case "Pool":
                            if (pool != value)
                                value = pool;
                            else
                                value = null;
                            break;
                        case "Heating":
                            if (heat != value)
                                value = heat;
                            else
                                value = null;
                            break;
                        case "Heating Fuel Type":
                            if (heatFuel != value)
                                value = heatFuel;
                            else
                                value = null;
                            break;
                        case "Air Conditioning":
                            if (ac != value)
                                value = ac;
                            else
                                value = null;
                            break;
                        case "Fireplace":
                            if (firePlace != value)
                                value = firePlace;
                            else
                                value = null;
                            break;
                        case "Roof Configuration":
                            if (roofShape != value)
                                value = roofShape;
                            else
                                value = null;
                            break;
                        case "Roof Pitch":
                            if (roofPitch != value)
                                value = roofPitch;
                            else
                                value = null;
                            break;
                        case "Foundation Type":
                            if (foundationType != value)
                                value = foundationType;
                            else
                                value = null;
                            break;
                        case "Number Of Stories":
                            if (stories != value)
                                value = stories;
                            else
                                value = null;
                            break;
                        default:
                            value = null;
                            break;
                    }

                    // An empty result is skipped just like a null one, so a stored field holding
                    // an empty string never clears a value on the page.
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Two scanned rows can carry the same label because rows from both tables
                        // are combined. The label is then kept once.
                        fieldsToUse[labelText] = value;
                    }
                }
            }

            return fieldsToUse;
        }

        /// <summary>
        /// Removes and returns the first entry of rceElementList, or returns null when the list is
        /// empty. Each call shortens the list by one, so items are used once and in the order they
        /// were built.
        /// </summary>
        private string GetNextItemFromList()
        {
            string s = null;

            if (rceElementList.Count > 0)
            {
                s = rceElementList[0].ToString();
                rceElementList.RemoveAt(0);
            }

            return s;
        }

        /// <summary>
        /// Selects the option whose visible text equals itemToSelect. SelectByText throws
        /// NoSuchElementException when no option matches, so the return is reached only after a
        /// successful selection.
        /// </summary>
        private bool ReplaceSelectListItem(IWebElement selectList, string itemToSelect, string squareFeet)
        {
            SelectElement select = new SelectElement(selectList);
            select.SelectByText(itemToSelect);

            string replacedItemValue;
            replacedItemValue = select.SelectedOption.Text;
            if (replacedItemValue == itemToSelect)
                return true;
            else
                return true;
        }

        private bool ReplaceTextBoxItem(IWebElement txtBox, string itemToEnter, string squareFeet)
        {
            if (txtBox.GetAttribute("value") != itemToEnter)
            {
                txtBox.SendKeys(itemToEnter);
            }
            IWebElement squareFeetTxtBox = txtBox;
            squareFeetTxtBox.SendKeys(itemToEnter);

            string replacedItemValue;
            replacedItemValue = squareFeetTxtBox.GetAttribute("value");
            if (replacedItemValue == itemToEnter)
                return true;
            else
                return true;
        }

        /// <summary>
        /// Turns the home record's garages, pool, screened enclosure and porch, deck or patio text
        /// into the queue that RunRCE adds as extra areas. Each entry is the page's dropdown text,
        /// an asterisk and the square feet; garages and carports add another asterisk and the
        /// capacity. Order follows the checks below: garages first, balconies and the like last.
        /// </summary>
        private List<string> GetRCEElementList()
        {
            List<string> el = new List<string>();

            //Check if property has a garage or carport
            if (ho.GarageList.Count > 0)
            {
                foreach (Garages g in ho.GarageList)
                {
                    // The kind is recognised from the garage object's ToString text. Attached and
                    // detached garages are both entered as an attached garage, and a garage whose
                    // Type has none of Attached, Detached or Built-in adds nothing.
                    if (g.ToString().Contains("Carport"))
                    {
                        el.Add("Carport*" + g.SquareFeet + "*" + g.Capacity);
                    }
                    else if (g.ToString().Contains("Garage"))
                    {
                        if (g.Type.Contains("Attached") || g.Type.Contains("Detached"))
                        {
                            el.Add("Garage, Attached*" + g.SquareFeet + "*" + g.Capacity);
                        }
                        else if (g.Type.Contains("Built-in"))
                        {
                            el.Add("Garage, Built-in*" + g.SquareFeet + "*" + g.Capacity);
                        }
                    }
                }
            }

            //Check if property has a pool
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                // Any pool other than None or blank adds a fixed 400 square feet, whatever size
                // band ho.Pool names.
                el.Add("Swimming Pool, Outdoor Attached*400");
            }

            //Check if property has a screened pool enclosure
            if (ho.PoolScreenedEnclosure)
            {
                // A screened enclosure adds its own square footage as a separate entry, whether or
                // not a pool entry was added.
                string squareFeet = ho.ScreenedEnclosureSquareFeet.ToString();
                el.Add("Screened Pool (screening Only)*" + squareFeet);
            }

            //Check if property has a porch, deck, or patio
            if (!string.IsNullOrEmpty(ho.PorchDeckPatio))
            {
                // ho.PorchDeckPatio holds several items separated by asterisks. For each item,
                // every "sf" is removed and the square feet are taken from the text after the
                // first comma; an item "Porch Open, 120 sf" becomes "Porch, Open*120".
                string[] itemsSplit = ho.PorchDeckPatio.Split('*');
                string itemAndSF = null;

                foreach (string item in itemsSplit)
                {
                    itemAndSF = item.Replace("sf", "").Trim();

                    // The order of checks matters: Porch is tested before Deck, Patio and Balcony,
                    // so text naming both a porch and a deck counts only as a porch. A porch that
                    // names none of Screened, Open or Enclosed adds nothing.
                    if (itemAndSF.Contains("Porch"))
                    {
                        if (itemAndSF.Contains("Screened"))
                        {
                            string sf = itemAndSF.Split(',')[1].Trim();
                            el.Add("Porch, Screened*" + sf);
                        }
                        else if (itemAndSF.Contains("Open"))
                        {
                            string sf = itemAndSF.Split(',')[1].Trim();
                            el.Add("Porch, Open*" + sf);
                        }
                        else if (itemAndSF.Contains("Enclosed"))
                        {
                            string sf = itemAndSF.Split(',')[1].Trim();
                            el.Add("Porch, Enclosed*" + sf);
                        }
                    }
                    else if (itemAndSF.Contains("Deck"))
                    {
                        string sf = itemAndSF.Split(',')[1].Trim();
                        el.Add("Deck, Wood*" + sf);
                    }
                    else if (itemAndSF.Contains("Patio"))
                    {
                        string sf = itemAndSF.Split(',')[1].Trim();
                        el.Add("Patio, Covered*" + sf);
                    }
                    else if (itemAndSF.Contains("Balcony"))
                    {
                        string sf = itemAndSF.Split(',')[1].Trim();
                        el.Add("Balcony*" + sf);
                    }
                }
            }

            return el;
        }

        /// <summary>
        /// Passed through unchanged and compared as text with the Number Of Units row, so a shown
        /// "1" and a stored "01" count as different.
        /// </summary>
        private string GetNumberOfFamilies()
        {
            return ho.Families;
        }

        /// <summary>
        /// Maps ho.RoofShape to the Roof Configuration text. N/A and anything unlisted fall back to
        /// Gable, unlike the string overload further down, whose fallback is Hip.
        /// </summary>
        private string GetRoofShape()
        {
            switch (ho.RoofShape)
            {
                case "Hip":
                    return "Hip";
                case "Gable":
                    return "Gable";
                case "Flat":
                    return "Flat";
                case "N/A":
                    break;
            }

            return "Gable";
        }

        /// <summary>
        /// Passed through unchanged; GetDataFromTR compares it as text with the Number Of Stories
        /// row.
        /// </summary>
        private string GetStories()
        {
            return ho.Stories;
        }

        /// <summary>
        /// Derives pitch from roof shape alone: Hip gives Slight, Gable gives Moderate and Flat
        /// gives Flat, while N/A or anything else gives Not Available.
        /// </summary>
        private string GetRoofPitch()
        {
            switch (ho.RoofShape)
            {
                case "Hip":
                    return "Slight";
                case "Gable":
                    return "Moderate";
                case "Flat":
                    return "Flat";
                case "N/A":
                    break;
            }

            return "Not Available";
        }

        /// <summary>
        /// Maps the primary heat source to a heating system text: propane to Forced Air, gas to Gas
        /// Furnace, electric to Electric Baseboard and oil to Hot Water. None, blank and unlisted
        /// values give Not Available.
        /// </summary>
        private string GetHeatSource()
        {
            switch (ho.PrimaryHeatSource)
            {
                case "Propane":
                    return "Forced Air";
                case "Gas":
                    return "Gas Furnace";
                case "Electric":
                    return "Electric Baseboard";
                // All three oil tank locations give the same heating system text; the tank's
                // location plays no part here.
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Hot Water";
                case "None":
                    break;
            }

            return "Not Available";
        }

        /// <summary>
        /// Reads the same ho.PrimaryHeatSource as GetHeatSource but returns the fuel instead, so
        /// the two detail rows always change together. For example, Propane gives Forced Air there
        /// and Liquid Propane here.
        /// </summary>
        private string GetHeatingFuelType()
        {
            switch (ho.PrimaryHeatSource)
            {
                case "Propane":
                    return "Liquid Propane";
                case "Gas":
                    return "Gas";
                case "Electric":
                    return "Electric";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Oil";
                case "None":
                    break;
            }

            return "Not Available";
        }

        /// <summary>
        /// Upper-cases ho.CentralHeatAndAir before comparing, so "yes" and "Yes" both give "A/c";
        /// any other text gives Not Available.
        /// </summary>
        private string GetAC()
        {
            if (ho.CentralHeatAndAir.ToUpper() == "YES")
                return "A/c";
            else
                return "Not Available";
        }

        /// <summary>
        /// Only the exact value "None" is translated to Not Available; any other count or text,
        /// including blank, is passed through as given.
        /// </summary>
        private string GetFireplace()
        {
            string fireplaces = ho.Fireplaces;
            if (fireplaces == "None")
                return "Not Available";
            else
            {
                return ho.Fireplaces;
            }
        }

        /// <summary>
        /// Builds the bathroom figure from the full and half counts. Any half count that is neither
        /// empty nor "0" appends ".5" once, so full "2" with half "1" or half "2" both give "2.5".
        /// An empty or "0" half count returns the full count unchanged.
        /// </summary>
        private string GetNumberOfBaths()
        {
            string bathCount = ho.FullBathCount;
            string halfBathCount = ho.HalfBathCount;

            if (!string.IsNullOrEmpty(ho.HalfBathCount) && halfBathCount != "0")
            {
                return bathCount + ".5";
            }
            else
                return bathCount;

        }

        /// <summary>
        /// Every inground size band, attached or detached, becomes Inground, and only the detached
        /// above-ground value becomes Above Ground. None, blank and any other text give Not
        /// Available.
        /// </summary>
        private string GetPool()
        {
            switch (ho.Pool)
            {
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                    return "Inground";
                case "Above Ground - Detached":
                    return "Above Ground";
                case "None":
                    break;
            }

            return "Not Available";
        }

        /// <summary>
        /// Secondary and seasonal use share one page value; Rental, blank and unlisted text all
        /// fall through to Primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                case "Seasonal":
                    return "Secondary/Seasonal";
                case "Rental":
                    break;
            }
            return "Primary";
        }

        /// <summary>
        /// Maps the occupancy band to its upper month count: "4 - 8 months" gives "8" and "0 - 3
        /// months" gives "3". Both the top band and anything unrecognised give "9".
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more":
                    return "9";
                case "4 - 8 months":
                    return "8";
                case "0 - 3 months":
                    return "3";
                default:
                    return "9";
            }
        }

        /// <summary>
        /// Townhouse and rowhouse units, end or center, share one page value, and Condo keeps its
        /// own. Every other dwelling kind, listed or not, becomes Residential Dwelling.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse / Rowhouse";
                case "Condo":
                    return "Condo";
                case "Single Family":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Apartment":
                case "Mobile Home":
                default:
                    return "Residential Dwelling";
            }
        }

        /// <summary>
        /// Groups exterior construction answers into the page's construction classes, with Frame
        /// for blank and unlisted input.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Asbestos":
                    return "Frame";
                case "Hardiplank Siding":
                    return "Hardiplank Siding";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                case "Logs":
                    return "Masonry";
                case "Superior":
                    return "Superior";
                // Mixed construction is resolved by calling this method again on a component
                // field: the 50/50 and 67/33 mixes use ho.FrameConstruction, and the 75/25 mix
                // uses ho.MasonryConstruction. The answer for that component is returned as the
                // result.
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// All basement and crawl space values become Closed or Slab. Slab, blank and unlisted
        /// values default to Concrete Slab.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Basement":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Closed or Slab";
                case "Open Foundation":
                    return "Open";
                case "Piers (elevated)":
                    return "Pier";
                case "Slab":
                default:
                    return "Concrete Slab";
            }
        }

        /// <summary>
        /// Chooses the page wording from the pair ho.ConstructionType and ho.Construction. Any pair
        /// without a listed case, including Mixed Masonry-Frame and Asbestos, returns the
        /// placeholder "--please Select--".
        /// </summary>
        private string SetConstructionType()
        {
            switch (ho.ConstructionType)
            {

                case "Masonry":

                    switch (ho.Construction)
                    {
                        case "Concrete Block":
                            return "Masonry, Block";
                        case "Concrete Block -Stucco":
                            return "Stucco On Masonry";
                        case "Solid Brick":
                            return "Masonry, Brick";
                        case "Solid Stone":
                            return "Masonry, Stone";
                        case "Superior":
                            return "Poured Concrete";
                    }
                    break;

                case "Frame":
                    switch (ho.Construction)
                    {
                        case "Frame":
                            return "A - Frame";
                        case "Frame - Stucco":
                            return "Stucco On Frame";
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                        case "Hardiplank Siding":
                        case "Masonry Veneer":
                        case "Brick Veneer":
                            return "Veneer, Brick";
                        case "Stone Veneer":
                            return "Veneer, Stone<";
                        case "Logs":
                            return "Log";
                        case "Asbestos":
                            break;

                    }
                    break;

                case "Mixed Masonry-Frame":
                    break;
            }

            return "--please Select--";

        }

        /// <summary>
        /// Knob and tube gets the longer combined wiring text; blank and unlisted answers default
        /// to Circuit Breakers.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "Circuit Breakers";
                case "Fuses":
                    return "Fuses";
                case "Knob and Tube":
                    return "Knob and Tube or Aluminum wiring";
                default:
                    return "Circuit Breakers";
            }
        }

        /// <summary>
        /// Levels A, B and C map to the page's Type A, B and C texts, and both spellings of the
        /// reinforced concrete deck map to Reinforced Concrete. The metal and wood deck types,
        /// blank and anything unlisted return Unknown.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Level A":
                    return "Type A - 6d @ 6\"/12\"";
                case "Level B":
                    return "Type B - 8d @ 6\"/12\"";
                case "Level C":
                    return "Type C - 8d @ 6\"/6\"";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete";
                case "Metal Deck - Type II or III":
                    break;
                case "Wood Deck - Type II only":
                    break;
            }
            return "Unknown";
        }

        /// <summary>
        /// Plural wrap answers become the singular page texts, Structural gets the reinforced
        /// concrete text, and N/A, blank and unlisted answers become Unknown.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wrap";
                case "Double Wraps":
                    return "Double Wrap";
                case "N/A":
                    return "Unknown";
                case "Structural":
                    return "Structural/Reinforced Concrete";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Unknown or None, Basic and Hurricane Protection map directly to None, Basic and
        /// Hurricane.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic";
                case "Hurricane Protection":
                    return "Hurricane";
                default:
                    // For any unlisted answer, including null, ho.OpeningProtectionA3 decides
                    // between Basic and the final None.
                    if (ho.OpeningProtectionA3)
                        return "Basic";
                    break;
            }
            return "None";
        }

        /// <summary>
        /// Only an exact "Yes" gives SWR; No, blank and anything else give No SWR.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "SWR";
                case "No":
                    return "No SWR";
                default:
                    return "No SWR";
            }
        }

        /// <summary>
        /// Exposure B and C pass through as bare letters.
        /// </summary>
        private string GetTerrain(string Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B":
                    return "B";
                case "Exposure C":
                    return "C";
                default:
                    // Any other answer, including blank, is computed by CF.TerrainCalculation from
                    // ho.County and ho.MilesToCoast.
                    return CF.TerrainCalculation(ho.County, ho.MilesToCoast);
            }
        }

        /// <summary>
        /// Central station and local alarms map to their complete-alarm texts; None, blank and
        /// unlisted answers give None.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Rep to Central Station":
                    return "Complete Burglar Alarm reporting to Police or Central Station";
                case "Local Burglar Alarm":
                    return "Complete Local Burglar Alarm";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Only an alarm reporting to a central station gives a non-None result; smoke alarms,
        /// local fire alarms, blank and unlisted answers all give None.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Smoke Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "Fire Alarm reporting to Fire or Central Station";
                case "Local Fire Alarm":
                    return "None";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Translates a submitted builder name into the spelling the page's list uses. Many cases
        /// return the input unchanged, some only add or drop punctuation such as a trailing period,
        /// some change letters, and two different inputs can share one output. A number of names
        /// return an empty string, the same result as a blank or unlisted name.
        /// </summary>
        private string GetAccreditedBuilder(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "1st Choice Custom Homes":
                    return "1st Choice Custom Homes";
                case "Abbot Builders":
                    return "Abbot Builders";
                case "Aburton Homes":
                    return "";
                case "Action Construction":
                    return "Action Construction";
                case "Acuff Builders":
                    return "Acuff Builders";
                case "Adams Homes":
                    return "";
                case "Aho Homes":
                    return "Aho Homes";
                case "All American Homes of Gainesville Inc":
                    return "";
                case "American Dream Homes":
                    return "American Dream Homes";
                case "Anco Homes":
                    return "";
                case "Armstrong Homes":
                    return "";
                case "Arthur Rutenberg Homes":
                    return "Arthur Rutenberg Homes";
                case "Ashton Woods":
                    return "Ashton Woods";
                case "Atlantic Homes":
                    return "Atlantic Homes";
                case "Austin Builders":
                    return "Austin Builders";
                case "AV Homes":
                    return "AV Homes";
                case "Avatar Homes":
                    return "";
                case "Avery Construction LLC":
                    return "Avery Construction LLC";
                case "Avtec Homes":
                    return "Avtec Homes";
                case "AWI Construction":
                    return "AWI Construction";
                case "Badd & Badd Construction":
                    return "Babb & Babb Construction";
                case "Banyan Homes":
                    return "";
                case "Barry Davis Homes":
                    return "Barry Davis Homes";
                case "Baudo & Associates Homebuilders":
                    return "Baudo & Associates Homebuilders";
                case "Bayview Construction Corp":
                    return "Bayview Construction Corp.";
                case "Bear Inc":
                    return "Bear Inc";
                case "Beazer Homes":
                    return "Beazer Homes";
                case "Belk Construction":
                    return "Belk Construction";
                case "Bella Homes":
                    return "Bella Homes";
                case "Bellagio Custom Homes":
                    return "Bellagio Custom Homes";
                case "Benchmark Homes":
                    return "Benchmark Homes";
                case "Best Home Builders":
                    return "Best Home Builders";
                case "Beverly Construction":
                    return "Beverly Construction";
                case "Blackwell Builders":
                    return "Blackwell Builders";
                case "Bonterra Homes":
                    return "Bonterra Homes";
                case "Brayseon Homes":
                    return "Brayson Homes";
                case "Brookline Homes":
                    return "Brookline Homes";
                case "Brunson Construction":
                    return "Brunson Construction";
                case "Bryan-Co Services, Inc":
                    return "Bryan-Co Services, Inc.";
                case "Bryants Construction":
                    return "Bryants Construction";
                case "Buffington Homes":
                    return "Buffington Homes";
                case "C. Richard Dodson Builders":
                    return "C. Richard Dobson Builders";
                case "CalAtlantic Homes":
                    return "Calatlantic Homes";
                case "Capitol City Homes":
                    return "Capitol City Homes";
                case "Carlton Construction, Inc":
                    return "Carlton Construction, Inc.";
                case "Carlton Naumann Construction Inc":
                    return "Carlton Naumann Construction Inc.";
                case "Carolina Cays":
                    return "Carolina Cays";
                case "Carrell Homes LTD":
                    return "Carrell Homes LTD";
                case "Cason Homes":
                    return "Cason Homes";
                case "Cassidy Homes":
                    return "";
                case "Caviness and Cates":
                    return "Caviness and Cates";
                case "CBV Resort Homes":
                    return "CBV Resort Homes";
                case "CDF Construction LLC dba Horizon Homes":
                    return "CDF Construction LLC d/b/a Horizon Homes";
                case "Center State Construction, Inc":
                    return "Center State Construction, Inc.";
                case "Centex Homes":
                    return "Centex Homes";
                case "Century Communities":
                    return "Century Communities";
                case "Charlotte Harbor Construction, Inc":
                    return "Charlotte Harbor Construction, Inc.";
                case "Chelsea Building Group":
                    return "Chelsea Building Group";
                case "Chesmar Homes, Ltd":
                    return "Chesmar Homes, Ltd.";
                case "Citrus Hills Construction LLC":
                    return "";
                case "Coachman Homes Inc":
                    return "Coachman Homes Inc.";
                case "Coastal Contractors":
                    return "Coastal Contractors";
                case "Collins Builders LLC":
                    return "Collins Builders";
                case "Colony Homes":
                    return "Colony Homes";
                case "Contemporary Builders":
                    return "Contemporary Builders";
                case "Craft Build":
                    return "Craft Build";
                case "Craft Building & Design":
                    return "Craft Building & Design";
                case "Crapse Construction":
                    return "Crapse Construction";
                case "Curington Contracting, Inc":
                    return "Curington Contracting, Inc.";
                case "Custom Homes by Robert Lawson":
                    return "Custom Homes by Robert Lawson";
                case "D McGuire Construction":
                    return "D McGuire Construction";
                case "D.R. Horton":
                    return "D.R. Horton";
                case "Dan Ryan Builders":
                    return "Dan Ryan Builders";
                case "David Weekley Builders":
                    return "David Weekley Builders";
                case "David Weekley Homes":
                    return "David Weekley Homes";
                case "Davidson Homes, LLC":
                    return "Davidson Homes, LLC";
                case "Davalia":
                    return "Davalia";
                case "Delk Homes":
                    return "Delk Homes";
                case "Dell Webb":
                    return "Dell Webb";
                case "Dennis Sexton Home Builders":
                    return "Dennis Sexton Home Builders";
                case "Denny's Construction":
                    return "Denny's Construction";
                case "Dillard-Jones Builders":
                    return "Dillard-Jones Builders";
                case "Divosta Homes":
                    return "Divosta homes";
                case "Dream Finder Homes, LLC":
                    return "Dream Finder Homes, LLC";
                case "Drees Homes":
                    return "Drees Homes";
                case "DSLD Homes":
                    return "DSLD Homes";
                case "DSR Builders":
                    return "DSR Builders";
                case "DTJ, LLC":
                    return "DTJ, LLC";
                case "E S Johnson Builders":
                    return "E S Johnson Builders";
                case "Eastwood Homes":
                    return "Eastwood Homes";
                case "Elite Florida Homebuilders Inc":
                    return "Elite Florida Homebuilders Inc.";
                case "Engle Homes":
                    return "Engle Homes Inc";
                case "Epcon Builders":
                    return "Epcon Builders";
                case "Essex Homes":
                    return "Essex Homes";
                case "Evans Coghill Builders":
                    return "Evans Coghill Builders";
                case "Extreme Remodelers of Sarasota":
                    return "Extreme Remodelers of Sarasota";
                case "Fabian Dinkins Construction, Inc":
                    return "Fabian Dinkins Construction, Inc.";
                case "Farrel Construction":
                    return "Farrel Construction";
                case "Findley Construction":
                    return "Findley Construction";
                case "First Choice Custom Homes":
                    return "First Choice Custom Homes";
                case "First Coast Homes":
                    return "First Coast Homes";
                case "Five Star Builders, Inc":
                    return "Five Star Builders, Inc.";
                case "Flagstar Construction":
                    return "Flagstar Construction";
                case "Florida, LLC":
                    return "Florida, LLC";
                case "Foundation Homes":
                    return "Foundation Homes";
                case "Futrell Builders":
                    return "Futrell Builders";
                case "Future Homes by Jim Thompson":
                    return "Future Homes by Jim Thompson";
                case "G. Tupper III Construction":
                    return "G. Tupper III Construction";
                case "Gallery Houses of Deland, Inc":
                    return "Gallery Houses of Deland, Inc.";
                case "Gooding Contractors":
                    return "Gooding Contractors";
                case "GL Homes":
                    return "GL Homes";
                case "Gray Line Homes":
                    return "Gray Line Homes";
                case "Great Southern Homes":
                    return "Great Southern Homes";
                case "Greater Homes":
                    return "Greater Homes";
                case "GW Robinson Builders":
                    return "GW Robinson Builders";
                case "Hall Custom Homes":
                    return "Hall Custom Homes";
                case "Hampton Construction Co":
                    return "Hampton Construction Co";
                case "Hanover Homes":
                    return "Hanover Homes";
                case "Harbor Hills Development L.P.":
                    return "Harbor Hills Development L.P.";
                case "Harbor Homes":
                    return "Harbor Homes";
                case "Harden Tuten Custom Homes":
                    return "Harden Tuten Custom Homes";
                case "Hayes Barton Homes":
                    return "Hayes Barton Homes";
                case "Heartland Homes":
                    return "Heartland Homes";
                case "HH Homes":
                    return "HH Homes";
                case "Hibiscus Homes of Florida":
                    return "Hibiscus Homes of Florida";
                case "Hickman Homes":
                    return "";
                case "Hiester Construction":
                    return "Hiester Construction";
                case "Highland Homes":
                    return "Highland Homes";
                case "Hoffman Custom Builder Homes, LLC":
                    return "Hoffman Custom Built Homes, LLC";
                case "Holder Johnson Homes":
                    return "Holder Johnson Homes";
                case "Holiday Builders":
                    return "Holiday Builders";
                case "Hollison Homes":
                    return "Hollison Homes";
                case "Homes by Dickerson":
                    return "Homes by Dickerson";
                case "Housing & Urban Design Inc":
                    return "Housing & Urban Design, Inc.";
                case "Howard Custom Builders":
                    return "Howard Custom Builders";
                case "Huish Homes":
                    return "Huish Homes";
                case "Hulbert Homes":
                    return "";
                case "Hull Construction Company":
                    return "Hull Construction Company";
                case "ICI Homes":
                    return "ICI Homes";
                case "Ike Construction":
                    return "Ike Construction";
                case "Inland Homes":
                    return "Inland Homes";
                case "J & J Homes Inc":
                    return "J & J Homes, Inc.";
                case "J. Cherry & Sons":
                    return "";
                case "JD Smith Company":
                    return "JD Smith Company";
                case "Jeffrey M. Wilde, Builder Inc":
                    return "Jeffrey M. Wilde, Builder, Inc.";
                case "Jerry Gasque Homebuilders":
                    return "Jerry Gasque Homebuilders";
                case "JEZ, LLC":
                    return "JEZ, LLC";
                case "Jimmy Edwards Construction":
                    return "Jimmy Edwards Construction";
                case "Joco Construction":
                    return "Joco Construction";
                case "John Cannon Homes Inc":
                    return "John Cannon Homes inc";
                case "John Hiedel Homes":
                    return "John Hiedel Homes";
                case "John Tilton Homes":
                    return "John Tilton Homes";
                case "Jon Ruffy Homes":
                    return "Jon Ruffy Homes";
                case "Jones and Roberts Construction  Co":
                    return "Jones and Roberts Construction Co";
                case "JSL, LLC":
                    return "JSL, LLC";
                case "KB Homes":
                    return "KB Homes";
                case "K Hovnanian Homes":
                    return "K. Hovnanian Homes";
                case "Kearey Homes":
                    return "Kearey Homes";
                case "Keith Smith Builders, LLC":
                    return "Keith Smith Builders LLC";
                case "Keystone Builders":
                    return "Keystone Builders";
                case "Kinsey Company":
                    return "Kinsey Company";
                case "KMW Custom Homes":
                    return "KMW Custom Homes";
                case "Kolter Homes":
                    return "";
                case "L.W. Paul Construction Co Inc":
                    return "L.W. Paul Construction Co Inc";
                case "Ladd  Company Homes":
                    return "Ladd Company Homes";
                case "Lakeview Construction":
                    return "Lakeview Construction";
                case "Landmarc Custom Homes":
                    return "Landmarc Custom Homes";
                case "Landstar Homes":
                    return "Landstar Homes";
                case "Langford Construction":
                    return "Langford Construction";
                case "Lauren Homes LLC":
                    return "Lauren Homes LLC";
                case "Lazarus Homes":
                    return "Lazarus Homes";
                case "LC Barnaba":
                    return "LC Barnaba";
                case "Leary Homes Inc":
                    return "Leary Homes Inc";
                case "Legacy Custom Homes":
                    return "Legacy Custom Homes";
                case "Lennar/US Home Corp":
                    return "Lennar";
                case "Lenner Homes":
                    return "Lennar";
                case "Levit & Sons":
                    return "Levitt & Sons";
                case "LGI Homes, LTD":
                    return "LGI Homes, LTD";
                case "Linnane Homes":
                    return "Linnane Homes";
                case "LISI":
                    return "LISI";
                case "Little Construction Co":
                    return "Little Construction Co";
                case "Live Well Homes":
                    return "Live Well Homes";
                case "Lorenz Custom Homes":
                    return "Lorenz Custom Homes";
                case "Luxcom Builders":
                    return "Luxcom Builders";
                case "M/I Homes":
                    return "M/I Homes";
                case "Manatee":
                    return "Manatee";
                case "Marco Polo Builders Inc":
                    return "Marco Polo Builders Inc.";
                case "Marick Home Builder":
                    return "Marick Home Builder";
                case "Maronda Homes":
                    return "Maronda Homes";
                case "Marsella Enterprises Inc":
                    return "";
                case "Marsh-Howard Builders":
                    return "Marsh-Howard Builders";
                case "Mattamy Homes":
                    return "Mattamy Homes";
                case "Mayfair Corporation":
                    return "Mayfair Corporation";
                case "MCCR Homes":
                    return "MCCAR Homes";
                case "McKee Homes":
                    return "McKee Homes";
                case "MDC Holdings-American Homes":
                    return "MDC Holdings-American Homes";
                case "Medallion Homes":
                    return "Medallion Homes";
                case "Mercedes Homes":
                    return "Mercedes Homes";
                case "Meridian":
                    return "Meridian";
                case "Meritage Homes":
                    return "Meritage Homes";
                case "Merritt Custom Homes":
                    return "Merritt Custom Homes";
                case "MI Homes":
                    return "";
                case "Midas Construction Group":
                    return "Midas Construction Group";
                case "Midland Homes":
                    return "Midland Homes";
                case "Milestone Custom Homes":
                    return "Milestone Custom Homes";
                case "Minto Communities LLC":
                    return "Minto Communities LLC";
                case "Morrison Homes":
                    return "Morrison Homes";
                case "Mungo Homes":
                    return "Mungo Homes";
                case "Muprhy Kaufman Builders, Inc":
                    return "Murphy Kaufman Builders, Inc.";
                case "Murray Homes":
                    return "Murray Homes";
                case "Mustang Builders":
                    return "Mustang Builders";
                case "Neal Community":
                    return "Neal Community";
                case "Nelson Homes Inc / Arthur Rutenberg Homes":
                    return "Nelson Homes Inc./ Arthur Rutenberg Homes";
                case "New Traditional Builders & Architects":
                    return "New Traditional Builders & Architects";
                case "Newmark Homes":
                    return "Newmark Homes";
                case "Niblock Homes":
                    return "Niblock Homes";
                case "Norfleet Homes":
                    return "Norfleet Homes";
                case "NVR Homes":
                    return "NVR Homes";
                case "O Connell Signature Homes":
                    return "O Connell Signature Homes";
                case "Oasis Custom Homes":
                    return "Oasis Custom Homes";
                case "Olsen Custom Homes":
                    return "Olsen Custom Homes";
                case "Pacific Homes":
                    return "Pacific Homes";
                case "Palmetto Custom Construction":
                    return "Palmetto Custom Construction";
                case "Paradime Construction":
                    return "Paradime Construction";
                case "Paragon Homes":
                    return "Paragon Homes";
                case "Patterson Residential":
                    return "Patterson Residential";
                case "Peachtree Residential Builders":
                    return "Peachtree Residential Builders";
                case "Pender Brothers Construction":
                    return "Pender Brothers Construction";
                case "Peterson Homes Inc":
                    return "Peterson Homes, Inc.";
                case "PGI Group Inc":
                    return "PGI Group, Inc.";
                case "Pingry Homes Inc":
                    return "Pingry Homes Inc";
                case "Pinnacle Builders":
                    return "Pinnacle Builders";
                case "Pioneer Homes":
                    return "Pioneer Homes";
                case "Plantation Housing Corp":
                    return "Plantation Housing Corp.";
                case "Plattner Custom Builders":
                    return "Plattner Custom Builders";
                case "Plymel Homes Inc":
                    return "Plymel Homes, Inc.";
                case "Poinsett Homes":
                    return "Poinsett Homes";
                case "Portrait":
                    return "Portrait";
                case "Poulin Design & Building":
                    return "Poulin Design & Building";
                case "Powell Brothers":
                    return "Powell Brothers";
                case "Premier Construction & Development":
                    return "Premier Homes Inc.";
                case "Premier Homes Inc":
                    return "Premier Homes Inc.";
                case "Princeton Homes":
                    return "Princeton Homes";
                case "Pringle Development":
                    return "";
                case "Providence Homes":
                    return "Providence Homes";
                case "Pulte Homes":
                    return "Pulte Homes";
                case "Quinn & Satterfield Builders":
                    return "Quinn & Satterfield Builders";
                case "Randy Jeffcoast Builders":
                    return "Randy Jeffcoat Builders";
                case "Randy Walker Homes":
                    return "Randy Walker Homes";
                case "Reardon Brothers":
                    return "Reardon Brothers";
                case "Reavis-Comer Development":
                    return "Reavis-Comer Development";
                case "Reed Homes":
                    return "Reed Homes";
                case "Residential Development Corp":
                    return "Residential Development Corp./dba Walker Homes Inc.";
                case "Richmond American Homes":
                    return "Richmond American Homes";
                case "Rick Strawbridge Homes":
                    return "";
                case "Robinshore Inc":
                    return "Robinshore, Inc.";
                case "Robuck Homes":
                    return "Robuck Homes";
                case "Roumilant Builders":
                    return "Roumillant Builders";
                case "Round Hill Development":
                    return "Round Hill Development";
                case "Royal Oaks Homes":
                    return "Royal Oaks Homes";
                case "Ryan Homes":
                    return "Ryan Homes";
                case "Ryland Homes":
                    return "Ryland Homes";
                case "Ryman Construction":
                    return "Ryman Construction";
                case "S & H Enterprises":
                    return "S & H Enterprises";
                case "S E Smith Construction":
                    return "S E Smith Construction";
                case "Saltt Custom Homes":
                    return "Saltt Custom Homes";
                case "Samuel Taylor Homes":
                    return "Samuel Taylor Homes";
                case "Saussy Burbank":
                    return "Saussy Burbank";
                case "Scenic Homes":
                    return "Scenic Homes";
                case "Schmidt Brothers Homes Inc":
                    return "Schmidt Brothers Homes, Inc.";
                case "Schumaker Homes":
                    return "Schumaker Homes";
                case "SeaGate Homes":
                    return "SeaGate Homes";
                case "Sextion-Griffith Builders":
                    return "Sexton-Griffith Builders";
                case "Shea Homes":
                    return "Shea Homes";
                case "Sid Higginbotham Builder, Inc":
                    return "Sid Higginbotham Builder, Inc.";
                case "Simonini Builders":
                    return "Simonini Builders";
                case "Sintra Homes":
                    return "Sintra Homes";
                case "Socia Homes":
                    return "";
                case "Southeast Custom Homes":
                    return "Southeast Custom Homes";
                case "Southern Cottage Builders":
                    return "Southern Cottage Builders";
                case "Southern Homes":
                    return "Southern Homes LLC";
                case "Spain & Cooper Construction":
                    return "Spain & Cooper Construction";
                case "Sparks Builders":
                    return "Sparks Builders";
                case "Spartan Construction Homes":
                    return "Spartan Construction Homes";
                case "SPO Construction":
                    return "SPO Construction Standard";
                case "Standard Pacific Homes":
                    return "";
                case "Stanley Homes, Inc":
                    return "Stanley Homes, Inc.";
                case "Stone Construction":
                    return "Stone Construction";
                case "Stonemill Builders Carolina, Inc":
                    return "Stonemill Builders Carolina, Inc.";
                case "Sunbelt Homes":
                    return "Sunbelt Homes";
                case "Sweetwater Homes of Citrus Inc":
                    return "";
                case "Taylor Morrison Homes":
                    return "Taylor Morrison Homes";
                case "Terramor Homes":
                    return "Terramor Homes";
                case "Terry Pothress Homes":
                    return "Terry Poythress Homes";
                case "The Home Group":
                    return "The Home Group";
                case "The Johnson Group":
                    return "The Johnson Group";
                case "The Villages of Lake Sumter":
                    return "The Villages of Lake Sumter";
                case "Thomas Moore Homes":
                    return "Thomas Moore Homes";
                case "Thomas W. Hunt":
                    return "Thomas W. Hunt";
                case "TLC Construction":
                    return "TLC Construction";
                case "Toll Brothers":
                    return "Toll Brothers";
                case "Tom Palmber Homes":
                    return "Tom Palmer Homes";
                case "Tommy Waters Custom Homes Inc":
                    return "Tommy Waters Custom Homes Inc.";
                case "Tommy Williams Homes":
                    return "Tommy Williams Homes";
                case "Tower Homes":
                    return "Tower Homes";
                case "Transeastern Homes":
                    return "Transeastern Homes";
                case "Traton Homes":
                    return "Traton Homes";
                case "Treasury of Homes Builders":
                    return "Treasury of Homes Builders";
                case "Trophy Homes":
                    return "Trophy Homes";
                case "Tropical Homes":
                    return "Tropical Homes";
                case "True Homes USA":
                    return "True Homes USA";
                case "Trusst Builder Group":
                    return "Trusst Builder Group";
                case "Tucker Building":
                    return "Tucker Building";
                case "Tyler Homes of Polk County":
                    return "";
                case "US Homes":
                    return "US Homes";
                case "Vestor":
                    return "Vestor";
                case "Vintage Estate Homes":
                    return "Vintage Estate Homes";
                case "VSP Enterprise":
                    return "VSP Enterprises/dba Construction of";
                case "Walker Homes Inc":
                    return "";
                case "Warren Norman & Company":
                    return "Warren Norman & Company";
                case "Watson Construction":
                    return "Watson Construction";
                case "WCI":
                    return "WCI";
                case "Windjammer Home Builders":
                    return "Windjammer Home Builders";
                case "Woodland Custom Homes":
                    return "Woodland Custom Homes";
                case "Woodside Home Builders":
                    return "Woodside Home Builders";
                case "Woodside Homes of Southeast":
                    return "Woodside Homes of Southeast";
                case "Zurich":
                    return "Zurich";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Blank input is treated like the within-1000-feet answer, and so is any unlisted text;
        /// only "More than 1000 Feet" gives the longer-distance result.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "1000 Feet or Less";
                case "More than 1000 Feet":
                    return "More than 1000 Feet";
                default:
                    return "1000 Feet or Less";
            }
        }

        /// <summary>
        /// No, blank and unlisted answers give an empty string; the listed gate and patrol answers
        /// get the page's hyphenated wording.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "";
                case "Single Entry":
                    return "Single Entry";
                case "24 hr Security":
                    return "24-Hour Security Patrol";
                case "24 hr Manned Gate":
                    return "24-Hour Manned Gates";
                case "Passkey Gate":
                    return "Pass-Key Gates";

                default:
                    return "";
            }
        }

        /// <summary>
        /// $0, blank and unlisted answers give an empty string. Each listed limit is paired with a
        /// fixed $50,000 second figure, so "$25,000" gives "$25,000/$50,000".
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "";
                case "$10,000":
                    return "$10,000/$50,000";
                case "$25,000":
                    return "$25,000/$50,000";
                case "$50,000":
                    return "$50,000/$50,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Amounts are grouped into the page's steps: "$1,000" stays, $2,000 through $5,000 give
        /// "$5,000", and $10,000 through $25,000 give "$10,000". Blank, "$0" and unlisted text give
        /// an empty string.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                    return "";
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 10%, 25% and 50% pass through unchanged; anything else, including blank, gives 10%.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10%";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                default:
                    return "10%";
            }
        }

        /// <summary>
        /// 1% is raised to the 2% step, 0% - Excluded becomes 0%, and blank or unlisted answers
        /// default to 2%.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0%";
                case "1%":
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                case "15%":
                    return "15%";
                case "20%":
                    return "20%";
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Listed percentages from 25% to 75% pass through unchanged and 0% - Excluded becomes 0%.
        /// Any other value, including blank, defaults to 50%.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0%";
                case "25%":
                    return "25%";
                case "30%":
                    return "30%";
                case "35%":
                    return "35%";
                case "40%":
                    return "40%";
                case "45%":
                    return "45%";
                case "50%":
                    return "50%";
                case "55%":
                    return "55%";
                case "60%":
                    return "60%";
                case "65%":
                    return "65%";
                case "70%":
                    return "70%";
                case "75%":
                    return "75%";
                default:
                    return "50%";
            }
        }

        /// <summary>
        /// Liability amounts map onto three steps: $0 and $100,000 give $100,000, $200,000 stays,
        /// and $300,000 up to $1,000,000 all give $300,000. Unlisted input gives $100,000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                    return "$200,000";
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$300,000";
                default:
                    return "$100,000";
            }
        }

        /// <summary>
        /// $2,000 is raised to $2,500, and $3,000 through $10,000 all give $5,000. $0, $1,000,
        /// blank and unlisted input give $1,000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// Maps a hurricane deductible to one of the page's percentage steps or to Excluded. A
        /// dollar amount is measured against coverageA; a percentage is rounded up to the next
        /// offered step.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                // $500 is the only dollar amount passed straight through; every other dollar
                // amount is turned into a percentage of coverageA.
                if (Submitted == "$500")
                    return "$500";
                else
                {
                    // Both strings are reduced by CF.GetNumbersOnly, and the ratio is multiplied
                    // by 100. If those give 5000 and 250000, pct is 2 and the result is 2%; 10000
                    // of 250000 gives 4 and so 5%.
                    double pct = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA))) * 100;
                    // Each band includes its upper limit: up to 2 gives 2%, up to 5 gives 5%, and
                    // up to 10 gives 10%. Anything above 10 returns 2%.
                    if (pct <= 2)
                        return "2%";
                    else if (pct <= 5)
                        return "5%";
                    else if (pct <= 10)
                        return "10%";
                    else
                        return "2%";
                }
            }
            else
            {
                // Non-dollar input: Excluded passes through, 1% becomes 2% and 3% becomes 5%.
                // Null, empty and unlisted text fall out of the switch to the final 2%.
                switch (Submitted)
                {
                    case "Excluded":
                        return "Excluded";
                    case "1%":
                    case "2%":
                        return "2%";
                    case "3%":
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                }
            }
            return "2%";

        }

        /// <summary>
        /// Percentage deductibles and every dollar amount up to $1,000 become $1,000, while $2,500
        /// and $5,000 pass through. Blank and unlisted answers default to $2,500.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                case "2%":
                case "5%":
                case "$100":
                case "$250":
                case "$500":
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$2,500";
            }
        }

        /// <summary>
        /// Returns the page's form code and, for supported forms, sets the matching flag. HO-8,
        /// DP-1 and the two mobile home forms return an empty string and set no flag. Unlisted
        /// text, including blank, is treated as HO-3 and sets HO3.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            // When surplus is set, the submitted form is ignored and no form flag changes.
            if (surplus)
            {
                return "ES";
            }
            else
            {
                switch (Submitted)
                {
                    case "HO-3: Home Owners Policy":
                        HO3 = true;
                        return "HO-3";
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                        HO4 = true;
                        return "HO-4";
                    case "HO-5: Comprehensive Home Owners Policy":
                        HO5 = true;
                        return "HO-5";
                    case "HO-6: Condo Owners Policy":
                        HO6 = true;
                        return "HO-6";
                    case "HO-8: Actual Cash Value":
                        return "";
                    case "DP-1: Dwelling Fire (Basic)":
                        return "";
                    case "DP-3 Dwelling Fire/Renters":
                        DP3 = true;
                        return "DP-3";
                    case "MHO: Mobile Home Owners Policy":
                        return "";
                    case "MDP: Mobile Home Dwelling Fire/Renters":
                        return "";
                    default:
                        HO3 = true;
                        return "HO-3";
                }
            }
        }

        /// <summary>
        /// Overload that maps a submitted roof shape to a roof shape text: Flat stays Flat, Gable
        /// and N/A give Gable, and Hip, blank and unlisted text give Hip.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Flat":
                    return "Flat";
                case "Gable":
                case "N/A":
                    return "Gable";
                case "Hip":

                    break;
            }
            return "Hip";
        }

        /// <summary>
        /// Only Non-FBC and the reinforced concrete deck get their own texts; every other answer,
        /// including blank, gives Meets FBC.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Non-FBC":
                    return "Does not meet FBC";
                case "Reinf Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                default:
                    return "Meets FBC";
            }
        }

        /// <summary>
        /// Groups roof material answers into the page's material texts: shingle types share one
        /// composition text, and clay, glazed and concrete tiles are told apart. Blank and unlisted
        /// materials give the architectural shingle text.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {

            switch (Submitted)
            {
                case "Architectural Shingles":
                case "Asphalt Shingle":
                case "Composite Shingle":
                    return "Composition - 3 Tab Shingle";

                case "Tile":
                    return "Tile - Clay";

                case "Barrel Tile":
                case "Flat Tile":
                    return "Tile - Glazed";

                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                case "Tile-Concrete":
                    return "Tile - Concrete";

                case "Metal":
                    return "Metal - Painted Rib";

                case "Other":
                    return "Other";

                case "Rolled Roofing":
                    return "Composition - Roll Roofing";

                case "Rubber":
                    return "Membrane - EPDM or PVC";

                case "Tar and Gravel":
                    return "Built-up - (hot mopped) w/Gravel";

                case "Wood Shingle":
                    return "Wood Shingles or Shakes";



                default:
                    return "Composition - Architectural Shingle";

            }
        }

        /// <summary>
        /// Corporations, estates, trusts and the other listed entity kinds become Business;
        /// Individual, blank and unlisted answers give Individual.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Individual";

                case "Corporation":
                case "Entity":
                case "Estate":
                case "INC":
                case "LLC":
                case "Trust":
                    return "Business";

                default:
                    return "Individual";

            }
        }

        /// <summary>
        /// Codes 01 through 10 pass through unchanged, while 98 and 99 gain their descriptive
        /// suffix. Any other text, including a code without its leading zero such as "1", is
        /// returned as given.
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01":
                    return "01";
                case "02":
                    return "02";
                case "03":
                    return "03";
                case "04":
                    return "04";
                case "05":
                    return "05";
                case "06":
                    return "06";
                case "07":
                    return "07";
                case "08":
                    return "08";
                case "09":
                    return "09";
                case "10":
                    return "10";
                case "98":
                    return "98 (Non Participating)";
                case "99":
                    return "99 (Ungraded)";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Empty override: this site sets no defaults at this step.
        /// </summary>
        protected override void GetDefaults()
        {
        }
    }
}
