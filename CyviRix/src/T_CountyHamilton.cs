/*
 * Scrapes one property's details from the county appraiser website into a HomeDetails record by
 * driving a Chrome browser, then maps the scraped text to the fixed values the rest of the program
 * expects. OpenCounty is the only entry point. It resets the shared static state, opens the
 * browser, accepts the terms link if shown, and then walks the site's page states in order: search
 * form, result list, parcel page. Each step runs only if its marker element is present. ParcelPage
 * routes every table on the parcel page to a reader chosen by the table's text, and each reader
 * writes matching cells into hdCounty. Translator runs last, in the finally block, so mappings and
 * defaults are applied even when scraping failed partway.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using System.Reflection;
using CyviRix.Automation;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text.RegularExpressions;
using OpenQA.Selenium.Interactions;
using System.Web.UI.WebControls;
using System.Management;
using System.Linq.Expressions;

namespace CyviRix
{
    /// <summary>
    /// All state lives in static fields that OpenCounty reassigns at the start of each run, so two
    /// lookups running at the same time would share and overwrite the same fields.
    /// </summary>
    public static class T_CountyHamilton
    {
        private static readonly string countyName = "Hamilton";
        /// <summary>
        /// Also used as the log file name, the progress box title and the log category in every
        /// Logging call.
        /// </summary>
        private static readonly string siteName = "Hamilton County Appraiser"; // Name as it appears in the browser title bar
        /// <summary>
        /// Starting page of the property search; OpenCounty navigates here before checking for the
        /// terms link.
        /// </summary>
        private static readonly string baseURL = "https://beacon.schneidercorp.com/Application.aspx?AppID=817&LayerID=14544&PageTypeID=2&PageID=6409";

        /// <summary>
        /// Record being filled for the current run. OpenCounty sets it from the caller's argument,
        /// every table reader writes into it, and Translator rewrites its values at the end.
        /// </summary>
        private static HomeDetails hdCounty;
        /// <summary>
        /// Progress window whose text is updated before each scraping step; it is also the owner of
        /// the closing message box.
        /// </summary>
        private static FormSiteInfo infoBox;
        /// <summary>
        /// Incremented each time ResidentialBuildingsTable runs. OpenCounty does not reset it, so
        /// it keeps counting across runs.
        /// </summary>
        private static int buildingTableVisitedCount;
        private static bool addressFound;
        /// <summary>
        /// Path of the per-site log file, built only when logging is enabled. Any previous file at
        /// that path is deleted at the start of a run.
        /// </summary>
        private static string logFilePath;
        private static bool useNewGarages = QRGlobals.UseGarageList;

        /// <summary>
        /// Browser driver seen through the automation interface; OpenCounty creates a new one on
        /// every call.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }
        /// <summary>
        /// The same browser object cast to AutomateChrome, needed for direct access to the Selenium
        /// driver and for element highlighting.
        /// </summary>
        private static AutomateChrome chrome { get; set; }

        #region Public Methods

        /// <summary>
        /// Runs one complete lookup for HDCounty and sets Finished at the end, whether or not an
        /// error occurred. The caller's record is reset first: Error is cleared and the porch and
        /// garage lists are replaced with empty ones, so any earlier entries in those lists are
        /// dropped. Failures inside the browser steps are caught, logged and flagged through Error,
        /// and the finally block still translates whatever was gathered.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            addressFound = false;
            hdCounty = HDCounty;
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();
            // A new browser wrapper is created for every run, and siteName is handed to it.
            browser = new AutomateChrome(siteName);

            //if a log file should be generated, remove previous instance if it exists
            if (hdCounty.Logging)
            {
                // The log file is named after the site and placed in the shared logging folder,
                // for example 'Hamilton County Appraiser.log'.
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, $"{siteName}.log");
                if (File.Exists(logFilePath))
                    File.Delete(logFilePath);
            }

            // Created with no window handle; the handle is passed on each later Update call
            // instead.
            infoBox = new FormSiteInfo(null, siteName);

            try
            {
                // Launch the Browser
                bool created = browser.CreateNewInstance(true, true, false, false);
                // A failed launch is tried once more with the same arguments. There is no further
                // retry if the second attempt also fails.
                if (!created && browser is AutomateChrome)
                    created = browser.CreateNewInstance(true, true, false, false);
                chrome = browser as AutomateChrome;
                // The one-second implicit wait makes each Selenium element lookup through this
                // driver wait up to a second before giving up. This bounds how long each existence
                // check below can take when its element is absent.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // A page that takes longer than five seconds to load can make Selenium raise a
                // timeout. That exception lands in the catch below and marks the run as failed.
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                // Update the information box that the browser just opened
                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName, false);
                // Navigate to the webpage
                browser.GoTo(baseURL);
                // Maximize the browser window
                browser.Maximize();

                // Check if user has already agreed to Terms and Conditions agreement
                // If not, agree
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName, false);
                    browser.LinkByTextClick("Agree");
                }
                // Gives the site time to react to the terms click before the next link check.
                CF.WaitUsingTicks(2);

                // The title must match the link's title attribute exactly. If the link is missing,
                // the code simply goes on to look for the search form.
                if (browser.LinkByTitleExists("Search public real estate records for assessment, tax, sales, ownership and other property information"))
                {
                    browser.LinkByTitleClick("Search public real estate records for assessment, tax, sales, ownership and other property information");
                }

                // The three page checks run in sequence, and each acts only if its marker is
                // present, so the run can enter at whichever state the site shows. A search that
                // lands directly on a parcel skips ResultPage, because the result count span is
                // absent.
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                    SearchPage();

                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                    ResultPage();

                // Parcel data is read only if the 'Parcel Summary' text is present after the
                // earlier steps. Otherwise the record keeps only what Translator fills in as
                // defaults.
                if (browser.DivByTextExists("Parcel Summary"))
                    ParcelPage();
            }
            catch (Exception ex) // Capture a Communication Error Message
            {
                // Only the message is logged here, and no further page steps run after the
                // failure.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Translator runs even after an error, so the record always gets its fallback
                // values, such as Pool 'None' and FoundationType 'Slab'.
                Translator();

                // Display a message that the Porch, Deck, Patio, and Garage Details are on the Building Sketch
                MessageBox.Show(infoBox, "The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into QuoteRUSH. Review the Building Sketch and add any items needed. \n\nClicking the 'OK' button confirms that you understand this message.", "County Warning Notification", MessageBoxButtons.OK);

                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Finished is set only after Translator has run, the user has closed the message
                // box and the final wait has passed.
                hdCounty.Finished = true;
            }
        }

        #endregion

        #region PageState Methods        

        /// <summary>
        /// Reads every table on the parcel page and sends it to each reader whose marker text it
        /// contains. The four checks are independent ifs, so a table containing both 'Parcel ID'
        /// and 'Sale Date' goes through both readers. Tables are visited in page order, which
        /// decides which value wins when two tables fill the same field.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName, false);
            IList<OpenQA.Selenium.IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));
            foreach (var t in tables)
            {
                if (t.Text.Contains("Parcel ID"))
                    SummaryTable(t);
                if (t.Text.Contains("Bathrooms") || t.Text.Contains("Heated Area"))
                    ResidentialBuildingsTable(t);
                if (t.Text.Contains("Sale Date"))
                    SalesTable(t);
                if (t.Text.Contains("Effective Year Built"))
                    ExtraFeaturesTable(t);
            }
        }

        /// <summary>
        /// Fills the search form and submits it. The parcel number is preferred when the caller
        /// supplied one, and the street address is used otherwise. Errors are logged but not
        /// rethrown, so OpenCounty still goes on to check for the result and parcel pages.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                // A parcel number made only of whitespace counts as missing, so the address path
                // is used instead.
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName, false);
                    // The parcel box and its search button use the ctl02 ids, while the address
                    // box and its button use ctl01. Each value must be submitted with its own
                    // button.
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
                // This waits until the search form is gone or the result count appears. It gives
                // up after 30 seconds if the page shows neither.
                DateTime t2 = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && t2.ElapsedTime() < 30)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Leaves the choice among several matches to the user. The progress box asks them to pick
        /// a property, and the method waits while the result count span is still shown. It returns
        /// when the span disappears or after the same 30 limit used in SearchPage. If time runs out
        /// while the list is still shown, the parcel check in OpenCounty finds no summary and
        /// nothing is scraped.
        /// </summary>
        private static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            DateTime t2 = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && t2.ElapsedTime() < 30)
            {
                CF.WaitUsingTicks(1);
            }
        }

        #endregion

        #region Parcel Page Data Gathering Methods

        /// <summary>
        /// Takes the parcel id from the summary table. It looks for a row whose th says 'Parcel ID'
        /// and which has exactly one non-blank td. A row without a th makes FindElement throw; the
        /// catch logs it and the loop moves on to the next row.
        /// </summary>
        private static void SummaryTable(OpenQA.Selenium.IWebElement t)
        {
            IList<OpenQA.Selenium.IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    IList<OpenQA.Selenium.IWebElement> valueTD = row.FindElements(By.TagName("td"));
                    OpenQA.Selenium.IWebElement labelTH = row.FindElement(By.TagName("th"));

                    if (valueTD.Count == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(valueTD[0].Text))
                        {
                            switch (labelTH.Text.Trim())
                            {
                                case "Parcel ID":
                                    infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName, false);
                                    hdCounty.ParcelNumber = valueTD[0].Text.Trim();
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                default:
                                    // continue goes straight to the next row, skipping the
                                    // ParcelNumber check below.
                                    continue;
                            }
                        }
                    }

                    // Any non-empty ParcelNumber ends the scan, including one the caller supplied
                    // for the search. With a supplied number, the first row that reaches this
                    // check stops the loop.
                    if (!String.IsNullOrEmpty(hdCounty.ParcelNumber))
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
        /// Reads the building characteristics table row by row. Each trimmed th label is matched
        /// exactly against the site's spellings, and the single td value is copied into the
        /// matching hdCounty field. Rows whose td count is not one, or whose value is blank, are
        /// ignored, and unknown labels fall to the default. The try wraps the whole loop, so one
        /// failing row stops the rest of this table from being read. Raw texts are stored as shown
        /// and mapped to the program's terms later in Translator.
        /// </summary>
        private static void ResidentialBuildingsTable(OpenQA.Selenium.IWebElement t)
        {
            try
            {
                buildingTableVisitedCount++;
                IList<OpenQA.Selenium.IWebElement> rows = t.FindElements(By.TagName("tr"));
                foreach (var row in rows)
                {
                    IList<OpenQA.Selenium.IWebElement> valueTD = row.FindElements(By.TagName("td"));
                    // Rows without a th would make FindElement on the next line throw and end the
                    // whole table, so they are passed over here.
                    if (row.FindElements(By.TagName("th")).Count == 0) continue;
                    OpenQA.Selenium.IWebElement labelTH = row.FindElement(By.TagName("th"));
                    if (valueTD.Count == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(valueTD[0].Text))
                        {
                            switch (labelTH.Text.Trim())
                            {
                                case "Type":
                                case "Building Type":
                                    infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName, false);
                                    hdCounty.StructureType = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Year Built":
                                case "Actual Year Built":
                                    infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName, false);
                                    hdCounty.YearBuilt = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Living Area":
                                case "Heated Area":
                                case "Finished Sq Ft":
                                    infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName, false);
                                    // Square footage goes through GetNumbersOnly here. Translator
                                    // repeats that step only when a comma is still present.
                                    hdCounty.SquareFeet = valueTD[0].Text.GetNumbersOnly();
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Exterior Walls":
                                    infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName, false);
                                    hdCounty.Construction = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Roof Structure":
                                case "Roof Coverage":
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName, false);
                                    hdCounty.RoofShape = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Roof Cover":
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName, false);
                                    hdCounty.RoofMaterial = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Floor Cover":
                                case "Floor Type":
                                    infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName, false);
                                    hdCounty.Flooring = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Heat":
                                    infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName, false);
                                    hdCounty.PrimaryHeatSource = valueTD[0].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "AirConditioning":
                                case "Air Conditioning":
                                    infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName, false);
                                    chrome.HighlightElement(valueTD[0]);
                                    string s = valueTD[0].Text;
                                    // The match on 'CENTRAL' is case-sensitive. Any other text
                                    // leaves CentralHeatAndAir unset, and Translator then defaults
                                    // it to 'Yes'.
                                    if (!string.IsNullOrWhiteSpace(s) && s.Contains("CENTRAL"))
                                        hdCounty.CentralHeatAndAir = "Yes";
                                    break;
                                case "Baths":
                                case "Bathrooms":
                                    infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName, false);
                                    string bathCount = valueTD[0].Text; //this will be a decimal value, we want to determine half bath or a full bath
                                    chrome.HighlightElement(valueTD[0]);
                                    // When no full bath count is stored yet, the text is split at
                                    // the decimal point. The whole part becomes the full bath
                                    // count, and any non-zero fraction adds one half bath. For
                                    // example, '2.5' gives FullBathCount '2' and HalfBathCount
                                    // '1'. '1.0' gives one full bath and no half bath. '0.5' gives
                                    // FullBathCount '0' with no full-bath type but one half bath.
                                    if (!string.IsNullOrEmpty(bathCount))
                                    {
                                        if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                        {
                                            if (hdCounty.FullBathCount.Contains("."))
                                            {
                                                string[] tempAr = hdCounty.FullBathCount.Split(new char[] { '.' });

                                                hdCounty.FullBathCount = tempAr[0].GetNumbersOnly();
                                                if (tempAr.Length >= 2)
                                                {
                                                    if (tempAr[1] != "0")
                                                    {
                                                        hdCounty.HalfBathType = "Half Builders Grade";
                                                        hdCounty.HalfBathCount = "1"; //only count expected is 1; 0.5 equivalent
                                                    }
                                                }
                                                if (hdCounty.FullBathCount != "0")
                                                {
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                }
                                            }
                                            else
                                            {
                                                hdCounty.FullBathCount = hdCounty.FullBathCount.GetNumbersOnly();
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                        else
                                        {
                                            if (bathCount.Contains("."))
                                            {
                                                string[] tempAr = bathCount.Split(new char[] { '.' });

                                                hdCounty.FullBathCount = tempAr[0].Trim();

                                                if (tempAr.Length >= 2 && tempAr[1].Trim() != "0")
                                                {
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                    hdCounty.HalfBathCount = "1"; //only count expected is 1; 0.5 equivalent
                                                }
                                                if (hdCounty.FullBathCount != "0")
                                                {
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                }
                                            }
                                            else
                                            {
                                                // A whole number such as '3' is stored unchanged and
                                                // marked as full baths.
                                                hdCounty.FullBathCount = bathCount;
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                    }
                                    break;
                                case "Full Bathrooms":
                                    infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName, false);
                                    // The separate 'Full Bathrooms' and 'Half Bathrooms' rows
                                    // overwrite whatever a combined 'Bathrooms' row produced, or
                                    // are overwritten by it, depending on row order.
                                    hdCounty.FullBathCount = valueTD[0].Text;
                                    hdCounty.FullBathType = "Full Builders Grade";
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Half Bathrooms":
                                    hdCounty.HalfBathCount = valueTD[0].Text;
                                    infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName, false);
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "Stories":
                                    // The label word is removed and only the part before any
                                    // decimal point is kept. So '1.5 Stories' becomes '1', and '2
                                    // Stories' becomes '2'.
                                    string[] splits = valueTD[0].Text.Replace(" Stories", "").Trim().Split(new char[] { '.' });
                                    infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName, false);
                                    hdCounty.Stories = splits[0].Trim();
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                default:
                                    break;
                            }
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
        /// Reads the building sub-area table, where the th holds an area code followed by at least
        /// two tds. Garage and carport codes add a Garages entry to GarageList, with the area taken
        /// from a td. Porch and patio codes store the size text in their fields, which Translator
        /// later turns into PorchDeckPatio lines. Each row has its own try, so a row without a th
        /// is logged and skipped without ending the scan.
        /// </summary>
        private static void BuildingAreaTypesTable(OpenQA.Selenium.IWebElement t)
        {
            IList<OpenQA.Selenium.IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    IList<OpenQA.Selenium.IWebElement> valueTD = row.FindElements(By.TagName("td"));
                    OpenQA.Selenium.IWebElement labelTH = row.FindElement(By.TagName("th"));
                    if (valueTD.Count >= 2)
                    {
                        if (!string.IsNullOrWhiteSpace(valueTD[0].Text))
                        {
                            switch (labelTH.Text.Trim())
                            {
                                // Repeated garage codes keep adding entries, so two attached
                                // garage rows give two list items. Porch and patio fields, by
                                // contrast, are overwritten by the last matching row.
                                case "FGR":
                                case "UFG":
                                    infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName, false);
                                    hdCounty.GarageList.Add(new Garages("Attached", valueTD[1].Text.GetNumbersOnly(), true));
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                case "UDG":
                                case "DGR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName, false);
                                    // Detached garages take their area from the third td, so such
                                    // a row needs at least three cells. With fewer cells the index
                                    // throws and the row is logged and skipped.
                                    hdCounty.GarageList.Add(new Garages("Detached", valueTD[2].Text.GetNumbersOnly(), true));
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                case "CAR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName, false);
                                    hdCounty.GarageList.Add(new Garages("Carport", valueTD[1].Text.GetNumbersOnly(), true));
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                case "FOP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName, false);
                                    hdCounty.OpenPorch = valueTD[1].Text;
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                case "FEP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName, false);
                                    hdCounty.EnclosedPorch = valueTD[1].Text;
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                case "FSP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName, false);
                                    hdCounty.ScreenedPorch = valueTD[1].Text;
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                case "PTO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName, false);
                                    hdCounty.Patios = valueTD[1].Text;
                                    chrome.HighlightElement(labelTH);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                default:
                                    break;
                            }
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
        /// Reads the extra features table. The feature name sits in the first of exactly three tds,
        /// and the size or count sits in the second. Pool, spa, screened enclosure, fireplace and
        /// patio rows are recognized, and everything else is ignored. Each row has its own try, so
        /// a row missing its th is logged and the next row is still read.
        /// </summary>
        private static void ExtraFeaturesTable(OpenQA.Selenium.IWebElement t)
        {
            IList<OpenQA.Selenium.IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    IList<OpenQA.Selenium.IWebElement> valueTD = row.FindElements(By.TagName("td"));
                    OpenQA.Selenium.IWebElement labelTH = row.FindElement(By.TagName("th"));
                    if (valueTD.Count == 3)
                    {
                        if (!string.IsNullOrWhiteSpace(valueTD[0].Text))
                        {
                            // The switch keys on the first td's text rather than on the th label
                            // used by the other readers.
                            switch (valueTD[0].Text.Trim())
                            {
                                case "POOL CONCRETE":
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName, false);
                                    // The pool category is chosen from the size here: a size read
                                    // as 650 gives the large category, and 450 gives the 300 to
                                    // 600 category. Translator recomputes the category from
                                    // PoolSqFt afterwards, so the final label comes from there.
                                    if (valueTD[1].Text.GetNumbersOnly().ConvertStringToInteger() > 600)
                                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                    else
                                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                    hdCounty.PoolSqFt = valueTD[1].Text.Trim().GetNumbersOnly();
                                    chrome.HighlightElement(valueTD[0]);
                                    chrome.HighlightElement(valueTD[1]);
                                    // Pool and enclosure rows can come in either order. Each case
                                    // checks whether the other was already seen, so
                                    // PoolScreenedEnclosure is set once both are present.
                                    if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                                    break;
                                case "SPA":
                                    infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName, false);
                                    hdCounty.HotTub = true;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                // Any feature name containing 'POOLENCL' matches, which covers
                                // longer variants of that code too.
                                case string a when a.Contains("POOLENCL") || a.Contains("POOLENCL AVG"):
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName, false);
                                    hdCounty.ScreenedEnclosureSquareFeet = valueTD[1].Text.Trim().GetNumbersOnly();
                                    chrome.HighlightElement(valueTD[0]);
                                    chrome.HighlightElement(valueTD[1]);
                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;
                                    break;
                                case "FIREPLACE-C":
                                    infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName, false);
                                    // Fireplaces keeps the raw second-cell text. If no fireplace
                                    // row is found, Translator sets it to 'None'.
                                    hdCounty.Fireplaces = valueTD[1].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    break;
                                case "STONE/BRICK PATIO":
                                case "PATIO/INPUT":
                                case "PATIO B":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName, false);
                                    // Patios is also written by the PTO case of the area-code
                                    // table, so the last row written wins.
                                    hdCounty.Patios = valueTD[1].Text;
                                    chrome.HighlightElement(valueTD[0]);
                                    chrome.HighlightElement(valueTD[1]);
                                    break;
                                default:
                                    break;
                            }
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
        /// Records the purchase price and date from the sales history. The whole method is skipped
        /// when the global homeowner data marks this as a new purchase. The first row whose price
        /// cell yields more than four characters through GetNumbersOnly is taken and the loop
        /// stops, so a value of 12500 is accepted while 1000 or 0 is passed over. Rows lacking a th
        /// or a second td throw, and the empty catch swallows the exception.
        /// </summary>
        private static void SalesTable(OpenQA.Selenium.IWebElement t)
        {
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                if (browser is AutomateChrome c)
                {
                    IList<OpenQA.Selenium.IWebElement> rows = t.FindElements(By.TagName("tr"));
                    foreach (var row in rows)
                    {
                        try
                        {
                            IList<OpenQA.Selenium.IWebElement> valueTD = row.FindElements(By.TagName("td"));
                            OpenQA.Selenium.IWebElement labelTH = row.FindElement(By.TagName("th"));
                            if (valueTD[1].Text.GetNumbersOnly().Length > 4)
                            {
                                hdCounty.PurchasePrice = valueTD[1].Text.GetNumbersOnly();
                                infoBox.Update(c.SafehWnd(), "Collecting Purchase Price Details", siteName, false);
                                // The date text is stored as shown; Translator later swaps dashes
                                // for slashes.
                                hdCounty.PurchaseDate = valueTD[0].Text.Trim();
                                infoBox.Update(c.SafehWnd(), "Collecting Purchase Date Details", siteName, false);
                                c.HighlightElement(valueTD[1]);
                                c.HighlightElement(valueTD[0]);
                                break;
                            }
                        }
                        catch { } // Most of the rows in this table do not contain a link element
                    }
                }
            }
        }

        /// <summary>
        /// Finds the roof replacement year from a permits table with four tds per row. The th
        /// starts with the year, and the third td holds the permit type. Only rows whose type is
        /// exactly 'RE-ROOF' count, and the loop stops at the first such row that passes the length
        /// check. If UpdateRoofYear already holds a year, the larger of the stored year and the
        /// permit year is kept.
        /// </summary>
        private static void PermitsTable(OpenQA.Selenium.IWebElement t)
        {
            IList<OpenQA.Selenium.IWebElement> rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                IList<OpenQA.Selenium.IWebElement> valueTD = row.FindElements(By.TagName("td"));
                // This FindElement sits outside the try, so a row without a th throws out of the
                // method to the caller instead of being logged.
                OpenQA.Selenium.IWebElement labelTH = row.FindElement(By.TagName("th"));
                if (valueTD.Count == 4)
                {
                    try
                    {
                        if (valueTD[2].Text == "RE-ROOF")
                        {
                            // The label must yield more than four characters through
                            // GetNumbersOnly before its leading four characters are used as the
                            // year.
                            if (labelTH.Text.GetNumbersOnly().Length > 4)
                            {
                                if (String.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName, false);
                                    // Only the first four characters of the label are used, so the
                                    // label must begin with the year.
                                    hdCounty.UpdateRoofYear = labelTH.Text.Substring(0, 4).GetNumbersOnly();
                                }
                                else
                                {
                                    // Convert.ToInt32 throws on a non-numeric value. The catch
                                    // logs it, and the scan goes on to the next row.
                                    int currentYear = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                    int permitYear = Convert.ToInt32(labelTH.Text.Substring(0, 4).GetNumbersOnly());
                                    if (currentYear > permitYear)
                                    {
                                        hdCounty.UpdateRoofYear = currentYear.ToString();
                                    }
                                    else
                                    {
                                        hdCounty.UpdateRoofYear = permitYear.ToString();
                                    }
                                }
                                chrome.HighlightElement(labelTH);
                                chrome.HighlightElement(valueTD[2]);
                                break;
                            }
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

        /// <summary>
        /// Maps the raw appraiser texts in hdCounty to the values the rest of the program expects,
        /// and fills defaults for fields the site did not supply. The sections run in a fixed order
        /// that matters: Stories is cleaned and defaulted before the construction and garage rules
        /// read it, and the pool size fields are combined before the final empty-pool fallback.
        /// Texts that no rule recognizes are generally left as scraped.
        /// </summary>
        private static void Translator()
        {
            //Roof Shape Translations
            if (!String.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Roof shapes are compared upper-cased and trimmed. Only these two texts are
                // mapped, and other shapes keep the site's wording.
                switch (hdCounty.RoofShape.ToUpper().Trim())
                {
                    case "ALL GABLE, NO HIP FACES":
                        hdCounty.RoofShape = "Gable";
                        break;
                    case "HIP ROOF":
                        hdCounty.RoofShape = "Hip";
                        break;
                    default:
                        break;
                }
            }

            // Only a null shape gets this marker; an unmapped text is left as is.
            if (hdCounty.RoofShape == null) hdCounty.RoofShape = "USE BING"; // TO ASSIST WITH MANUAL ENTERING OF DATA

            //Wall Height Conversion
            if (!String.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // 'STD' and a missing value both become 8, and any other wall height text is kept.
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                hdCounty.WallHeight = "8";
            }

            //Foundation Translations
            if (!String.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Each test reads the original text in found, so later matches overwrite earlier
                // ones. A text containing both 'SLAB' and 'CONCRETE PIERS' ends as 'Piers
                // (elevated)'.
                string found = hdCounty.FoundationType.Trim();

                if (found.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (found.Contains("SLAB") || found.Contains("N/A") || found.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (found.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            //Flooring Translations
            if (!String.IsNullOrEmpty(hdCounty.Flooring))
            {
                // Semicolons separate floor types in this text, while a slash can appear inside a
                // single type name. Slashes are first turned into '*', then semicolons into
                // slashes. So 'CERA/CLAY;CARPET' becomes 'CERA*CLAY/CARPET' and splits into
                // 'CERA*CLAY' and 'CARPET'.
                if (hdCounty.Flooring.Contains(";"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace('/', '*').Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(';', '/');
                }

                // Each recognized type gets an equal share based on how many types are listed. One
                // type gives 100, two give 50 each, three give 33 each, and four or more set no
                // percentage. Unrecognized entries still count toward that number. In the example
                // above, Tile and Carpet both become 50.
                string[] floorTypeArray = hdCounty.Flooring.Split('/');
                foreach (string fltype in floorTypeArray)
                {
                    switch (fltype.Trim())
                    {
                        case "WOOD":
                        case "HARDWOOD":
                        case "PLK":
                        case "MIN PLYWD":
                            if (floorTypeArray.Length == 1) hdCounty.Hardwood = "100";
                            else if (floorTypeArray.Length == 2) hdCounty.Hardwood = "50";
                            else if (floorTypeArray.Length == 3) hdCounty.Hardwood = "33";
                            break;
                        case "CARPET":
                            if (floorTypeArray.Length == 1) hdCounty.Carpet = "100";
                            else if (floorTypeArray.Length == 2) hdCounty.Carpet = "50";
                            else if (floorTypeArray.Length == 3) hdCounty.Carpet = "33";
                            break;
                        case "TILE":
                        case "CERA*CLAY":
                        case "CERA":
                        case "CERMC":
                            if (floorTypeArray.Length == 1) hdCounty.Tile = "100";
                            else if (floorTypeArray.Length == 2) hdCounty.Tile = "50";
                            else if (floorTypeArray.Length == 3) hdCounty.Tile = "33";
                            break;
                        case "VINYL":
                        case "SHT VINYL":
                        case "VINYL TILE":
                            if (floorTypeArray.Length == 1) hdCounty.Vinyl = "100";
                            else if (floorTypeArray.Length == 2) hdCounty.Vinyl = "50";
                            else if (floorTypeArray.Length == 3) hdCounty.Vinyl = "33";
                            break;
                        case "TERRAZZO":
                            if (floorTypeArray.Length == 1) hdCounty.Terrazzo = "100";
                            else if (floorTypeArray.Length == 2) hdCounty.Terrazzo = "50";
                            else if (floorTypeArray.Length == 3) hdCounty.Terrazzo = "33";
                            break;
                        default:
                            break;
                    }
                }
            }

            //Structure Type Translations
            if (hdCounty.StructureType != null && hdCounty.StructureType.Contains("EXCEPT SFR")) hdCounty.StructureType = "SFR";
            // A text containing 'EXCEPT SFR' was collapsed to 'SFR' just above. Trimming here lets
            // the exact-match switch below accept values with stray spaces.
            if (hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();
            // A null or unlisted type matches no case and stays unchanged.
            switch (hdCounty.StructureType)
            {
                // A piling type also forces the foundation to 'Piers (elevated)'. The foundation
                // section has already run by this point, so this value stands.
                case "SGI PILING":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.FoundationType = "Piers (elevated)";
                    break;
                case "Single Family / 0100":
                case "SINGLE FAM":
                case "SFR EXCEPT":
                case "SFR":
                case "SINGLE FAMILY":
                case "SINGLE FAM (000100)":
                case "000100":
                case "000900"://PD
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
                    //This is handled in the "New Multi-Family Module"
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
                default:
                    break;
            }

            //Converting to just square feet made in to string instead of int
            if (!String.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                // Only comma-formatted values are cleaned again here; values read by
                // ResidentialBuildingsTable already went through GetNumbersOnly.
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = hdCounty.SquareFeet.GetNumbersOnly();
                }
            }

            //Removes any ".0" after number of stories
            if (!String.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");

            //Roof Material Translations
            if (!String.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Roof material texts are matched exactly after trimming, and case matters. That
                // is why 'Asphalt or Composition Shingle' is listed in its own spelling next to
                // the upper-case codes.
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
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "MINIMUM":
                        // 'MINIMUM' is replaced by the same 'USE BING' marker that a missing roof
                        // shape gets.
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
                    default:
                        break;
                }
            }

            //Number Of Stories Translations
            if (hdCounty.Stories == null) hdCounty.Stories = "1";
            // Stories reaches here with any '.0' removed, so '0.0' has become '0'. That value and
            // a missing one are both raised to 1. The construction and garage rules below depend
            // on this value.
            if (hdCounty.Stories == "0") hdCounty.Stories = "1";

            //Construction Translations
            if (hdCounty.Construction != null)
            {
                // The construction text is mapped in two passes. The first chain handles siding
                // and board texts. The second chain then tests the result, or the raw text if the
                // first chain matched nothing, for masonry, stucco and stone. For example, 'BD/BTN
                // AVG' becomes 'Wood Siding' here, then matches the 'Wood' test in the second
                // chain, which sets ConstructionType 'Frame' again.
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
                    // Texts containing 'AVERAGE' land here only if no earlier test matched, which
                    // is why the cedar text containing 'AVERAGE' is tested first. Both fields are
                    // cleared, and the empty text then matches nothing in the second chain.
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
                else if (hdCounty.Construction.Contains("ALUM/VINYL"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }

                // This chain runs whatever the first chain did, and it tests the first chain's
                // output. A raw text containing both 'VINYL' and 'BRICK' becomes 'Vinyl Siding'
                // above and stays that way here, since the new value no longer contains 'BRICK'.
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
                else if (hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK") || hdCounty.Construction.Contains("CONC BLOCK") || hdCounty.Construction.Contains("CON.STUCCO"))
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
                    // Only the construction text changes here; ConstructionType keeps its earlier
                    // value.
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

            //Determines Pool size & checks for any closure
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";
            // A pool with neither field set was marked 'None' just above. A stored size is turned
            // into an integer one digit at a time: each character's code minus 48 is added to ten
            // times the running total. So '450' gives 450 and the 300 to 600 category, while 600
            // or more gives the large one.
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                int squareFeetInt = 0;
                foreach (char c in hdCounty.PoolSqFt)
                {
                    squareFeetInt *= 10;
                    squareFeetInt += (c - 48);
                }

                if (squareFeetInt >= 600)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            // A pool label with no stored size is treated as the large category.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None") hdCounty.Pool = "Inground - large > 600 sq. ft.";

            // Repeats the enclosure link from ExtraFeaturesTable, this time based on the stored
            // pool size rather than the pool label.
            if (!String.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet))
            {
                if (!String.IsNullOrEmpty(hdCounty.PoolSqFt))
                {
                    hdCounty.PoolScreenedEnclosure = true;
                }
            }

            //Garage Translations
            if (!String.IsNullOrEmpty(hdCounty.Garage))
            {
                // Garage codes are tested in this order, and the first one found decides
                // GarageType1. The Garage text itself is not changed.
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
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR")) //UFG == Unfinished garage;
                {
                    // For the unfinished or finished garage codes, a one-story or
                    // one-and-a-half-story home gets 'Attached', and any other story count gets
                    // 'Built in'.
                    if (!String.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1" || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }

                // The sketch marker is set only when no garage type was chosen and no garage size
                // is stored.
                if (String.IsNullOrEmpty(hdCounty.GarageSqFt) && String.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            //Open Porch Translations
            if (!String.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // Open porch text can hold several areas joined by '*', and each non-empty piece
                // becomes its own line. So '120*80' adds 'Porch - Open , 120sf' and 'Porch - Open
                // , 80sf', while a single '150' adds 'Porch - Open ,150sf'.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] openPorchList = hdCounty.OpenPorch.Trim().Split('*');

                    foreach (string op in openPorchList)
                    {
                        if (!string.IsNullOrEmpty(op) && op != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + op + "sf");
                        }
                    }
                }
                else
                {
                    object op = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + op + "sf");
                }
            }

            //Screened Porch Translations
            if (!String.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                // Screened porches follow the same split rule as open porches, using the 'Porch -
                // Screened' label.
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] screenedPorchList = hdCounty.ScreenedPorch.Trim().Split('*');

                    foreach (string sp in screenedPorchList)
                    {
                        if (!string.IsNullOrEmpty(sp) && sp != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + sp + "sf");
                        }
                    }
                }
                else
                {
                    object sp = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + sp + "sf");
                }
            }

            //Enclosed Porch Translations
            if (!String.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                // Enclosed porches use the same rule, and their lines carry the 'Porch - Enclosed
                // - 50%' label.
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] enclosedPorchList = hdCounty.EnclosedPorch.Trim().Split('*');

                    foreach (string ep in enclosedPorchList)
                    {
                        if (!string.IsNullOrEmpty(ep) && ep != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + ep + "sf");
                        }
                    }
                }
                else
                {
                    object ep = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + ep + "sf");
                }
            }

            //Patio Translations
            if (!String.IsNullOrEmpty(hdCounty.Patios))
            {
                // Patio text can come from either the PTO area code or an extra features row, and
                // it is split on '*' the same way.
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] enclosedPatioList = hdCounty.Patios.Trim().Split('*');

                    foreach (string p in enclosedPatioList)
                    {
                        if (!string.IsNullOrEmpty(p) && p != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + p + "sf");
                        }
                    }
                }
                else
                {
                    object p = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + p + "sf");
                }
            }

            //Wood Deck Translations
            if (!String.IsNullOrEmpty(hdCounty.Deck))
            {
                // No reader in this class fills Deck, so wood deck lines appear only when the
                // record already carried a deck value.
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] deckList = hdCounty.Deck.Trim().Split('*');

                    foreach (string d in deckList)
                    {
                        if (!string.IsNullOrEmpty(d) && d != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + d + "sf");
                        }
                    }
                }
                else
                {
                    object d = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + d + "sf");
                }
            }

            //Fireplace Translations
            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";

            //Purchase Translations
            if (!String.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                if (hdCounty.PurchaseDate.Contains("-"))
                    hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }

            // The price is cleaned in steps. The dollar sign becomes a space and is trimmed, a
            // comma triggers GetNumbersOnly, and a remaining '.00' is removed. For example,
            // '$250000.00' becomes '250000'.
            if (!String.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                if (hdCounty.PurchasePrice.Contains("$"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) //Useful if the purchase amount has a comma in its value
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.GetNumbersOnly();
                if (hdCounty.PurchasePrice.Contains(".00"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            //Fireplace Translations
            if (String.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";

            //Exceptions exist in this method because they cover the "Cannot be Empty cases" for older properties for the County Appraiser's site
            if (String.IsNullOrEmpty(hdCounty.Pool))
            {
                // These last fallbacks give required fields a value when the site supplied none:
                // no pool and no enclosure, central air 'Yes', and a slab foundation.
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }
            if (String.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";
            if (String.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";
        }
    }

}
