/*
 * Drives a Chrome session through a county property appraiser web site to fill one HomeDetails
 * record, then rewrites the scraped text into the fixed values the rest of the program expects.
 * OpenCounty is the entry point: it resets the record, opens the browser, and walks the search,
 * result-list and parcel pages in that order, each step running only if its marker element is
 * present once the step before has finished. ParcelPage hands each HTML table to one table reader,
 * chosen by its text or id, and the readers write raw cell text into the static hdCounty record,
 * plus electrical permit years into QRGlobals.ho. Translator always runs afterwards from the
 * finally block, mapping those raw values and filling defaults before Finished is set. All state
 * sits in static fields, so each OpenCounty call replaces the record and browser held by the
 * previous one.
 */
using AngleSharp.Dom;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRix.Automation;
using System.ComponentModel.Design;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using System.Security.AccessControl;
using System.Windows.Forms;


namespace CyviRix
{
    public static class T_CountyHendry
    {
        private static readonly string countyName = "Hendry";
        /// <summary>
        /// siteName is passed to the browser session, to the status window and to every writeLog
        /// call, and it also forms the log file name.
        /// </summary>
        private static readonly string siteName = "Hendry County Appraiser";
        private static readonly string baseURL = "https://beacon.schneidercorp.com/Application.aspx?AppID=1105&LayerID=27399&PageTypeID=2&PageID=11144";
        /// <summary>
        /// Holds the AutomateChrome created in OpenCounty through its IAutomateBrowser interface;
        /// page-level helpers such as GoTo, LinkByTextClick, TextBoxByIdSetValue and SafehWnd are
        /// called through it.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }
        /// <summary>
        /// The same object as browser, cast to AutomateChrome in OpenCounty, so the table readers
        /// can reach _driver for FindElements and pass the cells they read to HighlightElement.
        /// </summary>
        private static AutomateChrome chrome { get; set; }
        /// <summary>
        /// The record being filled. It is the caller's own object, assigned in OpenCounty, so every
        /// write by the table readers and by Translator is visible to the caller directly.
        /// </summary>
        private static HomeDetails hdCounty;
        /// <summary>
        /// Receives a status message before each step; a new one is created on every OpenCounty
        /// call.
        /// </summary>
        private static FormSiteInfo infoBox;
        /// <summary>
        /// Incremented once per ResidentialBuildingsTable call; being static and not cleared by
        /// OpenCounty, it keeps counting across runs in the same process.
        /// </summary>
        private static int buildingTableVisitedCount;
        private static bool addressFound;
        /// <summary>
        /// Assigned only when hdCounty.Logging is true, and then points at a file named after
        /// siteName inside QRGlobals.LoggingFolder.
        /// </summary>
        private static string logFilePath;
        /// <summary>
        /// Read from QRGlobals.UseGarageList once, when the static fields are initialized, so later
        /// changes to that setting are not seen here.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;
        #region Main
        /// <summary>
        /// Runs one full lookup for HDCounty. Whatever happens in the try block, the finally block
        /// translates the collected values, posts the last status and sets Finished, so callers
        /// always get a finished record, with Error true if an exception escaped from the page
        /// steps.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            addressFound = false;
            hdCounty = HDCounty;
            // The error flag and both lists are replaced on every run so that nothing from an
            // earlier lookup on the same record is appended to; PorchDeckPatio in particular is
            // only added to by Translator.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();
            // The browser object is created before the try block because the finally block calls
            // browser.SafehWnd even when the session fails to start.
            browser = new AutomateChrome(siteName);
            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                // Removing any log left by an earlier run makes each run's log start empty.
                if (File.Exists(logFilePath)) File.Delete(logFilePath);
            }

            infoBox = new FormSiteInfo(null, siteName);
            try
            {
                bool newSession = browser.CreateNewInstance(true, true, false, false);
                if (!newSession && browser is AutomateChrome) newSession = browser.CreateNewInstance(true, true, false, false); //Try one more time
                chrome = browser as AutomateChrome;
                // With a one-second implicit wait, every FindElement and FindElements call below
                // waits up to a second when nothing matches, and FindElement then throws
                // NoSuchElementException; the per-row try/catch blocks in the table readers depend
                // on that throw to skip rows that have no th cell.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1.0);
                // A navigation slower than five seconds throws a WebDriver timeout, which the
                // outer catch turns into hdCounty.Error = true.
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5.0);
                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName); //just to make sure it's right
                browser.GoTo(baseURL);
                browser.Maximize();
                // The Agree link is clicked only when it exists, so reaching the site without a
                // terms page is not an error.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }
                CF.WaitUsingTicks(2);
                // These are three separate ifs rather than an else-if chain: after SearchPage
                // submits, the result list or the parcel page may be showing, so one call can pass
                // through all three steps. A search that lands straight on a parcel skips
                // ResultPage because the result-count span is absent.
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                    SearchPage();
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))  // If we didn't automatically get switched to the search page 
                    ResultPage();
                // The parcel tables are read only if a div with the text Parcel Summary exists; if
                // the result list is still showing when ResultPage stops waiting, no table is read
                // and Translator only fills defaults.
                if (browser.DivByTextExists("Parcel Summary")) //We have been switched over to the Parcel Summary page
                    ParcelPage();
            }
            catch (Exception ex)
            {
                // Only the message is logged, and any values already read stay in the record.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Translator runs even after an exception, so a partly read or empty record still
                // gets its defaults, for example Pool None, Stories 1 and FoundationType Slab.
                Translator();
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Finished is set last, after translation, so anything reading this flag sees the
                // translated values.
                hdCounty.Finished = true;
            }
        }
        #endregion
        #region PageMethods
        /// <summary>
        /// Reads every table element on the parcel page and sends each one to a single reader. In
        /// the else-if chain the first matching test wins: a table whose text contains both Parcel
        /// ID and Sales Date goes only to SummaryTable. The first four tests use visible text and
        /// the last two compare exact id attributes, so a changed id means that table is passed
        /// over with no error.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName);
            IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));
            foreach (IWebElement t in tables)  //look at each table
            {
                if (t.Text.Contains("Parcel ID"))
                    SummaryTable(t);
                else if (t.Text.Contains("Bathrooms") || t.Text.Contains("Heated Area"))
                    ResidentialBuildingsTable(t);
                else if (t.Text.Contains("Sales Date"))
                    SalesTable(t);
                else if (t.Text.Contains("Effective Year Built"))
                    ExtraFeaturesTable(t);
                else if (t.GetAttribute("id") == "ctlBodyPane_ctl09_ctl01_lstSubAreaSqFt_ctl00_gvwSubAreaSqFtDetail")
                    BuildingAreaTypesTable(t);
                else if (t.GetAttribute("id") == "ctlBodyPane_ctl13_ctl01_grdPermits")
                    PermitsTable(t);
            }
        }
        /// <summary>
        /// Fills the site's search form and submits it, using the parcel number when one is given
        /// and the address otherwise. The closing loop keeps going while the address box is still
        /// present, no result-count span has appeared and CF.ElapsedTime(start) stays below 30.
        /// Exceptions are logged here and not rethrown, so OpenCounty still goes on to check for a
        /// result list or a parcel page.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Exact CheckBox", siteName);
                    browser.CheckBoxByIdUnCheck("chkExactChk35664");
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                DateTime start = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30) CF.WaitUsingTicks(1);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }
        /// <summary>
        /// Clicks nothing itself: the loop only waits while the result-count span is still on
        /// screen, ending once the page no longer shows that span or once CF.ElapsedTime(start)
        /// reaches 30.
        /// </summary>
        private static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            DateTime start = DateTime.Now;

            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30) CF.WaitUsingTicks(1); //wait for the user to select the correct property
        }
        #endregion
        #region TableMethods
        /// <summary>
        /// Reads the parcel number from the summary table. Each row has its own try, so a row
        /// without a th cell throws from FindElement and is logged and skipped instead of ending
        /// the loop. Only rows with exactly one non-blank td reach the switch.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (IWebElement row in rows)
            {
                try
                {
                    IList<IWebElement> cols = row.FindElements(By.TagName("td"));
                    IWebElement header = row.FindElement(By.TagName("th"));
                    if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        string Header = header.Text.Trim();
                        // Inside a loop, continue in the default case moves to the next row and
                        // skips the break check below. The loop therefore stops at the Parcel ID
                        // row, or, when ParcelNumber was already set by the caller, at any earlier
                        // row that lacks exactly one non-blank td, for example a first row with
                        // two td cells.
                        switch (Header)
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName);
                                hdCounty.ParcelNumber = cols[0].Text.Trim();
                                chrome.HighlightElement(cols[0]);
                                break;
                            default:
                                continue;
                        }
                    }
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber)) { break; } //This table is the first table in this file, and is the only table we are grabbing if we have a parcel number, so no need to keep going.
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }
        /// <summary>
        /// Copies building details into hdCounty by matching each row's th label against the
        /// several wordings the site uses for one field. Raw text is stored as shown and Translator
        /// maps it later. One try wraps the whole loop, so the th-count check is what keeps a row
        /// without a label from throwing and ending the read of all remaining rows. A later row
        /// with the same label overwrites the earlier value.
        /// </summary>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                buildingTableVisitedCount++;
                IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
                foreach (IWebElement row in rows)
                {
                    IList<IWebElement> cols = row.FindElements(By.TagName("td"));
                    if (row.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement header = row.FindElement(By.TagName("th"));
                    if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        string Header = header.Text.Trim();
                        switch (Header)
                        {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                hdCounty.StructureType = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName);
                                hdCounty.YearBuilt = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName);
                                hdCounty.SquareFeet = CF.GetNumbersOnly(cols[0].Text);
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                hdCounty.Construction = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            // Both Roof Structure and Roof Coverage feed RoofShape, which
                            // Translator later maps to Gable or Hip or leaves as read.
                            case "Roof Structure":
                            case "Roof Coverage": //Older property cards used the same id for both type and material
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
                                hdCounty.RoofShape = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName);
                                hdCounty.RoofMaterial = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName);
                                hdCounty.Flooring = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName);
                                hdCounty.PrimaryHeatSource = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName);
                                chrome.HighlightElement(cols[0]);
                                string airCond = cols[0].Text;
                                // Only text containing CENTRAL in capitals sets Yes; any other
                                // value leaves CentralHeatAndAir untouched here, and Translator's
                                // cleanup also turns a blank value into Yes.
                                if (!string.IsNullOrWhiteSpace(airCond) && airCond.Contains("CENTRAL")) hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName);
                                string baths = cols[0].Text;
                                chrome.HighlightElement(cols[0]);
                                // When FullBathCount already holds a value, from a Full Bathrooms
                                // row or from the caller, this row's text is ignored and the
                                // stored value is reformatted instead. Otherwise a decimal count
                                // splits into a whole part and a half-bath flag: 2.5 gives
                                // FullBathCount 2 and HalfBathCount 1, 2.0 gives 2 with no half
                                // bath, and 0.5 gives FullBathCount 0 with a half bath but no
                                // FullBathType.
                                if (!string.IsNullOrEmpty(baths))
                                {
                                    if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                    {
                                        if (hdCounty.FullBathCount.Contains(".")) //We might actually end up with x.x, so we have to check for that first
                                        {
                                            string[] array = hdCounty.FullBathCount.Split('.');
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(array[0]);
                                            if (array.Length >= 2 && array[1] != "0")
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
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                                            hdCounty.FullBathType = "Full Builders Grade"; //If no decimal, it's a whole number, and thus a Full Bath
                                        }
                                    }
                                    else if (baths.Contains(".")) //We might actually end up with x.x, so we have to check for that first
                                    {
                                        string[] array = baths.Split('.');
                                        hdCounty.FullBathCount = array[0].Trim();
                                        if (array.Length >= 2 && array[1].Trim() != "0")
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
                                        hdCounty.FullBathCount = baths;
                                        hdCounty.FullBathType = "Full Builders Grade"; //If no decimal, it's a whole number, and thus a Full Bath
                                    }
                                }
                                break;
                            // Whichever of Bathrooms and Full Bathrooms comes later in the table
                            // decides the count: this row overwrites it, while a later Bathrooms
                            // row only reformats what is stored.
                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName);
                                hdCounty.FullBathCount = cols[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Half Bathrooms":
                                hdCounty.HalfBathCount = cols[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName);
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Stories":
                                string[] stories = cols[0].Text.Replace(" Stories", "").Trim().Split('.'); //This grabs the whole number. Doesn't matter if it's .0 or .1. Should still count it as 1 story.
                                infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName);
                                // Example: the text 1.5 Stories loses its suffix, splits on the
                                // dot into 1 and 5, and Stories becomes 1.
                                hdCounty.Stories = stories[0].Trim();
                                chrome.HighlightElement(cols[0]);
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
        /// Reads the sub-area table, where each row's th holds a code and the second td holds that
        /// area's size. The table is read only when its first row mentions Sq. Footage, and
        /// starting at index 1 skips that header row. Garage-like codes add to GarageList, porch
        /// and patio codes overwrite single string fields, and pool and spa codes set the pool
        /// fields. Each row has its own try, so a row without a th is logged and skipped.
        /// </summary>
        private static void BuildingAreaTypesTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
            if (rows[0].Text.ToString().Contains("Sq. Footage"))
            {
                for (int i = 1; i < rows.Count; i++)
                {
                    var item = rows[i];
                    try
                    {
                        IList<IWebElement> cols = item.FindElements(By.TagName("td"));
                        IWebElement header = item.FindElement(By.TagName("th"));
                        // At least two td cells are required because cols[1] holds the size; the
                        // blank test is made on cols[0], not on the size cell.
                        if (cols.Count >= 2 && !string.IsNullOrWhiteSpace(cols[0].Text))
                        {
                            switch (header.Text.Trim())
                            {
                                case "FGR":
                                case "UFG":
                                case "GAR C":
                                    infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName);
                                    // Each garage or carport row adds its own entry, so two garage
                                    // rows give two GarageList items rather than one combined
                                    // size.
                                    hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(cols[1].Text), true));
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "UDG":
                                case "DGR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName);
                                    hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(cols[1].Text), true));
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "CAR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName);
                                    hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cols[1].Text), true));
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "FOP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName);
                                    // Porch and patio fields are plain strings, so a second row
                                    // with the same code replaces the first; Translator is what
                                    // later splits these fields on * into several entries.
                                    hdCounty.OpenPorch = cols[1].Text;
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "FEP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName);
                                    hdCounty.EnclosedPorch = cols[1].Text;
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "FSP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName);
                                    hdCounty.ScreenedPorch = cols[1].Text;
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "PTO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                    hdCounty.Patios = cols[1].Text;
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    break;
                                case "POOL SG": //Not always sure if it is pool or screened enclosure, i've seen it both ways
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                                    // The size label here is chosen from the first cell's number
                                    // while PoolSqFt comes from the second cell; Translator
                                    // recomputes the label from PoolSqFt afterwards, so the stored
                                    // PoolSqFt decides the final label.
                                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cols[0].Text)) > 600) hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                    else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                    hdCounty.PoolSqFt = CF.GetNumbersOnly(cols[1].Text.Trim());
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[1]);
                                    // PoolScreenedEnclosure is set by whichever reader runs
                                    // second: here when the enclosure size was already read, and
                                    // in ExtraFeaturesTable's enclosure branch when the pool was
                                    // read first.
                                    if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                                    break;
                                case "SPA G":
                                case "SPA":
                                    infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                                    hdCounty.HotTub = true;
                                    chrome.HighlightElement(cols[1]); chrome.HighlightElement(header);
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
        /// Reads extra-feature rows, which are identified by the text of the first td rather than
        /// the th. Only rows with exactly three td cells are looked at, and the second cell is
        /// taken as the size or count. The th lookup still runs on every row, so a row without a th
        /// throws and is skipped by the per-row catch.
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (IWebElement row in rows)
            {
                try
                {
                    IList<IWebElement> cols = row.FindElements(By.TagName("td"));
                    IWebElement header = row.FindElement(By.TagName("th"));
                    if (cols.Count == 3 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        switch (cols[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                                // Here both the size label and PoolSqFt come from the second cell;
                                // Translator recomputes the label from PoolSqFt with a boundary of
                                // 599, so a size of exactly 600 ends with the large label.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cols[1].Text)) > 600) hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                hdCounty.PoolSqFt = CF.GetNumbersOnly(cols[1].Text.Trim());
                                chrome.HighlightElement(cols[0]); chrome.HighlightElement(cols[1]);
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                                break;
                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "FIREPLACE-C":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName);
                                // Fireplaces takes the second cell as it appears; Translator
                                // replaces a blank value with None.
                                hdCounty.Fireplaces = cols[1].Text;
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                hdCounty.Patios = cols[1].Text;
                                chrome.HighlightElement(cols[0]); chrome.HighlightElement(cols[1]);
                                break;
                            default:
                                // Any first-cell text containing POOLENCL counts as a screened
                                // pool enclosure, whatever else it holds, so enclosure rows need
                                // no exact case.
                                if (cols[0].Text.Contains("POOLENCL") || cols[0].Text.Contains("POOLENCL AVG"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName);
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cols[1].Text.Trim());
                                    chrome.HighlightElement(cols[0]); chrome.HighlightElement(cols[1]);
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
        /// Records one sale from the sales table, and reads nothing at all when
        /// QRGlobals.ho.NewPurchase is Yes. Rows after the header are scanned in order and the loop
        /// stops at the first whose price cell, passed through CF.GetNumbersOnly, gives more than
        /// four characters; rows before it are passed over. The date comes from the row's th and
        /// the price from its first td. One try covers the whole table, so any failure ends the
        /// scan.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            try
            {
                if (QRGlobals.ho.NewPurchase != "Yes") //Xactware fills this out, so don't over ride it.
                {
                    // This pattern variable hides the static chrome field inside the block; both
                    // refer to the same object created in OpenCounty.
                    if (browser is AutomateChrome chrome)
                    {
                        IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
                        // The table is used only when its first row contains Sales Date, and that
                        // row is skipped by starting the loop at 1.
                        if (rows[0].Text.ToString().Contains("Sales Date"))
                        {
                            for (int i = 1; i < rows.Count; i++)//skip the first one
                            {
                                var item = rows[i];

                                IList<IWebElement> cols = item.FindElements(By.TagName("td"));
                                IWebElement header = item.FindElement(By.TagName("th"));
                                if (CF.GetNumbersOnly(cols[0].Text).Length > 4) //Price must be greater than $1000
                                {
                                    hdCounty.PurchasePrice = CF.GetNumbersOnly(cols[0].Text);
                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName);
                                    hdCounty.PurchaseDate = header.Text.Trim();
                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName);
                                    chrome.HighlightElement(header); chrome.HighlightElement(cols[0]);
                                    break;//We only want the most recent sale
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
        /// Reads permit rows looking for ROOF or ELECTRICAL in the first cell and a date in the
        /// fourth. The year is the third piece of that date split on /, so a month/day/year layout
        /// is expected. When a year is already stored, the larger of the stored and the new year is
        /// kept, so the result does not depend on row order.
        /// </summary>
        private static void PermitsTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (IWebElement row in rows)
            {
                IList<IWebElement> cols = row.FindElements(By.TagName("td"));
                IWebElement header = row.FindElement(By.TagName("th"));
                // Rows with four or fewer td cells, such as header rows, are passed over.
                if (cols.Count > 4)
                {
                    try
                    {
                        if (cols[0].Text == "ROOF" && CF.GetNumbersOnly(cols[3].Text).Length > 4)
                        {
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);
                                // Example: a fourth cell in the form MM/DD/YYYY splits on / into
                                // three pieces, and the third piece, the year, is stored.
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(cols[3].Text.Split('/')[2].Trim());
                            }
                            else //Grab the most recent "update date" 
                            {
                                int current = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int previous = Convert.ToInt32(CF.GetNumbersOnly(cols[3].Text.Split('/')[2].Trim()));
                                if (current > previous) hdCounty.UpdateRoofYear = current.ToString();
                                else hdCounty.UpdateRoofYear = previous.ToString();
                            }
                            chrome.HighlightElement(cols[3]); chrome.HighlightElement(cols[0]);
                        }
                        if (cols[0].Text == "ELECTRICAL" && CF.GetNumbersOnly(cols[3].Text).Length > 4)
                        {
                            // Electrical years are kept in QRGlobals.ho rather than hdCounty, and
                            // OpenCounty does not clear that field, so a value already there takes
                            // part in the larger-year comparison below.
                            if (string.IsNullOrEmpty(QRGlobals.ho.UpdateElectricalYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Electrical Permit Details", siteName);
                                QRGlobals.ho.UpdateElectricalYear = CF.GetNumbersOnly(cols[3].Text.Split('/')[2].Trim());
                            }
                            else //Grab the most recent "update date" 
                            {
                                int current = Convert.ToInt32(QRGlobals.ho.UpdateElectricalYear);
                                int previous = Convert.ToInt32(CF.GetNumbersOnly(cols[3].Text.Split('/')[2].Trim()));
                                if (current > previous) QRGlobals.ho.UpdateElectricalYear = current.ToString();
                                else QRGlobals.ho.UpdateElectricalYear = previous.ToString();
                            }
                            chrome.HighlightElement(cols[3]); chrome.HighlightElement(cols[0]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error in PermitsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                    }
                }
            }
        }
        #endregion
        #region Translator
        /// <summary>
        /// Rewrites the raw site wording in hdCounty into the program's fixed values and fills
        /// defaults. Section order matters: Stories gets its default before the construction and
        /// garage sections compare it with 2, 1 or 1.5, and the structure-type section can
        /// overwrite the foundation set just before it. Values that match no case are left as read.
        /// It is called once per run, from OpenCounty's finally block.
        /// </summary>
        private static void Translator()
        {
            #region RoofShape
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Matching is on the upper-cased, trimmed text, so letter case does not matter
                // here, unlike most later sections.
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
            // Only a null shape becomes USE BING; an empty string stays empty.
            if (hdCounty.RoofShape == null) { hdCounty.RoofShape = "USE BING"; }
            #endregion
            #region Wall Height
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                {
                    switch (hdCounty.WallHeight) //STD = 8'
                    {
                        case "STD":
                            hdCounty.WallHeight = "8";
                            break;
                    }
                }
            }
            // A blank or missing wall height becomes 8; any other value apart from STD is kept as
            // read.
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }
            #endregion
            #region Foundation Type
            // The three tests are separate ifs, so the last match wins: text containing both SLAB
            // and CONCRETE PIERS ends as Piers (elevated). The tests are case-sensitive.
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                string value = hdCounty.FoundationType.Trim();
                if (value.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (value.Contains("SLAB") || value.Contains("N/A") || value.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (value.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            #endregion
            #region Flooring
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                string[] floors = {};
                // When both ";" and "/" are present, the text is rewritten and then split on "/".
                // For example, "CERA/CLAY;CARPET" becomes
                // "CERA*CLAY/CARPET".
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/")) //This means we have percentages assigned. i.e.
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                    floors = hdCounty.Flooring.Split('/');
                }
                else if (hdCounty.Flooring.Contains(";")) //Used to have percentages assigned, but no longer
                {
                    floors = hdCounty.Flooring.Split(';');
                }
                else if (hdCounty.Flooring.Contains("/"))
                {
                    floors = hdCounty.Flooring.Split('/');
                }
                else
                {
                    floors = new[] { hdCounty.Flooring };
                }
                // A single floor type with no separator gets 100.
                // Two types get 50 each, three get 33 each, and four or more get nothing.
                if (floors.Length != 0)
                {
                    // Each item's share depends only on how many items the split produced, not on
                    // how many are recognized: CARPET/MARBLE sets Carpet to 50 even though MARBLE
                    // maps to nothing. Two items of the same kind, such as TILE/CERA, both write
                    // 50 to Tile instead of adding up.
                    foreach (string Item in floors)
                    {
                        switch (Item.Trim())
                        {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                                if (floors.Length == 1) hdCounty.Hardwood = "100";
                                else if (floors.Length == 2) hdCounty.Hardwood = "50";
                                else if (floors.Length == 3) hdCounty.Hardwood = "33";
                                break;
                            case "CARPET":
                                if (floors.Length == 1) hdCounty.Carpet = "100";
                                else if (floors.Length == 2) hdCounty.Carpet = "50";
                                else if (floors.Length == 3) hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                                if (floors.Length == 1) hdCounty.Tile = "100";
                                else if (floors.Length == 2) hdCounty.Tile = "50";
                                else if (floors.Length == 3) hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                                if (floors.Length == 1) hdCounty.Vinyl = "100";
                                else if (floors.Length == 2) hdCounty.Vinyl = "50";
                                else if (floors.Length == 3) hdCounty.Vinyl = "33";
                                break;
                            case "TERRAZZO":
                                if (floors.Length == 1) hdCounty.Terrazzo = "100";
                                else if (floors.Length == 2) hdCounty.Terrazzo = "50";
                                else if (floors.Length == 3) hdCounty.Terrazzo = "33";
                                break;
                            case "LAMINATE":
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                                if (floors.Length == 1) hdCounty.Laminate = "100";
                                else if (floors.Length == 2) hdCounty.Laminate = "50";
                                else if (floors.Length == 3) hdCounty.Laminate = "33";
                                break;
                        }
                    }
                }
            }
            #endregion
            #region Structure Type
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // Any text containing EXCEPT SFR is reduced to SFR before matching, so it lands in
                // the Single Family case.
                if (hdCounty.StructureType.Contains("EXCEPT SFR")) hdCounty.StructureType = "SFR";
                if (hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();

                // Matching is exact and case-sensitive after trimming; multi-family types are
                // recognized but left unchanged, and any unlisted type passes through as read.
                switch (hdCounty.StructureType)
                {
                    case "SGI PILING":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        // This overrides the foundation set in the section above, and Cleanup only
                        // fills a blank foundation, so piling buildings keep Piers (elevated).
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
            #endregion
            #region Square Footage
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }
            #endregion
            if (!string.IsNullOrEmpty(hdCounty.Stories)) hdCounty.Stories = hdCounty.Stories.Replace(".0", ""); //Change Stories from 1.0 to 1
            #region Roof Material
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Exact, case-sensitive match on the trimmed text; MINIMUM is sent to USE BING
                // like a missing roof shape, and unlisted wording passes through.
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
            #endregion
            // These defaults come before the construction and garage sections because both compare
            // Stories with fixed strings; a stories value of 0 is also treated as 1.
            if (hdCounty.Stories == null) hdCounty.Stories = "1";
            if (hdCounty.Stories == "0") hdCounty.Stories = "1";

            #region Construction
            // Only a non-null Construction is mapped. The first test is a separate if, so the
            // chain below then runs on its rewritten value, Concrete Block - Stucco, which no
            // later test matches because the tests are case-sensitive and that text is in mixed
            // case.
            if(hdCounty.Construction != null)
            {
                #region Masonry
                if (hdCounty.Construction.Contains("CBS,Slump or Fluted Block"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                #endregion
                #region Wood Siding
                // The chain below is first match wins, so its order matters. For example, a
                // value that contains "AVERAGE" or "AVG" but no stucco or brick wording is
                // cleared here.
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
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";//This will be overridden later, if a Bathroom is found, or with sketch.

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
                #endregion
                #region Masorny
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
                else if ((hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) || hdCounty.Construction.Contains("CONC BLOCK") || hdCounty.Construction.Contains("CON.STUCCO") || hdCounty.Construction.Contains("CB STUCCO; STONE") || hdCounty.Construction.Contains("CB STUCCO (17)"))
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
                    // Only Construction changes here; ConstructionType keeps whatever it held
                    // before.
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if ((hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco")) || hdCounty.Construction.Contains("CONC BLOCK (15)" ))//Not sure if stucco was on the property, but to be safe. We have enough set up we will over ride this.
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                #endregion
                else if (hdCounty.Construction.Contains("Wood"))
                    hdCounty.ConstructionType = "Frame"; //It doesn't matter what type of Wood Construction they typed, all are identified as frame. This will be overridden later, if a Bathroom is found, or with sketch.
                else if (hdCounty.Construction.Contains("Above Average") && hdCounty.Stories == "2") //"We see this as an error, and should know the parcel fabric it came from, in the event we need to fix it."
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }
            } 
            #endregion
            #region Pool
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None"; // If both Pool and Pool SqFt are null, there is no pool.

            // PoolSqFt is turned into a number one digit at a time: 450 gives 4, then 45, then
            // 450, which is not above 599 and so gets the 300 - 600 label. This replaces the label
            // the table readers chose, and an empty PoolSqFt gives 0 and the smaller label.
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                int square = 0;
                foreach (char c in hdCounty.PoolSqFt)
                {
                    square *= 10;
                    square += c - '0';
                }
                if (square > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            // A pool with no square footage gets the large label.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None") hdCounty.Pool = "Inground - large > 600 sq. ft.";
            // Whatever order the tables were read in, a record holding both an enclosure size and
            // a pool size ends with PoolScreenedEnclosure true.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }

            #endregion
            #region Garage
            // The tests run in order and stop at the first match, so a value containing both CAR
            // and UFG becomes a Carport. UFG and FGR count as Attached for 1 or 1.5 stories and
            // Built in otherwise.
            if (!string.IsNullOrEmpty(hdCounty.Garage))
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
                // USE APPRAISER SKETCH is set only when the garage text matched no type and no
                // garage size is known.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }
            #endregion
            #region Porch and Patio
            // Each porch, patio and deck field may hold several sizes joined by *, and each piece
            // becomes its own PorchDeckPatio line. Example: an OpenPorch of 120*80 gives Porch -
            // Open , 120sf and Porch - Open , 80sf, while an empty piece left by a trailing * is
            // skipped.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] fsop = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (string a in fsop)
                    {
                        if (!string.IsNullOrEmpty(a) && a != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + a + "sf");
                        }
                    }
                }
                else
                {
                    var fsopa = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + fsopa.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] fsop = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (string a in fsop)
                    {
                        if (!string.IsNullOrEmpty(a) && a != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + a + "sf");
                        }
                    }
                }
                else
                {
                    var fsop = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + fsop.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] fsop = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (string a in fsop)
                    {
                        if (!string.IsNullOrEmpty(a) && a != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + a + "sf");
                        }
                    }
                }
                else
                {
                    var fsop = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + fsop.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] fsop = hdCounty.Patios.Trim().Split('*');
                    foreach( string a in fsop)
                    {
                        if (!string.IsNullOrEmpty(a) && a != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + a + "sf");
                        }
                    }
                }
                else
                {
                    var fsop = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + fsop.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] fsop = hdCounty.Deck.Trim().Split('*');
                    foreach (string a in fsop)
                    {
                        if (!string.IsNullOrEmpty(a) && a != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + a + "sf");
                        }
                    }
                }
                else
                {
                    var fsop = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + fsop.ToString() + "sf");
                }
            }
            #endregion
            #region Purchase
            if(string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            // Dashes in the date become slashes, so a dash-separated date ends in the same slash
            // form as the others.
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate)) { if (hdCounty.PurchaseDate.Contains("-")) hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim(); }
            // The price is cleaned in three steps: a dollar sign is replaced by a space and
            // trimmed away, a value with a comma is passed through CF.GetNumbersOnly, and a .00 is
            // removed.
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }
            #endregion
            #region Cleanup
            // Cleanup sets the last defaults: a blank fireplace value or pool means None, an empty
            // Pool also clears the enclosure flag, and blank heat-and-air and foundation become
            // Yes and Slab.
            if(string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            if(string.IsNullOrEmpty(hdCounty.Pool)) { hdCounty.Pool = "None"; hdCounty.PoolScreenedEnclosure = false; }
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";
            if(string.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";
            #endregion
        }
        #endregion
    }
}
