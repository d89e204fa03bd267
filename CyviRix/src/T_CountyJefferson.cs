/*
 * Fills a HomeDetails record for one property by driving Chrome through a county appraiser's
 * search site. OpenCounty resets the record, opens the site and searches by parcel number or
 * address. If a result list appears, it waits for the user to pick a property, then reads the
 * parcel page. ParcelPage sends each table on that page, by text it contains, to a reader that
 * copies cell values into the shared static hdCounty and highlights those cells. Translator then
 * maps the site's wording onto import values and fills defaults. OpenCounty must run first,
 * because it sets the static browser, chrome, infoBox and hdCounty that every other method uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CyviRix.Automation;
using System.Linq;
using OpenQA.Selenium;

namespace CyviRix
{
    public static class T_CountyJefferson
    {
        private static readonly string countyName = "Jefferson";
        /// <summary>
        /// Used as the browser instance title, the status window caption, the log file name and the
        /// tag on every log entry.
        /// </summary>
        private static readonly string siteName = "Jefferson County Appraiser";
        /// <summary>
        /// Start page for each run; OpenCounty loads it before any page checks, so the search form
        /// is expected to be the first page after the terms link.
        /// </summary>
        private static readonly string baseURL = "https://qpublic.schneidercorp.com/Application.aspx?App=JeffersonCountyFL&PageType=Search";

        /// <summary>
        /// Holds the same object as chrome. Calls made through the interface, such as SafehWnd,
        /// GoTo and the element checks, use this field, while direct driver access and highlighting
        /// go through the concrete type.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }
        private static AutomateChrome chrome { get; set; }
        /// <summary>
        /// The caller's record, set by OpenCounty. Every table reader writes into it and Translator
        /// rewrites its values last, so the caller sees all changes through its own reference.
        /// </summary>
        private static HomeDetails hdCounty;
        /// <summary>
        /// Status window that each step updates with a short message; it is also the owner of the
        /// closing message box.
        /// </summary>
        private static FormSiteInfo infoBox;
        /// <summary>
        /// Incremented on each ResidentialBuildingsTable call. OpenCounty does not reset it, so it
        /// keeps counting across runs in the same process.
        /// </summary>
        private static int buildingTableVisitedCount = 0;
        /// <summary>
        /// Reset to false at the start of each OpenCounty run.
        /// </summary>
        private static bool addressFound = false;
        /// <summary>
        /// Set only when logging is on for the record; it combines the logging folder with the site
        /// name.
        /// </summary>
        private static string logFilePath;
        /// <summary>
        /// A static field initializer, so QRGlobals.UseGarageList is read once when the class is
        /// first used; later changes to that global are not reflected here.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;
        /// <summary>
        /// Entry point for one lookup. The order of steps is: reset the record, start the browser
        /// and set timeouts, load the site, then check for the search page, the result page and the
        /// parcel page in that order. The finally block always runs Translator, shows the notice
        /// and sets Finished, even when an exception stops the run part way through.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // These resets come before any browser work. Values and lists from an earlier lookup
            // then cannot leak into this one, and the readers can call Add on GarageList and
            // PorchDeckPatio without null checks.
            addressFound = false;
            hdCounty = HDCounty;
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();
            // Only the wrapper is built here; no browser window exists until CreateNewInstance
            // runs inside the try.
            browser = new AutomateChrome(siteName);//Keep

            if (hdCounty.Logging)
            {
                // Any existing file at this path is deleted, so this run does not add to a file
                // left by an earlier one.
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(logFilePath))
                    File.Delete(logFilePath);
            }
            // Created before the try because the finally block calls infoBox.Update and shows the
            // message box over it, whatever the try did.
            infoBox = new FormSiteInfo(null, siteName);

            try  //Finally Block at the end (Need for Chrome Screen Exit)
            {
                // A failed start gets exactly one retry with the same arguments. The type test
                // always holds here, since browser was just built as AutomateChrome.
                bool success = browser.CreateNewInstance(true, true, false, false);

                if (!success && browser is AutomateChrome)
                    success = browser.CreateNewInstance(true, true, false, false);

                chrome = browser as AutomateChrome;   //Keep
                // With this implicit wait, each FindElement or FindElements call that finds
                // nothing keeps polling for up to one second. A FindElement that still finds
                // nothing throws, which the readers depend on to skip rows that have no header
                // cell.
                chrome._driver.Manage()
                .Timeouts()
                .ImplicitWait = TimeSpan.FromSeconds(1);

                // Any page load that takes longer than five seconds throws a timeout. That
                // exception reaches the catch below, and the run goes straight to Translator.
                chrome._driver.Manage()
                .Timeouts()
                .PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(),
                       "Opening Up " + siteName, siteName); //Keep

                browser.GoTo(baseURL); //Change; Keep
                browser.Maximize(); //Keep
                // The site may first show a terms page. Clicking its Agree link is needed before
                // the search form appears; when the link is absent this step is skipped.
                if (browser.LinkByTextExists("Agree"))//Keep
                {
                    infoBox.Update(browser.SafehWnd(),
                    "Clicking Agree to Terms and Conditions", siteName); //Keep

                    browser.LinkByTextClick("Agree");
                }
                CF.WaitUsingTicks(2);
                // These three checks are separate ifs, not an else-if chain, and each one tests
                // whatever page is current at that moment. A single run can therefore pass from
                // the search form to a result list and then on to the parcel page, or skip
                // straight from search to parcel when the site opens the only match itself.
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress"))//Change to Search Page
                {
                    SearchPage();

                }

                // A visible result count means several properties matched, and the user must
                // choose one by hand.
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                {
                    ResultPage();
                }

                // Only when this text is present are the tables read; if the user never picked a
                // result, nothing is scraped and Translator fills defaults alone.
                if (browser.DivByTextExists("Parcel Summary"))
                {
                    ParcelPage();
                }
            }
            catch (Exception localE)
            {
                Logging.writeLog(localE.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Running Translator in finally means even a failed run returns normalized values
                // and defaults, such as Pool "None", FoundationType "Slab" and WallHeight "8".
                Translator();
                // This modal box blocks until the user clicks OK. The final status, the pause and
                // the Finished flag all wait on that click.
                MessageBox.Show(infoBox, "The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into BelmeRo. Review the Building Sketch and add any items needed. \n\nClicking the 'OK' button confirms that you understand this message.", "County Warning Notification", MessageBoxButtons.OK);

                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true); //Keep
                CF.WaitUsingTicks(4);

                // Set last, after the pause, so code that watches Finished sees the record only
                // once Translator has finished with it.
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Routes every table element on the parcel page to one reader, testing marker texts in a
        /// fixed order and stopping at the first match. Because an element's Text includes the text
        /// of nested elements, an outer layout table can match a marker from a table inside it. A
        /// table holding both "Parcel ID" and "Sales Date" goes only to SummaryTable. The broad
        /// "Code" test comes before "Sq. Footage", so the area reader only gets tables without the
        /// word "Code". The permits table is picked by its id only when no text marker matched.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(),
                           "Getting Propery Info", siteName); //Keep

            IList<IWebElement> Tables = chrome._driver.FindElements(By.TagName("Table"));
            foreach (IWebElement x in Tables)
            {
                if (x.Text.Contains("Parcel ID")) 
                    SummaryTable(x);
                else if (x.Text.Contains("Exterior Walls")) 
                    ResidentialBuildingsTable(x);
                else if (x.Text.Contains("Bathrooms"))
                    ResidentialBuildingsTable(x);
                else if (x.Text.Contains("Sales Date"))
                    SalesTable(x);
                else if (x.Text.Contains("Code"))
                    ExtraFeaturesTable(x);
                else if (x.Text.Contains("Sq. Footage")) 
                    BuildingAreaTypesTable(x);
                else if (x.GetAttribute("id") == "ctlBodyPane_ctl13_ctl01_grdPermits")
                    PermitsTable(x);
            }
        }

        /// <summary>
        /// Fills one search box and clicks its button: the parcel number box when a parcel number
        /// is given, otherwise the address box. The two boxes and buttons have different ids on the
        /// same form. After the click it polls until the page changes. Any exception is logged and
        /// swallowed, so OpenCounty goes on to its result and parcel checks whatever happened here.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                //Case: Search by ParcelID
                if (!String.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(),
                       "Entering Parcel Number", siteName); //Keep

                    // A parcel number given by the caller takes priority, and the address is
                    // ignored in that case.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl03_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(),
                       "Clicked Search", siteName); //Keep

                    browser.LinkByIdClick("ctlBodyPane_ctl03_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                //Case: Search by FullAddress
                else
                {
                    infoBox.Update(browser.SafehWnd(),
                       "Entering Home by Address", siteName); //Keep

                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(),
                      "Clicked Search", siteName); //Keep

                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                //WAIT IN A LOOP UNTIL THE SEARCHING PROCESS IS DONE
                DateTime searchStart = DateTime.Now;
                // The loop stops in one of three ways: the address box disappears, meaning the
                // site moved to another page such as the parcel page; the result count appears; or
                // CF.ElapsedTime reaches 30. It always tests the address box id, even after a
                // parcel search, since both boxes sit on the same form.
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress") &&
                    !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") &&
                    CF.ElapsedTime(searchStart) < 30)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SearchPage Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Gives control to the user, who must click the right property in the list. The method
        /// only polls until the result count span disappears, which happens once the page has moved
        /// to the chosen parcel, or until CF.ElapsedTime reaches 30. If time runs out while the
        /// list is still shown, OpenCounty's parcel check then fails and no tables are read.
        /// </summary>
        private static void ResultPage()
        {

            infoBox.Update(browser.SafehWnd(),
                   "Choose Correct Property from List", siteName, true); //Keep
            DateTime start = DateTime.Now;

            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") &&
                   CF.ElapsedTime(start) < 30)
            {
                CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// Reads the parcel number and the use code from a two-column summary table, where each row
        /// has a th label and one td value. A row without a th makes FindElement throw after the
        /// one-second implicit wait. That row is logged and skipped, and the loop moves on to the
        /// next row.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            //Variables
            IList<IWebElement> rowsOfSummaryTable = t.FindElements(By.TagName("tr"));
            bool useCodeRead = false;
            //Loop for targeted rows
            foreach (IWebElement ibToSummaryRow in rowsOfSummaryTable)
            {
                try
                {
                    IList<IWebElement> singleColumn = ibToSummaryRow.FindElements(By.TagName("td"));
                    IWebElement header = ibToSummaryRow.FindElement(By.TagName("th"));
                    // Only rows with exactly one non-blank value cell are looked at; blank or
                    // multi-cell rows fall through to the exit check.
                    if (singleColumn.Count == 1 && !string.IsNullOrWhiteSpace(singleColumn[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(),
                                   "Getting Parcel ID", siteName); //Keep
                                // The site's parcel number replaces whatever the caller supplied,
                                // so the record carries the site's formatting of it.
                                hdCounty.ParcelNumber = singleColumn[0].Text.Trim();
                                chrome.HighlightElement(singleColumn[0]);
                                break;
                            case "Property Use Code":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Structure Type", siteName); //Keep
                                // The raw use code goes into StructureType.
                                // ResidentialBuildingsTable can overwrite it later with a Type or
                                // Building Type row, and Translator maps whichever value is left.
                                hdCounty.StructureType = singleColumn[0].Text.Trim();
                                chrome.HighlightElement(singleColumn[0]);
                                useCodeRead = true;
                                break;
                            default:
                                // Inside a switch within a foreach, continue moves to the next
                                // row. An unmatched label therefore skips the exit check below.
                                continue;
                        }
                    }
                    // Once the parcel id is set and the use code has been read, the loop stops.
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber) && useCodeRead)
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads building characteristics from a label and value table. ParcelPage calls it for any
        /// table containing "Exterior Walls" or "Bathrooms", so it may run more than once, and a
        /// later table overwrites fields from an earlier one. Several site labels map to each field
        /// to cover different row wordings. One try covers the whole table, so an exception ends
        /// reading the rest of it.
        /// </summary>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                // Counted before any row is read, so calls that fail part way are still counted.
                buildingTableVisitedCount++;
                //Variables
                IList<IWebElement> rowsOfBuildingTable = t.FindElements(By.TagName("tr"));
                //Loop for targeted rows
                foreach (IWebElement rows in rowsOfBuildingTable)
                {
                    IList<IWebElement> valueColumns = rows.FindElements(By.TagName("td"));
                    // Checked with FindElements first so that rows without a th are skipped
                    // quietly instead of throwing. Each such row still costs up to the one-second
                    // implicit wait.
                    if (rows.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement characteristicColumn = rows.FindElement(By.TagName("th"));
                    if (valueColumns.Count == 1 && !string.IsNullOrWhiteSpace(valueColumns[0].Text))
                    {
                        switch (characteristicColumn.Text.Trim())
                        {
                            case "Type"://Multiple?? Well Different Counties
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Structure Type", siteName); //Keep
                                hdCounty.StructureType = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Actual Year Built", siteName); //Keep
                                hdCounty.YearBuilt = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Square Feet", siteName); //Keep
                                // Square feet is the one value here passed through
                                // CF.GetNumbersOnly; the other fields keep the raw cell text for
                                // Translator to map.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(valueColumns[0].Text);
                                chrome.HighlightElement(valueColumns[0]);
                                break;

                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Wall Construction", siteName); //Keep
                                hdCounty.Construction = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Roof Shape", siteName); //Keep
                                hdCounty.RoofShape = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Roof Material", siteName); //Keep
                                hdCounty.RoofMaterial = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Floor Type", siteName); //Keep
                                hdCounty.Flooring = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Heat":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Heat Type", siteName); //Keep
                                hdCounty.PrimaryHeatSource = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Central Air", siteName); //Keep
                                chrome.HighlightElement(valueColumns[0]);
                                string ac = valueColumns[0].Text;
                                // The test is case-sensitive and only ever sets "Yes". Any other
                                // text leaves CentralHeatAndAir as it was, and Translator later
                                // turns an empty value into "Yes".
                                if (!string.IsNullOrWhiteSpace(ac) && ac.Contains("CENTRAL"))
                                    hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Bath Count", siteName); //Keep
                                string b = valueColumns[0].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                if (!string.IsNullOrEmpty(b))
                                {
                                    // When FullBathCount already holds a value, from an earlier
                                    // table or from the caller, that stored value is parsed again
                                    // and the cell text b is ignored. For example, a stored "1.5"
                                    // becomes full count "1" with one half bath, while a stored
                                    // "2.0" becomes "2" with no half bath.
                                    if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                    {
                                        if (hdCounty.FullBathCount.Contains("."))//As decimal
                                        {
                                            string[] bathArray = hdCounty.FullBathCount.Split('.');

                                            hdCounty.FullBathCount = CF.GetNumbersOnly(bathArray[0]);

                                            if (bathArray.Length >= 2 && bathArray[1] != "0") //Half Bath
                                            {
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                                hdCounty.HalfBathCount = "1";
                                            }
                                            // Full bath type is set only when the whole-number
                                            // part is not "0"; "0.5" records only a half bath.
                                            if (hdCounty.FullBathCount != "0")
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }//end fullbath==0
                                        }

                                        else //not decimal check for number only
                                        {
                                            hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else //FullCountBath = null
                                    {
                                        if (b.Contains("."))//As decimal
                                        {
                                            // Here the scraped text is split. Example: "2.5" gives
                                            // FullBathCount "2". Any non-zero fractional part
                                            // counts as one half bath. A value with nothing after
                                            // the dot, such as "2.", records no half bath.
                                            string[] bathArray = b.Split('.');
                                            hdCounty.FullBathCount = bathArray[0].Trim();
                                            if (bathArray.Length >= 2 && bathArray[1].Trim().TrimEnd('0') != "") //Half Bath
                                            {
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                                hdCounty.HalfBathCount = "1";
                                            }
                                            if (hdCounty.FullBathCount != "0")
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }//end fullbath==0
                                        }//End if Contains
                                        else
                                        {
                                            // A value without a dot is stored as scraped, with no
                                            // digit filtering, unlike the stored-value path above.
                                            hdCounty.FullBathCount = b;
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                }
                                break;
                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Full Bath Count", siteName); //Keep
                                // An explicit full bath row replaces any count built from a
                                // combined Bathrooms row that came earlier in the table.
                                hdCounty.FullBathCount = valueColumns[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Half Bathrooms":
                                hdCounty.HalfBathCount = valueColumns[0].Text;
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Half Bath Count", siteName); //Keep
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "Stories":
                                // " Stories" is removed, then the text is cut at the dot, so only
                                // the whole number is kept. For example, "1.5 Stories" becomes
                                // "1.5", then splits into "1" and "5", and Stories is "1".
                                string[] splitStories = valueColumns[0].Text.Replace(" Stories", "").Trim().Split('.');
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Count of Stories", siteName); //Keep
                                hdCounty.Stories = splitStories[0].Trim();
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            default:
                                break;

                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ResidentialBuildingTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads sub-area rows, such as garages, carports, porches, patios, pools and spas, where
        /// the th holds a short code and the td cells hold figures. Garages are added to
        /// GarageList, while porch and patio areas go into single text fields, so a later row of
        /// the same code overwrites an earlier one. Each row has its own try, so a bad row is
        /// logged and the loop goes on.
        /// </summary>
        private static void BuildingAreaTypesTable(IWebElement t)
        {
            //Garage, CarPort,Open Porch, Enclosed Porch, Screened Porch, Open Patio, Spa,Pool
            //Variables
            IList<IWebElement> rowsOfBuildingTable = t.FindElements(By.TagName("tr"));
            // The first row must be the header containing "Sq. Footage", and data is read from
            // index 1 on. A table with no rows makes this index throw outside the per-row try.
            // That exception reaches OpenCounty's catch, and the tables after it are not read.
            if (rowsOfBuildingTable[0].Text.ToString().Contains("Sq. Footage"))
            {
                //Loop for targeted rows
                int c = 1;
                while (c < rowsOfBuildingTable.Count)
                {
                    IWebElement rows = rowsOfBuildingTable[c];
                    try
                    {
                        IList<IWebElement> valueColumns = rows.FindElements(By.TagName("td"));
                        IWebElement characteristicColumn = rows.FindElement(By.TagName("th"));
                        // A row needs at least two value cells and a non-blank first cell. Codes
                        // not listed in the switch are ignored.
                        if (valueColumns.Count >= 2 && !string.IsNullOrWhiteSpace(valueColumns[0].Text))
                        {
                            switch (characteristicColumn.Text.Trim())
                            {
                                case "FGR"://01FGR-Finish Gar
                                case "UFG"://Unfinished Garage
                                case "GAR C"://GAR***-Del Attached Garage          
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Attached Garage Details", siteName); //Keep
                                    // Each garage row adds a separate entry, so two garage rows
                                    // give two items in GarageList.
                                    hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(valueColumns[1].Text), true));
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "UDG": //Unfinished Detached
                                case "DGR":// 01DGR-Det Garage
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Detached Garage Details", siteName); //Keep
                                    hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(valueColumns[2].Text), true));
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "CAR": //Carport
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Carport Details", siteName); //Keep
                                    hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(valueColumns[1].Text), true));
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "FOP": //FOP20-Open Prc
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Open Porch Details", siteName); //Keep
                                    hdCounty.OpenPorch = valueColumns[1].Text;
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "FEP": //FEP20
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Enclosed Porch Details", siteName); //Keep
                                    hdCounty.EnclosedPorch = valueColumns[1].Text;
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "FSP": //FSP20-Scr Porch Frm
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Screened Porch Details", siteName); //Keep
                                    hdCounty.ScreenedPorch = valueColumns[1].Text;
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "PTO"://PTO10-Patio
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Patio Details", siteName); //Keep
                                    hdCounty.Patios = valueColumns[1].Text;
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    break;
                                case "POOL SG":
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Pool Details", siteName); //Keep

                                    // The size class comes from the number in the first cell, with
                                    // more than 600 counting as large; for example, 640 gives the
                                    // large class. The stored area comes from the second cell, and
                                    // Translator later works out the class again from that stored
                                    // area.
                                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(valueColumns[0].Text))> 600)
                                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                    else
                                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                    
                                    hdCounty.PoolSqFt = CF.GetNumbersOnly(valueColumns[1].Text.Trim());
                                    chrome.HighlightElement(characteristicColumn);
                                    chrome.HighlightElement(valueColumns[1]);
                                    // The pool is flagged as screened only when an enclosure area
                                    // was already read. ExtraFeaturesTable sets the same flag when
                                    // the pool is read first, so either table order sets it.
                                    if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                                    break;
                                case "SPA G":
                                case "SPA":
                                    infoBox.Update(browser.SafehWnd(),
                                        "Getting Spa Details", siteName); //Keep

                                    hdCounty.HotTub = true;
                                    chrome.HighlightElement(valueColumns[1]);
                                    chrome.HighlightElement(characteristicColumn);

                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error in BuildingAreaTypesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                    }
                    // The row index is advanced after the try, so a row that throws is still
                    // stepped past instead of being read again.
                    c++;
                }
            }
        }

        /// <summary>
        /// Reads the extra features table, whose rows have five value cells and whose first cell
        /// names the feature. Pool, spa, fireplace and patio rows are matched by exact names. Any
        /// other row is checked for a pool enclosure code in the second cell. A row without a th
        /// throws at FindElement, and that row is logged and skipped on its own.
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            //Variables
            IList<IWebElement> rowsOfBuildingTable = t.FindElements(By.TagName("tr"));
            //Loop for targeted rows
            foreach (IWebElement rows in rowsOfBuildingTable)
            {
                try
                {
                    IList<IWebElement> valueColumns = rows.FindElements(By.TagName("td"));
                    IWebElement characteristicColumn = rows.FindElement(By.TagName("th"));
                    // Only rows with exactly five value cells and a non-blank third cell are read;
                    // header rows and short rows are passed over.
                    if (valueColumns.Count == 5 && !string.IsNullOrWhiteSpace(valueColumns[2].Text))
                    {
                        switch (valueColumns[0].Text.Trim())
                        {
                            case "POOL CONCRETE": //2009       1 160.00        0.00  
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Pool Details", siteName); //Keep
                                // Here the size class and the stored area both come from the
                                // second cell, unlike the sub-area table, which uses two different
                                // cells.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(valueColumns[1].Text)) > 600)
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                hdCounty.PoolSqFt = CF.GetNumbersOnly(valueColumns[1].Text.Trim());
                                chrome.HighlightElement(valueColumns[0]);
                                chrome.HighlightElement(valueColumns[1]);
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                                break;
                            case "SPA": //  2017       1             .00          .00 
                                infoBox.Update(browser.SafehWnd(),
                                                   "Getting Spa Details", siteName); //Keep
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(valueColumns[0]);
                                break;
                            case "FIREPLACE-C": //  2003 1.00         .00            .00 
                            case "FIREPLACE LOW":
                                infoBox.Update(browser.SafehWnd(),
                                                   "Getting Fireplace Details", siteName); //Keep
                                // The fireplace count is kept as raw cell text; Translator only
                                // replaces it when it is empty.
                                hdCounty.Fireplaces = valueColumns[1].Text;
                                chrome.HighlightElement(valueColumns[1]);
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(),
                                                   "Getting Patio Details", siteName); //Keep
                                hdCounty.Patios = valueColumns[1].Text;
                                chrome.HighlightElement(valueColumns[0]);
                                chrome.HighlightElement(valueColumns[1]);
                                break;
                            default:

                                // Enclosure rows have no fixed name in the first cell, so they are
                                // found by a code in the second cell, and their area is taken from
                                // the third cell.
                                if(valueColumns[1].Text.Contains("POOLENCL")||valueColumns[1].Text.Contains("POOLENCL AVG"))
                                {
                                    infoBox.Update(browser.SafehWnd(),
                                                  "Getting Pool Screened Enclosure Details", siteName); //Keep
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(valueColumns[2].Text.Trim());
                                    chrome.HighlightElement(valueColumns[1]);
                                    chrome.HighlightElement(valueColumns[2]);
                                    
                                        // Sets the flag only when a pool was already read;
                                        // BuildingAreaTypesTable and ExtraFeaturesTable cover the
                                        // other order.
                                        if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) 
                                        hdCounty.PoolScreenedEnclosure =true;
                                    

                                }
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in ExtraFeaturesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Takes the purchase price and date from the first sales row, in table order, whose price
        /// has more than four digits. For example, "$125,000" gives "125000", which has six digits
        /// and is taken, while "$100" gives three digits and is skipped. Nothing is read when the
        /// global record marks the home as a new purchase.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            try
            {
                if (QRGlobals.ho.NewPurchase != "Yes")
                {
                    // The cast only guards access to HighlightElement; a null result skips the
                    // whole table.
                    AutomateChrome br = browser as AutomateChrome;
                    if (br != null)
                    {
                        //Variables
                        IList<IWebElement> rowsOfSalesTable = t.FindElements(By.TagName("tr"));

                        // The first row must be the header; data rows start at index 1. Any
                        // exception, such as a row with fewer than two cells, ends the whole table
                        // through the outer catch.
                        if (rowsOfSalesTable[0].Text.ToString().Contains("Sales Date"))
                        {
                            for (int i = 1; i < rowsOfSalesTable.Count; i++)
                            {
                                IWebElement rows = rowsOfSalesTable[i];

                                IList<IWebElement> valueColumns = rows.FindElements(By.TagName("td"));
                                IWebElement characteristicColumn = rows.FindElement(By.TagName("th"));
                                if (CF.GetNumbersOnly(valueColumns[1].Text).Length > 4)
                                {
                                    hdCounty.PurchasePrice = CF.GetNumbersOnly(valueColumns[1].Text);
                                    infoBox.Update(browser.SafehWnd(),
                                        "Collecting Purchase Price Details", siteName); //Keep
                                    hdCounty.PurchaseDate = valueColumns[0].Text.Trim();
                                    infoBox.Update(browser.SafehWnd(),
                                        "Collecting Purchase Date Details", siteName); //Keep
                                    br.HighlightElement(valueColumns[0]);
                                    br.HighlightElement(valueColumns[1]);
                                    // Only the first qualifying row is used, so a later, lower
                                    // sale in the table never replaces it.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SalesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads permit rows to find the latest roof and electrical permit years. The roof year
        /// goes to hdCounty, while the electrical year goes to the global QRGlobals.ho record. For
        /// each kind, the highest year across all rows is kept.
        /// </summary>
        private static void PermitsTable(IWebElement t)
        {
            //Variables
            IList<IWebElement> rowsOfBuildingTable = t.FindElements(By.TagName("tr"));
            //Loop for targeted rows
            foreach (IWebElement rows in rowsOfBuildingTable)
            {
                //THIS PERMIT INFORMATION IS WHAT WE USE TO POPULATE THE EFFECTIVE DATES FOR UPDATE ROOF&ELECTRICAL)
                IList<IWebElement> columnsTable = rows.FindElements(By.TagName("td"));
                // This lookup sits outside the inner try. A row without a th throws here, the
                // exception leaves the method, and it is handled by OpenCounty's catch.
                IWebElement headerColumn = rows.FindElement(By.TagName("th"));

                // Only rows with more than four value cells are read; the type is in the first
                // cell and the date in the fourth.
                if (columnsTable.Count > 4)
                {
                    try
                    {
                        // The date must have more than four digits, and the year is the third part
                        // after splitting on '/'. For example, "03/15/2018" gives "2018".
                        if (columnsTable[0].Text == "ROOF" && CF.GetNumbersOnly(columnsTable[3].Text).Length > 4)//Update Roof Year
                        {
                            if (String.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Roof Permit Details", siteName); //Keep

                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(columnsTable[3].Text.Split('/')[2].Trim());
                            }
                            else
                            {
                                // Keeps the larger of the stored year and this row's year. For
                                // example, a stored 2015 and a row year of 2018 leave 2018. A
                                // non-numeric stored value makes Convert.ToInt32 throw, and only
                                // that row is logged and skipped.
                                int x = Convert.ToInt32(hdCounty.UpdateRoofYear);//Max Year
                                int y = Convert.ToInt32(CF.GetNumbersOnly(columnsTable[3].Text.Split('/')[2].Trim()));
                                //Get Year Roof
                                if (x > y)
                                {
                                    hdCounty.UpdateRoofYear = x.ToString();
                                }
                                else
                                {
                                    hdCounty.UpdateRoofYear = y.ToString();
                                }
                            }
                            chrome.HighlightElement(columnsTable[3]);
                            chrome.HighlightElement(columnsTable[0]);
                        }

                        // This check is separate from the roof check, so the one row is tested for
                        // both types.
                        if (columnsTable[0].Text == "ELECTRICAL" && CF.GetNumbersOnly(columnsTable[3].Text).Length > 4)
                        {
                            if (String.IsNullOrEmpty(QRGlobals.ho.UpdateElectricalYear))
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "Getting Electrical Permit Details", siteName); //Keep

                                QRGlobals.ho.UpdateElectricalYear = CF.GetNumbersOnly(columnsTable[3].Text.Split('/')[2].Trim());
                            }
                            else
                            {
                                int x = Convert.ToInt32(QRGlobals.ho.UpdateElectricalYear);//Old Year
                                int y = Convert.ToInt32(CF.GetNumbersOnly(columnsTable[3].Text.Split('/')[2].Trim()));//New Year

                                //Get Year Electrical
                                if (x > y)
                                {
                                    QRGlobals.ho.UpdateElectricalYear = x.ToString();
                                }
                                else
                                {
                                    QRGlobals.ho.UpdateElectricalYear = y.ToString();
                                }
                            }
                            chrome.HighlightElement(columnsTable[3]);
                            chrome.HighlightElement(columnsTable[0]);
                        }
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error in PermitsTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Fills defaults after scraping. The pool is marked as screened when the enclosure area is
        /// larger than the pool area; for example, an enclosure of 1200 and a pool of 450 set the
        /// flag. Empty heat and air, fireplace, foundation, stories and roof shape values get fixed
        /// defaults.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            if (!String.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) &&
                !String.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                int encPoolSqFt = CF.ConvertStringToInteger(hdCounty.ScreenedEnclosureSquareFeet);
                int poolSqFt = CF.ConvertStringToInteger(hdCounty.PoolSqFt);

                if (encPoolSqFt > poolSqFt)
                {
                    hdCounty.PoolScreenedEnclosure = true;
                }
            }
            if (String.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";

            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";

            if (String.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";

            if (String.IsNullOrEmpty(hdCounty.Stories)) hdCounty.Stories = "1";

            if (string.IsNullOrEmpty(hdCounty.RoofShape)) hdCounty.RoofShape = "USE BING";

        }

        /// <summary>
        /// Maps raw site wording in hdCounty onto the values the import expects, then fills
        /// defaults, one field group at a time. Each group only changes text it recognizes and
        /// leaves anything unmatched as scraped. Some groups read values set by earlier groups: the
        /// construction checks compare Stories after it has been normalized, and the structure type
        /// mapping can overwrite the foundation result. Several defaults are set twice.
        /// </summary>
        private static void Translator()
        {
            //Roof Shape
            if (!String.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Upper-cased and trimmed before matching; shapes other than these two keep their
                // site wording.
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

            // Only a null shape gets the fixed text here; an empty string is kept as it is.
            if (hdCounty.RoofShape == null) hdCounty.RoofShape = "USE BING";

            //Wall Height
            if (!String.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // "STD" and an empty value both become "8"; other heights are kept.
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

            //Foundation Type
            if (!String.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Each test reads the original trimmed text, so when several keys match, the last
                // matching block wins. For example, text holding both "SLAB" and "CONCRETE PIERS"
                // ends as "Piers (elevated)".
                string foundationTypeString = hdCounty.FoundationType.Trim();
                if (foundationTypeString.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (foundationTypeString.Contains("SLAB") ||
                    foundationTypeString.Contains("N/A") ||
                    foundationTypeString.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (foundationTypeString.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            //Flooring
            if (!String.IsNullOrEmpty(hdCounty.Flooring))
            {
                // Breaks the flooring text into a list of floor types, then gives each known type
                // a share by how many entries there are: 100 for one, 50 for two, 33 for three.
                // With four or more entries, no share is set.
                List<string> flooringType = new List<string>();
                string[] arrFlooring = new string[] { };

                // When both separators appear, slashes become '*' and semicolons become '/'. The
                // ';' handling below then no longer applies, which is why "CERA*CLAY" appears
                // among the tile names.
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                }
                if (hdCounty.Flooring.Contains("."))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace(".", "").Trim();
                }
                if (hdCounty.Flooring.Contains(";"))
                {
                    //check if the tile has a number affter ; id so that its not confused with roof tile
                    if (hdCounty.Flooring.Split(';')[1].Length < 2)//it is a tile
                    {
                        hdCounty.Flooring = hdCounty.Flooring.Replace(";", "").Trim();
                        flooringType.Add(hdCounty.Flooring);
                        arrFlooring = flooringType.ToArray();
                    }

                    // Any ';' still present after the step above splits the text into one entry
                    // per part.
                    if (hdCounty.Flooring.Contains(";"))
                    {
                        arrFlooring = hdCounty.Flooring.Split(';');
                        for (int i = 0; i < arrFlooring.Length; i++)
                        {
                            if (arrFlooring[i].Contains("."))
                            {
                                arrFlooring[i].Replace(".", "").Trim();
                            }
                            flooringType.Add(arrFlooring[i]);
                        }
                    }
                }
                else if (hdCounty.Flooring.Contains(","))
                {
                    arrFlooring = hdCounty.Flooring.Split(',');
                    for (int i = 0; i < arrFlooring.Length; i++)
                    {
                        flooringType.Add(arrFlooring[i]);
                    }
                }
                else
                {
                    flooringType.Add(hdCounty.Flooring);
                }

                //Set Floor Type Based on array count
                if (flooringType.Count > 0)
                {
                    foreach (string floor in flooringType)
                    {
                        // Entries are trimmed before matching, so "CARPET, TILE" split on ','
                        // gives "CARPET" and " TILE", which set Carpet 50 and Tile 50.
                        switch (floor.Trim())
                        {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                            case "PINE WOOD":
                                if (flooringType.Count == 1)
                                    hdCounty.Hardwood = "100";
                                else
                              if (flooringType.Count == 2)
                                    hdCounty.Hardwood = "50";
                                else
                              if (flooringType.Count == 3)
                                    hdCounty.Hardwood = "33";
                                break;
                            case "CARPET":
                                //Partition
                                if (flooringType.Count == 1)
                                    hdCounty.Carpet = "100";
                                else
                           if (flooringType.Count == 2)
                                    hdCounty.Carpet = "50";
                                else
                              if (flooringType.Count == 3)
                                    hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                                if (flooringType.Count == 1)
                                    hdCounty.Tile = "100";
                                else
                           if (flooringType.Count == 2)
                                    hdCounty.Tile = "50"; else
                              if (flooringType.Count == 3)
                                    hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                            case "CORK/VTILE":
                            case "VINYL ASB":
                                if (flooringType.Count == 1)
                                    hdCounty.Vinyl = "100";
                                else
                           if (flooringType.Count == 2)
                                    hdCounty.Vinyl = "50";
                                else
                              if (flooringType.Count == 3)
                                    hdCounty.Vinyl = "33";
                                break;
                            case "TERRAZZO":
                                if (flooringType.Count == 1)
                                    hdCounty.Terrazzo = "100";
                                else
                           if (flooringType.Count == 2)
                                    hdCounty.Terrazzo = "50";
                                else
                              if (flooringType.Count == 3)
                                    hdCounty.Terrazzo = "33";
                                break;
                            case "LAMINATE":
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                                if (flooringType.Count == 1)
                                    hdCounty.Laminate = "100";
                                else
                         if (flooringType.Count == 2)
                                    hdCounty.Laminate = "50";
                                else
                              if (flooringType.Count == 3)
                                    hdCounty.Laminate = "33";
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            //Structure Type
            if (!String.IsNullOrEmpty(hdCounty.StructureType))
            {
                // Text containing "EXCEPT SFR" is first reduced to "SFR", then trimmed and matched
                // exactly, with case counting.
                if (hdCounty.StructureType.Contains("EXCEPT SFR"))  hdCounty.StructureType = "SFR";
                if (hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();
                switch (hdCounty.StructureType)
                {
                    // This case also sets the foundation. It runs after the foundation block
                    // above, so it replaces any value set there.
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
                    case "MOBILE HME pre2000":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    // Multi-family codes are matched on purpose and left exactly as scraped, with
                    // no family or unit counts set.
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
                    // Unmatched structure types keep the trimmed site text.
                    default:
                        break;
                }
            }


            //Square Feet
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                // Only values containing a comma are reduced to digits; for example, "1,850"
                // becomes "1850".
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }


            //Stories
            if (!String.IsNullOrEmpty(hdCounty.Stories)) hdCounty.Stories = hdCounty.Stories.Replace(".0", "");

            //Roof Material
            if (!String.IsNullOrEmpty(hdCounty.RoofMaterial))
            {

                // The trimmed text is matched exactly and with case counting; other materials are
                // kept as scraped.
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
                    default:
                        break;
                }
            }

            // A null or "0" story count becomes "1". An empty string is left as it is here.
            if (hdCounty.Stories == null) hdCounty.Stories = "1";
            if (hdCounty.Stories == "0") hdCounty.Stories = "1";

            // The first three ifs run on their own, and then one else-if chain follows. Each
            // branch rewrites Construction, so later tests see the new value. For example, "SINGLE
            // SID" becomes "Vinyl Siding", and the chain's VINYL test then matches that new text
            // and sets the same result again. All Contains tests count case, so "CONC BLOCK" and
            // "Concrete" are different keys.
            if (hdCounty.Construction != null)
            {
                if (hdCounty.Construction.Contains("HARDEE BD"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Hardiplank Siding";
                }
                if (hdCounty.Construction.Contains("PREFAB PNL"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                if (hdCounty.Construction.Contains("SINGLE SID"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CBS,Slump or Fluted Block"))
                    {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }

                if (hdCounty.Construction.Contains("BD/BTN ABV") ||
                    hdCounty.Construction.Contains("BD/BTN AVG") ||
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
                else if (hdCounty.Construction.Contains("VINYL") ||
                         hdCounty.Construction.Contains("Vinyl Siding"))
                    {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                    }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }

                else if ((hdCounty.Construction.Contains("AVERAGE") ||
                         hdCounty.Construction.Contains("AVG")) &&
                         !hdCounty.Construction.Contains("STUCCO") &&
                         !hdCounty.Construction.Contains("BRICK") &&
                         !hdCounty.Construction.Contains("BRK"))
                    {
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }

                else if (hdCounty.Construction.Contains("BD/BATTEN and 10% FACE BRICK") &&
                    hdCounty.Stories == "2") //mixedMasonryWoodSiding 
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 67% - Frame 33%";
                }

                else if (hdCounty.Construction.Contains("AL SIDING") ||
                    hdCounty.Construction.Contains("VNL/ALM SD"))
                    {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                    }

                else if (hdCounty.Construction.Contains("ALUM/VINYL") ||
                         hdCounty.Construction.Contains("VINYL SIDING (28)") ||
                         hdCounty.Construction.Contains("Vinyl Side (52)"))
                    {
                    //Metal siding is painted aluminum or steel siding. Baked-on vinyl is a separate option on the pick list.
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }

                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE") ||
                         hdCounty.Construction.Contains("SINGLE SID (04)"))
                    {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                    }

                else if (hdCounty.Construction.Contains("CEDAR") ||
                         hdCounty.Construction.Contains("SINGLE SID (04)"))
                    {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }


                else if (hdCounty.Construction.Contains("CONCRE SID") ||
                         hdCounty.Construction.Contains("CON.STUCCO") ||
                         hdCounty.Construction.Contains("CB STUCCO"))
                    {
                    hdCounty.ConstructionType = "Masonry";

                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("BRICK") ||
                         hdCounty.Construction.Contains("BRK") ||
                         hdCounty.Construction.Contains("COMMON BRK"))
                    {
                    hdCounty.ConstructionType = "Masonry";

                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("STUCCO") &&
                         hdCounty.Construction.Contains("CONCRETE BLOCK") ||
                         hdCounty.Construction.Contains("CONC BLOCK") ||
                         hdCounty.Construction.Contains("CON.STUCCO") ||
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
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";

                    hdCounty.Construction = "Frame - Stucco";
                }
                else if ((hdCounty.Construction.Contains("Concrete") &&
                         !hdCounty.Construction.Contains("Stucco")) ||
                         hdCounty.Construction.Contains("CONC BLOCK (15)"))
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

                else if (hdCounty.Construction.Contains("Above Average") && hdCounty.Stories == "2")//mixedMasonryWoodSiding
                    {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }
            }





            //Pool
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                int num = 0;
                // Builds the number one digit at a time, taking 48, the code of '0', from each
                // character. For example, "640" gives 6, then 64, then 640, which is over 599 and
                // so large. The limit of 599 here means exactly 600 also counts as large.
                foreach (char c in hdCounty.PoolSqFt)
                {
                    num = num * 10;
                    num = num + ((int)c - 48);
                }

                if (num > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                {
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                }
            }
            // A pool class read without any area is treated as the large class.
            if ((hdCounty.PoolSqFt) == null && (hdCounty.Pool) != "None") hdCounty.Pool = "Inground - large > 600 sq. ft.";

            // Both areas being non-empty is enough here; unlike GetItemsNotMentioned, their sizes
            // are not compared.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) &&
                !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }

            //Garage
            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                //Check for indication of Detached garage based on the letters GDF
                if (hdCounty.Garage.Contains("GDF"))
                {
                    hdCounty.GarageType1 = "Detached";
                }
                else if (hdCounty.Garage.Contains("GAF"))
                {
                    hdCounty.GarageType1 = "Attached";
                }
                //Check for indication of Carport based on the letters CAR
                else if (hdCounty.Garage.Contains("CAR"))
                {
                    hdCounty.GarageType1 = "Carport";
                }
                //Check for indication of Attached Garage based on the letters UFG or FGR:
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    //If Unfinished Garage is Indicated and story is 1 - assign attached
                    if ((!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") ||
                                             hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }
                //Assigns Default Statement, Just in case a line item is added in the future and no condition state is written for this new line item in the county specific module
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            //Open Porch
            if (!String.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // '*' separates several porch areas. Each non-empty part becomes its own entry;
                // for example, "240*120" gives two entries, for 240sf and 120sf.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] porchOpenString = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var v in porchOpenString)
                    {
                        if (!String.IsNullOrEmpty(v) && v != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + v + "sf");
                        }
                    }
                }
                else
                {
                    var x = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + x.ToString() + "sf");
                }
            }

            //Screened Porch
            if (!String.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                //We are only expecting one Screen porch
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] porchScreenedString = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var v in porchScreenedString)
                    {
                        if (!String.IsNullOrEmpty(v) && v != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + v + "sf");
                        }
                    }
                }
                else
                {
                    var x = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + x.ToString() + "sf");
                }
            }
            //Enclosed Porch
            if (!String.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] porchEnclosedString = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var v in porchEnclosedString)
                    {
                        if (!String.IsNullOrEmpty(v) && v != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + v + "sf");
                        }
                    }
                }
                else
                {
                    var x = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + x.ToString() + "sf");
                }
            }

            //Patios
            if (!String.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] patiosString = hdCounty.Patios.Trim().Split('*');
                    foreach (var v in patiosString)
                    {
                        if (!String.IsNullOrEmpty(v) && v != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + v + "sf");
                        }
                    }
                }
                else
                {
                    var x = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + x.ToString() + "sf");
                }
            }

            //Deck
            if (!String.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] decksString = hdCounty.Deck.Trim().Split('*');
                    foreach (var v in decksString)
                    {
                        if (!String.IsNullOrEmpty(v) && v != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + v + "sf");
                        }
                    }
                }
                else
                {
                    var x = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + x.ToString() + "sf");
                }
            }

            //Fireplaces
            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";

            //Purchase Date
            if (!String.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // A dashed date is rewritten with slashes; other date formats are kept.
                if (hdCounty.PurchaseDate.Contains("-")) hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }

            //Purchase Price
            if (!String.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // '$' is replaced with a space and trimmed off. A comma then sends the value
                // through CF.GetNumbersOnly. For example, "$125,000" becomes "125,000", then
                // "125000".
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();

                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);

                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }


            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";

            //Pool
            if (String.IsNullOrEmpty(hdCounty.Pool))
            {
                // An empty pool class also clears the screened-enclosure flag, overriding any flag
                // set by the readers or earlier in this method.
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }

            //Central Heat and Air
            if (String.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";

            //Foundation Type
            if (String.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";
        }
    }
}
