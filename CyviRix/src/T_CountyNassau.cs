/*
 * Drives a browser through a county property appraiser search site to fill a HomeDetails record,
 * then rewrites the county's own wording into the values the rest of the program uses.
 * NavigatePropertyAppraiser runs the address search when the search box is present, and reads the
 * detail page only when wp is true. Each table on the detail page is routed by its text to one
 * reader, which writes raw strings into hdCounty or, for flooring, porches, decks and garages,
 * appends to lists held on the instance. CountySpecificTranslator later maps those raw strings
 * through the lookup methods and turns the collected lists into entries, so it only sees what the
 * readers gathered earlier on the same object. Every table reader works only when the browser is
 * an AutomateChrome.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Nassau Automator
    /// </summary>
    public sealed class T_CountyNassau : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// StructuralTable appends one entry here for each INTERIOR FLOORING row it reads.
        /// </summary>
        private List<string> flooringList = new List<string>();
        /// <summary>
        /// Pairs of sub-area code and raw area text from SubAreasTable for the porch, deck, patio
        /// and balcony codes; CountySpecificTranslator turns each usable pair into a PorchDeckPatio
        /// entry.
        /// </summary>
        private List<Tuple<string, string>> porchDeckPatioList = new List<Tuple<string, string>>();
        /// <summary>
        /// Same shape as porchDeckPatioList but for garage and carport codes;
        /// CountySpecificTranslator turns each usable pair into a Garages item in
        /// hdCounty.GarageList.
        /// </summary>
        private List<Tuple<string, string>> garageCarportList = new List<Tuple<string, string>>();

        /// <summary>
        /// Passes everything to the base constructor; the browser defaults to Chrome, and only the
        /// AutomateChrome path in this class reads any data from the site.
        /// </summary>
        public T_CountyNassau(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        #region Overrides

        /// <summary>
        /// Fixed county name exposed through the base class property.
        /// </summary>
        public override string CountyName { get => "Nassau"; }

        /// <summary>
        /// Supplies the fixed start page of the county search site.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://search.ncpafl.com/";
        }

        /// <summary>
        /// Two-stage entry: the search runs only while the page still shows a text box named
        /// search_str, and the detail page is read only if wp is true, either set by this search or
        /// left from before when the search box was absent.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            if (browser.TextBoxByNameExists("search_str"))
                SearchPage();

            if (wp)
            {
                CF.WaitUsingTicks(1);
                PropertyDetailsPage();
            }
        }

        /// <summary>
        /// Types a street address built from the parsed hdCounty.Address, then inspects the result
        /// grid: a single data row with a link is opened automatically, several rows make the user
        /// choose, and no usable row shows an error. Any exception is logged and leaves wp as it
        /// was at that point.
        /// </summary>
        private void SearchPage()
        {
            try
            {
                browser.BringToFront();
                // The tab with id tab1 is clicked before typing, and the search box is then
                // addressed by name together with index 1.
                browser.ElementByIdClick("tab1");
                CF.WaitUsingTicks(2);

                //Parse the address
                StreetAddress streetAddress = CF.ParseAddress(hdCounty.Address);
                
                //Fix for St.Mary's as the address is SAINT
                if (!string.IsNullOrWhiteSpace(streetAddress.StreetName) && streetAddress.StreetName.ToUpper().Contains("SAINT"))
                    streetAddress.StreetName = streetAddress.StreetName.ToUpper().Replace("SAINT", "ST");

                // Only the number, optional pre-direction and street name are sent; suffix,
                // post-direction and unit are left out. Example: number 12, direction N, name
                // "Saint Johns" becomes "12 N ST JOHNS", because the SAINT replacement also
                // upper-cases the whole name; with no direction it becomes "12 ST JOHNS".
                string streetAddressToEnter = streetAddress.StreetNumber + " ";

                if (!string.IsNullOrWhiteSpace(streetAddress.PreStreetDirection))
                    streetAddressToEnter += streetAddress.PreStreetDirection + " ";

                streetAddressToEnter += streetAddress.StreetName;

                infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName);
                browser.TextBoxByNameAndIndexSetValue("search_str", 1, streetAddressToEnter, "PressEnter");
                CF.WaitUsingTicks(2);

                //Auto Search Based on ADDRESS
                AutomateChrome chrome = browser as AutomateChrome;
                // The result grid is only read through the Chrome driver; with another browser
                // type the address is typed but nothing is picked and wp is not changed here.
                if (chrome != null)
                {
                    // FindElements is checked first so that a page without a grid2 element skips
                    // this branch instead of throwing from FindElement.
                    if (chrome._driver.FindElements(By.ClassName("grid2")).Count > 0)
                    {
                        IWebElement tableElement = chrome._driver.FindElement(By.ClassName("grid2"));
                        ReadOnlyCollection<IWebElement> rowElements = tableElement.FindElements(By.TagName("tr"));

                        //1 Row means its the heading.  It auto clicks if only 1 row of values are found
                        //  Heading row [Parcel No(condo), OWNER/ACCOUNT#, LocationAddress, DORCode, Subdivision]

                        //2 Row means 1 record was found and its the same as above
                        if (rowElements.Count == 2)
                        {
                            ReadOnlyCollection<IWebElement> columnElements = rowElements[1].FindElements(By.TagName("td"));
                            // The record is opened only when the first cell holds a link; the cell
                            // text is stored as ParcelNumber before the click, while the grid row
                            // is still on the page.
                            if (columnElements[0].FindElements(By.TagName("a")).Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Parcel Number For Property", LogFileName);
                                hdCounty.ParcelNumber = columnElements[0].Text.Trim();
                                columnElements[0].FindElements(By.TagName("a"))[0].Click();
                                CF.WaitUsingTicks(4);
                                // Setting wp and returning here skips both the multi-row prompt
                                // and the not-found message below.
                                wp = true;
                                return;
                            }
                        }

                        //More than 2 rows means multiple records found and you need to choose which ones
                        if (rowElements.Count > 2)
                        {
                            // The unit from Address2 is shown to the user when present, since the
                            // typed search text carries no unit.
                            if (string.IsNullOrWhiteSpace(hdCounty.Address2))
                                infoBox.Update(browser.SafehWnd(), "Click The Parcel Number to Load Home Details..", LogFileName, true);
                            else
                                infoBox.Update(browser.SafehWnd(), "Click The Parcel Number to Load Home Details.  Unit number is " + hdCounty.Address2, LogFileName, true);
                            DateTime startTime = DateTime.Now;
                            // The loop ends when an element with id propUsage exists or
                            // CF.ElapsedTime for startTime reaches 35; each pass waits and
                            // re-attaches the browser to a page matched by the given URL text with
                            // the arguments 1 and true.
                            while (rowElements.Count > 2 && chrome._driver.FindElements(By.Id("propUsage")).Count == 0 && CF.ElapsedTime(startTime) < 35)
                            {
                                CF.WaitUsingTicks(2);
                                browser.AttachToPageByURL("roktech.net/NassauSearch/ISRecentSales", 1, true);
                            }
                            // wp becomes true whichever condition ended the loop, so
                            // PropertyDetailsPage runs next and itself checks for the
                            // parcel-detail div before reading.
                            wp = true;
                        }

                        else if (rowElements.Count < 3)
                        {
                            CF.WaitUsingTicks(2);
                            wp = false;
                            infoBox.Update(browser.SafehWnd(), "Address not found", LogFileName);
                            MessageBox.Show("Address not found.  Verify Address and try again or use Zillow (Alt Source Link) to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logs the message and stack trace; wp keeps whatever value it had when the
                // failure happened.
                Logging.writeLog("Error in FindHome Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Runs only when a div with class parcel-detail exists and the browser is an
        /// AutomateChrome. Each non-empty table goes to the first reader whose marker text it
        /// contains, tested in the order below, so a table holding both "Use Code" and "Sale Price"
        /// is read only as a summary. Tables matching no marker are ignored.
        /// </summary>
        private void PropertyDetailsPage()
        {
            if (browser.DivByClassExists("parcel-detail", "NoRegEx"))
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName);

                    //Find all tables
                    ReadOnlyCollection<IWebElement> tableElements;

                    tableElements = chrome._driver.FindElements(By.TagName("Table"));

                    foreach (IWebElement tableElement in tableElements)
                    {
                        // Blank tables are skipped first because every marker test below works on
                        // the table's Text.
                        if (string.IsNullOrWhiteSpace(tableElement.Text))
                            continue;
                        else if (tableElement.Text.Contains("Use Code"))
                            SummaryTable(chrome, tableElement);
                        else if (tableElement.Text.Contains("Sale Price"))
                            SalesTable(chrome, tableElement);
                        else if (tableElement.Text.Contains("Year Built"))
                            BuildingTable(chrome, tableElement);
                        else if (tableElement.Text.Contains("Details"))
                            StructuralTable(chrome, tableElement);
                        else if (tableElement.Text.Contains("Percent of Base"))
                            SubAreasTable(chrome, tableElement);
                    }
                }
            }
        }

        /// <summary>
        /// Reads label and value rows in which the label is a th and the value is the single td.
        /// Only SUBDIVISION is taken; other labels fall through the switch. A row without a th
        /// makes FindElement throw, and the empty catch turns that into a skipped row.
        /// </summary>
        private void SummaryTable(AutomateChrome chrome, IWebElement t)
        {
            ReadOnlyCollection<IWebElement> rowElements = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowElements)
            {
                try
                {
                    ReadOnlyCollection<IWebElement> columnElements = row.FindElements(By.TagName("td"));
                    IWebElement valueElement = row.FindElement(By.TagName("th"));

                    // Rows with any td count other than one, or with an empty value, are skipped.
                    if (columnElements.Count != 1 || string.IsNullOrWhiteSpace(columnElements[0].Text))
                        continue;

                    switch (valueElement.Text.Trim().ToUpper())
                    {
                        case "SUBDIVISION":
                            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName);
                            chrome.HighlightElement(columnElements[0]);
                            hdCounty.Subdivision = columnElements[0].Text.Trim();
                            break;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Scans sale rows with exactly six cells, reading the date from column 1 and the price
        /// from column 4, and stops at the first row whose price number is above 10000, so the
        /// purchase comes from the first such row in page order.
        /// </summary>
        private void SalesTable(AutomateChrome chrome, IWebElement t)
        {
            ReadOnlyCollection<IWebElement> rowElements = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowElements)
            {
                try //Top row
                {
                    ReadOnlyCollection<IWebElement> columnElements = row.FindElements(By.TagName("td"));
                    // Example: a price whose CF.GetNumbersOnly result converts to 10000 is
                    // skipped, while 10001 is accepted and ends the scan.
                    if (columnElements.Count != 6 || CF.ConvertStringToInteger(CF.GetNumbersOnly(columnElements[4].Text)) <= 10000)
                        continue;

                    infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", LogFileName);
                    chrome.HighlightElement(columnElements[1]);
                    // PurchaseDate is rewritten as MM/dd/yyyy only when DateTime.TryParse accepts
                    // the text under the current culture; otherwise it keeps its earlier value
                    // while the price below is still set.
                    if (DateTime.TryParse(columnElements[1].Text.Trim(), out DateTime saleDate))
                        hdCounty.PurchaseDate = saleDate.ToString("MM/dd/yyyy");

                    infoBox.Update(browser.SafehWnd(), "Getting Purchase Price", LogFileName);
                    chrome.HighlightElement(columnElements[4]);
                    // Split(',')[0] keeps only the text before the first comma of the
                    // CF.GetNumbersAndDecimalOnly result; with no comma the whole string is kept.
                    hdCounty.PurchasePrice = CF.GetNumbersAndDecimalOnly(columnElements[4].Text.Trim()).Split(',')[0];
                    break; //found highest sale return
                }
                catch { } //handle the exception as not found.
            }
        }

        /// <summary>
        /// Takes the first row with exactly three cells, reading square feet from column 0 and year
        /// built from column 1, both through CF.GetNumbersOnlyOrReturnEmpty; rows with other cell
        /// counts are skipped.
        /// </summary>
        private void BuildingTable(AutomateChrome chrome, IWebElement t)
        {
            ReadOnlyCollection<IWebElement> rowElements = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowElements)
            {
                try
                {
                    ReadOnlyCollection<IWebElement> columnElements = row.FindElements(By.TagName("td"));
                    if (columnElements.Count != 3)
                        continue;

                    infoBox.Update(browser.SafehWnd(), "Getting Square Feete", LogFileName);
                    chrome.HighlightElement(columnElements[0]);
                    hdCounty.SquareFeet = CF.GetNumbersOnlyOrReturnEmpty(columnElements[0].Text);

                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                    chrome.HighlightElement(columnElements[1]);
                    hdCounty.YearBuilt = CF.GetNumbersOnlyOrReturnEmpty(columnElements[1].Text);
                    
                    // Any later three-cell row in the same table is never read, so only the first
                    // one counts.
                    break; //Found year built, return.
                }
                catch { } //handle the exception as not found.
            }
        }

        /// <summary>
        /// Reads four-cell rows, using column 1 as the label and, for most labels, column 3 as the
        /// value. Labels are trimmed and upper-cased before matching, unmatched labels are ignored,
        /// and values are stored raw for CountySpecificTranslator to map later.
        /// </summary>
        private void StructuralTable(AutomateChrome chrome, IWebElement t)
        {
            ReadOnlyCollection<IWebElement> rowElements = t.FindElements(By.TagName("tr"));
            foreach (IWebElement row in rowElements)
            {
                try
                {
                    ReadOnlyCollection<IWebElement> columnElements = row.FindElements(By.TagName("td"));
                    // Rows of another width, and rows with an empty label, are skipped.
                    if (columnElements.Count != 4 || string.IsNullOrWhiteSpace(columnElements[1].Text))
                        continue;

                    switch (columnElements[1].Text.Trim().ToUpper())
                    {
                        case "EXTERIOR WALL":
                            infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.Construction = columnElements[3].Text.Trim();
                            break;
                        case "ROOF STRUCTURE":
                            infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.RoofShape = columnElements[3].Text.Trim();
                            break;
                        case "ROOF COVER":
                            infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.RoofMaterial = columnElements[3].Text.Trim();
                            break;
                        // INTERIOR WALL and BEDROOMS are matched only so that they are ignored.
                        case "INTERIOR WALL":
                            break;
                        case "INTERIOR FLOORING":
                            infoBox.Update(browser.SafehWnd(), "Getting Flooring", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            // Each flooring row adds one entry, so several floor types give
                            // several entries.
                            flooringList.Add(columnElements[3].Text.Trim());
                            break;
                        case "AIR CONDITIONING":
                            infoBox.Update(browser.SafehWnd(), "Getting Central Air", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.CentralHeatAndAir = columnElements[3].Text.Trim();
                            break;
                        case "HEATING TYPE":
                            infoBox.Update(browser.SafehWnd(), "Getting Heat Source", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.PrimaryHeatSource = columnElements[3].Text.Trim();
                            break;
                        case "BEDROOMS":
                            break;
                        // Bathrooms is the one label whose value comes from column 2 rather than
                        // column 3; text such as "2.5" is split into full and half baths later in
                        // CountySpecificTranslator.
                        case "BATHROOMS":
                            infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName);
                            chrome.HighlightElement(columnElements[2]);
                            hdCounty.FullBathCount = columnElements[2].Text.Trim();
                            break;
                        case "FRAME":
                            infoBox.Update(browser.SafehWnd(), "Getting Construction Type", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.ConstructionType = columnElements[3].Text.Trim();
                            break;
                        case "STORIES":
                            infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                            chrome.HighlightElement(columnElements[3]);
                            hdCounty.Stories = columnElements[3].Text.Trim();
                            break;
                    }
                }
                catch { } //handle the exception as not found.
            }
        }

        /// <summary>
        /// Collects four-cell sub-area rows, with the code in column 0 and its area in column 1,
        /// into the porch-type or garage-type list; any other code is skipped. The switch compares
        /// the upper-cased code while the tuple stores the trimmed text as read, and the type
        /// lookups later compare with exact case.
        /// </summary>
        private void SubAreasTable(AutomateChrome chrome, IWebElement t)
        {
            ReadOnlyCollection<IWebElement> rowElements = t.FindElements(By.TagName("tr"));

            foreach (IWebElement row in rowElements)
            {
                try
                {
                    ReadOnlyCollection<IWebElement> columnElements = row.FindElements(By.TagName("td"));
                    if (columnElements.Count != 4 || string.IsNullOrWhiteSpace(columnElements[0].Text))
                        continue;

                    switch (columnElements[0].Text.Trim().ToUpper())
                    {
                        // This set is the same one GetPorchDeckPatioType maps, so any code stored
                        // here in upper case gets a non-empty type.
                        case "FEP":
                        case "FOP":
                        case "FSP":
                        case "HXE":
                        case "HXP":
                        case "HXS":
                        case "UEP":
                        case "UOP":
                        case "USP":
                        case "DCC":
                        case "DCK":
                        case "DCX":
                        case "HXK":
                        case "HXO":
                        case "PTO":
                        case "BAL":
                        case "HXY":
                            infoBox.Update(browser.SafehWnd(), "Getting Porch/Deck/Patio/Balcony", LogFileName);
                            chrome.HighlightElement(columnElements[0]);
                            chrome.HighlightElement(columnElements[1]);
                            porchDeckPatioList.Add(Tuple.Create(columnElements[0].Text.Trim(), columnElements[1].Text.Trim()));
                            break;
                        // This set is the same one GetGarageCarportType maps, so any code stored
                        // here in upper case gets a non-empty type.
                        case "FGR":
                        case "HXG":
                        case "UGR":
                        case "FDG":
                        case "UDG":
                        case "FCP":
                        case "HXC":
                        case "UCP":
                            infoBox.Update(browser.SafehWnd(), "Getting Garage/Carport", LogFileName);
                            chrome.HighlightElement(columnElements[0]);
                            chrome.HighlightElement(columnElements[1]);
                            garageCarportList.Add(Tuple.Create(columnElements[0].Text.Trim(), columnElements[1].Text.Trim()));
                            break;
                    }
                }
                catch { } //handle the exception as not found.
            }
        }

        /// <summary>
        /// Shows no message for this county; the override returns at once.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            return;
        }

        /// <summary>
        /// Maps the raw county strings into program values, skipping each blank field, and always
        /// returns true. ConstructionType is translated before Construction because GetConstruction
        /// compares hdCounty.ConstructionType with "Frame", a value that raw WOOD FRAME only takes
        /// after translation.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            //ConstructionType
            if (!string.IsNullOrWhiteSpace(hdCounty.ConstructionType))
                hdCounty.ConstructionType = GetConstructionType(hdCounty.ConstructionType);

            //Construction
            if (!string.IsNullOrWhiteSpace(hdCounty.Construction))
                hdCounty.Construction = GetConstruction(hdCounty.Construction);

            //RoofShape
            if (!string.IsNullOrWhiteSpace(hdCounty.RoofShape))
                hdCounty.RoofShape = GetRoofShape(hdCounty.RoofShape);

            //RoofMaterial
            if (!string.IsNullOrWhiteSpace(hdCounty.RoofMaterial))
                hdCounty.RoofMaterial = GetRoofMaterial(hdCounty.RoofMaterial);

            //CentralHeatAndAir
            if (!string.IsNullOrWhiteSpace(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = GetCentralHeatAndAir(hdCounty.CentralHeatAndAir);

            //PrimaryHeatSource
            if (!string.IsNullOrWhiteSpace(hdCounty.PrimaryHeatSource))
                hdCounty.PrimaryHeatSource = GetPrimaryHeatSource(hdCounty.PrimaryHeatSource);

            //Baths
            if (!string.IsNullOrWhiteSpace(hdCounty.FullBathCount))
            {
                // Example: "2.5" splits into "2" and "5", so FullBathCount becomes "2"; a half
                // bath is added only when the part after the first dot converts through
                // CF.ConvertStringToInteger to more than zero, and HalfBathCount is then always
                // "1". "2" has no second part and gives no half bath.
                string[] bathParts = hdCounty.FullBathCount.Split('.');
                hdCounty.FullBathCount = bathParts[0].Trim();
                hdCounty.FullBathType = "Full Builders Grade";
                if (bathParts.Length > 1 && CF.ConvertStringToInteger(bathParts[1]) > 0)
                {
                    hdCounty.HalfBathCount = "1";
                    hdCounty.HalfBathType = "Half Builders Grade";
                }
            }

            //Stories
            if (!string.IsNullOrWhiteSpace(hdCounty.Stories))
                hdCounty.Stories = GetStories(hdCounty.Stories);

            //PorchDeckPatioList
            if (porchDeckPatioList.Count > 0)
            {
                // A pair is kept only when its area converts above zero and its code maps to a
                // type; code FOP with area 120 gives "Porch - Open , 120sf".
                foreach (Tuple<string, string> p in porchDeckPatioList)
                {
                    string porchDeckPatioType = GetPorchDeckPatioType(p.Item1);
                    string squareFeetValue = p.Item2;
                    if (CF.ConvertStringToInteger(squareFeetValue) > 0 && !string.IsNullOrWhiteSpace(porchDeckPatioType))
                        hdCounty.PorchDeckPatio.Add(porchDeckPatioType + " , " + squareFeetValue + "sf");
                }
            }

            //GarageCarportList
            if (garageCarportList.Count > 0)
            {
                // Same filter as for porches; each kept pair becomes a Garages built from the
                // mapped type, the raw area text and true.
                foreach (Tuple<string, string> gc in garageCarportList)
                {
                    string garageCarportType = GetGarageCarportType(gc.Item1);
                    string squareFeetValue = gc.Item2;
                    if (CF.ConvertStringToInteger(squareFeetValue) > 0 && !string.IsNullOrWhiteSpace(garageCarportType))
                        hdCounty.GarageList.Add(new Garages(garageCarportType, squareFeetValue, true));
                }
            }

            return true;
        }

        /// <summary>
        /// Maps the raw FRAME value by exact, case-sensitive match; the listed steel-type values
        /// become empty, and any unlisted value is returned unchanged.
        /// </summary>
        private string GetConstructionType(string constructionType)
        {
            switch (constructionType)
            {
                #region Frame

                case "TYP": return "Masonry";
                case "TYP WD":
                case "WOOD FRAME": return "Frame";
                    #endregion
                    #region Concrete

                case "MASONRY":
                case "REIN CONC": return "Masonry";
                    #endregion
                    #region Steel Frame
                case "STEEL":
                case "FIREPROOF":
                case "SPECIAL":
                case "METAL STUD": return "";
                    #endregion

            }
            return constructionType;
        }

        /// <summary>
        /// Maps exterior wall text by exact match. The grade words NONE through ABOVE AVG depend on
        /// the already translated ConstructionType: "Frame" gives "Frame", and anything else, empty
        /// included, gives "Concrete Block". GLASS THRM becomes empty and unlisted values pass
        /// through unchanged.
        /// </summary>
        private string GetConstruction(string construction)
        {
            switch (construction)
            {
                #region Glass
                case "GLASS THRM": return "";
                    #endregion
                    #region Block
                case "NONE":
                case "MINIMUM":
                case "BELOW AVG.":
                case "AVERAGE":
                case "ABOVE AVG": return hdCounty.ConstructionType == "Frame" ? "Frame" : "Concrete Block";
                case "CONC BLOCK": return "Concrete Block";
                case "CB STUCCO": return "Concrete Block - Stucco";
                case "REINF CONC": return "Superior";
                #endregion
                #region Solid Masonry
                case "STONE": return "Solid Stone";
                case "CEMENT BRK":
                case "COMMON BRK": return "Solid Brick";
                #endregion
                #region Wood Frame
                case "WD FR STUC": return "Frame - Stucco";
                case "PREFIN MTL":
                case "CORG METAL":
                case "MOD METAL":
                case "AL SIDING": return "Aluminum Siding";
                case "PREFAB PNL":
                case "PRECAST PN":
                case "VINYL": return "Vinyl Siding";
                case "BD/BTN AVG":
                case "BD/BATTEN":
                case "CEDAR":
                case "LAP SIDING":
                case "SINGLE SID":
                case "WALL BOARD":
                case "WD SHINGLE":
                case "WD ON PLY": return "Wood Siding";
                case "HARDIE BRD": return "Hardiplank Siding";
                #endregion
                #region Brick Veneer
                case "FACE BRICK": return "Brick Veneer";
                    #endregion
                    #region Log 
                case "LOG": return "Logs";                    
                    #endregion
                    #region Asbestos
                case "ASB SHINGLE":
                case "CORG ASB": return "Asbestos";
                    #endregion
            }
            return construction;
        }

        /// <summary>
        /// FLAT and REINFO/CON become "Flat"; GABLE/HIP leaves the switch and is returned unchanged
        /// like any unlisted value, while the other listed shapes become empty.
        /// </summary>
        private string GetRoofShape(string roofShape)
        {
            switch (roofShape)
            {
                case "FLAT":
                case "REINFO/CON": return "Flat";
                case "GABLE/HIP": break;
                case "WOOD TRUSS":
                case "SAWTOOTH":
                case "MANSARD":
                case "GAMBREL":
                case "IRREGULAR":
                case "RIDGE FRME":
                case "STREEL FRME":
                case "BOWSTRTRUS":
                case "P-STRESS C":
                case "HIGH PITCH":
                case "DOME":
                case "COMBO EXT":
                case "SHED": return "";
            }

            return roofShape;
        }

        /// <summary>
        /// Maps roof cover by exact match, with several different codes sharing "Other"; unlisted
        /// values are returned unchanged.
        /// </summary>
        private string GetRoofMaterial(string roofMaterial)
        {
            switch (roofMaterial)
            {
                case "MINIMUM":
                case "ROLL COMP":
                case "COMP SHNGL": return "Composite Shingle";
                case "BUILT-UP": return "Tar and Gravel";
                case "CORG ASB":
                case "ASB SHINGL": return "Other";
                case "CONC TILE": return "Tile-Concrete";
                case "CLAY TILE": return "Tile";
                case "CEDAR SHAK":
                case "WD SHINGLE": return "Wood Shingle";
                case "SLATE": return "Flat Tile";
                case "STAND SEAM":
                case "MODULAR MT": return "Other";
            }
            return roofMaterial;
        }

        /// <summary>
        /// Reduces the listed air conditioning values to "Yes" or "No"; an unlisted value is
        /// returned as read.
        /// </summary>
        private string GetCentralHeatAndAir(string centralHeatAndAir)
        {
            switch (centralHeatAndAir)
            {
                case "NONE":
                case "WINDOW":
                case "N/A":
                case "CHILL WTR": return "No";
                case "CENTRAL":
                case "ROOF TOP":
                case "ENG CENTRAL":
                case "ENG PACKGE":
                case "ENG SPLIT": return "Yes";
            }
            return centralHeatAndAir;
        }

        /// <summary>
        /// Listed heat values become "None" or "Electric", or empty for the water, steam and
        /// radiant types; unlisted values pass through.
        /// </summary>
        private string GetPrimaryHeatSource(string primaryHeatSource)
        {
            switch (primaryHeatSource)
            {
                case "NONE":
                case "CONVECTION": return "None";
                case "FORCED AIR":
                case "ENG F AIR":
                case "AIR DUCTED": return "Electric";
                case "HOT WATER":
                case "STEAM":
                case "RAD ELEC":
                case "RAD WATER":
                case "ENG H WATR":
                case "ENG STEAM":
                case "ENG RADIAT": return "";
            }
            return primaryHeatSource;
        }

        /// <summary>
        /// Keeps 1.5 and 2.5 as half storeys; any other value is rounded up with Math.Ceiling,
        /// capped at 70, and blanked when not above zero. Example: a value converting to 1.2
        /// becomes "2", and one converting to 85 becomes "70".
        /// </summary>
        private string GetStories(string stories)
        {
            stories = CF.GetNumbersAndDecimalOnly(stories);
            double storiesVal;
            switch (stories)
            {
                case "1.5": return "1.5";
                case "2.5": return "2.5";
                default:
                    storiesVal = Math.Ceiling(CF.ConvertStringToDouble(stories));
                    if (storiesVal <= 0) return "";
                break;
            }
            // A whole double such as 3 prints as "3"; the split keeps only the text before a dot
            // should one appear.
            return storiesVal > 70 ? "70" : storiesVal.ToString().Split('.')[0];
        }

        /// <summary>
        /// Maps a sub-area code to a porch, deck, patio or balcony label; an unknown code gives
        /// empty, which CountySpecificTranslator uses to drop the pair.
        /// </summary>
        private string GetPorchDeckPatioType(string item1)
        {
            switch(item1)
            {
                case "FOP":
                case "UOP":
                case "HXP": return "Porch - Open";
                case "FEP":
                case "UEP":
                case "HXE": return "Porch - Enclosed - 50%";
                case "FSP":
                case "USP":
                case "HXS": return "Porch - Screened";
                case "DCC":
                case "DCX": return "Deck - Composite";
                case "DCK":
                case "HXK": return "Deck - Wood";
                case "HXO":
                case "PTO":  return "Patio - Open";
                case "BAL":
                case "HXY": return "Balcony - Wood";
            }
            return "";
        }

        /// <summary>
        /// Maps a sub-area code to Attached, Detached or Carport; an unknown code gives empty,
        /// which CountySpecificTranslator uses to drop the pair.
        /// </summary>
        private string GetGarageCarportType(string item1)
        {
            switch(item1)
            {
                case "FGR":
                case "HXG":
                case "UGR":  return "Attached";
                case "FDG":
                case "UDG": return "Detached";
                case "FCP":
                case "HXC":
                case "UCP": return "Carport";
            }
            return "";
        }

        #endregion
    }
}
