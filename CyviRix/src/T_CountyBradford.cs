/*
 * Drives the Bradford county property appraiser site through the shared browser wrapper and copies
 * parcel data into hdCounty. NavigatePropertyAppraiser clears the site's agreement and alert
 * prompts and attaches to the record-search iframe. If the search box is present, FillAddress
 * searches by parcel number or street address. ParcelPage then scans every table on the resulting
 * page and hands each one to a sales, building or extra-features reader, chosen by its first row's
 * text. Those readers store raw site strings, and CountySpecificTranslator maps the ones it
 * recognises, including the PoolSqFt value from the extra-features table, to the program's
 * standard wording.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
	/// <summary>
	/// Sealed county-specific appraiser. Table reading only happens when browser is an
	/// Automation.AutomateChrome, because the readers go straight to its Selenium driver.
	/// </summary>
	public sealed class T_CountyBradford : Automation.WebSiteCountyPropertyAppraiser
	{
        public T_CountyBradford(Client C, HomeDetails HDCounty, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome)
                : base(C, HDCounty, BrowserType)
        {
        }
        public override string CountyName { get { return "Bradford"; } }
        protected override string GetCreateSiteURL()
        {
            // Start page of the county GIS site that the search frame and prompts below belong to.
            return "http://www.bradfordappraiser.com/gis/";
        }

        public override void NavigatePropertyAppraiser()
        {
            // An exception from attaching by id is ignored, so the prompt handling below still
            // runs; the frame is attached again by name once the prompts are dealt with.
            try
            {
                browser.FrameAttachById("recordSearchContent_1_iframe");
            }
            catch (Exception)
            {
               
            }
            try
            {
                // Waits five ticks before calling the page's close_AlertOnLoad script; any failure
                // in this block, including the script or a button being absent, is swallowed so
                // navigation carries on.
                CF.WaitUsingTicks(5);
                browser.RunScript("close_AlertOnLoad();");
                if (browser.ButtonByValueExists("I agree, please continue"))
                {
                    browser.ButtonByValueClick("I agree, please continue");
                }

                // A second prompt button is clicked if present, and if the agreement button is
                // still showing afterwards the alert-closing script is run again.
                if (browser.ButtonByIdExists("button1")) browser.ButtonByIdClick("button1");
                if (browser.ButtonByValueExists("I agree, please continue")) browser.RunScript("close_AlertOnLoad();");
            }
            catch
            {
            }
           
            // Unlike the attach above, this one is outside a try block, so a failure here goes to
            // the caller of NavigatePropertyAppraiser.
            browser.FrameAttachByName("recordSearchContent_1_iframe");

            // The search is only run when the StreetName box exists. ParcelPage is called either
            // way and reads whatever page the frame holds, including after FillAddress returns
            // early.
            if (browser.TextBoxByNameExists("StreetName")) FillAddress();

            ParcelPage();
        }
        #region | CountySpecificTranslator() |
        /// <summary>
        /// Maps the raw strings stored by GetBuildingCharacteristics and GetExtraFeatures to
        /// standard values. Codes not listed in a switch are left exactly as the site gave them.
        /// The method always returns true.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            #region StructureType
            // Both single-family code spellings and all four mobile-home spellings also set
            // Families and UnitsInBuilding to "1"; the condo code only renames the structure type.
            switch (hdCounty.StructureType)
            {
                case "SINGLE FAM (000100)":
                case "SINGLE FAM (0100)":
                hdCounty.StructureType = "Single Family";
                hdCounty.Families = "1";
                hdCounty.UnitsInBuilding = "1";
                    break;
                case "CONDO LOW (001000)":
                    hdCounty.StructureType = "Condo";
                    break;
                case "MH DW (000801)":
                case "MOBILE HM (000800)":
                case "Mobile Home":
                case "MH94-10 (0801)":
                    hdCounty.StructureType = "Mobile Home";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;
            }
            #endregion

            #region Pool
            // Pool size decides the category: "450" gives 450, which is not above 599, so
            // "Inground - 300 - 600 sq. ft."; "600" gives the large category. A value CF.IsInteger
            // rejects leaves sqFt at 0 and so also falls into the 300 - 600 category, while an
            // empty value means "None".
            if (!string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                if (hdCounty.PoolSqFt != null)
                {
                    int sqFt = 0;

                    if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                        sqFt = Convert.ToInt16(hdCounty.PoolSqFt);

                    if (sqFt > 599)
                    {
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                    }
                    else
                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "None";
            }
            else
                hdCounty.Pool = "None";
            #endregion

            #region Construction
            // "Single Sid (04)" only sets ConstructionType, so its Construction keeps the site's
            // raw text; the other listed codes set both fields.
            switch (hdCounty.Construction)
            {
                case "Conc Block (15)":
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                    break;
                case "Vinyl Side (52)":
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                    break;
                case "Single Sid (04)":
                    hdCounty.ConstructionType = "Frame";
                    break;
                case "WD FRM/PNL (08)":
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                    break;
                case "Aluminum Siding":
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                    break;
            }
            #endregion
            return true;
        }
        /// <summary>
        /// Bradford shows no informational message; the override is deliberately empty.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The decision uses only the start of each table's first row. A "Sale Date" table goes to
        /// GetSalesInfo, a "Bldg Sketch" table goes to GetBuildingCharacteristics, and a "Code"
        /// table goes to GetExtraFeatures. Any other table is ignored.
        /// </summary>
        private void ParcelPage()
        {
            //Get the Sales Details on the Parcel Page

            //walk through every table on the page
            Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;

            if (chrome != null)
            {
                // Searches the whole document in the currently attached frame, in page order. This
                // method has no catch of its own, so an exception while reading a table's first
                // row ends the scan and goes to the caller.
                var tables = chrome._driver.FindElements(OpenQA.Selenium.By.TagName("table"));
                foreach (var tbl in tables)
                {
                    //get the first row/field - that's all we need to figure out what we're going to pull
                    var firstRowField = tbl.FindElement(OpenQA.Selenium.By.TagName("tr"));

                    //not the best practice since we're dealing with a table that we don't really have much control over, but we're going to check that starting text
                    //in the first text field in the first row and make our decisions on what we are going to be processing from there.

                    if (firstRowField.Text.StartsWith("Sale Date")) GetSalesInfo(tbl); //these two cases are looking for their respective tables - year, structure, sqft, construction - extra features, pool, deck, garage, etc.
                    else if (firstRowField.Text.StartsWith("Bldg Sketch")) GetBuildingCharacteristics(tbl);
                    else if (firstRowField.Text.StartsWith("Code")) GetExtraFeatures(tbl);
                }
            }
        }

        /// <summary>
        /// Reads the extra-features table, skipping its header row. The item description is in cell
        /// 1, a carport's size is in cell 4, and the size for pool, patio and deck is in cell 3.
        /// Matching is by substring in the order CARPORT, POOL, PATIO, DECK, so a description
        /// containing two of these words is counted only under the first. Any exception, such as a
        /// row with too few cells, ends the loop for the remaining rows and is logged.
        /// </summary>
        private void GetExtraFeatures(OpenQA.Selenium.IWebElement t)
        {
            try
            {
                var rows = t.FindElements(OpenQA.Selenium.By.TagName("tr"));

                if (rows.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Extra Features", LogFileName);
                    
                    //walk through the table and get the data we need - skip the first row, it has the headers for the rows.
                    for (int i = 1; i < (rows.Count); i++)
                    {
                        Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;

                        if (chrome != null)
                        {
                            var tds = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));

                            if (!string.IsNullOrEmpty(tds[1].Text) && tds[1].Text.Contains("CARPORT"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Carport Details..", LogFileName);
                                hdCounty.GarageType1 = "Carport";
                                // Carport size overwrites GarageSqFt, so the last carport row
                                // wins. Example: "0240.00" loses ".00" to give "0240", then
                                // RemoveLeadingZeros gives "240".
                                hdCounty.GarageSqFt = RemoveLeadingZeros(tds[4].Text.Replace(".00", ""));
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[4]);
                            }
                            else if (!string.IsNullOrEmpty(tds[1].Text) && tds[1].Text.Contains("POOL"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details..", LogFileName);
                                // PoolSqFt is the string CountySpecificTranslator later parses to
                                // pick the pool category.
                                hdCounty.PoolSqFt = RemoveLeadingZeros(tds[3].Text.Replace(".00", ""));
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (!string.IsNullOrEmpty(tds[1].Text) && tds[1].Text.Contains("PATIO"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Patio", LogFileName);
                                // Patios and Deck accumulate rather than overwrite, each size
                                // followed by "*": two patio rows of "120.00" and "080.00" append
                                // "120*80*" to whatever Patios already held.
                                hdCounty.Patios += RemoveLeadingZeros(tds[3].Text.Replace(".00", "")) + "*";
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (!string.IsNullOrEmpty(tds[1].Text) && tds[1].Text.Contains("DECK"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Deck", LogFileName);
                                hdCounty.Deck += RemoveLeadingZeros(tds[3].Text.Replace(".00", "")) + "*";
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[3]);
                            }
                        }
                    }   
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetExtraFeatures Method: " + ex.Message + 
                    " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads the building table, skipping the first row and any later row whose text starts
        /// with "Bldg". Cell 1 holds the use code, cell 2 the year built, cell 3 the construction
        /// and cell 4 the square feet. Each data row overwrites the fields it has non-empty cells
        /// for, so with several buildings the last row's values win.
        /// </summary>
        private void GetBuildingCharacteristics(OpenQA.Selenium.IWebElement t)
        {
            try
            {
                var rows = t.FindElements(OpenQA.Selenium.By.TagName("tr"));

                if (rows.Count > 0)
                {
                    //walk through the table and get the data we need - skip the first row, it has the headers for the rows.
                    for (int i = 1; i < (rows.Count); i++)

                    {
                        //if the cell value is "Bldg", skip it as it's the first header line
                        if (rows[i].Text.StartsWith("Bldg"))
                        {
                            continue;
                        }
                        var tds = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                        if (tds.Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Building Characteristics", LogFileName);
                            Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;
                            if (chrome != null)
                            {
                                if (!string.IsNullOrEmpty(tds[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Use Code", LogFileName);
                                    // This raw use code, such as "SINGLE FAM (0100)", is what
                                    // CountySpecificTranslator's StructureType switch matches, so
                                    // trimming here matters for that match.
                                    hdCounty.StructureType = tds[1].Text.Trim();
                                    chrome.HighlightElement(tds[1]);
                                }
                                // A year cell containing "-" is not stored, leaving any previous
                                // YearBuilt in place.
                                if (!string.IsNullOrEmpty(tds[2].Text) && !tds[2].Text.Contains("-"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                                    hdCounty.YearBuilt = tds[2].Text.Trim();
                                    chrome.HighlightElement(tds[2]);
                                }
                                if (!string.IsNullOrEmpty(tds[3].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                                    hdCounty.Construction = tds[3].Text.Trim();
                                    chrome.HighlightElement(tds[3]);
                                }                                
                                if (!string.IsNullOrEmpty(tds[4].Text)) 
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName);
                                    hdCounty.SquareFeet = tds[4].Text.Trim();
                                    chrome.HighlightElement(tds[4]);
                                }
                            }
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetBuildingCharacteristics Method: " + ex.Message +
                   " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Takes the parcel number from the third cell of the first row of the first
        /// "parcelIDtable" on the page. When the order is not a new purchase, it also takes the
        /// sale date and price from the sales table. A failure at any step is logged and leaves the
        /// fields already set.
        /// </summary>
        private void GetSalesInfo(OpenQA.Selenium.IWebElement t)
        {
            try
            {
                Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;
                if (chrome != null)
                {
                    //get the parcel number first

                    var parcelTables = chrome._driver.FindElements(OpenQA.Selenium.By.ClassName("parcelIDtable"));

                    if (parcelTables.Count > 0)
                    {
                        // FindElement returns the first match, the same table the count check
                        // above found.
                        OpenQA.Selenium.IWebElement parcelTable = chrome._driver.FindElement(OpenQA.Selenium.By.ClassName("parcelIDtable"));
                        var parcelRows = parcelTable.FindElements(OpenQA.Selenium.By.TagName("tr"));
                        if (parcelRows.Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
                            var parcelCells = parcelRows[0].FindElements(OpenQA.Selenium.By.TagName("td"));
                            hdCounty.ParcelNumber = parcelCells[2].Text.ToString();
                        }
                    }

                    // When NewPurchase is "Yes", PurchaseDate and PurchasePrice are left
                    // untouched.
                    if (QRGlobals.ho.NewPurchase != "Yes")
                    {
                        // get the most recent sales date/price info - note that there's always going to be at least one row - so we need to ignore the $100 or $0
                        var rows = t.FindElements(OpenQA.Selenium.By.TagName("tr"));

                        if (rows.Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Sales Information", LogFileName);
                            //walk through the table and get the data we need - skip the first row, it has the headers for the rows.
                            for (int i = 1; i < (rows.Count); i++)
                            {
                                var tds = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                                // The first data row whose price is non-empty and is neither
                                // "$100" nor "$0" is taken and the loop stops. For rows priced
                                // "$0" then "$185,000", the second row is used. Its date goes
                                // through CF.AddLeadingZerosToDate and its price through
                                // CF.GetNumbersOnly.
                                string sp = tds[1].Text;
                                if (!string.IsNullOrEmpty(sp) && sp != "$100" && sp != "$0")
                                {
                                    hdCounty.PurchaseDate = CF.AddLeadingZerosToDate(tds[0].Text);
                                    hdCounty.PurchasePrice = CF.GetNumbersOnly(sp);
                                    chrome.HighlightElement(tds[0]);
                                    chrome.HighlightElement(tds[1]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetSalesInfo Method: " + ex.Message +
                    " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Fills the search form, submits it and resolves the results list. A stored parcel number
        /// takes precedence over the address. When the browser wrapper reports "NoPage" while
        /// setting a field, the method returns without submitting. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void FillAddress()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    //if there is a parcel number, use it - otherwise use the address
                    infoBox.Update(browser.SafehWnd(), "Finding Home by Parcel Number", LogFileName);
                    // Only the text before the first space goes into the PIN box, so "123-45 B" is
                    // entered as "123-45".
                    string[] parceltmp = hdCounty.ParcelNumber.Split(' ');
                    if (browser.TextBoxByNameSetValue("PIN", parceltmp[0], new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Finding Home by Address", LogFileName);
                    // Only street number and street name are typed below. Direction and type are
                    // written to the log but never entered, and ConvertStreetType is not applied
                    // here. "County Road" becomes "CR" or else "State Road" becomes "SR", and the
                    // street name is uppercased only when one of these replacements happens.
                    StreetAddress address = CF.ParseAddress(hdCounty.Address);

                    //we need to look for and replace "County road and the ordinal" with "CR" since this site uses that abbreviation
                    if (!string.IsNullOrEmpty(address.StreetName) && address.StreetName.ToUpper().Contains("COUNTY ROAD"))
                        address.StreetName = address.StreetName.ToUpper().Replace("COUNTY ROAD", "CR");
                    else if (!string.IsNullOrEmpty(address.StreetName) && address.StreetName.ToUpper().Contains("STATE ROAD"))
                        address.StreetName = address.StreetName.ToUpper().Replace("STATE ROAD", "SR");

                    Logging.writeLog("streetNumber = " + address.StreetNumber, LogFileName);
                    Logging.writeLog("prestreetDirection = " + address.PreStreetDirection, LogFileName);
                    Logging.writeLog("streetName = " + address.StreetName, LogFileName);
                    Logging.writeLog("streetType = " + address.StreetType, LogFileName);

                    infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName);

                    if (browser.TextBoxByNameSetValue("StreetName", address.StreetNumber + " " + address.StreetName, new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Run Search... Loading Results", LogFileName);
                // Waits three ticks after submitting before looking for the results table, so the
                // lookup below sees the loaded results.
                browser.ButtonByNameClick("submit_RecordSearch", new string[] { "Highlight", "NoRegEx" });
                CF.WaitUsingTicks(3);



                //search for the results table
                Automation.AutomateChrome chrome = browser as Automation.AutomateChrome;

                // If no "resultstable" exists, for example because the search went straight to a
                // parcel page, nothing more happens here and the caller goes on to ParcelPage.
                if (chrome != null)
                {
                    //look for the "results" table
                    if (chrome._driver.FindElements(OpenQA.Selenium.By.ClassName("resultstable")).Count > 0)
                    {
                        OpenQA.Selenium.IWebElement resulsttable = chrome._driver.FindElement(OpenQA.Selenium.By.ClassName("resultstable"));
                        var rows = resulsttable.FindElements(OpenQA.Selenium.By.TagName("tr"));
                        // The row count includes the header row, so more than 2 rows means several
                        // matches, exactly 2 means one match, and fewer means none.
                        if (rows.Count > 2)
                        {
                            //multiple addresses were found - we'll have to pop the dialog at this point that will allow the
                            //user to find the desired address and click on it at which point we should proceed to get the data we need.
                            //send in a message and don't let the infobox time out unless it's been sitting for 60 seconds
                            infoBox.Update(browser.SafehWnd(), "Multiple Addresses were Found. Select a parcel to continue", LogFileName, true);

                            // Polls once per tick until the results table disappears, which
                            // happens after the user clicks a row, or until CF.ElapsedTime from
                            // this start reaches 60.
                            DateTime sw = DateTime.Now;

                            while (chrome._driver.FindElements(OpenQA.Selenium.By.ClassName("resultstable")).Count > 0 && CF.ElapsedTime(sw) < 60)
                            {
                                CF.WaitUsingTicks(1);
                            }
                        }
                        else if (rows.Count == 2)
                        {
                            infoBox.Update(browser.SafehWnd(), "Address Found. Selecting parcel to continue", LogFileName);
                            // With one match, the parcel number is read from the row's second cell
                            // before that cell is clicked to open the parcel page. The two-tick
                            // wait gives that page time to load before ParcelPage reads it.
                            hdCounty.ParcelNumber = rows[1].FindElements(OpenQA.Selenium.By.TagName("td"))[1].Text;
                            
                            var tds = rows[1].FindElements(OpenQA.Selenium.By.TagName("td"));
                            
                            //Address was found - clicking on the row should take us to the results page.
                            tds[1].Click();
                            CF.WaitUsingTicks(2);
                        }
                        else
                        {
                            //we didn't find anything - this shouldn't happen as there must be at least a header row with column headers, so rows.Count should always be at least 1
                            MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                            Logging.writeLog("The Address entered was not found.", LogFileName);
                            // Marks hdCounty as finished after telling the user; the method then
                            // returns, and its caller still calls ParcelPage.
                            hdCounty.Finished = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in FillAddress Method: " + ex.Message +
                    " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Strips '0' characters from the front one at a time, stopping at the first other
        /// character, then trims. Example: "00350" becomes "350". Trimming happens only after
        /// stripping, so a leading space stops the stripping: " 0350" becomes "0350".
        /// </summary>
        private string RemoveLeadingZeros(string Submitted)
        {
            //removes leading zeros for appearance purposes in the website
            for (int i = 0; i <= Submitted.Length; i++)
            {
                if (Submitted.Length > 0 && Submitted.Substring(0, 1) == "0")
                    Submitted = Submitted.Substring(1);
                else
                    break;
            }
            return Submitted.Trim();
        }

        /// <summary>
        /// Normalises a street type case-insensitively. AVE and BLVD come back unchanged. The other
        /// known abbreviations and full words map to one spelling each: "ct" or "Court" gives
        /// "COURT", and "PK", "PKWY" or "PARKWAY" give "PKWY". Any type not listed returns null.
        /// </summary>
        private string ConvertStreetType(string streetType)
        {
            switch (streetType.ToUpper())
            {
                case "AVE":
                    return "AVE";
                case "BLVD":
                    return "BLVD";
                case "CIR":
                case "CIRCLE":
                    return "CIRCLE";
                case "CT":
                case "COURT":
                    return "COURT";
                case "DR":
                case "DRIVE":
                    return "DRIVE";
                case "LN":
                case "LANE":
                    return "LANE";
                case "PK":
                case "PKWY":
                case "PARKWAY":
                    return "PKWY";
                case "PL":
                case "PLACE":
                    return "PLACE";
                case "ST":
                case "STR":
                case "STREET":
                    return "STREET";
                case "TERR":
                case "TER":
                    return "TERR";
                case "TL":
                case "TRAIL":
                    return "TRAIL";
                case "WY":
                case "WAY":
                    return "WAY";
                default:
                    return null;
            }
        }
        #endregion
    }
}
