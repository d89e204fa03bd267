/*
 * Drives a Chrome session through a county property appraiser site and copies what it finds into
 * hdCounty, then rewrites those raw site values into fixed wording. NavigatePropertyAppraiser
 * checks which page is showing and runs the handler for it: SearchPage for the search box,
 * ResultsPage for the result list and PropertyPage for a parcel record. PropertyPage reads the
 * record tables and then calls OpenAndCollectSketch and OpenAndCollectCard. Those two assign new
 * AutomateChrome instances to browser, built from the parcel number and from the card link that
 * PropertySummaryTable stored in propertyCardUrl. CountySpecificTranslator later runs the Set...
 * methods over the collected values. Each step catches its own exceptions and passes them to
 * CF.LogLineError, so one failure keeps the fields gathered so far and lets the next step run.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using SeleniumExtras.WaitHelpers;
using WebDriverManager;
using System.IO;

namespace CyviRix
{
    public sealed class T_CountyBroward : WebSiteCountyPropertyAppraiser
    {

        /// <summary>
        /// Holds the href of the first "Card" link on the record page, or of the first
        /// "Card/Permits" link if there is no "Card" link. PropertySummaryTable writes it and
        /// OpenAndCollectCard reads it. While it is null or empty, OpenAndCollectCard opens no card
        /// page and reads no card tables.
        /// </summary>
        private string propertyCardUrl;
        /// <summary>
        /// Set by GetGarageType the first time it sees a row labelled exactly "Garage". That row is
        /// classed as "Attached" and every later "Garage" row as "Detached". Nothing in this class
        /// sets it back to false, so this holds for the whole life of the object.
        /// </summary>
        private bool attachedFound;
        public T_CountyBroward(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }

        public override string CountyName
        {
            get
            {
                return "Broward";
            }
        }

        /// <summary>
        /// Works out which page is on screen and hands it to its handler. The three checks are
        /// separate ifs, not else-ifs. So when SearchPage leaves the browser on the results list or
        /// on a record, or ResultsPage clicks through to a record, a later check in the same call
        /// can pick up that page.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            #region Landing Page

            // The "txtField" text box marks the search landing page. Its presence alone triggers a
            // new search.
            if (browser.TextBoxByIdExists("txtField"))
                SearchPage();

            #endregion Landing Page

            #region Site

            // The tab checks need the raw IWebDriver, which is taken from AutomateChrome. With any
            // other browser type, results and property handling are skipped entirely.
            if (browser is AutomateChrome automateChrome)
            {
                IWebDriver driver = ((AutomateChrome)browser)._driver;

                //results Page
                if (browser.DivByIdExists("list-parcels-panel") && IsTabActiveByLiId("searchresultsTab", driver))
                {
                    // The results panel only counts when searchresultsTab is also active. The
                    // panel being present in the DOM is not enough to run ResultsPage.
                    ResultsPage();
                }

                //property page
                if (browser.DivByIdExists("parcelresult") && IsTabActiveByLiId("parcelresultTab", driver))
                {
                    // The same two-part test applies to the record view: the parcelresult panel
                    // and an active parcelresultTab.
                    PropertyPage();
                }
            }
            #endregion Site
        }

        protected override string GetCreateSiteURL()
        {
            return "https://web.bcpa.net/BcpaClient/#/Record-Search";
        }

        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Runs each normaliser once over hdCounty and returns true even if some of them logged an
        /// error. The order matters. SetRoofType runs after SetRoofMaterial, so the material it
        /// writes for a "FLAT,CONC" shape is the one kept. SetExterior runs before SetConstruction,
        /// so SetConstruction sees the Construction value SetExterior wrote. For example, "C.B.
        /// STUCCO" becomes ConstructionType "Masonry" with Construction "Concrete Block - Stucco",
        /// and SetConstruction then leaves both alone.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            SetRoofMaterial();
            SetRoofType();
            SetFoundation();
            SetFloors();
            SetWallHeight();
            SetExterior();
            SetConstruction();
            SetStructureType();
            SetConstructionQuality();
            return true;
        }

        /// <summary>
        /// Submits one search and waits for its outcome. The parcel number is used when it is not
        /// blank; otherwise the address is used. The method types into txtField, clicks
        /// searchButton, then polls until a result list or a record panel appears, or until
        /// CF.ElapsedTime reaches 30.
        /// </summary>
        private void SearchPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Search Page", LogFileName);
                string searchAddress;

                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    searchAddress = hdCounty.ParcelNumber;
                }
                else
                {
                    // Address and the trimmed Address2 are joined with a space, then
                    // CheckStreetType replaces " RD" with " ROAD". For example, "10 OAK RD" and
                    // "4" become "10 OAK ROAD 4". If Address2 is null, Trim throws, the catch logs
                    // it and no search is submitted.
                    searchAddress = CheckStreetType(hdCounty.Address + " " + hdCounty.Address2.Trim());
                }

                infoBox.Update(browser.SafehWnd(), "Searching for Property", LogFileName);
                browser.TextBoxByIdSetValue("txtField", searchAddress);
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Search Button", LogFileName);
                browser.SpanByIdClick("searchButton");

                // The loop ends on whichever comes first, a page or the time limit. A timeout is
                // not reported, so the later checks in NavigatePropertyAppraiser simply find no
                // page to handle.
                DateTime startWait = DateTime.Now;
                while (!browser.DivByIdExists("list-parcels-panel") && !browser.DivByIdExists("parcelresult") && CF.ElapsedTime(startWait) < 30)
                    CF.WaitUsingTicks(1);

            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Handles the search result list in tbl-list-parcels. With exactly one parcel row, it
        /// clicks the link whose text equals hdCounty.Address. With several rows and an Address2,
        /// it pages through looking for the unit. If nothing matches, it prompts the user and
        /// blocks until the results tab is no longer active. wp is set to true on each of these
        /// outcomes; a table with fewer than two rows sets nothing.
        /// </summary>
        private void ResultsPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Results Page", LogFileName);

                if (browser is AutomateChrome automateChrome)
                {
                    IWebElement tableByid = automateChrome._driver.FindElement(By.Id("tbl-list-parcels"));
                    IList<IWebElement> tableRows = tableByid.FindElements(By.TagName("tr"));
                    int tblCnt = tableRows.Count;

                    // Row 0 is skipped when scanning below, so tblCnt is one more than the number
                    // of parcel rows. A value of 2 means a single parcel and 3 means two parcels.
                    if (tblCnt > 2)
                    {
                        // Without Address2 there is nothing to tell the listed parcels apart. In
                        // that case the paging search is skipped and control falls to the
                        // manual-selection block after it.
                        if (!string.IsNullOrEmpty(hdCounty.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "More than 1 result was found. Attempting to Match the Address...Stand By", LogFileName);
                            string adr2Value = hdCounty.Address2.ToUpper();
                            int totalPageCounts = 0;
                            int totalRecordsCnt = 0;

                            // The last entry of the page-size list is chosen, which the status
                            // message treats as the largest page. The page and record totals are
                            // then read. If this list is absent, both totals stay 0, the page loop
                            // never runs, and only the check on wp after the loop decides what
                            // happens.
                            if (browser.SelectListByIdExists("pageByRecordSelection"))
                            {
                                List<string> optrList = browser.SelectListByIdGetAllSelectionsReturnList("pageByRecordSelection");
                                var optrMaxValue = optrList[optrList.Count - 1];
                                browser.SelectListByIdSetBySelection("pageByRecordSelection", optrMaxValue, new string[] { "Highlight" });
                                infoBox.Update(browser.SafehWnd(), "Setting SelectList to display the max options per page... ", LogFileName);

                                // The pager text is expected in a form like "1 / 4", and the part
                                // after the slash gives 4 pages. Convert.ToInt16 throws on text
                                // that is not a number; the outer catch then ends ResultsPage.
                                if (browser.DivByIdGetText("pageNumOfTotalPages").Contains("/"))
                                {
                                    string totalPgCounts = browser.DivByIdGetText("pageNumOfTotalPages").Split('/')[1].Trim();
                                    totalPageCounts = Convert.ToInt16(totalPgCounts);
                                }

                                if (browser.DivByIdExists("tbl-list-parcelsTotalNumberOfRecordsFound"))
                                {
                                    IWebElement totalRecordCntEle = automateChrome._driver.FindElement(By.Id("tbl-list-parcelsTotalNumberOfRecordsFound"));
                                    // The "Record Found(s): " prefix is removed before conversion.
                                    // For example, "Record Found(s): 57" gives 57.
                                    string totalRecordCnt = totalRecordCntEle.Text.ToString().Replace("Record Found(s): ", "").Trim();
                                    totalRecordsCnt = Convert.ToInt16(totalRecordCnt);
                                }
                            }

                            // counter starts at 1 and grows by one for each row that does not
                            // match, across all pages. It is compared with totalRecordsCnt to
                            // decide whether another page exists. With 57 records and 50 rows on
                            // page one, counter reaches 51 after that page, which is below 57, so
                            // the next page is requested.
                            int counter = 1;

                            for (int pageCounter = 0; pageCounter < totalPageCounts; pageCounter++)
                            {

                                // The table and its rows are looked up again on every page.
                                // Elements found before btnNextRecords was clicked may no longer
                                // belong to the page now shown.
                                CF.WaitUsingTicks(2);
                                tableByid = automateChrome._driver.FindElement(By.Id("tbl-list-parcels"));
                                tableRows = tableByid.FindElements(By.TagName("tr"));

                                for (int rowCntr = 1; rowCntr < tableRows.Count; rowCntr++)
                                {
                                    infoBox.Update(browser.SafehWnd(), $"{ counter.ToString() } Result(s) checked...", LogFileName);
                                    IList<IWebElement> cols = tableRows[rowCntr].FindElements(By.TagName("td"));
                                    string truncatedAdr2 = null;
                                    // The search text for the third cell is built from the
                                    // upper-cased Address2. It gets a leading "#" when the cell
                                    // itself contains "#", and always a trailing space. The
                                    // trailing space is what keeps unit 1 from matching unit 10.
                                    // With Address2 "1", the text "#1 " matches a cell with "#1
                                    // OAK" but not one with "#10 OAK".
                                    if (cols[2].Text.Contains("#"))
                                    {
                                        truncatedAdr2 = "#" + adr2Value + " ";
                                    }
                                    else
                                    {
                                        truncatedAdr2 = adr2Value + " ";
                                    }
                                    if (cols[2].Text.ToUpper().Contains(truncatedAdr2))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Found a Match... Clicked on the Parcel Number Link", LogFileName);
                                        // The matched row is highlighted, then its first anchor is
                                        // clicked, which opens that parcel's record.
                                        automateChrome.HighlightElement(tableRows[rowCntr]);
                                        CF.WaitUsingTicks(2);
                                        tableRows[rowCntr].FindElements(By.TagName("a"))[0].Click();
                                        CF.WaitUsingTicks(2);

                                        // Setting wp and breaking leaves the row loop. The else
                                        // branch below then breaks out of the page loop as well,
                                        // so no further pages are read.
                                        wp = true;
                                        break;
                                    }
                                    counter++;
                                }

                                if (wp == false)
                                {
                                    // Another page is requested only while the total record count
                                    // is above counter. Once every listed record has been checked
                                    // without a match, the user is asked to choose instead.
                                    if (totalRecordsCnt > 0 && totalRecordsCnt > counter)
                                    {
                                        browser.ButtonByIdClick("btnNextRecords", new string[] { "Highlight" });
                                        CF.WaitUsingTicks(2);

                                        // These rows are looked up again at the top of the next
                                        // pass of the page loop.
                                        tableByid = automateChrome._driver.FindElement(By.Id("tbl-list-parcels"));
                                        tableRows = tableByid.FindElements(By.TagName("tr"));
                                    }
                                    else if (wp == false)
                                    {
                                        // The code waits, with no time limit, while the results
                                        // tab stays active, so the user can pick a parcel by hand.
                                        // wp is then set so that the prompt after the loop does
                                        // not appear a second time.
                                        infoBox.Update(browser.SafehWnd(), "Exact Property Match Not Found. Select Property to continue...", LogFileName, true);

                                        while (browser.DivByIdExists("list-parcels-panel") && IsTabActiveByLiId("searchresultsTab", automateChrome._driver))
                                            CF.WaitUsingTicks(1);
                                        wp = true;

                                    }
                                }
                                else
                                {
                                    if (wp == true)
                                        break;
                                }
                            }
                        }
                        // Reached when Address2 is empty, when no page count was read, or when the
                        // paging loop ended without setting wp. Each of these cases hands the
                        // choice to the user in the same way.
                        if (wp == false)
                        {
                            infoBox.Update(browser.SafehWnd(), "Exact Property Match Not Found. Select Property to continue...", LogFileName, true);

                            while (browser.DivByIdExists("list-parcels-panel") && IsTabActiveByLiId("searchresultsTab", automateChrome._driver))
                                CF.WaitUsingTicks(1);
                            wp = true;
                        }
                    }
                    else if (tblCnt == 2)
                    {
                        infoBox.Update(browser.SafehWnd(), "Address Match Found ...Clicked Address", LogFileName);
                        // With a single result, the link text must equal hdCounty.Address exactly.
                        // If it does not, FindElement throws, the catch logs it, and wp is left
                        // unchanged.
                        automateChrome.ClickElement(tableRows[1].FindElement(By.LinkText(hdCounty.Address)));
                        wp = true;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }

        }

        /// <summary>
        /// Scans every table on the record page that has at least two rows and some text. Each is
        /// sent to PropertySummaryTable or SalesTables according to its wording. After the scan,
        /// the sketch and card pages are opened whether or not any table was recognised.
        /// </summary>
        private void PropertyPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);

                if (browser is IAutomateSelenium automateSelenium)
                {
                    IList<IWebElement> tablesByTag = automateSelenium.GetListOfElementsByTagName("table");
                    foreach (var table in tablesByTag)
                    {
                        ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
                        if (rows.Count > 1)
                        {
                            if (string.IsNullOrWhiteSpace(table.Text))
                                continue;

                            // A summary table is one containing "PROPERTY ID:" anywhere, or whose
                            // first row starts with "PROPERTY USE". Upper-casing makes these tests
                            // case-insensitive. Because of the else-if chain, a table taken as a
                            // summary is never also read as sales. Book/page tables that also
                            // mention "FOLIO NUMBER" are not read as sales. PropertySummaryTable
                            // reads by element id across the whole page, so if several tables
                            // qualify it simply repeats the same reads.
                            if (table.Text.ToUpper().Contains("PROPERTY ID:") || rows[0].Text.ToUpper().StartsWith("PROPERTY USE"))
                                PropertySummaryTable(table);

                            else if (table.Text.ToUpper().Contains("BOOK/PAGE OR CIN") && !table.Text.ToUpper().Contains("FOLIO NUMBER"))
                                SalesTables(table);

                            //Tax Collector
                            else if (rows[0].Text.Contains("Qualified/Disqualified"))
                                SalesTables(table);
                        }
                    }
                }
                // Must follow the table scan, because it relies on ParcelNumber and StructureType,
                // which PropertySummaryTable fills in.
                OpenAndCollectSketch();
                // Runs after the sketch so that it uses propertyCardUrl and the browser instance
                // the sketch step left in place.
                OpenAndCollectCard();

            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Passes the table to Ta_Bills.SalesTable together with the strings "Date" and "Price".
        /// This only happens when the browser is an AutomateChrome.
        /// </summary>
        private void SalesTables(IWebElement table)
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    Ta_Bills.SalesTable(automateChrome, browser, infoBox, hdCounty, table, "Date", "Price", LogFileName);
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Reads fixed element ids from the whole page rather than from the table passed in. It
        /// fills ParcelNumber, Subdivision and the raw StructureType, stores the card link, then
        /// reads square feet, year built and the units/baths value. Every lookup except
        /// folioNumberId is guarded by a FindElements count first.
        /// </summary>
        private void PropertySummaryTable(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Property Summary Table", LogFileName);
                if (browser is AutomateChrome automateChrome)
                {
                    // folioNumberId is looked up without a guard. If it is absent, FindElement
                    // throws and the catch ends the method before any other field is read.
                    if (!string.IsNullOrEmpty(automateChrome._driver.FindElement(By.Id("folioNumberId")).Text))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Property Id", LogFileName);
                        hdCounty.ParcelNumber = automateChrome._driver.FindElement(By.Id("folioNumberId")).Text.Trim();
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("folioNumberId")));
                    }
                    if (automateChrome._driver.FindElements(By.Id("neighborhood")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Heighborhood", LogFileName);
                        hdCounty.Subdivision = automateChrome._driver.FindElement(By.Id("neighborhood")).Text.Trim();
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("neighborhood")));
                    }
                    if (automateChrome._driver.FindElements(By.Id("useCodeId")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Property Use", LogFileName);
                        hdCounty.StructureType = automateChrome._driver.FindElement(By.Id("useCodeId")).Text.Trim();
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("useCodeId")));
                    }
                    // The "Card" links are checked first. "Card/Permits" links are only looked at
                    // when no "Card" link exists at all. In either list, the first link with a
                    // non-empty href is kept and the search stops.
                    if (automateChrome._driver.FindElements(By.LinkText("Card")).Count > 0)
                    {
                        IList<IWebElement> typeLblByText = automateChrome._driver.FindElements(By.LinkText("Card"));
                        for (int i = 0; i < typeLblByText.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(typeLblByText[i].GetAttribute("href").ToString()))
                            {
                                propertyCardUrl = typeLblByText[i].GetAttribute("href").ToString();
                                automateChrome.HighlightElement(typeLblByText[i]);
                                break;
                            }

                        }
                    }
                    else if (automateChrome._driver.FindElements(By.LinkText("Card/Permits")).Count > 0)
                    {
                        IList<IWebElement> typeLblByText = automateChrome._driver.FindElements(By.LinkText("Card/Permits"));
                        for (int i = 0; i < typeLblByText.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(typeLblByText[i].GetAttribute("href").ToString()))
                            {
                                propertyCardUrl = typeLblByText[i].GetAttribute("href").ToString();
                                automateChrome.HighlightElement(typeLblByText[i]);
                                break;
                            }

                        }
                    }
                    // The bldgSqFTId value is taken first. A non-empty bldgUnderAirFootageId value
                    // then overwrites it, so the under-air figure wins when both are present.
                    if (browser.SpanByIdExists("bldgSqFTId"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Condo Square Foot Count", LogFileName);
                        hdCounty.SquareFeet = browser.SpanByIdGetText("bldgSqFTId");
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("bldgSqFTId")));
                    }
                    if (automateChrome._driver.FindElements(By.Id("bldgUnderAirFootageId")).Count > 0 && !string.IsNullOrEmpty(automateChrome._driver.FindElement(By.Id("bldgUnderAirFootageId")).Text))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName);
                        hdCounty.SquareFeet = automateChrome._driver.FindElement(By.Id("bldgUnderAirFootageId")).Text.Trim();
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("bldgUnderAirFootageId")));

                    }
                    else if (automateChrome._driver.FindElements(By.Id("")).Count > 0 && !string.IsNullOrWhiteSpace(hdCounty.SquareFeet))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName);
                        hdCounty.SquareFeet = automateChrome._driver.FindElement(By.Id("")).Text.Trim();
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("")));
                    }
                    // The actualAgeId text is passed through CF.GetNumbersOnly and the result is
                    // stored as YearBuilt.
                    if (automateChrome._driver.FindElements(By.Id("actualAgeId")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                        hdCounty.YearBuilt = CF.GetNumbersOnly(automateChrome._driver.FindElement(By.Id("actualAgeId")).Text);
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("actualAgeId")));
                    }
                    if (automateChrome._driver.FindElements(By.Id("unitsBedsBathsId")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Units/Beds/Baths", LogFileName);
                        // The value is split on '/' and must give exactly three parts, read as
                        // units, beds and baths; the middle part is not used. For example, "1 / 3
                        // / 2.5" gives UnitsInBuilding "1", HalfBathCount "1" and FullBathCount
                        // "2". Any bath value with a decimal point records one half bath, and its
                        // whole part becomes the full bath count.
                        string bathBedInfo = automateChrome._driver.FindElement(By.Id("unitsBedsBathsId")).Text;

                        if (!string.IsNullOrEmpty(bathBedInfo))
                        {
                            string[] bathBedInfoSplit = bathBedInfo.Trim().Split('/');

                            // This return leaves the whole method and skips the highlight. It is
                            // the last block, so no other field is lost.
                            if (bathBedInfoSplit.Length != 3)
                                return;

                            hdCounty.UnitsInBuilding = bathBedInfoSplit[0].Trim();

                            if (bathBedInfoSplit[2].Contains("."))
                            {
                                hdCounty.HalfBathCount = "1";
                                hdCounty.HalfBathType = "Half Builders Grade";
                                bathBedInfoSplit[2] = bathBedInfoSplit[2].Split('.')[0].Trim();
                            }
                            hdCounty.FullBathCount = bathBedInfoSplit[2].Trim();
                            hdCounty.FullBathType = "Full Builders Grade";
                        }
                        automateChrome.HighlightElement(automateChrome._driver.FindElement(By.Id("unitsBedsBathsId")));
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Skips condos by testing the raw StructureType, which still holds the site text because
        /// the translators run later; for example, "04 - Condominium" contains "CONDO". For other
        /// properties, it opens the sketch page for hdCounty.ParcelNumber in a new AutomateChrome
        /// assigned to browser. It then reads rows of sub-area labels and sizes to fill in stories,
        /// garages, porches and decks, pool, Jacuzzi and screened enclosure. A null StructureType
        /// throws here, and the catch ends the sketch step.
        /// </summary>
        private void OpenAndCollectSketch()
        {
            try
            {
                if (hdCounty.StructureType.ToUpper().Contains("CONDO")) return;
                var SketchUrl = "https://bcpa.net/RecPatriotSketch.asp?Folio=" + hdCounty.ParcelNumber;
                // browser is replaced by this new instance. Every later step, including
                // OpenAndCollectCard, works with it.
                browser = new AutomateChrome(SketchUrl);

                if (browser is AutomateChrome automateChrome)
                {
                    automateChrome = (AutomateChrome)browser;
                    browser.CreateNewInstance(false, true, false, false);
                    browser.GoTo(SketchUrl);

                    infoBox.Update(browser.SafehWnd(), "Opening Sketch", LogFileName);
                    var tables = automateChrome._driver.FindElements(OpenQA.Selenium.By.TagName("table"));

                    // storiesCount is declared with the table loop, so one running value is shared
                    // across every table on the sketch page.
                    for (int i = 0, storiesCount = 0; i < tables.Count; i++)
                    {
                        var rows = tables[i].FindElements(OpenQA.Selenium.By.TagName("tr"));
                        // A table is only read when it has at least a header and one data row, and
                        // its second row has more than two cells.
                        if (rows.Count < 2)
                            continue;
                        var cols = rows[1].FindElements(OpenQA.Selenium.By.TagName("td"));

                        if (cols.Count > 2)
                        {
                            for (int rowCounter = 1; rowCounter < rows.Count; rowCounter++)
                            {
                                ReadOnlyCollection<IWebElement> rowCols = rows[rowCounter].FindElements(By.TagName("td"));

                                if (string.IsNullOrWhiteSpace(rows[rowCounter].Text))
                                    continue;
                                // Only rows with exactly eight cells are read. The second cell is
                                // treated as the area label and the third as its size.
                                if (rowCols.Count != 8)
                                    continue;

                                if (string.IsNullOrWhiteSpace(rowCols[1].Text))
                                    continue;
                                // Stories are worked out from the labels. Each "First Floor" or
                                // "Upper Floor" row adds one. "One Story" sets 1 only when nothing
                                // has been counted yet. "Two Story", "Three Story" and "Four
                                // Story" set 2, 3 and 4 unless the count is already above that
                                // number. For example, First Floor followed by Upper Floor gives
                                // 2, and a later "One Story" row leaves it at 2.
                                switch (rowCols[1].Text.Trim())
                                {
                                    case "First Floor":
                                    case "Upper Floor":
                                        automateChrome.HighlightElement(rowCols[1]);
                                        infoBox.Update(browser.SafehWnd(), "Increasing Number of Stories ", LogFileName);
                                        storiesCount++;
                                        break;
                                    case "One Story":
                                    case "One Story - Volume Ceiling":
                                        automateChrome.HighlightElement(rowCols[1]);
                                        // Inside a switch, continue applies to the enclosing row
                                        // loop. The row is therefore left at once, and the Stories
                                        // write and garage merge below are skipped for it.
                                        if (storiesCount != 0)
                                            continue;
                                        infoBox.Update(browser.SafehWnd(), "Setting to 1 Story ", LogFileName);
                                        storiesCount = 1;
                                        break;
                                    case "Two Story":
                                        automateChrome.HighlightElement(rowCols[1]);
                                        if (storiesCount > 2)
                                            continue;
                                        infoBox.Update(browser.SafehWnd(), "Setting to 2 Stories ", LogFileName);
                                        storiesCount = 2;
                                        break;

                                    case "Three Story":
                                        automateChrome.HighlightElement(rowCols[1]);
                                        if (storiesCount > 3)
                                            continue;
                                        infoBox.Update(browser.SafehWnd(), "Setting to 3 Stories ", LogFileName);
                                        storiesCount = 3;
                                        break;
                                    case "Four Story":
                                        automateChrome.HighlightElement(rowCols[1]);
                                        if (storiesCount > 4)
                                            continue;
                                        infoBox.Update(browser.SafehWnd(), "Setting to 4 Stories ", LogFileName);
                                        storiesCount = 4;
                                        break;
                                    default:
                                        // A label that reaches the default case is tested against
                                        // every group below on its own terms, so one label can
                                        // record more than one feature. If no group records
                                        // anything, the row is skipped like the ignored story
                                        // rows.
                                        bool nodeFound = false;

                                        // GetGarageType only knows whole labels. Other labels
                                        // containing these words give an empty type and are not
                                        // added. A size equal to "0" is not added either.
                                        if (rowCols[1].Text.Contains("Carport") || rowCols[1].Text.Contains("Garage"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Carport/Garage", LogFileName);
                                            string squareFeet = CF.GetNumbersOnly(rowCols[2].Text);
                                            string garageType = GetGarageType(rowCols[1].Text.Trim());

                                            automateChrome.HighlightElement(rowCols[2]);
                                            automateChrome.HighlightElement(rowCols[1]);

                                            //if both are not empty
                                            if (squareFeet != "0" && !string.IsNullOrWhiteSpace(garageType))
                                            {

                                                hdCounty.GarageList.Add(new Garages(garageType, squareFeet, true));
                                                nodeFound = true;
                                            }
                                        }

                                        if (rowCols[1].Text.Contains("Porch") || rowCols[1].Text.Contains("Patio") || rowCols[1].Text.Contains("Balcony") || rowCols[1].Text.Contains("Deck") || rowCols[1].Text.Contains("Aluminum Rf") || rowCols[1].Text.Contains("Concrete") || rowCols[1].Text.Contains("Pavers"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Porch/Deck/Patio/Balcony", LogFileName);
                                            string squareFeet = CF.GetNumbersOnly(rowCols[2].Text);
                                            // The label is split on '/', and each part is mapped
                                            // separately; the parts are not trimmed, so they must
                                            // match GetPorchDeckPatioBalconyType's labels exactly.
                                            // Each recorded part gets the full row size. A "Porch
                                            // - Open" part that is not the last one is recorded as
                                            // "Balcony - Concrete". For example, "Porch/Porch"
                                            // with 120 gives "Balcony - Concrete , 120sf" and
                                            // "Porch - Open , 120sf".
                                            string[] porchDeckSplit = rowCols[1].Text.Trim().Split('/');

                                            for (int i2 = 0; i2 < porchDeckSplit.Count(); i2++)
                                            {
                                                string qRPorchDeckPatioBalconyType = GetPorchDeckPatioBalconyType(porchDeckSplit[i2]);

                                                if (squareFeet != "0" && !string.IsNullOrWhiteSpace(qRPorchDeckPatioBalconyType))
                                                {
                                                    if ((i2 != porchDeckSplit.Count() - 1) && qRPorchDeckPatioBalconyType == "Porch - Open")
                                                        qRPorchDeckPatioBalconyType = "Balcony - Concrete";

                                                    hdCounty.PorchDeckPatio.Add(qRPorchDeckPatioBalconyType + " , " + squareFeet + "sf");
                                                    nodeFound = true;
                                                    automateChrome.HighlightElement(rowCols[1]);
                                                    automateChrome.HighlightElement(rowCols[2]);

                                                }
                                            }
                                        }

                                        if (rowCols[1].Text.Contains("Pool"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName);
                                            // A pool larger than 600 is rated large, and any other
                                            // non-zero size is rated as the 300 to 600 band. A
                                            // size of 0 leaves Pool unchanged. For example, 450
                                            // gives "Inground - 300 - 600 sq. ft.". The Jacuzzi
                                            // flag depends only on "Jac" appearing in the label,
                                            // whatever the size.
                                            int poolSqFt = CF.ConvertStringToInteger(CF.GetNumbersOnly(rowCols[2].Text));
                                            if (poolSqFt != 0)
                                            {
                                                if (poolSqFt > 600)
                                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                                else
                                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                                nodeFound = true;
                                                automateChrome.HighlightElement(rowCols[1]);
                                                automateChrome.HighlightElement(rowCols[2]);
                                            }
                                            if (rowCols[1].Text.Contains("Jac"))
                                            {
                                                hdCounty.Jacuzzi = true;
                                                nodeFound = true;
                                                automateChrome.HighlightElement(rowCols[1]);
                                                automateChrome.HighlightElement(rowCols[2]);
                                            }
                                        }

                                        if (rowCols[1].Text.Contains("Screen Encl"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Screened Enclosure", LogFileName);
                                            // A screened enclosure always counts as found, even
                                            // when the size passed through CF.GetNumbersOnly is
                                            // empty or zero.
                                            hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(rowCols[2].Text);
                                            automateChrome.HighlightElement(rowCols[1]);
                                            automateChrome.HighlightElement(rowCols[2]);
                                            nodeFound = true;
                                        }

                                        if (nodeFound == false)
                                            continue;
                                        break;
                                }
                                // Stories is rewritten after every row that is not skipped, so the
                                // stored value is the count as of the last such row.
                                if (storiesCount != 0)
                                    hdCounty.Stories = storiesCount.ToString();

                                // When both "Built in" and "Attached" garages are listed, the area
                                // of the first attached garage is added to the first built-in one,
                                // and every attached entry is dropped. Other types come first in
                                // the new list, followed by the built-in entries. For example,
                                // Built in 200 and Attached 300 become a single Built in 500.
                                // After the merge no attached entry remains, and later plain
                                // "Garage" rows come back as "Detached", so the merge does not
                                // repeat.
                                if (hdCounty.GarageList.Count > 0 && hdCounty.GarageList.Any(x => x.Type.Contains("Built in")) && hdCounty.GarageList.Any(x => x.Type.Contains("Attached")))
                                {
                                    string attachedSF = CF.GetNumbersOnly(hdCounty.GarageList.First(x => x.Type.Contains("Attached")).SquareFeet);
                                    List<Garages> glList = hdCounty.GarageList.Where(x => !x.Type.Contains("Attached") && !x.Type.Contains("Built in")).ToList();
                                    foreach (Garages x in hdCounty.GarageList.Where(x => x.Type.Contains("Built in")))
                                    {
                                        if (attachedSF != "0")
                                        {
                                            int attachSFIntValue = CF.ConvertStringToInteger(attachedSF);
                                            int builtInSFIntValue = CF.ConvertStringToInteger(CF.GetNumbersOnly(x.SquareFeet));
                                            glList.Add(new Garages("Built in", $"{builtInSFIntValue + attachSFIntValue}", true));
                                            attachedSF = "0";
                                        }
                                        else
                                        {
                                            glList.Add(x);
                                        }
                                    }
                                    hdCounty.GarageList = glList;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Skips condos in the same way as the sketch step. Otherwise it moves the current driver
        /// to its first window. When a card link was stored, it opens the link in another new
        /// AutomateChrome and routes each table with text to a reader, based on the words in its
        /// first row. "Exterior" is tested first, so a first row containing several of these words
        /// goes to the earliest match in the chain.
        /// </summary>
        private void OpenAndCollectCard()
        {
            try
            {
                if (hdCounty.StructureType.ToUpper().Contains("CONDO")) return;
                infoBox.Update(browser.SafehWnd(), "Opening Building Card", LogFileName);

                if (browser is AutomateChrome automateChrome)
                {
                    automateChrome._driver.SwitchTo().Window(automateChrome._driver.WindowHandles.First());

                    if (!string.IsNullOrEmpty(propertyCardUrl))
                    {
                        browser = new AutomateChrome(propertyCardUrl);
                        automateChrome = (AutomateChrome)browser;
                        browser.CreateNewInstance(false, true, false, false);
                        browser.GoTo(propertyCardUrl);
                        CF.WaitUsingTicks(2);

                        var tables = automateChrome._driver.FindElements(OpenQA.Selenium.By.TagName("table"));

                        foreach (var table in tables)
                        {
                            if (string.IsNullOrWhiteSpace(table.Text))
                                continue;
                            var rows = table.FindElements(OpenQA.Selenium.By.TagName("tr"));

                            // A table that has text but no tr rows makes rows[0] throw. The catch
                            // then ends the card step for all remaining tables.
                            if (rows[0].Text.Contains("Exterior"))
                                ExteriorTable(table);
                            else if (rows[0].Text.Contains("Interior"))
                                InteriorTable(table);
                            else if (rows[0].Text.Contains("Construction Class"))
                                QualityTable(table);
                            else if (rows[0].Text.Contains("Extra Features"))
                                ExtraFeatures(table);
                            else if (rows[0].Text.Contains("Permit Type"))
                                PermitTable(table);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Maps header names in row 0 to column positions, then reads those columns from every
        /// later row. Foundation goes to FoundationType, Exterior to ConstructionType, Roof Type to
        /// RoofShape and Roof Material to RoofMaterial. Each non-blank cell overwrites the field,
        /// so the last data row with a value wins.
        /// </summary>
        private void ExteriorTable(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Exterior Table", LogFileName);
                int foundation = -1;
                int exterior = -1;
                int roofType = -1;
                int roofMaterial = -1;

                bool headerFound = false;
                ReadOnlyCollection<IWebElement> rows = table.FindElements(OpenQA.Selenium.By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement row = rows[i];
                    ReadOnlyCollection<IWebElement> cols = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                    // Headers are only looked for in row 0. If row 0 lacks "Exterior", it is read
                    // as a data row while every index is still -1, so nothing is taken from it.
                    if (i == 0)
                    {
                        ReadOnlyCollection<IWebElement> headers = cols;
                        if (row.Text.Contains("Exterior") == true)
                        {
                            if (headerFound == false)
                            {
                                for (int h = 0; h < headers.Count; h++)
                                {
                                    switch (headers[h].Text.Trim())
                                    {
                                        case "Foundation":
                                            foundation = h;
                                            break;

                                        case "Exterior":
                                            exterior = h;
                                            break;

                                        case "Roof Type":
                                            roofType = h;
                                            break;

                                        case "Roof Material":
                                            roofMaterial = h;
                                            break;
                                    }
                                }
                                headerFound = true;
                            }
                            continue;
                        }
                    }
                    if (cols.Count > 0)
                    {
                        if (browser is AutomateChrome automateChrome)
                        {
                            // A data row with fewer cells than a found column index makes this
                            // throw. The catch then ends the whole table.
                            if (foundation != -1 && !string.IsNullOrWhiteSpace(cols[foundation].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Foundation", LogFileName);
                                hdCounty.FoundationType = cols[foundation].Text.Trim();
                                automateChrome.HighlightElement(cols[foundation]);
                            }
                            if (exterior != -1 && !string.IsNullOrWhiteSpace(cols[exterior].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Exterior", LogFileName);
                                hdCounty.ConstructionType = cols[exterior].Text.Trim();
                                automateChrome.HighlightElement(cols[exterior]);
                            }
                            if (roofType != -1 && !string.IsNullOrWhiteSpace(cols[roofType].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName);
                                hdCounty.RoofShape = cols[roofType].Text.Trim();
                                automateChrome.HighlightElement(cols[roofType]);
                            }
                            if (roofMaterial != -1 && !string.IsNullOrWhiteSpace(cols[roofMaterial].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
                                hdCounty.RoofMaterial = cols[roofMaterial].Text.Trim();
                                automateChrome.HighlightElement(cols[roofMaterial]);
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Works like ExteriorTable but looks only for a "Floors" column. Its last non-blank value
        /// becomes Flooring, which SetFloors later splits into shares.
        /// </summary>
        private void InteriorTable(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Interior Table", LogFileName);
                int floors = -1;
                bool headerFound = false;
                var rows = table.FindElements(OpenQA.Selenium.By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    var row = rows[i];
                    var cols = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                    if (i == 0)
                    {
                        var headers = cols;
                        if (row.Text.Contains("Interior") == true)
                        {
                            if (headerFound == false)
                            {
                                for (int h = 0; h < headers.Count; h++)
                                {
                                    switch (headers[h].Text.Trim())
                                    {
                                        case "Floors":
                                            floors = h;
                                            break;
                                    }
                                }
                                headerFound = true;
                            }
                            continue;
                        }
                    }
                    if (cols.Count > 0)
                    {
                        if (floors != -1 && !string.IsNullOrWhiteSpace(cols[floors].Text))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Flooring", LogFileName);
                            hdCounty.Flooring = cols[floors].Text.Trim();
                            if (browser is AutomateChrome automateChrome)
                            {
                                automateChrome.HighlightElement(cols[floors]);
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Reads the header row only when it contains "Quality Of Construction". Ceiling Heights
        /// goes to WallHeight, Quality Of Construction to QualityGrade and Construction Class to
        /// Construction. Because of the else-if, row 0 is never read as data, even when it is not a
        /// header. If the header lacks that wording, every index stays -1 and nothing is read.
        /// </summary>
        private void QualityTable(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Quality Table", LogFileName);
                int ceilingHeights = -1;
                int quality = -1;
                int construction = -1;

                bool headerFound = false;
                var rows = table.FindElements(OpenQA.Selenium.By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    var row = rows[i];
                    var cols = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                    if (i == 0)
                    {
                        if (row.Text.Contains("Quality Of Construction"))
                        {
                            var headers = cols;
                            if (headerFound == false)
                            {
                                for (int h = 0; h < headers.Count; h++)
                                {
                                    switch (headers[h].Text.Trim())
                                    {
                                        case "Ceiling Heights":
                                            ceilingHeights = h;
                                            break;

                                        case "Quality Of Construction":
                                            quality = h;
                                            break;

                                        case "Construction Class":
                                            construction = h;
                                            break;
                                    }
                                }
                                headerFound = true;
                            }
                        }
                    }
                    else if (cols.Count > 0)
                    {
                        if (browser is AutomateChrome automateChrome)
                        {
                            if (ceilingHeights != -1 && !string.IsNullOrWhiteSpace(cols[ceilingHeights].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Wall Height", LogFileName);
                                hdCounty.WallHeight = cols[ceilingHeights].Text.Trim();
                                automateChrome.HighlightElement(cols[ceilingHeights]);
                            }
                            if (quality != -1 && !string.IsNullOrWhiteSpace(cols[quality].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Construction Quality", LogFileName);
                                hdCounty.QualityGrade = cols[quality].Text.Trim();
                                automateChrome.HighlightElement(cols[quality]);
                            }
                            if (construction != -1 && !string.IsNullOrWhiteSpace(cols[construction].Text))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                                hdCounty.Construction = cols[construction].Text.Trim();
                                automateChrome.HighlightElement(cols[construction]);
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        private void ExtraFeatures(IWebElement table)
        {
            infoBox.Update(browser.SafehWnd(), "Checking Extra Feature", LogFileName);
        }

        private void PermitTable(IWebElement table)
        {
            infoBox.Update(browser.SafehWnd(), "Checking Permits", LogFileName);
        }

        /// <summary>
        /// Compares the raw use code exactly, with case and spacing as given. Condominium and
        /// cooperative codes become "Condo" with Families "1". The listed single-family codes
        /// become "Single Family" and fill UnitsInBuilding and Families with "1" only when they are
        /// blank. Any other code is left as the site gave it.
        /// </summary>
        private void SetStructureType()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.StructureType))
                {
                    switch (hdCounty.StructureType)
                    {
                        case "04 - Condominium":
                        case "05 - Cooperatives":
                            hdCounty.Families = "1";
                            hdCounty.StructureType = "Condo";
                            break;

                        case "01 - Single family":
                        case "01-01 Single Family":
                        case "01-05 Single Family Zero Lot Line":
                        case "01* - Single family townhomes/patio homes/zero lot lines":
                            hdCounty.StructureType = "Single Family";
                            if (string.IsNullOrWhiteSpace(hdCounty.UnitsInBuilding)) hdCounty.UnitsInBuilding = "1";
                            if (string.IsNullOrWhiteSpace(hdCounty.Families)) hdCounty.Families = "1";
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Maps trimmed roof material codes to fixed names. "TILE, FLAT" clears the value to an
        /// empty string. "FLAT,CONC" also sets RoofShape to "Flat". Unknown codes keep their
        /// original, untrimmed text.
        /// </summary>
        private void SetRoofMaterial()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
                {
                    switch (hdCounty.RoofMaterial.Trim())
                    {
                        case "TILE, BARREL":
                            hdCounty.RoofMaterial = "Barrel Tile";
                            break;

                        case "TILE, FLAT":
                            hdCounty.RoofMaterial = "";
                            break;

                        case "SHINGLE, COM.":
                            hdCounty.RoofMaterial = "Composite Shingle";
                            break;

                        case "TAR & GRAVEL":
                            hdCounty.RoofMaterial = "Tar and Gravel";
                            break;

                        case "FLAT,CONC":
                            hdCounty.RoofMaterial = "Poured Concreete";
                            hdCounty.RoofShape = "Flat";
                            break;

                        case "CONC":
                            hdCounty.RoofMaterial = "Poured Concreete";
                            break;

                        case "ROLL ROOFING":
                            hdCounty.RoofMaterial = "Rolled Roofing";
                            break;

                        default:
                            hdCounty.RoofMaterial = hdCounty.RoofMaterial;
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// "HIP OR GABLE" becomes "Hip/Gable", and "FLAT" and "FLAT,CONC" become "Flat". The
        /// "FLAT,CONC" case also overwrites RoofMaterial. Any other shape is kept, trimmed.
        /// </summary>
        private void SetRoofType()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.RoofShape))
                {
                    switch (hdCounty.RoofShape.Trim())
                    {
                        case "HIP OR GABLE":
                            hdCounty.RoofShape = "Hip/Gable";
                            break;

                        case "FLAT,CONC":
                            hdCounty.RoofShape = "Flat";
                            hdCounty.RoofMaterial = "Pured Concrete";
                            break;

                        case "FLAT":
                            hdCounty.RoofShape = "Flat";
                            break;

                        default:
                            hdCounty.RoofShape = hdCounty.RoofShape.Trim();
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// The two listed exterior codes set both ConstructionType and Construction, replacing any
        /// Construction value read from the quality table. For other codes, Construction is filled
        /// from the exterior text only when it is blank.
        /// </summary>
        private void SetExterior()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.ConstructionType))
                {
                    switch (hdCounty.ConstructionType.Trim())
                    {
                        case "C.B. STUCCO":
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                            break;

                        case "CBS & FRAME":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                            break;


                        default:
                            if (string.IsNullOrWhiteSpace(hdCounty.Construction)) hdCounty.Construction = hdCounty.ConstructionType.Trim();
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Only "STEM WALL" is rewritten, to "Slab"; every other foundation value is left as read.
        /// </summary>
        private void SetFoundation()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.FoundationType))
                {
                    switch (hdCounty.FoundationType.Trim())
                    {
                        case "STEM WALL":
                            hdCounty.FoundationType = "Slab";
                            break;

                        default:
                            hdCounty.FoundationType = hdCounty.FoundationType;
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// "Reinforced Concrete" becomes ConstructionType "Masonry" with Construction "Superior",
        /// and "Masonry" sets ConstructionType to "Masonry". For any other value, ConstructionType
        /// is copied from Construction only when it is blank, so a value set earlier by SetExterior
        /// is kept.
        /// </summary>
        private void SetConstruction()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Construction))
                {
                    switch (hdCounty.Construction.Trim())
                    {
                        case "Masonry":
                            hdCounty.ConstructionType = "Masonry";
                            if (string.IsNullOrWhiteSpace(hdCounty.Construction))
                                hdCounty.Construction = "Concrete Block";
                            break;
                        case "Reinforced Concrete":
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Superior";
                            break;
                        default:
                            if (string.IsNullOrWhiteSpace(hdCounty.ConstructionType))
                                hdCounty.ConstructionType = hdCounty.Construction.Trim();
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Only the exact text "8' - 9'" becomes "9". Every other non-empty value becomes "8", and
        /// an empty value is left alone.
        /// </summary>
        private void SetWallHeight()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.WallHeight))
                {
                    switch (hdCounty.WallHeight.Trim())
                    {
                        case "8' - 9'":
                            hdCounty.WallHeight = "9";
                            break;
                        default:
                            hdCounty.WallHeight = "8";
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Splits Flooring on '/', drops every part containing "CONC", then gives each remaining
        /// part an equal share. The shares are 100, 50, 33, 25 or 20 for one to five parts. With no
        /// parts left, or more than five, nothing is set. Only "TILE" and "WDH" parts are stored,
        /// in Tile and Hardwood. For example, "TILE/CONC/WDH" gives 50 each, and "CPT/TILE/WDH"
        /// gives Tile 33 and Hardwood 34. A repeated type overwrites its earlier share rather than
        /// adding to it.
        /// </summary>
        private void SetFloors()
        {

            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Flooring))
                {
                    List<string> splitList = hdCounty.Flooring.Trim().Split('/').ToList();

                    // remove all found values related to concrete
                    splitList.RemoveAll(x => x.Contains("CONC"));
                    string percentageSum;

                    switch (splitList.Count)
                    {

                        case 1:
                            percentageSum = "100";
                            break;
                        case 2:
                            percentageSum = "50";
                            break;
                        case 3:
                            percentageSum = "33";
                            break;
                        case 4:
                            percentageSum = "25";
                            break;
                        case 5:
                            percentageSum = "20";
                            break;
                        default:
                            return;

                    }

                    for (int i = 0; i < splitList.Count; i++)
                    {
                        // With three parts, the third gets 34 so that the three shares add up to
                        // 33 + 33 + 34 = 100.
                        if (i == 2 && percentageSum == "33")
                            percentageSum = "34";

                        switch (splitList[i].Trim())
                        {
                            case "TILE":

                                hdCounty.Tile = percentageSum;
                                break;
                            case "WDH":

                                hdCounty.Hardwood = percentageSum;
                                break;
                        }
                    }
                }
            }


            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Only "Average" is renamed, to "Standard"; any other grade is kept, trimmed.
        /// </summary>
        private void SetConstructionQuality()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.QualityGrade))
                {
                    switch (hdCounty.QualityGrade.Trim())
                    {
                        case "Average":
                            hdCounty.QualityGrade = "Standard";
                            break;
                        default:
                            hdCounty.QualityGrade = hdCounty.QualityGrade.Trim();
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
        }

        /// <summary>
        /// Matches whole, exact labels, including the "Porch .33" and "Porch .50" variants. Any
        /// other text gives an empty string, which OpenAndCollectSketch treats as no match.
        /// </summary>
        private string GetPorchDeckPatioBalconyType(string pdpbType)
        {
            try
            {
                switch (pdpbType)
                {
                    case "Aluminum Rf":
                        return "Porch - Screened";

                    case "Porch":
                    case "Porch .33":
                    case "Porch .50":
                        return "Porch - Open";

                    case "Wood Deck":
                        return "Deck - Wood";

                    case "Balcony":
                        return "Balcony - Concrete";

                    case "Concrete":
                    case "Pavers":
                        return "Patio - Open";

                    default:
                        return "";
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Matches the whole trimmed label exactly. A plain "Garage" is "Attached" the first time
        /// through attachedFound and "Detached" after that. Unknown labels give an empty string,
        /// which OpenAndCollectSketch skips.
        /// </summary>
        private string GetGarageType(string garage)
        {
            try
            {
                switch (garage)
                {
                    case "Carport":
                        return "Carport";

                    case "Living/Garage":
                    case "Living/Living/Garage":
                        return "Built in";

                    case "Garage":
                        if (!attachedFound)
                        {
                            attachedFound = true;
                            return "Attached";
                        }
                        return "Detached";

                    default:
                        return "";
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Every case-sensitive occurrence of " RD" is replaced, for example "10 OAK RD" becomes
        /// "10 OAK ROAD". Text without it is returned unchanged. A null address throws on Contains;
        /// the catch logs it and null is returned.
        /// </summary>
        private string CheckStreetType(string address)
        {
            try
            {
                string adr = null;
                if (address.Contains(" RD"))
                {
                    adr = address.Replace(" RD", " ROAD");
                    return adr;
                }
            }
            catch (Exception error)
            {
                CF.LogLineError(error, LogFileName);
            }

            return address;
        }

        /// <summary>
        /// Builds an XPath for the li with this id and waits up to waitTime seconds for it to
        /// exist. The tab counts as active when the class attribute of its first anchor contains
        /// "active". A timeout, or a missing anchor, is logged and gives false. The final
        /// GetAttribute call sits outside both try blocks, so an exception there goes to the
        /// caller.
        /// </summary>
        private bool IsTabActiveByLiId(string id, IWebDriver driver, int waitTime = 3)
        {
            IWebElement elem = null;
            IWebElement anchorTag = null;
            string xPath = XPathBuilder.Create(id, LogFileName, "li", "@id", 0, false, false);
            try
            {
                WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(waitTime));
                elem = wait.Until<IWebElement>(ExpectedConditions.ElementExists(By.XPath(xPath)));
            }
            catch (Exception err)
            {
                Logging.writeLog("Error while waiting for tab (" + id + "): " + err.Message, LogFileName);
                return false;
            }
            if (elem == null)
                return false;
            try
            {
                anchorTag = elem.FindElement(By.TagName("a"));
            }
            catch (Exception err)
            {
                Logging.writeLog("Error while finding active tab (" + id + "): " + err.Message, LogFileName);
                return false;
            }

            return anchorTag.GetAttribute("class").Contains("active");
        }
    }
}
