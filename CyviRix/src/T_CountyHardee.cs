/*
 * Pulls property details for one parcel from the county appraiser's website by driving Chrome, and
 * stores them in a shared HomeDetails record. OpenCounty resets the record, opens the site and
 * accepts the terms. It then checks in turn for the search page, the results page and the parcel
 * page, so a single run can pass through all three. ParcelPage sends each HTML table to a parser
 * chosen by the table's text, and each parser writes straight into the static hdCounty. In the
 * finally block, Translator rewrites the raw site wording into the application's values and fills
 * defaults. Because every piece of state is a static field, only one run can use the class at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Holds no per-instance state. Each call to OpenCounty overwrites the static fields below, and
    /// every helper reads them from there.
    /// </summary>
    public static class T_CountyHardee
    {
        #region Lead Properties
        /// <summary>
        /// Set by OpenCounty to a new AutomateChrome. Used for page checks, clicks and the window
        /// handle passed to infoBox.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }
        /// <summary>
        /// The record being filled. Every table parser writes to it, and Translator then rewrites
        /// its fields in place.
        /// </summary>
        private static HomeDetails hdCounty;
        /// <summary>
        /// Status window that shows each step. A new one is created on every run, with a null
        /// owner.
        /// </summary>
        private static FormSiteInfo infoBox;
        /// <summary>
        /// Goes up by one on each ResidentialBuildingsTable call. OpenCounty does not reset it.
        /// </summary>
        private static int buildingTableVisitedCount;
        private static bool addressFound;
        #endregion

        #region Browser-Specific Properties
        /// <summary>
        /// The same object as browser, typed as AutomateChrome so the code can reach _driver and
        /// HighlightElement.
        /// </summary>
        private static AutomateChrome chrome { get; set; }
        #endregion

        #region Site Info Properties
        private static readonly string countyName = "Hardee";
        /// <summary>
        /// Serves as the log name, the browser instance name and the status window title.
        /// </summary>
        private static readonly string siteName = "Hardee County Appraiser";
        /// <summary>
        /// The search page of the site. OpenCounty always starts here, whatever page the last run
        /// ended on.
        /// </summary>
        private static readonly string baseURL = "https://qpublic.schneidercorp.com/Application.aspx?App=HardeeCountyFL&PageType=Search";
        /// <summary>
        /// Only built when hdCounty.Logging is set.
        /// </summary>
        private static string logFilePath;
        /// <summary>
        /// Read once from QRGlobals when the class is first initialised, so later changes to
        /// QRGlobals.UseGarageList are not picked up.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;
        #endregion

        #region "SCRAPING CONTROL"
        // ***************************************************************************************************************************
        // SCRAPING FUCNTIONALITY
        //    Open(): 
        //    Loop through items to scrape:
        //        ScrapeItem()
        // ***************************************************************************************************************************
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // Resets the per-run state. New lists replace the old ones because Translator appends
            // to PorchDeckPatio and the parsers add to GarageList, and entries from a previous run
            // must not carry over.
            addressFound = false;
            hdCounty = HDCounty;
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // Created before the try block. An exception thrown here leaves OpenCounty without
            // running Translator or setting Finished.
            browser = new AutomateChrome(siteName);
            if (hdCounty.Logging) {
                // Any old log with the same name is deleted, so the file holds only this run.
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(logFilePath))
                    File.Delete(logFilePath);
            }
            infoBox = new FormSiteInfo(null, siteName);
            try {
                // Always start with a browser open and minimized
                var isOpen = browser.CreateNewInstance(true, true, false, false);
                if (!isOpen && browser is AutomateChrome)
                    isOpen = browser.CreateNewInstance(true, true, false, false);
                chrome = browser as AutomateChrome;
                // With an implicit wait of one second, every element lookup that finds nothing
                // waits a full second before giving up. This makes checks for missing elements and
                // rows without a th slow.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // A page that takes longer than five seconds to load makes the driver throw. The
                // catch below records that as an error.
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                // Start the async process of bringing in the site info
                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);
                // The terms link appears only on some visits. Clicking it first lets the search
                // form load.
                browser.GoTo(baseURL);
                browser.Maximize();
                if (browser.LinkByTextExists("Agree")) {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }

                // The three checks are separate ifs, not else-ifs, so one pass can go from search
                // to results to parcel. SearchPage submits the query and waits. ResultPage then
                // waits while the user picks a row. ParcelPage finally reads whatever parcel page
                // is showing.
                CF.WaitUsingTicks(2);
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                    SearchPage();

                // This span appears only when the search found more than one match, or none that
                // opened directly.
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                    ResultPage();

                // Reached either straight from the search or after the user picks a result. If
                // neither page shows up in time, nothing is parsed, but Translator still fills in
                // defaults.
                if (browser.DivByTextExists("Parcel Summary"))
                    ParcelPage();
                
            }
            catch (Exception er) {
                // Any failure in the steps above ends scraping early and sets Error. The finally
                // block still runs.
                Logging.writeLog(er.Message, siteName);
                hdCounty.Error = true;
            }
            finally {
                // Runs inside finally, so the normalising and the defaults are applied even after
                // an error or when nothing was scraped.
                Translator();

                // The message box is modal and owned by infoBox. It blocks this thread until the
                // user clicks OK, and only then are the final status and Finished set.
                MessageBox.Show(infoBox, "The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into BelmeRo. Review the Building Sketch and add any items needed. " +
                    "\n\nClicking the 'OK' button confirms that you understand this message.", "County Warning Notification", MessageBoxButtons.OK);
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Set last, after the message box has closed and the short pause has passed.
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Checks every table on the page against each text test in turn, so one table can go to
        /// more than one parser. An element's text includes the text of nested tables, so an outer
        /// table can match too, and its parser then also sees the inner rows. This method has no
        /// try block, so an exception here goes up to OpenCounty's catch.
        /// </summary>
        static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName);
            // FindElements returns an empty list when no table exists, and the loop then does
            // nothing.
            IList<IWebElement> tbls = chrome._driver.FindElements(By.TagName("Table"));
            // Tables are handled in page order. When a field is written by more than one table,
            // the later table's value wins.
            foreach (IWebElement t in tbls) {
                // Process Parcel Info
                if (t.Text.Contains("Parcel ID"))
                    SummaryTable(t);

                // Process Structural Details
                if (t.Text.Contains("Bathrooms") || t.Text.Contains("Heated Area"))
                    ResidentialBuildingsTable(t);

                // Process Sales Details
                if (t.Text.Contains("Sale Date"))
                    SalesTable(t);

                // Get Extra Items
                if (t.Text.Contains("Effective Year Built"))
                    ExtraFeaturesTable(t);
            }
        }

        /// <summary>
        /// A parcel number, when present, is used first. Its text box and button have different ids
        /// from the address ones. Exceptions are logged and swallowed here, and Error is not set,
        /// so OpenCounty goes on to check for the results and parcel pages anyway.
        /// </summary>
        static void SearchPage()
        {
            try {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber)) {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                    // The waits of one tick let the site react to the typed value before the
                    // search button is clicked, and to the click before the wait loop starts.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                else {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }

                // This loop waits up to 30 seconds. It waits until the result count appears, or until
                // the address box is gone because the site went straight to a parcel page.
                var timer = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(timer) < 30)
                    CF.WaitUsingTicks(1);
            }
            catch (Exception ex) {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Does no parsing of its own. It holds the run while the result count is shown, so the
        /// user can click the right parcel in the browser. Leaving the page removes the span and
        /// ends the loop. After 30 seconds it returns anyway, and OpenCounty then checks for the
        /// parcel page.
        /// </summary>
        static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            var timer = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(timer) < 30)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Each row holds a label in th and a single value in td. Only the "Parcel ID" row is read,
        /// and its value replaces hdCounty.ParcelNumber, which may have held the number typed in as
        /// the search key.
        /// </summary>
        static void SummaryTable(IWebElement t)
        {
            IList<IWebElement> trs = t.FindElements(By.TagName("tr"));
            foreach (IWebElement tr in trs) {
                try {
                    IList<IWebElement> tds = tr.FindElements(By.TagName("td"));
                    // FindElement throws when a row has no th. The catch below logs that and moves
                    // on to the next row, after the one-second implicit wait.
                    IWebElement th = tr.FindElement(By.TagName("th"));
                    if (tds.Count == 1 && !string.IsNullOrWhiteSpace(tds[0].Text)) {
                        // The default case uses continue, which skips the stop check below and
                        // goes on to the next row.
                        switch (th.Text.Trim()) {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName);
                                hdCounty.ParcelNumber = tds[0].Text.Trim();
                                chrome.HighlightElement(tds[0]);
                                break;

                            default:
                                continue;
                        }
                    }

                    // Rows without exactly one non-blank cell also reach this check. So when
                    // ParcelNumber already holds the search input, the loop can stop before the
                    // Parcel ID row is read.
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                        break;
                }
                catch (Exception ex) {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Maps the labels of one building table onto the record, with several site labels leading
        /// to the same field. The whole loop sits inside one try, so an exception stops the rest of
        /// this table. For a parcel with more than one building table, ParcelPage calls this once
        /// per table, and the later values replace the earlier ones.
        /// </summary>
        static void ResidentialBuildingsTable(IWebElement t)
        {
            try {
                buildingTableVisitedCount++;
                IList<IWebElement> trs = t.FindElements(By.TagName("tr"));
                foreach (IWebElement tr in trs) {
                    // Cells are gathered before the th check. Only rows with a label and exactly
                    // one non-blank value cell are used.
                    IList<IWebElement> tds = tr.FindElements(By.TagName("td"));
                    // Rows without a th are skipped by counting them instead of catching
                    // FindElement's exception. Each such row still costs the one-second implicit
                    // wait.
                    if (tr.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement th = tr.FindElement(By.TagName("th"));
                    if (tds.Count == 1 && !string.IsNullOrWhiteSpace(tds[0].Text)) {
                        switch (th.Text.Trim()) {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                hdCounty.StructureType = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName);
                                hdCounty.YearBuilt = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName);
                                // Keeps only what CF.GetNumbersOnly returns for the area text.
                                // Translator strips digits again later when a comma remains.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(tds[0].Text);
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                hdCounty.Construction = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
                                hdCounty.RoofShape = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName);
                                hdCounty.RoofMaterial = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName);
                                hdCounty.Flooring = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName);
                                hdCounty.PrimaryHeatSource = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName);
                                chrome.HighlightElement(tds[0]);
                                var airType = tds[0].Text;
                                // The test is case-sensitive and matches only uppercase "CENTRAL".
                                // Any other value leaves the field as it is, and Translator later
                                // fills an empty field with "Yes".
                                if (!string.IsNullOrWhiteSpace(airType) && airType.Contains("CENTRAL"))
                                    hdCounty.CentralHeatAndAir = "Yes";
                                break;

                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName);
                                var bathCountVal = tds[0].Text;
                                chrome.HighlightElement(tds[0]);
                                // The outcome depends on what is already stored. If FullBathCount
                                // was set by a "Full Bathrooms" row earlier in the table, or came
                                // in with the record, that stored value is parsed again and this
                                // row's text is ignored. For example, a stored "2.5" becomes full
                                // "2" plus one half bath.
                                if (!string.IsNullOrEmpty(bathCountVal)) {
                                    // if FullBathCount property is not empty then the Full baths were coming in from a table listing full, half, & total baths
                                    if (!string.IsNullOrEmpty(hdCounty.FullBathCount)) {
                                        // the FullBathCount property was not empty and has a decimal point
                                        if (hdCounty.FullBathCount.Contains(".")) {
                                            var num = hdCounty.FullBathCount.Split('.');
                                            // Only the part before the point becomes the full
                                            // count. Any part after it other than "0" adds exactly
                                            // one half bath, whatever its size.
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(num[0]);
                                            if (num.Length >= 2) {
                                                if (num[1] != "0") {
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                    hdCounty.HalfBathCount = "1";
                                                }
                                            }
                                            // A full count of "0" does not set FullBathType, so a
                                            // home with only a half bath gets no full bath type.
                                            if (hdCounty.FullBathCount != "0") {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                        else {
                                            // A stored value without a point is reduced by
                                            // CF.GetNumbersOnly and given the full bath type.
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else if (bathCountVal.Contains(".")) {
                                        // Example: "2.1" gives FullBathCount "2". Any non-zero
                                        // part after the point counts as one half bath.
                                        var bathCountArr = bathCountVal.Split('.');
                                        hdCounty.FullBathCount = bathCountArr[0].Trim();
                                        if (bathCountArr.Length >= 2 && bathCountArr[1].Trim() != "0") {
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                            hdCounty.HalfBathCount = "1";
                                        }

                                        // "1.0" gives full "1" and no half bath. "0.5" gives full
                                        // "0" and one half bath, and FullBathType is left unset.
                                        if (hdCounty.FullBathCount != "0") {
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else {
                                        // A whole number such as "3" is stored as it is,
                                        // untrimmed.
                                        hdCounty.FullBathCount = bathCountVal;
                                        hdCounty.FullBathType = "Full Builders Grade";
                                    }
                                }
                                break;

                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName);
                                // These explicit rows overwrite whatever the "Bathrooms" row
                                // stored, if they come after it in the table.
                                hdCounty.FullBathCount = tds[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Half Bathrooms":
                                hdCounty.HalfBathCount = tds[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName);
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(tds[0]);
                                break;

                            case "Stories":
                                // " Stories" is removed and only the part before any point is
                                // kept. For example, "1.5 Stories" becomes "1.5", and after the
                                // split it becomes "1".
                                var storyParts = tds[0].Text.Replace(" Stories", "").Trim().Split('.');
                                infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName);
                                hdCounty.Stories = storyParts[0].Trim();
                                chrome.HighlightElement(tds[0]);

                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                Logging.writeLog("Error in ResidentialBuildingTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads the area-code rows, with the code in th and the area in the second cell. A row
        /// needs at least two cells and a non-blank first cell. Garage codes add an entry to
        /// GarageList, so repeated rows add up. Porch and patio codes overwrite a single string, so
        /// the last row wins. Errors are caught per row, so a row without a th is skipped.
        /// </summary>
        static void BuildingAreaTypesTable(IWebElement t)
        {
            IList<IWebElement> trs = t.FindElements(By.TagName("tr"));
            foreach (IWebElement tr in trs) {
                try {
                    IList<IWebElement> tds = tr.FindElements(By.TagName("td"));
                    IWebElement th = tr.FindElement(By.TagName("th"));
                    if (tds.Count >= 2 && !string.IsNullOrWhiteSpace(tds[0].Text)) {
                        switch (th.Text.Trim()) {
                            // Garage 1
                            case "FGR":
                            case "UFG":
                                infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName);
                                // The area is passed as the text returned by CF.GetNumbersOnly.
                                var gAttach = new Garages("Attached", CF.GetNumbersOnly(tds[1].Text), true);
                                hdCounty.GarageList.Add(gAttach);
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Garage 2 (should also be detached)
                            case "UDG":
                            case "DGR":
                                infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName);
                                var gDetached = new Garages("Detached", CF.GetNumbersOnly(tds[1].Text), true);
                                hdCounty.GarageList.Add(gDetached);
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Carport
                            case "CAR":
                                infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName);
                                var gCarport = new Garages("Carport", CF.GetNumbersOnly(tds[1].Text), true);
                                hdCounty.GarageList.Add(gCarport);
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Open Porch
                            case "FOP":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName);
                                // The raw cell text is stored. Translator later splits these
                                // strings on "*" and adds one PorchDeckPatio line for each piece.
                                hdCounty.OpenPorch = tds[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Enclosed Porch
                            case "FEP":
                                infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName);
                                hdCounty.EnclosedPorch = tds[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Screened Porch
                            case "FSP":
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName);
                                hdCounty.ScreenedPorch = tds[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Patio
                            case "PTO":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                hdCounty.Patios = tds[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(tds[1]);
                                break;

                            default:
                                break;
                        }
                    }
                }
                catch (Exception ex) {
                    Logging.writeLog("Error in BuildingAreaTypesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads the extra-feature rows, which have exactly three cells: the feature code in the
        /// first cell and its size or count in the second. FindElement for th throws on rows
        /// without one, so those rows are skipped even though th is never used.
        /// </summary>
        static void ExtraFeaturesTable(IWebElement t)
        {
            IList<IWebElement> trs = t.FindElements(By.TagName("tr"));
            foreach (IWebElement tr in trs) {
                try {
                    IList<IWebElement> tds = tr.FindElements(By.TagName("td"));
                    IWebElement th = tr.FindElement(By.TagName("th"));
                    if (tds.Count == 3 && !string.IsNullOrWhiteSpace(tds[0].Text)) {
                        switch (tds[0].Text.Trim()) {
                            // Get Pool Information

                            case "POOL CONCRETE":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                                // The pool is sorted into a size bucket here using greater than
                                // 600. Translator later sorts it again from PoolSqFt using greater
                                // than 599. For an area of exactly 600, this line picks "300 -
                                // 600", but Translator's final value is the large bucket.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(tds[1].Text)) > 600)
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                hdCounty.PoolSqFt = CF.GetNumbersOnly(tds[1].Text.Trim());
                                chrome.HighlightElement(tds[0]);
                                chrome.HighlightElement(tds[1]);

                                // A pool and its enclosure can come in either order. Whichever row
                                // comes second sees the other field already set and turns on
                                // PoolScreenedEnclosure.
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) 
                                    hdCounty.PoolScreenedEnclosure = true;

                                break;

                            // Hot Tub / Spa
                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(tds[0]);
                                break;

                            // Check for Fireplaces
                            case "FIREPLACE-C":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName);
                                // Stores the second cell's text as it is. Translator replaces an
                                // empty value with "None".
                                hdCounty.Fireplaces = tds[1].Text;
                                chrome.HighlightElement(tds[0]);

                                break;

                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                // This overwrites any patio value from an earlier row or table, so
                                // only the last one is kept.
                                hdCounty.Patios = tds[1].Text;
                                chrome.HighlightElement(tds[0]);
                                chrome.HighlightElement(tds[1]);
                                break;

                            // Get Pool Screened Enlosure
                            default:
                                // Matches any code that contains POOLENCL, including ones with a
                                // suffix. Rows with any other unknown code are skipped.
                                if (tds[0].Text.Contains("POOLENCL") || tds[0].Text.Contains("POOLENCL AVG")) {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName);
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(tds[1].Text.Trim());
                                    chrome.HighlightElement(tds[0]);
                                    chrome.HighlightElement(tds[1]);

                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                        hdCounty.PoolScreenedEnclosure = true;
                                }
                                else
                                    continue;
                                break;
            
                        }
                    }
                }
                catch (Exception ex) {
                    Logging.writeLog("Error in ExtraFeaturesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Does nothing when QRGlobals.ho.NewPurchase is "Yes". Otherwise it reads the first row
        /// whose price cell gives more than four characters from CF.GetNumbersOnly. Rows are read
        /// top to bottom, and the loop stops at the first match, so the first sale listed on the
        /// page is the one kept.
        /// </summary>
        static void SalesTable(IWebElement t)
        {
            if (QRGlobals.ho.NewPurchase != "Yes") {
                // This local variable hides the static chrome field. If the browser is not an
                // AutomateChrome, nothing is read.
                var chrome = browser as AutomateChrome;
                if (chrome != null) {
                    IList<IWebElement> trs = t.FindElements(By.TagName("tr"));
                    foreach (IWebElement tr in trs) {
                        try {
                            IList<IWebElement> tds = tr.FindElements(By.TagName("td"));
                            IWebElement th = tr.FindElement(By.TagName("th"));
                            // Header rows, or rows with fewer than two cells, throw on tds[1]. The
                            // empty catch skips them without logging.
                            if (CF.GetNumbersOnly(tds[1].Text).Length > 4) {
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(tds[1].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName);
                                // The date is taken from the first cell and the price from the
                                // second. Translator later changes dashes in the date to slashes
                                // and cleans up the price.
                                hdCounty.PurchaseDate = tds[0].Text.Trim();
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName);
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[0]);
                                break;
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a re-roof permit in rows with exactly four cells. The type must be exactly
        /// "RE-ROOF" in the third cell, and the permit date sits in th, whose first four characters
        /// are read as the year. FindElement for th is outside the try block, so a row without a th
        /// sends the exception out of this method.
        /// </summary>
        static void PermitsTable(IWebElement t)
        {
            IList<IWebElement> trs = t.FindElements(By.TagName("tr"));
            foreach (IWebElement tr in trs) {
                IList<IWebElement> tds = tr.FindElements(By.TagName("td"));
                IWebElement th = tr.FindElement(By.TagName("th"));
                if (tds.Count == 4) {
                    try {
                        if (tds[2].Text == "RE-ROOF" && CF.GetNumbersOnly(th.Text).Length > 4) {
                            // The loop stops after the first matching row. So the comparison below
                            // runs only when UpdateRoofYear already held a value before this
                            // method was called.
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear)) {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(th.Text.Substring(0, 4));
                            }
                            else {
                                // Keeps the later of the two years. For example, a stored "2005"
                                // and a permit year of "2012" give "2012". A value that is not a
                                // number makes Convert.ToInt32 throw, and that is logged below.
                                int roofAge = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int roofPermitAge = Convert.ToInt32(CF.GetNumbersOnly(th.Text.Substring(0, 4)));
                                if (roofAge > roofPermitAge)
                                    hdCounty.UpdateRoofYear = roofAge.ToString();
                                else
                                    hdCounty.UpdateRoofYear = roofPermitAge.ToString();
                            }
                            chrome.HighlightElement(th);
                            chrome.HighlightElement(tds[2]);
                            break;
                        }
                    }
                    catch (Exception ex) {
                        Logging.writeLog("Error in PermitsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the raw site text into the application's values and fills defaults. The order
        /// of the steps matters: Stories is settled before the construction and garage rules read
        /// it, and the pool size is settled before the screened-enclosure check. Values that match
        /// no rule are left as they are.
        /// </summary>
        static void Translator()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofShape)) {
                // The comparison is made in uppercase, so the site's letter case does not matter
                // here. Other roof shapes stay as the site wrote them.
                switch (hdCounty.RoofShape.ToUpper().Trim()) {
                    case "ALL GABLE, NO HIP FACES":
                        hdCounty.RoofShape = "Gable";
                        break;
                    case "HIP ROOF":
                        hdCounty.RoofShape = "Hip";
                        break;
                }
            }

            // Only null gets the placeholder. An empty string stays empty.
            if (hdCounty.RoofShape == null)
                hdCounty.RoofShape = "USE BING";

            if (!string.IsNullOrEmpty(hdCounty.WallHeight)) {
                // Only "STD" is changed. The check below then puts "8" into an empty field.
                switch (hdCounty.WallHeight) {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                    default:
                        break;
                }
            }

            if (string.IsNullOrEmpty(hdCounty.WallHeight)) {
                hdCounty.WallHeight = "8";
            }

            // Foundation
            if (!string.IsNullOrEmpty(hdCounty.FoundationType)) {
                // The checks run one after another on the original trimmed text, not else-if, so
                // the last one that matches wins. For example, "SLAB/CONCRETE PIERS" ends up as
                // "Piers (elevated)".
                string foundation = hdCounty.FoundationType.Trim();
                if (foundation.Contains("MONOLITHIC")) {
                    hdCounty.FoundationType = "Slab";
                }
                if (foundation.Contains("SLAB") || foundation.Contains("N/A") || foundation.Contains("CONTINUOUS WALL")) {
                    hdCounty.FoundationType = "Slab";
                }
                if (foundation.Contains("CONCRETE PIERS")) {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Flooring)) {
                var floorParts = new string[] { };

                // When both separators are present, "/" becomes "*" and ";" becomes "/". For
                // example, "CERA/CLAY; CARPET" becomes "CERA*CLAY/ CARPET", which is then split
                // on "/".
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/")) {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                    floorParts = hdCounty.Flooring.Split('/');
                }
                else if (hdCounty.Flooring.Contains(";"))
                    floorParts = hdCounty.Flooring.Split(';');
                else if (hdCounty.Flooring.Contains("/"))
                    floorParts = hdCounty.Flooring.Split('/');
                else
                    floorParts = new[] { hdCounty.Flooring };

                // Each known material sets its own field to a share based on the number of parts:
                // 1 part gives 100, 2 give 50, 3 give 33. Four or more parts set nothing. Unknown
                // names are ignored but still count as parts, so "CARPET/XYZ" sets Carpet to 50
                // and nothing else.
                if (floorParts.Length != 0) {
                    foreach (var floor in floorParts) {
                        // Each part is trimmed, so the " CARPET" left by the separator swap still
                        // matches.
                        switch (floor.Trim()) {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                                if (floorParts.Length == 1)
                                    hdCounty.Hardwood = "100";
                                else if (floorParts.Length == 2)
                                    hdCounty.Hardwood = "50";
                                else if (floorParts.Length == 3)
                                    hdCounty.Hardwood = "33";
                                break;

                            case "CARPET":
                                if (floorParts.Length == 1)
                                    hdCounty.Carpet = "100";
                                else if (floorParts.Length == 2)
                                    hdCounty.Carpet = "50";
                                else if (floorParts.Length == 3)
                                    hdCounty.Carpet = "33";
                                break;

                            case "TILE":
                            // "CERA*CLAY" can only come from the separator swap above. A plain
                            // "CERA/CLAY" with no ";" is split into "CERA" and "CLAY", and CERA
                            // alone gives Tile 50.
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                                if (floorParts.Length == 1)
                                    hdCounty.Tile = "100";
                                else if (floorParts.Length == 2)
                                    hdCounty.Tile = "50";
                                else if (floorParts.Length == 3)
                                    hdCounty.Tile = "33";
                                break;

                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                                if (floorParts.Length == 1)
                                    hdCounty.Vinyl = "100";
                                else if (floorParts.Length == 2)
                                    hdCounty.Vinyl = "50";
                                else if (floorParts.Length == 3)
                                    hdCounty.Vinyl = "33";
                                break;

                            case "TERRAZZO":
                                if(floorParts.Length == 1)
                                    hdCounty.Terrazzo = "100";
                                else if (floorParts.Length == 2)
                                    hdCounty.Terrazzo = "50";
                                else if (floorParts.Length == 3)
                                    hdCounty.Terrazzo = "33";
                                break;

                            case "LAMINATE":
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                                if(floorParts.Length == 1)
                                    hdCounty.Laminate = "100";
                                else if (floorParts.Length == 2)
                                    hdCounty.Laminate = "50";
                                else if (floorParts.Length == 3)
                                    hdCounty.Laminate = "33";
                                break;
                        }
                    }
                }
            }


            // Any text containing "EXCEPT SFR" is first turned into "SFR", which the switch below
            // then maps to Single Family.
            if (hdCounty.StructureType != null && hdCounty.StructureType.Contains("EXCEPT SFR"))
                hdCounty.StructureType = "SFR";
            if (hdCounty.StructureType != null)
                hdCounty.StructureType = hdCounty.StructureType.Trim();
            // An exact, case-sensitive match on the trimmed value. A null type matches no case.
            // Multi-family codes are matched but left unchanged.
            switch (hdCounty.StructureType) {
                case "SGI PILING":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    // This also sets the foundation, which the final default would otherwise make
                    // "Slab".
                    hdCounty.FoundationType = "Piers (elevated)";
                    break;

                case "Single Family / 0100":
                case "SINGLE FAM":
                case "SFR EXCEPT":
                case "SFR":
                case "SINGLE FAMILY":
                case "SINGLE FAM (000100)":
                case "000100":
                case "000900":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;

                case "MOBILE HME":
                    hdCounty.StructureType = "Mobile Home";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;

                case "MULTI FAM":
                case "MULTI-FAMI (000800)":
                    break;

                case "CONDOMINIA (000400)":
                case "CONDO HGH":
                    hdCounty.StructureType = "Condo";
                    break;

                case "TOWNHOUSE":
                    hdCounty.StructureType = "Townhouse (End Unit)";
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.Families = "1";
                    break;
            }

            if (!string.IsNullOrEmpty(hdCounty.SquareFeet)) {
                // Removes thousands separators, for example "1,850" becomes "1850".
                if (hdCounty.SquareFeet.Contains(",")) {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }

            if(!string.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");


            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial)) {
                // An exact match on the trimmed text. "MINIMUM" becomes the same placeholder used
                // for an unknown roof shape. Unmatched materials stay as the site wrote them.
                switch (hdCounty.RoofMaterial.Trim()) {
                    case "DIMEN/TIMB":
                        hdCounty.RoofMaterial = "Wood Shingle";
                        break;
                    case "SHINGLE":
                    case "ASP/COM SH":
                    case "Asphalt or Composition Shingle":
                    case "COMP SHNGL":
                    case "COMP HEAVY":
                    case "COMP SHNGL; .":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "MINIMUM":
                        hdCounty.RoofMaterial = "USE BING";
                        break;
                    case "CONC. TILE":
                    case "CONC TILE":
                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "RIB METAL":
                    case "ENAMELED METAL":
                    case "MODULAR MT":
                    case "MODERN TIN":
                    case "100% PAINTED METAL":
                    case "METAL ROOF":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    case "BUILT-UP; MODULAR MT":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                    case "ANOD GALV":
                        hdCounty.RoofMaterial = "Other";
                        break;
                }
            }
            // Null or "0" becomes one story. An empty string is left as it is.
            if (hdCounty.Stories == null)
                hdCounty.Stories = "1";
            if (hdCounty.Stories == "0")
                hdCounty.Stories = "1";

            // Translate the Construction
            if (hdCounty.Construction != null) {
                // Only the first matching branch applies, so the order decides the result. For
                // example, "CB STUCCO AVG" contains "AVG", but it also contains "STUCCO", so it
                // skips the clearing branch and becomes "Concrete Block - Stucco". Text matching
                // no branch is left unchanged.
                if (hdCounty.Construction.Contains("BD/BTN ABV") || hdCounty.Construction.Contains("BD/BTN AVG")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("WALL BOARD")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if (hdCounty.Construction.Contains("VINYL")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if ((hdCounty.Construction.Contains("AVERAGE") || hdCounty.Construction.Contains("AVG")) && !hdCounty.Construction.Contains("STUCCO") && !hdCounty.Construction.Contains("BRICK") && !hdCounty.Construction.Contains("BRK")) {
                    // Plain "average" grades with no stucco or brick mentioned clear both fields,
                    // so the wall type has to be entered by hand.
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }
                else if (hdCounty.Construction.Contains("BD/BATTEN and 10% FACE BRICK") && hdCounty.Stories == "2") {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 67% - Frame 33%";
                }
                else if (hdCounty.Construction.Contains("AL SIDING")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }
                else if (hdCounty.Construction.Contains("ALUM/VINYL")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }

                else if (
                    hdCounty.Construction.Contains("CONCRE SID") ||
                    hdCounty.Construction.Contains("CON.STUCCO") ||
                    hdCounty.Construction.Contains("CB STUCCO"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK")) {
                    // This also catches "COMMON BRK", so the next branch only sees text that
                    // contains neither BRICK nor BRK.
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK")) {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (
                    (hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) ||
                    hdCounty.Construction.Contains("CONC BLOCK") ||
                    hdCounty.Construction.Contains("CON.STUCCO") ||
                    hdCounty.Construction.Contains("CB STUCCO; STONE"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("W/F STUCCO")) {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("REAL STONE"))
                {
                    // Only the wall text changes. ConstructionType keeps its earlier value.
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if (hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("Wood"))
                    hdCounty.ConstructionType = "Frame";
                else if (hdCounty.Construction.Contains("Above Average") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }
                else if (hdCounty.Construction.Contains("Above Average") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }
            }

            // The final pool value depends on the two fields. With neither set, it is "None". With
            // a size, it is sorted by area. With a pool but no size, it defaults to the large
            // bucket.
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None") {
                int num = 0;
                // Builds the number digit by digit. For example, "650" gives 6, then 65, then 650,
                // which is greater than 599 and so the large bucket. An empty string gives 0 and
                // the smaller bucket.
                foreach (char c in hdCounty.PoolSqFt) {
                    num *= 10;
                    num += c - '0';
                }
                if (num > 599) {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None")
                hdCounty.Pool = "Inground - large > 600 sq. ft.";

            // Sets the enclosure flag when both areas are known, even if the table parsers did
            // not.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt)) {
                hdCounty.PoolScreenedEnclosure = true;
            }

            if (!string.IsNullOrEmpty(hdCounty.Garage)) {
                // The first code that matches sets GarageType1. For FGR or UFG, a one- or
                // one-and-a-half-story home gives Attached, and anything else gives Built in.
                if (hdCounty.Garage.Contains("GDF"))
                    hdCounty.GarageType1 = "Detached";
                else if (hdCounty.Garage.Contains("GAF"))
                    hdCounty.GarageType1 = "Attached";
                else if (hdCounty.Garage.Contains("CAR"))
                    hdCounty.GarageType1 = "Carport";
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR")) {
                    if (hdCounty.Stories == "1" || hdCounty.Stories == "1.5") {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else {
                        hdCounty.GarageType1 = "Built in";
                    }
                }
                // if the garage type is not known just alert the user that they need to check the appraisers sketch or no garages are on record
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1)) {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            // Several areas joined by "*" each become their own line. For example, "120*80" gives
            // "Porch - Open , 120sf" and "Porch - Open , 80sf". Empty pieces, such as those from a
            // trailing "*", are skipped.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch)) {
                if (hdCounty.OpenPorch.Contains("*")) {
                    var openPorches = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var porch in openPorches) {
                        if (!string.IsNullOrEmpty(porch) && porch != "") {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + porch + "sf");
                        }
                    }
                }
                else {
                    var porch = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + porch.ToString() + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch)) {
                if (hdCounty.ScreenedPorch.Contains("*")) {
                    var screenedPorches = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var sPorch in screenedPorches) {
                        if (!string.IsNullOrEmpty(sPorch) && sPorch != "") {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + sPorch + "sf");
                        }
                    }
                }
                else {
                    var screenPorch = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + screenPorch.ToString() + "sf");
                }
            }

            // Enclosed porches are listed with a fixed 50% label, whatever their size.
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch)) {
                if (hdCounty.EnclosedPorch.Contains("*")) {
                    var enclosedPorches = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var ePorch in enclosedPorches) {
                        if (!string.IsNullOrEmpty(ePorch) && ePorch != "") {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + ePorch + "sf");
                        }
                    }
                }
                else {
                    var enclosedPorch = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + enclosedPorch.ToString() + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Patios)) {
                if (hdCounty.Patios.Contains("*")) {
                    var patios = hdCounty.Patios.Trim().Split('*');
                    foreach (var patio in patios) {
                        if (!string.IsNullOrEmpty(patio) && patio != "") {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + patio + "sf");
                        }
                    }
                }
                else {
                    var patio = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + patio.ToString() + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Deck)) {
                if (hdCounty.Deck.Contains("*")) {
                    var decks = hdCounty.Deck.Trim().Split('*');
                    foreach (var deck in decks) {
                        if (!string.IsNullOrEmpty(deck) && deck != "") {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + deck + "sf");
                        }
                    }
                }
                else {
                    var deck = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + deck.ToString() + "sf");
                }
            }

            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            // Dashes in the date become slashes. Other date formats are left as they are.
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate)) {
                if (hdCounty.PurchaseDate.Contains("-"))
                    hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }

            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice)) {
                // For example, "$150000.00" becomes "150000.00" after the dollar sign is removed,
                // and then "150000" after ".00" is dropped. Commas, when present, are removed by
                // CF.GetNumbersOnly.
                if (hdCounty.PurchasePrice.Contains("$"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(","))
                    hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            // This covers an empty Pool string, which the null checks above do not catch, and
            // clears the enclosure flag so it cannot be set without a pool.
            if (string.IsNullOrEmpty(hdCounty.Pool)) {
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }

            // Any empty air value becomes "Yes", so a home where no air-conditioning row matched
            // also ends up with central air.
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";

            // Any foundation still empty here, including when no foundation text was scraped,
            // defaults to "Slab".
            if (string.IsNullOrEmpty(hdCounty.FoundationType))
                hdCounty.FoundationType = "Slab";
        }

        #endregion
    }
}
