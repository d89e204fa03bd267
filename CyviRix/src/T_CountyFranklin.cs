/*
 * Looks up one home on a county appraiser website by driving Chrome through Selenium, and fills
 * the shared HomeDetails record with what it finds. OpenCounty is the entry point: it resets the
 * record, starts the browser and accepts the terms screen. It then runs SearchPage, ResultPage and
 * ParcelPage in that order, each only when its marker element is on the current page. ParcelPage
 * hands each matching table to a reader that copies raw cell text into hdCounty fields. Translator
 * runs last, from the finally block, turning that raw text into fixed option values and filling
 * defaults. All state is held in static fields that each OpenCounty call replaces, so one lookup
 * must finish before the next starts.
 */
using Microsoft.Win32;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CyviRix
{
    public static class T_CountyFranklin
    {
        /// <summary>
        /// Used as the name of the browser instance, the info box title, the log file name and the
        /// source passed to every Logging.writeLog call.
        /// </summary>
        private static readonly string siteName = "Franklin County Appraiser";
        /// <summary>
        /// Start page for each run. The search form is reached from here through the optional terms
        /// link and the search link clicked in OpenCounty.
        /// </summary>
        private static readonly string baseURL = "https://beacon.schneidercorp.com/Application.aspx?AppID=816&";
        /// <summary>
        /// The caller's record, kept here so every reader and Translator can write to it directly.
        /// Readers store raw site text, and Translator later rewrites it in place, so the caller
        /// sees the final values once Finished is set.
        /// </summary>
        private static HomeDetails hdCounty;
        /// <summary>
        /// Status window, created fresh for each run in OpenCounty. Each step posts a message to it
        /// together with the browser window handle from SafehWnd.
        /// </summary>
        private static FormSiteInfo infoBox;
        /// <summary>
        /// The same object as chrome below. This interface drives the page-level helpers (GoTo,
        /// LinkByTextClick and similar), while chrome is needed for raw driver access and
        /// HighlightElement.
        /// </summary>
        private static CyviRix.Automation.IAutomateBrowser browser { get; set; }

        private static CyviRix.Automation.AutomateChrome chrome { get; set; }

        /// <summary>
        /// Incremented on every ResidentialBuildingsTable call. OpenCounty does not reset it, so
        /// the count carries over between runs in the same process.
        /// </summary>
        private static int buildingTableVisitedCount;

        private static bool addressFound;
        /// <summary>
        /// Set only when logging is enabled for the run. With logging off, it keeps whatever value
        /// an earlier run left.
        /// </summary>
        private static string logFilePath;

        /// <summary>
        /// A static field initializer, so QRGlobals.UseGarageList is read once, when the class is
        /// first used. Later changes to that global are not seen here.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;

        /// <summary>
        /// Runs a complete lookup for HDCounty. If any step in the try block throws, the exception
        /// is logged and Error is set instead of being rethrown. The finally block then translates
        /// whatever was collected, shows the warning and sets Finished.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            addressFound = false;
            hdCounty = HDCounty;
            // Error, PorchDeckPatio and GarageList are reset so nothing from an earlier run of the
            // same record carries over. The readers and Translator call Add on both lists without
            // a null check, so both must exist before any page is read.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // Created before the try block so the finally block can always call
            // browser.SafehWnd().
            browser = new CyviRix.Automation.AutomateChrome(siteName);

            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                // The path is built and any existing file with that name is deleted only when
                // Logging is set on the record.
                if (File.Exists(logFilePath)) File.Delete(logFilePath);
            }

            infoBox = new FormSiteInfo(null, siteName);

            try
            {
                // If the first start attempt returns false, it is retried once. The type test
                // always passes, because browser was just created as AutomateChrome. The result of
                // the retry is not tested, and execution continues to the driver setup either way.
                bool tbc = browser.CreateNewInstance(true, true, false, false);
                if (!tbc)
                {
                    if (browser is CyviRix.Automation.AutomateChrome)
                        tbc = browser.CreateNewInstance(true, true, false, false);
                }

                // The cast gives the same object back, which exposes _driver and HighlightElement
                // for the table readers.
                chrome = browser as CyviRix.Automation.AutomateChrome;

                // In Selenium, the implicit wait makes every FindElement or FindElements call that
                // matches nothing keep polling for up to one second. So each row lookup for a
                // missing th or td in the readers can cost up to a second.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // With a five-second page-load timeout, a navigation that takes longer makes
                // Selenium throw. That exception lands in the catch block below, so Error is set
                // and the run goes straight to Translator.
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), "Opening Up Franklin County Appraiser", siteName, false);
                
                browser.GoTo(baseURL);
                browser.Maximize();

                // The terms link is clicked only when present, so the flow works whether or not
                // the site shows the agreement screen.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName, false);
                    browser.LinkByTextClick("Agree");
                }

                CF.WaitUsingTicks(2);

                // The three page checks that follow run one after another on the live page, so one
                // run can pass through all of them. SearchPage submits the query, ResultPage waits
                // while the user picks a property, and ParcelPage reads the parcel page that
                // follows. When a marker is missing, its step is skipped and the next check looks
                // at the same page.
                if (browser.LinkByTitleExists("Search public real estate records for assessment, tax, sales, ownership and other property information"))
                {
                    browser.LinkByTitleClick("Search public real estate records for assessment, tax, sales, ownership and other property information");
                }
                
                // First Page detect
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                    SearchPage();

                // Result Page Detect
                if(browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                    ResultPage();

                // Last Page Detect
                if (browser.DivByTextExists("Parcel Summary"))
                    ParcelPage();
                
            }
            catch (Exception ex)
            {
                // Only the message is logged here. Fields filled before the failure are kept and
                // still pass through Translator in the finally block.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Runs on whatever the readers managed to fill, including nothing. Its defaults,
                // such as one story, Slab foundation and Pool None, then stand in for missing
                // values.
                Translator();

                // MessageBox.Show is modal and blocks this thread until OK is clicked. So the
                // final status update and the Finished flag wait for the user to acknowledge the
                // notice.
                MessageBox.Show("The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into QuoteRUSH. Review the Building Sketch and add any items needed. \n\nClicking the 'OK' button confirms that you understand this message.",
                                "County Warning Notification",
                                MessageBoxButtons.OK);

                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);

                // Set last, after translation and the notice, so anything watching this flag sees
                // the translated values.
                hdCounty.Finished = true;
            }
        }
        
        // Gather Home informaiton from the Building Tables on the Parcel over Page
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName, false);

            // Get the Tables
            var tables = chrome._driver.FindElements(By.TagName("Table"));
            // Every table on the page, nested ones included, is tested against all four checks
            // independently and in document order. The building reader is chosen by visible text,
            // so any table whose text includes either phrase is read. The sales, sub-area and
            // extra-features readers need an exact id match. When two tables set the same field,
            // the later one wins.
            foreach (var t in tables)
            {
                if (t.Text.Contains("Heated Area") || t.Text.Contains("Frame Type")) // Check data in Table
                    ResidentialBuildingsTable(t);

                if (t.GetAttribute("id") == "ctlBodyPane_ctl06_ctl01_grdSales")
                    SalesTable(t);

                if (t.GetAttribute("id") == "ctlBodyPane_ctl11_ctl01_lstSubAreaSqFt_ctl00_gvwSubAreaSqFtDetail")
                    BuildingAreaTypesTable(t);

                if (t.GetAttribute("id") == "ctlBodyPane_ctl12_ctl01_gvwExtraFeatures")
                    ExtraFeaturesTable(t);
            }
        }

        private static void SearchPage()
        {
            try
            {
                // Search by parcel id
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName, false);
                    // A parcel number, when the caller supplied one, takes priority over the
                    // address. It goes into a separate id box on the same search page.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName, false);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                // Search by Address
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName, false);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName, false);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                // Wait for search to complete
                DateTime start = DateTime.Now;
                // The loop ends when the address box is gone, when the result count appears, or
                // when 30 seconds have passed. Running out of time is not treated as an error.
                // OpenCounty's next checks decide what to do with whatever page is showing then.
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30) // 30 seconds Max
                {
                    // Polls until the address box disappears or the result count appears, for at
                    // most 30 seconds.
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. Error is not set, and OpenCounty goes on to the result
                // and parcel page checks.
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Waits for the user to pick a property from the result list by hand. Picking one leaves
        /// the page that holds the result count span and ends the loop. If no choice is made within
        /// 30 seconds, the method returns, and the parcel page check runs against whatever page is
        /// showing then.
        /// </summary>
        private static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);

            DateTime start = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30) // 30 seconds Max
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Reads a vertical label and value table in which each row has a th label and a single td
        /// value, and keeps only the Parcel ID.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
		    var tableRows = t.FindElements(By.TagName("tr"));
            foreach (var tableRow in tableRows)
            {
                try
                {
                    var cells = tableRow.FindElements(By.TagName("td"));
                    // FindElement throws when a row has no th, after the implicit wait. The
                    // per-row catch logs it and moves on to the next row.
                    var th = tableRow.FindElement(By.TagName("th"));

                    if (cells.Count == 1 && !string.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (th.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName, false);
                                hdCounty.ParcelNumber = cells[0].Text.Trim();
                                chrome.HighlightElement(cells[0]);
                                break;
                            default:
                                // Here continue applies to the foreach, so rows with other labels
                                // skip the exit test below. Rows that do not reach the switch
                                // still run it. So a ParcelNumber already set by the caller ends
                                // the loop at the first such row.
                                continue;
                        }
                    }
                    // Get out of loop when data is collected
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                        break;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads a vertical table in which each row pairs a th label with one td value. Several
        /// labels map to each field so that differing page layouts are still read. A single try
        /// wraps the whole loop, so one failing row stops the rest of this table from being read.
        /// </summary>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                buildingTableVisitedCount++;
                var tableRows = t.FindElements(By.TagName("tr"));
                foreach (var tableRow in tableRows)
                {
                    var cells = tableRow.FindElements(By.TagName("td"));
                    // A row without a header cell is skipped.
                    if (tableRow.FindElements(By.TagName("th")).Count == 0) continue;
                    var th = tableRow.FindElement(By.TagName("th"));

                    // Rows with more than one value cell, or a blank value, are ignored, so a
                    // blank cell never overwrites a value taken from an earlier table.
                    if (cells.Count == 1 && !string.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (th.Text.Trim())
                        {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName, false);
                                hdCounty.StructureType = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Year Built":
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", siteName, false);
                                hdCounty.YearBuilt = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "Living Area":
                            case "Heated Area":
                            case "Finished Sq Ft":
                                infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName, false);
                                hdCounty.SquareFeet = CF.GetNumbersOnly(cells[0].Text);
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName, false);
                                hdCounty.Construction = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName, false);
                                hdCounty.RoofShape = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName, false);
                                hdCounty.RoofMaterial = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Floor Cover":
                            case "Floor Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Floor Type", siteName, false);
                                hdCounty.Flooring = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Type", siteName, false);
                                hdCounty.PrimaryHeatSource = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "AirConditioning":
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Getting Central Air", siteName, false);
                                chrome.HighlightElement(cells[0]);

                                string ac = cells[0].Text;

                                // Contains is case-sensitive, so only text containing the
                                // upper-case word sets Yes. Any other value leaves
                                // CentralHeatAndAir unchanged, and Translator later turns an empty
                                // value into Yes.
                                if (!string.IsNullOrWhiteSpace(ac))
                                    if (ac.Contains("CENTRAL"))
                                        hdCounty.CentralHeatAndAir = "Yes";
                                break;

                            case "Baths":
                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName, false);
                                string bath = cells[0].Text;
                                chrome.HighlightElement(cells[0]);

                                if (!string.IsNullOrEmpty(bath))
                                {
                                    // The digit after the point is taken as the half-bath count.
                                    // For example, "2.1" splits into "2" and "1", giving two full
                                    // baths and one half bath with both grade types set. "3.0"
                                    // sets only the full count. "0.1" sets the half bath but no
                                    // FullBathType.
                                    if (bath.Contains(".")) // Full & Half baths
                                    {
                                        string[] numBath = bath.Split('.');
                                        hdCounty.FullBathCount = numBath[0].Trim();
                                        // Because the text contains a point, Split always returns
                                        // at least two parts, so index 1 exists. Any parts after
                                        // the second are ignored.
                                        if (numBath[1].Trim() != "0" && numBath[1].Trim() != "")
                                        {
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                            hdCounty.HalfBathCount = numBath[1].Trim();
                                        }
                                        if (hdCounty.FullBathCount != "0") // Fill FullBathType 
                                        {
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }
                                    }
                                    else // Full baths
                                    {
                                        hdCounty.FullBathCount = bath;
                                        hdCounty.FullBathType = "Full Builders Grade";
                                    }
                                }
                                break;
                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName, false);
                                hdCounty.FullBathCount = cells[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Half Bathrooms":
                                hdCounty.HalfBathCount = cells[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName, false);
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "Stories":
                                // The suffix is removed and the decimal part dropped. "2.0
                                // Stories" becomes "2.0" and then "2", and "1.5" becomes "1".
                                string[] stor = cells[0].Text.Replace(" Stories", "").Trim().Split('.');
                                infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName, false);
                                hdCounty.Stories = stor[0].Trim();
                                chrome.HighlightElement(cells[0]);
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
        /// Reads a table in which each row's th holds a sub-area code and the second td holds its
        /// size. Header rows with no td fail the count test and are skipped. A row without th
        /// throws inside the per-row try and is logged.
        /// </summary>
        private static void BuildingAreaTypesTable(IWebElement t)
        {
            var tableRows = t.FindElements(By.TagName("tr"));
            foreach (var tableRow in tableRows)
            {
                try
                {
                    var cells = tableRow.FindElements(By.TagName("td"));
                    var th = tableRow.FindElement(By.TagName("th"));

                    if (cells.Count >= 2 && !string.IsNullOrWhiteSpace(cells[0].Text)) // Value goes in cell [1]
                    {
                        switch (th.Text.Trim())
                        {
                            case "FGR":
                            case "UFG":
                                infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName, false);
                                // Each garage row adds its own Garages entry, so several garages
                                // build up in the list created by OpenCounty. The porch and patio
                                // fields below hold only the last matching row.
                                hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(cells[1].Text), true));
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "UDG":
                            case "DGR":
                                //GARAGE
                                infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName, false);
                                hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(cells[1].Text), true));
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "CAR":
                                //OPEN CARPORT
                                infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName, false);
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cells[1].Text), true));
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "FOP":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName, false);
                                // Kept as raw cell text. Translator later splits it on '*' and
                                // adds formatted entries to PorchDeckPatio.
                                hdCounty.OpenPorch = cells[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "FEP":
                                infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName, false);
                                hdCounty.EnclosedPorch = cells[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "FSP":
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName, false);
                                hdCounty.ScreenedPorch = cells[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
                                break;

                            case "PTO":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName, false);
                                // ExtraFeaturesTable can also set Patios. Whichever table comes
                                // later on the page decides the value.
                                hdCounty.Patios = cells[1].Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[1]);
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
        /// Reads rows that have exactly three td cells. The feature description in the first cell
        /// selects the case, and the second cell holds the quantity.
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            var tableRows = t.FindElements(By.TagName("tr"));
            foreach (var tableRow in tableRows)
            {
                try
                {
                    var cells = tableRow.FindElements(By.TagName("td"));
                    var th = tableRow.FindElement(By.TagName("th"));

                    if (cells.Count == 3 && !string.IsNullOrWhiteSpace(cells[0].Text)) // Value goes in cell [1]
                    {
                        switch (cells[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName, false);

                                // Only a number above 600 gets the large label. For example, 600
                                // gives "Inground - 300 - 600 sq. ft." and 601 gives the large
                                // one.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cells[1].Text)) > 600)
                                {
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                }
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                                hdCounty.PoolSqFt = CF.GetNumbersOnly(cells[1].Text.Trim());
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);

                                // If Screened Enclosure came before pool, we set the flag to 'YES'
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
                                    hdCounty.PoolScreenedEnclosure = true;
                                break;

                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName, false);
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(cells[0]);
                                break;

                            case "FIREPLACE-C":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName, false);
                                hdCounty.Fireplaces = cells[1].Text;
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName, false);
                                hdCounty.Patios = cells[1].Text;
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);
                                break;
                            default:
                                // Enclosure rows are matched by substring in the default case, so
                                // extra text around the code still matches. Any other unlisted
                                // description is ignored.
                                if (cells[0].Text.Contains("POOLENCL") || cells[0].Text.Contains("POOLENCL AVG"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName, false);
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cells[1].Text.Trim());
                                    chrome.HighlightElement(cells[0]);
                                    chrome.HighlightElement(cells[1]);

                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                        hdCounty.PoolScreenedEnclosure = true;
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

        // hdCounty.PurchasePrice, hdCounty.PurchaseDate, 
        private static void SalesTable(IWebElement t)
        {
            // The whole table is skipped when the quote is marked as a new purchase, which leaves
            // PurchasePrice and PurchaseDate as the caller set them.
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                // A local that shadows the static chrome field. It refers to the same browser
                // object.
                var chrome = browser as CyviRix.Automation.AutomateChrome;
                if (chrome != null)
                {
                    var tableRows = t.FindElements(By.TagName("tr"));
                    foreach (var tableRow in tableRows)
                    {
                        try
                        {
                            var cells = tableRow.FindElements(By.TagName("td"));
                            // th is not used further, but FindElement throws when a row has none.
                            // The empty catch then skips that row, just as it skips rows with
                            // fewer than two cells.
                            var th = tableRow.FindElement(By.TagName("th"));
                            // The first row in table order whose price gives more than four
                            // characters from CF.GetNumbersOnly is taken, and the loop stops. For
                            // example, a result of "5000" is passed over, while "125000" is
                            // accepted.
                            if (CF.GetNumbersOnly(cells[1].Text).Length > 4)
                            {
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(cells[1].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName, false);
                                hdCounty.PurchaseDate = cells[0].Text.Trim();
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName, false);
                                chrome.HighlightElement(cells[1]);
                                chrome.HighlightElement(cells[0]);
                                break;
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        // Get the most recent Open Permit for ReRoof, All permits are vertical
        private static void PermitsTable(IWebElement t)
        {
            // Reads rows that have exactly four td cells. The th holds the permit reference, and
            // the third cell holds the permit kind.
            var tableRows = t.FindElements(By.TagName("tr"));
            foreach (var tableRow in tableRows)
            {
                var cells = tableRow.FindElements(By.TagName("td"));
                var th = tableRow.FindElement(By.TagName("th"));

                if (cells.Count == 4)
                {
                    try
                    {
                        // The year is taken from the first four characters of the header text. For
                        // example, a header starting "2019" gives "2019". The header must also
                        // give more than four characters from GetNumbersOnly.
                        if (cells[2].Text == "RE-ROOF" && CF.GetNumbersOnly(th.Text).Length > 4) // Search & Capture
                        {
                            if (String.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName, false);
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(th.Text.Substring(0, 4));
                            }
                            else // We have a Year, compare/save greater
                            {
                                // The later year is kept, and the else also handles equal years.
                                // For example, stored "2015" and found "2019" give "2019". The
                                // break below ends the loop at the first RE-ROOF row, so this
                                // comparison only matters when UpdateRoofYear already had a value
                                // on entry.
                                int lastBuildPermit = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int permit = Convert.ToInt32(CF.GetNumbersOnly(th.Text.Substring(0, 4)));
                                if (lastBuildPermit > permit) // New less than last, keep last
                                    hdCounty.UpdateRoofYear = lastBuildPermit.ToString();
                                else // New is greater than last, replace
                                    hdCounty.UpdateRoofYear = permit.ToString();
                            }
                            chrome.HighlightElement(th);
                            chrome.HighlightElement(cells[2]);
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
        /// Rewrites the raw scraped values in hdCounty into fixed option text and fills defaults.
        /// The order matters: Stories is settled before the construction and garage checks that
        /// compare it with "2" or "1". Pool is settled before the enclosure flag. The empty-field
        /// defaults come last.
        /// </summary>
        private static void Translator()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Matching uses the upper-cased, trimmed text, while unmatched values keep their
                // original text. Only a null RoofShape gets the placeholder below; an empty string
                // stays empty.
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
            if (hdCounty.RoofShape == null)
                hdCounty.RoofShape = "USE BING";

            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // "STD" and an empty value both become "8". Any other height is kept as it is.
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8"; // STD = 8 ft. by default
                        break;

                    default:
                        break;
                }
            }
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8"; // STD = 8 ft. by default
            }

            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Each test reads the original trimmed text, not the value already rewritten, so
                // later tests win. Text containing both "SLAB" and "CONCRETE PIERS" ends up as
                // "Piers (elevated)". The matching is case-sensitive.
                string ft = hdCounty.FoundationType.Trim();

                if (ft.Contains("MONOLITHIC")) // Monolithic = Slab   
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (ft.Contains("SLAB") || ft.Contains("N/A") || ft.Contains("CONTINUOUS WALL")) // Slab
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (ft.Contains("CONCRETE PIERS")) // Piers
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // When a value holds ';', ';' is the separator and any '/' belongs inside
                // a name. For example, "CERA/CLAY;CARPET" becomes "CERA*CLAY/CARPET", which is two
                // parts: Tile 50 and Carpet 50.
                if (hdCounty.Flooring.Contains(";"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                }

                // Each part's share depends only on how many parts there are: one part gives 100,
                // two give 50 and three give 33. Four or more parts set nothing. Unknown parts
                // still count, so "WOOD/LAMINATE" gives Hardwood 50. A repeated type such as
                // "CARPET/CARPET" just sets Carpet 50 twice.
                string[] floorType = hdCounty.Flooring.Split('/');

                for (int i = 0; i < floorType.Length; ++i)
                {
                    switch (floorType[i].Trim())
                    {
                        case "WOOD":
                            if (floorType.Length == 1)
                                hdCounty.Hardwood = "100";
                            else if (floorType.Length == 2)
                                hdCounty.Hardwood = "50";
                            else if (floorType.Length == 3)
                                hdCounty.Hardwood = "33";
                            break;

                        case "CARPET":
                            if (floorType.Length == 1)
                                hdCounty.Carpet = "100";
                            else if (floorType.Length == 2)
                                hdCounty.Carpet = "50";
                            else if (floorType.Length == 3)
                                hdCounty.Carpet = "33";
                            break;

                        case "TILE":
                        case "CERA*CLAY":
                            if (floorType.Length == 1)
                                hdCounty.Tile = "100";
                            else if (floorType.Length == 2)
                                hdCounty.Tile = "50";
                            else if (floorType.Length == 3)
                                hdCounty.Tile = "33";
                            break;

                        case "VINYL":
                        case "SHT VINYL":
                        case "VINYL TILE":
                            if (floorType.Length == 1)
                                hdCounty.Vinyl = "100";
                            else if (floorType.Length == 2)
                                hdCounty.Vinyl = "50";
                            else if (floorType.Length == 3)
                                hdCounty.Vinyl = "33";
                            break;
                    }
                }
            }

            if (hdCounty.StructureType != null)
                hdCounty.StructureType = hdCounty.StructureType.Trim();
            // A switch on a null string matches no case, so a missing structure type stays null.
            // Unlisted types are kept as trimmed.
            switch (hdCounty.StructureType)
            {
                case "SGI PILING":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.FoundationType = "Piers (elevated)";
                    break;
                case "Single Family / 0100":
                case "SINGLE FAM":
                case "SFR EXCEPT":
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
                    //do not remove this one, because it will then falsely trigger the "DUPLEX" case below
                    break;

                case "CONDOMINIA (000400)":
                case "CONDO HGH":
                    hdCounty.StructureType = "Condo";
                    break;
            }

            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                // Comparison uses the trimmed text and is case-sensitive. Values that match no
                // case are kept as scraped.
                switch (hdCounty.CentralHeatAndAir.Trim())
                {
                    case " CENTRAL ":
                    case "CENTRAL":
                    case "ENG CENTRL":
                    case "Central":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    case "Electric":
                    case "NONE":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                // The rewrite only happens when there is a comma. A value without one is kept as
                // it is.
                if (hdCounty.SquareFeet.Contains(",")) // Square Feet - Remove ',', only numeric value is needed
                {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }

            // Every ".0" in the text is removed, so "1.0" becomes "1". This runs before the
            // defaults below, which turn a missing or "0" value into "1".
            if (!string.IsNullOrEmpty(hdCounty.Stories)) // Stories - correct '1.0' to '1'
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");

            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Trim is used only for matching, so an unmatched material keeps its surrounding
                // spaces.
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "SHINGLE":
                    case "ASP/COM SH":
                    case "Asphalt or Composition Shingle":
                    case "COMP SHNGL":
                    case "MINIMUM":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;

                    case "CONC. TILE":
                    case "CONC TILE":
                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;

                    case "RIB METAL":
                    case "ENAMELED METAL":
                    case "MODULAR MT":
                        hdCounty.RoofMaterial = "Metal";
                        break;

                    case "BUILT-UP; MODULAR MT":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                }
            }
            if (hdCounty.Stories == null)
                hdCounty.Stories = "1";
            if (hdCounty.Stories == "0")
                hdCounty.Stories = "1";

            // The branches are tested in order and only the first match applies, so order decides
            // mixed values. "VINYL/BD/BTN AVG" becomes Wood Siding because the board test comes
            // first. Contains is case-sensitive, which is why some tests use upper case and others
            // mixed case. The "Wood" branch sets only the type and keeps the text.
            if (hdCounty.Construction != null)
            {
                if (hdCounty.Construction.Contains("BD/BTN ABV") || hdCounty.Construction.Contains("BD/BTN AVG"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("VINYL"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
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
                else if (hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if ((hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) ||
                            hdCounty.Construction.Contains("CONC BLOCK") || hdCounty.Construction.Contains("CON.STUCCO"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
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

            // Pool
            if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
            {
                // Builds the number one character at a time from PoolSqFt. "640" gives 6, then 64,
                // then 640, which is above 599, so it gets the large label. Here exactly 600 also
                // counts as large.
                int pool = 0;
                foreach (char digit in hdCounty.PoolSqFt)
                {
                    pool *= 10; pool += digit - '0';
                }

                if (pool > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            // When a pool label exists without a size, the label is replaced with the large one.
            // When both are missing, Pool becomes "None".
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != null)
                hdCounty.Pool = "Inground - large > 600 sq. ft.";
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";

            // Switch PoolScreenedEnclosure true or false
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                // Set whenever both an enclosure size and a pool size are present, whichever table
                // row came first. Nothing in this block sets the flag back to false.
                hdCounty.PoolScreenedEnclosure = true;
            }

            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                // Only the first matching code sets GarageType1. Codes tested later are not
                // reached when an earlier one matches.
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
                    // Stories is already normalized by this point. A value such as "1.5" read by
                    // ResidentialBuildingsTable has already become "1" there.
                    if (hdCounty.Stories == "1" || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }
                // The sketch marker is used only when no garage type was matched and no garage
                // size is known.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    // Sizes are separated by '*'. For example, "120*80" adds "Porch - Open ,
                    // 120sf" and "Porch - Open , 80sf". Empty pieces from a leading, trailing or
                    // doubled '*' are skipped.
                    string[] openPorchSplit = hdCounty.OpenPorch.Trim().Split('*');

                    foreach (var item in openPorchSplit)
                    {
                        if (!string.IsNullOrEmpty(item) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + item + "sf");
                        }
                    }
                }
                else
                {
                    var item = hdCounty.OpenPorch;
                    // A value without '*' is added as one entry, whatever text the cell held.
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + item + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] screenedPorchSplit = hdCounty.ScreenedPorch.Trim().Split('*');

                    foreach (var item in screenedPorchSplit)
                    {
                        if (!string.IsNullOrEmpty(item) && item != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + item + "sf");
                        }
                    }
                }
                else
                {
                    var item = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + item + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] enclosedPorchSplit = hdCounty.EnclosedPorch.Trim().Split('*');

                    foreach (var item in enclosedPorchSplit)
                    {
                        if (!string.IsNullOrEmpty(item) && item != "")
                        {
                            // Enclosed porches always get the fixed 50% label, whatever size text
                            // comes with them.
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + item + "sf");
                        }
                    }
                }
                else
                {
                    var item = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + item + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] patiosSplit = hdCounty.Patios.Trim().Split('*');

                    foreach (var item in patiosSplit)
                    {
                        if (!string.IsNullOrEmpty(item) && item != "")
                        {
                            // Patio text may come from either BuildingAreaTypesTable or
                            // ExtraFeaturesTable. Only the value stored last is expanded here.
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + item + "sf");
                        }
                    }
                }
                else
                {
                    var item = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + item + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] deckSplit = hdCounty.Deck.Trim().Split('*');

                    foreach (var item in deckSplit)
                    {
                        if (!string.IsNullOrEmpty(item) && item != "")
                        {
                            // Deck sizes follow the same '*' splitting as the porch blocks above.
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + item + "sf");
                        }
                    }
                }
                else
                {
                    var item = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + item + "sf");
                }
            }

            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            // Purchase Date
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Dashes become slashes. Dates written any other way are kept as read.
                if (hdCounty.PurchaseDate.Contains("-"))
                    hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }
            //purchase Price
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // These steps run in sequence on the same value. "125000.00" has no '$' or comma,
                // so only the ".00" removal applies, leaving "125000". A leading '$' is turned
                // into a space and then trimmed away.
                if (hdCounty.PurchasePrice.Contains("$"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(","))
                    hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";
            // A missing pool also clears the enclosure flag, so an enclosure row with no pool
            // never reports a screened pool.
            if (string.IsNullOrEmpty(hdCounty.Pool))
            {
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }
            // Empty heat and air defaults to Yes, and an empty foundation defaults to Slab. Both
            // run after all the mappings above, so they only fill values nothing else set.
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";
            if (string.IsNullOrEmpty(hdCounty.FoundationType))
                hdCounty.FoundationType = "Slab";
        }
    }
}
