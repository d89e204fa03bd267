/*
 * Automates a Chrome session against the Sarasota County appraiser's property search and copies
 * what it reads into the shared hdCounty record. NavigatePropertyAppraiser resets the per-search
 * state and calls FindHome, which fills the search form with either the parcel number or a rebuilt
 * street address and settles on one parcel page. ParcelDetails then walks the page's list items
 * and tables, sending each table by its id or first-row text to the flood zone, building, sales or
 * extra feature readers. The building reader opens each building's details overlay to read walls,
 * roof, heat and sub areas. CountySpecificTranslator is a separate override that turns the raw
 * site wording in hdCounty into fixed labels such as roof, construction and pool size groups.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed class T_CountySarasota : WebSiteCountyPropertyAppraiser
    {
        private string propertyCardUrl;
        /// <summary>
        /// First-run flags for the building table, the extra features table and the overlay sub
        /// area grid. NavigatePropertyAppraiser sets each to true, and its reader clears it after a
        /// pass that ends without an exception, so the repeated calls that come from ParcelDetails'
        /// per-row loop and from the second overlay click add nothing more to counts and lists.
        /// </summary>
        private bool firstRunSubAreas = false, firstRunExtraFeatures = false,firstRunBuildingInfo = false;
        private bool multiUnit = false;
        /// <summary>
        /// Holds the first-cell text of the bigger of two buildings when the building table has
        /// exactly two data rows; GetBuildingInfo sets it and NavigatePropertyAppraiser clears it.
        /// </summary>
        private string largerHouse = null;

        /// <summary>
        /// Passes the client, the record to fill and the browser choice through to the base class.
        /// Chrome is the default, and most readers here act only when the browser can be cast to
        /// the Chrome automation type.
        /// </summary>
        public T_CountySarasota(Client C, HomeDetails HDCounty, BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        public override string CountyName => "Sarasota";
        

        /// <summary>
        /// Supplies the property search page address to the base class.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "http://www.sc-pa.com/propertysearch";
        }

        /// <summary>
        /// Entry point for one lookup. It resets the flags and the per-search fields first, so a
        /// second lookup on the same instance starts from the same state as the first.
        /// ParcelDetails runs only when FindHome leaves wp true.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            firstRunSubAreas = true;
            firstRunExtraFeatures = true;
            firstRunBuildingInfo = true;
            multiUnit = false;
            largerHouse = null;
            // These counts start at "0" rather than empty, so the bath and living area branches in
            // GetBuildingInfo take their adding path and each building's value is added to the
            // total instead of replacing it.
            hdCounty.SquareFeet = "0";
            hdCounty.FullBathCount = "0";
            hdCounty.HalfBathCount = "0";
            FindHome();
            // FindHome sets wp to true when the parcel map link is found, when a single matching
            // result is clicked, or after the user has picked one of several results. It sets wp
            // to false when nothing usable loaded.
            if (wp == true)
            {
                ParcelDetails();
            }
        }

        /// <summary>
        /// Shows nothing extra for this county.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Rewrites the raw values read from the page into fixed labels, block by block. Each block
        /// that converts or indexes text has its own try, so one failed conversion is logged and
        /// the later blocks still run. The method returns true. The blocks depend on their order:
        /// the pool size is labelled before the enclosure block checks Pool, and the structure type
        /// block can set Families before the family count block reads it.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {


            // Pool labelling needs PoolSqFt, which GetExtraFeatures fills from the Swimming Pool
            // row. It runs only when SquareFeet passes CF.IsNumeric.
            if (!String.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                if (CF.IsNumeric(hdCounty.SquareFeet))
                {
                    try
                    {
                        // Int16 conversion means a non-numeric area, or one above 32767, throws;
                        // the catch logs it and Pool stays as it was. Example: 450 gives the 300 -
                        // 600 label, while 601 or 720 gives the large label.
                        Int16 pool = Convert.ToInt16(hdCounty.PoolSqFt);
                        if (pool < 601)
                            hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                        else
                            hdCounty.Pool = "Inground - large > 600 sq. ft.";
                    }
                    catch (Exception ex)
                    {
                        CF.LogLineError(ex, LogFileName);
                    }
                }
            }
            if (!String.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet))
            {
                try
                {
                    // GetExtraFeatures appends each enclosure area followed by "*". For example,
                    // "1,200*350*" splits into "1,200", "350" and "". The empty last piece is
                    // skipped. Commas in a piece are removed before it is converted.
                    if (hdCounty.ScreenedEnclosureSquareFeet.Contains("*"))
                    {
                        int intTotal = 0;
                        string[] sc = hdCounty.ScreenedEnclosureSquareFeet.Split('*');
                        {
                            foreach (var s in sc)
                            {
                                if (!String.IsNullOrEmpty(s))
                                    intTotal += Convert.ToInt16(s.Replace(",", "").Trim());
                            }
                        }
                        // The sum replaces the starred list, so a value without any "*" is left as
                        // read. Each piece goes through Int16, so one area above 32767 or
                        // non-numeric text throws; the catch then logs it, the starred string
                        // stays unchanged and the pool flag below is not set by this block.
                        hdCounty.ScreenedEnclosureSquareFeet = intTotal.ToString();
                    }
                    // This runs after the pool block above, so a Pool label set there counts here.
                    // Any Pool value other than empty or "None" marks the pool as screened
                    // whenever an enclosure area exists.
                    if (!String.IsNullOrEmpty(hdCounty.Pool) && hdCounty.Pool != "None")
                        hdCounty.PoolScreenedEnclosure = true;
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }

            if (!String.IsNullOrEmpty(hdCounty.RoofShape))
            {
                try
                {
                    // Matching is exact after trimming. The forms with a number and a dash in
                    // front cover the same wordings as the plain forms. Values that are not listed
                    // keep the site's wording, and the hip-with-some-gable forms are set to the
                    // literal "USE BING".
                    switch (hdCounty.RoofShape.Trim())
                    {
                        case "Hip roof":
                        case "7 - Hip roof":
                        case "Hip (Primarily)":
                        case "8 - Hip (Primarily)":
                            hdCounty.RoofShape = "Hip";
                            break;
                        case "4 - Gable":
                        case "Gable roof":
                            hdCounty.RoofShape = "Gable";
                            break;
                        case "Flat roof":
                            hdCounty.RoofShape = "Flat";
                            break;
                        case "Hip w/SomeGable":
                        case "8 - Hip w/SomeGable":
                            hdCounty.RoofShape = "USE BING";
                            break;
                    }
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }

            if (!String.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                try
                {

                    // Only exact, trimmed matches are mapped. Any other wording, including text
                    // with different inner spacing, stays as the site gave it.
                    switch (hdCounty.RoofMaterial.Trim())
                    {
                        case "3 - Asphalt or fbrgls shingles":
                        case "3 - Asphalt or fiberglas shingles":
                        case "Asphalt or fbrgls shingles":
                            hdCounty.RoofMaterial = "Composite Shingle";
                            break;
                        case "ConcTile":
                        case "8 - ConcTile":
                        case "ConcTile flat or barrel":
                        case "8 - ConcTile flat or barrel":
                        case "Concrete Tile flat or barrel":
                        case "8 - Concrete Tile flat or barrel":
                            hdCounty.RoofMaterial = "Tile-Concrete";
                            break;
                        case "Sheet Mtl corrugated":
                        case "Metal, galvanized":
                        case "16 - Sheet Mtl corrugated":
                        case "12 - Metal, galvanized":
                            hdCounty.RoofMaterial = "Metal";
                            break;
                        case "Built-up tar & gravel":
                            hdCounty.RoofMaterial = "Tar and Gravel";
                            break;
                    }

                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }
            // Wall text containing "Wood sid" decides the result on its own and overrides the
            // ConstructionType read from the Frame item. Otherwise the Frame value drives the
            // choice, and a ConstructionType that contains neither Masonry nor Wood is left
            // untouched along with the wall text.
            if (!String.IsNullOrEmpty(hdCounty.Construction) && hdCounty.Construction.Contains("Wood sid"))
            {
                hdCounty.ConstructionType = "Frame";
                hdCounty.Construction = "Wood Siding";
            }
            else
            {
                try
                {
                    if (!String.IsNullOrEmpty(hdCounty.ConstructionType))
                    {
                        // Masonry is tested first, so a value that contains both Masonry and Wood
                        // is treated as Masonry. Masonry with wall text that matches neither
                        // stucco nor concrete block keeps the wall text as read.
                        if (hdCounty.ConstructionType.Contains("Masonry"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            if (!String.IsNullOrEmpty(hdCounty.Construction))
                            {
                                if (hdCounty.Construction.Contains("Stucco"))
                                    hdCounty.Construction = "Concrete Block - Stucco";
                                else if (hdCounty.Construction.Contains("Concrete Block") ||
                                         hdCounty.Construction.Contains("Conc Blk Plain"))
                                    hdCounty.Construction = "Concrete Block";
                            }
                        }
                        else if (hdCounty.ConstructionType.Contains("Wood"))
                        {
                            // Every Wood value becomes Frame. Stucco walls map to the frame-stucco
                            // label, and any other wall text, or none, becomes Wood Siding.
                            if (!String.IsNullOrEmpty(hdCounty.Construction) && hdCounty.Construction.Contains("Stucco"))
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Frame - Stucco";
                            }
                            else
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Wood Siding";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }
            // Only the combined heat and air wording becomes "Yes". Other non-blank values stay as
            // the site wrote them.
            if (!String.IsNullOrWhiteSpace(hdCounty.CentralHeatAndAir))
            {
                if (hdCounty.CentralHeatAndAir.Contains("Heat & Air Cond"))
                    hdCounty.CentralHeatAndAir = "Yes";
            }
            // Case-insensitive substring test on the Property Use text from GetUpperSection.
            // Single family and condo both set one family and one unit, overwriting the Total
            // Living Units value and the Living Units value read from the building details.
            if (!String.IsNullOrEmpty(hdCounty.StructureType))
            {
                try
                {
                    if (hdCounty.StructureType.ToUpper().Contains("SINGLE"))
                    {
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                    } else if (hdCounty.StructureType.ToUpper().Contains("CONDO"))
                    {
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                    }
            }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }

            }
            // Families comes from Total Living Units unless the block above replaced it with "1".
            // Example: a Property Use containing SINGLE with 2 living units stays Single Family,
            // because Families is already "1". A use without SINGLE or CONDO and with 3 units
            // becomes Triplex. Only the exact strings "2", "3" and "4" match.
            try
            {
                if (hdCounty.Families=="2")
                    hdCounty.StructureType = "Duplex";
                else if(hdCounty.Families=="3")
                    hdCounty.StructureType = "Triplex";
                else if (hdCounty.Families == "4")
                    hdCounty.StructureType = "Quadplex";
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }


            return true;
        }

        /// <summary>
        /// Builds the search text from the CF.ParseAddress parts of hdCounty.Address and leaves out
        /// the pre-direction. The parts are joined with single spaces, so an empty or null
        /// post-direction still leaves a trailing space after the street type.
        /// </summary>
        private string GetAddressWithoutPreDirection(string address)
        {
            StreetAddress SA = CF.ParseAddress(hdCounty.Address);
            string streetNumber = SA.StreetNumber;
            string preStreetDirection = SA.PreStreetDirection;
            string streetName = SA.StreetName;
            string streetType = SA.StreetType;
            string postStreetDirection = SA.PostStreetDirection;
            string newAddress = streetNumber + " " + streetName + " " + streetType + " " +
                                postStreetDirection;
            return newAddress;

        }

        /// <summary>
        /// Reads the opened parcel page. List items go to GetUpperSection first, which also sets
        /// ParcelNumber from the URL. Each table is classified by its id or by the start of its
        /// first row's text, and that test repeats once for each row of the table. The building and
        /// extra feature readers therefore rely on their first-run flags to read only once. Tables
        /// that match no test are ignored, and a table with no rows skips the loop, so trs[0] is
        /// read only when a row exists.
        /// </summary>
        private void ParcelDetails()
        {
            try
            {
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    // Collects every li element on the page, not only the header list.
                    // GetUpperSection picks its values out by label text.
                    ReadOnlyCollection<IWebElement> lis = chromeBrowser._driver.FindElements(By.TagName("li"));
                    GetUpperSection(lis);
                    ReadOnlyCollection<IWebElement> tbls = chromeBrowser._driver.FindElements(By.TagName("table"));
                    foreach (var tbl in tbls)
                    {
                        ReadOnlyCollection<IWebElement> trs = tbl.FindElements(By.TagName("tr"));
                        
                        for (int i = 0; i < trs.Count; i++)
                        {
                            // The id test comes first, so the flood table is recognised by its id
                            // whatever its first row says.
                            if (tbl.GetAttribute("id") == "FloodDatas")
                                GetFloodZone(tbl);
                            else if (trs[0].Text.StartsWith("Situs - click address"))
                            {
                                GetBuildingInfo(tbl);
                            }
                            else if (trs[0].Text.StartsWith("Transfer Date"))
                                GetSales(tbl);
                            else if (trs[0].Text.StartsWith("line #"))
                                GetExtraFeatures(tbl);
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
        /// Takes the browser from the search form to one parcel page and records the outcome in wp.
        /// The first phase runs only when the address box is present. It fills either the Strap box
        /// or the address box, clicks search and, if a result list appears, tries to pick the
        /// matching unit or waits for the user. The second phase, for Chrome, waits for either a
        /// result item or the parcel map link and sets wp from what it finds.
        /// </summary>
        private void FindHome()
        {
            try
            {
                string NewAddress = null;
                // Without the address keyword box the whole form phase is skipped, wp is not
                // changed here, and only the wait and checks below decide.
                if (browser.TextBoxByIdExists("AddressKeywords"))
                {
                    // A parcel number takes priority. The address path runs only when there is
                    // none, and on the parcel path NewAddress stays null.
                    if (!String.IsNullOrEmpty(hdCounty.ParcelNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Filling Parcel Id", LogFileName);
                        browser.TextBoxByIdSetValue("Strap", hdCounty.ParcelNumber, "NoRegEx");
                    }
                    else
                    {
                        NewAddress = GetAddressWithoutPreDirection(hdCounty.Address);
                        if (!String.IsNullOrWhiteSpace(hdCounty.Address2))
                            NewAddress = NewAddress + " " + hdCounty.Address2;

                        infoBox.Update(browser.SafehWnd(), "Filling Address", LogFileName);
                        browser.TextBoxByIdSetValue("AddressKeywords", NewAddress, "Highlight", "NoRegEx");
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    browser.ButtonByIdClick("search", "Highlight");
                    // A fixed pause lets the results render before the result div is checked.
                    CF.WaitUsingTicks(4);
                    if (browser.DivByClassExists("search-result"))
                    {
                        CyviRix.Automation.AutomateChrome chromebrowser = browser as CyviRix.Automation.AutomateChrome;
                        if (chromebrowser != null)
                        {
                            // Each element with class reg is treated as one candidate result for
                            // the unit match below.
                            ReadOnlyCollection<IWebElement> searchResult =
                            chromebrowser._driver.FindElements(By.ClassName("reg"));
                            string suiteType = null;
                            // Unit matching uses the value CF.GetNumbersOnly returns for Address2.
                            // With no Address2 no automatic match is tried, and the user-wait path
                            // below runs while the list is shown.
                            if (!string.IsNullOrEmpty(hdCounty.Address2))
                            {
                                suiteType = CF.GetNumbersOnly(hdCounty.Address2);
                            }

                            bool matchFound = false;
                            if (!string.IsNullOrEmpty(suiteType))
                            {
                                infoBox.Update(browser.SafehWnd(), "Attempting to Find a Match", LogFileName);
                                for (int i = 0; i < searchResult.Count; i++)
                                {
                                    if (string.IsNullOrEmpty(suiteType))
                                    {
                                        if (searchResult[i].Text.ToUpper().Contains(NewAddress))
                                        {
                                            chromebrowser.HighlightElement(searchResult[i]);
                                            IWebElement itemLoc = searchResult[i].FindElements(By.TagName("a"))[0];
                                            itemLoc.Click();
                                            matchFound = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // A result is taken when its upper-case text contains both
                                        // the full upper-case Address and the unit value. The
                                        // first such item wins, and its first link is clicked.
                                        if (searchResult[i].Text.ToUpper()
                                                .Contains(hdCounty.Address.ToUpper()) &&
                                            searchResult[i].Text.ToUpper().Contains(suiteType))
                                        {
                                            chromebrowser.HighlightElement(searchResult[i]);
                                            IWebElement itemLoc = searchResult[i].FindElements(By.TagName("a"))[0];

                                            itemLoc.Click();
                                            matchFound = true;
                                            break;
                                        }
                                    }
                                }

                            }

                            if (matchFound)
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "Exact Match was Found..Clicked The Property Link", LogFileName);
                                var qTimer = DateTime.Now;
                                // After the click, the loop polls until the result list goes away
                                // or CF.ElapsedTime reaches 20, which gives the parcel page time
                                // to replace the list.
                                while (browser.DivByClassExists("search-result") && CF.ElapsedTime(qTimer) < 20)
                                    CF.WaitUsingTicks(1);
                            }
                            if (!matchFound)
                            {
                                infoBox.Update(browser.SafehWnd(),
                                    "Exact Match was NOT Found. Please select a property link to proceed, or click Search Again and check address formatting, e.g. removing letters from unit number.",
                                    LogFileName, true);

                                var qTimer = DateTime.Now;
                                // The choice is left to the user. The loop polls until the list
                                // disappears or CF.ElapsedTime reaches 90, whichever comes first,
                                // and the message asks the user to pick a link or search again.
                                while (browser.DivByClassExists("search-result") && CF.ElapsedTime(qTimer) < 90)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                              
                    }
                    // Set when the search form was used and the result list is no longer shown.
                    // While the list is still shown, the branch below that runs only when wp is
                    // false handles it.
                    wp = !browser.DivByClassExists("search-result");
                }

                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    // Waits up to 20 seconds until either a result item or the parcel page's map
                    // link appears. If neither appears, nothing is read.
                    var waitTimer = DateTime.Now;
                    while (chromeBrowser._driver.FindElements(By.ClassName("search-result-item")).Count == 0 &&
                           chromeBrowser._driver.FindElements(By.Id("map-link")).Count ==0 &&
                           CF.ElapsedTime(waitTimer) < 20)
                        CF.WaitUsingTicks(1);
                    // If neither element exists after the wait, nothing usable has loaded, so wp
                    // is cleared even if the form phase had set it.
                    if (chromeBrowser._driver.FindElements(By.ClassName("search-result-item")).Count == 0 &&
                        chromeBrowser._driver.FindElements(By.Id("map-link")).Count == 0)
                        wp = false;
                    // Exactly one map link marks a parcel page, and this wins over any earlier wp
                    // value.
                    if (chromeBrowser._driver.FindElements(By.Id("map-link")).Count == 1)
                    {
                        wp = true;
                    }
                    else if (wp == false &&
                             chromeBrowser._driver.FindElements(By.ClassName("search-result-item")).Count > 0)
                    {
                        if (browser.DivByClassExists("search-result"))
                        {
                            ReadOnlyCollection<IWebElement> searchResult =
                                chromeBrowser._driver.FindElements(By.ClassName("search-result"));
                            // This counts search-result containers, not result items. When none is
                            // found the code shows a blocking message box, logs the outcome and
                            // marks the record Finished, so wp stays false and no reading follows.
                            if (searchResult.Count == 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Address Not Found", LogFileName);
                                MessageBox.Show(
                                    @"The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.",
                                    @"Address Not Found", MessageBoxButtons.OK);
                                Logging.writeLog("Address Not Found", LogFileName);
                                hdCounty.Finished = true;
                                wp = false;
                            }
                            else if (searchResult.Count == 1 )
                            {
                                // A single container is clicked automatically only when its first
                                // link's text contains NewAddress, compared in upper case.
                                // Otherwise wp stays false and ParcelDetails is skipped.
                                ReadOnlyCollection<IWebElement> links = searchResult[0].FindElements(By.TagName("a"));

                                //Check to verify there is a link to click and the text of the link
                                //matches the address entered
                                if (links.Count > 0 )
                                {
                                    if (links[0].Text.ToUpper().Contains(NewAddress.ToUpper()))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Match Found!! Clicking Parcel Link",
                                            LogFileName);
                                        chromeBrowser.HighlightElement(links[0]);
                                        links[0].Click();
                                        wp = true;
                                    }
                                }
                            }
                            else if (searchResult.Count > 1)
                            {
                                // With several results the loop waits, with no time limit, until
                                // the Search Again link goes away after the user picks one. It
                                // then sets wp to true.
                                infoBox.Update(browser.SafehWnd(),
                                    "More than one Results Found. Select a Property to continue", LogFileName, true);
                                while (browser.LinkByTextExists("Search Again"))
                                    CF.WaitUsingTicks(1);
                                wp = true;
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
        /// Reads the page header list items. The parcel number is the last slash-separated part of
        /// the current URL, so a URL ending in /12345 gives 12345 and one ending in a slash gives
        /// an empty string. Each item is matched by its label text and stripped of that label to
        /// leave the value. Subdivision also loses its commas, and a later item with the same label
        /// overwrites an earlier one.
        /// </summary>
        private void GetUpperSection(IList<IWebElement> lis)
        {
            try
            {
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    string URL = chromeBrowser._driver.Url.ToString();
                    string[] urlAnalysis = URL.Split('/');
                    hdCounty.ParcelNumber = urlAnalysis[urlAnalysis.Length - 1].Trim();

                    for (int i = 0; i < lis.Count; i++)
                    {
                        IWebElement li = lis[i];
                        if (li.Text.Contains("Subdivision:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Subdivision", LogFileName);
                            hdCounty.Subdivision = li.Text.ToString().Replace("Subdivision:", "").Replace(",", "").Trim();
                            chromeBrowser.HighlightElement(li);
                        }
                        else if (li.Text.Contains("Property Use:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName);
                            hdCounty.StructureType = li.Text.ToString().Replace("Property Use:", "").Trim();
                            chromeBrowser.HighlightElement(li);
                        }
                        else if (li.Text.Contains("Total Living Units"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Number of Families", LogFileName);
                            hdCounty.Families = li.Text.Replace("Total Living Units:", "").Trim();
                            chromeBrowser.HighlightElement(li);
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
        /// Reads the building table on the first call of a search. Column meaning comes from the
        /// header row's th texts, matched exactly, and each data row's td at the same index
        /// supplies the value. For the link column it opens the building details through
        /// GetBuildingSummary and again through GetAdditionalBuildingSubAreas. Bath and living area
        /// values are added across rows, starting from the "0" set by NavigatePropertyAppraiser,
        /// while the stories value keeps the largest. Any exception ends the read of the table and
        /// is logged.
        /// </summary>
        private void GetBuildingInfo(IWebElement t)
        {
            try
            {
             
                bool houseFound = false;
                if (firstRunBuildingInfo)
                {
                    ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                    // Row 0 is the header, so data rows start at 1.
                    for (int i = 1; i < trs.Count; i++)
                    {
                        // With one header and exactly two building rows, the row whose ninth cell,
                        // with commas removed, holds the larger Int16 number supplies largerHouse
                        // from its first cell. A tie picks the second row. houseFound stops this
                        // from repeating on the second pass. Example: 1,900 against 2,100 picks
                        // the second row.
                        if (trs.Count == 3 && houseFound == false)
                        {
                            ReadOnlyCollection<IWebElement> tds1 = trs[1].FindElements(By.TagName("td"));
                            ReadOnlyCollection<IWebElement> tds2 = trs[2].FindElements(By.TagName("td"));
                            int house1SqFtTotal = Convert.ToInt16(tds1[8].Text.Replace(",", "").Trim());
                            int house2SqFtTotal = Convert.ToInt16(tds2[8].Text.Replace(",", "").Trim());
                            if (house1SqFtTotal > house2SqFtTotal)
                            {
                                largerHouse = tds1[0].Text.Trim();
                            }
                            else
                                largerHouse = tds2[0].Text.Trim();

                            if (!string.IsNullOrEmpty(largerHouse))
                                houseFound = true;
                        }

                        // The header cells are read again for each data row. The switch below
                        // compares their text exactly, so a header with different spacing or
                        // wording is ignored.
                        ReadOnlyCollection<IWebElement> ths = trs[0].FindElements(By.TagName("th"));
                        ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                        for (int j = 0; j < ths.Count; j++)
                        {
                            string val = ths[j].Text;
                            if (!string.IsNullOrEmpty(val))
                            {
                                CyviRix.Automation.AutomateChrome chromeBrowser =
                                    browser as CyviRix.Automation.AutomateChrome;
                                if (chromeBrowser != null)
                                {
                                    switch (val)
                                    {
                                        case "Situs - click address for building details":
                                            infoBox.Update(browser.SafehWnd(), "Getting Link for Overlay", LogFileName);

                                            // Both calls click the link named by this cell, so
                                            // each opens this building's details. The sub area
                                            // grid is read by whichever overlay pass first finds
                                            // it, because GetSubAreaOverlay clears
                                            // firstRunSubAreas after that.
                                            GetBuildingSummary(tds[j]);
                                            GetAdditionalBuildingSubAreas(tds[j]);
                                            break;
                                        case "Baths":
                                            // A cell of exactly "0" is skipped. Otherwise the
                                            // count is added to FullBathCount: "0" then "2" then
                                            // "1" gives "2" and then "3". The bath type is set
                                            // only if it is still empty. Non-numeric or
                                            // Int16-overflowing text throws into the outer catch,
                                            // which stops reading the table.
                                            if (tds[j].Text != "0")
                                            {
                                                if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Full Bathrooms",
                                                        LogFileName);
                                                    Int16 intBathCount =
                                                        Convert.ToInt16(hdCounty.FullBathCount.Trim());
                                                    Int16 intBathCountNew =
                                                        Convert.ToInt16(tds[j].Text.Trim());
                                                    hdCounty.FullBathCount =
                                                        (intBathCount + intBathCountNew).ToString();
                                                    if (string.IsNullOrEmpty(hdCounty.FullBathType))
                                                    {
                                                        hdCounty.FullBathType = "Full Builders Grade";
                                                    }

                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                                else
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Full Bathrooms",
                                                        LogFileName);
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    hdCounty.FullBathCount = tds[j].Text;
                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                            }

                                            break;
                                        case "Half Baths":
                                            // Same adding rule as full baths, applied to
                                            // HalfBathCount and HalfBathType, with "0" cells
                                            // skipped.
                                            if (tds[j].Text != "0")
                                            {
                                                if (!string.IsNullOrEmpty(hdCounty.HalfBathCount))
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Half Bathrooms",
                                                        LogFileName);

                                                    Int16 intHalfBathCount =
                                                        Convert.ToInt16(hdCounty.HalfBathCount.Trim());
                                                    Int16 intHalfBathCountNew =
                                                        Convert.ToInt16(tds[j].Text.Trim());
                                                    hdCounty.HalfBathCount =
                                                        (intHalfBathCount + intHalfBathCountNew).ToString();
                                                    if (string.IsNullOrEmpty(hdCounty.HalfBathType))
                                                    {
                                                        hdCounty.HalfBathType = "Half Builders Grade";
                                                    }

                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                                else
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Half Bathrooms",
                                                        LogFileName);
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                    hdCounty.HalfBathCount = tds[j].Text;
                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                            }

                                            break;
                                        // Each row overwrites YearBuilt, so the last building
                                        // row's year is kept.
                                        case "Year Built":
                                            infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                                            hdCounty.YearBuilt = tds[j].Text;
                                            chromeBrowser.HighlightElement(tds[j]);
                                            break;
                                        case "Living Area":
                                            // Living area is summed across rows with commas
                                            // removed. "0" plus "1,850" gives "1850", and then
                                            // adding "600" gives "2450". The stored total and each
                                            // cell pass through Int16, so once the stored total is
                                            // above 32767 the next row throws and the outer catch
                                            // logs it.
                                            bool nullEmptySQFT = string.IsNullOrEmpty(hdCounty.SquareFeet);
                                            if (tds[j].Text != "0")
                                            {
                                                if (!nullEmptySQFT || hdCounty.SquareFeet != "0")
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Squarefeet Totals",
                                                        LogFileName);
                                                    Int16 intSqFt =
                                                        Convert.ToInt16(hdCounty.SquareFeet.Trim()
                                                            .Replace(",", "").Trim());
                                                    Int16 intSqFtNew =
                                                        Convert.ToInt16(tds[j].Text.Replace(",", "").Trim());
                                                    hdCounty.SquareFeet = (intSqFt + intSqFtNew).ToString();
                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                                else
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Squarefeet Totals",
                                                        LogFileName);
                                                    hdCounty.SquareFeet = tds[j].Text;
                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                            }

                                            break;
                                        // Stories keeps the larger value, and equal values leave
                                        // it unchanged. GetBuildingSummary also writes Stories
                                        // from the details overlay, so the comparison can involve
                                        // that value as well as earlier rows.
                                        case "Stories":
                                            if (tds[j].Text != "0")
                                            {
                                                if (string.IsNullOrEmpty(hdCounty.Stories))
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                                                    hdCounty.Stories = tds[j].Text;
                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                                else
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                                                    Int16 intHold = Convert.ToInt16(hdCounty.Stories.Trim());
                                                    Int16 intHoldTwo = Convert.ToInt16(tds[j].Text.Trim());
                                                    if (intHold > intHoldTwo)
                                                        hdCounty.Stories = intHold.ToString();
                                                    else if (intHold < intHoldTwo)
                                                        hdCounty.Stories = intHoldTwo.ToString();
                                                    chromeBrowser.HighlightElement(tds[j]);
                                                }
                                            }

                                            break;
                                    }
                                }
                            }

                            if (j == ths.Count -1 )
                            {
                                break;
                            }
                        }
                    }
                }

                // The flag is cleared only after a run that finished without an exception, so
                // later passes from ParcelDetails over the same table do not read it again.
                if (firstRunBuildingInfo)
                    firstRunBuildingInfo = false;
            }

            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }

        /// <summary>
        /// Reads the sub area grid inside a building details overlay and then closes the overlay.
        /// Both happen only while firstRunSubAreas is true and only when a grid exists. A grid
        /// whose first row starts with the building table's link header is skipped. Each data row's
        /// second cell names the area, and the third cell gives its size, reduced by
        /// CF.GetNumbersOnly. Garages and carports go to GarageList, and porches and patios go to
        /// PorchDeckPatio as "kind , size sf" text.
        /// </summary>
        private void GetSubAreaOverlay(IWebElement divBuilding)
        {
            try
            {
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    ReadOnlyCollection<IWebElement> subAreas = divBuilding.FindElements(By.ClassName("grid"));
                    if (subAreas.Count > 0 && firstRunSubAreas == true)
                    {
                        try
                        {
                            ReadOnlyCollection<IWebElement> trBuilding = subAreas[0].FindElements(By.TagName("tr"));
                            if (!trBuilding[0].Text.StartsWith("Situs - click address"))
                            {
                                ReadOnlyCollection<IWebElement> trSubArea = subAreas[0].FindElements(By.TagName("tr"));
                                for (int j = 1; j < trSubArea.Count; j++)
                                {
                                    // trBuilding and trSubArea come from the same grid, so index j
                                    // is valid in both. A row with fewer than three cells throws
                                    // into the empty catch below, which ends the reading without a
                                    // log entry.
                                    ReadOnlyCollection<IWebElement> tds = trBuilding[j].FindElements(By.TagName("td"));
                                    string sType = tds[1].Text;
                                    if (!String.IsNullOrEmpty(sType))
                                    {
                                        // Case-sensitive substring tests run in this order and the
                                        // first match wins. Types that are not listed are ignored.
                                        if (sType.Contains("Att Garage"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Attached Garage", LogFileName);
                                            hdCounty.GarageList.Add(new Garages("Attached",
                                                CF.GetNumbersOnly(tds[2].Text), true));
                                            chromeBrowser.HighlightElement(tds[1]);
                                            chromeBrowser.HighlightElement(tds[2]);
                                        }
                                        else if (sType.Contains("OPA") || sType.Contains("Open Porch"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Open Porches", LogFileName);
                                            hdCounty.PorchDeckPatio.Add("Porch - Open , " +
                                                                        CF.GetNumbersOnly(tds[2].Text) + "sf");
                                            chromeBrowser.HighlightElement(tds[1]);
                                            chromeBrowser.HighlightElement(tds[2]);
                                        }
                                        else if (sType.Contains("SPA") || sType.Contains("FSA") ||
                                                 sType.Contains("Screened porch"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porches",
                                                LogFileName);
                                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " +
                                                                        CF.GetNumbersOnly(tds[2].Text) + "sf");
                                            chromeBrowser.HighlightElement(tds[1]);
                                            chromeBrowser.HighlightElement(tds[2]);
                                        }
                                        else if (sType.Contains("Patio"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Patios", LogFileName);
                                            hdCounty.PorchDeckPatio.Add("Patio - Open , " +
                                                                        CF.GetNumbersOnly(tds[2].Text) + "sf");
                                            chromeBrowser.HighlightElement(tds[1]);
                                            chromeBrowser.HighlightElement(tds[2]);
                                        }
                                        else if (sType.Contains("CPA"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Carports", LogFileName);
                                            hdCounty.GarageList.Add(new Garages("Carport",
                                                CF.GetNumbersOnly(tds[2].Text), true));
                                            chromeBrowser.HighlightElement(tds[1]);
                                            chromeBrowser.HighlightElement(tds[2]);
                                        }
                                    }
                                }
                            }
                           
                        }
                        catch
                        {
                        }
                        // Closing runs even when reading failed. It clicks the first button whose
                        // title is exactly "close" and then stops looking.
                        ReadOnlyCollection<IWebElement> buttons = chromeBrowser._driver.FindElements(By.TagName("button"));
                        for (int j = 0; j < buttons.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(buttons[j].GetAttribute("title").ToString()))
                            {
                                infoBox.Update(browser.SafehWnd(), "Closing the Overlay", LogFileName);
                                if (buttons[j].GetAttribute("title").ToString() == "close")
                                {
                                    buttons[j].Click();
                                    break;
                                }
                            }
                        }

                        // Cleared once a grid was found, so later overlay openings, including the
                        // one from GetAdditionalBuildingSubAreas, add no second copy of the same
                        // entries.
                        if (firstRunSubAreas)
                            firstRunSubAreas = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }

        /// <summary>
        /// Clicks the building link whose text matches this cell and waits one tick. It then reads
        /// the labelled items of every list inside the first element with class building, copying
        /// walls, fireplace, frame, heat and air, roof material, roof structure, living units and
        /// stories into hdCounty. A failure inside one list is swallowed and the next list is still
        /// read. It finishes by passing that building element to GetSubAreaOverlay.
        /// </summary>
        private void GetBuildingSummary(IWebElement td)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Address Details", LogFileName);

                // The cell's visible text is used as the link text to click, so it must match the
                // link exactly as the page shows it.
                string buildSummaryLink = td.Text;
                browser.LinkByTextClick(buildSummaryLink, LogFileName);
                CF.WaitUsingTicks(1);
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    ReadOnlyCollection<IWebElement> builders = chromeBrowser._driver.FindElements(By.ClassName("building"));

                    if (builders.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> uLs = builders[0].FindElements(By.TagName("ul"));
                        for (int i = 0; i < uLs.Count; i++)
                        {
                            try
                            {
                                IWebElement uLHolder = uLs[i];
                                ReadOnlyCollection<IWebElement> lis = uLHolder.FindElements(By.TagName("li"));


                                for (int j = 0; j < lis.Count; j++)
                                {
                                    IWebElement li = lis[j];
                                    // Items are matched by label substring and the first match
                                    // wins, so an item containing two labels goes to the earlier
                                    // test. A later item with the same label overwrites an earlier
                                    // one. These raw values are what CountySpecificTranslator maps
                                    // later.
                                    if (li.Text.Contains("Exterior Walls:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Exterior Walls", LogFileName);
                                        hdCounty.Construction = li.Text.Replace("Exterior Walls:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Fireplace:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Fireplace", LogFileName);
                                        // Only the value CF.GetNumbersOnly returns from the item
                                        // text is stored as the fireplace count.
                                        hdCounty.Fireplaces = CF.GetNumbersOnly(li.Text);
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Frame:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                                        hdCounty.ConstructionType = li.Text.Replace("Frame:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Heat-Air:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Heat-Air", LogFileName);
                                        hdCounty.CentralHeatAndAir = li.Text.Trim().Replace("Heat-Air:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Roof Material:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
                                        hdCounty.RoofMaterial = li.Text.Replace("Roof Material:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Roof Structure:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Structure", LogFileName);
                                        hdCounty.RoofShape = li.Text.Replace("Roof Structure:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Living Units:"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Number of Units/Families",
                                            LogFileName);
                                        hdCounty.UnitsInBuilding = li.Text.Replace("Living Units:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                    else if (li.Text.Contains("Number of Stories"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Number of Stories", LogFileName);
                                        hdCounty.Stories = li.Text.Replace("Number of Stories:", "").Trim();
                                        chromeBrowser.HighlightElement(li);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Sub areas are read after the labelled items and from the same overlay
                    // element.
                    GetSubAreaOverlay(builders[0]);
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }

        /// <summary>
        /// Opens the same building details again by clicking the link named by this cell, then
        /// passes the first building element to GetSubAreaOverlay. GetBuildingSummary has already
        /// made that call, so anything is read here only when firstRunSubAreas is still true,
        /// meaning no grid was found earlier. When no building element exists, indexing builders
        /// throws and the catch logs it.
        /// </summary>
        private void GetAdditionalBuildingSubAreas(IWebElement td)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Address Details", LogFileName);

                string buildSummaryLink = td.Text;
                browser.LinkByTextClick(buildSummaryLink, LogFileName);
                CF.WaitUsingTicks(1);
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    ReadOnlyCollection<IWebElement> builders = chromeBrowser._driver.FindElements(By.ClassName("building"));
                    infoBox.Update(browser.SafehWnd(), "Collecting Additional Sub Area Items from Additional Unit", LogFileName);
                    GetSubAreaOverlay(builders[0]);
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }

        /// <summary>
        /// Reads the extra features table on the first call of a search. Only rows with more than
        /// five cells whose second cell is exactly "1" count. The third cell describes the feature
        /// and the fourth holds its size. The checks run in order and the first match wins:
        /// screened enclosure, swimming pool, SPA in any case, detached garage, attached garage,
        /// then DECK in any case.
        /// </summary>
        private void GetExtraFeatures(IWebElement t)
        {
            try
            {
                if (firstRunExtraFeatures)
                {
                    ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                    CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;

                    if (chromeBrowser != null)
                    {
                        for (int i = 1; i < trs.Count; i++)
                        {
                            ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                            if (tds.Count > 5)
                            {
                                if (tds[1].Text == "1")
                                {
                                    if (tds[2].Text.Contains("Screened Enclosure"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Screened Enclosure", LogFileName);
                                        // The area is appended with a trailing "*" so several
                                        // enclosures can be summed later by
                                        // CountySpecificTranslator. Appending to a null value
                                        // starts from an empty string.
                                        hdCounty.ScreenedEnclosureSquareFeet +=
                                            tds[3].Text + "*";
                                        chromeBrowser.HighlightElement(tds[2]);
                                        chromeBrowser.HighlightElement(tds[3]);
                                    }

                                    else if (tds[2].Text.Contains("Swimming Pool"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Swimming Pool", LogFileName);
                                        // The pool is marked as screened here only if an enclosure
                                        // row came before it. CountySpecificTranslator can set the
                                        // same flag later from the enclosure area and the Pool
                                        // label, whatever order the rows came in.
                                        if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet))
                                        {
                                            hdCounty.PoolScreenedEnclosure = true;
                                        }

                                        hdCounty.PoolSqFt = tds[3].Text;
                                        chromeBrowser.HighlightElement(tds[2]);
                                        chromeBrowser.HighlightElement(tds[3]);
                                    }
                                    else if (tds[2].Text.ToUpper().Contains("SPA"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Hot Tub", LogFileName);
                                        hdCounty.HotTub = true;
                                        chromeBrowser.HighlightElement(tds[2]);
                                    }
                                    else if (tds[2].Text.Contains("Garage Detached"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Detached Garage", LogFileName);
                                        hdCounty.GarageList.Add(new Garages("Detached",
                                            CF.GetNumbersOnly(tds[3].Text), true));
                                        chromeBrowser.HighlightElement(tds[2]);
                                        chromeBrowser.HighlightElement(tds[3]);
                                    }
                                    else if (tds[2].Text.Contains("Garage Attached"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Attached Garage", LogFileName);
                                        hdCounty.GarageList.Add(new Garages("Attached",
                                            CF.GetNumbersOnly(tds[3].Text), true));
                                        chromeBrowser.HighlightElement(tds[2]);
                                        chromeBrowser.HighlightElement(tds[3]);
                                    }
                                    else if (tds[2].Text.ToUpper().Contains("DECK"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Decks", LogFileName);
                                        // The deck size is stored as the cell text with "sf"
                                        // added, without the digit filtering used for garages.
                                        hdCounty.PorchDeckPatio.Add("Deck - Wood , " + tds[3].Text + "sf");
                                        chromeBrowser.HighlightElement(tds[2]);
                                        chromeBrowser.HighlightElement(tds[3]);
                                    }
                                }
                            }
                        }
                    }
                }
                // Cleared even when the browser is not Chrome, but not after an exception. A
                // failed pass is therefore read again on ParcelDetails' next pass over the table.
                if (firstRunExtraFeatures) firstRunExtraFeatures = false;
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }

        /// <summary>
        /// Reads a table with three cells per row into porch and garage entries, skipping the
        /// header row and rows of any other width. The screened porch test reads the third cell and
        /// adds its whole text as the size. The open porch and attached garage tests read the
        /// second cell.
        /// </summary>
        private void GetSubAreas(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;

                if (chromeBrowser != null)
                {
                    for (int i = 1; i < trs.Count; i++)
                    {
                        ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                        if (tds.Count == 3)
                        {
                            if (tds[2].Text.ToUpper().Contains("SCREENED PORCH"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName);
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " +
                                                            tds[2].Text + "sf");
                                chromeBrowser.HighlightElement(tds[1]);
                                chromeBrowser.HighlightElement(tds[2]);
                            }
                            else if (tds[1].Text.ToUpper().Contains("OPEN PORCH"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName);
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " +
                                                            tds[2].Text + "sf");
                                chromeBrowser.HighlightElement(tds[1]);
                                chromeBrowser.HighlightElement(tds[2]);
                            }
                            else if (tds[1].Text.ToUpper().Contains("ATT GARAGE"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Attached Garage", LogFileName);
                                hdCounty.GarageList.Add(new Garages("Attached",
                                    CF.GetNumbersOnly(tds[2].Text), true));
                                chromeBrowser.HighlightElement(tds[1]);
                                chromeBrowser.HighlightElement(tds[2]);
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
        /// Passes the sales table to Ta_Bills.SalesTable, together with the browser, the message
        /// box, the record and the two column header texts it is to use. Nothing is read when the
        /// browser is not Chrome.
        /// </summary>
        private void GetSales(IWebElement t)
        {
            try
            {
                CyviRix.Automation.AutomateChrome chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                if (chromeBrowser != null)
                {
                    Ta_Bills.SalesTable(chromeBrowser, browser, infoBox, hdCounty, t, "Transfer Date",
                                                                        "Recorded Consideration", LogFileName);
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }

        /// <summary>
        /// Takes the flood zone from the fourth cell of the first data row where that cell is not
        /// empty, then stops. If no row has a value, FloodZone keeps its earlier value. A row with
        /// fewer than four cells throws, and the catch logs it and ends the search.
        /// </summary>
        private void GetFloodZone(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                if (trs.Count > 0 )
                {
                    // Row 0 is the header, so the search starts at 1.
                    for (int i = 1; i < trs.Count; i++)
                    {
                        ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                        if (!string.IsNullOrEmpty(tds[3].Text))
                        {
                            hdCounty.FloodZone = tds[3].Text.Trim();

                            CyviRix.Automation.AutomateChrome chromeBrowser =
                                browser as CyviRix.Automation.AutomateChrome;
                            if (chromeBrowser != null)
                            {
                                chromeBrowser.HighlightElement(tds[3]);
                            }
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
        /// Maps one exact spaced form of the shingle wording, including its surrounding spaces and
        /// line break, to Composite Shingle. Any other value, null included, is left as it was.
        /// </summary>
        private void GetRoofMaterial()
        {
            string res = hdCounty.RoofMaterial;
            switch (res)
            {
                case " Asphalt or fbrgls shingles \r\n ":
                    hdCounty.RoofMaterial = "Composite Shingle";
                    break;
            }
        }
    }
}
