/*
 * Automates the Osceola county property-appraiser search site to look up a home by parcel number
 * or address and copy its sales, building, sketch-area and extra-feature values into the shared
 * hdCounty record. NavigatePropertyAppraiser runs FindHome, which submits the search and sets the
 * inherited wp flag once the parcel detail section ("prc") is showing. Only when wp is true does
 * ParcelDetails scrape the page, in the order sales, then building, then extra features.
 * CountySpecificTranslator then rewrites the raw upper-case site text into the values the rest of
 * the program expects. Most scraping uses the Selenium driver, so it only runs when the browser is
 * an AutomateChrome.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using SeleniumExtras.WaitHelpers;

using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace CyviRix
{
    public sealed class T_CountyOsceola : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Adds no state of its own; the client, the home record and the browser type are all
        /// handled by the base constructor.
        /// </summary>
        public T_CountyOsceola(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        /// <summary>
        /// The county name used by the base class for this site.
        /// </summary>
        public override string CountyName => "Osceola";

        /// <summary>
        /// Supplies the base class with the main search page that every lookup starts from.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://search.property-appraiser.org/Search/MainSearch";
        }

        /// <summary>
        /// FindHome only runs when the search box with id "PS" is on the page. ParcelDetails relies
        /// on the wp flag that FindHome sets, so a failed or skipped search leaves the record
        /// without scraped values.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            if (browser.TextBoxByIdExists("PS"))
                FindHome();
            if (wp)
                ParcelDetails();
        }

        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Each mapping sits in its own try block, so an exception in one section is logged and the
        /// later sections still run. The method always returns true.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
                {
                    // Dates are expected as year-month-day with dashes; "2021-03-15" splits into
                    // ["2021","03","15"] and becomes "03/15/2021". Text with fewer than three
                    // dash-separated parts is left unchanged.
                    string[] Dates = hdCounty.PurchaseDate.Split('-');

                    if (Dates.Length >= 3)
                        hdCounty.PurchaseDate = Dates[1] + "/" + Dates[2] + "/" + Dates[0];
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            try
            {
                // Only these three site descriptions are mapped, each also setting the family and
                // unit counts; any other structure text passes through unchanged.
                switch (hdCounty.StructureType)
                {
                    case "SINGLE FAMILY":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "TOWNHOUSE / ROWHOUSE":
                        hdCounty.StructureType = "Townhouse (Center Unit)";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "DUPLEX":
                        hdCounty.StructureType = "Duplex";
                        hdCounty.Families = "2";
                        hdCounty.UnitsInBuilding = "2";
                        break;
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            try
            {
                // A null, empty or "None" pool becomes "None". A pool value that lacks "POOL" is
                // left as it is.
                if (!string.IsNullOrEmpty(hdCounty.Pool) && hdCounty.Pool != "None")
                {
                    int squareFt = 0;
                    // A missing or non-integer PoolSqFt leaves squareFt at 0, which falls into the
                    // 300 - 600 band below.
                    if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                        squareFt = Convert.ToInt16(hdCounty.PoolSqFt);

                    if (hdCounty.Pool.Contains("POOL"))
                    {
                        // Example: PoolSqFt "450" gives 450 ≤ 600 and the smaller inground
                        // category; "800" gives the large category.
                        if (squareFt <= 600)
                            hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                        else
                            hdCounty.Pool = "Inground - large > 600 sq. ft.";
                    }
                }
                else
                {
                    hdCounty.Pool = "None";
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            try
            {
                // The combined cases joined by " | " match the format
                // GetAppraiserValueFromSpecialDiv produces when the "Exterior Wall:" value spans
                // two lines. Only the mixed stucco case also fills FrameConstruction and
                // MasonryConstruction.
                switch (hdCounty.Construction)
                {
                    case "CONCRETE BLOCK":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block";
                        break;
                    case "CONCRETE BLOCK SIDING":
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 75% - Frame 25%";
                        break;
                    case "CONCRETE BLOCK STUCCO":
                    case "CONCRETE BLOCK STUCCO | CONCRETE BLOCK SIDING":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                        break;
                    case "CONCRETE BLOCK STUCCO | FRAME STUCCO":
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 50% - Frame 50%";
                        hdCounty.FrameConstruction = "Frame - Stucco";
                        hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                        break;
                    case "FRAME STUCCO":
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame - Stucco";
                        break;
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            try
            {
                // Both the plain and the number-prefixed forms of the site's roof text map to the
                // same value.
                switch (hdCounty.RoofMaterial)
                {
                    case "COMPOSITE SHINGLE":
                    case "4 COMPOSITE SHINGLE":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "CEMENT TILE":
                    case "6 CEMENT TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "BUILT UP WOOD TAR & GRAVEL":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                    case "1 CORRUGATED METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            try
            {
                switch (hdCounty.RoofShape)
                {
                    case "HIP":
                        hdCounty.RoofShape = "Hip";
                        break;
                    case "GABLE":
                        hdCounty.RoofShape = "GABLE";
                        break;
                    case "GABLE/HIP":
                        hdCounty.RoofShape = "Gable/Hip";
                        break;
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            try
            {
                // GetBuildingInformation sets Stories to "2" only when it finds an "UPPER STORY"
                // sketch row; an empty value here defaults to one story.
                if (string.IsNullOrEmpty(hdCounty.Stories))
                    hdCounty.Stories = "1";
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            return true;
        }

        private void FindHome()
        {
            try
            {
                // A known parcel number takes priority and goes into the "pID" box; otherwise the
                // address is typed into "PS" with "SAINT" shortened to "ST". A "NoPage" result
                // from either call ends the search without setting wp.
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Parcel Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("pID", hdCounty.ParcelNumber, "Highlight", "NoRegEx", "NoTab", "PressEnter") == "NoPage")
                        return;
                }
                else
                {
                    if (browser.TextBoxByIdSetValue("PS", hdCounty.Address.ToUpper().Replace("SAINT", "ST"), "Highlight", "NoRegEx", "NoTab", "PressEnter") == "NoPage")
                        return;
                }

                // The search box disappearing is taken as the sign that the search was submitted;
                // this loop has no time limit.
                while (browser.TextBoxByIdIsVisible("PS"))
                    CF.WaitUsingTicks(1);
                WaitForLoader();
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                    

                // An empty results grid shows this no-records text, which is treated as a failed
                // lookup: the user is told, the text is logged and the record is marked Finished.
                string noDataErrorMessage = browser.DivByClassGetText("k-grid-norecords");
                if ((!string.IsNullOrEmpty(noDataErrorMessage)) && (noDataErrorMessage.Contains("No data available on current page")))
                {
                    MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                    Logging.writeLog(noDataErrorMessage, LogFileName);
                    hdCounty.Finished = true;
                    return;
                }

                // ****    Wait for the Loading Process - BEGIN
                DateTime startTime = DateTime.Now;
                // Gives the results list at most 3 seconds to disappear on its own, as it does
                // when the site goes straight to one parcel.
                while ((browser.DivByIdIsVisible("mainSearchResults")) && (CF.ElapsedTime(startTime) <3))
                    CF.WaitUsingTicks(1);
                WaitForLoader();
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                // **** Wait for the Loading Process - END

                // Check to see if we are on a w_page because we came straight to the w_page via a PIN query
                if (browser.DivByIdIsVisible("mainSearchResults"))
                    wp = TryClickMatchingAddress();
                // A successful click on the matching row that opens the parcel detail section ends
                // the search here with wp already true.
                if (wp && browser.DivByIdIsVisible("prc"))
                    return;


                // This wait has no time limit, so a results list that stays visible keeps the
                // method here.
                while (browser.DivByIdIsVisible("mainSearchResults"))
                    CF.WaitUsingTicks(1);
                WaitForLoader();
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                // end of check

                if (!wp && browser.DivByIdIsVisible("prc"))
                {
                    // The site went straight to a parcel's detail section, with no row needing to
                    // be clicked, so the page is treated as found.
                    wp = true;
                    WaitForLoader();
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(1);
                    return;
                }

                if (!wp)
                {
                    // Reached when neither a matching row nor the detail section turned up.
                    // noDataErrorMessage is whatever the grid text was earlier, possibly empty.
                    MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                    Logging.writeLog(noDataErrorMessage, LogFileName);
                    hdCounty.Finished = true;
                    return;
                }
            }
            catch (Exception e)
            {
                // Any exception is only logged, so wp keeps whatever value it had when the failure
                // happened.
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// buildingInfo is expected to have at least two direct children: general details first,
        /// then the sketch area table.
        /// </summary>
        private void GetBuildingInformation(IWebElement buildingInfo, AutomateChrome chrome)
        {
            infoBox.Update(browser.SafehWnd(), "Checking For Building Information", LogFileName);
            try
            {
                var bldgDivs = buildingInfo.FindElements(By.XPath("./*")); // getting the immediate children

                if (bldgDivs?.Count < 2) return;

                var bldgInfoGeneral = bldgDivs[0];

                // get structure description
                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName);
                // Index 1 takes the second element matching "Description:" inside the general
                // block, not the first.
                hdCounty.StructureType = GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Description:", chrome, 1);

                // get year built
                infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                hdCounty.YearBuilt = GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Year Built:", chrome);

                // get square feet
                infoBox.Update(browser.SafehWnd(), "Getting Living Area Square Feet", LogFileName);
                // Keeps only the digits of the heated area, so a value such as "1,850" is stored
                // as "1850".
                hdCounty.SquareFeet = CF.GetNumbersOnly(GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Heated SqFeet:", chrome));

                // get bathrooms
                infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName);
                string fullBaths = GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Bathrooms:", chrome);
                string halfBaths = GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Half Bathrooms:", chrome);

                // The site shows "-" for a missing count, which is treated the same as empty so no
                // bath type is set.
                if (!string.IsNullOrWhiteSpace(fullBaths)  && fullBaths != "-")
                {
                    hdCounty.FullBathCount = fullBaths;
                    hdCounty.FullBathType = "Full Builders Grade";
                }

                if (!string.IsNullOrWhiteSpace(halfBaths) && halfBaths != "-")
                {
                    hdCounty.HalfBathCount = halfBaths;
                    hdCounty.HalfBathType = "Half Builders Grade";
                }

                // get roof cover
                infoBox.Update(browser.SafehWnd(), "Getting Roof Cover", LogFileName);
                // The "Roof Cover:" value is stored in RoofMaterial, so the roof-material switch in
                // the translator is the one that maps it, and RoofShape is not set here.
                hdCounty.RoofMaterial = GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Roof Cover:", chrome);

                // get exterior wall
                infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", LogFileName);
                // A two-line wall value comes back joined with " | " and is matched by the
                // combined cases in CountySpecificTranslator.
                hdCounty.Construction = GetAppraiserValueFromSpecialDiv(bldgInfoGeneral, "Exterior Wall:", chrome);

                var bldgSketchTable = bldgDivs[1];
                // The areas come from the "td" cells of the element with id "san_1" inside the
                // sketch block; a missing element throws and is logged by the catch below.
                var bldgSketchCells = bldgSketchTable?.FindElement(By.Id("san_1")).FindElements(By.TagName("td")).ToList();
                // ToList forces the lazy GetSketchData iterator to run inside this try block, so
                // its errors are caught here.
                List<(string, string)> sketchData = GetSketchData(bldgSketchCells, chrome).ToList();

                foreach (var (sketchDesc, sketchValue) in sketchData)
                {
                    // Each sketch row may add to PorchDeckPatio or GarageList, so a home with two
                    // open porches gets two entries; rows with other descriptions are ignored.
                    var sketchSqFt = CF.GetNumbersOnly(sketchValue);
                    if (sketchDesc == "ENCLOSED PORCH")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", LogFileName);
                        hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + sketchSqFt + "sf");
                        continue;
                    }
                    if (sketchDesc == "OPEN PORCH" || sketchDesc == "OPEN PORCH FINISHED" || sketchDesc == "METAL PORCH FINISHED")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName);
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + sketchSqFt + "sf");
                        continue;
                    }
                    if (sketchDesc == "SCREEN PORCH" || sketchDesc == "SCREEN PORCH FINISHED")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Screen Porch", LogFileName);
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + sketchSqFt + "sf");
                        continue;
                    }
                    if (sketchDesc == "GARAGE" || sketchDesc == "GARAGE FINISHED")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName);
                        // Garages and carports are sized by area; for example a 600 sq ft garage
                        // becomes a 2-car entry.
                        hdCounty.GarageList.Add(new Garages("Attached", ConvertSqftToCars(sketchSqFt), true));
                        continue;
                    }
                    if (sketchDesc == "CARPORT" || sketchDesc == "CARPORT FINISHED")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Carport", LogFileName);
                        hdCounty.GarageList.Add(new Garages("Carport", ConvertSqftToCars(sketchSqFt), true));
                        continue;
                    }
                    if (sketchDesc == "UPPER STORY")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                        hdCounty.Stories = "2";
                        continue;
                    }
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// Reads the second table inside the extra-features block and checks every row against each
        /// feature name in turn.
        /// </summary>
        private void GetExtraFeatures(IWebElement extraFeatures, AutomateChrome chrome)
        {
            infoBox.Update(browser.SafehWnd(), "Checking For Extra Features", LogFileName);
            try
            {
                var xfTables = extraFeatures?.FindElements(By.TagName("table"));
                IWebElement xfTable = null;
                // The first table is skipped; the rows come from the table at index 1.
                if (xfTables?.Count > 0) xfTable = xfTables[1];
                if (xfTable == null) return;

                var xfRows = xfTable.FindElements(By.TagName("tr"));
                for (var xfRowIndex = 0; xfRowIndex < xfRows.Count; xfRowIndex++)
                {
                    var xfCells = xfRows[xfRowIndex].FindElements(By.TagName("td")).ToList();

                    // pool
                    var poolData = GetExtraFeatureData(xfCells, chrome, "SWIMMING POOL(IN GROUND ONLY)");
                    // The pool needs both a description and a units value. A later matching row
                    // overwrites the earlier Pool and PoolSqFt.
                    if (!(string.IsNullOrWhiteSpace(poolData.Item1) || string.IsNullOrWhiteSpace(poolData.Item2)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName);
                        hdCounty.Pool = poolData.Item1;
                        hdCounty.PoolSqFt = poolData.Item2;
                    }

                    // patio
                    var patioData = GetExtraFeatureData(xfCells, chrome, "PATIO");
                    if (!(string.IsNullOrWhiteSpace(patioData.Item1) || string.IsNullOrWhiteSpace(patioData.Item2)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Patio", LogFileName);
                        // Each matching patio row appends a new entry, so several patios are all
                        // kept.
                        hdCounty.PorchDeckPatio.Add("Patio - Open , " + patioData.Item2 + "sf");
                    }

                    // fireplace
                    var fireplaceData = GetExtraFeatureData(xfCells, chrome, "FIREPLACE-PREFABRICATED");
                    if (!(string.IsNullOrWhiteSpace(fireplaceData.Item1) || string.IsNullOrWhiteSpace(fireplaceData.Item2)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Fireplaces", LogFileName);
                        // Stores the units value as the fireplace count; a later matching row
                        // replaces it.
                        hdCounty.Fireplaces = fireplaceData.Item2;
                    }

                    // hottub
                    var hottubData = GetExtraFeatureData(xfCells, chrome, "HOT TUB");
                    // Only the description is checked, so a hot tub row with no units still sets
                    // HotTub.
                    if (!(string.IsNullOrWhiteSpace(hottubData.Item1)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Hot Tub", LogFileName);
                        hdCounty.HotTub = true;
                    }

                    // screen enclosure
                    var screenEnclosureData = GetExtraFeatureData(xfCells, chrome, "SCREEN ENCLOSURE");
                    // Only the first screen enclosure with units is stored, because the field must
                    // still be empty.
                    if (string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet) && !(string.IsNullOrWhiteSpace(screenEnclosureData.Item1) || string.IsNullOrWhiteSpace(screenEnclosureData.Item2)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Screen Enclosure", LogFileName);
                        hdCounty.ScreenedEnclosureSquareFeet = screenEnclosureData.Item2;
                    }
                }

                // Marks the pool as screened only when both an enclosure area and a pool area were
                // found, checked once after all rows.
                if (!(string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) || string.IsNullOrEmpty(hdCounty.PoolSqFt)))
                {
                    hdCounty.PoolScreenedEnclosure = true;
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// Takes the first non-empty "Sale Date" and "Price" cells from the second table of the
        /// sales block, in page order. Values already present in hdCounty are never overwritten.
        /// </summary>
        private void GetSales(IWebElement salesHistory, AutomateChrome chrome)
        {
            infoBox.Update(browser.SafehWnd(), "Checking For Sales History", LogFileName);
            try
            {
                var saleTables = salesHistory?.FindElements(By.TagName("table"));
                IWebElement saleTable = null;
                if (saleTables?.Count > 0) saleTable = saleTables[1];
                if (saleTable == null) return;

                var saleRows = saleTable.FindElements(By.TagName("tr"));
                bool quitSales = false;

                for (var saleRowIndex = 0; saleRowIndex < saleRows.Count; saleRowIndex++)
                {
                    var saleColumns = saleRows[saleRowIndex].FindElements(By.TagName("td"));
                    for (var saleColIndex = 0; saleColIndex < saleColumns.Count; saleColIndex++)
                    {
                        var saleCell = saleColumns[saleColIndex];
                        var cellText = saleCell.Text;
                        if (string.IsNullOrWhiteSpace(cellText))
                            continue;

                        // The cell's data-transpose attribute names its column, so matching does
                        // not depend on column position.
                        var dataTranspose = saleCell.GetAttribute("data-transpose");
                        if (string.IsNullOrEmpty(dataTranspose))
                            continue;

                        if (string.IsNullOrWhiteSpace(hdCounty.PurchaseDate) && dataTranspose == "Sale Date")
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", LogFileName);
                            hdCounty.PurchaseDate = cellText;
                            chrome.HighlightElement(saleCell);
                        }

                        if (string.IsNullOrWhiteSpace(hdCounty.PurchasePrice) && dataTranspose == "Price")
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Purchase Price", LogFileName);
                            // The price keeps only its digits, so "$250,000" is stored as
                            // "250000".
                            hdCounty.PurchasePrice = CF.GetNumbersOnly(cellText);
                            chrome.HighlightElement(saleCell);
                        }

                        // Once both values are set, both loops stop and later sales are not read.
                        if (!(string.IsNullOrWhiteSpace(hdCounty.PurchasePrice) || string.IsNullOrWhiteSpace(hdCounty.PurchaseDate))) 
                        {
                            quitSales = true;
                            break;
                        }
                    }

                    if (quitSales) break;
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }
        
        /// <summary>
        /// Runs only after FindHome set wp, so the parcel detail page is expected to be showing.
        /// </summary>
        private void ParcelDetails()
        {
            var addressInfo = browser.SpanByClassGetText("parcelResultFistParcel", "Highlight");

            if (!string.IsNullOrWhiteSpace(addressInfo))
            {
                // Text such as "Parcel: 12-34-56" splits on the colon and keeps the part after it
                // without leading spaces. Text with no colon is stored whole as the parcel number.
                string[] ParcelNumberString = addressInfo.Split(':');
                if (ParcelNumberString.Length > 1)
                    addressInfo = ParcelNumberString[1].TrimStart(' ');

                hdCounty.ParcelNumber = addressInfo;
            }

            // background details
            try
            {
                var chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    // Each section is found by id before its method is called. A missing section
                    // throws here and skips the sections after it, since all three share the one
                    // try block.
                    GetSales(chrome._driver.FindElement(By.Id("shVals")), chrome);
                    GetBuildingInformation(chrome._driver.FindElement(By.Id("bdsInfo")), chrome);
                    GetExtraFeatures(chrome._driver.FindElement(By.Id("xfVals")), chrome);
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// Waits for the "divLoading" element to be hidden. If it does not exist within maxWait
        /// seconds the timeout is logged and the method returns. Browsers other than AutomateChrome
        /// skip the wait entirely.
        /// </summary>
        private void WaitForLoader(int maxWait = 3)
        {
            var chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                string xpathLoader = XPathBuilder.Create("divLoading", LogFileName, "div", "@id", 0, false, false);
                var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxWait));
                IWebElement ajaxLoader = null;
                try
                {
                    ajaxLoader = wait.Until(
                        ExpectedConditions.ElementExists(By.XPath(xpathLoader)));

                }
                catch (Exception e)
                {
                    CF.LogLineError(e, LogFileName);
                }
                if (ajaxLoader == null) return;

                try
                {
                    // Once the loader is showing, this polls until it is hidden, with no upper
                    // time limit.
                    if (ajaxLoader.Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Waiting for Loader", LogFileName);
                        while (ajaxLoader.Displayed) CF.WaitUsingTicks(1);
                    }
                }
                catch (Exception e)
                {
                    CF.LogLineError(e, LogFileName);
                }
            }
        }

        /// <summary>
        /// Returns true only when a results row whose cell text contains the search address was
        /// clicked and the parcel detail section then appeared.
        /// </summary>
        private bool TryClickMatchingAddress()
        {
            var chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                var searchAddress = hdCounty.Address.ToUpper();
                bool match = false;
                
                // A second address line is appended as a unit, so address "100 MAIN ST" with
                // Address2 "4" searches for "100 MAIN ST, UNIT 4".
                if (!string.IsNullOrWhiteSpace(hdCounty.Address2.ToUpper()))
                    searchAddress = (hdCounty.Address + ", UNIT " + hdCounty.Address2).ToUpper();

                string rsXPath = XPathBuilder.Create(searchAddress, LogFileName, "td", "text");

                // The matching cell gets 3 seconds to appear; a timeout is logged and reported as
                // no match.
                var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(3));
                IWebElement matchingAddress = null;
                try
                {
                    matchingAddress = wait.Until(
                        ExpectedConditions.ElementExists(By.XPath(rsXPath)));
                }
                catch (Exception e)
                {
                    CF.LogLineError(e, LogFileName);
                }
                if (matchingAddress == null) return false;

                var matchingAddressText = matchingAddress?.Text;
                if (string.IsNullOrWhiteSpace(matchingAddressText)) return false;
                // The text is compared in upper case and only has to contain the search address,
                // so longer cell text still counts as a match.
                if (matchingAddressText.ToUpper().Contains(searchAddress))
                {
                    match = true;
                }
                if (!match) return false;
                
                infoBox.Update(browser.SafehWnd(), "Clicking matching address", LogFileName);

                // Moves from the matched cell to its row and clicks the row's "Parcel/Strap" cell.
                // If no cell has that attribute, nothing is clicked and the check below decides
                // the result.
                var matchingAddressParent = matchingAddress?.FindElement(By.XPath("./.."));
                var matchingAddressParentCells = matchingAddressParent.FindElements(By.XPath("./*"));

                foreach (var cell in matchingAddressParentCells)
                {
                    var dataTranspose = cell?.GetAttribute("data-transpose");
                    if (string.IsNullOrWhiteSpace(dataTranspose) || dataTranspose != "Parcel/Strap")
                        continue;

                    chrome.HighlightElement(cell);
                    chrome.ClickElement(cell);
                    break;
                }

                // Allows up to 3 seconds for the results list to close after the click.
                DateTime startTime = DateTime.Now;
                while ((browser.DivByIdIsVisible("mainSearchResults")) && (CF.ElapsedTime(startTime) < 3))
                    CF.WaitUsingTicks(1);

                if (browser.DivByIdIsVisible("prc"))
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Finds the elements under originalDiv whose text matches valueLabel, takes the one at
        /// index, and reads the text of its grandparent, which must hold both the label and the
        /// value.
        /// </summary>
        private string GetAppraiserValueFromSpecialDiv(IWebElement originalDiv, string valueLabel, AutomateChrome chrome, int index = 0)
        {
            string bdXPath = XPathBuilder.Create(valueLabel, LogFileName, "*", "text");
            var valueLabelElements = originalDiv?.FindElements(By.XPath(bdXPath));
            // An index past the last match throws, and the exception reaches the caller's catch.
            var desiredElement = valueLabelElements[index].FindElement(By.XPath("./.."))?.FindElement(By.XPath("./.."));
            var desiredElementText = desiredElement?.Text;

            if (string.IsNullOrWhiteSpace(desiredElementText) || !desiredElementText.Contains(valueLabel))
                return "";

            // The text must split into exactly two parts on ':', so a value that contains its own
            // colon returns "".
            var valueSplit = desiredElementText.Split(new[] {':'});
            if (valueSplit == null || valueSplit.Length != 2)
                return "";

            var result = valueSplit[1];
            // Example: "Exterior Wall:\r\nCONCRETE BLOCK STUCCO\r\nFRAME STUCCO" leaves
            // "\r\nCONCRETE BLOCK STUCCO\r\nFRAME STUCCO", which splits into three parts and
            // returns "CONCRETE BLOCK STUCCO | FRAME STUCCO". Two parts return the second. A value
            // with no line break is returned as it is, leading space included.
            if (result.Contains("\r\n"))
            {
                var subSplit = result.Split(new[] {"\r\n"}, StringSplitOptions.None);
                if (subSplit.Length == 2)
                    result = subSplit[1];
                if (subSplit.Length == 3)
                    result = subSplit[1] + " | " + subSplit[2];
            }

            chrome.HighlightElement(desiredElement);
            return result;
        }

        /// <summary>
        /// A lazy iterator, so nothing is read until the caller enumerates it. Cells are scanned in
        /// order, and a pair is yielded each time both a "Description" and an "Area" cell have been
        /// seen.
        /// </summary>
        private IEnumerable<(string, string)> GetSketchData(List<IWebElement> sketchCells, AutomateChrome chrome)
        {
            string sketchDescription = "";
            string sketchValue = "";
            (string, string) final = ("", "");

            foreach (var sketchCell in sketchCells)
            {
                var dataTranspose = sketchCell.GetAttribute("data-transpose");
                var cellText = sketchCell.Text;

                if (dataTranspose == "Description")
                {
                    sketchDescription = cellText;
                    chrome.HighlightElement(sketchCell);
                }

                if (dataTranspose == "Area")
                {
                    sketchValue = cellText;
                    chrome.HighlightElement(sketchCell);
                }

                if (!(string.IsNullOrWhiteSpace(sketchDescription) || string.IsNullOrWhiteSpace(sketchValue)))
                {
                    final = (sketchDescription, sketchValue);
                    // Both parts are cleared after each yield so the next pair starts fresh. A
                    // trailing description with no area is never returned.
                    sketchDescription = "";
                    sketchValue = "";
                    yield return final;
                }
            }
        }

        /// <summary>
        /// Looks in one row's cells for a "Description" cell whose text contains dataTransposeText,
        /// then takes the first "Units" cell in the same row as its value. The match is on part of
        /// the text, so "PATIO" also matches longer descriptions that contain it.
        /// </summary>
        private (string, string) GetExtraFeatureData(List<IWebElement> xfCells, AutomateChrome chrome, string dataTransposeText)
        {
            string description = "";
            string value = "";

            for (var xfCellIndex = 0; xfCellIndex < xfCells.Count; xfCellIndex++)
            {
                var xfCell = xfCells[xfCellIndex];
                var cellText = xfCell.Text;

                if (string.IsNullOrWhiteSpace(cellText))
                    continue;

                var dataTranspose = xfCell.GetAttribute("data-transpose");
                if (string.IsNullOrEmpty(dataTranspose))
                    continue;

                if (dataTranspose == "Description" && cellText.Contains(dataTransposeText))
                {
                    description = cellText;
                    chrome.HighlightElement(xfCell);

                    IWebElement valueElement = xfCells.Where(x => x.GetAttribute("data-transpose") == "Units").FirstOrDefault();
                    chrome.HighlightElement(valueElement);
                    value = valueElement?.Text;
                }

                // Returns the first pair with both parts non-empty; ("", "") means the row has no
                // such feature or the feature has no units.
                if (!string.IsNullOrWhiteSpace(description) && !string.IsNullOrWhiteSpace(value))
                {
                    return (description, value);
                }
            }

            return ("", "");
        }

        /// <summary>
        /// Maps garage area to a car count: under 576 gives 1, 576–720 gives 2, 721–1296 gives 3,
        /// 1297–1600 gives 4 and above 1600 gives 5. For example 650 returns "2".
        /// </summary>
        private string ConvertSqftToCars(string submittedSQFT)
        {
            int garageSqft = CF.ConvertStringToInteger(submittedSQFT);

            if (garageSqft < 576) { return "1"; }
            else if (garageSqft >= 576 && garageSqft <= 720) { return "2"; }
            else if (garageSqft >= 721 && garageSqft <= 1296) { return "3"; }
            else if (garageSqft >= 1297 && garageSqft <= 1600) { return "4"; }
            else if (garageSqft > 1600) { return "5"; }
            else { return "1"; }
        }
    }
}
