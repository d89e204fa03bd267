/*
 * Automates a county property appraiser website in a Selenium-driven Chrome browser to fill the
 * HomeDetails record hdCounty for one address. NavigatePropertyAppraiser drives the flow: it fills
 * the search form when the address field is present, resolves a results list by unit number, then
 * scans the page's tables, reading sales data at once and property data last. Reading property
 * data follows the Property Record Cards link into another window, where a row-by-row section
 * state machine hands rows to the ParseAddInfoLine, ParseSubArea and ParseExtras helpers.
 * CountySpecificTranslator separately normalizes structure type and stories. All table reading
 * runs only when the browser is an AutomateChrome.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using CyviRix.Automation;


namespace CyviRix
{
    public sealed class T_CountyMiamiDade : CyviRix.Automation.WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Fixed county key for this appraiser class.
        /// </summary>
        public override string CountyName { get { return "MiamiDade"; } }

        /// <summary>
        /// Holds the number from the Adjusted Area row. It is kept apart from hdCounty.SquareFeet,
        /// which takes the Living Area row instead.
        /// </summary>
        public string adjustedSquareFeet { set; get; }
        /// <summary>
        /// Only forwards to the base constructor. Chrome is the default browser, and every
        /// page-reading method here does nothing unless browser is an AutomateChrome.
        /// </summary>
        public T_CountyMiamiDade(Client C, HomeDetails HDCounty, CyviRix.Automation.BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {

        }
        /// <summary>
        /// Supplies the property search start page address for this county.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://www.miamidade.gov/Apps/PA/propertysearch/#/";

        }

        /// <summary>
        /// Each stage is chosen by what is on screen, not by a fixed sequence. A visible " 111 NW 1
        /// St" label marks the search form, and a results_list div marks a multi-match list. Either
        /// stage is skipped when its marker is absent, so a search that lands straight on a
        /// property page goes directly to table scanning. The browser is closed at the end on every
        /// path.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            if (browser.LabelByTextExists(" 111 NW 1 St"))
            {
                SearchPage();
                CF.WaitUsingTicks(4);
            }

            if (browser.DivByIdExists("results_list"))
            {
                ResultsPage();
                CF.WaitUsingTicks(2);
            }

            AutomateChrome y = browser as AutomateChrome;
            if (y != null)
            {
                // Every table on the page is checked for header cells. A table is classified only
                // by the text of its th elements, so a table without th cells is ignored.
                ReadOnlyCollection<IWebElement> tables = y._driver.FindElements(By.TagName("table"));
                IWebElement propertyTable = null;
                foreach (IWebElement table in tables)
                {
                    IList<IWebElement> th = table.FindElements(By.TagName("th"));
                    if (th.Count > 0)
                    {
                        foreach (IWebElement THELEMENT in th)
                        {
                            if (THELEMENT.Text.Contains("Property Information"))
                            {
                                // Reading this table also opens the record card in another
                                // window, so it is read after all tables have been scanned.
                                propertyTable = table;

                            }
                            // CCC is assigned but not read afterward.
                            string CCC = THELEMENT.Text;
                            // Sales rows are read as soon as their table is found. This is unlike
                            // the property table, which is deferred until the scan ends.
                            if (THELEMENT.Text.Contains("Sales Information"))
                            {
                                GetSalesInformation(table);
                            }
                        }
                    }
                }
                // Runs once at most, after the scan. If several tables carry a Property
                // Information header, only the last one seen is used.
                if (propertyTable != null) GetPropertyInformation(propertyTable);
            }

          

            // Closes the browser even when no property table was found or the cast to
            // AutomateChrome failed.
            browser.Close();

            
        }


        /// <summary>
        /// Acts only when the list_instructions message says "Exact match not found". It then picks
        /// a result by the unit in hdCounty.Address2. With no Address2, or no address matching the
        /// unit, it returns without choosing anything.
        /// </summary>
        private void ResultsPage()
        {
            AutomateChrome y = browser as AutomateChrome;
            if (y != null)
            {
                if (browser.DivByClassExists("list_instructions",new string[]{ "UseRegex"}))
                {
                    IWebElement messageElement = y._driver.FindElement(By.ClassName("list_instructions"));
                    if (messageElement.Text.Contains("Exact match not found"))
                    {
                        System.Int32 index = -1;
                        if (!string.IsNullOrWhiteSpace(hdCounty.Address2))
                        {
                            ReadOnlyCollection<IWebElement> addresses = y._driver.FindElements(By.CssSelector(".record_address.ng-star-inserted"));
                            string unit = hdCounty.Address2.ToUpper();
                            // Strips unit prefixes so only the unit id is left. For example, "Apt
                            // 4B" becomes "APT 4B" after ToUpper, then " 4B", then "4B" after
                            // Trim.
                            unit = unit.Replace("UNIT", "").Replace("APT", "").Replace("SUITE", "").Trim();
                            for (int addrIndex = 0; addrIndex < addresses.Count; addrIndex++)
                            {
                                string address = addresses[addrIndex].GetText();
                                if (string.IsNullOrWhiteSpace(address))
                                {
                                    continue;
                                }
                                // A result matches when its address text contains a colon, two
                                // non-breaking spaces and then the unit. The first such entry
                                // wins.
                                if (address.Contains(":\u00A0\u00A0" + unit))
                                {
                                    index = addrIndex;
                                    break;
                                }
                            }
                        }

                        if (index == -1)
                        {
                            return;
                        }

                        // The matched index is reused on the record_folio elements. This assumes
                        // folios appear in the same order and count as the address elements, and
                        // the guard returns if there are too few.
                        ReadOnlyCollection<IWebElement> folios = y._driver.FindElements(By.ClassName("record_folio"));
                        if(folios.Count <= index) return;
                        string folioText = folios[index].GetText();
                        ReadOnlyCollection<IWebElement> hyperlinks = folios[index].FindElements(By.TagName("a"));
                        if(hyperlinks.Count > 0)
                        {
                            // A link inside the folio is preferred. Clicking it opens the record,
                            // and the method returns without waiting.
                            hyperlinks[0].Click();
                            return;
                        }
                        // With no link, the folio itself is clicked and the user is prompted. The
                        // loop keeps going until the list_instructions div is gone, with no time
                        // limit.
                        folios[index].Click();
                        infoBox.Update(browser.SafehWnd(), "Exact match not found.  Click a folio number or close site to return to property details.", this.LogFileName, true);
                        while(browser.DivByClassExists("list_instructions")) CF.WaitUsingTicks(1);

                    }
                }
            }
        }

        /// <summary>
        /// Builds the street text for the search box from hdCounty.Address split on single spaces.
        /// A token for which CF.GetNumbersOnly returns "0" is appended whole. Any other token is
        /// appended as that CF.GetNumbersOnly result, except the final token, which is dropped.
        /// Tokens are joined with one space, but no space goes before index 0.
        /// </summary>
        private void SearchPage()
        {

            string[] Tokens = hdCounty.Address.Split(' ');
            string StreetAddressNumber = "";
            for (int i = 0; i < Tokens.Length; i++)
            {
                if (CF.GetNumbersOnly(Tokens[i]) == "0")
                {
                    if (i != 0) StreetAddressNumber += " ";
                    StreetAddressNumber += Tokens[i];
                }
                else
                {
                    if (i != Tokens.Length - 1)
                    {
                        if (i != 0) StreetAddressNumber += " ";
                        StreetAddressNumber += CF.GetNumbersOnly(Tokens[i]);
                    }
                }
            }


            infoBox.Update(browser.SafehWnd(), "Search by Address", this.LogFileName);
            // The label's "for" attribute holds the id of the input it labels, so the address box
            // is found through its visible label text rather than a hard-coded id.
            string attributeForLabel = browser.ElementGetAttributeByText("for", " 111 NW 1 St");

            browser.TextBoxByIdSetValue(attributeForLabel, StreetAddressNumber, new string[] { "Highlight" });
            // The unit box is filled only when Address2 has text. The same UNIT/APT/SUITE
            // stripping is used as in ResultsPage, so both pages compare the same unit id.
            if (!string.IsNullOrWhiteSpace(hdCounty.Address2))
            {
                string unit = hdCounty.Address2.ToUpper();
                unit = unit.Replace("UNIT", "").Replace("APT", "").Replace("SUITE", "").Trim();
                attributeForLabel = browser.ElementGetAttributeByText("for", " Suite");
                browser.TextBoxByIdSetValue(attributeForLabel, unit, new string[] { "Highlight" });
            }
            infoBox.Update(browser.SafehWnd(), "Clicked Search", this.LogFileName);
            browser.ButtonByClassClick("k-icon-button", new string[] { "Highlight", "UseRegex" });
            CF.WaitUsingTicks(2);
            // A k-notification-content div after the search means no records were found. The user
            // is asked to search again, and the loop ends once the notification is gone or
            // CF.ElapsedTime(Start) reaches 45.
            if (browser.DivByClassExists("k-notification-content"))
            {
                infoBox.Update(browser.SafehWnd(), "No Property Records Found.  Re-enter address and search again.", this.LogFileName, true);
                DateTime Start = DateTime.Now;
                while (browser.DivByClassExists("k-notification-content") && CF.ElapsedTime(Start) < 45) CF.WaitUsingTicks(1);
            }


        }

        /// <summary>
        /// Overridden with an empty body, so this county adds no message.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            
        }

        /// <summary>
        /// Reads labelled rows of the Property Information table into hdCounty. The else-if chain
        /// tests only the first cell's text, so each row fills at most one field. Folio,
        /// Sub-Division and Primary Land Use take the value from that same cell with the label
        /// removed. The other fields take the second cell.
        /// </summary>
        private void GetPropertyInformation(IWebElement table)
        {

            AutomateChrome y = browser as AutomateChrome;
            if (y != null)
            {
                IList<IWebElement> rows = table.FindElements(By.TagName("tr"));
                CF.WaitUsingTicks(2);
                foreach (IWebElement row in rows)
                {
                    IList<IWebElement> cells = row.FindElements(By.TagName("td"));
                    if (cells.Count > 0)
                    {
                        if (cells[0].Text.Contains("Folio:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", this.LogFileName);
                            hdCounty.ParcelNumber = cells[0].Text.Replace("Folio:", "").Trim();
                            y.HighlightElement(cells[0]);
                        }
                        else if (cells[0].Text.Contains("Sub-Division:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Subdivision", this.LogFileName);
                            hdCounty.Subdivision = cells[0].Text.Replace("Sub-Division:", "").Trim();
                            y.HighlightElement(cells[0]);
                        }
                        else if (cells[0].Text.Contains("Primary Land Use"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Structure Type", this.LogFileName);
                            // The raw land-use text is stored here, and CountySpecificTranslator
                            // maps it to a structure type later.
                            hdCounty.StructureType = cells[0].Text.Replace("Primary Land Use", "").Trim();
                            y.HighlightElement(cells[0]);
                        }
                        else if (cells[0].Text.Contains("Beds / Baths /Half"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Baths", this.LogFileName);
                            string halfBaths = cells[1].Text.Trim();
                            y.HighlightElement(cells[1]);
                            // The cell is expected to hold three slash-separated parts,
                            // beds/baths/half. For example, "3 / 2 / 1" gives FullBathCount "2"
                            // and HalfBathCount "1". Fewer than three parts would make tokens[2]
                            // fail.
                            string[] tokens = halfBaths.Split('/');
                            hdCounty.FullBathCount = tokens[1].Trim();
                            hdCounty.HalfBathCount = tokens[2].Trim();
                        }
                        else if (cells[0].Text.Contains("Floors"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Stories", this.LogFileName);
                            hdCounty.Stories = cells[1].Text.Trim();
                            y.HighlightElement(cells[1]);
                        }
                        
                        else if (cells[0].Text.Contains("Living Area"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Square Feet (Living area)", this.LogFileName);
                            hdCounty.SquareFeet = CF.GetNumbersOnly(cells[1].Text.Trim());
                            y.HighlightElement(cells[1]);
                        }
                        else if (cells[0].Text.Contains("Adjusted Area"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Square Feet (Adjusted area)", this.LogFileName);
                            adjustedSquareFeet = CF.GetNumbersOnly(cells[1].Text.Trim());
                            y.HighlightElement(cells[1]);
                        }
                        else if (cells[0].Text.Contains("Year Built"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Year Built", this.LogFileName);
                            hdCounty.YearBuilt = CF.GetNumbersOnly(cells[1].Text.Trim());
                            y.HighlightElement(cells[1]);

                        }

                    }
                }

                // The record card is read only after the table rows. It switches the driver to
                // another window, so this must come last for the Property Information table.
                infoBox.Update(browser.SafehWnd(), "Getting Property Record Card", this.LogFileName);
                
                GetPropertyRecordCard();

            }


        }
        /// <summary>
        /// Only the third row (index 2) is read, which the code treats as the first data row after
        /// two header rows. Tables with two rows or fewer are skipped.
        /// </summary>
        private void GetSalesInformation(IWebElement table)
        {
            IList<IWebElement> rows = table.FindElements(By.TagName("tr"));
            AutomateChrome y = browser as AutomateChrome;
            if (y != null)
            {
                if (rows.Count > 2)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Sales Information", this.LogFileName);
                    IList<IWebElement> cells = rows[2].FindElements(By.TagName("td"));
                    hdCounty.PurchaseDate = cells[0].Text.Trim();
                    y.HighlightElement(cells[0]);
                    string purchasePrice = cells[1].Text;
                    // Prices that are empty, "$100", "$0", or six characters or fewer are ignored,
                    // which leaves PurchasePrice unchanged. For example, "$95,000" has length 7
                    // and is kept, while "$9,500" has length 6 and is skipped.
                    if (!string.IsNullOrEmpty(purchasePrice) && purchasePrice != "$100" && purchasePrice != "$0" && purchasePrice.Length > 6)
                    {
                        hdCounty.PurchasePrice = CF.GetNumbersOnly(purchasePrice);
                    }

                }
            }

            
        }

        /// <summary>
        /// Maps the raw land-use text to a fixed structure type by substring. The order matters:
        /// the first matching branch wins, and unmatched text is left as it was. Families is set
        /// only for the single family and townhouse cases. Stories defaults to "1" when it is empty
        /// or "0", and the method returns true in every case.
        /// </summary>
        protected override bool CountySpecificTranslator()
            {
            if (hdCounty.StructureType != null)
            {
                if (hdCounty.StructureType.Contains("SINGLE FAMILY"))
                {
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                }
                else if (hdCounty.StructureType.Contains("TOWNHOUSE") || hdCounty.StructureType.Contains("TOWNHOME"))
                {
                    hdCounty.StructureType = "TownHouse";
                    hdCounty.Families = "1";
                }
                else if (hdCounty.StructureType.Contains("CONDOMINIUM") || hdCounty.StructureType.Contains("CONDO") || hdCounty.StructureType.Contains("MULTIFAMILY 10 UNITS PLUS"))
                {
                    hdCounty.StructureType = "Condo";
                }
                else if (hdCounty.StructureType.Contains("2 LIVING UNITS"))
                {
                    hdCounty.StructureType = "Duplex";
                }
            }
            if(string.IsNullOrEmpty(hdCounty.Stories) || hdCounty.Stories.Trim() == "0")
            {
                hdCounty.Stories = "1";
            }
            
            return true;
        }
        /// <summary>
        /// Opens the property record card and walks its grid as a state machine. Section header
        /// rows set parseState, a dashed row or a blank row clears it, and any other row goes to
        /// the parser for the current section. Rows outside a known section are ignored.
        /// </summary>
        private void GetPropertyRecordCard()
        {

            browser.LinkByTextClick("Property Record Cards");
            CF.WaitUsingTicks(2);



            string windowTitle = "";

            if (windowTitle != null)
            {

                CF.WaitUsingTicks(2);

                DateTime Start = DateTime.Now;
                while (browser.DivByIdExists("Loading") && CF.ElapsedTime(Start) < 20) CF.WaitUsingTicks(1);
                CF.WaitUsingTicks(1);
                AutomateChrome y = browser as AutomateChrome;
                if (y != null)
                {
                    // Switches to each open window in turn and stops at the first one whose URL is
                    // the record card page. If none matches, the driver is left on the last
                    // window.
                    Int32 wHandles = y._driver.WindowHandles.Count;
                    for(int i = 0; i < wHandles; i++)
                    {
                        y._driver.SwitchTo().Window(y._driver.WindowHandles[i]);
                        if(browser.GETURL().Contains("https://www.miamidade.gov/Apps/PA/PAOnlineTools/PRC/CreatePRCmain.aspx?folio="))
                        {
                            break;
                        }
                    }
                    
                    browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_cmdDisplayPrc", new string[] { "Highlight" });
                    CF.WaitUsingTicks(4);


                    // FindElement throws if GridViewPRC is missing, so the button click above must
                    // have produced the grid.
                    IWebElement ta = y._driver.FindElement(By.Id("GridViewPRC"));


                    IList<IWebElement> rows = ta.FindElements(By.TagName("tr"));
                    String parseState = String.Empty;
                    foreach (IWebElement row in rows)
                    {
                        if (!String.IsNullOrWhiteSpace(row.Text))
                        {
                            if (row.Text.Contains("ADDITIONAL PROPERTY INFORMATION"))
                            {
                                parseState = "AddInfo";
                                
                            }
                            else if (row.Text.Contains("SUBAREA INFORMATION"))
                            {
                                parseState = "SubArea";
                            }
                            else if (row.Text.Contains("EXTRA FEATURES INFORMATION"))
                            {
                                parseState = "Extras";
                            }
                            else if (row.Text.Contains("SALE HISTORY"))
                            {
                                
                                parseState = "Sales";
                            }
                            else if (row.Text.Contains("-----------------------------------"))
                            {
                                parseState = String.Empty;
                            }
                            else
                            {
                                switch (parseState)
                                {
                                    case "AddInfo":
                                        ParseAddInfoLine(row.Text);
                                        break;
                                    case "SubArea":
                                        ParseSubArea(row.Text);
                                        break;
                                    case "Extras":
                                        ParseExtras(row.Text);
                                        break;
                                    case "Sales":
                                        ParSalesLine(row.Text);
                                        break;
                                    default:
                                        break;
                                }
                            }
                           
                            
                        }
                        else
                        {
                            // A blank row ends the current section, just as a dashed separator
                            // does.
                            parseState = String.Empty;
                            

                        }
                    }

                    
                }
            }
            

        }
        /// <summary>
        /// Turns a row into fields by treating runs of two or more spaces as column breaks. For
        /// example, "Patio   2020   350" becomes "Patio* 2020* 350" and splits into "Patio", "
        /// 2020", " 350". Single spaces inside a field survive. For a matched label, the value is
        /// read two fields later, and the loop bound keeps i+2 inside the array. Fields whose
        /// number converts to 0 are skipped. It returns true if any row field was recorded.
        /// </summary>
        private Boolean ParseExtras(String text)
        {
            Boolean detailsFound = false;
            while (text.Contains("  "))
            {
                text = text.Replace("  ", "*");
            }
            while (text.Contains("**"))
            {
                text = text.Replace("**", "*");
            }
            String[] lineOfText = text.Trim().Trim('*').Split('*');
            for (int i = 0; i < lineOfText.Length - 2; i++)
            {
                if (lineOfText[i].Contains("Patio"))
                {
                    if (CF.ConvertStringToDouble(CF.GetNumbersOnly(lineOfText[i + 2])) != 0)
                    {
                        detailsFound = true;
                        infoBox.Update(browser.SafehWnd(), "Getting Patio", this.LogFileName);
                        // Identical patio entries are added only once. Porch and garage entries
                        // have no such check.
                        if(!hdCounty.PorchDeckPatio.Contains("Patio - Open , " + CF.GetNumbersOnly(lineOfText[i + 2]) + "sf"))
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + CF.GetNumbersOnly(lineOfText[i + 2]) + "sf");
                        }
                        
                    }

                }
                else if (lineOfText[i].Contains("Garage"))
                {
                    if (CF.ConvertStringToDouble(CF.GetNumbersOnly(lineOfText[i + 2])) != 0)
                    {
                        detailsFound = true;
                        infoBox.Update(browser.SafehWnd(), "Getting Garage", this.LogFileName);
                        hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(lineOfText[i + 2]), true));
                    }
                }
                else if(lineOfText[i].Contains("Screen Enclosure"))
                {
                    if (CF.ConvertStringToDouble(CF.GetNumbersOnly(lineOfText[i + 2])) != 0)
                    {
                        detailsFound = true;
                        infoBox.Update(browser.SafehWnd(), "Getting Screen Enclosure", this.LogFileName);
                        hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(lineOfText[i + 2]);
                        // The pool flag depends on Pool already holding a value other than "None".
                        // That happens only if an ADDITIONAL PROPERTY INFORMATION row with POOL:
                        // was parsed before this row.
                        if (!string.IsNullOrWhiteSpace(hdCounty.Pool) && hdCounty.Pool != "None") hdCounty.PoolScreenedEnclosure = true;

                    }
                }
            }

            return detailsFound;

        }

        /// <summary>
        /// Uses the same column splitting and i+2 value offset as ParseExtras. Porch rows add to
        /// PorchDeckPatio and Garage rows add an attached garage, so a garage listed here and in
        /// the extras section produces two entries.
        /// </summary>
        private Boolean ParseSubArea(String text)
        {
            Boolean detailsFound = false;
            while(text.Contains("  "))
            {
                text = text.Replace("  ", "*");
            }
            while(text.Contains("**"))
            {
                text = text.Replace("**", "*");
            }
            String[] lineOfText = text.Trim().Trim('*').Split('*');
            for(int i = 0; i < lineOfText.Length - 2; i++)
            {
                if(lineOfText[i].Contains("Porch"))
                {
                    if(CF.ConvertStringToDouble(CF.GetNumbersOnly(lineOfText[i + 2])) != 0)
                    {
                        detailsFound = true;
                        infoBox.Update(browser.SafehWnd(), "Getting Porch", this.LogFileName);
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(lineOfText[i + 2]) + "sf");
                    }

                }
                else if(lineOfText[i].Contains("Garage"))
                {
                    if(CF.ConvertStringToDouble(CF.GetNumbersOnly(lineOfText[i + 2])) != 0)
                    {
                        detailsFound = true;
                        infoBox.Update(browser.SafehWnd(), "Getting Garage", this.LogFileName);
                        hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(lineOfText[i + 2]),true));
                    }
                }
            }

            return detailsFound;
        }

        /// <summary>
        /// Sales rows from the record card are routed here, and the method returns false without
        /// reading them.
        /// </summary>
        private Boolean ParSalesLine(String text)
        {

            return false;
        }
        /// <summary>
        /// Reads label/value pairs in which the value is the field right after the label. The loop
        /// bound Length-1 keeps i+1 valid. A label is matched only when its trimmed text exactly
        /// equals the case string.
        /// </summary>
        private Boolean ParseAddInfoLine(String text)
        {
            Boolean detailsFound = false;
            while (text.Contains("  "))
            {
                text = text.Replace("  ", "*");
            }
            while (text.Contains("**"))
            {
                text = text.Replace("**", "*");
            }
            String[] lineOfText = text.Trim().Trim('*').Split('*');
            for (int i = 0; i < lineOfText.Length - 1; i++)
            {
                switch (lineOfText[i].Trim())
                {
                    case "POOL:":
                        infoBox.Update(browser.SafehWnd(), "Getting Pool", this.LogFileName);
                        // Only a value of exactly "Y" records a pool, and then a fixed size band
                        // is stored. Any other value sets Pool to "None".
                        hdCounty.Pool = lineOfText[i + 1] == "Y" ? "Inground - 300 - 600 sq. ft." : "None";
                        detailsFound = true;
                        break;
                    case "YEAR BLT:":
                        // The record card year is a fallback. It is used only when the Year Built
                        // row left YearBuilt empty or "0", and it is stored without trimming.
                        if(hdCounty.YearBuilt == "0" || string.IsNullOrEmpty(hdCounty.YearBuilt))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Year Built", this.LogFileName);
                            hdCounty.YearBuilt = lineOfText[i + 1];
                            detailsFound = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return detailsFound;
        }
    }
}
