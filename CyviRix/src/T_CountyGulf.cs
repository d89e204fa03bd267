/*
 * Looks up one property on a county appraiser website through an automated Chrome browser and
 * copies what it finds into a shared HomeDetails record. OpenCounty resets the static state and
 * opens the browser, then walks the search, result-list and parcel pages in that order, each step
 * running only if its page is showing. ParcelPage hands each table on the parcel page to a reader
 * chosen by the table's text, and the readers write the site's raw values into the record.
 * Translator runs last from a finally block, even after an error, turning those raw values into
 * the program's own labels and filling defaults before the record is marked finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// All state lives in static fields, so two lookups running at once would share and overwrite
    /// the same browser, record and status window, and each call to OpenCounty replaces what the
    /// previous one left behind.
    /// </summary>
    public static class T_CountyGulf
    {
        /// <summary>
        /// Used as the browser instance name, the status window title, the log file name and the
        /// log tag, so it ties all of these to this one site.
        /// </summary>
        static readonly string siteName = "Gulf County Appraiser";
        /// <summary>
        /// Start page the browser opens. The page checks in OpenCounty then decide which steps run
        /// from there.
        /// </summary>
        static readonly string baseURL = "https://beacon.schneidercorp.com/Application.aspx?AppID=819&LayerID=15077&PageTypeID=2&PageID=6812";
        /// <summary>
        /// Copied from QRGlobals.UseGarageList once, when the class is first used. Because it is a
        /// plain bool copy, later changes to that global are not seen here.
        /// </summary>
        static bool useNewGarages = QRGlobals.UseGarageList;
        /// <summary>
        /// Replaced with a new AutomateChrome on every lookup. Most existence checks, clicks and
        /// typing go through this interface.
        /// </summary>
        static IAutomateBrowser browser { get; set; }
        /// <summary>
        /// The same object as browser, cast so the code can reach the Selenium driver and
        /// HighlightElement. If the cast gives null, the first use of _driver throws and
        /// OpenCounty's catch marks the lookup as an error.
        /// </summary>
        static AutomateChrome chrome { get; set; }
        /// <summary>
        /// The record passed into OpenCounty. Every reader and Translator write into this object
        /// directly, so the caller sees the results on the object it passed in.
        /// </summary>
        static HomeDetails hdCounty;
        /// <summary>
        /// Status window shown to the agent. It is recreated per lookup and is also the owner of
        /// the closing message box.
        /// </summary>
        static FormSiteInfo infoBox;
        /// <summary>
        /// Not reset in OpenCounty, so the count keeps growing across lookups for as long as the
        /// program runs.
        /// </summary>
        static int buildingTableVisitedCount = 0;
        static bool addressFound;

        /// <summary>
        /// Set only when the record asks for logging, and points at this site's log inside
        /// QRGlobals.LoggingFolder.
        /// </summary>
        static string logFilePath;

        /// <summary>
        /// Runs one whole lookup and returns only after the closing message box is dismissed,
        /// because MessageBox.Show blocks. On return Finished is true whether or not something
        /// failed, and Error tells the two cases apart.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // Resets the state left by a previous lookup, because all fields are static and shared
            // across calls.
            addressFound = false;
            hdCounty = HDCounty;
            // Error starts false and is set true only by the catch below, so a caller can trust it
            // to reflect this lookup alone.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();

            // Fresh lists are needed because Translator adds porch and patio lines to
            // PorchDeckPatio and the garage reader adds to GarageList. Reused lists would still
            // hold entries from an earlier lookup on the same record.
            hdCounty.GarageList = new List<Garages>();
            browser = new AutomateChrome(siteName);

            // Logging is read from the record, so each lookup decides for itself whether a log
            // file is written.
            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                // Each run starts a new log file for this site.
                if (File.Exists(logFilePath)) File.Delete(logFilePath);
            }

            // Created before the try block so the finally block, which updates it and uses it as
            // the message box owner, always has an instance.
            infoBox = new FormSiteInfo(null, siteName);
            try
            {
                // A failed first launch is retried once. If the second try also fails, the cast
                // and driver calls below throw and the catch marks the lookup as an error.
                bool b = browser.CreateNewInstance(true, true, false, false);
                if (!b && browser is AutomateChrome) b = browser.CreateNewInstance(true, true, false, false);
                chrome = (browser as AutomateChrome);

                // A short implicit wait keeps the many existence checks quick, because each one
                // that misses waits this long before returning false.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // Caps how long the driver waits for a page to finish loading at five seconds.
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);
                infoBox.Update(browser.SafehWnd(), "Opening Up Gulf County Appraiser", siteName, false);
                // If GoTo throws, the remaining page steps are skipped and control goes to the
                // catch, then to Translator in finally.
                browser.GoTo(baseURL);

                browser.Maximize();


                // The terms page appears only on some visits, so Agree is clicked only when that
                // link exists.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName, false);
                    browser.LinkByTextClick("Agree");
                }

                // Pauses with CF.WaitUsingTicks so the page can change after the Agree click
                // before the search link is looked for.
                CF.WaitUsingTicks(2);
                // Clicks the real estate search link when it is present, which brings up the
                // search form tested next.
                if (browser.LinkByTitleExists("Search public real estate records for assessment, tax, sales, ownership and other property information"))
                {
                    browser.LinkByTitleClick("Search public real estate records for assessment, tax, sales, ownership and other property information");
                }

                // These page checks run in order, so a lookup can go from search, to the result
                // list, to the parcel page. Each step runs only if the site has reached that page.
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                    SearchPage();

                // Tested after SearchPage returns, so when its wait ends because a result count
                // appeared, the agent gets a chance to pick a property in the same pass.
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                    ResultPage();

                // Reached either straight from the search or after the agent picks a result. If
                // none of these pages show, no reader runs and Translator fills only defaults.
                if (browser.DivByTextExists("Parcel Summary"))
                    ParcelPage();
            }
            catch (Exception ex)
            {
                // Only the message is logged here, not the stack trace. The lookup still goes on
                // to Translator and the finishing steps in finally.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Runs whether or not the lookup failed, so the record always gets its labels
                // translated and its defaults filled before it is handed back.
                Translator();
                // Shown with infoBox as owner, this blocks until the agent clicks OK, so the
                // finishing steps below wait for that click.
                var buildingResult = MessageBox.Show(infoBox, "The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into BelmeRo. Review the Building Sketch and add any items needed. \n\nClicking the 'OK' button confirms that you understand this message.",
                    "County Warning Notification", MessageBoxButtons.OK);


                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Set last, after Translator, the message and a short pause, so the flag is true
                // only once the record holds its final values.
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Reads every table in page order. When two tables set the same field, the value from the
        /// later table is the one that stays.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName, false);
            // Collects every table on the parcel page and routes each one by its visible text,
            // because the tables are told apart by content rather than by id.
            var tables = chrome._driver.FindElements(By.TagName("Table"));
            foreach (var a in tables)
            {
                if (a.Text.Contains("Parcel ID"))
                    SummaryTable(a);

                // The checks are independent ifs, not else-ifs, so a table whose text matches
                // several keywords is handed to each matching reader.
                if (a.Text.Contains("Building 1") || a.Text.Contains("Living Area") || a.Text.Contains("Bathrooms"))
                    ResidentialBuildingsTable(a);
                // Sales tables are recognized by the words 'Sale Date' anywhere in the table's
                // text.
                if (a.Text.Contains("Sale Date"))
                    SalesTable(a);
                // 'Unit Type' marks the extra-features table, which holds the pool, spa, fireplace
                // and patio rows.
                if (a.Text.Contains("Unit Type"))
                    ExtraFeaturesTable(a);
            }
        }

        /// <summary>
        /// Searches by parcel number when one is known and otherwise by address, so a parcel number
        /// given by the caller takes priority. Errors are logged and swallowed, and OpenCounty then
        /// goes on to its next page check.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName, false);
                    // The parcel search has its own box and button ids, separate from the address
                    // ones used in the else branch.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName, false);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName, false);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName, false);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                // Waits until the search box is gone or a result count appears, or until 30
                // seconds pass, whichever comes first.
                DateTime start = DateTime.Now;
                // The 30-second limit is checked only at the start of each pass, so the loop can
                // run a little past it before it stops.
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30)
                    CF.WaitUsingTicks(1);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }

        }

        /// <summary>
        /// Returns after the agent's pick or the timeout without telling which. If the list is
        /// still showing, the parcel-page check in OpenCounty finds no summary and nothing is read.
        /// </summary>
        private static void ResultPage()
        {
            // Lets the agent pick a parcel by hand. The loop ends when the result page closes or
            // after 30 seconds, whichever comes first.
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            DateTime start = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Reads only the parcel ID from the summary table into hdCounty.ParcelNumber, replacing
        /// any number that was given for the search.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var tr in rows)
            {
                try
                {
                    var cols = tr.FindElements(By.TagName("td"));
                    // FindElement throws when the row has no th, and the catch below logs that row
                    // and moves to the next, so rows without a header never stop the loop.
                    var header = tr.FindElement(By.TagName("th"));
                    // Only a one-cell row with a th header is a summary field. The loop stops once
                    // a parcel number is set, so a parcel number entered for the search ends the
                    // loop after the first row.
                    if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName, false);
                                // Trimmed before it is stored, unlike most building values, which
                                // are kept as the site shows them.
                                hdCounty.ParcelNumber = cols[0].Text.Trim();
                                chrome.HighlightElement(cols[0]);
                                break;
                            // continue skips the stop-when-found check for headers other than
                            // Parcel ID.
                            default:
                                continue;
                        }
                    }
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }

        }

        /// <summary>
        /// Maps label rows of a building table to record fields. Each match overwrites its field,
        /// so when several building tables are read the last one's values stay, apart from the bath
        /// logic, which also reads what is already stored.
        /// </summary>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                // Counts how many tables were handled as building tables. ParcelPage sends every
                // table whose text mentions a building, living area or bathrooms, so one page can
                // add several.
                buildingTableVisitedCount++;

                var rows = t.FindElements(By.TagName("tr"));
                foreach (var tr in rows)
                {
                    // FindElements returns an empty list instead of throwing, which is why this
                    // reader checks the header count rather than relying on a per-row catch like
                    // the other readers.
                    var cols = tr.FindElements(By.TagName("td"));
                    var headers = tr.FindElements(By.TagName("th"));
                    if (headers.Count == 0) continue;
                    var header = headers[0];
                    // Only rows with a header cell and exactly one data cell are label/value
                    // pairs. Rows without a th are skipped.
                    if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        // Several site labels map to one field, for example both 'Year Built' and
                        // 'Actual Year Built' set YearBuilt, whichever row comes last.
                        switch (header.Text.Trim())
                        {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName, false);
                                // Stored raw. Translator later maps it to a label such as Single
                                // Family and may set Families and UnitsInBuilding from it.
                                hdCounty.StructureType = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName, false);
                                hdCounty.YearBuilt = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName, false);
                                // Passed through CF.GetNumbersOnly, the same digit filter used on
                                // the sale price, and Translator cleans it again only if a comma
                                // is still present.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(cols[0].Text);
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName, false);
                                // Kept as raw wall text, which Translator turns into both
                                // Construction and ConstructionType.
                                hdCounty.Construction = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName, false);
                                // Both roof labels feed RoofShape, so if both rows appear the
                                // later one wins. Translator then maps only the gable and hip
                                // texts.
                                hdCounty.RoofShape = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName, false);
                                // 'Roof Cover' is a different label from 'Roof Coverage' above:
                                // this one sets the material, not the shape.
                                hdCounty.RoofMaterial = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName, false);
                                // Flooring may hold several types joined by ';' or '/', which
                                // Translator splits into per-type percentages.
                                hdCounty.Flooring = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName, false);
                                hdCounty.PrimaryHeatSource = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName, false);
                                chrome.HighlightElement(cols[0]);
                                var HDCounty = cols[0].Text;
                                // The test is case-sensitive, so only the upper-case word
                                // 'CENTRAL' sets Yes, and any other text leaves the field as it
                                // was.
                                if (!string.IsNullOrWhiteSpace(HDCounty))
                                    if (HDCounty.Contains("CENTRAL"))
                                        hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName, false);
                                var values = cols[0].Text;
                                // Before the bath text is read, a FullBathCount already set by an
                                // earlier row or building is split on '.', for example "2.5"
                                // becomes 2 full and 1 half. In that case this row's own value is
                                // ignored.
                                chrome.HighlightElement(cols[0]);
                                if (!string.IsNullOrEmpty(values))
                                {
                                    if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                    {
                                        if (hdCounty.FullBathCount.Contains("."))
                                        {
                                            var FB_HB = hdCounty.FullBathCount.Split('.');
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(FB_HB[0]);
                                            if (FB_HB.Length >= 2)
                                            {
                                                // Any non-zero decimal part counts as exactly one
                                                // half bath. "2.5" and "2.50" both give 1 half bath.
                                                if (FB_HB[1] != "0")
                                                {
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                    hdCounty.HalfBathCount = "1";
                                                }
                                            }
                                            if (hdCounty.FullBathCount != "0")
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                        else
                                        {
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else if (values.Contains("."))
                                    {
                                        // Examples: '2.5' gives 2 full and 1 half, and '3.0' gives
                                        // 3 full with no half bath. Because the text contains a
                                        // dot, baths[1] always exists.
                                        var baths = values.Split('.');
                                        hdCounty.FullBathCount = baths[0].Trim();
                                        // A non-zero decimal part counts as one half bath when
                                        // HalfBathCount is still unset or "0".
                                        if (baths[1].Trim() != "0" && (string.IsNullOrEmpty(hdCounty.HalfBathCount) || hdCounty.HalfBathCount == "0"))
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
                                        // A whole number is stored as shown, for example '2' gives
                                        // FullBathCount '2' and leaves the half bath fields alone.
                                        hdCounty.FullBathCount = values;
                                        hdCounty.FullBathType = "Full Builders Grade";

                                    }
                                }
                                break;
                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName, false);
                                // A separate full-bath row overwrites whatever a combined
                                // 'Bathrooms' row set. If this row comes first, a later
                                // 'Bathrooms' row only cleans this value again.
                                hdCounty.FullBathCount = cols[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Half Bathrooms":
                                // Overwrites any half count derived earlier from a decimal bath
                                // total.
                                hdCounty.HalfBathCount = cols[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName, false);

                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Stories":
                                // Drops the " Stories" suffix and any fractional part, for example
                                // "1.5 Stories" gives "1". Because of this, Translator's check for
                                // Stories "1.5" can never match a value read here.
                                var units = cols[0].Text.Replace(" Stories", "").Trim().Split('.');
                                infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName, false);
                                hdCounty.Stories = units[0].Trim();
                                chrome.HighlightElement(cols[0]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere ends the whole table, unlike the readers that catch per row,
                // so the rows after the failing one are not read.
                Logging.writeLog("Error in ResidentialBuildingTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads sketch area codes, taking the code from the th and the area from the second cell.
        /// Garage codes add one Garages entry per row, while porch and patio codes overwrite a
        /// single field, so only the last row of each such code is kept.
        /// </summary>
        private static void BuildingAreaTypesTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var tr in rows)
            {
                try
                {
                    var cols = tr.FindElements(By.TagName("td"));
                    // Throws for rows with no th, and the catch logs the row and moves on to the
                    // next one.
                    var header = tr.FindElement(By.TagName("th"));
                    // Garage and porch rows need at least two data cells, and cols[1] holds the
                    // area.
                    if (cols.Count >= 2 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "FGR":
                            case "UFG":
                                infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName, false);
                                // Two codes map to Attached here, so a home listing both gets two
                                // attached entries in GarageList.
                                hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(cols[1].Text), true));
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
                                break;
                            case "UDG":
                            case "DGR":
                                infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName, false);
                                hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(cols[1].Text), true));
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
                                break;
                            case "CAR":
                                infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName, false);
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cols[1].Text), true));
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
                                break;
                            case "FOP":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName, false);
                                // Porch areas are stored as raw cell text. Translator later turns
                                // each one into a PorchDeckPatio line ending in 'sf'.
                                hdCounty.OpenPorch = cols[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
                                break;
                            case "FEP":
                                infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName, false);
                                hdCounty.EnclosedPorch = cols[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
                                break;
                            case "FSP":
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName, false);
                                hdCounty.ScreenedPorch = cols[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
                                break;
                            case "PTO":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName, false);
                                // Patios is also written by ExtraFeaturesTable's patio rows, and
                                // whichever reader runs later keeps its value.
                                hdCounty.Patios = cols[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cols[1]);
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

        /// <summary>
        /// Matches rows on the description in the first cell rather than on the th, and takes any
        /// size from the second cell.
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var tr in rows)
            {
                try
                {
                    var cols = tr.FindElements(By.TagName("td"));
                    // Rows without a th throw here and are skipped through the catch, even though
                    // the matching below looks only at the td cells.
                    var header = tr.FindElement(By.TagName("th"));
                    // Extra-feature rows are matched on the description in the first cell and must
                    // have exactly three cells.
                    if (cols.Count == 3 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        switch (cols[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName, false);
                                // A pool over 600 square feet is labelled large, otherwise medium.
                                // Translator reclassifies this from PoolSqFt using a 599 cutoff.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cols[1].Text)) > 600)
                                {
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                }
                                else
                                {
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                }
                                // Stored as digits so Translator can rebuild the size as an
                                // integer and classify the pool again.
                                hdCounty.PoolSqFt = CF.GetNumbersOnly(cols[1].Text.Trim());
                                chrome.HighlightElement(cols[0]);
                                chrome.HighlightElement(cols[1]);
                                // The pool row and the enclosure row can come in either order, so
                                // each one sets the enclosed flag when it finds the other already
                                // recorded.
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                                break;
                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName, false);
                                // A spa row only sets the HotTub flag, and its size is not kept.
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "FIREPLACE-C":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName, false);
                                // The fireplace count is taken from the second cell as shown, and
                                // an empty value later becomes 'None' in Translator.
                                hdCounty.Fireplaces = cols[1].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName, false);
                                // Overwrites any patio value from an earlier row, so with several
                                // patio rows only the last one is kept.
                                hdCounty.Patios = cols[1].Text;
                                chrome.HighlightElement(cols[0]);
                                chrome.HighlightElement(cols[1]);
                                break;
                            default:
                                // Enclosure rows are matched by substring, so any description
                                // containing 'POOLENCL' counts, whatever text follows it.
                                if (cols[0].Text.Contains("POOLENCL") || cols[0].Text.Contains("POOLENCL AVG"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName, false);
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cols[1].Text.Trim());
                                    chrome.HighlightElement(cols[0]);
                                    chrome.HighlightElement(cols[1]);
                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;
                                }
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
        /// Reads the sale price and date. For a new purchase nothing is read, and the purchase
        /// fields keep whatever the record already held.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            // Sale history is skipped for new purchases, presumably because the agent enters the
            // price and date for those.
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                // This local variable hides the static chrome field for the rest of the method. If
                // the cast gives null, the table is skipped without a message.
                var chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    var rows = t.FindElements(By.TagName("tr"));
                    foreach (var tr in rows)
                    {
                        try
                        {
                            var cols = tr.FindElements(By.TagName("td"));
                            // Rows without a th or with fewer than two cells throw and fall into
                            // the empty catch, so header rows are passed over without a log entry.
                            var header = tr.FindElement(By.TagName("th"));
                            // Treats the first row whose price column holds more than four digits
                            // as the sale to use, for example "$125,000" gives "125000". Smaller
                            // amounts, which are often nominal transfers, are skipped. The break
                            // means only the first qualifying row is used.
                            if (CF.GetNumbersOnly(cols[1].Text).Length > 4)
                            {
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(cols[1].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName, false);

                                hdCounty.PurchaseDate = cols[0].Text.Trim();
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName, false);

                                chrome.HighlightElement(cols[1]);
                                chrome.HighlightElement(cols[0]);
                                break;
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Looks for the first re-roof permit and stores its year in UpdateRoofYear. If a year was
        /// already set, it keeps the larger of the two.
        /// </summary>
        private static void PermitsTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var tr in rows)
            {
                var cols = tr.FindElements(By.TagName("td"));
                // This call is outside the try, so a row without a th throws out of the method and
                // ends the reading of the whole table.
                var header = tr.FindElement(By.TagName("th"));
                if (cols.Count == 4)
                {
                    try
                    {
                        // Only RE-ROOF permits whose header holds a date with more than four
                        // digits count. The first four characters of the header are taken as the
                        // year.
                        if (cols[2].Text == "RE-ROOF" && CF.GetNumbersOnly(header.Text).Length > 4)
                        {
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName, false);
                                // For example, a header of '2015-06-10' gives '2015'.
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(header.Text.Substring(0, 4));
                            }
                            else
                            {
                                // Convert.ToInt32 throws on empty or non-numeric text, and the
                                // catch below logs it for that row.
                                var searchYear = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                var permitYear = Convert.ToInt32(CF.GetNumbersOnly(header.Text.Substring(0, 4)));
                                // Keeps the newer of the year already stored and the year on this
                                // permit. The break after it still stops at the first matching
                                // row.
                                if (searchYear > permitYear)
                                {
                                    hdCounty.UpdateRoofYear = searchYear.ToString();
                                }
                                else
                                {
                                    hdCounty.UpdateRoofYear = permitYear.ToString();
                                }
                            }

                            chrome.HighlightElement(header);
                            chrome.HighlightElement(cols[2]);
                            break;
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
        /// Rewrites raw site values on hdCounty into the program's own labels, one region per
        /// field, and fills defaults. The regions run in order and some depend on earlier ones: the
        /// construction rules read Stories after it gets its default, and the pool region relies on
        /// PoolSqFt holding digits only.
        /// </summary>
        private static void Translator()
        {
            #region Roof Shape

            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Compared upper-cased and trimmed. Any text not in the list keeps the form the
                // site gave it.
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
            // The empty-string check above skips translation, but only null gets the fallback
            // label. An empty string is left as it is.
            if (hdCounty.RoofShape == null) hdCounty.RoofShape = "USE BING";

            #endregion

            #region Wall Height

            // 'STD' and a missing wall height both end as '8', and any other value stays
            // unchanged.
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                switch (hdCounty.WallHeight)
                {
                    case "STD": hdCounty.WallHeight = "8"; break;
                }
            }
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }
            #endregion

            #region FOUNDATION

            // The tests are independent ifs, so a later match wins: text holding both 'SLAB' and
            // 'CONCRETE PIERS' ends as piers.
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Only this trimmed copy is tested. When nothing matches, FoundationType keeps its
                // original untrimmed text.
                string foundationSubString = hdCounty.FoundationType.Trim();
                if (foundationSubString.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (foundationSubString.Contains("SLAB") || foundationSubString.Contains("N/A") || foundationSubString.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (foundationSubString.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            #endregion

            #region Flooring

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // When the site lists flooring as "A/B;C", slashes inside a name become '*' and
                // semicolons become the separator. For example "CERA/CLAY;CARPET" becomes
                // "CERA*CLAY/CARPET", which is why the tile case matches "CERA*CLAY".
                if (hdCounty.Flooring.Contains(";"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                }
                // Each floor type gets an equal share by count: one entry gives 100, two give 50
                // each, three give 33 each. Four or more entries leave all percentages unset, and
                // a type listed twice still gets the same single share.
                var flooring = hdCounty.Flooring.Split('/');
                foreach (var s in flooring)
                {
                    // Names not in any case add no percentage but still count toward the share,
                    // for example 'CARPET/LAMINATE' gives Carpet 50 and nothing for the other
                    // entry.
                    switch (s.Trim())
                    {
                        case "WOOD":
                        case "HARDWOOD":
                        case "PLK":
                        case "MIN PLYWD":
                            if (flooring.Length == 1) hdCounty.Hardwood = "100";
                            else if (flooring.Length == 2) hdCounty.Hardwood = "50";
                            else if (flooring.Length == 3) hdCounty.Hardwood = "33";
                            break;
                        case "CARPET":
                            if (flooring.Length == 1) hdCounty.Carpet = "100";
                            else if (flooring.Length == 2) hdCounty.Carpet = "50";
                            else if (flooring.Length == 3) hdCounty.Carpet = "33";
                            break;
                        case "TILE":
                        case "CERA*CLAY":
                        case "CERA":
                        case "CERMC":
                            if (flooring.Length == 1) hdCounty.Tile = "100";
                            else if (flooring.Length == 2) hdCounty.Tile = "50";
                            else if (flooring.Length == 3) hdCounty.Tile = "33";
                            break;
                        case "VINYL":
                        case "SHT VINYL":
                        case "VINYL TILE":
                            if (flooring.Length == 1) hdCounty.Vinyl = "100";
                            else if (flooring.Length == 2) hdCounty.Vinyl = "50";
                            else if (flooring.Length == 3) hdCounty.Vinyl = "33";
                            break;
                        case "TERRAZZO":
                            if (flooring.Length == 1) hdCounty.Terrazzo = "100";
                            else if (flooring.Length == 2) hdCounty.Terrazzo = "50";
                            else if (flooring.Length == 3) hdCounty.Terrazzo = "33";
                            break;
                    }
                }
            }
            #endregion

            #region STRUCTURE TYPE

            // "SFR EXCEPT"-style text containing "EXCEPT SFR" is normalized to "SFR" first, so the
            // switch below can map it to Single Family.
            if (hdCounty.StructureType != null && hdCounty.StructureType.Contains("EXCEPT SFR"))
                hdCounty.StructureType = "SFR";

            if (hdCounty.StructureType != null)
                hdCounty.StructureType = hdCounty.StructureType.Trim();

            // A null StructureType matches no case and stays null, and any unlisted text stays as
            // the site gave it.
            switch (hdCounty.StructureType)
            {
                case "SGI PILING":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    // Piling homes also override the foundation, which takes priority over the
                    // Slab default set at the end.
                    hdCounty.FoundationType = "Piers (elevated)";
                    break;
                // All of these raw codes and texts become a single family home with one family and
                // one unit.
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
                // Multi-family values are kept as the site's own text and Families is not set.
                case "MULTI FAM":
                case "MULTI-FAMI (000800)":
                    break;
                // Condos get only the label, and Families and UnitsInBuilding keep whatever they
                // already held.
                case "CONDOMINIA (000400)":
                case "CONDO HGH":
                    hdCounty.StructureType = "Condo";
                    break;
                // Every townhouse is labelled as an end unit, with one unit and one family.
                case "TOWNHOUSE":
                    hdCounty.StructureType = "Townhouse (End Unit)";
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.Families = "1";
                    break;
            }
            #endregion

            #region Square Feet

            // Only values that still contain a comma are cleaned. Values without one are left
            // unchanged.
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }
            #endregion

            // Removes a trailing ".0", for example "2.0" becomes "2". The Stories reader already
            // drops fractions, so this matters only for values set elsewhere.
            if (!string.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");

            #region Roof Material

            //Translate site values to QR values
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Matched on trimmed text but case-sensitively, so 'Shingle' would not match
                // 'SHINGLE'. Unmatched values stay as they were read.
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "DIMEN/TIMB": hdCounty.RoofMaterial = "Wood Shingle"; break;
                    case "SHINGLE":
                    case "ASP/COM SH":
                    case "Asphalt or Composition Shingle":
                    case "COMP SHNGL":
                    case "COMP HEAVY":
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
                    // This combined text must match exactly, including the semicolon and the
                    // spaces.
                    case "BUILT-UP; MODULAR MT": hdCounty.RoofMaterial = "Tar and Gravel"; break;
                    case "ANOD GALV": hdCounty.RoofMaterial = "Other"; break;
                }
            }

            #endregion

            #region Number of Stories

            if (hdCounty.Stories == null) hdCounty.Stories = "1";
            // A missing or zero story count becomes one story, and the construction rules below
            // compare Stories against "2".
            if (hdCounty.Stories == "0") hdCounty.Stories = "1";
            #endregion

            #region Construction Type

            // Two passes run in turn, a frame pass and then a masonry pass, and the masonry pass
            // tests the text the frame pass may already have rewritten. For example, 'BD/BATTEN
            // and 10% FACE BRICK' on a one-story home matches nothing in the frame pass, so the
            // masonry pass then sees 'BRICK' and sets Solid Brick.
            if (hdCounty.Construction != null)
            {
                //Check For Frame First
                if (hdCounty.Construction.Contains("BD/BTN ABV") || hdCounty.Construction.Contains("BD/BTN AVG"))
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
                else if (hdCounty.Construction.Contains("AVERAGE"))
                {
                    // 'AVERAGE' text that matched nothing earlier clears both fields to empty
                    // strings, so nothing in the masonry pass can match it afterwards.
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }
                else if (hdCounty.Construction.Contains("BD/BATTEN and 10% FACE BRICK") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 67% - Frame 33%";
                }
                else if (hdCounty.Construction.Contains("AL SIDING"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }






                //Check for Masonry
                if (hdCounty.Construction.Contains("CONCRE SID") || hdCounty.Construction.Contains("CON.STUCCO"))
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
                else if ((hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) || (hdCounty.Construction.Contains("CONC BLOCK")) || hdCounty.Construction.Contains("CON.STUCCO"))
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
                    // Only Construction changes here. ConstructionType keeps whatever the frame
                    // pass set, or stays unset.
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                //Still Can't Find
                else if (hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("Wood")) hdCounty.ConstructionType = "Frame";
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
            #endregion

            #region Pool?
            // Marks no pool only when both the label and the size are missing; the later checks
            // rely on "None" to skip the size classification.
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                int total = 0;
                string temp = hdCounty.PoolSqFt;

                for (int x = 0; x < temp.Length; x++)
                {
                    char c = temp[x];
                    // Builds the integer one digit at a time, assuming PoolSqFt holds only digits,
                    // for example "640" gives 6, then 64, then 640. Any other character adds its
                    // code offset from '0' instead of a digit, so the result is only meaningful
                    // for the digit-only text that GetNumbersOnly produced.
                    total *= 10;
                    total += (c - '0');
                }

                // The large-pool cutoff here is 600 and up, while ExtraFeaturesTable uses strictly
                // more than 600, so a pool of exactly 600 square feet is labelled small there and
                // large here. This pass runs last, so its label wins.
                if (total > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            // A pool label with no square footage defaults to the large category.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None") hdCounty.Pool = "Inground - large > 600 sq. ft.";
            // Sets the enclosure flag when both sizes are known, the same pairing
            // ExtraFeaturesTable applies as it reads the rows.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }
            #endregion

            #region Garage Type

            // Only the codes GDF, GAF, CAR, UFG and FGR are recognized. They are tested in that
            // order, so text holding two codes takes the first one.
            if (!String.IsNullOrEmpty(hdCounty.Garage))
            {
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
                    // 'CAR' is tested before the UFG and FGR codes, so text holding both is
                    // treated as a carport.
                    hdCounty.GarageType1 = "Carport";
                }
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    // One-story and 1.5-story homes get attached garages, and taller homes get
                    // built-in. Because of the parentheses, "1.5" is tested even when Stories is
                    // null or empty.
                    if ((!String.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }

                }
                // Falls back to the sketch only when no type matched and no garage size is known.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            #endregion

            #region Porches and Decks Details

            if (!String.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // Several areas of one kind come joined by '*', for example "120*80", and each
                // becomes its own entry. Empty pieces from leading or trailing '*' are skipped.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    var opList = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var A in opList)
                    {
                        if (!String.IsNullOrEmpty(A) && A != "")
                        {
                            // Each entry is the porch kind, a comma and the area with 'sf' added,
                            // for example '120*80' gives 'Porch - Open , 120sf' and 'Porch - Open
                            // , 80sf'.
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + A + "sf");
                        }
                    }
                }
                else
                {
                    var ipList = hdCounty.OpenPorch;
                    // The single-value form has no space after the comma, so one open porch of 120
                    // gives 'Porch - Open ,120sf'.
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + ipList + "sf");
                }

            }
            if (!String.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    var opList = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var A in opList)
                    {
                        if (!String.IsNullOrEmpty(A) && A != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + A + "sf");
                        }
                    }
                }
                else
                {
                    var ipList = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + ipList + "sf");
                }
            }
            if (!String.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    var opList = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var A in opList)
                    {
                        if (!String.IsNullOrEmpty(A) && A != "")
                        {
                            // Enclosed porches are always recorded as the 50% kind, and both forms
                            // put no space after the comma.
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + A + "sf");
                        }
                    }
                }
                else
                {
                    var ipList = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + ipList + "sf");
                }
            }
            // Patio text may come from either the sketch-area reader or the extra-features reader,
            // and the same split rule applies to both.
            if (!String.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    var opList = hdCounty.Patios.Trim().Split('*');
                    foreach (var A in opList)
                    {
                        if (!String.IsNullOrEmpty(A) && A != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + A + "sf");
                        }
                    }
                }
                else
                {
                    var ipList = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + ipList + "sf");
                }
            }

            // No reader in this file writes Deck, so a Wood Deck entry appears only when the
            // record already held a deck value.
            if (!String.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    var opList = hdCounty.Deck.Trim().Split('*');
                    foreach (var A in opList)
                    {
                        if (!String.IsNullOrEmpty(A) && A != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + A + "sf");
                        }
                    }
                }
                else
                {
                    var ipList = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + ipList + "sf");
                }
            }
            #endregion

            #region Lazy Defaults

            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";

            if (!String.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Dashes in the date become slashes. The order of the date's parts is not changed.
                if (hdCounty.PurchaseDate.Contains("-")) hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }

            if (!String.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // Clears currency formatting so only digits remain, for example "$125,000.00"
                // becomes "125000".
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                // This runs after the digit filter, so it only changes a price that had no comma
                // but ended in '.00', for example '$900.00' gives '900'.
                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            // Repeats the Fireplaces default above. The outcome is the same either way.
            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            if (String.IsNullOrEmpty(hdCounty.Pool))
            {
                hdCounty.Pool = "None";
                // Clearing the enclosure flag here keeps it false whenever no pool is recorded.
                hdCounty.PoolScreenedEnclosure = false;
            }
            // Central heat and air defaults to Yes when the site gives no air-conditioning value,
            // and the air-conditioning reader only ever sets Yes.
            if (String.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";
            // The Slab default applies only when no foundation was read and no piling home set
            // piers in the structure region above.
            if (String.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";

            #endregion
        }
    }
}
