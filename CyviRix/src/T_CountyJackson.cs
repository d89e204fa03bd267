/*
 * Scrapes a county property-record website in Chrome through Selenium and fills a shared
 * HomeDetails record with building, sale, permit, pool, garage and porch data. OpenCounty drives
 * each run: it resets part of the record, opens the site, accepts the terms link, then runs
 * whichever of the search, result-list and parcel steps match the page now shown, in that order.
 * ParcelPage hands each HTML table to one reader chosen by the text it contains, and each reader
 * copies raw site text into hdCounty fields and highlights the cells it used. Translator then
 * rewrites those raw values into the program's own vocabulary and fills defaults. It sits in a
 * finally block, so it also runs after a failed scrape, and all state lives in static fields
 * shared by every method.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Static, so hdCounty, infoBox, browser and chrome are set once by OpenCounty and then read by
    /// every table reader and by Translator; OpenCounty must run first or those fields are still
    /// null when a reader touches them.
    /// </summary>
    public static class T_CountyJackson
    {
        /// <summary>
        /// The record passed to OpenCounty; every reader and Translator read and write its fields
        /// through this field, so values from one table can steer another (for example the pool and
        /// enclosure checks).
        /// </summary>
        private static HomeDetails hdCounty;
        /// <summary>
        /// Status window created in OpenCounty; each step calls Update with a message, and it is
        /// the owner of the closing message box.
        /// </summary>
        private static FormSiteInfo infoBox;

        /// <summary>
        /// Browser wrapper created in OpenCounty; its helpers handle navigation, clicks and the
        /// element-exists checks that decide which page is shown.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }
        /// <summary>
        /// Same object as browser, cast to AutomateChrome to reach the Selenium driver and
        /// HighlightElement; if the cast gives null, the first use throws and OpenCounty's catch
        /// handles it.
        /// </summary>
        private static AutomateChrome chrome { get; set; }

        /// <summary>
        /// Incremented on every ResidentialBuildingsTable call; as a static field it keeps its
        /// count from one call to the next.
        /// </summary>
        private static int buildingTableVisitedCount = 0;
        /// <summary>
        /// Set to false at the start of every OpenCounty run.
        /// </summary>
        private static bool addressFound = false;

        // En cabeza site/county info //
        private static readonly string countyName = "Jackson";
        /// <summary>
        /// Passed to AutomateChrome and used for the log file name, the infoBox caption and the tag
        /// on every Logging.writeLog call.
        /// </summary>
        private static readonly string siteName = "Jackson County Appraiser";
        /// <summary>
        /// Start page opened by OpenCounty; it can first show a terms page with an Agree link,
        /// which OpenCounty clicks before probing for the search box.
        /// </summary>
        private static readonly string baseURL = @"https://qpublic.schneidercorp.com/Application.aspx?AppID=851&LayerID=15884&PageTypeID=2&PageID=7081";
        /// <summary>
        /// Static initializer, so the value is read from QRGlobals.UseGarageList once, when the
        /// class is first used, and later changes to the global are not seen here.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;

        // Log File //
        private static string logFilePath;

        /// <summary>
        /// Runs one full lookup for HDCounty and marks it Finished. An exception in the try body is
        /// logged, sets Error and skips the remaining page steps, but the finally block still
        /// translates whatever was gathered, shows the warning and sets Finished, so a caller
        /// waiting on Finished is released after a failure too, unless the finally block itself
        /// throws.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            addressFound = false;
            // En cabeza: Gen Menu Related Inits //
            hdCounty = HDCounty;
            // Error and the porch and garage lists are reset so a reused record starts clean for
            // these; other fields keep what the caller put in, which is how ParcelNumber and
            // Address reach SearchPage.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // Log File //
            browser = new AutomateChrome(siteName);
            // With logging on, an earlier file at this path is deleted so the log for this site
            // starts fresh on each run.
            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(logFilePath)) File.Delete(logFilePath);
            }
            // Created with no owner; it is later passed as the owner of the closing message box so
            // that box appears over it.
            infoBox = new FormSiteInfo(null, siteName);

            try
            {
                // ************************************************************************************
                // Instantiate class object as interface for browser automation
                //.Net Object -> Interface -> Actual Browser
                var success = browser.CreateNewInstance(true, true, false, false);
                // One retry when the first start reports failure; browser was just created as
                // AutomateChrome, so the type test passes whenever success is false.
                if (!success && browser is AutomateChrome)
                    success = browser.CreateNewInstance(true, true, false, false);
                // ************************************************************************************

                // Cast class object back to Chrome in order to use selenium WebDriver fucntionality // 
                chrome = browser as AutomateChrome;
                // Selenium's implicit wait makes each FindElement or FindElements call poll up to
                // one second for a missing element, which keeps the per-row lookups in the readers
                // short when a row has no th or td.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);  //1  
                // Navigations that take longer than five seconds to load raise a Selenium timeout
                // on the driver.
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);    //5

                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);
                // *************************************** Instructions *******************************************

                // ********** Go to webpage *********
                browser.GoTo(baseURL);

                // ********** Maximize Tab *********
                browser.Maximize();

                // ********** Agree to Terms and Click on OK *********
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }

                // Gives the page time to change after the Agree click before the checks below
                // probe for element ids.
                CyviRix.CommonFunctions.WaitUsingTicks(2);

                // The three checks run in sequence, each seeing the page left by the one before: a
                // search can land on the result list, the list waits for the user's pick, and that
                // pick can land on the parcel page. If the search lands directly on the parcel
                // page, the result check is false and ParcelPage still runs; if none matches,
                // nothing is read and only Translator's defaults are filled.
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress")) SearchPage();
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount")) ResultPage();
                if (browser.DivByTextExists("Parcel Summary")) ParcelPage();

            }
            catch (Exception ex)
            {
                // Only the message is logged here; the reader methods' own handlers also record
                // their method name and the stack trace.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Runs whether or not the try body finished, so partial data is still normalised
                // and defaulted before the record is marked finished.
                Translator();
                // Modal and owned by infoBox, so the run stops here until the user presses OK;
                // Finished is not set before that.
                MessageBox.Show(infoBox, "The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into QuoteRUSH. Review the Building Sketch and add any items needed. \n\nClicking the 'OK' button confirms that you understand this message.", "County Warning Notification", MessageBoxButtons.OK);
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                // Short pause after the final status message before the record is marked finished.
                CF.WaitUsingTicks(4);
                // Set last, after translation and after the user has dismissed the warning, so
                // anything polling Finished sees the translated record.
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Reads every table on the parcel page, passing each to the first reader whose marker text
        /// it contains. Order settles overlaps: a table holding both "Parcel ID" and "Sale Date"
        /// goes only to SummaryTable. The permits table is matched by element id, and only when no
        /// text marker hit. An exception thrown by a reader outside its own try ends this loop and
        /// reaches OpenCounty's catch.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName);
            // ************ Instructions **********
            IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));
            foreach (IWebElement currTable in tables)
            {
                // currTable.Text is the rendered text of the table and all its descendants, so a
                // marker in any cell, header or nested table counts.
                if (currTable.Text.Contains("Parcel ID")) SummaryTable(currTable);
                else if (currTable.Text.Contains("Building 1")) ResidentialBuildingsTable(currTable);
                else if (currTable.Text.Contains("Sale Date")) SalesTable(currTable);
                else if (currTable.Text.Contains("Unit Type")) ExtraFeaturesTable(currTable);
                else if (currTable.Text.Contains("Sq. Footage")) BuildingAreaTypesTable(currTable);
                else if (currTable.GetAttribute("id") == "ctlBodyPane_ctl13_ctl01_grdPermits") PermitsTable(currTable);
            }
        }

        /// <summary>
        /// Types the search term and submits it. A non-blank ParcelNumber takes precedence over
        /// Address, and each uses its own text box and button id. Exceptions are logged and
        /// swallowed, so OpenCounty goes on to the result and parcel checks whatever happened here.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                if (!(string.IsNullOrWhiteSpace(hdCounty.ParcelNumber)))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                    // The parcel search uses the txtParcelID box with the ctl02 button, while the
                    // address search below uses the ctl01 box and button; the ids must match the
                    // live page.
                    browser.TextBoxByIdSetValue("txtParcelID", hdCounty.ParcelNumber);
                    CyviRix.CommonFunctions.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    // Short pause after the click before the wait loop below starts probing the
                    // page.
                    CyviRix.CommonFunctions.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CyviRix.CommonFunctions.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CyviRix.CommonFunctions.WaitUsingTicks(1);
                }

                // This waits up to 30 seconds until the search box is gone or the result count
                // appears. If neither happens, the wait ends at that limit.
                DateTime endWait = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CyviRix.CommonFunctions.ElapsedTime(endWait) < 30)
                    CyviRix.CommonFunctions.WaitUsingTicks(1);
            }
            catch (Exception ex)
            {
                // The search failure is only logged; OpenCounty's later checks then find whatever
                // page the browser is left on.
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }
        /// <summary>
        /// Leaves the choice of property to the user: infoBox asks them to pick one, and the method
        /// only polls until the result-count span disappears or the time limit passes. Nothing here
        /// clicks a result; whether any tables are read afterwards depends on OpenCounty's Parcel
        /// Summary check.
        /// </summary>
        private static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            // Loop waiting for user to select build if ID exists on page //
            DateTime endWait = DateTime.Now;
            // endWait again holds the start time; the loop keeps polling while the result list is
            // still shown and the elapsed time is under the limit.
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CyviRix.CommonFunctions.ElapsedTime(endWait) < 30)
                CyviRix.CommonFunctions.WaitUsingTicks(1);
        }

        /// <summary>
        /// Reads only the parcel ID from the summary table. A row counts when it has a th and
        /// exactly one non-blank td; a row with no th makes FindElement throw, which is logged and
        /// the loop moves on to the next row.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            IList<IWebElement> currRows = t.FindElements(By.TagName("tr"));
            foreach (IWebElement currRow in currRows)
            {
                try
                {
                    IList<IWebElement> currCells = currRow.FindElements(By.TagName("td"));
                    // FindElement throws NoSuchElementException when the row has no th, so
                    // header-less rows always go to the catch below.
                    IWebElement currHeader = currRow.FindElement(By.TagName("th"));
                    if (currCells.Count == 1 && !string.IsNullOrWhiteSpace(currCells[0].Text))
                    {
                        switch (currHeader.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName);
                                hdCounty.ParcelNumber = currCells[0].Text.Trim();
                                chrome.HighlightElement(currCells[0]);
                                break;
                            default:
                                // continue skips the stop check below, so rows with other headers
                                // never end the loop.
                                continue;
                        }
                    }
                    // Stops once a parcel ID is held. ParcelNumber may already hold the value
                    // typed into the search, so a row that is not skipped above, such as one with
                    // more than one cell, can end the loop before the Parcel ID row is read; the
                    // searched value then stays.
                    if (!(String.IsNullOrEmpty(hdCounty.ParcelNumber))) break;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads the building table row by row, mapping each th label to one HomeDetails field and
        /// highlighting the cell used. Several labels feed the same field, so whichever of them
        /// comes last in the table wins. One try wraps the whole loop, so an exception in any row
        /// ends the rest of the table, not just that row.
        /// </summary>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                buildingTableVisitedCount++;

                IList<IWebElement> currRows = t.FindElements(By.TagName("tr"));
                foreach (IWebElement currRow in currRows)
                {

                    IList<IWebElement> currCells = currRow.FindElements(By.TagName("td"));
                    // Rows without a th are skipped with FindElements so that the FindElement
                    // below cannot throw and end the whole table.
                    if (currRow.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement currHeader = currRow.FindElement(By.TagName("th"));
                    // Only label/value rows with a single non-blank value are read; multi-column
                    // rows are passed over.
                    if (currCells.Count == 1 && !string.IsNullOrWhiteSpace(currCells[0].Text))
                    {
                        switch (currHeader.Text.Trim())
                        {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                hdCounty.StructureType = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName);
                                hdCounty.YearBuilt = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName);
                                // SquareFeet goes through GetNumbersOnly at once, while the other
                                // fields here keep the raw text for Translator to map.
                                hdCounty.SquareFeet = CyviRix.CommonFunctions.GetNumbersOnly(currCells[0].Text);
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                hdCounty.Construction = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
                                // Both roof labels feed RoofShape as raw text; Translator maps the
                                // known phrases afterwards.
                                hdCounty.RoofShape = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName);
                                hdCounty.RoofMaterial = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName);
                                // Both floor labels feed the raw Flooring text, which Translator
                                // later splits into per-material percentages.
                                hdCounty.Flooring = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName);
                                hdCounty.PrimaryHeatSource = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName);
                                chrome.HighlightElement(currCells[0]);
                                string centralAir1 = currCells[0].Text;
                                // Only a value containing upper-case CENTRAL sets Yes; anything
                                // else leaves the field as it was, and Translator later turns an
                                // empty value into Yes as well.
                                if (!(string.IsNullOrWhiteSpace(centralAir1)) && centralAir1.Contains("CENTRAL")) hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName);
                                string bathroom = currCells[0].Text;
                                chrome.HighlightElement(currCells[0]);
                                // Exactly one of three paths runs. If FullBathCount already holds
                                // a value, that stored value is re-parsed and this cell's text is
                                // not used; otherwise the cell text is split on the dot. Any
                                // non-zero fraction adds exactly one half bath.
                                if (!string.IsNullOrEmpty(bathroom))
                                {
                                    if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                    {
                                        // Stored value such as "2.5": the whole part "2" goes
                                        // through CF.GetNumbersOnly into FullBathCount and, since
                                        // "5" is not "0", HalfBathCount becomes "1".
                                        if (hdCounty.FullBathCount.Contains("."))
                                        {
                                            string[] tempSplit = hdCounty.FullBathCount.Split('.');
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(tempSplit[0]);
                                            if (tempSplit.Length >= 2 && tempSplit[1] != "0")
                                            {
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                                hdCounty.HalfBathCount = "1";
                                            }
                                            if (hdCounty.FullBathCount != "0")
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                        else
                                        {
                                            // Stored value without a dot, such as "3", goes
                                            // through CF.GetNumbersOnly and is marked as full
                                            // baths.
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }

                                    }
                                    else if (bathroom.Contains("."))
                                    {
                                        // Cell text "2.5" splits into "2" and "5": FullBathCount
                                        // "2", HalfBathCount "1", both types set. "1.0" gives one
                                        // full bath and no half; "0.5" gives a half bath and
                                        // leaves FullBathType unset because the whole part is "0".
                                        string[] tempSplit = bathroom.Split('.');
                                        hdCounty.FullBathCount = tempSplit[0].Trim();
                                        if (tempSplit.Length >= 2 && tempSplit[1].Trim() != "0")
                                        {
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                            hdCounty.HalfBathCount = "1";
                                        }
                                        if (hdCounty.FullBathCount != "0")
                                        {
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else
                                    {
                                        // No dot, such as "3": stored as read, with the full-bath
                                        // type set.
                                        hdCounty.FullBathCount = bathroom;
                                        hdCounty.FullBathType = "Full Builders Grade";
                                    }
                                }
                                break;
                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName);
                                // Overwrites any count the Baths label set earlier; a Baths row
                                // read later then sees this value and re-parses it instead of
                                // using its own cell.
                                hdCounty.FullBathCount = currCells[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Half Bathrooms":
                                // A half-bath row replaces the "1" a fractional Baths value may
                                // have set with the site's own count.
                                hdCounty.HalfBathCount = currCells[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName);
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "Stories":
                                // "2.0 Stories" becomes "2.0", and splitting on the dot keeps "2";
                                // "1.5 Stories" keeps only "1".
                                string[] storiesTemp = currCells[0].Text.Replace(" Stories", "").Trim().Split('.');
                                infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName);
                                hdCounty.Stories = storiesTemp[0].Trim();
                                chrome.HighlightElement(currCells[0]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ResidentialBuildingTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads the sub-area table of sketch codes and sizes. The first row must be the header
        /// containing "Sq. Footage", or nothing is read. Data rows need a th code and at least two
        /// td cells with a non-blank first cell, and each row has its own try, so a bad row is
        /// logged and skipped.
        /// </summary>
        private static void BuildingAreaTypesTable(IWebElement t)
        {

            IList<IWebElement> currRows = t.FindElements(By.TagName("tr"));
            // An empty table throws on currRows[0] outside the per-row try, so the exception
            // leaves this method and ends ParcelPage's loop through OpenCounty's catch.
            if (currRows[0].Text.ToString().Contains("Sq. Footage"))
            {
                // Starts at 1 to step past the header row tested above.
                for (int w = 1; w < currRows.Count; w++)
                {
                    IWebElement currRow = currRows[w];
                    try
                    {
                        IList<IWebElement> currCells = currRow.FindElements(By.TagName("td"));
                        IWebElement currHeader = currRow.FindElement(By.TagName("th"));
                        if (currCells.Count >= 2 && !string.IsNullOrWhiteSpace(currCells[0].Text))
                        {
                            switch (currHeader.Text.Trim())
                            {
                                case "FGR":
                                case "UFG":
                                case "GAR C":
                                    infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName);
                                    // Each garage code adds a new Garages entry to the list
                                    // OpenCounty emptied, so two attached-garage rows give two
                                    // entries.
                                    hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(currCells[1].Text), true));
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "UDG":
                                case "DGR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName);
                                    // The detached size comes from the third cell, so this row
                                    // needs at least three td cells; with only two, the index
                                    // throws and the row is logged and skipped.
                                    hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(currCells[2].Text), true));
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "CAR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName);
                                    hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(currCells[1].Text), true));
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "FOP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName);
                                    // Porch and patio fields are overwritten by each matching row,
                                    // so only the last row of a code is kept; Translator later
                                    // turns these strings into PorchDeckPatio entries.
                                    hdCounty.OpenPorch = currCells[1].Text;
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "FEP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName);
                                    hdCounty.EnclosedPorch = currCells[1].Text;
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "FSP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName);
                                    hdCounty.ScreenedPorch = currCells[1].Text;
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "PTO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                    hdCounty.Patios = currCells[1].Text;
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    break;
                                case "POOL SG":
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);

                                    // The class is judged from cell 0 while the size stored comes
                                    // from cell 1; a cell 0 of 650 gives the large class.
                                    // Translator recomputes the class from PoolSqFt when it is
                                    // set.
                                    if (CyviRix.CommonFunctions.ConvertStringToInteger(CF.GetNumbersOnly(currCells[0].Text)) > 600) hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                    else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                    hdCounty.PoolSqFt = CyviRix.CommonFunctions.GetNumbersOnly(currCells[1].Text.Trim());
                                    chrome.HighlightElement(currHeader);
                                    chrome.HighlightElement(currCells[1]);
                                    // Set here only when the extra-features table was read first;
                                    // ExtraFeaturesTable checks the other way round, so either
                                    // table order sets the flag.
                                    if (!(string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))) hdCounty.PoolScreenedEnclosure = true;
                                    break;
                                case "SPA G":
                                case "SPA":
                                    infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                                    // Only the presence of the code matters; no spa size is kept.
                                    hdCounty.HotTub = true;
                                    chrome.HighlightElement(currCells[1]);
                                    chrome.HighlightElement(currHeader);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error in BuildingAreaTypesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the extra-features grid, where data rows have five td cells, the description in
        /// cell 0 and the size in cell 2. Rows must also hold a th, or FindElement throws and the
        /// row is logged and skipped. Matching is on the exact trimmed description, with a fallback
        /// that looks for a pool-enclosure code in cell 1.
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            IList<IWebElement> currRows = t.FindElements(By.TagName("tr"));
            foreach (IWebElement currRow in currRows)
            {
                try
                {
                    IList<IWebElement> currCells = currRow.FindElements(By.TagName("td"));
                    IWebElement currHeader = currRow.FindElement(By.TagName("th"));
                    // A blank size cell skips the row, so a feature listed without a size is not
                    // recorded.
                    if (currCells.Count == 5 && !string.IsNullOrWhiteSpace(currCells[2].Text))
                    {
                        switch (currCells[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                                // The class here is judged from cell 2, the size, and PoolSqFt
                                // comes from the same cell. Translator re-derives the class from
                                // PoolSqFt afterwards.
                                if (CyviRix.CommonFunctions.ConvertStringToInteger(CF.GetNumbersOnly(currCells[2].Text)) > 600)
                                {
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                }
                                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                hdCounty.PoolSqFt = CyviRix.CommonFunctions.GetNumbersOnly(currCells[2].Text.Trim());
                                chrome.HighlightElement(currCells[0]);
                                chrome.HighlightElement(currCells[2]);
                                if (!(string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))) hdCounty.PoolScreenedEnclosure = true;
                                break;
                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(currCells[0]);
                                break;
                            case "FIREPLACE-C":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName);
                                // The fireplace cell is stored as read; Translator only fills None
                                // when nothing was found.
                                hdCounty.Fireplaces = currCells[2].Text;
                                chrome.HighlightElement(currCells[2]);
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                // Each matching patio row replaces the last one, and a patio from
                                // BuildingAreaTypesTable can be replaced here or replace this
                                // value, depending on which table comes first on the page.
                                hdCounty.Patios = currCells[2].Text;
                                chrome.HighlightElement(currCells[0]);
                                chrome.HighlightElement(currCells[2]);
                                break;
                            default:
                                // Cell 1 is searched for the enclosure code; rows that do not
                                // match use continue to move on without reaching break.
                                if (currCells[1].Text.Contains("POOLENCL") || currCells[1].Text.Contains("POOLENCL AVG"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName);
                                    hdCounty.ScreenedEnclosureSquareFeet = CyviRix.CommonFunctions.GetNumbersOnly(currCells[2].Text.Trim());
                                    chrome.HighlightElement(currCells[1]);
                                    chrome.HighlightElement(currCells[2]);
                                    // Mirrors the check in the pool cases so the flag is set
                                    // whichever of the pool or enclosure row is read first.
                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;
                                }
                                else continue;
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in ExtraFeaturesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Takes the first sale in the table whose price has more than four digits and stores its
        /// price and date; the whole table is skipped when QRGlobals.ho.NewPurchase is "Yes". The
        /// first row must be the "Sale Date" header. One try covers everything, so a row without a
        /// th or with fewer than two td cells stops the scan and is logged.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            try
            {
                if (QRGlobals.ho.NewPurchase != "Yes")
                {
                    // Uses its own cast of browser rather than chrome; when the cast gives null
                    // the table is skipped without any log entry.
                    AutomateChrome tempChrome = browser as AutomateChrome;
                    if (tempChrome != null)
                    {
                        IList<IWebElement> currRows = t.FindElements(By.TagName("tr"));
                        if (currRows[0].Text.ToString().Contains("Sale Date"))
                        {
                            for (int w = 1; w < currRows.Count; w++)
                            {
                                IWebElement currRow = currRows[w];
                                IList<IWebElement> currCells = currRow.FindElements(By.TagName("td"));
                                IWebElement currHeader = currRow.FindElement(By.TagName("th"));
                                // The more-than-four-digits test passes over small prices: a price
                                // that reduces to 125000 has six digits and is taken, while 100
                                // has three and the loop moves on to the next sale.
                                if ((CyviRix.CommonFunctions.GetNumbersOnly(currCells[1].Text).Length) > 4)
                                {
                                    hdCounty.PurchasePrice = CyviRix.CommonFunctions.GetNumbersOnly(currCells[1].Text);
                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName);
                                    hdCounty.PurchaseDate = currCells[0].Text.Trim();
                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName);
                                    tempChrome.HighlightElement(currCells[0]);
                                    tempChrome.HighlightElement(currCells[1]);
                                    // Stops at the first qualifying row, so the table's row order
                                    // decides which sale is kept.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Scans building permits for the latest roof and electrical years. Rows need more than
        /// four td cells, with the permit type in cell 0 and a slash-separated date in cell 3. Roof
        /// years go to hdCounty.UpdateRoofYear, electrical years to
        /// QRGlobals.ho.UpdateElectricalYear. The th lookup sits outside the per-row try, so a row
        /// with no th throws out of this method to OpenCounty's catch.
        /// </summary>
        private static void PermitsTable(IWebElement t)
        {
            IList<IWebElement> currRows = t.FindElements(By.TagName("tr"));
            foreach (IWebElement currRow in currRows)
            {
                IList<IWebElement> currCells = currRow.FindElements(By.TagName("td"));
                IWebElement currHeader = currRow.FindElement(By.TagName("th"));
                if (currCells.Count > 4)
                {
                    try
                    {

                        // The type must equal "ROOF" exactly, and the date must reduce to more
                        // than four digits so a year can be present.
                        if (currCells[0].Text == "ROOF" && CyviRix.CommonFunctions.GetNumbersOnly(currCells[3].Text).Length > 4)
                        {
                            if (String.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);
                                // The year is the third "/"-separated part of cell 3, passed
                                // through CF.GetNumbersOnly; a date with fewer than two slashes
                                // throws here and the row is logged and skipped.
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(currCells[3].Text.Split('/')[2].Trim());
                            }
                            else
                            {
                                // Keeps the larger year: when the stored year is below this
                                // permit's year, the permit's year replaces it. Convert.ToInt32
                                // throws FormatException on a non-numeric value, which the row's
                                // catch logs.
                                int roofYearPermit1 = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int roofYear1 = Convert.ToInt32(CF.GetNumbersOnly(currCells[3].Text.Split('/')[2].Trim()));
                                if (roofYearPermit1 > roofYear1)
                                {
                                    hdCounty.UpdateRoofYear = roofYearPermit1.ToString();
                                }
                                else hdCounty.UpdateRoofYear = roofYear1.ToString();
                            }
                            chrome.HighlightElement(currCells[3]);
                            chrome.HighlightElement(currCells[0]);
                        }

                        if (currCells[0].Text == "ELECTRICAL" && CF.GetNumbersOnly(currCells[3].Text).Length > 4)
                        {
                            // Same larger-year rule as the roof case, but read from and written to
                            // QRGlobals.ho rather than hdCounty, so a value already present there
                            // before this call takes part in the comparison.
                            if (String.IsNullOrEmpty(QRGlobals.ho.UpdateElectricalYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Electrical Permit Details", siteName);
                                QRGlobals.ho.UpdateElectricalYear = CF.GetNumbersOnly(currCells[3].Text.Split('/')[2].Trim());
                            }
                            else
                            {
                                int electricalYearPermit1 = Convert.ToInt32(QRGlobals.ho.UpdateElectricalYear);
                                int electricalYear1 = Convert.ToInt32(CF.GetNumbersOnly(currCells[3].Text.Split('/')[2].Trim()));
                                if (electricalYearPermit1 > electricalYear1)
                                {
                                    QRGlobals.ho.UpdateElectricalYear = electricalYearPermit1.ToString();
                                }
                                else QRGlobals.ho.UpdateElectricalYear = electricalYear1.ToString();
                            }
                            chrome.HighlightElement(currCells[3]);
                            chrome.HighlightElement(currCells[0]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error in PermitsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Fills defaults for fields the site did not supply and flags a screened pool when the
        /// cage is larger than the pool: an 800 sq ft enclosure around a 450 sq ft pool sets
        /// PoolScreenedEnclosure.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                int cageSquareFeet = CF.ConvertStringToInteger(hdCounty.ScreenedEnclosureSquareFeet);
                int poolSquareFeet = CF.ConvertStringToInteger(hdCounty.PoolSqFt);
                if (cageSquareFeet > poolSquareFeet)
                {
                    hdCounty.PoolScreenedEnclosure = true;
                }
            }
            // Each default applies only when the field is null or empty, so scraped values are not
            // replaced.
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";
            if (string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            if (string.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";
            if (string.IsNullOrEmpty(hdCounty.Stories)) hdCounty.Stories = "1";
            if (string.IsNullOrEmpty(hdCounty.RoofShape)) hdCounty.RoofShape = "USE BING";
        }
        /// <summary>
        /// Normalises the raw site text in hdCounty into the values the rest of the program expects
        /// and fills defaults. Sections run top to bottom and some depend on earlier ones: Stories
        /// is cleaned before the construction rules that test Stories == "2", and the structure
        /// section can override FoundationType after the foundation section. Values that match no
        /// rule are left as read.
        /// </summary>
        private static void Translator()
        {
            // Roof Pitch //
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Compared upper-cased and trimmed, so "Hip Roof" becomes Hip; other values pass
                // through unchanged.
                switch (hdCounty.RoofShape.ToUpper().Trim())
                {
                    case "ALL GABLE, NO HIP FACES":
                        hdCounty.RoofShape = "Gable";
                        break;
                    case "HIP ROOF":
                        hdCounty.RoofShape = "Hip";
                        break;
                }
            }
            // Only null becomes "USE BING"; an empty string stays empty.
            if (hdCounty.RoofShape == null) hdCounty.RoofShape = "USE BING";

            // Wall Height //
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // "STD" becomes 8, and a missing wall height is also set to 8 just below.
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                }
            }
            if (String.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }

            // Foundation Type //
            if (!String.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Every test reads the trimmed original value, and later matches overwrite earlier
                // ones, so "SLAB / CONCRETE PIERS" ends as Piers (elevated). A value matching no
                // phrase is kept as read.
                string currFoundationType1 = hdCounty.FoundationType.Trim();
                if (currFoundationType1.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (currFoundationType1.Contains("SLAB") || currFoundationType1.Contains("N/A") || currFoundationType1.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (currFoundationType1.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            // Hardwood/Carpet/Tile/Vinyl/Terrazzo //
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                string[] currFlooring1 = new string[] { };
                // When both separators are present, "/" inside a name is kept as "*" and ";"
                // becomes the list separator: "CERA/CLAY; CARPET" turns into "CERA*CLAY/ CARPET",
                // which the "/" branch below splits into two items, giving Tile 50 and Carpet 50.
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                }
                // Dots are stripped from the whole string, which is then trimmed: "CARPET; ."
                // becomes "CARPET;".
                if (hdCounty.Flooring.Contains(".")) { hdCounty.Flooring = hdCounty.Flooring.Replace(".", "").Trim(); }
                if (hdCounty.Flooring.Contains(";"))
                {
                    // A second part shorter than two characters is dropped: "CARPET;" has an empty
                    // second part, so the ";" is removed and the list is just CARPET, giving
                    // Carpet 100.
                    if (hdCounty.Flooring.Split(';')[1].Length < 2)
                    {
                        hdCounty.Flooring = hdCounty.Flooring.Replace(";", "").Trim();
                        currFlooring1 = new List<string>() { hdCounty.Flooring }.ToArray();
                    }
                    if (hdCounty.Flooring.Contains(";"))
                    {
                        currFlooring1 = hdCounty.Flooring.Split(';');
                        for (int c = 0; c < currFlooring1.Length; c++)
                        {
                            if (currFlooring1[c].Contains(".")) { currFlooring1[c].Replace(".", "").Trim(); }
                        }
                    }
                }
                else if (hdCounty.Flooring.Contains("/"))
                {
                    currFlooring1 = hdCounty.Flooring.Split('/');
                }
                // A value with neither ";" nor "/" leaves the array empty, so no floor percentage
                // is set. Each known item in a list of one, two or three sets its category to 100,
                // 50 or 33; longer lists set nothing, and unknown items are ignored.
                if (currFlooring1.Length > 0)
                {
                    foreach (string flooritem in currFlooring1)
                    {
                        switch (flooritem.Trim())
                        {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                                if (currFlooring1.Length == 1) hdCounty.Hardwood = "100";
                                else if (currFlooring1.Length == 2) hdCounty.Hardwood = "50";
                                else if (currFlooring1.Length == 3) hdCounty.Hardwood = "33";
                                break;
                            case "CARPET":
                                if (currFlooring1.Length == 1) hdCounty.Carpet = "100";
                                else if (currFlooring1.Length == 2) hdCounty.Carpet = "50";
                                else if (currFlooring1.Length == 3) hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                                if (currFlooring1.Length == 1) hdCounty.Tile = "100";
                                else if (currFlooring1.Length == 2) hdCounty.Tile = "50";
                                else if (currFlooring1.Length == 3) hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                                if (currFlooring1.Length == 1) hdCounty.Vinyl = "100";
                                else if (currFlooring1.Length == 2) hdCounty.Vinyl = "50";
                                else if (currFlooring1.Length == 3) hdCounty.Vinyl = "33";
                                break;
                            case "TERRAZZO":
                                if (currFlooring1.Length == 1) hdCounty.Terrazzo = "100";
                                else if (currFlooring1.Length == 2) hdCounty.Terrazzo = "50";
                                else if (currFlooring1.Length == 3) hdCounty.Terrazzo = "33";
                                break;
                            case "LAMINATE":
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                                if (currFlooring1.Length == 1) hdCounty.Laminate = "100";
                                else if (currFlooring1.Length == 2) hdCounty.Laminate = "50";
                                else if (currFlooring1.Length == 3) hdCounty.Laminate = "33";
                                break;
                        }
                    }
                }
            }

            // Structure Information //
            if (!(string.IsNullOrEmpty(hdCounty.StructureType)))
            {
                // Any type containing "EXCEPT SFR" becomes SFR, and the trimmed value is then
                // matched exactly, so case and spacing must agree with a case label.
                if (hdCounty.StructureType.Contains("EXCEPT SFR")) hdCounty.StructureType = "SFR";
                if (hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();
                switch (hdCounty.StructureType)
                {
                    // This case also sets the foundation, overriding the foundation section above;
                    // the final Slab default further down only fills an empty value.
                    case "SGI PILING":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.FoundationType = "Piers (elevated)";
                        break;
                    case "Single Family Residential":
                    case "Single Family / 0100":
                    case "SINGLE FAM":
                    case "SFR EXCEPT":
                    case "SFR":
                    case "SINGLE FAMILY":
                    case "SINGLE FAM (000100)":
                    case "000100":
                    case "000900":
                    case "SINGLE":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "MOBILE HME":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    // Multi-family codes are left as read, with no family or unit count set.
                    case "MULTI FAM":
                    case "MULTI-FAMI (000800)":
                        break;
                    case "XXXXXX":
                        hdCounty.StructureType = "Duplex";
                        hdCounty.UnitsInBuilding = "2";
                        hdCounty.Families = "2";
                        break;
                    case "CONDOMINIA (000400)":
                    case "CONDO HGH":
                    case "CONDO":
                    case "CONDOMINIU (000400)":
                        hdCounty.StructureType = "Condo";
                        break;
                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;
                    case "MOBILE":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;
                }
            }
            // Square Feet //
            if (!(string.IsNullOrEmpty(hdCounty.SquareFeet)))
            {
                // Comma-grouped values such as "1,850" go through GetNumbersOnly; values without a
                // comma are kept as stored.
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = CyviRix.CommonFunctions.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }
            // Stories //
            if (!(string.IsNullOrEmpty(hdCounty.Stories))) hdCounty.Stories = hdCounty.Stories.Replace(".0", "");
            // Roof Material //
            if (!(string.IsNullOrEmpty(hdCounty.RoofMaterial)))
            {
                // Exact, case-sensitive match on the trimmed value; "MINIMUM" becomes USE BING,
                // and unmatched values stay as read.
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "DIMEN/TIMB":
                        hdCounty.RoofMaterial = "Wood Shingle";
                        break;
                    case "Asph./Comp. Shingles":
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
                    case "TIN":
                    case "METAL":
                    case "RIB-TIN; .":
                    case "RIB-TIN":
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
            // Stories //
            if (hdCounty.Stories == null) hdCounty.Stories = "1";
            // After the ".0" removal above, where "2.0" becomes "2", a missing or zero count
            // becomes 1 before the construction and garage rules test it.
            if (hdCounty.Stories == "0") hdCounty.Stories = "1";
            // Construction Type and Construction // this part is messy because couldn't break down the string properly//
            if (hdCounty.Construction != null)
            {
                // This test stands apart from the else-if chain that follows, so its result is
                // tested again by the chain; "Concrete Block - Stucco" matches none of the later
                // phrases and stays as set.
                if (hdCounty.Construction.Contains("CBS,Slump or Fluted Block"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                // From here only the first matching branch runs, so order decides the result. Most
                // tests are case-sensitive substring checks: "BRICK AVG" passes over the average
                // branch because it contains BRICK and ends as Solid Brick.
                if (hdCounty.Construction.Contains("BD/BTN ABV") || hdCounty.Construction.Contains("BD/BTN AVG") || hdCounty.Construction.Contains("WD FRM/PNL (08)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("WALL BOARD"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if (hdCounty.Construction.Contains("VINYL"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if ((hdCounty.Construction.Contains("AVERAGE") || hdCounty.Construction.Contains("AVG")) && !hdCounty.Construction.Contains("STUCCO") && !hdCounty.Construction.Contains("BRICK") && !hdCounty.Construction.Contains("BRK"))
                {
                    // A plain average or AVG grade with no stucco or brick clears both fields:
                    // "FRAME AVG" ends as two empty strings.
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }
                else if (hdCounty.Construction.Contains("BD/BATTEN and 10% FACE BRICK") && hdCounty.Stories == "2")
                {
                    // Needs Stories to equal "2" exactly, which is why the story cleanup runs
                    // before this section.
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 67% - Frame 33%";
                }
                else if (hdCounty.Construction.Contains("AL SIDING"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }
                else if (hdCounty.Construction.Contains("ALUM/VINYL") || hdCounty.Construction.Contains("VINYL SIDING (28)") || hdCounty.Construction.Contains("Vinyl Side (52)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE") || hdCounty.Construction.Contains("SINGLE SID (04)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if (hdCounty.Construction.Contains("CONCRE SID") || hdCounty.Construction.Contains("CON.STUCCO") || hdCounty.Construction.Contains("CB STUCCO"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK") || hdCounty.Construction.Contains("CONC BLOCK") || hdCounty.Construction.Contains("CON.STUCCO") || hdCounty.Construction.Contains("CB STUCCO; STONE") || hdCounty.Construction.Contains("CB STUCCO (17)"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("W/F STUCCO"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("REAL STONE"))
                {
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if (hdCounty.Construction.Contains("Concrete") && !(hdCounty.Construction.Contains("Stucco")) || hdCounty.Construction.Contains("CONC BLOCK (15)"))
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

            // Pool // 
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";
            // When PoolSqFt is set, the class is recomputed from it, replacing the class the table
            // readers chose. The loop builds the number digit by digit: "650" gives 6, 65, 650,
            // which is over 599 and so large; "600" is also large here.
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                int poolCheck = 0;
                foreach (char digit in hdCounty.PoolSqFt)
                {
                    poolCheck = poolCheck * 10 + (digit - '0');
                }
                if (poolCheck > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            // A pool with no recorded size is classed as large.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None") hdCounty.Pool = "Inground - large > 600 sq. ft.";

            // Any pool size together with any enclosure size sets the flag, without the size
            // comparison GetItemsNotMentioned makes.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }

            // Garage Information //
            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                // Garage is not set by the readers in this class, so only a value already on the
                // record reaches these rules. Codes are tested in order, GDF before GAF before
                // CAR, and the first hit wins.
                if (hdCounty.Garage.Contains("GDF"))
                {
                    hdCounty.GarageType1 = "Detached";
                }
                else if (hdCounty.Garage.Contains("GAF"))
                {
                    hdCounty.GarageType1 = "Attached";
                }
                else if (hdCounty.Garage.Contains("CAR"))
                {
                    hdCounty.GarageType1 = "Carport";
                }
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    // UFG or FGR becomes Attached on a one or 1.5 story home and Built in
                    // otherwise, so Stories "2" gives Built in.
                    if ((!String.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }
                // When neither a garage size nor a type is known, the user is pointed to the
                // appraiser sketch.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            //PorchDeckPatio
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // Several sizes joined by "*" become one entry each: "120*80" adds "Porch - Open ,
                // 120sf" and "Porch - Open , 80sf". Empty pieces, such as the one after a trailing
                // "*", are skipped.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] values = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (string item in values)
                    {
                        if (!(string.IsNullOrEmpty(item)) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + item + "sf");
                        }
                    }
                }
                else
                {
                    string value = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + value + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                // Screened porches follow the same "*" splitting rule as open porches.
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] values = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (string item in values)
                    {
                        if (!(string.IsNullOrEmpty(item)) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + item + "sf");
                        }
                    }
                }
                else
                {
                    string value = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + value + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                // Enclosed porches are labelled at 50%, one entry per "*"-separated size.
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] values = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (string item in values)
                    {
                        if (!(string.IsNullOrEmpty(item)) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + item + "sf");
                        }
                    }
                }
                else
                {
                    string value = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + value + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                // Patios from either table reader land here with the same splitting rule.
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] values = hdCounty.Patios.Trim().Split('*');
                    foreach (string item in values)
                    {
                        if (!(string.IsNullOrEmpty(item)) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + item + "sf");
                        }
                    }
                }
                else
                {
                    string value = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + value + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                // Deck is not set by any reader in this class; a value already on the record is
                // still turned into Wood Deck entries.
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] values = hdCounty.Deck.Trim().Split('*');
                    foreach (string item in values)
                    {
                        if (!(string.IsNullOrEmpty(item)) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + item + "sf");
                        }
                    }
                }
                else
                {
                    string value = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + value + "sf");
                }
            }
            // Fireplace //
            if (string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            // Purchase Date //
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Dashes in the purchase date are replaced with slashes and the result trimmed.
                if (hdCounty.PurchaseDate.Contains("-")) hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // "$" is swapped for a space and trimmed away, a comma sends the value through
                // CF.GetNumbersOnly, and a ".00" still present is dropped: "$1500.00" ends as
                // "1500".
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }
            // Fireplaces //
            if (string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            // Pool // 
            if (string.IsNullOrEmpty(hdCounty.Pool))
            {
                // An empty Pool at this point means no pool, and the enclosure flag is cleared
                // along with it.
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }

            //// Central Heat & Air //
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";

            //// Foundation Type //
            if (string.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";
        }
    }
}
