/*
 * Automates the Manatee county appraiser search site through Selenium Chrome to fill a HomeDetails
 * record, then rewrites the scraped county text into the application's own labels.
 * NavigatePropertyAppraiser clears wp and runs FindHome, which searches by parcel number or by
 * address and tries to land on a property page. Only when FindHome leaves wp true does it read
 * sales and call ParcelInformationPage. That method reads land use, subdivision and parcel number,
 * then opens the buildings, features, permits and sketch tabs in turn, writing each value into
 * hdCounty; plumbing and electrical permit years go to QRGlobals.ho instead.
 * CountySpecificTranslator maps the raw strings, such as month-name dates, floor words and roof
 * codes, to fixed labels, and the scraping methods other than FindHome catch and log their own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Net.Mail;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System.Text.RegularExpressions;

namespace CyviRix
{
    /* M is for Manatee */
    public sealed class T_CountyManatee : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Passes the client, the HomeDetails record to fill and the browser choice straight to the
        /// base class. Chrome is the default, and every scraping method below does its work only
        /// when browser is an AutomateChrome instance.
        /// </summary>
        public T_CountyManatee(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        /// <summary>
        /// Fixed county name this appraiser reports to the shared base class.
        /// </summary>
        public override string CountyName => "Manatee";

        protected override string GetCreateSiteURL()
        {
            // Start page for the search form that FindHome fills; FindHome expects the ParcelId,
            // Address and City inputs and a Search button to be on it.
            return "https://www.manateepao.com/search/";
        }

        public override void NavigatePropertyAppraiser()
        {
            // wp is cleared first so a value left by an earlier run cannot make the scrape below
            // run when FindHome does not reach a property.
            wp = false;
            FindHome();
            if (wp)
            {
                // Sales are read here and again inside ParcelInformationPage. GetSales only writes
                // while PurchaseDate is still empty, so the second pass keeps whatever the first
                // pass found.
                GetSales();
                ParcelInformationPage();
            }
        }

        /// <summary>
        ///  override this method to write county specific information messages
        ///  the message returned will be shown in the summary screen as a red lable at the top
        ///  of the summary screen. only use in case of extreme importance, ie there is known
        ///  date in the data which is known to be wrong and can not be corrected
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            // no use currently for this routine
        }

        /// <summary>
        /// Runs a series of independent rewrites on hdCounty, each inside its own try block, so an
        /// exception in one field is logged and the remaining fields are still translated. It
        /// returns true whether or not any block failed.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {

            //stories
            try
            {
                // Stories arrive with a decimal part, so "2.00" becomes "2"; a value such as
                // "1.50" has no ".00" and is left as it is.
                if (!string.IsNullOrWhiteSpace(hdCounty.Stories))
                    hdCounty.Stories = hdCounty.Stories.Replace(".00", "");
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //QualityGrade
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.QualityGrade))
                {
                    // Both tests run in turn. Typical or good quality maps to Standard, and the
                    // second test then sees the rewritten value, so only raw text containing ABOVE
                    // AVERAGE becomes Above Average; any other grade is kept.
                    if (hdCounty.QualityGrade.Contains("TYPICAL QUALITY") || hdCounty.QualityGrade.Contains("GOOD QUALITY"))
                        hdCounty.QualityGrade = "Standard";
                    if (hdCounty.QualityGrade.Contains("ABOVE AVERAGE"))
                        hdCounty.QualityGrade = "Above Average";
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //StructureType
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                try
                {
                    // The land use text stored by GetLandSubAndParcel is matched exactly after
                    // trimming. Single-family codes also set Families and UnitsInFirewall to 1,
                    // condo codes leave those two fields alone, and any land use not listed is
                    // kept verbatim.
                    switch (hdCounty.StructureType.Trim())
                    {
                        case "0100; Single Family Residential (1554)":
                        case "Single Family Residential (1554)":
                        case "ATTACHED SF DWELLING": 
                        case "0100; SINGLE FAMILY RESIDENTIAL":
                            hdCounty.StructureType = "Single Family";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInFirewall = "1";
                            break;
                        case "0400; Condominia Improved (1554)":
                        case "Condominia Improved (1554)":
                        case "0409; Attached Unit/Land Condo (1554)":
                        case "0941; Improved Condo Common Area (1554)":
                            hdCounty.StructureType = "Condo";
                            break;
                    }
                }
                catch (Exception exc) { CF.LogLineError(exc, LogFileName); }
            }

            //PurchaseDate
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
                {
                    // A date here has day, month name and year joined by dashes; a value such as
                    // "05-JAN-2020" splits into "05", "JAN" and "2020" and is rewritten as
                    // "01/05/2020".
                    string[] dateSplit = hdCounty.PurchaseDate.Split('-');
                    // A value with fewer than three dash-separated parts, for example one already
                    // written with slashes, is left untouched.
                    if (dateSplit.Length >= 3)
                    {
                        string dateMonth = "";
                        // Months are found with Contains, so the middle part may carry extra
                        // characters. When no abbreviation matches, dateMonth stays empty and the
                        // rewritten date begins with a slash.
                        if (dateSplit[1].Contains("JAN")) dateMonth = "01";
                        else if (dateSplit[1].Contains("FEB")) dateMonth = "02";
                        else if (dateSplit[1].Contains("MAR")) dateMonth = "03";
                        else if (dateSplit[1].Contains("APR")) dateMonth = "04";
                        else if (dateSplit[1].Contains("MAY")) dateMonth = "05";
                        else if (dateSplit[1].Contains("JUN")) dateMonth = "06";
                        else if (dateSplit[1].Contains("JUL")) dateMonth = "07";
                        else if (dateSplit[1].Contains("AUG")) dateMonth = "08";
                        else if (dateSplit[1].Contains("SEP")) dateMonth = "09";
                        else if (dateSplit[1].Contains("OCT")) dateMonth = "10";
                        else if (dateSplit[1].Contains("NOV")) dateMonth = "11";
                        else if (dateSplit[1].Contains("DEC")) dateMonth = "12";

                        hdCounty.PurchaseDate = dateMonth + "/" + dateSplit[0] + "/" + dateSplit[2];
                    }
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            /* perform some computations first - before adjustemnts */

            //pool
            try
            {
                // Runs only when PoolSqFt passes CF.IsInteger. The value is converted with
                // Convert.ToInt16, so anything above 32767 throws, is logged by the catch below
                // and leaves Pool as it was.
                if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                {
                    int pl = 0;
                    if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                        pl = Convert.ToInt16(hdCounty.PoolSqFt);
                    // Sizes up to and including 600 get the smaller inground label, for example
                    // 450; 601 or more gets the large label.
                    if (pl <= 600)
                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                    else
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //Flooring
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Flooring))
                {
                    // Floor text is split on single spaces and each token compared exactly, so
                    // only the uppercase words CARPET and TILE count. matstr collects the matches
                    // in order and counter ends as the number of matches.
                    string[] xy = hdCounty.Flooring.Split(' ');

                    string[] matstr = new string[xy.Length];
                    int counter = 0;

                    for (int i = 0; i < xy.Length; i++)
                    {
                        switch (xy[i])
                        {
                            case "CARPET":
                                matstr[counter] = "CARPET";
                                counter++;
                                break;

                            case "TILE":
                                matstr[counter] = "TILE";
                                counter++;
                                break;
                        }
                    }

                    // Each material's share depends on the total number of matched tokens: "CARPET
                    // TILE" gives counter 2, so Carpet and Tile are both 50, and "CARPET" alone
                    // gives Carpet 100. Three matches give 33, and four or more write no
                    // percentage. Slots of matstr beyond counter are null and match no case.
                    foreach (string str in matstr)
                    {
                        switch (str)
                        {
                            case "CARPET":

                                if (counter == 1)
                                {
                                    hdCounty.Carpet = "100";
                                    continue;
                                }

                                if (counter == 2)
                                    hdCounty.Carpet = "50";
                                else if (counter == 3)
                                    hdCounty.Carpet = "33";

                                break;

                            case "TILE":

                                if (counter == 1)
                                {
                                    hdCounty.Tile = "100";
                                    continue;
                                }

                                if (counter == 2)
                                    hdCounty.Tile = "50";
                                else if (counter == 3)
                                    hdCounty.Tile = "33";

                                break;
                        }
                    }
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //CentralHeatAndAir
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                {
                    // Any text containing CENTRAL becomes Yes; other heating descriptions are kept
                    // as scraped.
                    if (hdCounty.CentralHeatAndAir.Contains("CENTRAL"))
                    {
                        hdCounty.CentralHeatAndAir = "Yes";
                    }
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            // if 0 fireplaces the browser will show None for the fireplace value
            // if the table is empty the fireplace value will need to be set to None
            try
            {
                if (CF.GetNumbersOnly(hdCounty.Fireplaces) == "0")
                    hdCounty.Fireplaces = "None";

                // Only an empty string or exactly one space counts as blank here; longer
                // whitespace is kept as it is.
                if (string.IsNullOrEmpty(hdCounty.Fireplaces) || hdCounty.Fireplaces == " ")
                {
                    hdCounty.Fireplaces = "None";
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //RoofMaterial
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
                {
                    // Compared in uppercase and in this order, stopping at the first hit, so text
                    // containing COMP wins over any later word. Both the TAR & GR code and any
                    // other text containing TAR map to Asphalt Shingle, and text matching none of
                    // the words keeps its original value.
                    if (hdCounty.RoofMaterial.ToUpper().Contains("COMP"))
                    {
                        hdCounty.RoofMaterial = "Composite Shingle";
                    }
                    else if (hdCounty.RoofMaterial.ToUpper().Contains("CONCRETE TILE"))
                    {
                        hdCounty.RoofMaterial = "Tile-Concrete";
                    }
                    else if (hdCounty.RoofMaterial.ToUpper().Contains("TAR & GR"))
                    {
                        hdCounty.RoofMaterial = "Asphalt Shingle";
                    }
                    else if (hdCounty.RoofMaterial.ToUpper().Contains("TAR"))
                    {
                        hdCounty.RoofMaterial = "Asphalt Shingle";
                    }
                    else if (hdCounty.RoofMaterial.ToUpper().Contains("METAL"))
                    {
                        hdCounty.RoofMaterial = "Metal";
                    }
                    else if (hdCounty.RoofMaterial.ToUpper().Contains("RUBBER"))
                    {
                        hdCounty.RoofMaterial = "Rubber";
                    }
                    else if (hdCounty.RoofMaterial.ToUpper().Contains("WOOD"))
                    {
                        hdCounty.RoofMaterial = "Wood";
                    }
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //RoofStyle
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.RoofShape))
                {
                    // The combined hip-and-gable codes are matched exactly first, because that
                    // text also contains HIP and would otherwise fall into the Hip branch below.
                    if (hdCounty.RoofShape.ToUpper() == "HG HIP AND/OR GABLE" || hdCounty.RoofShape.ToUpper() == "HIP AND/OR GABLE")
                    {
                        hdCounty.RoofShape = "Hip/Gable";
                    }
                    else
                    {
                        // For other shapes the first word found wins in the order HIP, FLAT,
                        // GABLE, OTHER; OTHER maps to N/A and a shape matching none of them stays
                        // as scraped.
                        if (hdCounty.RoofShape.ToUpper().Contains("HIP"))
                        {
                            hdCounty.RoofShape = "Hip";
                        }
                        else if (hdCounty.RoofShape.ToUpper().Contains("FLAT"))
                        {
                            hdCounty.RoofShape = "Flat";
                        }
                        else if (hdCounty.RoofShape.ToUpper().Contains("GABLE"))
                        {
                            hdCounty.RoofShape = "Gable";
                        }
                        else if (hdCounty.RoofShape.ToUpper().Contains("OTHER"))
                        {
                            hdCounty.RoofShape = "N/A";
                        }
                    }
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            //ConstructionType & Construction
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Construction))
                {
                    // Construction text from the buildings table is matched exactly, so any
                    // difference in case or spacing leaves both Construction and ConstructionType
                    // unchanged. Each listed code sets the broad ConstructionType, Frame or
                    // Masonry, together with a more specific Construction label.
                    switch (hdCounty.Construction)
                    {
                        case "ST STUCCO":
                        case "STUCCO":
                        case "MASONRY/STUCCO":
                            if (hdCounty.Construction.Contains("WOOD") || hdCounty.Construction.Contains("FRAME"))
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Frame - Stucco";
                            }
                            else
                            {
                                hdCounty.ConstructionType = "Masonry";
                                hdCounty.Construction = "Concrete Block - Stucco";
                            }
                            break;

                        case "BS CONC BLOCK STUCCO":
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                            break;

                        case "BP PLAIN-PAINTED":
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block";
                            break;

                        case "WOOD FRAME/WOOD NO SHEATHING":
                        case "WOOD FRAME/WOOD SHEATHING":
                        case "WN WOOD NO SHEATHING":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame";
                            break;

                        case "WS WOOD SHEATHING":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Wood Siding";
                            break;

                        case "VS VINYL SIDING":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Vinyl Siding";
                            break;
                    }
                }
            }
            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }

            return true;
        }

        /// <summary>
        /// Fills the search form, submits it and tries to leave the browser on a single property
        /// page, setting wp true when it gets there or when the user has been left to pick from
        /// several results. It has no catch of its own, so Selenium exceptions pass to the caller,
        /// and it does nothing when browser is not AutomateChrome.
        /// </summary>
        private void FindHome()
        {
            if (browser is AutomateChrome web)
            {
                // A known parcel number takes priority: only the ParcelId box is filled, and the
                // address and city fields are not touched.
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Parcel Number", LogFileName);
                    web._driver.FindElement(By.Id("ParcelId")).SendKeys(hdCounty.ParcelNumber);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    var addrElement = web._driver.FindElement(OpenQA.Selenium.By.Id("Address"));
                    // Address2, when present, is appended after a space so a unit number is part
                    // of the same address search.
                    if (!string.IsNullOrWhiteSpace(hdCounty.Address2))
                        addrElement.SendKeys(hdCounty.Address + " " + hdCounty.Address2);
                    else
                        addrElement.SendKeys(hdCounty.Address);
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    var selElement = web._driver.FindElement(By.Id("City"));

                    // The City list options are read and the first one containing hdCounty.City is
                    // chosen; when none contains it, selCity is null and that null is passed to
                    // the selection call.
                    var strList = browser.SelectListByIdGetAllSelections2("City");
                    string selCity = strList.FirstOrDefault(l => l.Contains(hdCounty.City));

                    browser.SelectListByIdSetBySelection("City", selCity);
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                // The search is submitted here whichever input was filled.
                browser.ButtonByValueClick("Search");

                // Wait
                CF.WaitUsingTicks(3);
                // A fixed pause comes first, then up to 10 seconds for ZoneA. If ZoneA does not
                // appear, the timeout is caught and the search results grid is handled below.
                var wait = new WebDriverWait(web._driver, TimeSpan.FromSeconds(10));
                try
                {
                    wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.Id("ZoneA")));
                }
                catch (WebDriverTimeoutException) { }

                // Both flags start false. Finding ZoneA sets both, which skips the polling loop
                // below because the property page is already open.
                bool ExtraWait = false;
                bool boolOneAddressOnly = false;

                if (web._driver.FindElements(By.Id("ZoneA")).Count > 0) // if this element exists, then only 1 address was found when searching
                {
                    ExtraWait = true;
                    boolOneAddressOnly = true;
                    wp = true;
                }

                // Repeats until a sales-nav link or a gridsearch table is seen, or the first grid
                // row matches the address. Each pass reads gridsearch with FindElement, which
                // throws NoSuchElementException when that table is missing, and FindHome does not
                // catch it.
                while (ExtraWait == false && boolOneAddressOnly == false)
                {
                    if (web.LinkByIdExists("sales-nav"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Found a Match...", LogFileName);
                        boolOneAddressOnly = true;
                    }
                    else if (web.TableByIdExists("gridsearch"))
                        boolOneAddressOnly = true;

                    var element = web._driver.FindElement(By.Id("gridsearch"));
                    var rows = element.FindElements(By.TagName("tr"));
                    if (rows.Count > 0)
                    {
                        // Only rows[1], the first row after the header, is compared on this pass.
                        // A match is clicked and ends the loop; the scan of every row happens
                        // after the loop.
                        IWebElement row = rows[1];

                        if (row.Text.ToUpper().Contains(hdCounty.Address.ToUpper()))
                        {
                            web.HighlightElement(row);
                            wp = true;
                            row.Click();
                            // Wait
                            CF.WaitUsingTicks(3);
                            break;
                        }
                    }
                }

                // This portion handles the Grid with search results, which can return just 1 row, or more than 1 row
                if (boolOneAddressOnly == true)
                {
                    if (web._driver.FindElements(By.Id("gridsearch")).Count > 0)
                    {
                        var element = web._driver.FindElement(By.Id("gridsearch"));
                        var rows = element.FindElements(By.TagName("tr"));

                        int rowCount = rows.Count;
                        if (rowCount == 2) // no houses were found that match the search criteria (NoRecordHeader and NoRecordItemA)
                        {
                            infoBox.Update(browser.SafehWnd(), "No Properties were found. Please click the back arrow and try to find the property using other search options. Property Details will have to be entered manually.", LogFileName, true);
                            // With no match wp is false, and the method then blocks, pausing
                            // between checks, until the results grid is no longer on the page.
                            wp = false;
                            while (web.TableByIdExists("gridsearch")) CF.WaitUsingTicks(1);
                        }
                        else if (rowCount > 2) // more than 1 address exists for the search and the row with the matching address if it exists is rows[1].
                        {
                            // Rows from index 1 onward are compared in uppercase against the
                            // address, and the first row whose text contains it is clicked and
                            // ends the scan.
                            for (int i = 1; i < rowCount; i++)
                            {
                                var row = rows[i];

                                if (row.Text.ToUpper().Contains(hdCounty.Address.ToUpper()))
                                {
                                    web.HighlightElement(row);
                                    wp = true;
                                    row.Click();
                                    // Wait
                                    CF.WaitUsingTicks(3);
                                    break;
                                }
                            }


                            // When no row matched, the user is told to choose a row. The method
                            // then waits until the grid is gone and sets wp true whichever row was
                            // chosen.
                            if (wp == false)
                            {
                                infoBox.Update(browser.SafehWnd(), "Multiple Properties were found. Please choose one to proceed.", LogFileName, true);
                            }
                            while (web.TableByIdExists("gridsearch")) CF.WaitUsingTicks(1);
                            wp = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads values laid out as a label followed by a sibling div. The text after Land Use:
        /// goes to StructureType for CountySpecificTranslator to map, and the text after
        /// Subdivision: goes to Subdivision. The parcel number is then taken from the parid query
        /// parameter of the current page URL, replacing any parcel number that was used for the
        /// search.
        /// </summary>
        private void GetLandSubAndParcel()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Land Use", LogFileName);

                if (browser is AutomateChrome web)
                {
                    // Get Land Use
                    var span = web._driver.FindElement(By.XPath("//*[contains(text(),'Land Use:')]"));
                    // Only the first element whose text contains the label is used, and its next
                    // sibling div holds the value.
                    hdCounty.StructureType = span.FindElement(By.XPath("./following-sibling::div")).Text.Trim();
                    web.HighlightElement(span.FindElement(By.XPath("./following-sibling::div")));

                    // Get Subdivision
                    infoBox.Update(browser.SafehWnd(), "Getting Subdivision", LogFileName);
                    var span2 = web._driver.FindElement(By.XPath("//*[contains(text(),'Subdivision:')]"));
                    hdCounty.Subdivision = span2.FindElement(By.XPath("./following-sibling::div")).Text.Trim();
                    web.HighlightElement(span2.FindElement(By.XPath("./following-sibling::div")));

                    // Get Parcel Number
                    infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
                    var url = web._driver.Url.ToString();
                    Uri myUri = new Uri(url);
                    // NameValueCollection.Get returns null when parid is absent from the query, so
                    // ParcelNumber becomes null in that case.
                    hdCounty.ParcelNumber = System.Web.HttpUtility.ParseQueryString(myUri.Query).Get("parid");
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Error in GetLandSubAndParcel Method: {ex.Message} StackTrace: {ex.StackTrace}", LogFileName);
            }
        }

        /// <summary>
        /// Scrapes the open property page in a fixed order. Land use, subdivision, parcel and sales
        /// come from the landing view. Each tab link is clicked only when it exists, and that tab's
        /// reader runs right after the click so it sees the tab's content.
        /// </summary>
        private void ParcelInformationPage()
        {
            GetLandSubAndParcel();
            GetSales();

            if (browser.LinkByIdExists("buildings-nav", LogFileName))
            {
                browser.LinkByIdClick("buildings-nav", LogFileName);
                GetBuildingInfo();
            }

            if (browser.LinkByIdExists("features-nav", LogFileName))
            {
                browser.LinkByIdClick("features-nav", LogFileName);
                GetExtraFeatures();
            }

            if (browser.LinkByIdExists("permits-nav", LogFileName))
            {
                browser.LinkByIdClick("permits-nav", LogFileName);
                GetPermits();
            }

            if (browser.LinkByIdExists("buildingSketch-tab", LogFileName))
            {
                browser.LinkByIdClick("buildingSketch-tab", LogFileName);
                // The sketch tab gets a short pause before reading, because GetSketchInfo looks up
                // the sketch layers as soon as it starts.
                CF.WaitUsingTicks(1);
                GetSketchInfo();
            }

        }

        /// <summary>
        /// Takes the first sale row, reading from the top, whose first cell passes CF.IsDate and
        /// whose sixth cell yields more than four characters from CF.GetNumbersOnly. Column 0 holds
        /// the date and column 5 the price, and rows without cells or with an empty first cell are
        /// skipped.
        /// </summary>
        private void GetSales()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Sales Info", LogFileName);

                if (browser is AutomateChrome web)
                {
                    if (browser.TableByIdExists("tableSales"))
                    {
                        var element = web._driver.FindElement(By.Id("tableSales"));
                        IList<IWebElement> rows = element.FindElements(By.TagName("tr"));
                        // Needs the header plus at least one sale row.
                        if (rows.Count > 1)
                        {
                            for (int r = 1; r < rows.Count; r++)
                            {
                                var row = rows[r];
                                var cols = row.FindElements(By.TagName("td"));

                                if (cols.Count > 0 && !string.IsNullOrEmpty(cols[0].Text))
                                {
                                    if (CF.GetNumbersOnly(cols[5].Text).Length > 4 && CF.IsDate(cols[0].Text))
                                    {
                                        // Only an empty PurchaseDate is filled, and the loop stops
                                        // after that first fill. When PurchaseDate is already set,
                                        // as on the second call from ParcelInformationPage, every
                                        // row is read and nothing is written.
                                        if (string.IsNullOrEmpty(hdCounty.PurchaseDate))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Purchase Price", LogFileName);
                                            // The price and date are stored as the raw cell text;
                                            // the date keeps the page's format until
                                            // CountySpecificTranslator rewrites it.
                                            hdCounty.PurchasePrice = cols[5].Text;
                                            web.HighlightElement(cols[5]);

                                            infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", LogFileName);
                                            hdCounty.PurchaseDate = cols[0].Text;
                                            web.HighlightElement(cols[0]);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Error in GetSales Method: {ex.Message} StackTrace: {ex.StackTrace}", LogFileName);
            }
        }

        /// <summary>
        /// Reads the first data row of tableBuildings by fixed column positions: 3 year built, 5
        /// stories, 7 square feet, 8 bathrooms, 9 construction, 10 roof material and 11 roof shape.
        /// The columns are taken by index, not by header text, so a reordered table would shift
        /// every field.
        /// </summary>
        private void GetBuildingInfo()
        {
            try
            {
                if (browser is AutomateChrome web)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Building Info", LogFileName);

                    // For getting Year Built, Stories, SQ Footage, Bedrooms/Bathrooms
                    var buildingsTable = web._driver.FindElement(By.Id("tableBuildings"));
                    var tableRows = buildingsTable.FindElements(By.TagName("tr"));
                    var tableTh = tableRows[0].FindElements(By.TagName("th"));
                    var tableTd = tableRows[1].FindElements(By.TagName("td"));


                    // The row must have more than nine cells before any field is read.
                    if (tableTd.Count > 9)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                        hdCounty.YearBuilt = tableTd[3].Text;
                        web.HighlightElement(tableTd[3]);

                        infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                        hdCounty.Stories = tableTd[5].Text;
                        web.HighlightElement(tableTd[5]);

                        infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName);
                        hdCounty.SquareFeet = CF.GetNumbersOnly(tableTd[7].Text);
                        web.HighlightElement(tableTd[7]);

                        infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName);
                        var baths = tableTd[8].Text;
                        web.HighlightElement(tableTd[8]);
                        if (!string.IsNullOrWhiteSpace(baths))
                        {
                            try
                            {
                                // The bathroom cell is split on slashes, and parts 1 and 2 become
                                // the full and half counts; for example "3/2/1" gives
                                // FullBathCount "2" and HalfBathCount "1", and part 0 is not used.
                                // Text with fewer than three parts throws, is logged and leaves
                                // the counts as they were.
                                var arr = baths.Split('/');
                                hdCounty.FullBathCount = arr[1]; //Full bathrooms in Manatee also includes 3/4 baths
                                hdCounty.HalfBathCount = arr[2];
                            }
                            catch (Exception exc) { CF.LogLineError(exc, LogFileName); }
                        }

                        // A bath type is set only for a non-empty count other than "0". This runs
                        // even when the split above failed, using whatever counts hdCounty already
                        // held.
                        if (!string.IsNullOrWhiteSpace(hdCounty.FullBathCount) && hdCounty.FullBathCount != "0") hdCounty.FullBathType = "Full Builders Grade";
                        if (!string.IsNullOrWhiteSpace(hdCounty.HalfBathCount) && hdCounty.HalfBathCount != "0") hdCounty.HalfBathType = "Half Builders Grade";

                        infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                        // Construction and roof text is stored raw here and mapped to standard
                        // labels later in CountySpecificTranslator.
                        hdCounty.Construction = tableTd[9].Text;
                        web.HighlightElement(tableTd[9]);

                        infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
                        hdCounty.RoofMaterial = tableTd[10].Text;
                        web.HighlightElement(tableTd[10]);

                        infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName);
                        hdCounty.RoofShape = tableTd[11].Text;
                        web.HighlightElement(tableTd[11]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Error in GetBuildingInfo Method: {ex.Message} StackTrace: {ex.StackTrace}", LogFileName);
            }
        }

        /// <summary>
        /// Walks each sp-layer element inside buildingSketchViewer and reads its textContent as
        /// three slash-separated parts, stripping the Type:, Area: and Name: prefixes. Layers that
        /// do not split into exactly three parts are skipped. The name part picks the category in
        /// the order below, first match winning, and CF.GetNumbersOnly of the area supplies the
        /// square footage.
        /// </summary>
        private void GetSketchInfo()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Sketch Info", LogFileName);

                if (browser is AutomateChrome web)
                {
                    // For Sketch elements, load up the span classes and either parse them to get the area for the item,
                    // or use the text from the span for the description for  Porch Deck Patio
                    var page = web._driver.FindElement(By.Id("buildingSketchViewer"));
                    var spanElements = page.FindElements(By.XPath(".//span"));
                    var layers = page.FindElements(By.ClassName("sp-layer"));
                    foreach (var layer in layers)
                    {
                        string spanText = layer.GetAttribute("textContent");
                        var layerSplit = spanText.Split('/');
                        if (layerSplit.Length == 3)
                        {
                            string type = layerSplit[0].Trim().Replace("Type:", "").Trim();
                            string area = layerSplit[1].Trim().Replace("Area:", "").Trim();
                            string description = layerSplit[2].Trim().Replace("Name:", "").Trim();


                            // Check for Garage
                            if (!string.IsNullOrWhiteSpace(spanText))
                            {
                                // Garages and carports go to GarageList with the third Garages
                                // argument true. Each matching layer adds its own entry, so two
                                // garage layers give two entries.
                                if (description.ToUpper().Contains("ATTACHED GARAGE") || description.ToUpper().Contains("GARAGE, GOOD"))
                                {
                                    string attGarageSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.GarageList.Add(new Garages("Attached", attGarageSQFT, true));
                                    web.HighlightElement(layer);
                                }
                                else if (description.ToUpper().Contains("DETACHED GARAGE"))
                                {
                                    string detGarageSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.GarageList.Add(new Garages("Detached", detGarageSQFT, true));
                                    web.HighlightElement(layer);
                                }
                                else if (description.ToUpper().Contains("CARPORT"))
                                {
                                    string carportSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.GarageList.Add(new Garages("Carport", carportSQFT, true));
                                    web.HighlightElement(layer);
                                }
                                // Porch Deck Patio
                                else if (description.ToUpper().Contains("PATIO"))
                                {
                                    string patioSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.PorchDeckPatio.Add($"Patio - Open , {patioSQFT}sf");
                                    web.HighlightElement(layer);
                                }
                                else if (description.ToUpper().Contains("OPEN PORCH"))
                                {
                                    string openPorchSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.PorchDeckPatio.Add($"Porch - Open , {openPorchSQFT}sf");
                                    web.HighlightElement(layer);
                                }
                                else if (description.ToUpper().Contains("SCREEN PORCH"))
                                {
                                    string screenPorchSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.PorchDeckPatio.Add($"Porch - Screened , {screenPorchSQFT}sf");
                                    web.HighlightElement(layer);
                                }
                                else if (description.ToUpper().Contains("WOOD DECK"))
                                {
                                    string woodDeckSQFT = CF.GetNumbersOnly(area);
                                    hdCounty.PorchDeckPatio.Add($"Deck - Wood , {woodDeckSQFT}sf");
                                    web.HighlightElement(layer);
                                }
                                else if (description.ToUpper().Contains("ENCL. PORCH"))
                                {
                                    string encPorchSQFT = CF.GetNumbersOnly(area);
                                    double encPorchDbl = CF.ConvertStringToDouble(CF.GetNumbersOnly(area));
                                    string encPorchMaterial = "";
                                    // The enclosed porch bucket comes from the area number itself:
                                    // 20 gives 25%, 40 gives 50%, 70 gives 75% and anything above
                                    // 75 gives 100%. The label carries both the bucket and the
                                    // area.
                                    if (encPorchDbl <= 25)
                                        encPorchMaterial = "25%";
                                    else if (encPorchDbl <= 50)
                                        encPorchMaterial = "50%";
                                    else if (encPorchDbl <= 75)
                                        encPorchMaterial = "75%";
                                    else
                                        encPorchMaterial = "100%";

                                    hdCounty.PorchDeckPatio.Add($"Porch - Enclosed - {encPorchMaterial} , {encPorchSQFT}sf");
                                    web.HighlightElement(layer);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Error in GetSketchInfo Method: {ex.Message} StackTrace: {ex.StackTrace}", LogFileName);
            }
        }

        /// <summary>
        /// Scans tablePermits from the second row, using column 1 for the permit date and column 3
        /// for its description; rows with empty text are skipped. Roof permits keep the latest year
        /// found, while plumbing and electrical years are written to QRGlobals.ho rather than
        /// hdCounty.
        /// </summary>
        private void GetPermits()
        {
            try
            {
                if (browser is AutomateChrome web)
                {
                    var element = web._driver.FindElement(By.Id("tablePermits"));
                    var rows = element.FindElements(By.TagName("tr"));
                    var tableTh = rows[0].FindElements(By.TagName("th"));
                    infoBox.Update(browser.SafehWnd(), "Checking Permit Information", LogFileName);

                    int maxRoofYear = 0;
                    for (int i = 1; i < rows.Count; i++)
                    {
                        var row = rows[i];
                        var cols = row.FindElements(By.TagName("td"));

                        if (!string.IsNullOrEmpty(row.Text))
                        {
                            if (cols[3].Text.Contains("REROOF") || cols[3].Text.Contains("ROOF"))
                            {
                                int dateYear = 0;
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Year", LogFileName);
                                dateYear = CF.GetYearFromDate(cols[1].Text);
                                // maxRoofYear starts at 0 on each call. The first roof permit
                                // fills UpdateRoofYear when it is empty, and later roof permits
                                // only replace it with a larger year, so the newest year wins
                                // whatever the row order.
                                if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                                {
                                    maxRoofYear = dateYear;
                                    hdCounty.UpdateRoofYear = dateYear.ToString();
                                }
                                else if (dateYear > maxRoofYear)
                                {
                                    maxRoofYear = dateYear;
                                    hdCounty.UpdateRoofYear = dateYear.ToString();
                                }
                                web.HighlightElement(cols[1]);
                                web.HighlightElement(cols[2]);
                                web.HighlightElement(cols[3]);
                            }
                            else if (row.Text.Contains("PLUMBING") && string.IsNullOrEmpty(QRGlobals.ho.UpdatePlumbingYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Plumbing Permit Information", LogFileName);
                                var year = CF.GetYearFromDate(cols[1].Text).ToString();
                                QRGlobals.ho.UpdatePlumbingYear = year;
                                web.HighlightElement(cols[1]);
                                web.HighlightElement(cols[2]);
                            } // Electrical permits, or any panel change
                            else if ((cols[3].Text.Contains("ELECTRICAL") && string.IsNullOrEmpty(QRGlobals.ho.UpdateElectricalYear)) || cols[3].Text.Contains("PANEL CHANGE"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Electrical Permit Information", LogFileName);
                                var year = CF.GetYearFromDate(cols[1].Text).ToString();
                                QRGlobals.ho.UpdateElectricalYear = year;
                                web.HighlightElement(cols[1]);
                                web.HighlightElement(cols[3]);
                                web.HighlightElement(cols[4]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Error in GetPermits Method: {ex.Message} StackTrace: {ex.StackTrace}", LogFileName);
            }
        }

        /// <summary>
        /// Reads tableFeatures from the second row, taking the description from column 3 and the
        /// area from column 9. Residential pool rows set the pool size label, one-story cage rows
        /// set the screened enclosure area, and patio slab rows add an open patio to
        /// PorchDeckPatio.
        /// </summary>
        private void GetExtraFeatures()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Extra Features", LogFileName);

                if (browser is AutomateChrome web)
                {
                    // Pool
                    if (browser.TableByIdExists("tableFeatures"))
                    {
                        var page = web._driver.FindElement(By.Id("tableFeatures"));
                        var rows = page.FindElements(By.XPath(".//tr"));
                        for (int i = 1; i < rows.Count; i++)
                        {
                            IWebElement row = rows[i];
                            var cols = row.FindElements(By.TagName("td"));

                            if (cols[3].Text.ToString().Contains("RESIDENTIAL POOL"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName);
                                double square = CF.ConvertStringToDouble(CF.GetNumbersOnly(cols[9].Text));
                                // Uses the same 600 square foot split as the PoolSqFt rule in
                                // CountySpecificTranslator: 600 or less gives the smaller label
                                // and more than 600 the large one. A later pool row overwrites an
                                // earlier one.
                                if (square > 600)
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                                web.HighlightElement(cols[3]);
                                web.HighlightElement(cols[9]);
                            }
                            else if (cols[3].Text.ToString().Contains("CAGE 1 STORY"))
                            {
                                hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cols[9].Text);
                                // The enclosure flag depends on Pool being set already, so it is
                                // raised only when a pool row comes before the cage row or Pool
                                // was filled earlier.
                                if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                    hdCounty.PoolScreenedEnclosure = true;
                                web.HighlightElement(cols[3]);
                                web.HighlightElement(cols[9]);
                            }
                            else if (cols[3].Text.ToUpper().Contains("PATIO SLAB")) // "Patio Slab"
                            {
                                // Uses the same "Patio - Open , Nsf" label format as the patio
                                // layers read by GetSketchInfo.
                                string patioSQFT = CF.GetNumbersOnly(cols[9].Text);
                                hdCounty.PorchDeckPatio.Add($"Patio - Open , {patioSQFT}sf");
                                web.HighlightElement(cols[3]);
                                web.HighlightElement(cols[9]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog($"Error in GetExtraFeatures Method: {ex.Message} StackTrace: {ex.StackTrace}", LogFileName);
            }
        }

    }
}
