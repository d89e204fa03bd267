/*
 * Scrapes a county property appraiser's parcel website through Selenium and turns the scraped text
 * into standardized home details. NavigatePropertyAppraiser steps through the terms, search,
 * result and parcel pages, running each step only if that page's marker element is present.
 * ParcelPage then sends each HTML table, chosen by the text it contains, to a reader that stores
 * raw cell values in hdCounty. CountySpecificTranslator later rewrites those raw values into fixed
 * labels, so what it produces depends on what the readers stored. Two pieces of state are shared:
 * a building-table visit counter that navigation resets, and a made34Percent flag that the
 * flooring percentage steps share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenQA.Selenium;

namespace CyviRix
{
    public sealed class T_CountyBay : CyviRix.Automation.WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Counts how many tables ResidentialBuildingsTable has read since the last
        /// NavigatePropertyAppraiser call. It caps that reader at two tables.
        /// </summary>
        private int buildingTableVisitedCount;
        private bool addressFound;

        /// <summary>
        /// Passes everything to the base class unchanged. When no browser type is given, the
        /// default is Chrome.
        /// </summary>
        public T_CountyBay(Client C, HomeDetails HDCounty, CyviRix.Automation.BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        /// <summary>
        /// The fixed county label for this site.
        /// </summary>
        public override string CountyName
        {
            get { return "Bay"; }
        }

        /// <summary>
        /// Returns the fixed address of the site's search page.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return"https://qpublic.schneidercorp.com/application.aspx?app=BayCountyFl&PageType=Search";
        }

        /// <summary>
        /// The page checks are separate ifs, not else-ifs. One call can therefore run the search,
        /// then handle the result list, then read the parcel page, as long as each page has
        /// appeared by the time its check runs. The counter is reset first so that a new navigation
        /// reads building tables again.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            addressFound = false;
            buildingTableVisitedCount = 0;

            // A terms-agreement link may appear before the search form. It is clicked only when it
            // is present.
            if (browser.LinkByTextExists("Agree"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", LogFileName, false);
                browser.LinkByTextClick("Agree");
            }
            
            if (browser.TextBoxByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress")) //Search Page
                SearchPage();

            if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount")) //Result Page
                ResultPage();

            if (browser.DivByTextExists("Parcel Summary")) // Detailed Search Page
                ParcelPage();
        }

        /// <summary>
        /// Shows a modal dialog owned by infoBox with only an OK button. The call blocks until the
        /// user dismisses it.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            MessageBox.Show(infoBox, "The Porch, Deck, Patio & Garage Details are on the Building Sketch. These items must be entered manually into BelmeRo. Review the Building Sketch and add any items needed. \n\nClicking the 'OK' button confirms that you understand this message.", "County Warning Notification", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Runs the value translators in a fixed order over what the table readers stored.
        /// SetFloors includes the percentage split. The method returns true in every case,
        /// including when fields were empty and nothing was changed.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            SetStructureType();
            SetConstruction();
            
            SetRoofMaterial();
            SetFloors();
            SetCentralHeatAndAir();

            SetBathrooms();
            
            SetPorchesPatios();

            return true;
        }

        /// <summary>
        /// Every table on the page is read, and each table goes to at most one reader. Any
        /// exception is logged, and the remaining tables are then skipped.
        /// </summary>
        private void ParcelPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName, false);

                // Only the Chrome automation exposes the driver used to list tables. With any
                // other browser, this method collects nothing.
                if (browser is Automation.AutomateChrome chrome)
                {
                    IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));

                    foreach (IWebElement t in tables)
                    {
                        // Tables with blank text are skipped before the text matching below.
                        if (!String.IsNullOrWhiteSpace(t.Text))
                        {
                            var tableText = t.Text;

                            // The else-if order decides ambiguous tables. For example, a table
                            // whose text contains both "Parcel ID" and "Living Area" goes only to
                            // SummaryTable.
                            if (tableText.Contains("Parcel ID"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Summary Table Details", LogFileName, false);

                                SummaryTable(t);
                            }
                            else if (tableText.Contains("Building 1") || tableText.Contains("Living Area") || tableText.Contains("Bathrooms"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Residential Building Table Details", LogFileName, false);

                                ResidentialBuildingsTable(t);
                            }
                            else if (tableText.Contains("Land Use"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Building Area Types Table Details", LogFileName, false);

                                BuildingAreaTypesTable(t);
                            }
                            else if (tableText.Contains("Unit Type"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Extra Features Table Details", LogFileName, false);

                                ExtraFeaturesTable(t);
                            }
                            else if (tableText.Contains("Sale Date"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Sales Table Details", LogFileName, false);

                                SalesTable(t);
                            }
                            else if (tableText.Contains("RE-ROOF"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Permit Table Details", LogFileName, false);

                                PermitsTable(t);
                            }
                        }
	                }
	            }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ParcelPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// A stored parcel number takes priority. The address search is used only when the parcel
        /// number is null or whitespace. Each field and button has its own element id.
        /// </summary>
        private void SearchPage()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName, false);
                    browser.TextBoxByIdSetValue("txtParcelID", hdCounty.ParcelNumber);
                    // A short pause after typing and after clicking, before the next browser
                    // action.
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                    browser.LinkByIdClick("ctlBodyPane_ctl03_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", LogFileName, false);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }

                // Waits while the search box is still present and no result count has appeared,
                // for up to 30 seconds, so this stops waiting if the page never changes.
                DateTime startTime = DateTime.Now;
                while (browser.TextBoxByIdExists("txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(startTime) < 30)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// The status message is sent with the last flag set to true, unlike the other updates. The
        /// method then waits until the result-count span disappears, for at most 30 seconds. If
        /// nothing changes on the page within that time, the method returns without a property
        /// chosen.
        /// </summary>
        private void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", LogFileName, true);
            

            DateTime startTime = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(startTime) < 30)
            {
                CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// Reads header/value rows, each with one th and one td, and keeps only the parcel ID. A
        /// row without a th makes FindElement throw, and the catch ends reading the rest of this
        /// table.
        /// </summary>
        private void SummaryTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                foreach (IWebElement r in rows)
                {
                    IList<IWebElement> tableData = r.FindElements(By.TagName("td"));
                    IWebElement tableHeader = r.FindElement(By.TagName("th"));

                    // Rows with no value, or with more than one data cell, are ignored.
                    if (tableData.Count == 1 && !string.IsNullOrWhiteSpace(tableData[0].Text))
                    {
                        switch (tableHeader.Text.Trim())
                        {
                            case "Parcel ID":
                                // The page's parcel ID overwrites whatever parcel number was used
                                // for the search.
                                hdCounty.ParcelNumber = tableData[0].Text.Trim();

                                if (browser is Automation.AutomateChrome chrome)
                                {
                                    chrome.HighlightElement(tableData[0]);
                                }

                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        private void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                // Only the first two building tables matched by ParcelPage are read. Values in the
                // second overwrite matching values from the first. A third or later building table
                // is skipped.
                if (buildingTableVisitedCount < 2)
                {
                    buildingTableVisitedCount++;

                    IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                    foreach (IWebElement r in rows)
                    {
                        IList<IWebElement> tableData = r.FindElements(By.TagName("td"));
                        // Checks for a header cell before calling FindElement. Without this check,
                        // FindElement would throw, and the catch would stop the rest of the table.
                        if (r.FindElements(By.TagName("th")).Count == 0) continue;
                        IWebElement tableHeader = r.FindElement(By.TagName("th"));

                        // Every case needs exactly one non-blank data cell. Rows that match no
                        // label fall to the default case and change nothing.
                        if (tableData.Count == 1 && !string.IsNullOrWhiteSpace(tableData[0].Text))
                        {
                            if (browser is Automation.AutomateChrome chrome)
                            {
                                switch (tableHeader.Text.Trim())
                                {
                                    case "Type":
                                        hdCounty.StructureType = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    // Two header spellings are treated as the same field. The same
                                    // holds for the paired labels below.
                                    case "Year Built":
                                    case "Actual Year Built":
                                        hdCounty.YearBuilt = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Living Area":
                                    case "Heated Area":
                                        hdCounty.SquareFeet = CF.GetNumbersOnly(tableData[0].Text);
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Exterior Walls":
                                        hdCounty.Construction = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Roof Structure":
                                        hdCounty.RoofShape = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Roof Cover":
                                        hdCounty.RoofMaterial = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Floor Cover":
                                        hdCounty.Flooring = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Heat":
                                        hdCounty.PrimaryHeatSource = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "AirConditioning":
                                    case "Air Conditioning":
                                        var cooling = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);

                                        // Only a value containing "CENTRAL" is stored, and it is
                                        // stored as "Yes". Any other cooling text leaves
                                        // CentralHeatAndAir unchanged.
                                        if (!string.IsNullOrWhiteSpace(cooling) && cooling.Contains("CENTRAL"))
                                            hdCounty.CentralHeatAndAir = "Yes";
                                        break;
                                    case "Baths":
                                    case "Bathrooms":
                                        // The raw text may hold a decimal, such as "2.5".
                                        // SetBathrooms splits it into full and half baths later.
                                        hdCounty.FullBathCount = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    case "Stories":
                                        hdCounty.Stories = tableData[0].Text;
                                        chrome.HighlightElement(tableData[0]);
                                        break;
                                    default: break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ResidentialBuildingsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads area rows whose label is in the th. The area value always comes from the third
        /// data cell. Each garage-type row adds a new garage entry, so several garage rows produce
        /// several entries. Porch and patio fields are overwritten, so the last matching row wins.
        /// </summary>
        private void BuildingAreaTypesTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                foreach (IWebElement r in rows)
                {
                    IList<IWebElement> tableData = r.FindElements(By.TagName("td"));
                    IWebElement tableHeader = r.FindElement(By.TagName("th"));

                    // A row needs at least six data cells and a non-blank first cell. Header rows
                    // and short rows are dropped here.
                    if (tableData.Count >= 6 && !string.IsNullOrWhiteSpace(tableData[0].Text))
                    {
                        if (browser is Automation.AutomateChrome chrome)
                        {
                            var label = tableHeader.Text.Trim();

                            // Two different labels map to the same garage type. Any label not
                            // listed in these branches is ignored.
                            if (label.Equals("FGR") || label.Equals("UFG"))
                            {
                                hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(tableData[2].Text), true));
                                chrome.HighlightElement(tableData[2]);
                            }
                            else if (label.Equals("UDG") || label.Equals("DGR"))
                            {
                                hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(tableData[2].Text), true));
                                chrome.HighlightElement(tableData[2]);
                            }
                            else if (label.Equals("CAR"))
                            {
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(tableData[2].Text), true));
                                chrome.HighlightElement(tableData[2]);
                            }
                            else if (label.Equals("FOP"))
                            {
                                hdCounty.OpenPorch = tableData[2].Text;
                                chrome.HighlightElement(tableData[2]);
                            }
                            else if (label.Equals("FEP"))
                            {
                                hdCounty.EnclosedPorch = tableData[2].Text;
                                chrome.HighlightElement(tableData[2]);
                            }
                            else if (label.Equals("FSP"))
                            {
                                hdCounty.ScreenedPorch = tableData[2].Text;
                                chrome.HighlightElement(tableData[2]);
                            }
                            else if (label.Equals("PTO"))
                            {
                                // This field can also be written by ExtraFeaturesTable. Whichever
                                // of the two tables ParcelPage reaches later sets the final value.
                                hdCounty.Patios= tableData[2].Text;
                                chrome.HighlightElement(tableData[2]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in BuildingAreaTypesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Matches feature rows by the text in the first of exactly four data cells, and takes
        /// sizes or counts from the fourth cell. The pool and enclosure branches each set
        /// PoolScreenedEnclosure when the other has already been recorded. The flag therefore ends
        /// up set whichever of the two rows comes first.
        /// </summary>
        private void ExtraFeaturesTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                foreach (IWebElement r in rows)
                {
                    IList<IWebElement> tableData = r.FindElements(By.TagName("td"));
                    IWebElement tableHeader = r.FindElement(By.TagName("th"));

                    // Rows that do not have exactly four data cells, or that have a blank first
                    // cell, are skipped.
                    if (tableData.Count == 4 && !string.IsNullOrWhiteSpace(tableData[0].Text))
                    {
                        switch (tableData[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                // Only a converted size above 600 gets the large label. For
                                // example, 640 gives the large label, while 600 or anything
                                // smaller gives the 300–600 label.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(tableData[3].Text)) > 600)
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                else
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                                // This check handles the case where the enclosure row came before
                                // the pool row.
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
                                    hdCounty.PoolScreenedEnclosure = true;

                                break;
                            case "SPA":
                                hdCounty.HotTub = true;
                                break;
                            case "FIREPLACE-C":
                            case "FIRP INPUT":
                                hdCounty.Fireplaces = tableData[3].Text;
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                hdCounty.Patios = tableData[3].Text;
                                break;
                            default:
                                // Rows not matched by name are checked for an enclosure code in
                                // the second cell instead of the first.
                                if (tableData[1].Text.Contains("POOLENCL"))
                                {
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(tableData[3].Text);

                                    // This check handles the case where the pool row came before
                                    // the enclosure row.
                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                        hdCounty.PoolScreenedEnclosure = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ExtraFeaturesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Nothing is read when QRGlobals.ho.NewPurchase is "Yes". Otherwise the first row, in page
        /// order, with at least nine data cells and a qualifying price supplies both price and
        /// date, and the loop stops there.
        /// </summary>
        private void SalesTable(IWebElement t)
        {
            try
            {
                if (QRGlobals.ho.NewPurchase != "Yes")
                {
                    IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                    foreach (IWebElement r in rows)
                    {
                        IList<IWebElement> tableData = r.FindElements(By.TagName("td"));
                        IWebElement tableHeader = r.FindElement(By.TagName("th"));
                        
                        if (tableData.Count >= 9)
                        {
                            // The result of CF.GetNumbersOnly must be longer than four characters.
                            // For example, a result of 12500 is accepted and 100 is rejected, so
                            // rows with small or empty prices are passed over.
                            if (CF.GetNumbersOnly(tableData[1].Text).Length > 4)
                            {
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(tableData[1].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", LogFileName, false);

                                hdCounty.PurchaseDate = tableData[0].Text;
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", LogFileName, false);

                                if(browser is Automation.AutomateChrome chrome)
                                {
                                    chrome.HighlightElement(tableData[0]);
                                    chrome.HighlightElement(tableData[1]);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Takes the roof update year from the first row that has exactly four data cells,
        /// "RE-ROOF" as the exact third cell, and a header whose CF.GetNumbersOnly result is longer
        /// than four characters. The loop then stops.
        /// </summary>
        private void PermitsTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rows = t.FindElements(By.TagName("tr"));

                foreach (IWebElement r in rows)
                {
                    IList<IWebElement> tableData = r.FindElements(By.TagName("td"));
                    IWebElement tableHeader = r.FindElement(By.TagName("th"));

                    if (tableData.Count == 4)
                    {
                        if (tableData[2].Text == "RE-ROOF" && CF.GetNumbersOnly(tableHeader.Text).Length > 4)
                        {
                            // Only the first four characters of the header text are used for the
                            // year, not the whole header.
                            hdCounty.UpdateRoofYear = CF.GetNumbersOnly(tableHeader.Text.Substring(0, 4));

                            if (browser is Automation.AutomateChrome chrome)
                            {
                                chrome.HighlightElement(tableHeader);
                                chrome.HighlightElement(tableData[2]);
                            }

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in PermitsTable " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// The "EXCEPT SFR" rewrite is a case-sensitive substring check and runs before the switch.
        /// The switch itself compares the trimmed, upper-cased value. Values not listed, including
        /// the multi-family ones, keep their scraped text.
        /// </summary>
        private void SetStructureType()
        {
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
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
                    case "SFR RENTAL":
                    case "SFR GOOD":
                    case "SFR VRY/GD":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;

                    case "CONDOMINIU (000400)":
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;

                    case "SFR EXCEPT":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;

                    // Multi-family values are matched on purpose and left as they are, with
                    // Families and UnitsInBuilding not set.
                    case "MULTI FAM":
                    case "MULTI-FAMI (000800)":
                        break;

                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;
                }
            }
        }

        /// <summary>
        /// The first matching substring in this chain decides both fields. For example, "BRICK /
        /// AVERAGE" becomes Solid Brick because the brick check comes before the plain "AVERAGE"
        /// check, which clears both fields. The "CEDAR/RDWD / AVERAGE" check also comes before
        /// plain "AVERAGE" so that it is not cleared.
        /// </summary>
        private void SetConstruction()
        {
            if (!string.IsNullOrEmpty(hdCounty.Construction))
            {
                if (hdCounty.Construction.Trim() != null)
                {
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
                    else if (hdCounty.Construction.Contains("ABOVE AVG.; WD FR STUC"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame - Stucco";
                    }
                    else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame";
                    }
                    else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK"))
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
                    else if (hdCounty.Construction.Contains("W/F STUCCO"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Wood Siding";
                    }

                    // Runs after the chain on the value that may already have been rewritten. None
                    // of the labels written above contains "REAL STONE", so this applies only when
                    // no branch matched. In that case ConstructionType is left unchanged.
                    if (hdCounty.Construction.Contains("REAL STONE"))
                    {
                        hdCounty.Construction = "Solid Stone";
                    }
                }
            }
        }

        /// <summary>
        /// Compares the trimmed text exactly and case-sensitively. Unlisted materials keep their
        /// scraped text.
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

                    case "ENG SHINGL":
                    case "ASP/COM SH":
                    case "COMP HEAVY":
                    case "COMP SHNGL":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;

                    case "MINIMUM":
                        // This maps to a fixed value that is not one of the material names used by
                        // the other cases.
                        hdCounty.RoofMaterial = "USE BING";
                        break;

                    case "CONC. TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;

                    case "ENAMELED METAL":
                    case "MODERN TIN":
                    case "100% PAINTED METAL":
                    case "MODULAR MT":
                        hdCounty.RoofMaterial = "Metal";
                        break;

                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;

                    case "ANOD GALV":
                        hdCounty.RoofMaterial = "Other";
                        break;
                }
            }
        }

        /// <summary>
        /// Splits the scraped flooring text on ';' and assigns each segment to the first matching
        /// type, counting matched segments. For example, "CARPET; CERAMIC TILE" gives a count of 2
        /// and sets Carpet and Tile, which GetFlooringPercent then sets to 50 each. Two segments of
        /// the same type add 2 to the count but store only the last value.
        /// </summary>
        private void SetFloors()
        {
            int amountOfFloors = 0;

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                var flooring = hdCounty.Flooring.Split(';');

                foreach (var floor in flooring)
                {
                    if (floor.Trim().Contains("CARPET"))
                    {
                        amountOfFloors++;
                        hdCounty.Carpet = CF.GetNumbersOnly(floor);
                    }
                    else if (floor.Contains("CLAY") || floor.Contains("CLAY TILE") || floor.Contains("CERA") || floor.Contains("TILE") || floor.Contains("CERMC"))
                    {
                        amountOfFloors++;
                        hdCounty.Tile = CF.GetNumbersOnly(floor);
                    }
                    else if (floor.Contains("VINYL"))
                    {
                        amountOfFloors++;
                        hdCounty.Vinyl = CF.GetNumbersOnly(floor);
                    }
                    else if (floor.Contains("TERRAZZO"))
                    {
                        amountOfFloors++;
                        hdCounty.Terrazzo = CF.GetNumbersOnly(floor);
                    }
                    else if (floor.Contains("HARDWOOD") || floor.Contains("WOOD") || floor.Contains("PLK"))
                    {
                        amountOfFloors++;
                        hdCounty.Hardwood = CF.GetNumbersOnly(floor);
                    }
                }
            }

            // This call runs even when Flooring is empty and the count is 0.
            GetFlooringPercent(amountOfFloors);
        }

        /// <summary>
        /// Turns any remaining raw cooling text into Yes or No. A value already set to "Yes" by
        /// ResidentialBuildingsTable stays "Yes", and text matching neither keyword is left
        /// unchanged.
        /// </summary>
        private void SetCentralHeatAndAir()
        {
            if(!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                if (hdCounty.CentralHeatAndAir.Contains("CENTRAL"))
                    hdCounty.CentralHeatAndAir = "Yes";
                else if (hdCounty.CentralHeatAndAir.Contains("WINDOW"))
                    hdCounty.CentralHeatAndAir = "No";
            }
        }

        /// <summary>
        /// Reads a count written like "2.5" as two full baths plus one half bath. Any non-"0" part
        /// after the dot gives exactly one half bath, so "2.0" gives no half bath. If the whole
        /// part is "0", FullBathType is not set. A value without a dot is always given the
        /// full-bath type.
        /// </summary>
        private void SetBathrooms()
        {
            if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
            {
                if (hdCounty.FullBathCount.Contains("."))
                {
                    var bathrooms = hdCounty.FullBathCount.Split('.');
                    hdCounty.FullBathCount = CF.GetNumbersOnly(bathrooms[0]);

                    if (bathrooms.Length >= 2)
                    {
                        if (bathrooms[1] != "0")
                        {
                            hdCounty.HalfBathType = "Half Builders Grade";
                            hdCounty.HalfBathCount = "1";
                        }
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
        /// Turns each porch and patio area into list entries. A value containing '*' is split into
        /// one entry per non-empty piece. For example, "120*80" adds "Porch - Open , 120sf" and
        /// "Porch - Open , 80sf", and a trailing '*' adds nothing extra. A value without '*' is
        /// added whole as one entry.
        /// </summary>
        private void SetPorchesPatios()
        {
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    var porches = hdCounty.OpenPorch.Trim().Split('*');

                    foreach(var porch in porches)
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
                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + porch.ToString() + "sf");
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
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + porch.ToString() + "sf");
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
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + porch + "sf");
                        }
                    }
                }
                else
                {
                    var porch = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + porch.ToString() + "sf");
                }
            }

            // Patios may come from either BuildingAreaTypesTable or ExtraFeaturesTable, whichever
            // wrote last.
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    var patios = hdCounty.Patios.Trim().Split('*');

                    foreach (var patio in patios)
                    {
                        if (!string.IsNullOrEmpty(patio) && patio != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + patio + "sf");
                        }
                    }
                }
                else
                {
                    var patio = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + patio.ToString() + "sf");
                }
            }
        }

        /// <summary>
        /// Gives every flooring field that is not null the same share, 100 divided by the count
        /// using integer division. The first non-null field in the order Carpet, Tile, Vinyl,
        /// Terrazzo, Hardwood then gets the corrected share from CorrectPercent. For example, 3
        /// floors gives 33 each, and the first field becomes 34, for a total of 100. A count of 0
        /// throws DivideByZeroException, which the empty catch absorbs, leaving the fields as they
        /// were.
        /// </summary>
        private void GetFlooringPercent(int amountOfFloors)
        {
            // The flag is reset at the start of each call so that each call can raise one share to
            // 34.
            made34Percent = false;

            try
            {
                var floorPercentage = (100 / amountOfFloors).ToString();

                if (hdCounty.Carpet != null)
                {
                    hdCounty.Carpet = CorrectPercent(floorPercentage);
                }

                if (hdCounty.Tile != null)
                {
                    hdCounty.Tile = CorrectPercent(floorPercentage);
                }

                if (hdCounty.Vinyl != null)
                {
                    hdCounty.Vinyl = CorrectPercent(floorPercentage);
                }

                if (hdCounty.Terrazzo != null)
                {
                    hdCounty.Terrazzo = CorrectPercent(floorPercentage);
                }

                if (hdCounty.Hardwood != null)
                {
                    hdCounty.Hardwood = CorrectPercent(floorPercentage);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns "34" for the first "33" after made34Percent is cleared, and returns the input
        /// unchanged otherwise. Any share other than "33" passes through as it is.
        /// </summary>
        private string CorrectPercent(string floorPercentage)
        {
            if(floorPercentage == "33" && made34Percent == false)
            {
                made34Percent = true;
                return "34";
            }
            else
            {
                return floorPercentage;
            }
        }

        /// <summary>
        /// This flag is shared between GetFlooringPercent, which clears it, and CorrectPercent,
        /// which sets it once the 34 has been handed out.
        /// </summary>
        public bool made34Percent { get; set; }
    }
}
