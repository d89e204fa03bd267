/*
 * Drives a Chrome session through the Levy County qPublic property search and copies the chosen
 * parcel's details into a shared HomeDetails record. OpenCounty opens the site and accepts the
 * terms link if one is shown. It then runs the search, result and parcel steps in order, each only
 * when that page's marker element is present. ParcelPage sends each page table to a reader chosen
 * by the text the table holds, and each reader fills record fields from label and cell pairs while
 * highlighting the cells it used. Translator then rewrites the raw site wording into fixed values
 * and percentages. Every method works on the static fields that OpenCounty sets at the start of a
 * run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// All members are static, so the class holds the state of one lookup at a time, and the
    /// constructor creates no state.
    /// </summary>
    internal class T_CountyLevy
    {
        public T_CountyLevy()
        {
        }

        private static readonly string countyName = "Levy";

        /// <summary>
        /// Used as the log source, the status window title, the Chrome instance name and the log
        /// file name.
        /// </summary>
        private static readonly string siteName = "Levy County Appraiser";

        private static readonly string baseURL =
            "https://qpublic.schneidercorp.com/Application.aspx?App=LevyCountyFL&PageType=Search";

        /// <summary>
        /// The record being filled. OpenCounty sets it to the caller's object, so every reader and
        /// translator method writes straight into the caller's HomeDetails.
        /// </summary>
        private static HomeDetails hdCounty;

        /// <summary>
        /// Status window that is updated before each step so the user can follow progress. A new
        /// one is created for each run.
        /// </summary>
        private static FormSiteInfo infoBox;

        private static bool addressFound;

        private static string logFilePath;

        /// <summary>
        /// Set by CorrectPercent once one floor type has been given 34 instead of 33, so that a
        /// three-way split adds up to 100. It is reset at the start of each GetFlooringPercent
        /// call.
        /// </summary>
        public static bool made34Percent { get; private set; }

        /// <summary>
        /// Created in OpenCounty as an AutomateChrome and used through the interface for navigation
        /// and element checks.
        /// </summary>
        private static CyviRix.Automation.IAutomateBrowser browser { get; set; }

        /// <summary>
        /// The same object as browser, cast to AutomateChrome to reach the Selenium driver and
        /// HighlightElement.
        /// </summary>
        private static CyviRix.Automation.AutomateChrome chrome { get; set; }

        /// <summary>
        /// Runs one full lookup for HDCounty. It searches by parcel number when one is set and by
        /// address otherwise. Finished is set from the finally block, so it is set even when a
        /// search step throws.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            infoBox = new FormSiteInfo(null, siteName);
            addressFound = false;
            hdCounty = HDCounty;
            // Resets per-run state: the error flag is cleared and the porch and garage lists are
            // replaced, so entries from an earlier run on the same record are dropped before new
            // ones are appended.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // Must come after hdCounty is assigned, because SetLogFile reads its Logging flag.
            SetLogFile();

            browser = new CyviRix.Automation.AutomateChrome(siteName);

            try
            {
                var created = browser.CreateNewInstance(NoAddons: false,
                                                        startMaximized: true,
                                                        incognito: false,
                                                        headLess: false);
                // If the first attempt reports failure, one more attempt is made. The type check
                // holds here because browser was just created as an AutomateChrome.
                if (!created && browser is CyviRix.Automation.AutomateChrome)
                    created = browser.CreateNewInstance(NoAddons: false,
                                                        startMaximized: true,
                                                        incognito: false,
                                                        headLess: false);
                chrome = browser as CyviRix.Automation.AutomateChrome;
                // With a one-second implicit wait, each FindElement that finds nothing waits up to
                // a second before it throws; the per-row catches in the table readers absorb those
                // throws. Page loads are cut off after five seconds.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), $"Opening Up {siteName}", siteName);
                browser.GoTo(baseURL);
                browser.Maximize();

                // The terms link appears only on some visits, so it is clicked only when present.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }

                // The three checks below each run on whatever page is current after the step
                // before. A search that lands straight on a parcel skips the results check. A
                // search that lists several parcels waits in ResultPage for the user's pick, and
                // then the parcel check runs.
                CF.WaitUsingTicks(2);

                //Search Page
                if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                    SearchPage();

                //Results Page
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                    ResultPage();

                //Parcel Details Page
                if (browser.DivByIdExists("ctlBodyPane_ctl00_lblName"))
                    ParcelPage();
            }
            catch (Exception e)
            {
                // A failure is logged and flagged on the record rather than rethrown, so control
                // returns to the caller with Error set.
                Logging.writeLog(e.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Translator runs even after a failure, so any fields read before the exception
                // are still normalised.
                Translator();
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Set last, after the final pause, as the signal that the record is ready.
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Reads every table on the parcel page and routes each one by its text. The else-if order
        /// settles overlaps: a table holding "Parcel ID" goes to SummaryTable. A table holding
        /// "Actual Year Built" goes to ResidentialBuildingsTable even if it also contains
        /// "Conditioned Area", which that reader also handles.
        /// </summary>
        private static void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Gathering Information...", siteName);

            var tables = chrome._driver.FindElements(By.TagName("Table"));
            foreach (var table in tables)
            {
                // Blank tables are skipped, and a table that matches no marker is ignored.
                if (!string.IsNullOrWhiteSpace(table.Text))
                {
                    if (table.Text.Contains("Parcel ID"))
                        SummaryTable(table);
                    else if (table.Text.Contains("Actual Year Built") || table.Text.Contains("Roof Cover"))
                        ResidentialBuildingsTable(table);
                    else if (table.Text.Contains("Conditioned Area"))
                        BuildingAreaTypesTable(table);
                    else if (table.Text.Contains("Code Description"))
                        ExtraFeaturesTable(table);
                    else if (table.Text.Contains("Sale Date"))
                        SalesTable(table);
                }
            }
        }

        /// <summary>
        /// Fills one search box and clicks its button. A parcel number takes priority when present;
        /// otherwise the address is used. The parcel form and the address form use different
        /// element ids, ctl02 and ctl01.
        /// </summary>
        private static void SearchPage()
        {
            if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
            {
                infoBox.Update(browser.SafehWnd(), $"Entering Parcel Number", siteName);
                browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), $"Entering Home by Address", siteName);
                browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                CF.WaitUsingTicks(1);
            }

            // Polls until the address box is gone, meaning a new page has loaded, but stops once
            // CF.ElapsedTime reports 30 or more. OpenCounty then checks its markers on whatever
            // page is showing.
            var td = DateTime.Now;
            while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") &&
                    CF.ElapsedTime(td) < 30)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Does not pick a result itself. It asks the user to choose and polls until the
        /// result-count span disappears or CF.ElapsedTime reaches 30, after which OpenCounty tests
        /// for the parcel page.
        /// </summary>
        private static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", siteName, true);

            var td = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") &&
                    CF.ElapsedTime(td) < 30)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Reads only the Parcel ID row and overwrites hdCounty.ParcelNumber with the value the
        /// page shows, even when the search used an address.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    var values = row.FindElements(By.TagName("td"));
                    // A row without a th makes FindElement throw after the implicit wait. The
                    // catch below logs it, and the loop moves on to the next row.
                    var label = row.FindElement(By.TagName("th"));
                    // Only label rows with a single value cell are read, so header rows and
                    // multi-column rows are passed over.
                    if (values.Count == 1 && !string.IsNullOrWhiteSpace(label.Text))
                    {
                        switch (label.Text.Trim())
                        {
                            case "Parcel ID":
                                infoBox.Update(browser.SafehWnd(), $"Getting Parcel Number", siteName);
                                hdCounty.ParcelNumber = values[0].Text.Trim();
                                break;
                            default:
                                // Here continue moves to the next row, so unmatched labels are not
                                // highlighted.
                                continue;
                        }
                        // The highlight shows the user which page value was taken.
                        chrome.HighlightElement(values[0]);
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + e.Message + " StackTrace: " + e.StackTrace,
                                     siteName);
                }
            }
        }

        /// <summary>
        /// Maps the label and value rows of the building table onto hdCounty fields by exact
        /// trimmed label. Values are stored as the site shows them, except square feet, which goes
        /// through CF.GetNumbersOnly. Translator later rewrites the use, wall, roof, flooring and
        /// bath values.
        /// </summary>
        private static void ResidentialBuildingsTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    var values = row.FindElements(By.TagName("td"));
                    var label = row.FindElement(By.TagName("th"));
                    if (values.Count == 1 && !string.IsNullOrWhiteSpace(label.Text))
                    {
                        switch (label.Text.Trim())
                        {
                            case "Use":
                                infoBox.Update(browser.SafehWnd(), $"Getting Structure Type", siteName);
                                hdCounty.StructureType = values[0].Text;
                                break;
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), $"Getting Year Built", siteName);
                                hdCounty.YearBuilt = values[0].Text;
                                break;
                            case "Conditioned Area":
                                infoBox.Update(browser.SafehWnd(), $"Getting Square Feet", siteName);
                                // This Conditioned Area row belongs to the buildings table. The
                                // separate sub-area table is read by BuildingAreaTypesTable.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(values[0].Text);
                                break;
                            case "Exterior Wall":
                                infoBox.Update(browser.SafehWnd(), $"Getting Wall Construction", siteName);
                                hdCounty.Construction = values[0].Text;
                                break;
                            case "Roof Structure":
                                infoBox.Update(browser.SafehWnd(), $"Getting Roof Shape", siteName);
                                hdCounty.RoofShape = values[0].Text;
                                break;
                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), $"Getting Roof Material", siteName);
                                hdCounty.RoofMaterial = values[0].Text;
                                break;
                            case "Interior Flooring":
                                infoBox.Update(browser.SafehWnd(), $"Getting Flooring", siteName);
                                // Flooring is kept as one string here; SetFloors later splits it
                                // on ';'.
                                hdCounty.Flooring = values[0].Text;
                                break;
                            case "Heating Type":
                                infoBox.Update(browser.SafehWnd(), $"Getting Heating Type", siteName);
                                hdCounty.PrimaryHeatSource = values[0].Text;
                                break;
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), $"Getting Air Conditioning", siteName);
                                var ac = values[0].Text;
                                // Only a value containing CENTRAL sets CentralHeatAndAir. Any
                                // other text leaves the field as it was.
                                if (!string.IsNullOrWhiteSpace(ac) && ac.Contains("CENTRAL"))
                                    hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            case "Baths":
                                infoBox.Update(browser.SafehWnd(), $"Getting Bathroom Counts", siteName);
                                // Stored raw, for example "2.5". SetBathrooms later splits it into
                                // full and half counts.
                                hdCounty.FullBathCount = values[0].Text;
                                break;
                            default:
                                continue;
                        }
                        chrome.HighlightElement(values[0]);
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in ResidentialBuilding Method: " + e.Message + " StackTrace: " +
                                     e.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads sub-area rows, where the th holds a code or name and the second of two td cells
        /// holds the area. Garage and carport codes add entries to GarageList, and porch or patio
        /// codes add "Type , Nsf" strings to PorchDeckPatio. Each matching row adds its own entry,
        /// so two FGR rows give two attached garages. Rows with other labels are skipped without
        /// highlighting.
        /// </summary>
        private static void BuildingAreaTypesTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    var values = row.FindElements(By.TagName("td"));
                    var label = row.FindElement(By.TagName("th"));
                    // Unlike the other readers, this one takes the area from values[1] and tests
                    // that cell for blank text rather than the label.
                    if (values.Count == 2 && !string.IsNullOrWhiteSpace(values[1].Text))
                    {
                        switch (label.Text.Trim())
                        {
                            //Attached Garages
                            case "FGR":
                            case "UFG":
                            case "FINISHED GARAGE":
                                infoBox.Update(browser.SafehWnd(), $"Getting Attached Garage", siteName);
                                hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(values[1].Text), true));
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                            //Detached Garages
                            case "UDG":
                            case "DGR":
                            case "DETACHED GARAGE":
                                infoBox.Update(browser.SafehWnd(), $"Getting Detached Garage", siteName);
                                hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(values[1].Text), true));
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                            //CarPort
                            case "FINISHED CARPORT":
                            case "UNFINISHED CARPORT":
                                infoBox.Update(browser.SafehWnd(), $"Getting Carport", siteName);
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(values[1].Text), true));
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                            //Open Porch
                            case "FINISHED OPEN PORCH":
                            case "UNFINISHED OPEN PORCH":
                                infoBox.Update(browser.SafehWnd(), $"Getting Open Porch", siteName);
                                // If CF.GetNumbersOnly returns "120" for the area cell, the entry
                                // becomes "Porch - Open , 120sf".
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(values[1].Text) +
                                                            "sf");
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                            //Enclosed Porch
                            case "FEP":
                            case "FINISHED ENCLOSED PORCH":
                                infoBox.Update(browser.SafehWnd(), $"Getting Enclosed Porch", siteName);
                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed , " + CF.GetNumbersOnly(values[1].Text) +
                                                            "sf");
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                            //Screened Porch
                            case "FSP":
                            case "FINISHED SCREEN PORCH":
                                infoBox.Update(browser.SafehWnd(), $"Getting Screened Porch", siteName);
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(values[1].Text) +
                                                            "sf");
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                            //Patios
                            case "PTO":
                            case "PATIO":
                                infoBox.Update(browser.SafehWnd(), $"Getting Patio", siteName);
                                hdCounty.PorchDeckPatio.Add("Patio - Open , " + CF.GetNumbersOnly(values[1].Text) +
                                                            "sf");
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[1]);
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in BuildingAreaSubtypesTable Method: " + e.Message + " StackTrace: " +
                                     e.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Scans five-cell feature rows and matches keywords against the whole row's text. The
        /// first branch whose keyword appears anywhere in the row handles it, and later branches
        /// are not tried. Areas come from values[4], while the fireplace value comes from
        /// values[0].
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    var values = row.FindElements(By.TagName("td"));
                    var label = row.FindElement(By.TagName("th"));
                    if (!string.IsNullOrEmpty(row.Text))
                    {
                        if (values.Count == 5 && !string.IsNullOrWhiteSpace(values[0].Text))
                        {
                            //POOLENCL
                            if (row.Text.Contains("POOLENCL") || row.Text.Contains("POOL ENCL"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Pool Enclosure", siteName);
                                hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(values[4].Text);
                                // The pool-enclosure and pool rows can come in either order. Each
                                // branch sets PoolScreenedEnclosure when the other's field is
                                // already filled, so when both rows are present the flag ends up
                                // true either way.
                                if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                    hdCounty.PoolScreenedEnclosure = true;
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[4]);
                            }
                            //Carport
                            else if (row.Text.Contains("CARPORT"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Open Porch", siteName);
                                // A carport found here is added alongside any carport already
                                // added from the sub-area table.
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(values[4].Text), true));
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[4]);
                            }
                            //Pools
                            else if (row.Text.Contains("RES POOL"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Pool", siteName);
                                // Areas above 600 count as large. Everything at 600 or below,
                                // including areas under 300, gets the 300 - 600 text. For example,
                                // 650 gives the large text and 250 gives the 300 - 600 text.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(values[4].Text)) > 600)
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                hdCounty.PoolSqFt = CF.GetNumbersOnly(values[4].Text);
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
                                    hdCounty.PoolScreenedEnclosure = true;
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[4]);
                            }
                            //Spa
                            else if (row.Text.Contains("SPA"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Spa/Hot Tub", siteName);
                                // Only a flag is set; the area cell is highlighted but its value
                                // is not stored.
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[4]);
                            }

                            //Fireplaces
                            else if (row.Text.Contains("FIREPLACE"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Fireplace", siteName);
                                // Stores the first cell's text as the fireplace value, not the
                                // area column.
                                hdCounty.Fireplaces = values[0].Text;
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[0]);
                            }
                            //Patios
                            else if (row.Text.Contains("PATIO"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Patio", siteName);
                                // Each PATIO row overwrites Patios, so only the last row's area is
                                // kept. SetPorchesPatios later turns it into a PorchDeckPatio
                                // entry.
                                hdCounty.Patios = values[4].Text;
                                chrome.HighlightElement(label);
                                chrome.HighlightElement(values[4]);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in ExtraFeaturesTable Method: " + e.Message + " StackTrace: " +
                                     e.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Takes the purchase price and date from the first sales row, in page order, whose price
        /// passes the length test below, and then stops.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            var rows = t.FindElements(By.TagName("tr"));
            foreach (var row in rows)
            {
                try
                {
                    var values = row.FindElements(By.TagName("td"));
                    if (!string.IsNullOrEmpty(row.Text))
                    {
                        // Before any test, the price cell is cleaned by dropping ".00" and "$".
                        // Rows with fewer than six cells, or with an empty cleaned price, are
                        // skipped.
                        if (values.Count >= 6 &&
                            !string.IsNullOrEmpty(values[1].Text.Replace(".00", "").Replace("$", "").Trim()))
                        {
                            // The test is on the length of what CF.GetNumbersOnly returns, which
                            // must be more than four characters. Digits "125000" pass, while
                            // digits "100" are skipped and the loop tries the next row.
                            if (CF.GetNumbersOnly(values[1].Text.Replace(".00", "").Replace("$", "").Trim()).Length > 4)
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Purchase Price and Purchase Date", siteName);
                                var salePrice = values[1].Text.Replace(".00", "").Replace("$", "").Trim();
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(salePrice);
                                hdCounty.PurchaseDate = values[0].Text;
                                chrome.HighlightElement(values[1]);
                                chrome.HighlightElement(values[0]);
                                // break ends the row loop, so later rows never replace the first
                                // accepted sale.
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in SalesTable Method: " + e.Message + " StackTrace: " + e.StackTrace,
                                     siteName);
                }
            }
        }

        /// <summary>
        /// Runs the normalisers in a fixed order on the scraped fields. Each step first checks its
        /// own input and leaves its fields alone when that input is empty. SetFloors is the
        /// exception: it always calls the percentage step.
        /// </summary>
        private static void Translator()
        {
            SetStructureType();
            SetConstruction();
            SetRoofMaterial();
            SetFloors();
            SetBathrooms();
            SetPorchesPatios();
        }

        /// <summary>
        /// Maps the site's use text onto a fixed structure type and sets Families and
        /// UnitsInBuilding to "1" for the single-unit types. Unlisted text, and both multi-family
        /// codes, keep the site's wording and leave the counts unchanged.
        /// </summary>
        private static void SetStructureType()
        {
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // This test is case-sensitive and runs before the ToUpper below. A value
                // containing "EXCEPT SFR" is reduced to "SFR" and so takes the Single Family case.
                if (hdCounty.StructureType.Contains("EXCEPT SFR"))
                    hdCounty.StructureType = "SFR";
                //All Possible Free Response variables for Structure Types in Quote Rush
                switch (hdCounty.StructureType.Trim().ToUpper())
                {
                    //Single Family
                    case "SINGLE FAM":
                    case "SFR":
                    case "SINGLE FAMILY":
                    case "SINGLE FAMILY 1":
                    case "SINGLE FAM (000100)":
                    case "000100":
                    case "000900":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    //Condo
                    case "CONDOMINIU (000400)":
                    case "450":
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    //Except SFR
                    case "SFR EXCEPT":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    //Multi Family
                    case "MULTI FAM":
                    case "MULTI-FAMI (000800)":
                        break;
                    //Townhouse
                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;
                    //Mobile Home
                    case "MOBILE HOME 1":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                }
            }
        }

        /// <summary>
        /// Turns the exterior wall text into a construction type and a wall label using
        /// case-sensitive substring checks. The cedar/cypress check and the final stone check stand
        /// outside the middle else-if chain. Within the chain only the first match applies, so "W/F
        /// STUCCO; IMIT BRICK" is tested before plain "W/F STUCCO", and brick is chosen only when
        /// the text is not imitation brick.
        /// </summary>
        private static void SetConstruction()
        {
            if (!string.IsNullOrEmpty(hdCounty.Construction))
            {
                if (hdCounty.Construction.Trim() != null)
                {
                    // After this rewrite the value is "Wood Siding", which contains none of the
                    // uppercase keywords tested below, so the chain leaves it as it is.
                    if (hdCounty.Construction.Contains("CEDAR/CYPRESS SIDING"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Wood Siding";
                    }

                    if (hdCounty.Construction.Contains("CONCRE SID") || hdCounty.Construction.Contains("CON.STUCCO"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                    }
                    else if (hdCounty.Construction.Contains("AL SIDING"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Aluminum Siding";
                    }
                    else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame";
                    }
                    else if ((hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK")) &&
                             !hdCounty.Construction.Contains("IMIT BRICK"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Solid Brick";
                    }
                    else if (hdCounty.Construction.Contains("AVERAGE"))
                    {
                        hdCounty.ConstructionType = "";
                        hdCounty.Construction = "";
                    }
                    else if (hdCounty.Construction.Contains("VINYL"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Vinyl Siding";
                    }
                    else if (hdCounty.Construction.Contains("W/F STUCCO; IMIT BRICK"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame - Stucco";
                    }
                    else if (hdCounty.Construction.Contains("W/F STUCCO"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Wood Siding";
                    }

                    // Runs on the value as the chain left it. Raw text with "REAL STONE" and no
                    // earlier keyword becomes Solid Stone, with ConstructionType untouched. If the
                    // chain has already replaced the text, the stone test no longer matches.
                    if (hdCounty.Construction.Contains("REAL STONE"))
                    {
                        hdCounty.Construction = "Solid Stone";
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the roof cover text with a fixed material by exact, case-sensitive match on the
        /// trimmed value. Anything not listed stays as the site wrote it. "MINIMUM" gets the marker
        /// "USE BING" in place of a material.
        /// </summary>
        private static void SetRoofMaterial()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                //All Possible Free Response variables for Roof Materials in Quote Rush
                switch (hdCounty.RoofMaterial.Trim())
                {
                    //Wood Shingle
                    case "DIMEN/TIMB":
                        hdCounty.RoofMaterial = "Wood Shingle";
                        break;
                    //Composite Shingle
                    case "ASP/COM SH":
                    case "ASPHALT/COMP SHG":
                    case "COMP HEAVY":
                    case "COMP SHNGL":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    //Based off Building Year (USE BING)
                    case "MINIMUM":
                        hdCounty.RoofMaterial = "USE BING";
                        break;
                    //Tile
                    case "CONC. TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    //Metal
                    case "ENAMELED METAL":
                    case "MODERN TIN":
                    case "100% PAINTED METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    //Concrete Tile
                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    //Other
                    case "ANOD GALV":
                        hdCounty.RoofMaterial = "Other";
                        break;
                }
            }
        }

        /// <summary>
        /// Splits the flooring text on ';' and gives each segment's number to the first floor type
        /// whose keyword it contains, counting each matched segment. The check order matters: a
        /// segment containing both TILE and VINYL counts as tile only. The count then goes to
        /// GetFlooringPercent, which replaces these numbers with even percentages.
        /// </summary>
        private static void SetFloors()
        {
            int floorCount = 0;
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                var floors = hdCounty.Flooring.Split(';');
                foreach (var floor in floors)
                {
                    if (floor.Contains("CARPET"))
                    {
                        floorCount += 1;
                        // The number is kept only until GetFlooringPercent swaps it for a
                        // percentage. At that point what matters is that the field is not null.
                        hdCounty.Carpet = CF.GetNumbersOnly(floor);
                        continue;
                    }

                    if (floor.Contains("CLAY") || floor.Contains("CERA") || floor.Contains("TILE") ||
                        floor.Contains("CERMC"))
                    {
                        floorCount += 1;
                        hdCounty.Tile = CF.GetNumbersOnly(floor);
                        continue;
                    }

                    if (floor.Contains("VINYL"))
                    {
                        floorCount += 1;
                        hdCounty.Vinyl = CF.GetNumbersOnly(floor);
                        continue;
                    }

                    if (floor.Contains("TERRAZZO"))
                    {
                        floorCount += 1;
                        hdCounty.Terrazzo = CF.GetNumbersOnly(floor);
                        continue;
                    }

                    if (floor.Contains("HARDWOOD") || floor.Contains("WOOD") || floor.Contains("PLK"))
                    {
                        floorCount += 1;
                        hdCounty.Hardwood = CF.GetNumbersOnly(floor);
                    }
                }

            }

            GetFlooringPercent(floorCount);
        }

        /// <summary>
        /// Splits a decimal bath figure into full and half baths. "2.5" gives full "2" plus a half
        /// bath with count "1", and "2.0" gives 2 full baths and no half. "0.5" gives a half bath
        /// but sets no full bath type. A value without a dot has its digits kept and gets the full
        /// bath type.
        /// </summary>
        private static void SetBathrooms()
        {
            if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
            {
                if (hdCounty.FullBathCount.Contains("."))
                {
                    var baths = hdCounty.FullBathCount.Split('.');
                    hdCounty.FullBathCount = CF.GetNumbersOnly(baths[0]);
                    if (baths.Length >= 2 && baths[1] != "0")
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
        }

        /// <summary>
        /// Appends PorchDeckPatio entries from the OpenPorch, ScreenedPorch, EnclosedPorch and
        /// Patios fields. Each field may hold several areas joined by '*': "200*150" gives two
        /// entries, 200sf and 150sf. Empty pieces from leading or trailing stars are skipped. These
        /// entries come after any that BuildingAreaTypesTable already put in the list.
        /// </summary>
        private static void SetPorchesPatios()
        {
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    var porches = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var porch in porches)
                    {
                        if (!string.IsNullOrEmpty(porch) && porch != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + porch + "sf");
                        }
                    }
                }
                else
                {
                    var porch = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + porch + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    var porches = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var porch in porches)
                    {
                        if (!string.IsNullOrEmpty(porch) && porch != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + porch + "sf");
                        }
                    }
                }
                else
                {
                    var porch = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + porch + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    var porches = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var porch in porches)
                    {
                        if (!string.IsNullOrEmpty(porch) && porch != "")
                        {
                            // Enclosed porches here get a label with "- 50%", unlike the
                            // enclosed-porch label BuildingAreaTypesTable writes.
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + porch + "sf");
                        }
                    }
                }
                else
                {
                    var porch = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + porch + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    var porches = hdCounty.Patios.Trim().Split('*');
                    foreach (var porch in porches)
                    {
                        if (!string.IsNullOrEmpty(porch) && porch != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + porch + "sf");
                        }
                    }
                }
                else
                {
                    var porch = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + porch + "sf");
                }
            }
        }

        /// <summary>
        /// Divides 100 by the number of matched floor segments using integer division, and writes
        /// that share into every floor field that is not null, in the order carpet, tile, vinyl,
        /// terrazzo, hardwood. With three floors the share is 33 and CorrectPercent lifts the first
        /// of them to 34, giving 34 + 33 + 33 = 100. With four floors each gets 25.
        /// </summary>
        private static void GetFlooringPercent(int amountOfFloors)
        {
            // Reset before each split so that a new run can hand out 34 again.
            made34Percent = false;
            try
            {
                // When amountOfFloors is zero the division throws, and the empty catch leaves
                // every floor field as it was.
                var percentPerFloor = (100 / amountOfFloors).ToString();
                if (hdCounty.Carpet != null)
                {
                    hdCounty.Carpet = CorrectPercent(percentPerFloor);
                }

                if (hdCounty.Tile != null)
                {
                    hdCounty.Tile = CorrectPercent(percentPerFloor);
                }

                if (hdCounty.Vinyl != null)
                {
                    hdCounty.Vinyl = CorrectPercent(percentPerFloor);
                }

                if (hdCounty.Terrazzo != null)
                {
                    hdCounty.Terrazzo = CorrectPercent(percentPerFloor);
                }

                if (hdCounty.Hardwood != null)
                {
                    hdCounty.Hardwood = CorrectPercent(percentPerFloor);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns "34" for the first "33" requested after the reset, and returns the given value
        /// unchanged for every other call.
        /// </summary>
        private static string CorrectPercent(string floorPercentage)
        {
            if (floorPercentage == "33" && !made34Percent)
            {
                made34Percent = true;
                return "34";
            }
            else
                return floorPercentage;
        }

        /// <summary>
        /// When logging is on for this record, deletes the site's existing log so that this run's
        /// log starts empty. When logging is off, the old file is kept.
        /// </summary>
        private static void SetLogFile()
        {
            if (hdCounty.Logging)
            {
                // The path is the site name plus ".log" inside QRGlobals.LoggingFolder.
                var logFilePath = Path.Combine(QRGlobals.LoggingFolder, $"{siteName}.log");
                if (File.Exists(logFilePath)) File.Delete(logFilePath);
            }
        }
    }
}
