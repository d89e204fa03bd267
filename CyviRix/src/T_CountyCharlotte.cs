/*
 * Drives a browser through the Charlotte County property appraiser site and copies the property's
 * details into hdCounty. NavigatePropertyAppraiser looks at what the current page contains and
 * calls the matching handlers in turn: ClosePopup, then HomePage (jumps to the search form), then
 * SearchPage (fills a parcel ID or street number and name, then runs the search), then ResultsPage
 * (opens a single match or waits for the user to pick one), then PropertyPage. PropertyPage sends
 * each table to a section parser by the text of its first row. CountySpecificTranslator later
 * rewrites the raw site strings those parsers stored into the program's own values. Every handler
 * catches and logs its own exceptions, so one failed step leaves whatever was gathered before it
 * in hdCounty.
 */
using System;
using System.Web;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    /// <summary>
    /// County-specific scraper; browser, hdCounty, infoBox and LogFileName come from the base class
    /// and are shared by every handler here.
    /// </summary>
    public sealed class T_CountyCharlotte : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Passes everything to the base class; this county needs no setup of its own.
        /// </summary>
        public T_CountyCharlotte(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }
        /// <summary>
        /// County label that this scraper reports to the base class.
        /// </summary>
        public override string CountyName => "Charlotte";

        /// <summary>
        /// Start page; HomePage later leaves it for the search form by URL rather than through the
        /// site's menus.
        /// </summary>
        protected override string GetCreateSiteURL() => "https://www.ccappraiser.com/";

        /// <summary>
        /// The checks are separate ifs, not an else-if chain, so one call can move through several
        /// pages: closing the popup can reveal the home page, and submitting the search can lead to
        /// results. Each check reads the page as it is after the previous handler ran.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            if (browser.DivByIdExists("OfficeClosed")) ClosePopup();
            if (browser.DivByIdExists("quicklinks", "NoRegEx")) HomePage();
            if (browser.TextBoxByIdExists("ParcelID_number", "NoRegEx")) SearchPage();
            if (browser is AutomateChrome chrome)
            {
                // A property page has more than three tables, so it also passes this check and
                // ResultsPage runs on it first; ResultsPage only waits for a manual pick when
                // there are three tables or fewer. The count is read again below because
                // ResultsPage may have clicked through to a new page.
                if (chrome._driver.FindElements(By.TagName("table")).Count > 0)
                    ResultsPage();
                if (chrome._driver.FindElements(By.TagName("table")).Count > 3)
                    PropertyPage();
            }
        }
        
        /// <summary>
        /// Shows no informational message for this county.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Maps the raw strings stored by the table parsers onto the program's vocabulary. Matching
        /// is exact and case-sensitive, and values that are not listed stay as scraped. It returns
        /// true in every case.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            switch (hdCounty.StructureType)
            {
                // Several spellings of a single-family label all become "Single Family" with one
                // family and one unit; any other label, such as "Mobile Home" set by
                // BuildingTable, leaves Families and UnitsInBuilding untouched.
                case "Single Family":
                case "Single Family ":
                case "Single Family Res":
                case "SINGLE FAMILY RES":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;
                case "DUPLEX":
                    hdCounty.StructureType = "Duplex";
                    hdCounty.Families = "2";
                    hdCounty.UnitsInBuilding = "2";
                    break;
                // A condominium gets one family, but UnitsInBuilding is left as it was.
                case "Residential Condominium":
                    hdCounty.StructureType = "Condo";
                    hdCounty.Families = "1";
                    break;
            }

            // Pool holds the raw improvement description from ImprovementTable, so any pool row
            // found counts as an inground pool. PoolSqFt picks the size band: "720" gives 720 >
            // 600, which is the large band. "512", or an empty or non-integer value (psqft stays
            // 0), gives the 300 - 600 band.
            if (!string.IsNullOrEmpty(hdCounty.Pool) && hdCounty.Pool != "None")
            {
                var psqft = 0;
                if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                    psqft = Convert.ToInt16(hdCounty.PoolSqFt);
                if (psqft > 600) hdCounty.Pool = "Inground - large > 600 sq. ft.";
                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                // Any non-empty enclosure area from ImprovementTable marks the pool as screened;
                // the area itself is not checked.
                if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet))
                    hdCounty.PoolScreenedEnclosure = true;
            }

            switch (hdCounty.RoofMaterial)
            {
                // These keys carry no trailing space because RoofMaterial is copied trimmed from
                // the Roofing row; unlisted values pass through unmapped.
                case "Composition Shingle":
                    hdCounty.RoofMaterial = "Composite Shingle";
                    break;
                case "Clay Tile or Concrete Tile":
                    hdCounty.RoofMaterial = "Tile-Concrete";
                    break;
                // Both metal descriptions collapse to the single value "Metal".
                case "Metal, Corrugated or Ribbed":
                case "Metal, Copper or Terne":
                    hdCounty.RoofMaterial = "Metal";
                    break;
            }

            // Always reports success; values it did not recognise pass through unchanged.
            return true;
        }

        /// <summary>
        /// Walks every table on the parcel page and parses the ones it recognises, then records the
        /// parcel number from the page URL. Tables with fewer than two rows or no visible text are
        /// skipped, because the parsers read rows past the header.
        /// </summary>
        private void PropertyPage()
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    var tables = chrome._driver.FindElements(By.TagName("table"));
                    foreach (var table in tables)
                    {
                        var trs = table.FindElements(By.TagName("tr"));
                        if (trs.Count < 2 || string.IsNullOrWhiteSpace(table.Text))
                            continue;
                        // The first-row tests run in this order and only the first match is used,
                        // so a header containing both "Selling Price" and "Bedrooms" is parsed
                        // only as sales. Tables matching none are ignored.
                        if (trs[0].Text.Contains("Selling Price")) SalesTable(table);
                        else if (trs[0].Text.Contains("Flood Zone")) FloodTable(table);
                        else if (trs[0].Text.Contains("Year Condition")) ImprovementTable(table);
                        else if (trs[0].Text.Contains("Bedrooms")) BuildingTable(table);
                        else if (trs[0].Text.Contains("Category")) ComponentTable(table);
                    }

                    // The parcel number is taken from the "acct" query parameter. If the URL has
                    // no such parameter, ParseQueryString's Get returns null and ParcelNumber is
                    // set to null.
                    var fullUrl = chrome._driver.Url.ToString();
                    var uri = new Uri(fullUrl);
                    var parcelnumber = HttpUtility.ParseQueryString(uri.Query).Get("acct");
                    hdCounty.ParcelNumber = parcelnumber;
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and returns; table values already written to hdCounty are kept.
                Logging.writeLog("Error in PropertyPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Reads the building component table. Only rows with exactly nine cells are used. cells[3]
        /// holds the category, cells[2] the description, cells[4] the quantity or area, and
        /// cells[5] the percentage. A `continue` inside the switch moves on to the next row and
        /// skips the closing highlight; a `break` falls through to highlight the description cell.
        /// </summary>
        private void ComponentTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));
                for (var row = 0; row < rows.Count; row++)
                {
                    var rs = rows[row];
                    var cells = rs.FindElements(By.TagName("td"));
                    if (cells.Count != 9 || string.IsNullOrWhiteSpace(rs.Text))
                        continue;
                    if (browser is AutomateChrome chrome)
                    {
                        switch (cells[3].Text.Trim())
                        {
                            // Each matching row adds a new Garages entry, so several garage rows
                            // produce several entries. "Built-in Garage" is tested before the
                            // attached wordings, and a description matching none of them is
                            // skipped without a highlight.
                            case "Garage/Carport":
                                if (cells[2].Text.Contains("Built-in Garage"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName);
                                    hdCounty.GarageList.Add(new Garages("Built in", CF.GetNumbersOnly(cells[4].Text),
                                        true));
                                }
                                else if (cells[2].Text.Contains("Attached Garage") ||
                                         cells[2].Text.Contains("Garage Finish, Attached"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName);
                                    hdCounty.GarageList.Add(new Garages("Attached",
                                        CF.GetNumbersOnly(cells[4].Text), true));
                                }
                                else if (cells[2].Text.Contains("Carport"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport", LogFileName);
                                    hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cells[4].Text),
                                        true));
                                }
                                else
                                {
                                    continue;
                                }

                                chrome.HighlightElement(cells[4]);
                                break;
                            // Porch and deck rows become "kind , areasf" strings. For example, an
                            // open slab porch whose cells[4] yields "120" from CF.GetNumbersOnly
                            // is stored as "Porch - Open , 120sf". The Contains tests are tried in
                            // order, and the first match wins.
                            case "Porch/Deck":
                                if (cells[2].Text.Contains("Enclosed Porch"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Porch", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " +
                                                                CF.GetNumbersOnly(cells[4].Text) + "sf");
                                }
                                else if (cells[2].Text.Contains("Open Slab Porch") || cells[2].Text.Contains("Slab Porch"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Porch", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(cells[4].Text) +
                                                                "sf");
                                }
                                else if (cells[2].Text.Contains("Wood Deck"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Deck", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Deck - Wood , " + CF.GetNumbersOnly(cells[4].Text) +
                                                                "sf");
                                }
                                else if (cells[2].Text.Contains("Wood Balcony"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Balcony", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Balcony - Wood , " + CF.GetNumbersOnly(cells[4].Text) +
                                                                "sf");
                                }
                                else if (cells[2].Text.Contains("Screen Walls"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " +
                                                                CF.GetNumbersOnly(cells[4].Text) + "sf");
                                }
                                else
                                {
                                    continue;
                                }

                                chrome.HighlightElement(cells[4]);
                                break;
                            case "Miscellaneous":
                                // Slab rows that also mention "Porch" are left out, so only a
                                // plain slab sets the foundation type. A fireplace row whose count
                                // text is exactly "0" is skipped.
                                if (cells[2].Text.Contains("Slab") && !cells[2].Text.Contains("Porch"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Slab", LogFileName);
                                    hdCounty.FoundationType = "Slab";
                                }
                                else if (cells[2].Text.Contains("Fireplace") && cells[4].Text != "0")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Fireplace ", LogFileName);
                                    hdCounty.Fireplaces = cells[4].Text.Trim();
                                }
                                else
                                {
                                    continue;
                                }

                                chrome.HighlightElement(cells[4]);
                                break;
                            case "Roofing":
                                // Sets RoofMaterial only; unlike the other categories, the
                                // quantity cell is not highlighted.
                                infoBox.Update(browser.SafehWnd(), "Getting Roofing", LogFileName);
                                // Roofing is stored trimmed so it matches the keys in
                                // CountySpecificTranslator.
                                hdCounty.RoofMaterial = cells[2].Text.Trim();
                                break;
                            // The wall description and its share of the wall area set the
                            // construction values. At 100%, masonry gives "Masonry" and anything
                            // else gives "Frame". A masonry row at 75% or more gives 75/25, above
                            // 66% gives 67/33, and from 50% gives 50/50; below 50% the row is
                            // skipped. A non-masonry row above 50% gives "Frame"; otherwise 25% or
                            // less gives 75/25, below 34% gives 67/33, and the rest gives 50/50.
                            case "Exterior Walls":
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                                var per = CF.ConvertStringToInteger(cells[5].Text.Trim());
                                // Later rows overwrite earlier ones. With a 60% masonry row
                                // followed by a 40% frame row, the first sets 50/50 and
                                // MasonryConstruction; the second (40 ≤ 50, 40 ≥ 34) keeps 50/50
                                // and adds FrameConstruction.
                                if (per == 100)
                                {
                                    var niget = cells[2].Text.Trim();
                                    if (niget.Contains("Masonry"))
                                    {
                                        hdCounty.ConstructionType = "Masonry";
                                        hdCounty.Construction = GetConstruction(niget);
                                    }
                                    else
                                    {
                                        hdCounty.ConstructionType = "Frame";
                                        hdCounty.Construction = GetConstruction(niget);
                                    }
                                }
                                else
                                {
                                    var niget = cells[2].Text.Trim();
                                    if (niget.Contains("Masonry"))
                                    {
                                        if (per >= 50)
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            if (per >= 75) hdCounty.Construction = "Masonry 75% - Frame 25%";
                                            else if (per > 66) hdCounty.Construction = "Masonry 67% - Frame 33%";
                                            else hdCounty.Construction = "Masonry 50% - Frame 50%";
                                            hdCounty.MasonryConstruction = GetConstruction(niget);
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (per > 50)
                                        {
                                            hdCounty.ConstructionType = "Frame";
                                            hdCounty.Construction = GetConstruction(niget);
                                        }
                                        else
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            if (per <= 25) hdCounty.Construction = "Masonry 75% - Frame 25%";
                                            else if (per < 34) hdCounty.Construction = "Masonry 67% - Frame 33%";
                                            else hdCounty.Construction = "Masonry 50% - Frame 50%";
                                            hdCounty.FrameConstruction = GetConstruction(niget);
                                        }
                                    }
                                }

                                break;
                            }
                            case "Heating/Cooling":
                                infoBox.Update(browser.SafehWnd(), "Getting Heating/Cooling", LogFileName);
                                // Only a description containing "Cooled Air" sets central air;
                                // other heating rows are still highlighted below without changing
                                // data.
                                if (cells[2].Text.Contains("Cooled Air")) hdCounty.CentralHeatAndAir = "Yes";
                                break;
                            default:
                                continue;
                        }

                        // Runs for every row whose case ended with break, whether or not a field
                        // was set.
                        chrome.HighlightElement(cells[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ComponentTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Reads only the header row and the first data row of the building table. Fixed cell
        /// positions are used: [1] structure type, [4] year built, [6] stories, [9] bathrooms and
        /// [10] square feet. Nothing is read unless the type contains SINGLE, CONDO or MOBILE HOME
        /// in any case. If the row has too few cells, the indexing throws; the exception is caught
        /// and logged, and fields set before that point are kept.
        /// </summary>
        private void BuildingTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));
                if (rows.Count > 1)
                {
                    var row0 = rows[0];
                    var header = row0.FindElements(By.TagName("th"));
                    var row1 = rows[1];
                    var c2S = row1.FindElements(By.TagName("td"));
                    if (c2S[1].Text.ToUpper().Contains("SINGLE") || c2S[1].Text.ToUpper().Contains("CONDO") ||
                        c2S[1].Text.ToUpper().Contains("MOBILE HOME"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName);
                        if (browser is AutomateChrome chrome)
                        {
                            if (c2S[1].Text.ToUpper().Contains("MOBILE HOME"))
                            {
                                // Mobile homes get a fixed label. Other types are stored trimmed,
                                // exactly as shown, for CountySpecificTranslator to map.
                                hdCounty.StructureType = "Mobile Home";
                            }
                            else
                            {
                                hdCounty.StructureType = c2S[1].Text.Trim();
                                chrome.HighlightElement(c2S[1]);
                            }
                            infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                            chrome.HighlightElement(c2S[4]);
                            hdCounty.YearBuilt = CF.GetNumbersOnly(c2S[4].Text);
                            // For a mobile home, the roof update year is set to the year built.
                            if (c2S[1].Text.ToUpper().Contains("MOBILE HOME"))
                            {
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(c2S[4].Text);
                            }
                            infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                            // A blank stories cell defaults to one story.
                            if (c2S[6].Text == " " || string.IsNullOrEmpty(c2S[6].Text))
                            {
                                hdCounty.Stories = "1";
                            }
                            else
                            {
                                chrome.HighlightElement(c2S[6]);
                                hdCounty.Stories = CF.GetNumbersOnly(c2S[6].Text);
                            }

                            // The bathroom number is split by three. A value of 8 gives 8 / 3 = 2
                            // full baths and, since 8 % 3 = 2, one half bath. A value of 6 gives 2
                            // full and no half. A value of 2 gives only a half bath and leaves the
                            // full-bath fields untouched.
                            if (c2S[9].Text != "0")
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName);
                                chrome.HighlightElement(c2S[9]);
                                var bathcount = CF.ConvertStringToInteger(CF.GetNumbersOnly(c2S[9].Text));
                                var full = bathcount / 3;
                                var half = bathcount % 3 > 0 ? 1 : 0;
                                if (full > 0)
                                {
                                    hdCounty.FullBathCount = full.ToString();
                                    hdCounty.FullBathType = "Full Builders Grade";
                                }

                                if (half > 0)
                                {
                                    hdCounty.HalfBathCount = half.ToString();
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                }
                            }
                            infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName);
                            chrome.HighlightElement(c2S[10]);
                            hdCounty.SquareFeet = CF.GetNumbersOnly(c2S[10].Text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in BuildingTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Reads the extra-features table, using rows with exactly five cells. cells[1] is the
        /// description and cells[2] the size or quantity. The pattern cases are tested in order on
        /// the upper-cased description, and the first match wins. For example, any description
        /// containing "POOL" goes to the pool case before the screen or spa tests are reached.
        /// </summary>
        private void ImprovementTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));
                for (var row = 0; row < rows.Count; row++)
                {
                    // When the browser is not Chrome, every row is skipped and nothing is read.
                    if (!(browser is AutomateChrome chrome)) continue;
                    var rs = rows[row];
                    var cells = rs.FindElements(By.TagName("td"));
                    if (cells.Count != 5 || string.IsNullOrWhiteSpace(rs.Text))
                        continue;
                    switch (cells[1].Text.ToUpper())
                    {
                        case string s when s.Contains("SWIM") && s.Contains("PL"):
                        case string s2 when s2.Contains("POOL"):
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName);
                            // The raw pool text and size are stored as found;
                            // CountySpecificTranslator turns them into a pool category and size
                            // band.
                            hdCounty.Pool = cells[1].Text;
                            hdCounty.PoolSqFt = cells[2].Text;
                            break;
                        }
                        case string s when s.Contains("SCR") && s.Contains("ALUM"):
                            infoBox.Update(browser.SafehWnd(), "Getting Screen Enclosure", LogFileName);
                            hdCounty.ScreenedEnclosureSquareFeet = cells[2].Text;
                            break;
                        case string s when s.Contains("SCREEN CAGE"):
                            infoBox.Update(browser.SafehWnd(), "Getting Screen Enclosure", LogFileName);
                            hdCounty.ScreenedEnclosureSquareFeet = cells[2].Text;
                            break;
                        case string s when s.Contains("SPA"):
                            infoBox.Update(browser.SafehWnd(), "Getting Hot Tub", LogFileName);
                            hdCounty.HotTub = true;
                            break;
                        case string s when s.Contains("CARPORT"):
                        {
                            var garageqty = CF.GetNumbersOnly(cells[2].Text);
                            // A carport whose CF.GetNumbersOnly result is exactly "0" adds no
                            // garage entry.
                            if (garageqty != "0")
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Carport", LogFileName);
                                hdCounty.GarageList.Add(new Garages("Carport", garageqty, true));
                                chrome.HighlightElement(cells[2]);
                            }

                            break;
                        }
                        case string s when s.Contains("JACUZZI") || s.Contains("JAC"):
                            infoBox.Update(browser.SafehWnd(), "Getting Jacuzzi", LogFileName);
                            hdCounty.Jacuzzi = true;
                            chrome.HighlightElement(cells[1]);
                            break;
                        case string s when s.Contains("HOT TUB") || s.Contains("HOTTUB"):
                            infoBox.Update(browser.SafehWnd(), "Getting Hot Tub", LogFileName);
                            hdCounty.HotTub = true;
                            chrome.HighlightElement(cells[1]);
                            break;
                        default:
                            continue;
                    }

                    // Runs for every matched row, including a carport that added nothing; rows
                    // that matched no case skip it through `continue`.
                    chrome.HighlightElement(cells[1]);
                    chrome.HighlightElement(cells[2]);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ImprovementTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Reads the flood table from the first row with nine cells and stops there with break.
        /// cells[3] is the zone, cells[5] the text checked for "Inside", and cells[6] the community
        /// number.
        /// </summary>
        private void FloodTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));
                for (var row = 0; row < rows.Count; row++)
                {
                    var rs = rows[row];
                    var cells = rs.FindElements(By.TagName("td"));
                    if (cells.Count != 9 || string.IsNullOrWhiteSpace(rs.Text))
                        continue;

                    infoBox.Update(browser.SafehWnd(), "Getting Flood Zone", LogFileName);
                    hdCounty.FloodZone = cells[3].Text.Trim();
                    infoBox.Update(browser.SafehWnd(), "Getting Cobra", LogFileName);
                    // FloodCobraZone is only ever set to true here; a value already set to true is
                    // never cleared.
                    if (cells[5].Text.StartsWith("Inside")) hdCounty.FloodCobraZone = true;
                    infoBox.Update(browser.SafehWnd(), "Getting Community", LogFileName);
                    hdCounty.FloodCommunityNumber = cells[6].Text.Trim();
                    if (browser is AutomateChrome chrome)
                    {
                        chrome.HighlightElement(cells[3]);
                        chrome.HighlightElement(cells[5]);
                        chrome.HighlightElement(cells[6]);
                    }

                    break;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in FloodTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Reads the purchase date and price from the first data row of the sales table only. When
        /// QRGlobals.ho.NewPurchase is "Yes", the table is ignored and any purchase details already
        /// in hdCounty are kept.
        /// </summary>
        private void SalesTable(IWebElement table)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    if (QRGlobals.ho.NewPurchase != "Yes")
                    {
                        var rows = table.FindElements(By.TagName("tr"));
                        var cells = rows[1].FindElements(By.TagName("td"));
                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", LogFileName);
                        hdCounty.PurchaseDate = cells[0].Text;
                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", LogFileName);
                        // The price keeps only what CF.GetNumbersOnly returns from the price cell;
                        // the date is stored as the raw cell text.
                        hdCounty.PurchasePrice = CF.GetNumbersOnly(cells[3].Text);
                        chrome.HighlightElement(cells[0]);
                        chrome.HighlightElement(cells[3]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Handles the search result list, which is the first table on the page. Exactly two rows
        /// means a header plus one match, and its first link is clicked. The no-results message
        /// marks the lookup finished. With three tables or fewer, the user is asked to click a
        /// parcel, and the code polls while any table remains until CF.ElapsedTime reaches 30.
        /// </summary>
        private void ResultsPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Locating Property", LogFileName);

                if (browser is AutomateChrome chrome)
                {
                    var table = chrome._driver.FindElement(By.TagName("table"));
                    var rows = table.FindElements(By.TagName("tr"));
                    if (rows.Count == 2)
                    {
                        if (rows[1].FindElements(By.TagName("a")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Found a match. Clicked on Parcel.", LogFileName);
                            rows[1].FindElements(By.TagName("a"))[0].Click();
                                    
                                    
                            // Gives the parcel page time to load before NavigatePropertyAppraiser
                            // counts the tables again.
                            CF.WaitUsingTicks(2);
                            
                        }
                    }
                    else if (browser.ElementByTagAndTextExists("p",
                                 "Sorry, your selection returned no properties."))
                    {
                        infoBox.Update(browser.SafehWnd(), "Property Could not be located.", LogFileName);
                        // Finished signals that no property was found and there is nothing more to
                        // scrape.
                        hdCounty.Finished = true;
                    }
                    else if (chrome._driver.FindElements(By.TagName("table")).Count <= 3)
                    { 
                        infoBox.Update(browser.SafehWnd(), "Multiple Properties Found. Click Parcel Number for Correct Parcel.", LogFileName, true);
                        // Polls once per tick and stops when the page shows no tables or when 30
                        // units of CF.ElapsedTime have passed from this moment.
                        var must = DateTime.Now;
                        while (chrome._driver.FindElements(By.TagName("table")).Count > 0 &&
                                CF.ElapsedTime(must) < 30)
                            CF.WaitUsingTicks(1);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ResultsPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Fills in and submits the search form. It first waits up to 20 seconds for the address
        /// number box; a timeout is only logged, and the form is filled anyway.
        /// </summary>
        private void SearchPage()
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    var wait2 = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(20));
                    var element2 = wait2.Until(ExpectedConditions.ElementIsVisible(By.Id("PropertyAddressNumber")));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method using WebDriverWait: " + ex.Message + " StackTrace: " +
                                 ex.StackTrace, LogFileName);
            }

            try
            {
                {
                    // A known parcel number is searched on its own, in place of the address
                    // fields.
                    if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Parcel ID", LogFileName);
                        browser.TextBoxByIdSetValue("ParcelID_number", hdCounty.ParcelNumber, "NoRegEx", "Highlight");
                    }
                    else
                    {
                        var streetAddress = new StreetAddress(hdCounty.Address);
                        infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                        browser.TextBoxByIdSetValue("PropertyAddressNumber", streetAddress.StreetNumber, "NoRegEx",
                            "Highlight");
                        // The street name is the address with "number " removed. For example, "123
                        // Main St" with street number "123" becomes "Main St". Replace removes
                        // every copy of that text, not only the leading one.
                        var subtraction = hdCounty.Address.Replace(streetAddress.StreetNumber + " ", "");
                        infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                        browser.TextBoxByIdSetValue("PropertyAddressStreetName", subtraction, "NoRegEx",
                            "Highlight");
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked Run Search", LogFileName);
                    // The search runs the same way whichever fields were filled.
                    browser.ButtonByNameClick("Run Real Property Search", "NoRegEx");
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Waits up to 20 seconds for the home page quick links, logging a timeout, then goes
        /// straight to the search form URL. This works only in Chrome; other browsers stay on the
        /// home page.
        /// </summary>
        private void HomePage()
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(20));
                    var element = wait.Until(ExpectedConditions.ElementIsVisible(By.Id("quicklinks")));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in HomePage Method using WebDriverWait: " + ex.Message + " StackTrace: " +
                                 ex.StackTrace, LogFileName);
            }

            try
            {
                if (browser is AutomateChrome chrome)
                {
                    infoBox.Update( browser.SafehWnd(),"Opened Search Menu ", LogFileName);
                    browser.GoTo("https://www.ccappraiser.com/RPSearchEnter.asp?");
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in HomePage Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }

        /// <summary>
        /// Maps an exact wall description to a construction value; for example, "Frame, Siding,
        /// Metal" becomes "Aluminum Siding". Any other description is returned unchanged.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry, Stucco on Block":
                    return "Concrete Block - Stucco";
                case "Aluminum Sheet":
                case "Frame, Siding, Metal":
                    return "Aluminum Siding";
                case "Frame, Siding, Vinyl":
                    return "Vinyl Siding";
                case "Frame, Stucco":
                    return "Frame - Stucco";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Dismisses the office-closed notice by clicking the first w3-button inside it. After a
        /// short pause, it waits up to 20 seconds for the notice to disappear. A timeout or a
        /// missing element is logged, and NavigatePropertyAppraiser carries on with its other
        /// checks.
        /// </summary>
        private void ClosePopup()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Closing popup ", LogFileName);
                // Presence is checked again here because the caller's check and this step are
                // separate page reads.
                if (browser.DivByIdExists("OfficeClosed"))
                {
                    if (browser is AutomateChrome chrome)
                    {
                        var main = chrome._driver.FindElement(By.Id("OfficeClosed"));
                        if (main.FindElements(By.ClassName("w3-button")).Count > 0)
                            main.FindElements(By.ClassName("w3-button"))[0].Click();
                        CF.WaitUsingTicks(3);
                        var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(20));
                        var trueOrFalse = wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.Id("OfficeClosed")));
                    }
                    
                }

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ClosePopUp Method: " + ex.Message + " StackTrace: " + ex.StackTrace,
                    LogFileName);
            }
        }
    }
}
