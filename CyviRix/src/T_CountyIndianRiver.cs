/*
 * Looks up one property on a county appraiser web site by driving a Chrome browser through
 * Selenium, copies what the parcel page shows into a shared HomeDetails object, and rewrites the
 * raw site values into the app's own terms. OpenCounty resets per-run state, builds the status box
 * and the browser, then moves through the search form, the result list and the parcel page in that
 * order, entering each step only when that page's marker element is on screen. ParcelPage hands
 * every table to each reader method whose marker text or id the table carries, and the readers
 * write straight into hdCounty while highlighting the cells they used. Translator always runs
 * last, from a finally block, mapping site codes to fixed labels and filling defaults, and only
 * then is Finished set. All state sits in static fields, so only one lookup at a time can go
 * through this class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Every member is static, so the fields hold one run's values. OpenCounty resets the per-run
    /// fields before each lookup, and every reader and Translator works on the same hdCounty
    /// reference.
    /// </summary>
    public static class T_CountyIndianRiver
    {
        static bool addressFound;
        private static readonly string countyName = "Indian River";
        /// <summary>
        /// The site name keys several things at once: the browser instance name, the log file name,
        /// the status box title and the tag on every log entry.
        /// </summary>
        private static readonly string siteName = "Indian River County Appraiser";
        /// <summary>
        /// Opens the search form directly, which is the page SearchPage expects to find first.
        /// </summary>
        private static readonly string baseURL = "https://qpublic.schneidercorp.com/Application.aspx?App=IndianRiverCountyFL&PageType=Search";
        /// <summary>
        /// The caller's object, not a copy of it. Readers fill it, Translator rewrites it in place,
        /// and the caller sees the result through the same reference once Finished is true.
        /// </summary>
        static HomeDetails hdCounty;
        /// <summary>
        /// Built in SetupLog. It must exist before any Update call, including the ones in
        /// OpenCounty's finally block.
        /// </summary>
        private static FormSiteInfo infoBox;
        private static int buildingTableVisitedCount;
        /// <summary>
        /// A new wrapper is created for each run in OpenCounty.
        /// </summary>
        private static IAutomateBrowser browser { get; set; }
        /// <summary>
        /// The same instance as browser, cast to its concrete type so the code can reach the
        /// Selenium driver and HighlightElement directly.
        /// </summary>
        private static AutomateChrome chrome { get; set; }
        private static string logFilePath;
        static bool roofPermitDetected;

        /// <summary>
        /// Main
        /// </summary>
        /// <param name="HDCounty"></param>

        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // Per-run reset. The two lists are replaced, not cleared, so entries from an earlier
            // property never carry over. The readers call Add on them, so they must be non-null
            // before the parcel page is read.
            addressFound = false;
            hdCounty = HDCounty;
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();
            roofPermitDetected = false;
            browser = new AutomateChrome(siteName);
            // Runs before the try block, so infoBox exists by the time the finally block calls
            // Update on it.
            SetupLog();
            try
            {
                // A failed start is retried once with the same four flags. The result of the
                // second try is not checked here.
                var bStart = browser.CreateNewInstance(true, true,false, false);
                if ((!bStart) && (browser is AutomateChrome)) bStart = browser.CreateNewInstance(true, true, false, false);

                // This cast cannot yield null, because browser was just constructed as an
                // AutomateChrome.
                chrome = browser as AutomateChrome;
                // With a one-second implicit wait, every FindElement or FindElements that matches
                // nothing waits up to a second first. Each absent row part or marker in the
                // readers therefore costs up to a second. A navigation that takes longer than the
                // five-second page-load limit throws, and the exception ends up in the catch
                // below.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);
                browser.GoTo(baseURL);
                browser.Maximize();
                // The terms prompt is clicked only when the link is present, so a session that
                // skips it still goes on.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }

                // Short pause so the page that follows the Agree click is in place before the
                // marker checks run.
                CF.WaitUsingTicks(2);

                // These are three separate checks, not alternatives. The search can lead to the
                // result list, the user's pick there leads to the parcel page, and each later
                // check sees whatever page the earlier step left. If the browser goes straight to
                // the parcel page, the result-list marker is absent and that step is skipped.
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress")) SearchPage();
                if (browser.DivByIdExists("ctlBodyPane_ctl00_lblName")) ResultPage();
                // The parcel page is recognized by visible text rather than by an id.
                if (browser.DivByTextExists("Parcel Summary")) ParcelPage();
            }
            catch (Exception e)
            {
                // Any exception stops the remaining steps. The error is logged and Error is set,
                // but the finally block still runs.
                Logging.writeLog(e.Message, siteName);
                hdCounty.Error = true;

            }
            finally
            {
                // Runs on success and on failure alike. Whatever was gathered before an error is
                // still normalized, and defaults such as Pool "None" and Stories "1" are filled
                // in.
                Translator();
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Set last, so it becomes true only after Translator has finished rewriting
                // hdCounty.
                hdCounty.Finished = true;

            }
        }

        /// <summary>
        /// Each test below is a separate if, so one table can go to several readers.
        /// IWebElement.Text includes the visible text of nested elements, so an outer table that
        /// wraps others can match several markers at once. Tables are handled in page order, which
        /// decides whether pool or enclosure data is already present when a reader sets
        /// PoolScreenedEnclosure.
        /// </summary>
        static void ParcelPage()
        {

            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName);

            IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));

            foreach (IWebElement t in tables)
            {
                if (t.Text.Contains("Parcel ID")) SummaryTable(t);
                if (t.Text.Contains("Bathrooms") || t.Text.Contains("Heated Area")) ResidentialBuildingsTable(t);
                if (t.Text.Contains("Sale Date")) SalesTable(t);
                if (t.Text.Contains("Effective Year Built")) ExtraFeaturesTable(t);
                // The area and permit tables are matched only by exact element id, so they are
                // read only while the page keeps these ids.
                if (t.GetAttribute("id") == "ctlBodyPane_ctl07_ctl01_lstSubAreaSqFt_ctl00_gvwSubAreaSqFtDetail") BuildingAreaTypesTable(t);
                if (t.GetAttribute("id") == "ctlBodyPane_ctl11_ctl01_grdPermits") PermitsTable(t);
            }


        }

        /// <summary>
        /// Fills in either the parcel form or the address form, submits it, then waits for the page
        /// to change. Exceptions are logged and not rethrown, so OpenCounty still goes on to check
        /// for the result page and the parcel page after a failed search.
        /// </summary>
        static void SearchPage()
        {
            try{

                // A parcel number takes priority. The address is used only when ParcelNumber is
                // null, empty or whitespace.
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
                    infoBox.Update(browser.SafehWnd(), "Unchecking Exact Address Checkbox", siteName);
                    // The checkbox is cleared only on the address path. The parcel path leaves it
                    // as it is.
                    browser.CheckBoxByIdUnCheck("chkExactChk36013");


                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    // hdCounty.Address is entered exactly as the caller supplied it.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }

                // Waits while the search form is still shown and no result count has appeared,
                // or until 30 seconds pass, whichever comes first.
                DateTime searchStart = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddressExact") &&
                      !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") &&
                      CF.ElapsedTime(searchStart) < 30)
                {
                    CF.WaitUsingTicks(1);
                }

            }
            catch (Exception e)
            {
                // The stack trace is logged as well, because nothing above this method sees the
                // exception.
                Logging.writeLog("Error in SearchPage Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Hands control to the user: the prompt asks them to pick a property. The loop waits while
        /// the result-count span stays on screen, which ends once the page changes, or gives up
        /// after 30 seconds. It returns either way. If no choice is made in time, the parcel-page
        /// check in OpenCounty finds nothing to read, and Translator still fills the defaults.
        /// </summary>
        static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);
            DateTime bStart = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && 
                CF.ElapsedTime(bStart) < 30)
            {
                CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// Summary Table
        /// </summary>
        /// <param name="t"></param>
        static void SummaryTable(IWebElement t)
        {
            // Looks for rows made of a th label and exactly one non-blank td value, and keeps only
            // the Parcel ID. Each row has its own try block, so a bad row is logged and the scan
            // moves to the next row.
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

            foreach (var webRow in rows)
            {
                try
                {
                    var cells = webRow.FindElements(By.TagName("td"));
                    // FindElement throws when a row has no th. The catch logs it and the scan
                    // continues, after the implicit wait has run out.
                    IWebElement header = webRow.FindElement(By.TagName("th"));
                    if (cells.Count == 1 &&
                        !String.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName);
                                // The parcel number shown on the page replaces any number the
                                // search was started with.
                                hdCounty.ParcelNumber = cells[0].Text.Trim();
                                chrome.HighlightElement(cells[0]);
                                break;
                            default:
                                // Inside the foreach, this continue moves on to the next row and
                                // skips the break check below. Rows with any other label therefore
                                // never end the scan.
                                continue;
                        }
                    }

                    // Reached after a Parcel ID match, or after a row that is not a single filled
                    // label and value pair. When ParcelNumber was already set by the search, a row
                    // of the second kind also ends the scan.
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                    {
                        break;
                    }

                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                }

            }
        }

        /// <summary>
        /// Maps th labels to hdCounty fields, accepting several spellings per field, so a later row
        /// with a synonym label overwrites an earlier one. The whole loop is in one try block, so
        /// the first exception ends reading of this table, unlike the row-level try blocks in the
        /// other readers.
        /// </summary>
        static void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                buildingTableVisitedCount++;

                IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                foreach (var webRow in rows)
                {
                    var cells = webRow.FindElements(By.TagName("td"));
                    // A row without a th is passed over, so the rest of the table is still read.
                    if (webRow.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement header = webRow.FindElement(By.TagName("th"));
                    // Only rows with exactly one value cell that is not blank are read. Rows with
                    // several cells or an empty value leave hdCounty unchanged.
                    if (cells.Count == 1 &&
                        !String.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (header.Text.Trim())
                        {
                            case "Type":
                            case "Building Type":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                // Raw text is stored here. Translator later maps it to the app's
                                // structure labels.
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
                                // Only the number is kept, so Translator's comma handling for
                                // SquareFeet applies mainly to values supplied by the caller.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(cells[0].Text);
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                hdCounty.Construction = cells[0].Text;
                                chrome.HighlightElement(cells[0]);
                                break;
                            // Both labels feed RoofShape. Translator upper-cases the value and
                            // maps two known shapes.
                            case "Roof Structure":
                            case "Roof Coverage":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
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

                                // The text is checked case-sensitively for "CENTRAL". Any other
                                // value leaves CentralHeatAndAir untouched, and Translator later
                                // fills an empty field with "Yes" anyway.
                                string ac = cells[0].Text;
                                if (!string.IsNullOrWhiteSpace(ac))
                                    if (ac.Contains("CENTRAL")) hdCounty.CentralHeatAndAir = "Yes";

                                break;
                            case "Baths":
                            case "Bathrooms":
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Bath Count", siteName);
                                    string baths = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    if (!string.IsNullOrEmpty(baths))
                                    {
                                        // When FullBathCount is already set, for example by an
                                        // earlier Bathrooms or Full Bathrooms row, this row's own
                                        // text is not used. The stored value is split again
                                        // instead: for "2.5", the full count comes from "2" and
                                        // one half bath is added.
                                        if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                        {
                                            if (hdCounty.FullBathCount.Contains("."))
                                            {
                                                var bath = hdCounty.FullBathCount.Split('.');

                                                hdCounty.FullBathCount = CF.GetNumbersOnly(bath[0]);

                                                // Here the part after the dot is compared without
                                                // trimming, unlike the branch for a new value below.
                                                if (bath.Length >= 2 && bath[1] != "0")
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
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                        else
                                        {
                                            // For a new count such as "3.1" the full count is "3".
                                            // A non-zero decimal part adds one half bath.
                                            if (baths.Contains("."))
                                            {
                                                var bath = baths.Split('.');
                                                hdCounty.FullBathCount = bath[0].Trim();
                                                if (bath.Length >= 2 && bath[1].Trim() != "0")
                                                {
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                    hdCounty.HalfBathCount = "1";
                                                }
                                                // For "0.5", the full count is "0", one half bath is
                                                // recorded, and FullBathType is left unset.
                                                if (hdCounty.FullBathCount != "0")
                                                {
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                }
                                            }
                                            else
                                            {
                                                // A value without a dot is stored as shown,
                                                // including any surrounding whitespace.
                                                hdCounty.FullBathCount = baths;
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                    }


                                }
                                break;
                            // A dedicated full-bath row replaces whatever an earlier Bathrooms row
                            // derived. The half-bath case below works the same way.
                            case "Full Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", siteName);
                                hdCounty.FullBathCount = cells[0].Text;
                                hdCounty.FullBathType = "Full Builders Grade";
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "Half Bathrooms":
                                hdCounty.HalfBathCount = cells[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", siteName);
                                hdCounty.HalfBathType = "Half Builders Grade";
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "Stories":
                                    // "1.5 Stories" becomes "1.5", is split on the dot, and leaves
                                    // "1". "2 Stories" leaves "2". Any fractional story count is
                                    // dropped here.
                                    string[] s = cells[0].Text.Replace(" Stories", "").Trim().Split('.');

                                    infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", siteName);
                                    hdCounty.Stories = s[0].Trim();
                                    chrome.HighlightElement(cells[0]);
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
        /// Row 0 is skipped as the heading row. Each remaining row carries an area code in th, a
        /// description in cells[0] and the area in cells[1]. Each row has its own try block, so a
        /// row with too few cells is logged and skipped.
        /// </summary>
        static void BuildingAreaTypesTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
           
            for (int i = 1; i < rows.Count; i ++ )
            {
                IWebElement webRow = rows[i];
                    try
                    {


                    var cells = webRow.FindElements(By.TagName("td"));
                    IWebElement header = webRow.FindElement(By.TagName("th"));
                    // This is a separate if, so a code containing "GAR" still passes through the
                    // else-if chain below. In that chain, the Equals tests match whole codes only,
                    // while the Contains tests also match longer codes. "PC" is tested before the
                    // "OP" check.
                    if (header.Text.Contains("GAR"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName);
                        // Every code containing "GAR" is listed as an attached garage, and one
                        // entry is added per matching row.
                        hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(cells[1].Text), true));
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }
                    if (header.Text.Equals("PC"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName);
                        hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cells[1].Text), true));
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }
                    else if (header.Text.Contains("OP"))
                    {
                       
                        infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName);
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(cells[1].Text.Trim()) + "sf");
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }
                    else if (header.Text.Equals("SPCN"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);


                        // A pool of 600 or less is labelled mid-size here. Translator later
                        // recomputes the label from PoolSqFt with a limit of 599, so a 600 sq ft
                        // pool ends up as large.
                        if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cells[1].Text)) > 600)
                            hdCounty.Pool = "Inground - large > 600 sq. ft.";
                        else
                            hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                        hdCounty.PoolSqFt = CF.GetNumbersOnly(cells[1].Text.Trim());
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);

                        // The enclosure flag is set here only if the enclosure area was read
                        // earlier. Translator sets it again whenever both values are present,
                        // which covers the reverse order.
                        if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;
                    }
                    else if (header.Text.Contains("SPA"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                        hdCounty.HotTub = true;
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }
                    else if (cells[0].Text.Contains("Screened Encl"))
                    {
                        if (cells[0].Text.Contains("detached"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Pool Enclosure Details", siteName);
                            // Commas are removed before the number is taken from the cell.
                            hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cells[1].Text.Replace(",", "").Trim());
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName);
                            hdCounty.PorchDeckPatio.Add(
                                "Porch - Enclosed - 100% , " + CF.GetNumbersOnly(cells[1].Text.Replace(",", "").Trim()) + "sf");
                        }
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }
                    else if (cells[0].Text.Contains("Screened Porch"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName);
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(cells[1].Text.Trim()) + "sf");
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }
                    else if (cells[0].Text.Contains("Pool Patio") || header.Text.Equals("PTCN"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                        // Unlike the other entries, the patio area goes in as the trimmed cell
                        // text, without taking out the digits first.
                        hdCounty.PorchDeckPatio.Add("Patio - Open , " + cells[1].Text.Trim() + "sf");
                        chrome.HighlightElement(header);
                        chrome.HighlightElement(cells[1]);
                    }

                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in BuildingAreaTypesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                }
            }

        }

        /// <summary>
        /// Reads feature rows that have exactly three td cells, keyed by the feature code in
        /// cells[0], with the amount in cells[1]. A row needs a th to be read at all: FindElement
        /// throws otherwise, and the catch logs the row and moves on.
        /// </summary>
        static void ExtraFeaturesTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

            foreach (var webRow in rows)
            {
                try
                {
                    var cells = webRow.FindElements(By.TagName("td"));
                    IWebElement header = webRow.FindElement(By.TagName("th"));

                    if (cells.Count == 3 &&
                        !String.IsNullOrWhiteSpace(cells[0].Text))
                    {
                        switch (cells[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                        
                                // Uses the same size split as the area table: over 600 is large,
                                // otherwise mid-size. Translator recomputes the label later.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cells[1].Text)) > 600) 
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                                hdCounty.PoolSqFt = CF.GetNumbersOnly(cells[1].Text.Trim());
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);

                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))  hdCounty.PoolScreenedEnclosure = true;
                                break;
                            case "SPA":
                                infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                               hdCounty.HotTub = true;
                                chrome.HighlightElement(cells[0]);
                                break;
                            case "FIREPLACE-C":
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName);
                                // The count is stored as raw text. If it stays empty, Translator
                                // sets it to "None".
                                hdCounty.Fireplaces = cells[1].Text;
                                chrome.HighlightElement(cells[0]);
                               
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                                // Each later patio row overwrites Patios. Translator turns the
                                // value into "Patio - Open" entries, one per "*"-separated piece.
                                hdCounty.Patios = cells[1].Text;
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);
                                break;
                            default:
                                // Enclosure codes are matched by substring in the default branch,
                                // so any code that contains POOLENCL is accepted.
                                if(cells[0].Text.Contains("POOLENCL") || cells[0].Text.Contains("POOLENCL AVG"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName);
                                 
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cells[1].Text.Trim());
                                    chrome.HighlightElement(cells[0]);
                                    chrome.HighlightElement(cells[1]);
                                    // Mirrors the pool case above: the flag is set if a pool was
                                    // already recorded when the enclosure row arrives.
                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;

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
        /// Runs only when the global purchase flag is not "Yes". It skips the heading row and takes
        /// the first row, in table order, whose price cell has more than four digits. "$100" yields
        /// three digits and is passed over; "$250,000" yields six and is taken, and the loop stops
        /// there.
        /// </summary>
        static void SalesTable(IWebElement t)
        {
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                // This local shadows the field of the same name, and the null check guards the
                // cast.
                var chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    IList<IWebElement> rows = t.FindElements(By.TagName("tr"));
                    for (int i = 1; i < rows.Count; i++)
                    {
                        IWebElement webRow = rows[i];
                        try
                        {
                            var cells = webRow.FindElements(By.TagName("td"));
                            if (CF.GetNumbersOnly(cells[1].Text).Length > 4)
                            {
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(cells[1].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", siteName);
                                // The date is stored as shown. Translator later turns "-"
                                // separators into "/".
                                hdCounty.PurchaseDate = cells[0].Text.Trim();
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName);
                                chrome.HighlightElement(cells[0]);
                                chrome.HighlightElement(cells[1]);
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Skips the heading row and reads rows with more than four td cells. A row counts as a
        /// roof permit when cells[0] is exactly "Roofing" and its th text yields more than four
        /// digits. The year is taken from the date in cells[3]: "03/15/2019" splits on "/" and
        /// gives "2019".
        /// </summary>
        static void PermitsTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

            for (int i = 1; i < rows.Count; i++)
            {
               
                IWebElement webRow = rows[i];
                if ( webRow.FindElements(By.TagName("td")).Count > 4)
                {
                    
                    ReadOnlyCollection<IWebElement> cells = webRow.FindElements(By.TagName("td"));
                    IWebElement header = webRow.FindElement(By.TagName("th"));

                        if ( !String.IsNullOrEmpty(cells[0].Text) && cells.Count > 4)
                        {
                            try
                            {
                                if (cells[0].Text == "Roofing")
                                {
                                if (CF.GetNumbersOnly(header.Text).Length > 4)
                                    {

                                    string[] split = cells[3].Text.Split('/');

                                    // The first roof permit sets the year. After that, the larger
                                    // of the stored year and this row's year is kept: stored 2015
                                    // and row 2019 give 2019.
                                    if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);
                                        
                                        hdCounty.UpdateRoofYear = split[2].Trim();
                                    }
                                    else
                                    {
                                        // Convert.ToInt32 throws on text that is not numeric, and
                                        // a date with fewer than three parts throws on s[2]. Both
                                        // cases are logged by the catch and the row is skipped.
                                        int roofYear = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                        string[] s = cells[3].Text.Split('/');
                                        int existingYear = Convert.ToInt32(s[2]);
                                        if (roofYear > existingYear)
                                        {
                                            hdCounty.UpdateRoofYear = roofYear.ToString();
                                        }
                                        else
                                        {
                                            hdCounty.UpdateRoofYear = existingYear.ToString();
                                        }
                                    }

                                    chrome.HighlightElement(cells[0]);
                                        chrome.HighlightElement(cells[3]);
                                    }

                                }

                        }
                            catch (Exception e)
                            {
                                Logging.writeLog("Error in PermitsTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                            }
                        }
                }


            }

        }

        #region Translator
        /// <summary>
        /// When logging is on, the previous log file for this site is deleted so each run starts a
        /// new log. logFilePath is set only in that case. The status box is created every time,
        /// because OpenCounty uses it whether or not logging is on.
        /// </summary>
        static void SetupLog()
        {
            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(logFilePath)) File.Delete(logFilePath);

            }
            infoBox = new FormSiteInfo(null, siteName);

        }
        private static bool useNewGarages = QRGlobals.UseGarageList;
        /// <summary>
        /// Rewrites the raw site strings into the app's fixed labels and fills defaults. It runs
        /// from a finally block, so any field may still be null. Block order matters: Stories is
        /// defaulted before the Construction checks that compare it to "2", and the garage block
        /// reads Stories after that.
        /// </summary>
        private static void Translator()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Matching ignores case here because of ToUpper. Shapes that match no case keep
                // their site text.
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
            // Only null becomes "USE BING". An empty string is left as it is.
            if (hdCounty.RoofShape == null) hdCounty.RoofShape = "USE BING";

            // No reader in this class sets WallHeight, so the value comes from the caller's object
            // or from the default below.
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;


                }
            }

            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }

            // The checks run in sequence on the updated value. "MONOLITHIC" becomes "Slab", and
            // the case-sensitive tests that follow do not match "Slab" again.
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {

                if (hdCounty.FoundationType.Trim().Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (hdCounty.FoundationType.Trim().Contains("SLAB") || 
                    hdCounty.FoundationType.Trim().Contains("N/A") || 
                    hdCounty.FoundationType.Trim().Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (hdCounty.FoundationType.Trim().Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                string[] split = new string[0];
                // When both separators appear, the value is rewritten and then split on "/".
                // Slashes inside codes become "*", which is why "CERA*CLAY" appears below.
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace('/', '*').Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                    split = hdCounty.Flooring.Split('/');


                }
                else if (hdCounty.Flooring.Contains(";")) split = hdCounty.Flooring.Split(';');
                else if (hdCounty.Flooring.Contains("/")) split = hdCounty.Flooring.Split('/');
                else split = new[] { hdCounty.Flooring };
                // Each recognized piece sets its category to a share based on the piece count: one
                // piece gives 100, two give 50, three give 33, and four or more leave the field
                // unset. "CARPET/TILE" gives Carpet 50 and Tile 50. Unknown pieces still count
                // toward the total, so "CARPET/XYZ" gives Carpet 50.
                if (split.Length != 0)
                {
                    foreach (var floor in split)
                    {
                        switch (floor.Trim())
                        {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                                if (split.Length == 1) hdCounty.Hardwood = "100";
                                else if (split.Length == 2) hdCounty.Hardwood = "50";
                                else if (split.Length == 3) hdCounty.Hardwood = "33";
                                break;
                            case "CARPET":
                                if (split.Length == 1) hdCounty.Carpet = "100";
                                else if (split.Length == 2) hdCounty.Carpet = "50";
                                else if (split.Length == 3) hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                                if (split.Length == 1) hdCounty.Tile = "100";
                                else if (split.Length == 2) hdCounty.Tile = "50";
                                else if (split.Length == 3) hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                                if (split.Length == 1) hdCounty.Vinyl = "100";
                                else if (split.Length == 2) hdCounty.Vinyl = "50";
                                else if (split.Length == 3) hdCounty.Vinyl = "33";
                                break;
                            case "TERRAZZO":
                                if (split.Length == 1) hdCounty.Terrazzo = "100";
                                else if (split.Length == 2) hdCounty.Terrazzo = "50";
                                else if (split.Length == 3) hdCounty.Terrazzo = "33";
                                break;
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                            case "LAMINATE":
                                if (split.Length == 1) hdCounty.Laminate = "100";
                                else if (split.Length == 2) hdCounty.Laminate = "50";
                                else if (split.Length == 3) hdCounty.Laminate = "33";
                                break;
                        }
                    }
                }
            }


            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // Any value containing "EXCEPT SFR" becomes "SFR" and then maps to Single Family
                // below.
                if (hdCounty.StructureType.Contains("EXCEPT SFR")) hdCounty.StructureType = "SFR";
                if (hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();
                // Matching is exact and case-sensitive after Trim. Unlisted values, and the
                // multi-family cases, keep their site text.
                switch (hdCounty.StructureType)
                {
                    case "SGI PILING":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        // This runs after the foundation block, so "Piers (elevated)" is not
                        // rewritten, and the default at the end fills FoundationType only when it
                        // is empty.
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
                    case "Residence":
                    case "Miscellaneous Structure":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "MOBILE HME":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "MULTI-FAMI (000800)":
                    case "MULTI FAM":
                        break;
                    case "CONDO HGH":
                    case "CONDOMINIA (000400)":
                        hdCounty.StructureType = "Condo";
                        break;
                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;



                }
            }
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }
            // "2.0" becomes "2".
            if (!string.IsNullOrEmpty(hdCounty.Stories)) hdCounty.Stories = hdCounty.Stories.Replace(".0", "");
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Exact, case-sensitive match after Trim. Unlisted materials keep their site text.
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
            // Null and "0" both become "1", but an empty string is left empty.
            if (hdCounty.Stories == null) hdCounty.Stories = "1";
            if (hdCounty.Stories == "0") hdCounty.Stories = "1";
            // The first two ifs stand apart from the chain, and the chain then tests the value
            // they already rewrote. Traced through every branch, "Concrete Block - Stucco" and
            // "Hardiplank Siding" match none of them and stay as they are. In the chain itself,
            // the first matching branch wins.
            if (hdCounty.Construction != null)
            {
                if (hdCounty.Construction.Contains("Stucco on Concrete Block"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                if (hdCounty.Construction.Contains("Sd Wood/Hrdi Plk w/Sheath"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Hardiplank Siding";
                }


                if (hdCounty.Construction.Contains("BD/BTN ABV") ||
                    hdCounty.Construction.Contains("BD/BTN AVG"))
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
                else if ((hdCounty.Construction.Contains("AVERAGE") || hdCounty.Construction.Contains("AVG")) && !hdCounty.Construction.Contains("STUCCO") && !hdCounty.Construction.Contains("Brick") && !hdCounty.Construction.Contains("BRK"))
                {
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }
                else
                    if (hdCounty.Construction.Contains("BD/BATTEN and 10% FACE BRICK") && 
                    hdCounty.Stories == "2")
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
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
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
                else if (hdCounty.Construction.Contains("Brick") || hdCounty.Construction.Contains("BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if ((hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) ||
                    hdCounty.Construction.Contains("CONC BLOCK") || 
                    hdCounty.Construction.Contains("CON.STUCCO") ||
                    hdCounty.Construction.Contains("CB STUCCO; STONE") )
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
                    // Only the wall text changes here. ConstructionType keeps whatever value it
                    // already had.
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

            // No pool label and no pool area together mean no pool.
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {


                // Parses PoolSqFt digit by digit, assuming it holds only digits: "650" gives 650
                // and a large label, "450" gives a mid-size label. An empty string gives 0 and a
                // mid-size label.
                int n = 0;
                foreach (char c in hdCounty.PoolSqFt)
                {
                    n = (n * 10) + (c - '0');
                }
                if (n > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }

            // A pool label with no area is treated as a large pool.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None")
                hdCounty.Pool = "Inground - large > 600 sq. ft.";

            // Sets the enclosure flag whenever both areas are known, whatever order the tables
            // were read in.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }

            // Garage is matched by substring in the order shown. The area table fills GarageList,
            // not this field, so this value comes from the caller's object.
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
                    // A one-story house gets an attached garage for these codes. Any other story
                    // count gives built-in.
                    if ((!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1")
                        || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }

                }

                // The sketch hint is used only when no area and no type were found.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            // A "*"-separated value adds one entry per non-empty piece: "200*150*" adds "Porch -
            // Open , 200sf" and "Porch - Open , 150sf", and the empty trailing piece is skipped.
            // The porch and patio blocks below follow the same pattern.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    var openPorch = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var opensf in openPorch)
                    {
                        if (!string.IsNullOrEmpty(opensf) && opensf != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + opensf + "sf");
                        }
                    }
                }
                else
                {
                    var opensf = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + opensf + "sf");
                }
            }
            // Enclosed porches from this field are entered at 50%, while those from the area table
            // are entered at 100%.
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    var enclosedPorch = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var enclsf in enclosedPorch)
                    {
                        if (!string.IsNullOrEmpty(enclsf) && enclsf != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + enclsf + "sf");
                        }
                    }
                }
                else
                {
                    var enclsf = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + enclsf + "sf");
                }
            }
            // This is where the Patios value from the features table becomes list entries.
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    var patios = hdCounty.Patios.Trim().Split('*');
                    foreach (var patiosf in patios)
                    {
                        if (!string.IsNullOrEmpty(patiosf) && patiosf != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + patiosf + "sf");
                        }
                    }
                }
                else
                {
                    var patiosf = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + patiosf + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    var decks = hdCounty.Deck.Trim().Split('*');
                    foreach (var decksf in decks)
                    {
                        if (!string.IsNullOrEmpty(decksf) && decksf != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + decksf + "sf");
                        }
                    }
                }
                else
                {
                    var decksf = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + decksf + "sf");
                }

            }

            // Features that were never found are recorded as "None" rather than left empty.
            if (string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";


        

            // "03-15-2019" becomes "03/15/2019".
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                if (hdCounty.PurchaseDate.Contains("-")) hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // The steps run in order on the updated value. For "$1500.00", the "$" becomes a
                // space and is trimmed off to give "1500.00"; with no comma, the ".00" removal
                // then leaves "1500".
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            if (string.IsNullOrEmpty(hdCounty.Fireplaces)) hdCounty.Fireplaces = "None";
            // A pool still without a label at this point is recorded as none, and the enclosure
            // flag is cleared to match.
            if (string.IsNullOrEmpty(hdCounty.Pool) )
            {
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }
                
            // Empty fields get fixed defaults here: central air "Yes" and a slab foundation.
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = "Yes";
            if (string.IsNullOrEmpty(hdCounty.FoundationType)) hdCounty.FoundationType = "Slab";

        }
        #endregion


    }
}
