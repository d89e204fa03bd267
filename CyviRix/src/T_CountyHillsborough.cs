/*
 * Drives a browser through the Hillsborough county property search site to find one home and copy
 * its sale, parcel and building facts into hdCounty. CountySpecificTranslator then maps the site's
 * raw wording to the values used elsewhere in the program. NavigatePropertyAppraiser resets wp and
 * poolScreened and calls FindHome. Only when FindHome sets wp to true does it run GetSales and
 * then GetPropertyDetails, so both read the property page that FindHome opened. Most lookups go
 * through the Chrome driver, so with any other browser type those blocks are skipped. Failures are
 * logged and swallowed rather than thrown. The translator relies on the '*' separators that
 * GetPropertyDetails puts between repeated Flooring and Exterior Wall values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenQA.Selenium;
using System.Collections.ObjectModel;
using CyviRix.Automation;

namespace CyviRix

{
    /// <summary>
    /// Appraiser-site automation for one county, built on the shared base class. It shares wp,
    /// hdCounty, browser, infoBox and LogFileName with the base, and adds the two fields below for
    /// state that only this county needs.
    /// </summary>
    public sealed class T_CountyHillsborough : Automation.WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Holds the text of the active result tab. FindHome writes it while it waits for the user
        /// to pick a property from several matches, and compares it against "Parcel Result" to
        /// learn when a property page has been opened.
        /// </summary>
        public string tabText;
        /// <summary>
        /// Set to true by GetPropertyDetails when the pool cell's text contains SCREENED.
        /// NavigatePropertyAppraiser reads it after the details are collected to warn that the
        /// enclosure size still has to be checked. It is reset at the start of each run.
        /// </summary>
        bool poolScreened;
        /// <summary>
        /// Adds no state of its own; the client, the county HomeDetails target and the browser type
        /// (Chrome by default) are all handed to the base class.
        /// </summary>
        public T_CountyHillsborough(Client C, HomeDetails HDCounty, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome)
           : base(C, HDCounty, BrowserType)
        {


        }

        /// <summary>
        /// County label for this subclass. It is fixed and does not depend on the page.
        /// </summary>
        public override string CountyName
        {
            get { return "Hillsborough"; }
        }

        /// <summary>
        /// Start address for the basic search page of the county site. The base class calls this
        /// method, and FindHome expects the browser to start from this page.
        /// </summary>
        protected override String GetCreateSiteURL()
        {


            return "https://gis.hcpafl.org/propertysearch/#/nav/Basic%20Search";

        }
        
        /// <summary>
        /// Entry point for one lookup: find the home, then scrape it, then warn if a screened pool
        /// was seen. The flags are cleared first so that results from an earlier run cannot let
        /// scraping go ahead on a page that was never opened.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // wp only becomes true inside FindHome, when a result row is clicked or the user
            // reaches the Parcel Result tab.
            wp = false;
            poolScreened = false;
            //Call the Site specific call to find the property on the website.

            FindHome();

            // Without a confirmed property page, no sales or detail scraping happens, and hdCounty
            // keeps only what it held before.
            if (wp)

            {
                // GetSales runs before GetPropertyDetails. Both read the same opened property
                // page, and neither one navigates away from it.
                GetSales();
                GetPropertyDetails();
                // A screened pool adds an enclosure flag, but no enclosure area is read anywhere
                // in this class, so the user is told to check the collected details by hand.
                if (poolScreened)
                {
                    infoBox.Update(browser.SafehWnd(), "Screened Enclosure was detected but no Square Footage Was Found. Review Details Collected Before Importing To BelmeRo", LogFileName, true);
                    // Pauses for five CF ticks after posting the warning, before control goes back
                    // to the caller.
                    CF.WaitUsingTicks(5);
                }
            }
         }

        /// <summary>
        /// Left empty, so this county shows no extra informational message.
        /// </summary>
        public override void DisplayInformationalMessage()
        {



        }


        /// <summary>
        /// Normalizes the raw county text that GetPropertyDetails stored in hdCounty, one field at
        /// a time, and always returns true. Each section runs only when its field is non-empty. Any
        /// value that no case matches is left exactly as the site gave it.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {

            //******************************************
            //Flooring Translation
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                Logging.writeLog("Translating Flooring", LogFileName);
                string[] Flooring;
                // GetPropertyDetails joins repeated "Interior Flooring" rows with '*'. The number
                // of pieces sets the percentage share given to each known type.
                Flooring = hdCounty.Flooring.Split('*');

                // Unknown tokens write nothing but still count toward the total. For example,
                // "Carpet*Laminate" gives Carpet "50" and no other type, and four or more tokens
                // leave every type unset.
                foreach (string Floor in Flooring)
                {
                    switch (Floor)
                    {
                        case "Carpet":
                        {
                            // Shares by token count: 1 token gives "100", 2 tokens give "50" each,
                            // and 3 tokens give "33" each. For example, "Carpet*Tile" sets Carpet
                            // and Tile to "50".
                            if (Flooring.Length == 1)
                                hdCounty.Carpet = "100";
                            else if (Flooring.Length == 2)
                                hdCounty.Carpet = "50";
                            else if (Flooring.Length == 3)
                                hdCounty.Carpet = "33";
                        }
                        break;
                        case "Tile":
                        {
                            if (Flooring.Length == 1)
                                hdCounty.Tile = "100";
                            else if (Flooring.Length == 2)
                                hdCounty.Tile = "50";
                            else if (Flooring.Length == 3)
                                hdCounty.Tile = "33";
                        }
                        break;
                        case "Wood":
                        // Both site words are stored under Hardwood.
                        case "Hardwood":
                        {
                            if (Flooring.Length == 1)
                                hdCounty.Hardwood = "100";
                            else if (Flooring.Length == 2)
                                hdCounty.Hardwood = "50";
                            else if (Flooring.Length == 3)
                                hdCounty.Hardwood = "33";
                        }
                        break;
                        case "Vinyl":
                        {
                            if (Flooring.Length == 1)
                                hdCounty.Vinyl = "100";
                            else if (Flooring.Length == 2)
                                hdCounty.Vinyl = "50";
                            else if (Flooring.Length == 3)
                                hdCounty.Vinyl = "33";
                        }
                        break;
                        case "Terrazzo":
                        // Both terrazzo variants are stored under Terrazzo.
                        case "Terrazzo Monolithic":
                        {
                            if (Flooring.Length == 1)
                                hdCounty.Terrazzo = "100";
                            else if (Flooring.Length == 2)
                                hdCounty.Terrazzo = "50";
                            else if (Flooring.Length == 3)
                                hdCounty.Terrazzo = "33";
                        }
                        break;
                    }
                }
            }

            //******************************************
            //StructureType Translation

            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                Logging.writeLog("Translating Structure Type", LogFileName);
                // Exact, case-sensitive match on the property use text taken from the page. Each
                // known code sets a readable structure type and a family count of one.
                switch (hdCounty.StructureType)
                {
                    //SINGLE FAMILY, NEW RES PERMIT
                    //******************************************
                    case "0100 SINGLE FAMILY R":
                    case "0001 | SINGLE FAMILY":
                    case "0111 NEW RES PERMIT":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        break;

                    //CONDOMINIUM, CONDO CABANA
                    //******************************************
                    case "0400 | CONDOMINIUM":
                    case "0025 | CONDOMINIUM":
                    case "0400 CONDOMINIUM":
                    case "0045 CONDO CABANA":
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                        break;

                    //*******************************************
                    case "0200 MH":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                        break;
                    case "0106 TOWNHOUSE/VILLA":
                        // The site's townhouse/villa code is mapped to the end-unit variant.
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.Families = "1";
                        break;
                }
            }


            // A second pass for values the switch did not match. Because Contains is
            // case-sensitive and checks for upper-case words, values the switch already translated
            // (such as "Townhouse (End Unit)") pass through unchanged. Only untranslated raw codes
            // that still contain TOWNHOUSE or CONDOMINIUM are collapsed.
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                if (hdCounty.StructureType.Contains("TOWNHOUSE"))
                    hdCounty.StructureType = "Townhouse";
                else if (hdCounty.StructureType.Contains("CONDOMINIUM"))
                    hdCounty.StructureType = "Condo";
            }

            //******************************************
            //CentralHeatAndAir Translation

            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                Logging.writeLog("Translating Central Heat and Air", LogFileName);
                // The value is trimmed before the comparison. Each of the three listed systems
                // becomes "Yes", and any other description is kept as it is.
                switch (hdCounty.CentralHeatAndAir.Trim())
                {
                    case "Central":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    case "Electric":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    case "HEAT & AIR CONDITIONING, DUCTED":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                }
            }

            //******************************************
            //Stories Translation

            if (!string.IsNullOrEmpty(hdCounty.Stories))
            {
                Logging.writeLog("Translating Stories", LogFileName);
                // Removes ".0" only when the value has a dot and no digit 5, so "2.0" becomes "2"
                // while "1.5" stays fractional. Any value containing a 5 anywhere is left
                // untouched.
                if (hdCounty.Stories.Contains(".") && !hdCounty.Stories.Contains("5"))
                {
                    hdCounty.Stories = hdCounty.Stories.Replace(".0", "");
                }
            }

            //******************************************
            //RoofMaterial Translation

            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                Logging.writeLog("Translating Roof Material", LogFileName);
                // Exact match on the "Roof Cover" text. Values with no case here reach the rest of
                // the program unchanged.
                switch (hdCounty.RoofMaterial)
                {

                    case "Asphalt/Comp. Shingle":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "Rolled Composition":
                        hdCounty.RoofMaterial = "Rolled Roofing";
                        break;
                    case "Tile":
                        hdCounty.RoofMaterial = "Tile";
                        break;
                    case "Metal":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    case "Blt.Up Tar & Gravel":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                }

            }

            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                Logging.writeLog("Translating Roof Shape", LogFileName);
                // The value is trimmed before matching "Roof Structure" text.
                switch (hdCounty.RoofShape.Trim())
                {

                    // Shapes the record cannot settle on its own are replaced with the marker "USE
                    // BING" rather than a roof shape.
                    case "Gable/Hip":
                    case "Mansard":
                        hdCounty.RoofShape = "USE BING";
                        break;
                    case "Gable or Hip":
                        hdCounty.RoofShape = "USE BING";
                        break;

                    case "Hip":
                        hdCounty.RoofShape = "Hip";
                        break;

                    case "Gable":
                        hdCounty.RoofShape = "Gable";
                        break;

                    case "Flat":
                        hdCounty.RoofShape = "Flat";
                        break;

                }

            }
            //******************************************
            //Construction Translation

            if (!string.IsNullOrEmpty(hdCounty.Construction))
            {
                Logging.writeLog("Translating Construction", LogFileName);
                // A value with no '*' came from a single Exterior Wall row. A '*' means
                // GetPropertyDetails joined several rows, and that case is handled as mixed
                // construction in the else branch.
                if (!hdCounty.Construction.Contains("*"))
                {
                    {
                        // The checks run in order and the first match wins, so any text containing
                        // "Block" becomes plain Concrete Block even if it also mentions stucco.
                        if (hdCounty.Construction.Contains("Block"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block";
                        }
                        else if (hdCounty.Construction.Contains("Masonry Frm: Stucco"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                        }
                        else if (hdCounty.Construction.Contains("Frm: Stucco"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                        }
                        else if (hdCounty.Construction.Contains("Stucco"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                        }
                        else if (hdCounty.Construction.Contains("Solid") || hdCounty.Construction.Contains("Brick"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Solid Brick";
                        }
                        else if (hdCounty.Construction.Contains("Wood"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Wood Siding";
                        }
                        else if (hdCounty.Construction.Contains("Vinyl"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Vinyl Siding";
                        }
                        else if (hdCounty.Construction.Contains("Veneer"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Masonry Veneer";
                        }


                    }

                }
                else
                {
                    // Mixed walls: the overall type is fixed to a 50/50 masonry-frame split no
                    // matter how many parts there are.
                    if (hdCounty.Construction.Trim() != null)
                    {
                        string[] ConstHold = hdCounty.Construction.Split('*');
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 50% - Frame 50%";
                        // Each part fills in FrameConstruction or MasonryConstruction. A later
                        // part that matches the same field overwrites the earlier one, and parts
                        // that match nothing are ignored.
                        foreach (string Construct in ConstHold)
                        {
                            // Frame stucco is tested first, so a part that mentions both frame and
                            // stucco never reaches the masonry-stucco branch.
                            if ((Construct.Contains("Frame") && Construct.Contains("Stucco")) || Construct.Contains("Wd/Mtl Frm: Stucco"))
                            {
                                hdCounty.FrameConstruction = "Frame - Stucco";
                            }
                            else if (Construct.Contains("Stucco") && Construct.Contains("Masonry"))
                            {
                                hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                            }
                            else if (Construct.Contains("Wood"))
                            {
                                hdCounty.FrameConstruction = "Wood Siding";
                            }
                            else if (Construct.Contains("Vinyl"))
                            {
                                hdCounty.FrameConstruction = "Vinyl Siding";
                            }
                            else if (Construct.Contains("Veneer"))
                            {
                                hdCounty.FrameConstruction = "Masonry Veneer";
                            }


                        }

                    }


                }



            }
            // Always reports success; unmatched values have already been left in place above.
            return true;
        }


        /// <summary>
        /// Reads the purchase price and date in two passes over the same page. The first uses the
        /// "Qualified" sale cell, and the second uses the sales panel tables. The second pass runs
        /// even when the first found a price, and it can overwrite it.
        /// </summary>
        private void GetSales()
        {
            try
            {
                // First pass: starts from the first table cell whose text is exactly "Qualified"
                // and reads neighbouring cells of that sale row.
                if (browser.TableCellByTextExists("Qualified"))
                {
                    try
                    {
                        if (this.browser is CyviRix.Automation.AutomateChrome)
                        {
                            AutomateChrome tempObj;
                            tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                            ReadOnlyCollection<IWebElement> elements = tempObj._driver.FindElements(By.XPath("//td[text()=\"Qualified\"]"));
                            if (elements.Count > 0)
                            {
                                // The cell two siblings after "Qualified" is used as the price
                                // only if its text contains "$".
                                IWebElement el = tempObj.NextSibling(elements[0], 2, "");
                                if (el.Text.Contains("$"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price", LogFileName, false);
                                    hdCounty.PurchasePrice = CF.GetNumbersOnly(el.Text.Trim());
                                    tempObj.HighlightElement(el);
                                }
                                //Check the year has four digits
                                if (tempObj.PreviousSibling(elements[0], 2, "").Text.Trim().Length == 4)
                                {
                                    el = tempObj.PreviousSibling(elements[0], 3, "");
                                    //Check the month has two digits
                                    if (el.Text.Trim().Length == 2)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date", LogFileName, false);
                                        // The date is built as month + "/01/" + year (MM/01/YYYY),
                                        // because the row gives no day.
                                        hdCounty.PurchaseDate = el.Text.Trim() + "/01/" + tempObj.PreviousSibling(elements[0], 2, "").Text.Trim();
                                        tempObj.HighlightElement(el);
                                        tempObj.HighlightElement(tempObj.PreviousSibling(elements[0], 2, ""));
                                    }
                                }

                            }
                        }
                    }
                    catch
                    {

                    }
                }

                // Second pass: searches the tables inside the sales panel div for a row labelled
                // with "Price".
                if (this.browser is CyviRix.Automation.AutomateChrome)
                {
                    AutomateChrome tempObj;
                    tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                    ReadOnlyCollection<IWebElement> elements = tempObj._driver.FindElements(By.XPath("//div[@id=\"identify-feature-content-sales\"]"));
                    if (elements.Count > 0)
                    {
                        IWebElement el = elements[0];
                        ReadOnlyCollection<IWebElement> tables = el.FindElements(By.XPath(".//table"));
                        foreach (IWebElement tab in tables)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(tab.Text))
                                {
                                    if (tab.Text.Contains("Price"))
                                    {
                                        ReadOnlyCollection<IWebElement> rows = tab.FindElements(By.XPath(".//tr"));
                                        for (int r = 0; r < rows.Count; r++)
                                        {
                                            ReadOnlyCollection<IWebElement> cells = rows[r].FindElements(By.XPath(".//td"));
                                            // Only two-cell rows are read, as label/value pairs.
                                            if (cells.Count == 2)
                                            {
                                                string header = cells[0].Text;
                                                string value = cells[1].Text;
                                                // The digit string from CF.GetNumbersOnly must be
                                                // longer than four characters. This skips
                                                // placeholder prices such as "$0" or "$100".
                                                if (header.Contains("Price") && CF.GetNumbersOnly(value).Length > 4)
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Information", LogFileName, false);
                                                    hdCounty.PurchasePrice = CF.GetNumbersOnly(value);
                                                    tempObj.HighlightElement(rows[r]);
                                                    try
                                                    {
                                                        // The row after the price row is read as the date,
                                                        // unless its second cell reduces to "0". When the
                                                        // price row is the last row, the index lookup throws
                                                        // and the empty catch leaves the date unset.
                                                        if(CF.GetNumbersOnly(rows[(r + 1)].FindElements(By.XPath(".//td"))[1].Text) != "0")
                                                        {
                                                            hdCounty.PurchaseDate = rows[(r + 1)].FindElements(By.XPath(".//td"))[1].Text ;
                                                            tempObj.HighlightElement(rows[(r + 1)]);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    // Only the first qualifying price row in a table is
                                                    // used.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Scanning ends at the first table after which PurchasePrice is
                                // set. If the first pass already set a price, this happens right
                                // after the first table.
                                if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
                                {
                                    break;
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors outside the inner catches are logged with their message only, and the
                // method returns.
                Logging.writeLog("Error Getting Sales: " + e.Message, LogFileName);
            }
        }

        /// <summary>
        /// Locates the home and opens its detail page, setting wp when it succeeds. The first try
        /// block searches by parcel number or by address and handles the results. The second try
        /// block handles the results-table layout again, including a wait for the user to pick a
        /// property. Each block logs its own errors, so a failure in the first does not stop the
        /// second.
        /// </summary>
        private void FindHome()
        {

            try
            {
                //click Property Search is needed for GIS links
                infoBox.Update(browser.SafehWnd(), "Clicked Property Search", LogFileName, false);
                // The original comment marks this click as needed for the GIS links before
                // searching.
                browser.LinkByTextClick("Property Search");

                // A parcel number takes priority over the address; the address path is used only
                // when ParcelNumber is null or empty.
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Finding Home by Parcel Number", LogFileName, false);
                    if (browser.ButtonByTextExists("Search"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName, false);
                        if (this.browser is CyviRix.Automation.AutomateChrome)
                        {
                            AutomateChrome tempObj;
                            tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                            tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                            // Inside the "basic" search container, the input whose value is "pin"
                            // is clicked to switch the search to parcel mode before the number is
                            // typed.
                            IWebElement el = tempObj._driver.FindElement(By.Id("basic"));
                            IList<IWebElement> Interior = el.FindElements(By.TagName("input"));
                            foreach (IWebElement E in Interior)
                            {
                                if (!string.IsNullOrEmpty(E.GetAttribute("value")))
                                {
                                    if (E.GetAttribute("value") == "pin")
                                    {
                                        E.Click();
                                        break;
                                    }
                                }
                            }

                            // The parcel number goes into the element with class "pin-sized".
                            tempObj._driver.FindElement(By.ClassName("pin-sized")).SendKeys(hdCounty.ParcelNumber);
                        }
                        infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                        browser.ButtonByTextClick("Search");
                        if (!browser.TableByIdExists("table-basic-results"))
                        {
                            DateTime dtStart = DateTime.Now;
                            // Polls once per tick until the results table appears or
                            // CF.ElapsedTime reports 30. After that, the code carries on whether
                            // or not results exist.
                            while (!browser.TableByIdExists("table-basic-results") && (CF.ElapsedTime(dtStart) < 30))
                                CF.WaitUsingTicks(1);
                        }


                    }

                }
                else
                {
                    // Address path: rebuilds a search string from the parsed street parts, with
                    // the city appended after a comma.
                    StreetAddress strAddress = CF.ParseAddress(hdCounty.Address);

                    if (hdCounty.Logging)
                    {
                        Logging.writeLog("streetNumber = " + strAddress.StreetNumber, LogFileName);
                        Logging.writeLog("prestreetDirection = " + strAddress.PreStreetDirection, LogFileName);
                        Logging.writeLog("streetName = " + strAddress.StreetName, LogFileName);
                        Logging.writeLog("streetType = " + strAddress.StreetType, LogFileName);
                    }

                    string strAddy = null;
                    // Appending to a null string in C# gives just the street number, so the result
                    // never begins with "null".
                    strAddy += strAddress.StreetNumber;

                    // Each part is added with a leading space only when it is present, giving
                    // "<number> <pre-direction> <name> <type> <post-direction>, <city>" with
                    // missing parts left out.
                    if (!string.IsNullOrEmpty(strAddress.PreStreetDirection))
                    {
                        strAddy = strAddy + " " + strAddress.PreStreetDirection;
                    }

                    if (!string.IsNullOrEmpty(strAddress.StreetName))
                    {
                        strAddy = strAddy + " " + strAddress.StreetName;
                    }

                    if (!string.IsNullOrEmpty(strAddress.StreetType))
                    {
                        strAddy = strAddy + " " + strAddress.StreetType;
                    }

                    if (!string.IsNullOrEmpty(strAddress.PostStreetDirection))
                    {
                        strAddy = strAddy + " " + strAddress.PostStreetDirection;
                    }
                    if (!string.IsNullOrEmpty(hdCounty.City))
                    {
                        strAddy = strAddy + ", " + hdCounty.City;
                    }
                    infoBox.Update(browser.SafehWnd(), "Entering Street Addreess", LogFileName, false);
                    AutomateChrome thisChrome;
                    thisChrome = this.browser as CyviRix.Automation.AutomateChrome;
                    if (thisChrome != null)
                    {
                        IList<IWebElement> elements = thisChrome._driver.FindElements(By.TagName("input"));
                        for (int t = 0; t < elements.Count; t++)
                        {
                            if (!string.IsNullOrEmpty(elements[t].GetAttribute("placeholder")))
                            {
                                // The address box is found by its placeholder text, and the first
                                // input with that placeholder receives the string.
                                if (elements[t].GetAttribute("placeholder").Equals("Ex: ARMENIA"))
                                {
                                    IWebElement el = elements[t];
                                    el.SendKeys(strAddy);
                                    break;
                                }
                            }
                        }
                    }
                }

                CF.WaitUsingTicks(1);
                // Shared step for both paths: if a Search button is present it is clicked,
                // followed by the same wait of up to 30 for the results table.
                if (browser.ButtonByTextExists("Search"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                    browser.ButtonByTextClick("Search");
                    CF.WaitUsingTicks(2);
                    if (!browser.TableByIdExists("table-basic-results"))
                    {
                        DateTime dtStart = DateTime.Now;
                        while (!browser.TableByIdExists("table-basic-results") && (CF.ElapsedTime(dtStart) < 30))
                            CF.WaitUsingTicks(1);
                    }

                }

                // With no results table, the user is told that nothing was found. The loop then
                // waits for as long as the "No search results available." text stays on the page,
                // which ends only when the page changes.
                if (!browser.ElementByIdExists("table-basic-results"))
                {
                    infoBox.Update(browser.SafehWnd(), "Property not found", LogFileName, true);
                    while (browser.ElementByTextExists("No search results available."))
                        CF.WaitUsingTicks(1);
                }

                if (this.browser is CyviRix.Automation.AutomateChrome)
                {
                    AutomateChrome tempObj;
                    tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                    IWebElement el = tempObj._driver.FindElement(By.Id("table-basic-results"));
                    IList<IWebElement> rows = el.FindElements(By.TagName("tr"));
                    // The cells of rows[1] are read up front; they are the click target when the
                    // table holds one match.
                    IList<IWebElement> clickables = rows[1].FindElements(By.TagName("td"));

                    // A table of exactly three rows is treated as a single match, and its first
                    // cell is clicked to open the property.
                    if (rows.Count == 3)
                    {
                        infoBox.Update(browser.SafehWnd(), "Found One Match.. Loading Property Details..", LogFileName, false);
                        tempObj.HighlightElement(clickables[0]);
                        clickables[0].Click();
                        wp = true;
                    }
                    else if (rows.Count > 3)
                    {
                        // With several rows, the first row whose text contains the homeowner's
                        // Address2 is opened. When Address2 is empty, no row is chosen here and
                        // the second block asks the user to pick.
                        if (!string.IsNullOrEmpty(QRGlobals.ho.Address2))
                        {
                            for (int t = 0; t < rows.Count; t++)
                            {
                                if (rows[t].Text.ToString().Contains(QRGlobals.ho.Address2))
                                {
                               
                                    tempObj.HighlightElement(rows[t]);
                                    rows[t].FindElements(By.TagName("td"))[0].Click();
                                    wp = true;
                                    break;
                                }
                            }

                        }
                    }


                }

            }
            catch (Exception e)
            {
                Logging.writeLog("Error in FindHome1 Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
            // Second pass over the results: runs even when the first pass already clicked a row,
            // as long as a results table is still present.
            try
            {
                if (browser.TableByIdExists("table-basic-results"))
                {
                    AutomateChrome tempObj;
                    tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                    if (tempObj != null)
                    {
                        IWebElement el = tempObj._driver.FindElement(By.XPath("//table[@class=\"results-table\"]"));
                        ReadOnlyCollection<IWebElement> rows = el.FindElements(By.XPath(".//tr"));
                        // Again, three rows means one match, but here the row at index 2 is the
                        // one clicked.
                        if (rows.Count == 3)
                        {
                            infoBox.Update(browser.SafehWnd(), "Found An Address Match", LogFileName, false);
                            tempObj.HighlightElement(rows[2]);
                            rows[2].FindElements(By.XPath(".//td"))[0].Click();
                            wp = true;
                        }
                        else if (rows.Count > 3)
                        {
                            // With several matches, the user is asked to choose one. The code
                            // polls the active tab text until it reads "Parcel Result" or the
                            // results table disappears.
                            infoBox.Update(browser.SafehWnd(), "More than One Result was found, Select a Property to Begin Data Collection!!", LogFileName, true);
                            tabText = GetListItemText();
                            while (browser.TableByClassExists("results-table") && tabText != "Parcel Result")
                            {
                                CF.WaitUsingTicks(1);
                                tabText = GetListItemText();
                            }
                            // wp is set only when the wait ended on the "Parcel Result" tab. If
                            // the table vanished in some other way, wp keeps its value.
                            if (tabText == "Parcel Result")
                                wp = true;

                        }
                    }


                }


                // Fixed pause of three ticks before returning, whatever the outcome.
                CF.WaitUsingTicks(3);

            }
            catch (Exception e)
            {
                Logging.writeLog("Error in FindHome2 Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }


        /// <summary>
        /// Returns the text of the active tab element, or "" when the browser is not Chrome or the
        /// lookup fails. Selenium's FindElement throws when nothing matches, and that error is
        /// logged here. FindHome's wait loop depends on this "" result to keep polling.
        /// </summary>
        private string GetListItemText()
        {
            try
            {
                AutomateChrome tempObj;
                tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                if (tempObj != null)
                {
                    IWebElement el = tempObj._driver.FindElement(By.XPath("//li[@class=\"tab cool-gradient active\"]"));
                    return el.Text;
                }

            }
            catch (Exception e)
            {
                Logging.writeLog("Error in GetListItemText Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Scans dgrid result rows for one whose eighth cell contains the parsed street name. On a
        /// match that has a "Property Data Card" link, it sets wp and can also read the sale price
        /// and date from the same row.
        /// </summary>
        private void SearchResultsTable(StreetAddress strAddress)
        {
            try
            {
                AutomateChrome tempObj;
                tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                if (tempObj != null)
                {
                    ReadOnlyCollection<IWebElement> table = tempObj._driver.FindElements(By.XPath("//table[@class=\"dgrid-row-table\"]"));

                    for (int r = 0; r < table.Count; r++)
                    {
                        // Each result row is looked up by the div id built from its index, so row
                        // r of the table list is paired with the div "dgrid_0-row-r".
                        ReadOnlyCollection<IWebElement> div = tempObj._driver.FindElements(By.XPath(string.Format("//div[@id=\"dgrid_0-row-{0}\"]", r)));
                        if (div.Count > 0)
                        {
                            IWebElement el = div[0];
                            ReadOnlyCollection<IWebElement> tables = el.FindElements(By.XPath(".//table"));
                            if (tables.Count > 0)
                            {
                                IWebElement tab = tables[0];
                                ReadOnlyCollection<IWebElement> tds = tab.FindElements(By.XPath(".//td"));
                                if (tds.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(tds[7].Text))
                                    {
                                        // The match is case-insensitive: both sides are
                                        // upper-cased and the cell text is trimmed.
                                        if (tds[7].Text.ToUpper().Trim().Contains(strAddress.StreetName.ToUpper()))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Found An Address Match", LogFileName, false);
                                            ReadOnlyCollection<IWebElement> hrefs = table[r].FindElements(By.XPath(".//a[@title=\"Property Data Card\"]"));
                                            if (hrefs.Count > 0)
                                            {
                                                wp = true;
                                                tempObj.HighlightElement(el);
                                                // Price and date are taken from the row's twelfth
                                                // and eleventh cells unless the homeowner record
                                                // marks the purchase as new ("Yes").
                                                if (QRGlobals.ho.NewPurchase != "Yes")
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price", LogFileName, false);
                                                    hdCounty.PurchasePrice = CF.GetNumbersOnly(table[r].FindElements(By.XPath(".//tr"))[0].FindElements(By.XPath(".//td"))[11].Text.Trim());
                                                    infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date", LogFileName, false);
                                                    hdCounty.PurchaseDate = table[r].FindElements(By.XPath(".//tr"))[0].FindElements(By.XPath(".//td"))[10].Text.Trim();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SearchResults Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Scrapes the opened property page into hdCounty: the parcel, the tax district, the
        /// property use and year built, then building rows, fireplace, pool or spa, square feet,
        /// carport and porch extras, and sub-area codes. Values are stored raw and normalized later
        /// by CountySpecificTranslator. Everything after the property use and year depends on the
        /// Chrome driver, and almost all of it is gated on an "Exterior Wall" cell existing.
        /// </summary>
        private void GetPropertyDetails()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Collecting House Details", LogFileName, false);
                //Check for Parcel Id
                if (browser.TableCellByTextExists("PIN:"))
                {
                    infoBox.Update(browser.SafehWnd(), "Collecting Parcel Number", LogFileName, false);
                    // The parcel number read from the page replaces the one used for the search.
                    hdCounty.ParcelNumber = browser.TableCellByTextGetNextSiblingText("PIN:", "Highlight");
                }

                if (browser.TableCellByTextExists("Tax District:"))
                {
                    string Tax_District = browser.TableCellByTextGetNextSiblingText("Tax District:", "Highlight");
                    // A district containing "UNINCORPORATED" (case-insensitive) marks the home as
                    // outside city limits; any other district marks it as inside.
                    if (Tax_District.Trim().ToUpper().Contains("UNINCORPORATED"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Not Within City Limits", LogFileName, false);
                        QRGlobals.ho.WithinCityLimits = false;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName, false);
                        QRGlobals.ho.WithinCityLimits = true;
                    }
                }

                //Get Property Use



                IWebElement el;
                AutomateChrome tempObj;
                el = null;
                tempObj = (this.browser as CyviRix.Automation.AutomateChrome);
                if (tempObj != null)
                {
                    // The property use value sits in the sibling just after the parent of the
                    // "Click to view available types" link. The raw code is stored in
                    // StructureType, and the translator maps it later.
                    ReadOnlyCollection<IWebElement> AlertIcon = tempObj._driver.FindElements(By.XPath("//a[contains(@title, \"Click to view available types\")]"));
                    if(AlertIcon.Count > 0)
                    {
                        el = tempObj.Parent(AlertIcon[0],1,"*");
                        if (!string.IsNullOrEmpty(el.Text.Trim()))
                        {
                            infoBox.Update(browser.SafehWnd(), "Collecting Property Use", LogFileName, false);
                            hdCounty.StructureType = tempObj.NextSibling(el, 1, "").Text.Trim();
                            tempObj.HighlightElement(tempObj.NextSibling(el, 1, ""));
                            el = null;
                        }
                    }

                    if (browser.TableCellByTextExists("Year Built:"))
                    {
                        // Year built is read from the cell next to the exact "Year Built:" label,
                        // and only when that cell is not blank.
                        el = tempObj._driver.FindElement(By.XPath("//td[text()=\"Year Built:\"]"));
                        el = tempObj.NextSibling(el, 1, "");
                        if (!string.IsNullOrEmpty(el.Text.Trim()))
                        {
                            infoBox.Update(browser.SafehWnd(), "Collecting Year Built..", LogFileName, false);
                            hdCounty.YearBuilt = el.Text.Trim();
                            tempObj.HighlightElement(el);
                            el = null;
                        }

                    }


                    // The whole building section runs only when an "Exterior Wall" label exists.
                    // Without one, none of the building, pool, area or extra-feature values are
                    // collected.
                    if (browser.TableCellByTextExists("Exterior Wall"))
                    {
                        bool ElementFound = true;
                        bool ConstructionMixed = false;
                        el = tempObj._driver.FindElement(By.XPath("//td[text()=\"Exterior Wall\"]"));
                        // The table that holds the building rows is taken as the element three
                        // levels above the label cell.
                        IWebElement table = tempObj.Parent(el, 3, "*");
                        ReadOnlyCollection<IWebElement> rows = table.FindElements(By.XPath(".//tr"));
                        // Starts at index 1, skipping the first row. The first cell of each
                        // remaining row is the label. Most values come from the third cell, while
                        // Bathrooms and Stories come from the second.
                        for (int r = 1; r < rows.Count; r++)
                        {
                            IWebElement row = rows[r];
                            ReadOnlyCollection<IWebElement> tds = row.FindElements(By.XPath(".//td"));
                            el = tds[0];
                            ElementFound = false;
                            if (!string.IsNullOrEmpty(el.Text))
                            {
                                switch (el.Text.Trim())
                                {
                                    case "Exterior Wall":
                                        // Joining rule for repeated walls. The first row appends
                                        // to an empty field, or replaces a value left from before,
                                        // and then marks the rest as mixed. Later rows add "*" +
                                        // value. For example, walls A and B give "A*B", which
                                        // sends the translator down its mixed branch.
                                        if (string.IsNullOrEmpty(hdCounty.Construction))
                                        {
                                            hdCounty.Construction += tds[2].Text.Trim();
                                            ConstructionMixed = true;
                                        }
                                        else
                                        {
                                            if (!ConstructionMixed)
                                                hdCounty.Construction = tds[2].Text.Trim();
                                            else
                                                hdCounty.Construction += "*" + tds[2].Text.Trim();
                                            ConstructionMixed = true;
                                        }
                                        tempObj.HighlightElement(tds[2]);
                                        ElementFound = true;
                                        break;
                                    case "Roof Structure":
                                        hdCounty.RoofShape = tds[2].Text.Trim();
                                        tempObj.HighlightElement(tds[2]);
                                        ElementFound = true;
                                        break;
                                    case "Roof Cover":
                                        hdCounty.RoofMaterial = tds[2].Text.Trim();
                                        tempObj.HighlightElement(tds[2]);
                                        ElementFound = true;
                                        break;
                                    case "Interior Flooring":
                                        // Flooring rows are joined with '*' as well. Unlike
                                        // Construction, any value already in Flooring is kept and
                                        // extended rather than replaced.
                                        if (string.IsNullOrEmpty(hdCounty.Flooring))
                                            hdCounty.Flooring += tds[2].Text.Trim();
                                        else
                                            hdCounty.Flooring += "*" + tds[2].Text.Trim();
                                        tempObj.HighlightElement(tds[2]);
                                        ElementFound = true;
                                        break;
                                    case "Heat/Ac":
                                        hdCounty.CentralHeatAndAir = tds[2].Text.Trim();
                                        tempObj.HighlightElement(tds[2]);
                                        ElementFound = true;
                                        break;
                                    case "Bathrooms":
                                        string BathsCount = tds[1].Text.Trim();
                                        tempObj.HighlightElement(tds[1]);
                                        if (!string.IsNullOrEmpty(BathsCount))
                                        {
                                            Logging.writeLog("Translating Bathrooms", LogFileName);
                                            // The count is split at the dot. "2.5" gives two full
                                            // baths and one half bath, "2.0" gives no half bath,
                                            // and "3" gives three full baths. Any non-zero
                                            // fraction records exactly one half bath.
                                            string[] baths = BathsCount.Split('.');
                                            hdCounty.FullBathCount = baths[0].Trim();
                                            //if we have been provided half bathrooms from county update variable
                                            if (baths.Length > 1 && baths[1] != "0")
                                            {
                                                hdCounty.HalfBathCount = "1";
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                            }
                                            // A full bath type is set for any full count other
                                            // than "0".
                                            if (hdCounty.FullBathCount != "0")
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                        ElementFound = true;
                                        break;
                                    case "Stories":
                                        hdCounty.Stories = tds[1].Text.Trim();
                                        tempObj.HighlightElement(tds[1]);
                                        ElementFound = true;
                                        break;
                                    default:
                                        ElementFound = false;
                                        break;
                                }
                                if (ElementFound)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Collecting " + tds[0].Text.Trim(), LogFileName, false);
                                }
                            }
                        }


                        infoBox.Update(browser.SafehWnd(), "Collecting Fireplace", LogFileName, false);
                        // Detects only whether a FIREPLACE cell exists, so the count rises by one
                        // at most per run. A non-numeric existing value makes Convert.ToInt16
                        // throw, which is caught by the outer catch and skips everything after it.
                        if (browser.TableCellByTextExists("FIREPLACE"))
                        {
                            el = tempObj._driver.FindElement(By.XPath("//td[text()=\"FIREPLACE\"]"));
                            tempObj.HighlightElement(el);
                            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                                hdCounty.Fireplaces = "1";
                            else
                            {
                                int FireCount = Convert.ToInt16(hdCounty.Fireplaces);
                                FireCount += 1;
                                hdCounty.Fireplaces = FireCount.ToString();
                            }

                        }

                        infoBox.Update(browser.SafehWnd(), "Collecting Pool", LogFileName, false);
                        // Any cell containing POOL sets a fixed in-ground size band. A screened
                        // pool sets both the enclosure flag and the poolScreened warning field.
                        if (browser.TableCellByTextExists("POOL"))
                        {
                            el = tempObj._driver.FindElement(By.XPath("//td[contains(text(), \"POOL\")]"));
                            hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                            tempObj.HighlightElement(el);
                            if (el.Text.Contains("SCREENED"))
                            {
                                hdCounty.PoolScreenedEnclosure = true;
                                poolScreened = true;
                            }
                            el = null;
                        }
                        else
                        {
                            // A spa is checked only when no pool cell is found, so a home with
                            // both records only the pool.
                            if (browser.TableCellByTextExists("SPA"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Spa/Hot Tub", LogFileName, false);
                                hdCounty.HotTub = true;
                                tempObj.HighlightElement(el);
                                el = null;
                            }
                        }
                        //Get Squarefeet
                        ReadOnlyCollection<IWebElement> tables = tempObj._driver.FindElements(By.XPath("//table"));
                        foreach (IWebElement tab in tables)
                        {
                            string att = tab.GetAttribute("class");
                            if (att == "data-table")
                            {

                                if (tab.Text.Contains("Totals"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Collecting Square Feet", LogFileName, false);
                                    foreach (IWebElement tr in tab.FindElements(By.XPath(".//tr")))
                                    {
                                        if (tr.Text.Contains("Totals"))
                                        {
                                            // rows is reused here to hold every descendant element
                                            // of the Totals row, not table rows. Index 2 is the
                                            // third such element.
                                            rows = tr.FindElements(By.XPath(".//*"));
                                            if (!string.IsNullOrEmpty(rows[2].Text))
                                            {
                                                hdCounty.SquareFeet = CF.GetNumbersOnly(rows[2].Text);
                                                tempObj.HighlightElement(rows[2]);
                                                break;
                                            }
                                        }

                                    }
                                }




                                // In the extra-features table (marked by "Year on Roll"), carport
                                // and enclosed porch rows need more than eight cells. Their area
                                // is the eighth cell cut at the dot, so "240.00" gives "240".
                                if (tab.Text.Contains("Year on Roll"))
                                {
                                    foreach (IWebElement tr in tab.FindElements(By.XPath(".//tr")))
                                    {
                                        if (tr.Text.Contains("CARPORT"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Collecting Carport", LogFileName, false);
                                            IList<IWebElement> TDs = tr.FindElements(By.XPath(".//td"));
                                            if (TDs.Count > 8)
                                            {
                                                string AreaHolder = TDs[7].Text.ToString();
                                                string[] Area = AreaHolder.Split('.');
                                                hdCounty.GarageList.Add(new Garages("Carport", Area[0], true));
                                                tempObj.HighlightElement(TDs[7]);
                                                tempObj.HighlightElement(TDs[2]);
                                            }
                                        }
                                        else if (tr.Text.Contains("ENCLOSED PORCH"))
                                        {
                                            IList<IWebElement> TDs = tr.FindElements(By.XPath(".//td"));
                                            if (TDs.Count > 8)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Collecting Enclosed Porch", LogFileName, false);
                                                string AreaHolder = TDs[7].Text.ToString();
                                                string[] Area = AreaHolder.Split('.');
                                                // Stored as "Porch - Enclosed - 100% , <area>sf", a
                                                // share that differs from the 75% used for sub-area
                                                // codes below.
                                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + Area[0] + "sf");
                                                tempObj.HighlightElement(TDs[7]);
                                                tempObj.HighlightElement(TDs[2]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Checking for Building Sub Areas", LogFileName, false);
                        // The sub-area table is found from the first code present, checked in the
                        // order BAS, FOP, FGR, and is taken as the element three levels above that
                        // cell.
                        if (browser.TableCellByTextExists("BAS"))
                        {
                            el = tempObj._driver.FindElement(By.XPath("//td[text()=\"BAS\"]"));
                        }
                        else if (browser.TableCellByTextExists("FOP"))
                        {
                            el = tempObj._driver.FindElement(By.XPath("//td[text()=\"FOP\"]"));
                        }
                        else if (browser.TableCellByTextExists("FGR"))
                        {
                            el = tempObj._driver.FindElement(By.XPath("//td[text()=\"FGR\"]"));

                        }
                        if (el != null)
                        {
                            IWebElement table2 = tempObj.Parent(el, 3, "*");
                            rows = table2.FindElements(By.XPath(".//tr"));
                            // Only rows with more than three cells are read. The first cell holds
                            // the area code, and the second holds its area.
                            for (int r = 0; r < rows.Count; r++)
                            {
                                IWebElement row = rows[r];
                                ReadOnlyCollection<IWebElement> tds = row.FindElements(By.XPath(".//td"));
                                if (tds.Count > 3)
                                {
                                    //BAS, FOP, USP, UOP, FGR, UCP, UGR, FCP, USP, FSP and FGR
                                    switch (tds[0].Text.Trim())
                                    {
                                        case "FOP":
                                        case "UOP":
                                        case "FSP":
                                        case "USP":
                                        case "FEP":
                                        case "UEP":
                                        case "BAL":
                                            infoBox.Update(browser.SafehWnd(), "Getting Porch/Deck/Patio", LogFileName, false);
                                            // A code that maps to "" skips the row. Because
                                            // continue inside the switch moves to the next loop
                                            // pass, the code cell is not highlighted.
                                            string Submitted = GetPorchType(tds[0].Text.Trim());
                                            if (string.IsNullOrWhiteSpace(Submitted))
                                                continue;
                                            // For example, an FOP row with area 120 adds "Porch -
                                            // Open , 120sf".
                                            hdCounty.PorchDeckPatio.Add(Submitted + " , " + CF.GetNumbersOnly(tds[1].Text) + "sf");
                                            tempObj.HighlightElement(tds[1]);
                                            break;
                                        case "FGR":
                                        case "UGR":
                                        case "FDG":
                                        case "UDG":
                                        case "FCP":
                                        case "UCP":
                                            infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName, false);
                                            string CarType = GetGarage(tds[0].Text.Trim());
                                            if (string.IsNullOrWhiteSpace(CarType))
                                                continue;
                                            hdCounty.GarageList.Add(new Garages(CarType, CF.GetNumbersOnly(tds[1].Text), true));
                                            tempObj.HighlightElement(tds[1]);
                                            break;
                                        // A Totals row here overwrites the square feet found in
                                        // the data-table above, using this row's third cell.
                                        case "Totals":
                                            infoBox.Update(browser.SafehWnd(), "Getting SQFT", LogFileName, false);
                                            hdCounty.SquareFeet = CF.GetNumbersOnly(tds[2].Text);
                                            tempObj.HighlightElement(tds[1]);
                                            break;
                                        default:
                                            // Rows with unlisted codes are skipped without the
                                            // highlight below.
                                            continue;

                                    }
                                    tempObj.HighlightElement(tds[0]);

                                }

                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Checking for Extra Features", LogFileName, false);
                        // Finds the table that holds a CARPORT cell, three levels above the cell.
                        // The rows are fetched but not read further here.
                        if (browser.TableCellByTextExists("CARPORT"))
                        {
                            el = tempObj._driver.FindElement(By.XPath("//td[text()=\"CARPORT\"]"));

                        }
                        if (el != null)
                        {
                            IWebElement table3 = tempObj.Parent(el, 3, "*");
                            rows = table3.FindElements(By.XPath(".//tr"));

                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception in the detail scrape is logged, and the method returns with
                // whatever fields were already filled in.
                Logging.writeLog("Error in FindHome2 Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Maps a garage sub-area code to a garage kind. FGR/UGR give Attached, FDG/UDG give
        /// Detached, and FCP/UCP give Carport. Any other code gives "", which makes the caller skip
        /// that row.
        /// </summary>
        string GetGarage(string Submitted)
        {
            switch (Submitted)
            {
                case "FGR":
                case "UGR":
                    //FGR, UGR = Attached Garage
                    return "Attached";
                case "FDG":
                case "UDG":
                    //FDG, UDG = Detached Garage
                    return "Detached";
                case "FCP":
                case "UCP":
                    //FCP, UCP= Carport
                    return "Carport";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a porch sub-area code to a porch description: open, screened, enclosed at 75%, or a
        /// wood balcony for BAL. Unknown codes return "", which the caller treats as a skip.
        /// </summary>
        string GetPorchType(string Submitted)
        {
            switch (Submitted)
            {
                case "FOP":
                case "UOP":
                    return "Porch - Open";
                case "FSP":
                case "USP":
                    return "Porch - Screened";
                case "FEP":
                case "UEP":
                    return "Porch - Enclosed - 75%";
                case "BAL":
                    return "Balcony - Wood";
                default:
                    return "";
            }
        }

    }
}
