/*
 * Reads one property's details from the Lake County Appraiser website into a shared HomeDetails
 * record by driving Chrome through Selenium. OpenCounty is the entry point: it resets the record,
 * prepares the log file, starts the browser, and opens the search page. FindHome then searches by
 * parcel number or street address and sets addressFound, and ParcelPage runs only when that flag
 * is true. ParcelPage routes each page table to one of the Get* readers based on the text of the
 * table's first row. Translator always runs last, from a finally block, converting raw site text
 * and star-separated area lists into the program's option wording. The browser, the record and the
 * status window are static fields, so two runs at the same time would overwrite each other's
 * state.
 */
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using System.IO;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Static scraper for the Lake County property site; every method reads or writes the static
    /// fields below, so OpenCounty must set them before any other method runs.
    /// </summary>
    public static class T_CountyLake
    {

        static readonly string countyName = "Lake";
        static readonly string siteName = countyName + " County Appraiser";
        static readonly string baseURL = "http://www.lakecopropappr.com/property-disclaimer.aspx?to=%2fproperty-search.aspx?";
        /// <summary>
        /// Holds the address rebuilt with spelled-out directions for the second search in FindHome;
        /// as a static field it keeps its last value between runs.
        /// </summary>
        static string address = "";
        
        /// <summary>
        /// browser and chrome refer to the same AutomateChrome object; chrome gives direct access
        /// to the Selenium driver and to HighlightElement.
        /// </summary>
        static IAutomateBrowser browser;
        static AutomateChrome chrome;

        /// <summary>
        /// Status window shown to the user; each step calls Update with a message, and the last
        /// argument is true where the user is expected to act.
        /// </summary>
        static FormSiteInfo infoBox;
        /// <summary>
        /// Record supplied by the caller; it is the only output of this class, and the Get* readers
        /// fill it field by field.
        /// </summary>
        static HomeDetails hdCounty;
        static string logFilePath;

        static string propertyCardUrl;
        static IWebElement IFrame;

        /// <summary>
        /// Set by FindHome once a single parcel page is open; OpenCounty reads it to decide whether
        /// to scrape.
        /// </summary>
        static bool addressFound;

        /// <summary>
        /// Runs the whole scrape for one home, then sets Finished on the caller's record, whether
        /// it succeeded, failed or found nothing.
        /// </summary>
        static internal void OpenCounty(HomeDetails HDCounty)
        {
            infoBox = new FormSiteInfo((FormBelmeRo)null, siteName);
            // Must be reset here because the static value from a previous run would otherwise let
            // ParcelPage run on a failed search.
            addressFound = false;

            hdCounty = HDCounty;
            // Fresh lists are created because GetBuildingSections and Translator only append;
            // reusing the caller's lists would keep entries from an earlier run.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // Needs hdCounty already assigned, because SetLogFile reads hdCounty.Logging.
            SetLogFile();
            browser = new AutomateChrome(siteName);
            // If the first CreateNewInstance call returns false, a second attempt is made; any
            // exception from here down is logged and marks the record with Error.
            try
            {
                //Create Browser and Validate
                if (!browser.CreateNewInstance(true,true,false, false))
                    if (browser is AutomateChrome) { if (!browser.CreateNewInstance(true, true, false, false)) { } };

                chrome = browser as AutomateChrome;

                // With a 1-second implicit wait, every FindElements call that matches nothing
                // blocks for up to a second, and page loads are capped at 5 seconds.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), $"Opening Up {siteName}", siteName, false);

                // Opens the site's entry page, which leads to the property search form that
                // FindHome fills in.
                browser.GoTo(baseURL);

                browser.Maximize();

                if (chrome._driver.FindElements(By.Id("")).Count > 0)
                    chrome._driver.FindElement(By.Id("")).Click();

                // FindHome does its own exception handling, so a failed search leaves addressFound
                // false and skips scraping instead of jumping to the catch block.
                FindHome();

                if (addressFound == true)
                {
                    ParcelPage();
                    // The final message is shown with true, which lets the user check the filled
                    // values before importing.
                    infoBox.Update(browser.SafehWnd(), $"Finished...  Verify information and Click Import", siteName, true);
                    CF.WaitUsingTicks(2);
                }

            }

            catch (Exception ex)
            {
                // Only the message is logged here, while the helper methods also log the stack
                // trace.
                Logging.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Translator runs even after an error or a failed search, so it must cope with
                // fields that were never filled, or that hold only what the caller supplied.
                Translator();
                // Set last, after translation, so a caller waiting on Finished sees the final
                // values.
                hdCounty.Finished = true;
            }

        }

        /// <summary>
        /// Sorts the parcel page's tables by the text of their first row and hands each table to
        /// its reader. For example, a table whose first row starts with "Year Built" goes to
        /// GetBuildingSummary.
        /// </summary>
        private static void ParcelPage()
        {
            IReadOnlyCollection<IWebElement> table = chrome._driver.FindElements(By.TagName("table"));

            foreach (IWebElement t in table)
            {
                IReadOnlyList<IWebElement> tableRows = t.FindElements(By.TagName("tr"));

                // The "Name:" check is a separate if, outside the else-if chain, so the same table
                // is also tested against the labels below.
                if (!string.IsNullOrEmpty(tableRows[0].Text) && tableRows[0].Text.ToString().StartsWith("Name:"))
                    GetParcelNumber(t);

                if (!string.IsNullOrEmpty(tableRows[0].Text) && tableRows[0].Text.ToString().StartsWith("Line"))
                    GetLandData(t);
                else if (!string.IsNullOrEmpty(tableRows[0].Text) && tableRows[0].Text.ToString().StartsWith("Year Built"))
                    GetBuildingSummary(t);
                else if (!string.IsNullOrEmpty(tableRows[0].Text) && tableRows[0].Text.ToString().StartsWith("Section(s)"))
                    GetBuildingSections(t);
                else if (!string.IsNullOrEmpty(tableRows[0].Text) && tableRows[0].Text.ToString().StartsWith("No."))
                    GetMiscImprovements(t);
                else if (!string.IsNullOrEmpty(tableRows[0].Text) && tableRows[0].Text.ToString().StartsWith("Book/Page"))
                    GetSales(t);
            }

            // Fills defaults only after every table has been read, so values the site gave are not
            // overwritten.
            GetItemsNotMentioned();

        }

        /// <summary>
        /// Opens the parcel page in one of two ways: by parcel number when the record already has
        /// one, otherwise by the street address. It then inspects the result grid, clicking through
        /// a single match or waiting for the user to choose from several.
        /// </summary>
        private static void FindHome()
        {
            StreetAddress sd;
            try
            {

                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Using Parcel Number to Find Home", siteName, false);

                    // The parcel number must have at least six dash-separated parts, filled in
                    // order into Section, Township, Range, Subdivision, Block and Lot; fewer parts
                    // throw here, and the catch block leaves addressFound false.
                    string[] pid = hdCounty.ParcelNumber.Split('-');

                    browser.TextBoxByIdSetValue("cphMain_txtSection", pid[0]); //Section
                    browser.TextBoxByIdSetValue("cphMain_txtTownship", pid[1]); //Township
                    browser.TextBoxByIdSetValue("cphMain_txtRange", pid[2]); //Range
                    browser.TextBoxByIdSetValue("cphMain_txtSubdivisionNum", pid[3]); //Subdivision
                    browser.TextBoxByIdSetValue("cphMain_txtBlock", pid[4]); //Block
                    browser.TextBoxByIdSetValue("cphMain_txtLot", pid[5]); //Lot
                    browser.ButtonByNameClick("ctl00$cphMain$btnSearch");

                    CF.WaitUsingTicks(3);
                }
                else
                {

                    if (browser.TextBoxByIdExists("cphMain_txtStreet"))
                    {

                        sd = CF.ParseAddress(hdCounty.Address);

                        // The address is uppercased and " VW" is cut to " V" before it is typed;
                        // for example, "12 Lake Vw Dr" becomes "12 LAKE V DR".
                        string addressStreet = hdCounty.Address.ToUpper().Replace(" VW", " V");

                        infoBox.Update(browser.SafehWnd(), $"Setting Address", siteName, false);

                        // A "NoPage" result ends the search early, and addressFound stays false.
                        if (browser.TextBoxByIdSetValue("cphMain_txtStreet", addressStreet, "Highlight") == "NoPage") return;

                        infoBox.Update(browser.SafehWnd(), $"Clicked Search", siteName, false);

                        if (browser.ButtonByNameClick("ctl00$cphMain$btnSearch", "Highlight") == "NoPage") return;

                        CF.WaitUsingTicks(2);

                    }

                }

                // Polls every two ticks until the lookup on this line returns a match or 30
                // seconds pass, as measured by CF.ElapsedTime.
                DateTime startGridShown = DateTime.Now;
                while (chrome._driver.FindElements(By.Id("")).Count == 0 && CF.ElapsedTime(startGridShown) < 30)
                    CF.WaitUsingTicks(2);

                // Cleared before the grid is examined, so only a confirmed match below can set it.
                addressFound = false;

                IList<IWebElement> gridListView = chrome._driver.FindElements(By.Id(""));

                if (gridListView.Count > 0)
                {
                    IWebElement gls = chrome._driver.FindElement(By.Id(""));
                    IReadOnlyCollection<IWebElement> gridListrows = gls.FindElements(By.TagName("tr"));

                    // Exactly two rows is treated as a single hit, and the first row's view link
                    // is clicked.
                    if (gridListrows.Count == 2)
                    {
                        browser.LinkByIdClick("cphMain_gvParcels_lView_0", "Highlight");
                        addressFound = true;
                    }

                    // With only one row, the search is retried with directions spelled out, but
                    // only when the parsed address has a pre- or post-direction.
                    if (gridListrows.Count == 1)
                    {
                        sd = CF.ParseAddress(hdCounty.Address);
                        if (!string.IsNullOrWhiteSpace(sd.PostStreetDirection) || !string.IsNullOrWhiteSpace(sd.PreStreetDirection))
                        {
                            // For example, number 100, pre-direction "N", name MAIN, no
                            // post-direction and type ST give "100 North MAIN  ST"; the Replace
                            // collapses the double space to "100 North MAIN ST".
                            address = $"{sd.StreetNumber} {ExpandAddressDirection(sd.PreStreetDirection)} {sd.StreetName} {ExpandAddressDirection(sd.PostStreetDirection)} {sd.StreetType}"
                                .Replace("  ", " ")
                                .Trim();
                            infoBox.Update(browser.SafehWnd(), $"Setting Address Number and Name", siteName, false);
                            if (browser.TextBoxByIdSetValue("cphMain_txtStreet", address, "Highlight") == "NoPage") return;
                            infoBox.Update(browser.SafehWnd(), $"Clicked Search", siteName, false);
                            if (browser.ButtonByNameClick("ctl00$cphMain$btnSearch", "Highlight") == "NoPage") return;
                            CF.WaitUsingTicks(2);
                        }

                        // Waits, up to 30 seconds, while the lookup still returns a match, which
                        // gives the retried search time to replace the page.
                        DateTime startGridWait = DateTime.Now;
                        while (chrome._driver.FindElements(By.Id("")).Count > 0 && CF.ElapsedTime(startGridWait) < 30)
                            CF.WaitUsingTicks(2);

                    }

                    else if (gridListrows.Count > 2)
                    {
                        // More than two rows means the user must pick a result; the true flag
                        // signals that action is needed.
                        infoBox.Update(browser.SafehWnd(), $"Select Address from List and Click View", siteName, true);


                        // Polls every 0.1 tick with no time limit, ending only when the
                        // "sect_general" link appears or the browser's URL leaves the site.
                        while (browser.LinkByIdExists("sect_general") == false && browser.GETURL().Contains("lakecopropappr") == true)
                            CF.WaitUsingTicks(0.1);

                        if (browser.LinkByIdExists("sect_general"))
                            addressFound = true;
                        // A second prompt and wait follow if the first wait ended without the
                        // "sect_general" link appearing.
                        if (addressFound == false)
                            if (gridListrows.Count > 2)
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Address from List and Click View", siteName, true);
                                while (browser.LinkByIdExists("sect_general") == false && browser.GETURL().Contains("lakecopropappr") == true)
                                    CF.WaitUsingTicks(0.1);

                                if (browser.LinkByIdExists("sect_general"))
                                    addressFound = true;
                            }
                    }
                }

                // Checks the grid again after the directional retry above, handling one match or
                // several results the same way as the first pass.
                if (chrome._driver.FindElements(By.Id("")).Count > 0)
                {
                    IWebElement gls = chrome._driver.FindElement(By.Id(""));
                    IReadOnlyCollection<IWebElement> gridListrows = gls.FindElements(By.TagName("tr"));
                    if (gridListrows.Count == 2)
                    {
                        browser.LinkByIdClick("cphMain_gvParcels_lView_0", "Highlight");
                        addressFound = true;
                    }

                    else if (gridListrows.Count > 2)
                    {
                        infoBox.Update(browser.SafehWnd(), $"Select Address from List and Click View", siteName, true);


                        while (browser.LinkByIdExists("sect_general") == false && browser.GETURL().Contains("lakecopropappr") == true)
                            CF.WaitUsingTicks(0.1);

                        if (browser.LinkByIdExists("sect_general") == true)
                            addressFound = true;
                        if (addressFound == false)
                            if (gridListrows.Count > 2)
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Address from List and Click View", siteName, true);
                                while (browser.LinkByIdExists("sect_general") == false && browser.GETURL().Contains("lakecopropappr") == true)
                                    CF.WaitUsingTicks(0.1);

                                if (browser.LinkByIdExists("sect_general"))
                                    addressFound = true;
                            }
                    }
                }


            }
            catch (Exception ex)
            {
                // Logged with the stack trace; addressFound keeps whatever value it had reached,
                // so OpenCounty scrapes only if a match was already confirmed.
                Logging.writeLog("Error in FindHome Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Walks the rows of the owner table and takes the fourth cell of the first row whose third
        /// cell contains "Parcel Number". A row with fewer than three cells throws, and the catch
        /// block ends the scan.
        /// </summary>
        private static void GetParcelNumber(IWebElement tableRows)
        {
            try
            {
                IReadOnlyList<IWebElement> tableRow = tableRows.FindElements(By.TagName("tr"));
                if (tableRow.Count > 0)
                {
                    for (int z = 0; z < tableRow.Count; z++)
                    {
                        IReadOnlyList<IWebElement> tableData = tableRow[z].FindElements(By.TagName("td"));
                        if (tableData[2].Text.ToString().Contains("Parcel Number"))
                        {
                            hdCounty.ParcelNumber = tableData[3].Text.Trim();
                            chrome.HighlightElement(tableData[3]);
                            // Stops at the first match, so a later row cannot overwrite the parcel
                            // number.
                            break;

                        }

                    }

                }
            }

            catch (Exception ex)
            {
                Logging.writeLog("Error in GetParcelNumber Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Tests every row against three labels in separate ifs, so one row can set more than one
        /// item. An exception in any row ends the scan of the remaining rows.
        /// </summary>
        private static void GetMiscImprovements(IWebElement tableRows)
        {
            try
            {
                IReadOnlyList<IWebElement> tableRow = tableRows.FindElements(By.TagName("tr"));
                if (tableRow.Count > 0)
                {
                    for(int i = 0; i < tableRow.Count; i++)
                    {
                        IReadOnlyList<IWebElement> tableData = tableRow[i].FindElements(By.TagName("td"));
                        if (tableRow[i].Text.ToString().Contains("HOT TUB"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Hot Tub Details", siteName, false);
                            string z = tableData[2].Text;
                            chrome.HighlightElement(tableData[2]);
                            chrome.HighlightElement(tableData[1]);
                            // A hot tub is recorded only when the count cell reads exactly "1";
                            // any other count leaves HotTub unchanged.
                            if (z == "1")
                                hdCounty.HotTub = true;
                        }
                        if (tableRow[i].Text.ToString().Contains("SCREENED ENCLOSED STRUCTURE"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Screened Enclosure Details", siteName, false);

                            string[] ss = tableData[1].Text.Split(' ');
                            string ss2 = ss[0] + " " + ss[1];
                            string ss3 = ss2 + "*" + tableData[2].Text;

                            hdCounty.PoolScreenedEnclosure = true;
                            // The third cell's text is stored as the enclosure area exactly as
                            // shown, without parsing.
                            hdCounty.ScreenedEnclosureSquareFeet = tableData[2].Text;
                            chrome.HighlightElement(tableData[2]);
                            chrome.HighlightElement(tableData[1]);
                        }
                        if (tableRow[i].Text.ToString().Contains("SWIMMING POOL"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Swimming Pool Details", siteName, false);
                            string misc = tableData[1].Text + "*" + tableData[2].Text;
                            // PoolSqFt is stored before parsing, so if Convert.ToInt32 throws on
                            // non-numeric text, the raw value is kept but Pool is not set, and
                            // GetItemsNotMentioned will later set it to "None".
                            hdCounty.PoolSqFt = tableData[2].Text.Trim();

                            int poolSqFt = Convert.ToInt32(tableData[2].Text.Trim());
                            // Sets the pool size label: 600 sq ft gives the large label, while 599
                            // or less, down to zero, gives the 300–600 label.
                            if(poolSqFt > 599)
                            {
                                hdCounty.Pool = "Inground - large > 600 sq. ft.";
                            }
                            else
                                hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                            chrome.HighlightElement(tableData[2]);
                            chrome.HighlightElement(tableData[1]);
                        }
                    }

                }
            }

            catch (Exception ex)
            {
                Logging.writeLog("Error in GetMiscImprovments Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }
        
        /// <summary>
        /// Takes the sale price and date from the first data row that has a real price. It is
        /// skipped entirely when the global order marks the home as a new purchase.
        /// </summary>
        private static void GetSales(IWebElement tableRows)
        {
            try
            {
                if (QRGlobals.ho.NewPurchase != "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), $"Getting Sales Information", siteName, false);
                    IReadOnlyList<IWebElement> tableRow = tableRows.FindElements(By.TagName("tr"));
                    if (tableRow.Count > 0)
                    {
                        // Starts at row 1 to skip the header row.
                        for (int z = 1; z < tableRow.Count; z++)
                        {
                            IReadOnlyList<IWebElement> tableData = tableRow[z].FindElements(By.TagName("td"));
                            if (tableData.Count > 5)
                            {
                                if (!string.IsNullOrEmpty(tableData[5].Text))
                                {
                                    // Prices of seven characters or fewer are skipped. For
                                    // example, "$100.00" (7 characters) is passed over, while
                                    // "$1,000.00" (9 characters) is taken.
                                    if (tableData[5].Text.Length > 7)
                                    {

                                        // ".00" is removed before CF.GetNumbersOnly runs, so the
                                        // cents digits do not end up in the price.
                                        hdCounty.PurchasePrice = CF.GetNumbersOnly(tableData[5].Text.Replace(".00", ""));
                                        hdCounty.PurchaseDate = CF.AddLeadingZerosToDate(tableData[1].Text);
                                        chrome.HighlightElement(tableData[1]);
                                        chrome.HighlightElement(tableData[5]);
                                        break;
                                    }
                                }
                            }

                        }

                    }

                }

            }

            catch (Exception ex)
            {
                Logging.writeLog("Error in GetSales Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads the building sections table from row 1 onward. It collects construction and
        /// stories from the first living-area row, garage and carport entries, porch and patio
        /// areas, and a count of upper-story rows.
        /// </summary>
        private static void GetBuildingSections(IWebElement tableRows)
        {
            try
            {
                int numberOfStories = 0;
                infoBox.Update(browser.SafehWnd(), "Getting Building Section Information", siteName, false);
                IReadOnlyList<IWebElement> tableRow = tableRows.FindElements(By.TagName("tr"));
                if (tableRow.Count > 0)
                {
                    for (int z = 1; z < tableRow.Count; z++)
                    {
                        IReadOnlyList<IWebElement> tableData = tableRow[z].FindElements(By.TagName("td"));
                        // Rows marked "(FLA)" fill Construction and Stories only while those are
                        // still empty, so the first such row wins and values the caller supplied
                        // are kept.
                        if(tableRow[z].Text.ToString().Contains("(FLA)"))
                        {
                            if (string.IsNullOrEmpty(hdCounty.Construction))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Construction", siteName, false);
                                hdCounty.Construction = tableData[2].Text.ToString();

                            }
                            if (string.IsNullOrWhiteSpace(hdCounty.Stories))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Stories", siteName, false);
                                hdCounty.Stories = tableData[3].Text;
                                chrome.HighlightElement(tableData[1]);
                                chrome.HighlightElement(tableData[3]);
                            }

                        }
                        // The else-if order matters: a row containing both "GARAGE" and another
                        // label counts only as a garage, and "SCREEN PORCH" is tested before "OPEN
                        // PORCH".
                        if (tableRow[z].Text.ToString().Contains("GARAGE"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Garage", siteName, false);                            
                            hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(tableData[3].Text), true));
                            chrome.HighlightElement(tableData[0]);
                            chrome.HighlightElement(tableData[3]);
                        }
                        else if (tableRow[z].Text.ToString().Contains("ATTACHED CARPORT"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Carport", siteName, false);
                            hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(tableData[3].Text), true));
                            chrome.HighlightElement(tableData[0]);
                            chrome.HighlightElement(tableData[3]);
                        }
                        else if (tableRow[z].Text.ToString().Contains("SCREEN PORCH"))
                        {                            
                            infoBox.Update(browser.SafehWnd(), $"Getting Screened Porch", siteName, false);
                            // Each area is appended with a trailing '*', which Translator splits
                            // on. For example, areas 120 and 80 give "120*80*". Appending to a
                            // null string starts from the first value.
                            hdCounty.ScreenedPorch += tableData[3].Text.ToString() + "*";
                            chrome.HighlightElement(tableData[0]);
                            chrome.HighlightElement(tableData[3]);
                        }
                        else if (tableRow[z].Text.ToString().Contains("OPEN PORCH"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Open Porch", siteName, false);
                            hdCounty.OpenPorch += tableData[3].Text.ToString() + "*";
                            chrome.HighlightElement(tableData[0]);
                            chrome.HighlightElement(tableData[3]);
                        }
                        else if (tableRow[z].Text.ToString().Contains("PATIO"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Patio", siteName, false);
                            hdCounty.Patios += tableData[3].Text.ToString() + "*";
                            chrome.HighlightElement(tableData[0]);
                            chrome.HighlightElement(tableData[3]);
                        }
                        else if (tableRow[z].Text.ToString().Contains("ENCLOSED PORCH"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Enclosed Porch", siteName, false);
                            hdCounty.EnclosedPorch += tableData[3].Text.ToString() + "*";
                            chrome.HighlightElement(tableData[0]);
                            chrome.HighlightElement(tableData[3]);
                        }
                        else if (tableRow[z].Text.ToString().Contains("FINISHED AREA UPPER STORY"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Getting Upper Level Squarefeet Count", siteName, false);
                            // Only counted here; the row's area is highlighted but not stored.
                            numberOfStories = numberOfStories + 1;
                            chrome.HighlightElement(tableData[3]);
                        }
                        
                    }

                }

                // Upper-story rows override the living-area stories value: one row gives "2", two
                // rows give "3", and three or more give "4". With no such rows, the earlier value
                // is left alone.
                if (numberOfStories > 0)
                {
                    if (numberOfStories >= 3)
                        hdCounty.Stories = "4";
                    else
                        hdCounty.Stories = (numberOfStories + 1).ToString();
                }
                   

            }

            catch (Exception ex)
            {
                Logging.writeLog("Error in GetBuildingSections Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Sets StructureType from the second cell of row 1. The loop repeats that same assignment
        /// once for every row after the header, so a table with only a header row leaves
        /// StructureType unchanged.
        /// </summary>
        private static void GetLandData(IWebElement tableRows)
        {
            try
            {
                IReadOnlyList<IWebElement> tableRow = tableRows.FindElements(By.TagName("tr"));
                if (tableRow.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), $"Getting Structure Type", siteName, false);
                    for (int z = 1; z < tableRow.Count; z++)
                    {
                        IReadOnlyList<IWebElement> tableData = tableRow[1].FindElements(By.TagName("td"));
                        hdCounty.StructureType = tableData[1].Text.Trim();
                        chrome.HighlightElement(tableData[1]);
                    }

                }
            }

            catch (Exception ex)
            {
                Logging.writeLog("Error in GetLandData Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Scans every cell of the summary table for "Label: value" text and stores the part after
        /// the first colon, trimmed. For example, "Year Built: 1987" gives "1987". A matching cell
        /// with no colon throws, and the catch block ends the scan.
        /// </summary>
        private static void GetBuildingSummary(IWebElement tableRows)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), $"Getting Building Summary Information", siteName, false);
                IReadOnlyList<IWebElement> tableRow = tableRows.FindElements(By.TagName("tr"));
                if (tableRow.Count > 0)
                {
                    for (int z = 0; z < tableRow.Count; z++)
                    {
                        IReadOnlyList<IWebElement> tableData = tableRow[z].FindElements(By.TagName("td"));

                        for (int y = 0; y < tableData.Count; y++)
                        {
                            if(tableData[y].Text.ToString().Contains("Year Built"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Year Built", siteName, false);
                                string[] yrbt = tableData[y].Text.ToString().Split(':');
                                hdCounty.YearBuilt = yrbt[1].Trim();
                                chrome.HighlightElement(tableData[y]);
                            }
                            else if (tableData[y].Text.ToString().Contains("Total Living Area"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Square Feet", siteName, false);
                                string[] aSqFt = tableData[y].Text.Split(':');
                                hdCounty.SquareFeet = aSqFt[1].Trim();
                                chrome.HighlightElement(tableData[y]);
                            }
                            else if (tableData[y].Text.ToString().Contains("Central A/C") || tableData[y].Text.Trim().Contains("Central A/ C"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Central A/C", siteName, false);
                                string[] aCA = tableData[y].Text.Split(':');
                                hdCounty.CentralHeatAndAir = aCA[1].Trim();
                                chrome.HighlightElement(tableData[y]);
                            }
                            else if (tableData[y].Text.ToString().Contains("Full Bathrooms"))
                            {
                                string[] fulBathrooms = tableData[y].Text.Split(':');
                                // A count of "0" leaves the bath type and count unset, so no
                                // bathroom entry is created.
                                if(fulBathrooms[1].Trim() != "0")
                                {
                                    infoBox.Update(browser.SafehWnd(), $"Getting Full Bathrooms", siteName, false);
                                    hdCounty.FullBathType = "Full Builders Grade";
                                    hdCounty.FullBathCount = fulBathrooms[1].Trim();
                                    chrome.HighlightElement(tableData[y]);
                                }
                            }
                            else if (tableData[y].Text.ToString().Contains("Half Bathrooms"))
                            {
                                string[] halfBathrooms = tableData[y].Text.Split(':');
                                if (halfBathrooms[1].Trim() != "0")
                                {
                                    infoBox.Update(browser.SafehWnd(), $"Getting Half Bathrooms", siteName, false);
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                    hdCounty.HalfBathCount = halfBathrooms[1].Trim();
                                    chrome.HighlightElement(tableData[y]);
                                }

                            }
                            else if (tableData[y].Text.ToString().Contains("Fireplaces"))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Getting Fireplaces", siteName, false);
                                string[] fp = tableData[y].Text.Split(':');
                                // A fireplace count of "0" is stored as "None", matching the
                                // default set by GetItemsNotMentioned.
                                if (fp[1].TrimStart() == "0") 
                                    fp[1] = "None";
                                hdCounty.Fireplaces = fp[1].Trim();
                                chrome.HighlightElement(tableData[y]);
                            }

                        }

                    }

                }
            }

            catch (Exception ex)
            {
                Logging.writeLog("Error in GetBuildingSummary Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }     

        /// <summary>
        /// Maps a single-letter direction to its full word. Any other value, including null or a
        /// two-letter direction such as "NE", falls to the default and returns an empty string,
        /// which the caller's Replace and Trim absorb.
        /// </summary>
        private static object ExpandAddressDirection(string direction)
        {
            switch (direction)
            {
                case "E":
                    return "East";
                case "W":
                    return "West";
                case "S":
                    return "South";
                case "N":
                    return "North";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Sets defaults only where a field is still null after scraping; an empty string counts as
        /// set and is kept.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            if (hdCounty.Fireplaces == null)
                hdCounty.Fireplaces = "None";

            if (hdCounty.Pool == null)
                hdCounty.Pool = "None";

            if (hdCounty.FoundationType == null)
                hdCounty.FoundationType = "Slab";

        }

        /// <summary>
        /// Converts the scraped values into the program's option wording. Each star-separated area
        /// list becomes one PorchDeckPatio entry per area, and structure type, stories and
        /// construction codes are normalized.
        /// </summary>
        private static void Translator()
        {

            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // A list without '*' is ignored, so only values written by GetBuildingSections, or
                // supplied by the caller in that same form, are converted.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    // For example, "120*80*" splits into "120", "80" and an empty string, which
                    // produces "Porch - Open , 120sf" and "Porch - Open , 80sf".
                    string[] ps = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (string ss in ps)
                    {
                        if (!string.IsNullOrEmpty(ss))
                        {
                            if (ss != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + ss + "sf");
                            }
                        }
                    }
                }                
            }

            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] ps = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (string ss in ps)
                    {
                        if (!string.IsNullOrEmpty(ss))
                        {
                            if (ss != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + ss + "sf");
                            }
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] ps = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (string ss in ps)
                    {
                        if (!string.IsNullOrEmpty(ss))
                        {
                            // Enclosed porch and patio entries need more than one character, so a
                            // one-digit area is dropped, while open and screened porches keep any
                            // non-empty piece.
                            if (ss.Length > 1)
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + ss + "sf");
                            }
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] ps = hdCounty.Patios.Trim().Split('*');
                    foreach (string ss in ps)
                    {
                        if (!string.IsNullOrEmpty(ss))
                        {
                            if (ss.Length > 1)
                            {
                                hdCounty.PorchDeckPatio.Add("Patio - Open , " + ss + "sf");
                            }
                        }
                    }
                }

            }

            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // Maps the type to Single Family, with one unit and one family, when the text
                // contains "SFR" in that exact case or "SINGLE FAMILY" in any case; any other site
                // text is kept as is.
                if (!((!hdCounty.StructureType.Contains("SFR")) && (!hdCounty.StructureType.ToUpper().Contains("SINGLE FAMILY"))) || hdCounty.StructureType.ToUpper().Contains("SINGLE FAMILY (0100)"))
                {
                    hdCounty.StructureType = "Single Family";
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.Families = "1";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Stories))
            {
                // Removes a decimal suffix from stories; for example, "2.00" becomes "2".
                if (hdCounty.Stories.Contains(".00"))
                {
                    hdCounty.Stories = hdCounty.Stories.Replace(".00", "").Trim();
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Construction))
            {
                // Construction codes are matched in both the three-digit and two-digit forms, such
                // as "(002)" and "(02)"; unmatched text is kept as is, and ConstructionType is
                // left unchanged.
                if (hdCounty.Construction.Contains("Block (002)") || hdCounty.Construction.Contains("Block (02)"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }

                else if (hdCounty.Construction.Contains("Stucco/Brick (003)") || hdCounty.Construction.Contains("Stucco/Brick (03)"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }

                else if (hdCounty.Construction.Contains("Wood (001)") || hdCounty.Construction.Contains("Wood (01)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }

            }



        }

        /// <summary>
        /// When logging is on for this record, deletes any earlier log for this site, so each run
        /// writes a fresh file in QRGlobals.LoggingFolder named after siteName.
        /// </summary>
        private static void SetLogFile()
        {
            if (hdCounty.Logging)
            {
                logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");

                if (File.Exists(logFilePath))
                    File.Delete(logFilePath);
            }
        }

    }
}
