/*
 * Scrapes a county property appraiser web search and turns its building codes into the home-detail
 * values the rest of the program uses. NavigatePropertyAppraiser checks which page the browser is
 * showing and runs the matching step: accept the terms, fill in the search, wait on a result list,
 * or read the parcel page. ParcelPage sends each table on the parcel page, by its text, to
 * SummaryTable, SalesTable or ResidentialBuildingsTable, which write raw county text into the
 * shared hdCounty record. CountySpecificTranslator then rewrites those raw codes in place, so it
 * only has county text to translate once the parcel page has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;


namespace CyviRix
{
    using CyviRix.Automation;
    public sealed class T_CountyCalhoun : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Incremented once per call of ResidentialBuildingsTable and not reset anywhere in this
        /// class, so it counts building tables across the life of the instance.
        /// </summary>
        private int buildingTableVisitedCount;

        public T_CountyCalhoun(Client C, CyviRix.HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome)
            : base(C, HDCounty, BrowserType)
        {
        }


        public override string CountyName => "Calhoun";
        /// <summary>
        /// Returns a fixed search-page address with all of its query parameters built in.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://qpublic.schneidercorp.com/Application.aspx?AppID=829&LayerID=15004&PageTypeID=2&PageID=6748";
            
        }

        public override void NavigatePropertyAppraiser()
        {
            wp = false;
            // Agree to Terms & Condition
            if (browser.LinkByTextExists("Agree"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", LogFileName);
                browser.LinkByTextClick("Agree");
                CF.WaitUsingTicks(2);

            }
            // Close
            if (browser.LinkByTextExists("Close"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                browser.LinkByTextClick("Close");
                CF.WaitUsingTicks(2);
            }

            // The three page checks run in sequence within one call and each reads the live page.
            // If SearchPage lands on a result list or a parcel page, the later checks pick it up
            // in the same call.
            if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                SearchPage();

            // The result-count span only shows on a list of several matches, which needs a person
            // to choose one.
            if ( browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                ResultPage();

            if (browser.DivByTextExists("Parcel Summary"))
                ParcelPage();
        }

        public override void DisplayInformationalMessage()
        {
        }
        /// <summary>
        /// Runs the translators in a fixed order on values already scraped. SetAirConditioning
        /// comes before GetItemsNotMentioned, so the central air value is mapped before any
        /// defaults are filled in. Returns true whatever the translators find.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            SetFloors();
            SetStructureType();
            SetRoofMaterial();
            SetConstruction();
            SetAirConditioning();
            GetItemsNotMentioned();
            return true;
        }

        #region Navigation Pages
        private void ParcelPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName);
                // Tables are read only through the Chrome driver. With any other browser type the
                // method returns having collected nothing.
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    // Takes every table element on the page, including nested ones, so a label may
                    // be seen in both an outer and an inner table.
                    var AllTables = chrome._driver.FindElements(By.TagName("Table"));
                    string innertext;

                    foreach (var item in AllTables)
                    {
                        // Iterate for the tables
                        if (!string.IsNullOrWhiteSpace(item.Text))
                        {
                            innertext = item.Text;
                            // The branches are exclusive and checked in this order. A table whose
                            // text holds both "Parcel ID" and "Sale Date" goes only to
                            // SummaryTable.
                            if (innertext.Contains("Parcel ID"))
                            { 
                                infoBox.Update(browser.SafehWnd(), "Collecting Summary Table Details", LogFileName);
                                SummaryTable(item);
                            }
                           
                            else if (innertext.Contains("Sale Date"))
                            {
                                // Sales are skipped when the shared purchase flag is exactly
                                // "Yes". Any other value, including null, reads the sales table.
                                if(QRGlobals.ho.NewPurchase != "Yes")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date and Price", LogFileName);
                                    SalesTable(item);
                                }

                            }
                          
                            else if ((innertext.Contains("Exterior Walls")) || (innertext.Contains("Bedrooms")) || (innertext.Contains("Bathrooms")))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Residential Building Table Details", LogFileName);
                                ResidentialBuildingsTable(item);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // A failure anywhere ends the loop, so tables after the failing one are not read.
                Logging.writeLog("Error in ParcelPage Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        private void SearchPage()
        {
            try
            {
                // A stored parcel number takes precedence over the address. The address search
                // runs only when the parcel number is null, empty or whitespace.
                if(!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName);
                    // The parcel search uses the ctl02 field and button, while the address search
                    // uses the ctl01 pair.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", LogFileName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }

                // This waits up to 30 seconds until the search box disappears or a result count
                // appears. If a search lands directly on a parcel page, the search box is gone and
                // the loop ends.
                var start = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30)
                    CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SearchPage Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        private void ResultPage()
        {
            try
            {
                // Asks the user to pick a row, then waits up to 30 seconds for the result count
                // span to go away. That happens once the browser leaves the list. After the
                // timeout the method returns anyway, and the parcel check in the caller finds
                // nothing if no row was chosen.
                infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", LogFileName, true);
                var start = DateTime.Now;

                while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30)
                    CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ResultPage Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }
        #region Parcel Page Tables

        /// <summary>
        /// Finds the row whose header is "Parcel ID" and copies its single data cell into the
        /// parcel number. This replaces whatever number was used for the search.
        /// </summary>
        private void SummaryTable(IWebElement t)
        {
            try
            {
                var AllRows = t.FindElements(By.TagName("tr"));
                foreach (var item in AllRows)
                {
                    var AllCols = item.FindElements(By.TagName("td"));
                    // FindElement throws when a row has no th cell. The method's catch then ends
                    // the whole loop, so rows after such a row are not read.
                    var AllHeaders = item.FindElement(By.TagName("th"));

                    // Only rows with exactly one data cell that holds non-blank text are matched.
                    if (AllCols.Count == 1 && !string.IsNullOrWhiteSpace(AllCols[0].Text))
                    {
                        switch (AllHeaders.Text.Trim())
                        {
                            case "Parcel ID":
                                hdCounty.ParcelNumber = AllCols[0].Text.Trim();
                                AutomateChrome chrome = browser as AutomateChrome;
                                if (chrome != null)
                                {
                                    // Highlighting is only visual feedback in the browser; the
                                    // value is already stored above.
                                    chrome.HighlightElement(AllCols[0]);

                                }
                                break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SummaryTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Takes the first sales row that looks like a real sale and stores its date and price.
        /// Columns 0 and 1 are read as date and price.
        /// </summary>
        private void SalesTable(IWebElement t)
        {
            try
            {
                if(QRGlobals.ho.NewPurchase != "Yes")
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        var AllRows = t.FindElements(By.TagName("tr"));
                        foreach (var item in AllRows)
                        {
                            // Each row has its own try, so a row that throws, such as a header row
                            // with no th cell, is skipped and the loop goes on.
                            try
                            {
                                var AllCols = item.FindElements(By.TagName("td"));
                                var AllHeaders = item.FindElement(By.TagName("th"));

                                // Rows with fewer than nine cells are ignored. That filters out
                                // short header and note rows.
                                if (AllCols.Count >= 9)
                                {
                                    // The price must have more than four digits once non-digits
                                    // are removed. For example, "$125,000" becomes "125000", six
                                    // digits, and is taken. "$100" becomes three digits and the
                                    // row is passed over.
                                    if (CF.GetNumbersOnly(AllCols[1].Text).Length > 4)
                                    {
                                        hdCounty.PurchasePrice = CF.GetNumbersOnly(AllCols[1].Text);
                                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", LogFileName);
                                        hdCounty.PurchaseDate = AllCols[0].Text;
                                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", LogFileName);
                                        chrome.HighlightElement(AllCols[0]);
                                        chrome.HighlightElement(AllCols[1]);

                                        // Stops at the first row that qualifies, in the order the
                                        // table lists them.
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }

                    }
                }


            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SalesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads label/value rows from a building table into hdCounty as raw county text, for the
        /// translators to map later. Numeric fields are reduced to digits here.
        /// </summary>
        private void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                var AllHeaders = t.FindElements(By.TagName("th"));

                var AllHeadersList = string.Join(",", AllHeaders);

                Logging.writeLog("The Table Header List has these elements : " + AllHeadersList, LogFileName);

                buildingTableVisitedCount++;

                var AllRows = t.FindElements(By.TagName("tr"));


                foreach (var item in AllRows)
                {
                    var AllCols = item.FindElements(By.TagName("td"));
                    // Rows without a th cell are skipped.
                    if (item.FindElements(By.TagName("th")).Count == 0) continue;
                    var AllHeader = item.FindElement(By.TagName("th"));
                    // A label is used only when its row has exactly one data cell with non-blank
                    // text. Blank values leave any earlier value in place.
                    if (AllCols.Count == 1 && !string.IsNullOrWhiteSpace(AllCols[0].Text))
                    {
                        switch (AllHeader.Text.Trim())
                        {
                            case "Type":
                                hdCounty.StructureType = AllCols[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Collecting StructureType", LogFileName);
                                break;
                            case "Actual Year Built":
                                infoBox.Update(browser.SafehWnd(), "Collecting Year Built", LogFileName);
                                hdCounty.YearBuilt = AllCols[0].Text;
                                break;
                            case "Heated Area":
                                infoBox.Update(browser.SafehWnd(), "Collecting Squarefeet", LogFileName);
                                // Keeps only digits, so "1,850" becomes "1850".
                                hdCounty.SquareFeet = CF.GetNumbersOnly(AllCols[0].Text);
                                break;
                            case "Exterior Walls":
                                infoBox.Update(browser.SafehWnd(), "Collecting Wall Construction", LogFileName);
                                hdCounty.Construction = AllCols[0].Text;
                                break;
                            case "Roof Type":
                                infoBox.Update(browser.SafehWnd(), "Collecting Roof Shape", LogFileName);
                                hdCounty.RoofShape = AllCols[0].Text;
                                break;
                            case "Roof Cover":
                                infoBox.Update(browser.SafehWnd(), "Collecting Roof Material", LogFileName);
                                hdCounty.RoofMaterial = AllCols[0].Text;
                                break;
                            case "Floor Cover":
                                infoBox.Update(browser.SafehWnd(),"Collecting Floor Covering", LogFileName);
                                hdCounty.Flooring = AllCols[0].Text;
                                break;
                            case "Heat":
                                infoBox.Update(browser.SafehWnd(), "Collecting Heating Type", LogFileName);
                                hdCounty.PrimaryHeatSource = AllCols[0].Text;
                                break;
                            // HVAC only ever sets "Yes", and only when the text contains CENTRAL
                            // in any case. Other HVAC text leaves the field as it was.
                            case "HVAC":
                                infoBox.Update(browser.SafehWnd(), "Collecting Central Air", LogFileName);
                                if(AllCols[0].Text.ToUpper().Contains("CENTRAL")) hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            // Air Conditioning stores the raw code, for example "CENTRAL" or
                            // "NONE", which SetAirConditioning maps later. If a table has both
                            // labels, whichever row comes later wins.
                            case "Air Conditioning":
                                infoBox.Update(browser.SafehWnd(), "Collecting Central Air", LogFileName);
                                hdCounty.CentralHeatAndAir = AllCols[0].Text;
                                break;
                            case "Stories":
                                infoBox.Update(browser.SafehWnd(), "Collecting Stories", LogFileName);
                                hdCounty.Stories = AllCols[0].Text;
                                break;
                            // This is the bathroom count check

                            case "Bathrooms":
                                infoBox.Update(browser.SafehWnd(), "Collecting Bathrooms", LogFileName);
                                // Splits a count such as "2.5" at the decimal point. It gives
                                // FullBathCount "2" and one builders-grade half bath. "2.0" gives
                                // two full baths and no half bath. Any fractional part other than
                                // a single "0" counts as exactly one half bath, whatever its
                                // value.
                                var count = CF.GetNumbersAndDecimalOnly(AllCols[0].Text);

                                if (!string.IsNullOrEmpty(count))
                                {
                                    if (count.Contains("."))
                                    {
                                        string[] baths = count.Split('.');

                                        hdCounty.FullBathCount = CF.GetNumbersOnly(baths[0]);

                                         if (baths.Length >= 2 && baths[1] != "0")
                                        {
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                            hdCounty.HalfBathCount = "1";
                                        }


                                        // For "0.5" the full count is "0", so only the half bath
                                        // is set and FullBathType keeps its earlier value.
                                        if (hdCounty.FullBathCount != "0")
                                        {
                                            hdCounty.FullBathType = "Full Builders Grade";
                                        }

                                        
                                    }
                                    else  // if decimal character is not present
                                    {
                                        // A whole number such as "3" always sets three
                                        // builder-grade full baths and leaves the half bath fields
                                        // as they were.
                                        hdCounty.FullBathCount = CF.GetNumbersOnly(count);
                                        hdCounty.FullBathType = "Full Builders Grade";

                                    }
                                }
                                break;
                            default:
                                // Unrecognised labels skip the highlight below and move on to the
                                // next row.
                                continue;

                        }
                        AutomateChrome chrome = browser as AutomateChrome;
                        if (chrome != null)
                        {
                            chrome.HighlightElement(AllCols[0]);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ResidentialBuildingsTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }
        #endregion

        /// <summary>
        /// Fills defaults for features the county page gives no value for. Only null or empty
        /// fields are changed, so scraped or already translated values stay.
        /// </summary>
        private void GetItemsNotMentioned()
        {
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            if (string.IsNullOrEmpty(hdCounty.Pool))
            {
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";

            if (string.IsNullOrEmpty(hdCounty.FoundationType))
                hdCounty.FoundationType = "Slab";

           

        }

        /// <summary>
        /// Matches the exact stored text. "NONE" becomes "No". Every other value, including null,
        /// empty, "Yes" from the HVAC row or an unlisted code, becomes "Yes".
        /// </summary>
        private void SetAirConditioning()
        {
            switch (hdCounty.CentralHeatAndAir)
            {
                case "NONE":
                    hdCounty.CentralHeatAndAir = "No";
                    break;
                case "ENG CENTRL":
                case "CENTRAL":
                    hdCounty.CentralHeatAndAir = "Yes";
                    break;
                default:
                    hdCounty.CentralHeatAndAir = "Yes";
                    break;
            }
        }

        /// <summary>
        /// The first matching case wins, so case order decides the result. "BRK / AVG" hits the
        /// brick case before the AVERAGE case and becomes Masonry / Solid Brick. A value that
        /// matches no case keeps its raw text, and ConstructionType is left untouched.
        /// </summary>
        private void SetConstruction()
        {
            if (!string.IsNullOrEmpty(hdCounty.Construction))
            {
                switch (hdCounty.Construction.Trim())
                {
                    case string cons when cons.Contains("REINF CONC"):
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Superior";
                        break;

                    case string cons when cons.Contains("CONCRE SID"):
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                        break;

                    case string cons when cons.Contains("AL SIDING"):
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Aluminum Siding";
                        break;

                    // Sits before the general AVERAGE case so this exact cedar/redwood code maps
                    // to Frame instead of being cleared.
                    case string cons when cons.Contains("CEDAR/RDWD / AVERAGE"):
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame";
                        break;

                    case string cons when cons.Contains("BRICK") || cons.Contains("BRK"):
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Solid Brick";
                        break;

                    // Any remaining non-vinyl code containing AVERAGE or AVG clears both the construction
                    // type and the construction value to empty strings.
                    case string cons when (cons.Contains("AVERAGE") || cons.Contains("AVG")) && !cons.Contains("VINYL"):
                        hdCounty.ConstructionType = "";
                        hdCounty.Construction = "";
                        break;

                    // "VINYL / AVERAGE" gets past the AVERAGE case because of its vinyl exclusion
                    // and lands here as Frame / Vinyl Siding.
                    case string cons when cons.Contains("VINYL"):
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Vinyl Siding";
                        break;

                    // Compares the untrimmed stored value to "SIDING" exactly. It is reached only
                    // when no earlier case matched.
                    case var cons when hdCounty.Construction == "SIDING":
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Vinyl Siding";
                        break;


                }
            }
        }

        /// <summary>
        /// Matches the trimmed code exactly and is case-sensitive. Codes not listed keep the raw
        /// county text.
        /// </summary>
        private void SetRoofMaterial()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "DIMEN/TIMB":
                        hdCounty.RoofMaterial = "Wood Shingle";
                        break;
                    case "ASP/COM SH":
                    case "COMP HEAVY":
                    case "COMP SHNGL":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;

                    case "MINIMUM":
                        hdCounty.RoofMaterial = "USE BING";
                        break;
                    case "CONC. TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "ENAMELED METAL":
                    case "METAL RIDG":
                    case "MODERN TIN":
                    case "100% PAINTED METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    case "BUILT-UP":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                }
            }
        }

        /// <summary>
        /// Maps county use codes to a structure type and, for single-unit types, sets Families and
        /// UnitsInBuilding to "1". Unlisted codes are left as scraped.
        /// </summary>
        private void SetStructureType()
        {
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // This check is case-sensitive and runs before trimming, so any value containing
                // the exact text "EXCEPT SFR" collapses to "SFR" and then to Single Family below.
                if (hdCounty.StructureType.Contains("EXCEPT SFR"))
                    hdCounty.StructureType = "SFR";

                switch (hdCounty.StructureType.Trim().ToUpper())
                {
                    case "SINGLE FAM":
                    case "SFR":
                    case "SINGLE FAMILY":
                    case "SINGLE FAM (000100)":
                    case "000100":
                    case "000900":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;

                    case "SFR EXCEPT":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;

                    // Multi-family keeps its raw text, and Families and UnitsInBuilding are not
                    // set.
                    case "MULTI FAM":

                        break;

                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;

                    case "MOBILE HME":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;

                }

            }
        }

        /// <summary>
        /// Splits the semicolon-separated floor covers and gives each one an equal percentage
        /// share. More than five covers leaves every flooring field unset.
        /// </summary>
        private void SetFloors()
        {
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                var flooringArr = hdCounty.Flooring.Split(';').ToList();
                var distrubtion = "";

                switch (flooringArr.Count)
                {
                    case 1:
                        distrubtion = "100";
                        break;
                    case 2:
                        distrubtion = "50";
                        break;
                    case 3:
                        distrubtion = "33";
                        break;
                    case 4:
                        distrubtion = "25";
                        break;
                    case 5:
                        distrubtion = "20";
                        break;
                    default:
                        return;

                }


                for (int i = 0; i < flooringArr.Count; i++)
                {
                    // With three covers the third one gets 34, so the shares add up to 33 + 33 +
                    // 34 = 100.
                    if (i == 2 && distrubtion == "33")
                        distrubtion = "34";

                    // The code below is for translating types of floors found in  the county site into types recognized by the Bing site.
                    if (flooringArr[i].Contains("CARPET"))
                        hdCounty.Carpet = distrubtion;
                    else if (flooringArr[i].Contains("CLAY") || flooringArr[i].Contains("CERMC") || flooringArr[i].Contains("TILE"))
                        hdCounty.Tile = distrubtion;
                    else if (flooringArr[i].Contains("VINYL"))
                        hdCounty.Vinyl = distrubtion;
                    else if (flooringArr[i].Contains("TERRAZZO"))
                        hdCounty.Terrazzo = distrubtion;
                    else if (flooringArr[i].Contains("HARDWOOD") || flooringArr[i].Contains("WOOD"))
                        hdCounty.Hardwood = distrubtion;

                }

            }
        }
        #endregion
    }
}
