/*
 * Finds one property on the Okeechobee appraiser web site, reads its details and rewrites the
 * county's wording into the values the rest of the program expects. NavigatePropertyAppraiser
 * drives the page. It attaches to the search iframe and runs the address or parcel search. It then
 * calls each reader only when that reader's section label is on the page. The readers write
 * parcel, use code, sales, building, city limit and extra feature values into the shared hdCounty
 * record. CountySpecificTranslator later rewrites those raw fields in a fixed order, and some
 * steps read fields that earlier steps fill, such as PoolSqFt and Patios from the extra features
 * reader. Most readers act only on a Chrome browser and log and swallow their exceptions, so a
 * failed read leaves the field for the translators' defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics.Tracing;
using System.Runtime.Remoting.Messaging;
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Works only through inherited members such as browser, hdCounty, infoBox and LogFileName.
    /// Every value it finds is written into hdCounty rather than returned.
    /// </summary>
    public sealed class T_CountyOkeechobee : Automation.WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Passes the client, the record to fill and the browser type straight to the base class.
        /// Chrome is the default, and most page readers below skip their work for any browser that
        /// is not AutomateChrome.
        /// </summary>
        public T_CountyOkeechobee(
            Client C,
            HomeDetails HDCounty,
            Automation.BrowserType BrowserType = Automation.BrowserType.Chrome
        ) : base(C, HDCounty, BrowserType) { }

        public override string CountyName => "Okeechobee";



        /// <summary>
        /// Runs once per record. Each reader is guarded by a check for its section label, so the
        /// same method serves the search form, the result list and the detail page. The property
        /// card and sketch steps come last because each one blocks until the user closes the extra
        /// windows.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // The search form and the results are inside this iframe, so every lookup below needs
            // the frame attached first. OpenPropertyCard attaches it again after it moves the
            // driver away.
            browser.FrameAttachById("recordSearchContent_1_iframe");

            // The street name box shows only on the search form. FillAddress can set Finished when
            // the search returns no records, and that skips the whole block below.
            if (browser.TextBoxByNameExists("StreetName"))
                FillAddress();

            if (!hdCounty.Finished)
            {
                // A cell reading "Parcel ID" marks the result list. Once GetTheRightHouse clicks a
                // row, the label checks after it look at the detail page that opens.
                if (browser.TableCellByTextExists("Parcel ID", "NoRegEx"))
                    GetTheRightHouse();

                if (browser.ElementByTextExists("Owner & Property Info", "NoRegEx"))
                    GetDetails();

                if (browser.ElementByTextExists("Sales History", "NoRegEx"))
                    GetSalesTable();

                if (browser.ElementByTextExists("Building Characteristics", "NoRegEx"))
                    GetBuildingCharacteristics();

                if (browser.TableCellByTextExists("Land Code", "NoRegEx"))
                    GetCityLimit();

                if (browser.ElementByTextExists("Extra Features & Out Buildings", "NoRegEx"))
                    GetExtraFeatures();

                // The button is located and handed over through the out parameter, so the click
                // uses the same element the search found.
                if (PropertyCardButtonExists(out IWebElement propertyCardButton))
                    OpenPropertyCard(propertyCardButton);

                if (SketchButtonExists(out IWebElement sketchButton))
                    OpenSketch(sketchButton);
            }
        }

        protected override string GetCreateSiteURL() => "http://www.okeechobeepa.com/gis/";

        public override void DisplayInformationalMessage() { }
        /// <summary>
        /// The steps run in this order and the method returns true in every case. SetStructureType
        /// runs before SetStories, so a mobile home gets Stories "1" before the stories rules run.
        /// SetPool and SetDeckPatio rely on PoolSqFt, ScreenedEnclosureSquareFeet and Patios, which
        /// GetExtraFeatures filled while scraping.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            SetWallHeight();
            SetFoundation();
            SetFloors();
            SetStructureType();
            SetCentralHeatAndAir();
            SetStories();
            SetSquareFeet();
            SetRoofMaterial();
            SetRoofShape();
            SetConstructionType();
            SetPool();
            SetGarage();
            SetFoundationShape();
            SetDeckPatio();
            SetFireplace();
            SetPurchasePricePurchaseDate();
            return true;
        }
        /// <summary>
        /// Picks the result row whose address cell contains hdCounty.Address and clicks that row's
        /// Parcel ID cell to open the detail page. Columns are found by header text, not by fixed
        /// position. The row loop does not stop at a match, so every matching row is highlighted
        /// and clicked. Any exception, such as a header that cannot be found, is logged and ends
        /// the method.
        /// </summary>
        private void GetTheRightHouse()
        {
            if (browser is AutomateChrome)
            {
                try
                {
                    this.infoBox.Update(browser.SafehWnd(), "Selecting the right property address...", LogFileName);
                    bool match = false;
                    var chrome = browser as AutomateChrome;

                    var headerRow = chrome.FindElementByXPath("//tr[@class=\"resultstableheading\"]");
                    var addressHeaderColumn = headerRow.FindElement(By.XPath("//td[text()=\"Address\"]"));
                    // The column number is the header cell's position in the header row's cell
                    // list. If the cell is not in that row, IndexOf gives -1, indexing into a
                    // result row then throws, and the catch logs it.
                    var addressHeaderColumnIndex = chrome.TableRowGetCells(headerRow).IndexOf(addressHeaderColumn);
                    var resultsTable = chrome.ContainingTable((headerRow));
                    // Result rows are read from the row after this index, so rows above the header
                    // are skipped.
                    var headerRowIndex = chrome.TableGetRows(resultsTable).IndexOf(headerRow);
                    var parcelIDColumn = chrome.FindElementByText("td", "Parcel ID", "UseRegEx");
                    var parcelIDColumnIndex = chrome.TableRowGetCells(headerRow).IndexOf(parcelIDColumn);
                    var resultRows = resultsTable.FindElements(By.TagName("tr"));

                    // One row in resultRows is counted out as the header. With a header and two
                    // results there are 3 rows, 3 - 1 = 2 > 1, and the loop runs. With a header
                    // and one result there are 2 rows, 2 - 1 = 1, and the single-row branch below
                    // runs.
                    if (resultRows.Count - 1 > 1)
                    {
                        infoBox.Update(browser.SafehWnd(), "Multiple addresses found, attempting to determine right address...", LogFileName);
                        for (int i = headerRowIndex + 1; i < resultRows.Count; i++)
                        {
                            ReadOnlyCollection<IWebElement> resultCells = resultRows[i].FindElements(By.TagName("td"));
                            // The match is a case-sensitive substring test. An address cell
                            // holding more text than the stored address still matches as long as
                            // the stored address appears inside it.
                            if (resultCells[addressHeaderColumnIndex].Text.Contains(hdCounty.Address))
							{
                                match = true;
                                chrome.HighlightElement(resultRows[i]);
                                chrome.ClickElement(resultCells[parcelIDColumnIndex]);
                            }
						}
                        if (!match)
						{
                            infoBox.Update(browser.SafehWnd(), "Unable to determine the right address, please select an address to continue... ", LogFileName, true);
                            // With no match, the method waits for the user to click a row
                            // themselves. It polls without a time limit until the detail page's
                            // "Owner & Property Info" label appears.
                            while (!browser.ElementByTextExists("Owner & Property Info", "NoRegEx"))
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else
					{
                        // Only the first row under the header is checked. If its address does not
                        // match, nothing is clicked and the method returns without waiting.
                        var rowIndex = headerRowIndex + 1;
                        ReadOnlyCollection<IWebElement> resultCells = resultRows[rowIndex].FindElements(By.TagName("td"));
                        if (resultCells[addressHeaderColumnIndex].Text.Contains(hdCounty.Address))
						{
                            match = true;
                            chrome.HighlightElement(resultRows[headerRowIndex + 1]);
                            chrome.ClickElement(resultCells[parcelIDColumnIndex]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }
        }
        /// <summary>
        /// Sets the shared within-city-limits flag when the land description cell contains "CITY
        /// LT". The flag is only ever set to true here, never to false. The "Desc" column is looked
        /// up across the whole page, but its index is taken within the Land Code header row, so a
        /// Desc cell outside that row gives -1 and the indexing throws into the catch.
        /// </summary>
        private void GetCityLimit()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    this.infoBox.Update(browser.SafehWnd(), "Getting City Limits...", LogFileName);
                    var chrome = browser as AutomateChrome;

                    var LandCodeHeader = chrome.FindElementByText("td", "Land Code", "NoRegEx");
                    var row = chrome.ContainingTableRow(LandCodeHeader);
                    var table = chrome.ContainingTable(row);
                    var colIndex = chrome.TableRowGetCells(row).IndexOf(LandCodeHeader);
                    var rowIndex = chrome.TableGetRows(table).IndexOf(row);
                    var SubArea = chrome.FindElementByText("td", "Desc", "NoRegEx");
                    var Index = chrome.TableRowGetCells(row).IndexOf(SubArea);
                    var rowCollection = table.FindElements(By.TagName("tr"));
                    // The value is always read from the table's second tr (index 1). That is the
                    // first data row only when the Land Code header is the table's first row.
                    var outputItem = chrome.TableRowGetCells(rowCollection[1])[Index];

                    if (outputItem.Text.Contains("CITY LT"))
					{
                        chrome.HighlightElement(outputItem);
                        QRGlobals.ho.WithinCityLimits = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        /// <summary>
        /// Walks the sales rows below the header and takes the first row whose price text is longer
        /// than 6 characters and whose date is not empty. That row sets both PurchaseDate and
        /// PurchasePrice. Once both are filled, the next pass breaks out, so if both were already
        /// set on entry, nothing is read. If only one was set, the first qualifying row overwrites
        /// both.
        /// </summary>
        private void GetSalesTable()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Sales...", LogFileName);
                    var chrome = (AutomateChrome)browser;
                    if (chrome.TableCellByTextExists("Sale Date", "NoRegEx"))
					{
                        var saleDateTDCell = chrome.FindElementByText("td", "Sale Date", "NoRegEx");
                        var salePriceTDCell = chrome.FindElementByText("td", "Sale Price", "NoRegEx");
                        // Rows are counted from the whole table that contains the Sale Date
                        // header. rowIndex + 1 is therefore the first sale under the header even
                        // when the table has rows above it.
                        var table = chrome.ContainingTable(saleDateTDCell);
                        var row = chrome.ContainingTableRow(saleDateTDCell);
                        var rowCollection = (table as IWebElement).FindElements(By.TagName("tr"));
                        var rowIndex = chrome.TableGetRows(table).IndexOf(row);
                        var salesDateCellIndex = chrome.TableRowGetCells(row).IndexOf(saleDateTDCell);
                        var salesPriceCellIndex = chrome.TableRowGetCells(row).IndexOf(salePriceTDCell);

                        for (int i = rowIndex + 1; i < rowCollection.Count; i++)
                        {
                            if (string.IsNullOrEmpty(hdCounty.PurchaseDate) || string.IsNullOrEmpty(hdCounty.PurchasePrice))
                            {
                                ReadOnlyCollection<IWebElement> cells = rowCollection[i].FindElements(By.TagName("td"));
                                // The length test drops short prices. For example "$100" has 4
                                // characters and is skipped, while "$125,000.00" has 11 and is
                                // taken.
                                if (cells[salesPriceCellIndex].Text.Length > 6 && !string.IsNullOrEmpty(cells[salesPriceCellIndex].Text) && !string.IsNullOrEmpty(cells[salesDateCellIndex].Text))
                                {
                                    hdCounty.PurchaseDate = CF.AddLeadingZerosToDate(cells[salesDateCellIndex].Text.Trim());
                                    chrome.HighlightElement(cells[salesDateCellIndex]);
                                    // Cleans the price step by step: "$125,000.00" becomes "
                                    // 125,000.00", then " 125,000", then " 125000", and after the
                                    // last Trim it is "125000".
                                    hdCounty.PurchasePrice = cells[salesPriceCellIndex].Text.Trim().Replace('$', ' ').Replace(".00", "").Replace(",", "").Trim();
                                    chrome.HighlightElement(cells[salesPriceCellIndex]);
                                }
                            }
                            else
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        /// <summary>
        /// Scans the links inside the ExternalLinks cell and reads the value of the input inside
        /// each one. It returns the first link whose value contains "property card", ignoring case.
        /// A link with no input makes FindElement throw, and the catch then returns false without
        /// checking the remaining links. A browser other than Chrome also gets false.
        /// </summary>
        private bool PropertyCardButtonExists(out IWebElement propertyCardButton)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    var chrome = (AutomateChrome)browser;
                    infoBox.Update(chrome.SafehWnd(), "Attempting lo locate the Property Card button...", LogFileName);
                    var buttons = chrome.FindElementsByXPath("//td[@id=\"ExternalLinks\"]//a");
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        var buttonText = buttons[i].FindElement(By.TagName("input")).GetAttribute("value");
                        if (buttonText.ToLower().Contains("property card"))
                        {
                            propertyCardButton = buttons[i];
                            return true;
                        }
                    }
                }
                propertyCardButton = null;
                return false;
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
                propertyCardButton = null;
                return false;
            }
        }
        /// <summary>
        /// Clicks the card link, moves the driver to the newest window and waits until the user
        /// closes it. It then returns to the results page and its iframe, so the sketch lookup in
        /// NavigatePropertyAppraiser runs in the right context.
        /// </summary>
        private void OpenPropertyCard(IWebElement propertyCardButton)
        {
            // The URL is saved before the click so the original page can be attached again once
            // the card window is gone.
            var originalUrl = browser.GETURL();
            if (browser is AutomateChrome)
            {
                var chrome = (AutomateChrome)browser;
                infoBox.Update(chrome.SafehWnd(), "Opening Property Card...", LogFileName);
                propertyCardButton.Click();
                // The last window handle is taken as the one the click just opened.
                chrome._driver.SwitchTo().Window(chrome._driver.WindowHandles.Last());
                chrome.Maximize();
                infoBox.Update(chrome.SafehWnd(), "Review Property Card, then close the window", LogFileName, true);

                try
                {
                    // This loop waits while any second window is open, not only the card. It has
                    // no time limit. If the driver throws while polling, the error is logged and
                    // the code goes straight on to attach the page again.
                    while (chrome._driver.WindowHandles.Count > 1)
                        CF.WaitUsingTicks(1);
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }
            // The switch above left the driver on the card window, which is now closed. Attaching
            // by URL and then attaching the iframe restores the context the later lookups need.
            browser.AttachToPageByURL(originalUrl, TimeOutLength);
            browser.FrameAttachById("recordSearchContent_1_iframe");
        }
        /// <summary>
        /// Looks for the a element around an element whose text is exactly "Sketch" and highlights
        /// it. If the lookup throws, the catch logs the error and reports false. A browser other
        /// than Chrome also gets false.
        /// </summary>
        private bool SketchButtonExists(out IWebElement sketchButton)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Attempting lo locate the Sketch button...", LogFileName);
                if (browser is AutomateChrome)
                {
                    var chrome = (AutomateChrome)browser;
                    sketchButton = chrome.FindElementByXPath("//*[text() = \"Sketch\"]//parent::a");
                    chrome.HighlightElement(sketchButton);
                    return true;
                }
                sketchButton = null;
                return false;
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
                sketchButton = null;
                return false;
            }
        }
        /// <summary>
        /// Unlike OpenPropertyCard, this does not switch windows, so the driver stays on the
        /// results page and nothing has to be attached again. The "Finished" message is shown
        /// before the click because this is the last page step, and the wait loop blocks with no
        /// time limit until only one window remains.
        /// </summary>
        private void OpenSketch(IWebElement sketchButton)
        {
            if (browser is AutomateChrome)
            {
                var chrome = (AutomateChrome)browser;
                infoBox.Update(chrome.SafehWnd(), "Finished...Review Building Sketch, then close the window", LogFileName, true);
                sketchButton.Click();
                try
                {
                    while (chrome._driver.WindowHandles.Count > 1)
                        CF.WaitUsingTicks(1);
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }
        }
        /// <summary>
        /// Reads the parcel number and the use code from the detail page. Both checks are
        /// independent, so either one can be filled without the other. The raw use code goes into
        /// StructureType for SetStructureType to map later.
        /// </summary>
        private void GetDetails()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    var chrome = (browser as AutomateChrome);

                    // PARCEL #
                    if (browser.TableCellByTextExists("Parcel:", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
                        // "Parcel:" is matched with regular expressions turned on, while the other
                        // labels in this class mostly use "NoRegEx".
                        var parcelCell = chrome.FindElementByText("td", "Parcel:", "UseRegEx");
                        var parcelRow = chrome.ContainingTableRow(parcelCell);
                        var cells = chrome.TableRowGetCells(parcelRow);
                        // The parcel value is taken from the third cell (index 2) of the row
                        // holding the "Parcel:" label. A row with fewer cells throws, and the
                        // catch logs it.
                        chrome.HighlightElement(cells[2]);
                        hdCounty.ParcelNumber = FormatParcelNumber(cells[2].Text);
                    }

                    // STRUCTURE TYPE
                    if (chrome.TableCellByTextExists("Use Code"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Use Code", LogFileName);
                        hdCounty.StructureType = chrome.TableCellByTextGetNextSiblingText("Use Code", "Highlight");
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        /// <summary>
        /// Reads each row below the "Condition (% Good)" header row and sorts it by the text of its
        /// first cell. FPLC sets one fireplace. POOL ENCL sets the screened enclosure size. POOL
        /// sets the pool size, and a later pool row overwrites an earlier one. PATIO appends to a
        /// star-separated list. Rows that match none of these are skipped. Sizes come from the
        /// Units column with ".00" removed and leading zeros stripped.
        /// </summary>
        private void GetExtraFeatures()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Extra Features...", LogFileName);
                    var chrome = (AutomateChrome)browser;
                    var extraFeaturesHeader = chrome.FindElementByText("b", "Extra Features & Out Buildings");

                    var extraFeaturesTable = chrome.ContainingTable(extraFeaturesHeader);

                    var conditionHeaderRow = chrome.ContainingTableRow(chrome.FindElementByText("td", "Condition (% Good)", "NoRegEx"));
                    var conditionHeaderRowIndex = chrome.TableGetRows(extraFeaturesTable).IndexOf(conditionHeaderRow);

                    var unitsHeader = conditionHeaderRow.FindElement(By.XPath("//td[text() = \"Units\"]"));
                    var unitsHeaderColumnIndex = chrome.TableRowGetCells(conditionHeaderRow).IndexOf(unitsHeader);

                    // This is the header cell right after the "Code" header. Its column is used
                    // only to choose which cell to highlight.
                    var extraFeatureCodeHeader = conditionHeaderRow.FindElement(By.XPath("//td[text()=\"Code\"]//following-sibling::td"));
                    var extraFeatureCodeHeaderColumnIndex = chrome.TableRowGetCells(conditionHeaderRow).IndexOf(extraFeatureCodeHeader);

                    if (extraFeaturesTable != null)
                    {
                        var extraFeatureRows = extraFeaturesTable.FindElements(By.TagName("tr"));
                        for (int i = conditionHeaderRowIndex + 1; i < extraFeatureRows.Count; i++)
                        {
                            var extraFeaturesRowCells = chrome.TableRowGetCells(extraFeatureRows[i]);
                            // The code is always read from the first cell of the row, not from the
                            // column located above.
                            IWebElement code = extraFeaturesRowCells[0];
                            if (code.Text.Contains("FPLC"))
                            {
                                // The fireplace count is fixed at "1", whatever the Units cell
                                // holds.
                                hdCounty.Fireplaces = "1";
                                chrome.HighlightElement(extraFeaturesRowCells[unitsHeaderColumnIndex]);
                                chrome.HighlightElement(extraFeaturesRowCells[extraFeatureCodeHeaderColumnIndex]);
                                continue;
                            }

                            //  POOL ENCL = pool enclosure
                            if (code.Text.Contains("POOL ENCL"))
                            {
                                // Example: a Units text of "0350.00" becomes "0350" and then
                                // "350".
                                hdCounty.ScreenedEnclosureSquareFeet = EliminateLeadingZeros(extraFeaturesRowCells[unitsHeaderColumnIndex].Text.Replace(".00", ""));
                                chrome.HighlightElement(extraFeaturesRowCells[unitsHeaderColumnIndex]);
                                chrome.HighlightElement(extraFeaturesRowCells[extraFeatureCodeHeaderColumnIndex]);
                                continue;
                            }
                            // this one must be AFTER the POOL ENCL
                            if (code.Text.Contains("POOL"))
                            {
                                hdCounty.PoolSqFt = EliminateLeadingZeros(extraFeaturesRowCells[unitsHeaderColumnIndex].Text.Replace(".00", ""));
                                chrome.HighlightElement(extraFeaturesRowCells[extraFeatureCodeHeaderColumnIndex]);
                                chrome.HighlightElement(extraFeaturesRowCells[unitsHeaderColumnIndex]);
                                continue;
                            }

                            if (code.Text.Contains("PATIO"))
                            {
                                // Each patio row is appended to the existing text followed by a
                                // '*' separator. For example, "120" then "80" becomes "120*80*".
                                hdCounty.Patios += EliminateLeadingZeros(extraFeaturesRowCells[unitsHeaderColumnIndex].Text.Replace(".00", "")) + "*";
                                chrome.HighlightElement(extraFeaturesRowCells[unitsHeaderColumnIndex]);
                                chrome.HighlightElement(extraFeaturesRowCells[extraFeatureCodeHeaderColumnIndex]);
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        /// <summary>
        /// Reads the year built and the base square feet from the row right under the "Bldg Sketch"
        /// header row. Only that first building row is read. The column positions come from the
        /// "Year Blt" and "Base SF" header cells within that header row. SquareFeet keeps the raw
        /// cell text here, and SetSquareFeet trims it later.
        /// </summary>
        private void GetBuildingCharacteristics()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Building Characteristics...", LogFileName);
                    var chrome = (AutomateChrome)browser;
                    var buildingCharacteristicsHeader = chrome.FindElementByText("b", "Building Characteristics", "NoRegEx");

                    var buildingCharacteristicsTable = chrome.ContainingTable(buildingCharacteristicsHeader);

                    var sketchHeaderRow = chrome.ContainingTableRow(chrome.FindElementByText("td", "Bldg Sketch", "NoRegEx"));
                    var sketchHeaderRowIndex = chrome.TableGetRows(buildingCharacteristicsTable).IndexOf(sketchHeaderRow);

                    var yearBuiltHeader = chrome.FindElementByText("td", "Year Blt", "NoRegEx");
                    var yearBuiltHeaderColumnIndex = chrome.TableRowGetCells(sketchHeaderRow).IndexOf(yearBuiltHeader);

                    var baseSFHeader = chrome.FindElementByText("td", "Base SF", "NoRegEx");
                    var baseSFHeaderColumnIndex = chrome.TableRowGetCells(sketchHeaderRow).IndexOf(baseSFHeader);

                    // The value row is the header row's index plus one in the same table. A header
                    // that is the table's last row makes this index throw, and the catch logs it.
                    var valueRow = chrome.TableGetRows(buildingCharacteristicsTable)[sketchHeaderRowIndex + 1];
                    hdCounty.YearBuilt = chrome.TableRowGetCells(valueRow)[yearBuiltHeaderColumnIndex].Text;
                    chrome.HighlightElement(chrome.TableRowGetCells(valueRow)[yearBuiltHeaderColumnIndex]);
                    hdCounty.SquareFeet = chrome.TableRowGetCells(valueRow)[baseSFHeaderColumnIndex].Text;
                    chrome.HighlightElement(chrome.TableRowGetCells(valueRow)[baseSFHeaderColumnIndex]);
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        /// <summary>
        /// Searches by parcel number when one is known and otherwise by the parsed street line,
        /// then submits the form. Any non-null parcel number, even an empty one, takes the PIN
        /// path. If the page reports no matching records, a modal message box blocks until the user
        /// dismisses it, the result is logged and Finished is set, which stops
        /// NavigatePropertyAppraiser from scraping further.
        /// </summary>
        private void FillAddress()
        {
            // STREET NAME
            this.infoBox.Update(browser.SafehWnd(), "Locating Property...", LogFileName);

            try
            {
                if (hdCounty.ParcelNumber != null)
                    browser.TextBoxByIdSetValue("PIN", hdCounty.ParcelNumber, "Highlight", "NoRegEx");
                else
                {
                    // Only the FullLine part of the parsed address is typed into the StreetName
                    // box.
                    StreetAddress streetAdress = CF.ParseAddress(hdCounty.Address);
                    if (browser.TextBoxByNameExists("StreetName", "NoRegEx"))
                        browser.TextBoxByNameSetValue("StreetName", streetAdress.FullLine, "Highlight", "NoRegEx");
                }
                
                this.infoBox.Update(browser.SafehWnd(), "Clicked Run Search Button", LogFileName);

                browser.ButtonByIdClick("submit_RecordSearch", "Highlight", "NoRegEx");

                // This text check runs right after the click, so it relies on the button click
                // returning after the results have rendered.
                if (browser.ElementByTextExists("No Matching Records Found", "UseRegEx"))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Address Not Found", LogFileName);
                    System.Windows.Forms.MessageBox.Show(
                       "The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.",
                       "Address Not Found",
                       System.Windows.Forms.MessageBoxButtons.OK);
                    Logging.writeLog("Address Not Found", LogFileName);

                    hdCounty.Finished = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        /// <summary>
        /// Strips leading "0" characters one at a time and stops at the first character that is not
        /// a zero. For example "0350" becomes "350". An empty string skips the loop and is returned
        /// as it is.
        /// </summary>
        private static string EliminateLeadingZeros(string Submitted)
        {
            string returnString = Submitted;
            for (int i = 0; i < returnString.Length; i++)
            {
                if (returnString.Substring(0, 1) == "0")
                    returnString = returnString.Substring(1);
                else
                    break;
            }
            return returnString;
        }

        // COUNTY TRANSLATION

        private void SetWallHeight()
        {
            // Wall Height - STD  Must be a number - 8 feet is assumed in the absence of any more information.
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // Only the exact code "STD" is mapped. Any other non-empty wall height is left
                // unchanged.
                switch (hdCounty.WallHeight)
                {
                    case ("STD"):
                        hdCounty.WallHeight = "8";
                        break;
                }
            }

            // After this method WallHeight is never empty: an empty value becomes "8".
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }
        }
        /// <summary>
        /// Runs Contains checks on the trimmed value, and a later match overwrites an earlier one.
        /// "CONCRETE PIERS" is checked last, so it wins over "SLAB" when both appear. A value that
        /// matches no check keeps its county text. An empty value becomes "Slab".
        /// </summary>
        private void SetFoundation()
        {
            // Foundation must also be in the XML as it appears here - no else statement needed - answers will remain out of the XML

            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                var countyValue = hdCounty.FoundationType.Trim();

                if (countyValue.Contains("CONC/ASPT"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (countyValue.Contains("SLAB") || countyValue.Contains("N/A") || countyValue.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }

                if (countyValue.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            if (string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                hdCounty.FoundationType = "Slab";
            }
        }
        private void SetFloors()
        {
            // Floors must also be in the XML as it appears here, in order for the transfer to happen.

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // Types are added in a fixed order: Carpet, Tile, Vinyl, Terrazzo. Each flag is
                // added at most once, so "CARPET2, CARPET3" still counts as one type.
                List<string> FlooringTypes = new List<string>();
                var countyValue = hdCounty.Flooring.Trim();

                // CARPET2, CARPET3, TERRAZZO, VINYL2

                if (countyValue.Contains("CARPET") || countyValue.Contains("CPT"))
                {
                    FlooringTypes.Add("Carpet");
                }
                if (countyValue.Contains("TILE"))
                {
                    FlooringTypes.Add("Tile");
                }
                if (countyValue.Contains("VINYL"))
                {
                    FlooringTypes.Add("Vinyl");
                }
                if (countyValue.Contains("TERRAZZO"))
                {
                    FlooringTypes.Add("Terrazzo");
                }

                // The number of types found sets each type's share. One type gets "100", two get
                // "50" each and three get "33" each. For example "CARPET2, TERRAZZO, VINYL2" gives
                // Carpet, Vinyl and Terrazzo "33". With all four types present none of the counts
                // match, so no share is written.
                foreach (String type in FlooringTypes)
                {
                    if (FlooringTypes.Count > 0)
                    {
                        switch (type)
                        {
                            case "Carpet":
                                // This break ends the switch case for a single type, so the two-
                                // and three-type checks below it are skipped.
                                if (FlooringTypes.Count == 1)
                                {
                                    hdCounty.Carpet = "100";
                                    break;
                                }
                                if (FlooringTypes.Count == 2)
                                    hdCounty.Carpet = "50";
                                else if (FlooringTypes.Count == 3)
                                    hdCounty.Carpet = "33";
                                break;

                            case "Tile":
                                if (FlooringTypes.Count == 1)
                                {
                                    hdCounty.Tile = "100";
                                    break;
                                }
                                if (FlooringTypes.Count == 2)
                                    hdCounty.Tile = "50";
                                else if (FlooringTypes.Count == 3)
                                    hdCounty.Tile = "33";
                                break;

                            case "Vinyl":
                                if (FlooringTypes.Count == 1)
                                {
                                    hdCounty.Vinyl = "100";
                                    break;
                                }
                                if (FlooringTypes.Count == 2)
                                    hdCounty.Vinyl = "50";
                                else if (FlooringTypes.Count == 3)
                                    hdCounty.Vinyl = "33";
                                break;

                            case "Terrazzo":
                                if (FlooringTypes.Count == 1)
                                {
                                    hdCounty.Terrazzo = "100";
                                    break;
                                }
                                if (FlooringTypes.Count == 2)
                                    hdCounty.Terrazzo = "50";
                                else if (FlooringTypes.Count == 3)
                                    hdCounty.Terrazzo = "33";
                                break;

                            default:
                                break;

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the use code text from GetDetails into structure type, units and families.
        /// MULTIFAMILY depends on UnitsInBuilding already holding "2" or "3". Any other unit count
        /// leaves the raw county text in StructureType, and Triplex sets no Families value. SINGLE
        /// FAM and MOBILE both force one unit and one family.
        /// </summary>
        private void SetStructureType()
        {
            // Structure type must also be in the XML as it appears here - no else statement needed - answers will remain out of the XML

            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                var countyValue = hdCounty.StructureType.Trim();

                if (countyValue.Contains("SINGLE FAM"))
                {
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                }

                if (countyValue.Contains("MULTIFAMILY"))
                {
                    // This compares the exact strings "2" and "3", so a value such as "02" or " 2"
                    // leaves StructureType unmapped.
                    if (hdCounty.UnitsInBuilding == "2")
                    {
                        hdCounty.StructureType = "Duplex";
                        hdCounty.Families = "2";
                    }

                    if (hdCounty.UnitsInBuilding == "3")
                    {
                        hdCounty.StructureType = "Triplex";
                    }
                }

                if (countyValue.Contains("MOBILE"))
                {
                    // UnitsInBuilding must be set here or it will remain blank forever.
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.StructureType = "Mobile Home";
                    hdCounty.Families = "1";
                    // A mobile home is treated as one story.
                    if (string.IsNullOrEmpty(hdCounty.Stories))
                        hdCounty.Stories = "1";

                }
            }
        }
        /// <summary>
        /// "CENTRAL" is checked first, so a value containing both words maps to "Yes". A value
        /// containing neither word is left unchanged.
        /// </summary>
        private void SetCentralHeatAndAir()
        {
            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                if (hdCounty.CentralHeatAndAir.Contains("CENTRAL"))
                    hdCounty.CentralHeatAndAir = "Yes";
                else if (hdCounty.CentralHeatAndAir.Contains("NONE"))
                    hdCounty.CentralHeatAndAir = "No";
            }
        }
        private void SetSquareFeet()
        {
            // Square Feet must be a number.
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                if (hdCounty.SquareFeet.Contains("*"))
                {
                    string[] yearBuilt = hdCounty.SquareFeet.Trim().Split('*');
                    foreach (string sqftitem in yearBuilt)
                    {
                        var sqftnopath = sqftitem;
                        int temp = CF.ConvertStringToInteger(sqftnopath);
                        temp = temp + temp;
                    }
                }
                // Keeps the text before the first space. For example "1500 SF" becomes "1500".
                if (hdCounty.SquareFeet.Contains(" "))
                {
                    string[] newsqftn = hdCounty.SquareFeet.Split(' ');
                    hdCounty.SquareFeet = newsqftn[0].Trim();  //  Since I only want the first number, this will remove the ones after the blank.
                }
            }
            // An empty value, including one left after a failed building read, becomes the
            // placeholder "USE SKETCH".
            if (string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                hdCounty.SquareFeet = "USE SKETCH";
            }
        }
        /// <summary>
        /// Keeps a whole number of stories unless the decimal part contains a 5. For example "1.00"
        /// splits into "1" and "00" and becomes "1". "1.5" and "1.50" are put back together
        /// unchanged. A value split into four parts by dots or by spaces takes the third part. An
        /// empty value becomes "1".
        /// </summary>
        private void SetStories()
        {
            // Stories must be a number.
            if (!string.IsNullOrEmpty(hdCounty.Stories))
            {
                if (hdCounty.Stories.Contains("."))
                {
                    string[] stories = hdCounty.Stories.TrimEnd().TrimStart().Split('.');
                    if (stories.Length == 2 && !stories[1].Contains("5"))
                    {
                        hdCounty.Stories = stories[0].Trim();
                    }
                    if (stories.Length == 2 && stories[1].Contains("5"))
                    {
                        // Joining the two parts again gives back the trimmed original text, so
                        // "1.50" stays "1.50".
                        hdCounty.Stories = stories[0] + "." + stories[1];
                    }
                    if (stories.Length == 4) //  Presumes this is the Mobile Home code
                    {
                        hdCounty.Stories = stories[2].Trim();
                    }
                }
                if (hdCounty.Stories.Contains(" "))
                {
                    string[] newstory = hdCounty.Stories.TrimEnd().TrimStart().Split(' ');  //  In case MOB HM occurs - may have to check other counties.
                    if (newstory.Length == 4)
                    {
                        hdCounty.Stories = newstory[2].Trim();  //  Assumes MOB HM does not have more than one story.  
                    }

                }
            }
            // This last item handles the MOB HM ending up with a blank because no blank appears between the last and the first for two inputs.
            else hdCounty.Stories = "1";
        }
        /// <summary>
        /// Any value containing "FLAT" becomes "Flat". Every other value is matched exactly and
        /// case-sensitively, so only "Gable" or "Hip" written just that way is kept. Anything else,
        /// such as "GABLE", becomes the default placeholder text.
        /// </summary>
        private void SetRoofShape()
        {
            // Roof Shape must also be in the XML as it appears here
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                var countyValue = "";
                if (hdCounty.RoofShape.Contains("FLAT")) countyValue = "Flat";
                if (string.IsNullOrEmpty(countyValue)) countyValue = hdCounty.RoofShape;

                switch (countyValue)
                {
                    case ("Gable"):
                        hdCounty.RoofShape = "Gable";
                        break;
                    case ("Hip"):
                        hdCounty.RoofShape = "Hip";
                        break;
                    case ("Flat"):
                        hdCounty.RoofShape = "Flat";
                        break;
                    default:
                        hdCounty.RoofShape = "USE BING";
                        break;
                }
            }
        }
        /// <summary>
        /// The checks run in sequence and a later match overwrites an earlier one. A value
        /// containing both a shingle code and "METAL" ends as "Metal". Values that match nothing
        /// keep their county text.
        /// </summary>
        private void SetRoofMaterial()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Roof Material without all caps is not recognized
                if (hdCounty.RoofMaterial.Contains("SHNG"))
                    hdCounty.RoofMaterial = "Composite Shingle";
                if (hdCounty.RoofMaterial.Contains("ASPH SHING"))
                    hdCounty.RoofMaterial = "Asphalt Shingle";
                if (hdCounty.RoofMaterial.Contains("METAL") || hdCounty.RoofMaterial.Contains("MTL"))
                    hdCounty.RoofMaterial = "Metal";
            }
        }
        /// <summary>
        /// Only the first match applies, so "CBS" or "STUCCO" wins over "BRICK" when both appear.
        /// Each match sets both the broad ConstructionType and the detailed Construction text. An
        /// unmatched value is left unchanged, and in that case Construction is not set here.
        /// </summary>
        private void SetConstructionType()
        {
            // Construction must also be in the XML as it appears here - no else statement needed - answers will remain out of the XML

            if (!string.IsNullOrEmpty(hdCounty.ConstructionType))
            {
                // Construction
                if (hdCounty.ConstructionType.Contains("STUCCO") || hdCounty.ConstructionType.Contains("CBS"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.ConstructionType.Contains("BRICK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.ConstructionType.Contains("HRDI PLK") || hdCounty.ConstructionType.Contains("HARDIE BRD"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.ConstructionType.Contains("ALUM SIDE"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }
            }
        }
        /// <summary>
        /// Labels the pool from the size found in the extra features. A number above 599 gives the
        /// large label, and any smaller number, such as 200, gives the 300 - 600 label. For example
        /// 600 is large and 450 is 300 - 600. If the conversion throws, the empty catch leaves Pool
        /// null. "None" is used only when both Pool and PoolSqFt are null.
        /// </summary>
        private void SetPool()
        {
            // Pools in square feet must always appear with no &lt greater than 600 or 300-600 for the logic to process properly in the XML.  Otherwise, could be 'None'.
            // Hardcoded to return 'Inground - large > 600 sq. ft.' for values greater than 599
            if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
            {
                try
                {
                    int PoolSize = 0;
                    // Convert.ToInt16 accepts only values up to 32767. Larger or non-numeric text
                    // throws into the empty catch below.
                    PoolSize = Convert.ToInt16(CF.GetNumbersOnly(hdCounty.PoolSqFt));
                    if (PoolSize > 599)
                    {
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                    }
                    else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                }
                catch { }
            }

            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";
            // The enclosure flag needs an enclosure size and any non-empty Pool text, which
            // includes "None" when it was set just above.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.Pool))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }
            else
            {
                hdCounty.PoolScreenedEnclosure = false;
            }
        }
        /// <summary>
        /// Only the first matching test applies. "Carport" is matched case-sensitively in mixed
        /// case. Any other non-empty garage text falls through to "Attached", and an empty value
        /// becomes "None", so GarageType1 is never left empty.
        /// </summary>
        private void SetGarage()
        {
            // Garage XML options are:  None, Attached, Detached
            // Here the options are GDF-GOOD DETACHED FRAME GARAGE, and GAVF-GOOD ATTCHED FRAME GARAGE.  - Changed definition of GDF to Detached and GAVF to Attached For residential.  9/02/2015.
            // They do use the word CARPORT on some exemptions outbuildings though, which we don't do, but that on the residential structure might be "ATTACHED" and thus it should be exemtioned.

            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                if (hdCounty.Garage.Contains("GDF"))
                {
                    hdCounty.GarageType1 = "Detached";
                }
                else if (hdCounty.Garage.Contains("GAF") || hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    hdCounty.GarageType1 = "Attached";
                }
                else if (hdCounty.Garage.Contains("Carport"))
                {
                    hdCounty.GarageType1 = "Carport";
                }
                else hdCounty.GarageType1 = "Attached";
            }
            if (string.IsNullOrEmpty(hdCounty.GarageType1)) hdCounty.GarageType1 = "None";
        }
        /// <summary>
        /// Each check re-reads FoundationShape, but the mapped labels contain none of the
        /// upper-case keywords, so the first match in the listed order decides the result. For
        /// example "IRREGULAR L SHAPE" becomes "13+ Corners - Irregular/Complex". Unmatched values
        /// keep their county text.
        /// </summary>
        private void SetFoundationShape()
        {
            // Foundation Shape options are:  IRREGULAR, RECTANGLE, SQUARE
            // Here the options are:  IRREGULAR, L SHAPE, RECTANGLE, SQUARE, T SHAPE, U SHAPE, and Z SHAPE
            // XML uses the expanded foundation shapes for corner calculations - 7-20-15

            if (!string.IsNullOrEmpty(hdCounty.FoundationShape))
            {
                if (hdCounty.FoundationShape.Contains("IRREGULAR"))
                {
                    hdCounty.FoundationShape = "13+ Corners - Irregular/Complex";
                }
                if (hdCounty.FoundationShape.Contains("SQUARE") || hdCounty.FoundationShape.Contains("RECTANGLE"))
                {
                    hdCounty.FoundationShape = "4-5 Corners - Square/Rectangle";
                }
                if (hdCounty.FoundationShape.Contains("L SHAPE"))
                {
                    hdCounty.FoundationShape = "6-7 Corners - L Shape";
                }
                if (hdCounty.FoundationShape.Contains("T SHAPE") || hdCounty.FoundationShape.Contains("U SHAPE") || hdCounty.FoundationShape.Contains("Z SHAPE"))
                {
                    hdCounty.FoundationShape = "8-10 Corners - T,U,Z Shape";
                }
                if (hdCounty.FoundationShape.Contains("H SHAPE"))
                {
                    hdCounty.FoundationShape = "11-12 Corners - H or Custom Shape";
                }
            }
        }
        /// <summary>
        /// Turns each porch, deck and patio field into labeled entries added to PorchDeckPatio.
        /// Star-separated fields give one entry per non-empty piece, and empty pieces are skipped.
        /// For example the Patios text "120*80*" splits into "120", "80" and "", which adds "Patio
        /// - Open,120 sf" and "Patio - Open,80 sf". The labels' spacing and commas differ between
        /// kinds, so each format string is used exactly as written.
        /// </summary>
        private void SetDeckPatio()
        {
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] x = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (string Porch in x)
                    {
                        if (!string.IsNullOrEmpty(Porch) && Porch != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + Porch + " sf");
                        }
                    }
                }
                else
                {
                    var Porch = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + Porch.ToString() + " sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] x = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (string Porch in x)
                    {
                        if (!string.IsNullOrEmpty(Porch) && Porch != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + Porch + " sf");
                        }
                    }
                }
                else
                {
                    var Porch = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + Porch.ToString() + " sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] x = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (string Porch in x)
                    {
                        if (!string.IsNullOrEmpty(Porch) && Porch != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + Porch + " sf");
                        }
                    }
                }
                else
                {
                    var Porch = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + Porch.ToString() + " sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] x = hdCounty.Deck.Trim().Split('*');
                    foreach (string Deck in x)
                    {
                        if (!string.IsNullOrEmpty(Deck) && Deck != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + Deck + " sf");
                        }
                    }
                }
                else
                {
                    var Deck = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + Deck.ToString() + " sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] x = hdCounty.Patios.Trim().Split('*');
                    foreach (string Patios in x)
                    {
                        if (!string.IsNullOrEmpty(Patios))
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open," + Patios + " sf");
                        }
                    }
                }
                else
                {
                    var Patio = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open," + Patio.ToString() + " sf");
                }
            }
        }
        /// <summary>
        /// An empty value becomes "None". Otherwise the digits 1, 2 and 3 are checked in that
        /// order, and the first digit found wins because the field is overwritten with that single
        /// digit. For example "12" becomes "1". A value with none of these digits, such as "4", is
        /// left unchanged.
        /// </summary>
        private void SetFireplace()
        {
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
            {
                hdCounty.Fireplaces = "None";
            }
            else if (!string.IsNullOrEmpty(hdCounty.Fireplaces))
            {
                if (hdCounty.Fireplaces.Contains("1"))
                    hdCounty.Fireplaces = "1";
                if (hdCounty.Fireplaces.Contains("2"))
                    hdCounty.Fireplaces = "2";
                if (hdCounty.Fireplaces.Contains("3"))
                    hdCounty.Fireplaces = "3";
            }
        }
        private void SetPurchasePricePurchaseDate()
        {
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // A month/year date in two parts gets day 01 inserted, so "6/2015" becomes
                // "6/01/2015". A full date has three parts and is left as it is.
                if (hdCounty.PurchaseDate.Contains('/'))
                {
                    string[] x = hdCounty.PurchaseDate.Trim().Split('/');
                    if (x.Length == 2)
                    {
                        hdCounty.PurchaseDate = x[0] + "/01/" + x[1];
                    }
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // Removes "$", then joins the price only when it has exactly one comma, and then
                // drops ".00". For example "$125,000.00" becomes "125000". A price with two
                // commas, such as "1,250,000", keeps its commas.
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(","))
                {
                    string[] x = hdCounty.PurchasePrice.Trim().Split(',');
                    if (x.Length == 2)
                    {
                        hdCounty.PurchasePrice = x[0] + x[1];
                        if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
                    }
                }
            }
        }

        //  Private Utility functions
        private string FormatParcelNumber(string submitted)
        {
            // The parcel number is followed by the property address in parentheses; only the digits before it are kept.

            if (!string.IsNullOrEmpty(submitted))
            {
                // Everything from the first "(" onward is cut before CF.GetNumbersOnly filters the
                // rest. For example "1-23-45 (123 MAIN ST)" becomes "1-23-45 " before that
                // filtering. Null or empty input returns an empty string.
                int pos = submitted.IndexOf("(");
                if (pos >= 0)
                    submitted = submitted.Substring(0, pos);
                return CF.GetNumbersOnly(submitted);
            }
            else
                return string.Empty;
        }
    }
}
