/*
 * Drives a browser through the county appraiser's property search, scrapes one property's details
 * into a shared HomeDetails record, and then rewrites those values into the fixed wording the rest
 * of the program expects. OpenCounty is the entry point. It resets the per-run static state, opens
 * and configures the browser, and steps through the search form, the result list and the parcel
 * page in that order. It then runs Translator and the manual-entry warnings in a finally block, so
 * they run even after a failure. ParcelPage chooses each HTML table by its text or id and hands it
 * to a table parser, and every parser writes into the static hdCounty record while reporting
 * progress through infoBox and highlighting cells through chrome. The pool flags set during
 * parsing are read afterwards by CheckForCountyWarnings, and because all of this state is static,
 * two overlapping lookups would read and overwrite each other's values.
 */
using System;

namespace CyviRix
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Automation;
    using OpenQA.Selenium;

    /// <summary>
    /// The t_ county walton.
    /// </summary>
    public static class T_CountyWalton
    {
        /// <summary>
        /// The county name.
        /// </summary>
        private static readonly string countyName = "Walton";

        /// <summary>
        /// The site name.
        /// </summary>
        private static readonly string siteName = "Walton County Appraiser";

        /// <summary>
        /// The base url.
        /// </summary>
        private static readonly string baseURL =
            "https://beacon.schneidercorp.com/Application.aspx?AppID=835&LayerID=15172&PageTypeID=2&PageID=6827";

        /// <summary>
        /// Gets or sets the browser.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }

        /// <summary>
        /// Gets or sets the chrome.
        /// </summary>
        private static AutomateChrome chrome { get; set; }

        /// <summary>
        /// The hd county.
        /// </summary>
        private static HomeDetails hdCounty;

        /// <summary>
        /// The info box.
        /// </summary>
        private static FormSiteInfo infoBox;

        /// <summary>
        /// The building table visited count.
        /// </summary>
        private static int buildingTableVisitedCount;

        /// <summary>
        /// The address found.
        /// </summary>
        private static bool addressFound;

        /// <summary>
        /// The log file path.
        /// </summary>
        private static string logFilePath;

        /// <summary>
        /// The pool detected.
        /// </summary>
        private static bool poolDetected;

        /// <summary>
        /// The pool enclosure detected.
        /// </summary>
        private static bool poolEnclosureDetected;

        /// <summary>
        /// The use new garages.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;

        /// <summary>
        /// The open county.
        /// </summary>
        /// <param name="HDCounty">
        /// The h d county.
        /// </param>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // The per-run flags and the record's Error flag are cleared first, because the class
            // is static and otherwise keeps them from the previous lookup. Without this, a pool
            // found on an earlier property would raise a warning for this one.
            addressFound = false;
            hdCounty = HDCounty;
            hdCounty.Error = false;
            poolDetected = false;
            poolEnclosureDetected = false;
            // New lists replace any left on the record, so the entries Translator adds for
            // porches, patios and decks, and any garage entries, start from empty instead of being
            // appended to an earlier run's list.
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();
            // A new browser wrapper is created on every call, named after the site; the chrome
            // property is only set from it once an instance has been started below.
            browser = new AutomateChrome(siteName);

            // When logging is on, the log path is built from the shared logging folder and the
            // site name, and any file already at that path is deleted before the lookup starts.
            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(logFilePath))
                {
                    File.Delete(logFilePath);
                }
            }

            // The status window is created before the try block so that the finally block can
            // update it even when browser start-up throws.
            infoBox = new FormSiteInfo(null, siteName);
            try
            {
                // If the first attempt to start an instance returns false, one more attempt is
                // made with the same arguments.
                var ok = browser.CreateNewInstance(true, true, false, false);
                if (!ok && browser is AutomateChrome)
                {
                    ok = browser.CreateNewInstance(true, true, false, false);
                }
                chrome = browser as AutomateChrome;
                // With an implicit wait of one second, each driver lookup for a missing element
                // gives up after about a second, which keeps the many existence checks below
                // short. A page load longer than five seconds throws, and the catch block below
                // then marks the record as failed.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);

                // Navigation goes to the fixed search address held in baseURL; the window is
                // maximized afterwards.
                browser.GoTo(baseURL);
                browser.Maximize();

                // The terms link and a possible Close link are clicked only when present, so a
                // session that does not show them goes straight on to the search.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }
                if (browser.LinkByTextExists("Close"))
                {
                    browser.LinkByTextClick("Close");
                }

                CF.WaitUsingTicks(3);

                // page 1 or 2 
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress"))
                {
                    // The three page checks run one after another, not as alternatives, so a
                    // single call can move from the search form through the result list to the
                    // parcel page. Each check sees whatever page the previous step left behind.
                    SearchPage();
                }

                // 3rd page
                if (browser.SpanByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress"))
                {
                    ResultPage();
                }

                // last page
                if (browser.DivByTextExists("Parcel Summary"))
                {
                    // The parcel page is recognized by a div with the text "Parcel Summary". If no
                    // step reaches it, nothing is scraped, but the finally block still translates
                    // and finishes the record.
                    ParcelPage();
                }
            }
            catch (Exception ex)
            {
                // Any exception from start-up, navigation or an unguarded parser is logged under
                // the site name and sets Error. The page steps after the failing one are skipped.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Translator runs in the finally block, so whatever was scraped, even after a
                // failure, is normalized and given defaults before the record is marked finished.
                Translator();
                // This modal box blocks until the user clicks OK, so the pool warnings and the
                // final status update wait for that acknowledgement.
                MessageBox.Show(
                    infoBox,
                    "The Porch, Deck, Patio & Garage Details are on the Building Sketch. " +
                    "These items must be entered manually into BelmeRo. Review the Building Sketch and add any items needed. " +
                    "\n\nClicking the 'OK' button confirms that you understand this message.",
                    @"County Warning Notification",
                    MessageBoxButtons.OK);

                CheckForCountyWarnings();
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);

                // Finished is set last, after translation, both message boxes and the final status
                // update.
                CF.WaitUsingTicks(4);
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// The check for county warnings.
        /// </summary>
        private static void CheckForCountyWarnings()
        {
            // Only one message is shown. The combined case is tested first, so a property with
            // both a pool and an enclosure gets the joint warning instead of two separate ones.
            // Both flags are set by ExtraFeaturesTable, which records that a feature exists but
            // reads no size for it.
            if (poolDetected && poolEnclosureDetected)
            {
                MessageBox.Show(
                    infoBox,
                   "A Pool and a Pool Enclosure were detected but no details about the size was found. " +
                    "\n\n Press 'OK' to achnknowledge that these items must be entered manually.",
                    @"County Warning Notification",
                    MessageBoxButtons.OK);
            }
            else if (poolDetected)
            {
                MessageBox.Show(
                    infoBox,
                   "A Pool was detected but no details about the size was found. " +
                    "\n\n Press 'OK' to achnknowledge that the Pool Details must be entered manually.",
                    @"County Warning Notification",
                    MessageBoxButtons.OK);
            }
            else if (poolEnclosureDetected)
            {
                MessageBox.Show(
                    infoBox,
                   "A Pool Enclosure was detected but no details about the size was found. " +
                    "\n\n Press 'OK' to achnknowledge that the Pool Details must be entered manually.",
                    @"County Warning Notification",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The parcel page.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName);

            // All tables are fetched at once, and each table is tested against every condition
            // below. A table whose text matches more than one test is therefore parsed by more
            // than one parser.
            IList<IWebElement> tablesOnPage = chrome._driver.FindElements(By.TagName("Table"));

            foreach (IWebElement table in tablesOnPage)
            {
                // A table's Text includes the text of every nested element, so "Parcel ID"
                // appearing anywhere in a table sends it to SummaryTable.
                if (table.Text.Contains("Parcel ID"))
                {
                    SummaryTable(table);
                }

                // Either label routes the building table here; the parser itself accepts several
                // spellings of each field label.
                if (table.Text.Contains("Bathrooms") || table.Text.Contains("Heated Area"))
                {
                    ResidentialBuildingsTable(table);
                }

                if (table.Text.Contains("Sale Date"))
                {
                    SalesTable(table);
                }

                // The extra features and permits grids are matched by element id rather than by
                // text, so they are found only while the page keeps those ids.
                if (table.GetAttribute("id") == "ctlBodyPane_ctl08_ctl01_gvwExtraFeatures")
                {
                    ExtraFeaturesTable(table);
                }

                if (table.GetAttribute("id") == "ctlBodyPane_ctl11_ctl01_grdPermits")
                {
                    PermitsTable(table);
                }
            }
        }

        /// <summary>
        /// The search page.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                // A parcel number already on the record is preferred: it goes into the parcel box
                // and that section's search button is clicked. The address search runs only when
                // the parcel number is null, empty or blank.
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl03_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl03_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    // The address search uses the address box in a different page section from the
                    // parcel search, each with its own search button.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }

                // This loop waits, for up to 30 seconds, until the search box is gone or the result
                // count shows up. A search that never leaves the page ends the wait at that limit.
                DateTime start = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress")
                       && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount")
                       && CF.ElapsedTime(start) < 30)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with their stack trace and swallowed, so OpenCounty still goes
                // on to check for the result list and the parcel page.
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    siteName);
            }
        }

        /// <summary>
        /// The result page.
        /// </summary>
        private static void ResultPage()
        {
            // The user is asked to pick the property. The loop below waits up to 30 seconds for
            // the result count span to disappear, that is, for the page to leave the list.
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            DateTime start = DateTime.Now;
            // If the 30 seconds run out while the list is still shown, the method returns anyway,
            // and the parcel-page check in OpenCounty then finds nothing to scrape.
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30)
            {
                CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// The summary table.
        /// </summary>
        /// <param name="t">
        /// The t.
        /// </param>
        private static void SummaryTable(IWebElement t)
        {
            IList<IWebElement> rowsOnTable = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowsOnTable)
            {
                try
                {
                    // Each data row is expected to hold its label in a th and its value in one td.
                    // FindElement throws when a row has no th; that exception is caught for this
                    // row only, so the next row is still read.
                    IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                    IWebElement header = row.FindElement(By.TagName("th"));

                    if (cells.Count == 1 && !string.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        // Only the "Parcel ID" label is used. For any other label, continue skips
                        // the early-exit test below and moves to the next row.
                        switch (header.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName);
                                // The trimmed parcel number read here replaces any parcel number
                                // the search was started with.
                                hdCounty.ParcelNumber = cells[0].Text.Trim();
                                chrome.HighlightElement(cells[0]);
                                break;

                            default:
                                continue;
                        }
                    }

                    // The loop ends once a parcel number is set. Rows that fail the one-cell test
                    // also reach this check, so a parcel number present before the lookup can end
                    // the loop on such a row.
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog(
                        "Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// The residential buildings table.
        /// </summary>
        /// <param name="t">
        /// The t.
        /// </param>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                // The counter is incremented on every call and is not reset by OpenCounty.
                buildingTableVisitedCount++;
                // Unlike most other parsers, one try block covers the whole table, so an exception
                // on any row stops parsing of the remaining rows.
                IList<IWebElement> rowsOnTable = t.FindElements(By.TagName("tr"));

                foreach (IWebElement row in rowsOnTable)
                {
                    IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                    // Rows without a th are skipped before FindElement is called, because that
                    // call would throw and end parsing of the whole table.
                    if (row.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement header = row.FindElement(By.TagName("th"));

                    // Only label rows with exactly one non-blank value cell are read. Several
                    // label spellings map to the same field, so different page layouts fill the
                    // same properties, and a later matching row overwrites an earlier one.
                    if (cells.Count == 1 && !string.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                // The structure type is stored untrimmed; Translator trims it
                                // before matching.
                                hdCounty.StructureType = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName);
                                hdCounty.YearBuilt = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName);
                                // Square feet is passed through CF.GetNumbersOnly before storing;
                                // the other text fields are stored as shown.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(cells[0].Text);
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                hdCounty.Construction = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
                                // Both roof labels fill RoofShape, so if both appear, the later
                                // row wins.
                                hdCounty.RoofShape = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName);
                                hdCounty.RoofMaterial = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName);
                                hdCounty.Flooring = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName);
                                hdCounty.PrimaryHeatSource = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName);
                                chrome.HighlightElement(cells[0]);
                                string air = cells[0].Text;

                                // The air-conditioning value is used only to set "Yes", and only
                                // when it contains upper-case "CENTRAL". Any other value leaves
                                // the field unchanged, and Translator later defaults an empty
                                // value to "Yes" as well.
                                if (!string.IsNullOrWhiteSpace(air) && air.Contains("CENTRAL"))
                                {
                                    hdCounty.CentralHeatAndAir = "Yes";
                                }

                                break;

                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName);
                                string bathTotal = cells[0].Text;
                                chrome.HighlightElement(cells[0]);

                                // When a full count is already on the record, from an earlier
                                // "Full Bathrooms" row or from before the lookup, that stored
                                // count is re-split and this row's total is ignored. The total is
                                // used only when no full count exists yet.
                                if (!string.IsNullOrEmpty(bathTotal))
                                {
                                    if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                    {
                                        if (hdCounty.FullBathCount.Contains("."))
                                        {
                                            // The stored count is split on the period. The part
                                            // before it, passed through CF.GetNumbersOnly, becomes
                                            // the full count, and any part after it other than "0"
                                            // adds exactly one half bath.
                                            var containOnPeriod = hdCounty.FullBathCount.Split('.');
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(containOnPeriod[0]);

                                            if (containOnPeriod.Length >= 2 && containOnPeriod[1] != "0")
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
                                            // A stored count without a period is kept as the full
                                            // count after CF.GetNumbersOnly, and the full bath
                                            // type is set.
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else if (bathTotal.Contains("."))
                                    {
                                        // The total is split on the period. For example, "3.5"
                                        // gives full "3". A fraction other than "0" counts as
                                        // exactly one half bath.
                                        var containOnPeroid = bathTotal.Split('.');
                                        hdCounty.FullBathCount = containOnPeroid[0].Trim();

                                        if (containOnPeroid.Length >= 2 && containOnPeroid[1].Trim() != "0")
                                        {
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                            hdCounty.HalfBathCount = "1";
                                        }

                                        // A full count of "0", as from "0.5", leaves the full bath
                                        // type unset, while the half bath is still recorded.
                                        if (hdCounty.FullBathCount != "0")
                                        {
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else
                                    {
                                        // Without a period, the total is taken whole as the full
                                        // count, untrimmed, and no half bath is recorded.
                                        hdCounty.FullBathCount = bathTotal;
                                        hdCounty.FullBathType = "Full Builders Grade";
                                    }
                                }

                                break;

                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName);
                                // This label sets the full count directly; a "Bathrooms" row read
                                // after it would then re-split this value instead of using its own
                                // total.
                                hdCounty.FullBathCount = cells[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Half Bathrooms":
                                // A half count from this row can be overwritten with "1" by a
                                // later "Bathrooms" row whose value has a fraction.
                                hdCounty.HalfBathCount = cells[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName);
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Stories":
                                // The " Stories" suffix is removed and only the part before any
                                // period is kept, so "2.0 Stories" gives "2" and "1.5 Stories"
                                // gives "1".
                                string[] updateStories = cells[0].Text.Replace(" Stories", "").Trim().Split('.');
                                infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName);
                                hdCounty.Stories = updateStories[0].Trim();
                                chrome.HighlightElement(cells[0]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(
                    "Error in ResidentialBuildingTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    siteName);
            }
        }

        /// <summary>
        /// The building area types table.
        /// </summary>
        /// <param name="t">
        /// The t.
        /// </param>
        private static void BuildingAreaTypesTable(IWebElement t)
        {
            // Area rows are keyed by the code in the th. A matching row needs at least two td
            // cells with a non-blank first cell, and the second cell supplies the area.
            IList<IWebElement> rowsOnTable = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowsOnTable)
            {
                try
                {
                    IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                    IWebElement header = row.FindElement(By.TagName("th"));

                    if (cells.Count >= 2 && !string.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "FGR":
                            case "UFG":
                                infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName);
                                // Each garage-type code adds a new Garages entry whose area comes
                                // from CF.GetNumbersOnly applied to the second cell, so several
                                // garage rows produce several list entries.
                                hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(cells[1].Text), true));
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "UDG":
                            case "DGR":
                                infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName);
                                hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(cells[1].Text), true));
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "CAR":
                                infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName);
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cells[1].Text), true));
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "FOP":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName);
                                // Porch and patio codes store the raw second-cell text. A later
                                // row with the same code replaces the earlier value instead of
                                // adding to it.
                                hdCounty.OpenPorch = cells[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "FEP":
                                infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName);
                                hdCounty.EnclosedPorch = cells[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "FSP":
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName);
                                hdCounty.ScreenedPorch = cells[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "PTO":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                // Patios written here can also be set by ExtraFeaturesTable;
                                // whichever parser runs later keeps its value.
                                hdCounty.Patios = cells[1].Text;
                                chrome.HighlightElement(header);
                                chrome.HighlightElement(cells[1]);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog(
                        "Error in BuildingAreaTypesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                        siteName);
                }
            }
        }

        /// <summary>
        /// The extra features table.
        /// </summary>
        /// <param name="t">
        /// The t.
        /// </param>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            IList<IWebElement> rowsOnTable = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowsOnTable)
            {
                try
                {
                    IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                    // A row with no th throws here and is logged, so only rows that have a th are
                    // examined.
                    IWebElement header = row.FindElement(By.TagName("th"));

                    // Rows need more than three td cells. The feature code is taken from the first
                    // cell and matched after trimming.
                    if (cells.Count > 3 && !string.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (cells[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                            case "POOL RES":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                                // A pool sets poolDetected and puts the placeholder "????" into
                                // Pool, because no size is read. CheckForCountyWarnings later
                                // tells the user to enter the pool by hand.
                                poolDetected = true;
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);
                                hdCounty.Pool = "????";

                                // The pool and enclosure branches each check for the other's
                                // value, so PoolScreenedEnclosure is set by whichever of the two
                                // rows comes second, in either order.
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
                                    hdCounty.PoolScreenedEnclosure = true;
                                break;

                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                                // A spa only sets the hot tub flag; no size or count is read.
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "FIREPLACE-C":
                            case "FIREPLACE":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName);
                                // Fireplaces takes the second cell's text as shown, and a later
                                // fireplace row replaces it.
                                hdCounty.Fireplaces = cells[1].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                hdCounty.Patios = cells[1].Text;
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);
                                break;

                            default:
                                // Enclosure codes are matched with Contains rather than equality,
                                // so codes with extra text around them still match.
                                if (cells[0].Text.Contains("POOLENCL") || cells[0].Text.Contains("POOLENCL AVG") ||
                                    cells[0].Text.Contains("SCR POL EN"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details",
                                        siteName);
                                    // The enclosure also gets the "????" placeholder, and its flag
                                    // drives the enclosure warning.
                                    hdCounty.ScreenedEnclosureSquareFeet = "????";
                                    poolEnclosureDetected = true;
                                    chrome.HighlightElement(cells[0]);
                                    chrome.HighlightElement(cells[1]);

                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;
                                }

                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog(
                        "Error in ExtraFeaturesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                        siteName);
                }
            }
        }

        /// <summary>
        /// The sales table.
        /// </summary>
        /// <param name="t">
        /// The t.
        /// </param>
        private static void SalesTable(IWebElement t)
        {
            // Sales are skipped when the global purchase flag is "Yes", which leaves PurchasePrice
            // and PurchaseDate as they already were on the record.
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                // This local variable hides the static chrome field within the method.
                var chrome = browser as AutomateChrome;

                if (chrome != null)
                {
                    IList<IWebElement> rowsOnTable = t.FindElements(By.TagName("tr"));

                    foreach (IWebElement row in rowsOnTable)
                    {
                        try
                        {
                            IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                            IWebElement header = row.FindElement(By.TagName("th"));

                            // The first row whose second cell yields more than four characters
                            // through CF.GetNumbersOnly supplies both price and date, and the loop
                            // stops, so rows below it are not read. A row that has no th or fewer
                            // than two td cells throws and falls into the empty catch.
                            if (CF.GetNumbersOnly(cells[1].Text).Length > 4)
                            {
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(cells[1].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName);
                                hdCounty.PurchaseDate = cells[0].Text.Trim();
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName);
                                chrome.HighlightElement(cells[1]);
                                chrome.HighlightElement(cells[0]);
                                break;
                            }
                        }
                        catch
                        {
                            // Do nothing its because there are three <td> and we only need the date and amount
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The permits table.
        /// </summary>
        /// <param name="t">
        /// The t.
        /// </param>
        private static void PermitsTable(IWebElement t)
        {
            IList<IWebElement> rowsOnTable = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowsOnTable)
            {
                IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                // This lookup sits outside the try block, so an exception here leaves the method.
                // It is not caught by ParcelPage and reaches the catch in OpenCounty, which sets
                // Error.
                IWebElement header = row.FindElement(By.TagName("th"));

                // Only rows with exactly four td cells are checked, and the first cell must be
                // exactly "ROOF".
                if (cells.Count == 4)
                {
                    try
                    {
                        if (cells[0].Text == "ROOF" && CF.GetNumbersOnly(header.Text).Length > 4)
                        {
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);
                                // The year is taken from the first four characters of the header
                                // text, so a header that starts with a four-digit year stores that
                                // year.
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(header.Text.Substring(0, 4));
                            }
                            else
                            {
                                // When a year is already on the record, the larger of the stored
                                // and new years is kept: a stored 2012 and a new 2018 give "2018".
                                // Convert.ToInt32 throws on text that is not numeric; that
                                // exception is caught and logged.
                                int currentRoofDate = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int newRoofDate = Convert.ToInt32(CF.GetNumbersOnly(header.Text.Substring(0, 4)));

                                if (currentRoofDate > newRoofDate)
                                {
                                    hdCounty.UpdateRoofYear = currentRoofDate.ToString();
                                }
                                else
                                {
                                    hdCounty.UpdateRoofYear = newRoofDate.ToString();
                                }
                            }

                            chrome.HighlightElement(header);
                            chrome.HighlightElement(cells[2]);
                            // The loop stops at the first row that passes the ROOF test, so later
                            // roof permits in the same table are not compared.
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error in PermitsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                            siteName);
                    }
                }
            }
        }

        /// <summary>
        /// The get items not mentioned.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            // Fixed defaults are filled in only for fields that are still null; an empty string is
            // left as it is.
            if (hdCounty.Fireplaces == null)
            {
                hdCounty.Fireplaces = "None";
            }

            if (hdCounty.Pool == null)
            {
                hdCounty.Pool = "None";
            }

            if (hdCounty.CentralHeatAndAir == null)
            {
                hdCounty.CentralHeatAndAir = "Yes";
            }

            if (hdCounty.FoundationType == null)
            {
                hdCounty.FoundationType = "Slab";
            }
        }

        /// <summary>
        /// The translator.
        /// </summary>
        private static void Translator()
        {
            // EqRoof
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Roof shape is compared upper-cased and trimmed, but an unmatched value keeps its
                // original text.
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

            // Only a null shape gets the placeholder, so an empty string stays empty here.
            if (hdCounty.RoofShape == null)
            {
                hdCounty.RoofShape = "USE BING";
            }

            // WallHeight
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        // "STD" is the only wall height value that is translated; other non-empty
                        // values pass through unchanged.
                        hdCounty.WallHeight = "8";
                        break;
                }
            }

            // WallHeight
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // An empty or missing wall height defaults to "8".
                hdCounty.WallHeight = "8";
            }

            // FoundationType
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // The tests use the trimmed original text, and each later match overrides an
                // earlier one, so text containing both "SLAB" and "CONCRETE PIERS" ends as "Piers
                // (elevated)". Contains is case-sensitive, so lower-case values are not mapped.
                var foundation = hdCounty.FoundationType.Trim();

                if (foundation.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (foundation.Contains("SLAB") || foundation.Contains("N/A") || foundation.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (foundation.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            // Flooring
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                string[] flooringTypes = new string[0];

                // When both separators appear, '/' is changed to '*' and ';' to '/'. The text is
                // then split on '/', so "CERA/CLAY;CARPET" gives "CERA*CLAY" and "CARPET".
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                    flooringTypes = hdCounty.Flooring.Split('/');
                }
                else if (hdCounty.Flooring.Contains(";"))
                {
                    // With only one kind of separator present, the text is split on that one; with
                    // none, the whole value is a single part.
                    flooringTypes = hdCounty.Flooring.Split(';');
                }
                else if (hdCounty.Flooring.Contains("/"))
                {
                    flooringTypes = hdCounty.Flooring.Split('/');
                }
                else
                {
                    flooringTypes = new[] { hdCounty.Flooring };
                }

                if (flooringTypes.Length != 0)
                {
                    foreach (var flooring in flooringTypes)
                    {
                        // Each recognized part gets an even share based on the number of parts:
                        // one part gives "100", two give "50", three give "33", and four or more
                        // set no share. For example, "CARPET/TILE" gives Carpet "50" and Tile
                        // "50". A part that matches no case still counts toward the number of
                        // parts.
                        switch (flooring.Trim())
                        {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                                if (flooringTypes.Length == 1)
                                    hdCounty.Hardwood = "100";
                                else if (flooringTypes.Length == 2)
                                    hdCounty.Hardwood = "50";
                                else if (flooringTypes.Length == 3) hdCounty.Hardwood = "33";

                                break;

                            case "CARPET":
                                if (flooringTypes.Length == 1)
                                    hdCounty.Carpet = "100";
                                else if (flooringTypes.Length == 2)
                                    hdCounty.Carpet = "50";
                                else if (flooringTypes.Length == 3) hdCounty.Carpet = "33";

                                break;

                            case "TILE":
                            // "CERA*CLAY" exists because of the separator swap above, which turns
                            // "CERA/CLAY" into one part when ';' is also present.
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                            case "CLAY":
                            case "HARDTILE":
                            case "CONC FINSH":
                                if (flooringTypes.Length == 1)
                                    hdCounty.Tile = "100";
                                else if (flooringTypes.Length == 2)
                                    hdCounty.Tile = "50";
                                else if (flooringTypes.Length == 3) hdCounty.Tile = "33";

                                break;

                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                                if (flooringTypes.Length == 1)
                                    hdCounty.Vinyl = "100";
                                else if (flooringTypes.Length == 2)
                                    hdCounty.Vinyl = "50";
                                else if (flooringTypes.Length == 3) hdCounty.Vinyl = "33";

                                break;

                            case "TERRAZZO":
                                if (flooringTypes.Length == 1)
                                    hdCounty.Terrazzo = "100";
                                else if (flooringTypes.Length == 2)
                                    hdCounty.Terrazzo = "50";
                                else if (flooringTypes.Length == 3) hdCounty.Terrazzo = "33";

                                break;

                            case "LAMINATE":
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                                if (flooringTypes.Length == 1)
                                    hdCounty.Laminate = "100";
                                else if (flooringTypes.Length == 2)
                                    hdCounty.Laminate = "50";
                                else if (flooringTypes.Length == 3) hdCounty.Laminate = "33";

                                break;
                        }
                    }
                }
            }

            // StructureType
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // Any type text containing "EXCEPT SFR" is first reduced to "SFR", so it lands in
                // the single-family case below.
                if (hdCounty.StructureType.Contains("EXCEPT SFR"))
                    hdCounty.StructureType = "SFR";

                if (hdCounty.StructureType != null)
                    hdCounty.StructureType = hdCounty.StructureType.Trim();

                // The match is exact and case-sensitive after trimming. Unlisted types keep their
                // scraped text, and the multi-family cases leave the record unchanged.
                switch (hdCounty.StructureType)
                {
                    case "SGI PILING":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        // FoundationType is set here after the foundation mapping above has
                        // already run, so this value is not remapped; the later default replaces
                        // only an empty foundation.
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
                    case "SINGLE":
                        // Single-family and mobile-home types also fix the family and unit counts
                        // at "1".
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

                    case "XXXXXX":
                        hdCounty.StructureType = "Duplex";
                        hdCounty.UnitsInBuilding = "2";
                        hdCounty.Families = "2";
                        break;

                    case "CONDOMINIA (000400)":
                    case "CONDO HGH":
                    case "CONDO":
                        // Condo types change only the structure wording; families and units keep
                        // whatever values they had.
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

            // SquareFeet
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                if (hdCounty.SquareFeet.Contains(","))
                {
                    // Square feet is passed through CF.GetNumbersOnly again only when it still
                    // contains a comma.
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }

            // Stories
            if (!string.IsNullOrEmpty(hdCounty.Stories)) hdCounty.Stories = hdCounty.Stories.Replace(".0", "");

            // RoofMaterial
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Roof material is matched exactly after trimming, without case folding, and
                // unmatched values pass through unchanged.
                switch (hdCounty.RoofMaterial.Trim())
                {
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
                        // This value maps to the same "USE BING" placeholder used for a missing
                        // roof shape.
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

            // Stories defaults to "1" when it is missing or "0". This runs before the construction
            // and garage mappings, which test Stories for "2", "1" or "1.5".
            if (hdCounty.Stories == null)
                hdCounty.Stories = "1";

            if (hdCounty.Stories == "0")
                hdCounty.Stories = "1";

            // Construction
            if (hdCounty.Construction != null)
            {
                // The else-if chain stops at the first match, so the order of the branches decides
                // the result. For example, "BD/BTN AVG" is matched by this first branch as wood
                // siding before the later test that clears any text containing "AVG".
                if (hdCounty.Construction.Contains("BD/BTN ABV") || hdCounty.Construction.Contains("BD/BTN AVG") ||
                    hdCounty.Construction.Contains("WD FRM/PNL (08)"))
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
                    // Average-grade text without stucco or brick sets both wall fields to empty
                    // strings.
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }
                else if (hdCounty.Construction.Contains("BD/BATTEN and 10% FACE BRICK") && hdCounty.Stories == "2")
                {
                    // This branch applies only to two-story buildings; with one story the same
                    // text falls through to the brick test further down.
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 67% - Frame 33%";
                }
                else if (hdCounty.Construction.Contains("AL SIDING"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }
                else if (hdCounty.Construction.Contains("ALUM/VINYL") ||
                         hdCounty.Construction.Contains("VINYL SIDING (28)") ||
                         hdCounty.Construction.Contains("Vinyl Side (52)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE") ||
                         hdCounty.Construction.Contains("SINGLE SID (04)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if (hdCounty.Construction.Contains("CONCRE SID") || hdCounty.Construction.Contains("CON.STUCCO") ||
                         hdCounty.Construction.Contains("CB STUCCO"))
                {
                    // Stucco and concrete-siding codes are tested before the brick branch, so a
                    // value naming both a stucco code and brick maps to stucco.
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK"))
                {
                    // Any remaining text containing "BRICK" or "BRK" maps to solid brick.
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if ((hdCounty.Construction.Contains("STUCCO") &&
                          hdCounty.Construction.Contains("CONCRETE BLOCK")) ||
                         hdCounty.Construction.Contains("CONC BLOCK") || hdCounty.Construction.Contains("CON.STUCCO") ||
                         hdCounty.Construction.Contains("CB STUCCO; STONE") ||
                         hdCounty.Construction.Contains("CB STUCCO (17)"))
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
                    // Only the wall description changes here; ConstructionType keeps whatever
                    // value it had.
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if ((hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco")) ||
                         hdCounty.Construction.Contains("CONC BLOCK (15)"))
                {
                    // These tests use mixed-case "Concrete" and "Stucco" and are case-sensitive,
                    // so they match only values written in that case.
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

            // PoolSqFt
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";

            // Pool
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                // PoolSqFt is turned into an integer one character at a time by multiplying the
                // running sum by ten and adding the digit. "650" gives 6, then 65, then 650, which
                // is over 599 and selects the large-pool wording; "450" selects the 300 to 600
                // wording.
                int sum = 0;

                foreach (char digit in hdCounty.PoolSqFt)
                {
                    sum *= 10;
                    sum += digit - '0';
                }

                if (sum > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }

            // PoolScreenedEnclosure
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                // The enclosure flag is also set when an enclosure size and a pool size are both
                // present, independent of the flags set during parsing.
                hdCounty.PoolScreenedEnclosure = true;
            }

            // Garage
            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                // Garage codes are tested in order with Contains, so the first code found wins.
                // For "UFG" or "FGR", one or 1.5 stories give "Attached", and anything else gives
                // "Built in".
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
                    if (hdCounty.Stories == "1" || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }

                // When the garage text matched no code and no garage type or area had been set,
                // the user is pointed to the sketch.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            // OpenPorch
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // Several areas joined with '*' become one list entry each; for example, "120*80"
                // gives two open-porch entries, for 120 and 80 square feet. Empty pieces from
                // leading, trailing or doubled separators are dropped.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    var containsSpecialChar = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var openPorch in containsSpecialChar)
                    {
                        if (!string.IsNullOrEmpty(openPorch) && openPorch != "")
                        {
                            hdCounty.PorchDeckPatio.Add($"Porch - Open , {openPorch}sf");
                        }
                    }
                }
                else
                {
                    var openPorch = hdCounty.OpenPorch;
                    // A value without '*' becomes a single entry, added as scraped.
                    hdCounty.PorchDeckPatio.Add($"Porch - Open ,{openPorch}sf");
                }
            }

            // ScreenedPorch
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    // Screened, enclosed, patio and deck values follow the same '*' splitting rule
                    // as open porches, each with its own entry wording.
                    var containsSpecialChar = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var screenPorch in containsSpecialChar)
                    {
                        if (!string.IsNullOrEmpty(screenPorch) && screenPorch != "")
                        {
                            hdCounty.PorchDeckPatio.Add($"Porch - Screened , {screenPorch}sf");
                        }
                    }
                }
                else
                {
                    var screenPorch = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add($"Porch - Screened , {screenPorch}sf");
                }
            }

            // EnclosedPorch
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    var containsSpecialChar = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var enclosePorch in containsSpecialChar)
                    {
                        if (!string.IsNullOrEmpty(enclosePorch) && enclosePorch != "")
                        {
                            hdCounty.PorchDeckPatio.Add($"Porch - Enclosed - 50% ,{enclosePorch}sf");
                        }
                    }
                }
                else
                {
                    var enclosePorch = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add($"Porch - Enclosed - 50% ,{enclosePorch}sf");
                }
            }

            // Patios
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    var containsSpecialChar = hdCounty.Patios.Trim().Split('*');
                    foreach (var patios in containsSpecialChar)
                    {
                        if (!string.IsNullOrEmpty(patios) && patios != "")
                        {
                            hdCounty.PorchDeckPatio.Add($"Patio - Open , {patios}sf");
                        }
                    }
                }
                else
                {
                    var patios = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add($"Patio - Open , {patios}sf");
                }
            }

            // Deck
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    var containsSpecialChar = hdCounty.Deck.Trim().Split('*');
                    foreach (var decks in containsSpecialChar)
                    {
                        if (!string.IsNullOrEmpty(decks) && decks != "")
                        {
                            hdCounty.PorchDeckPatio.Add($"Wood Deck , {decks}sf");
                        }
                    }
                }
                else
                {
                    var decks = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add($"Wood Deck , {decks}sf");
                }
            }

            // Fireplaces
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            // PurchaseDate
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Dashes in the date become slashes, and surrounding spaces are trimmed.
                if (hdCounty.PurchaseDate.Contains("-"))
                    hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }

            // PurchasePrice
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // The dollar sign is replaced by a space and trimmed away. A comma sends the value
                // through CF.GetNumbersOnly, and any remaining ".00" is removed, in that order.
                if (hdCounty.PurchasePrice.Contains("$"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(","))
                    hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            // fireplace
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            // pool
            if (string.IsNullOrEmpty(hdCounty.Pool))
            {
                // An empty pool value also clears the enclosure flag, so the flag cannot stay set
                // with an empty pool.
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }

            // Central air and foundation fall back to "Yes" and "Slab" when they are still empty
            // at the end, including values that no earlier step filled.
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";

            if (string.IsNullOrEmpty(hdCounty.FoundationType))
                hdCounty.FoundationType = "Slab";
        }
    }
}
