/*
 * Drives a browser through a county property appraiser search site and turns what it reads into
 * the shared hdCounty home record. NavigatePropertyAppraiser checks which page is showing and
 * calls the matching handler: the terms link first, then the search form, then the result list,
 * then the parcel summary. Because these are separate checks, one pass can go from search through
 * results to the parcel page. ParcelPage walks every table on the parcel page and hands each to a
 * reader, chosen by header text or element id, which writes raw strings into hdCounty.
 * CountySpecificTranslator then rewrites those raw strings into the fixed labels used elsewhere,
 * such as foundation, flooring shares, roof, construction, pool size band and porch lines.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using System.Dynamic;
using System.Net.Http;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// County-specific appraiser. It uses browser, infoBox, hdCounty, CF and LogFileName, none of
    /// which are declared here. Most readers below only act when browser is an AutomateChrome,
    /// because they need its driver and its element highlighting.
    /// </summary>
    public sealed class T_CountyFlagler : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Passes everything straight to the base constructor and adds no state of its own; Chrome
        /// is the default browser type.
        /// </summary>
        public T_CountyFlagler(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {

        }

        #region Required County configurations

        public override string CountyName => "Flagler";
        /// <summary>
        /// Starting address is the site's parcel search page, so the first pass normally finds
        /// either the terms prompt or the search form.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://qpublic.schneidercorp.com/Application.aspx?App=FlaglerCountyFL&Layer=Parcels&PageType=Search";
        }

        /// <summary>
        /// The checks are plain ifs, not else-ifs, and that order is what lets one call finish a
        /// lookup. SearchPage waits for results before returning, so the result check then sees the
        /// list. ResultPage waits for the list to go away, so the parcel check then sees the parcel
        /// page. If a wait runs out, the later checks simply find nothing and the pass ends.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // wp is cleared at the start of every pass, before any page handler runs.
            wp = false;

            // Accepting the terms first lets the search box check below succeed in the same pass.
            if (browser.LinkByTextExists("Agree"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", LogFileName);
                browser.LinkByTextClick("Agree");
            }

            if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                SearchPage();

            if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                ResultPage();

            if (browser.DivByTextExists("Parcel Summary"))
                ParcelPage();
        }

        /// <summary>
        /// Left empty, so this county shows no extra message.
        /// </summary>
        public override void DisplayInformationalMessage()
        {

        }

        #endregion

        #region County Specific Properties
        /// <summary>
        /// Rewrites the raw strings the table readers stored into the program's fixed labels, one
        /// field group at a time; a missing field only skips its own block. The block order matters
        /// in one place: Stories loses its ".0" before the garage block compares it with "1" and
        /// "1.5". It always returns true.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            // "STD" becomes "8"; any other non-empty height is kept as read, and an empty one gets
            // "8" just below.
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                    default:
                        break;
                }
            }
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }



            //foundation type
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // The three checks are not chained, so the last matching one wins: a value
                // containing both "SLAB" and "CONCRETE PIERS" ends as "Piers (elevated)". The
                // matching is case-sensitive, and a value with none of these words keeps its
                // source text.
                var foundation = hdCounty.FoundationType.Trim();
                if (foundation.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (foundation.Contains("SLAB") || foundation.Contains("N/A") || foundation.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (foundation.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // When a reading has ';', the slashes inside a name become '*' and
                // the semicolons become the separator. For example, "CERA/CLAY; CARPET" becomes
                // "CERA*CLAY/ CARPET", which splits into "CERA*CLAY" and " CARPET".
                if (hdCounty.Flooring.Contains(";"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                }
                //floor percentage
                var floors = hdCounty.Flooring.Split('/');
                // Each recognised part gets a share from the total part count: 1 part gives 100, 2
                // give 50, 3 give 33, and 4 or more set nothing. Unrecognised parts still count
                // toward the total, so "CARPET/WOOD" gives Carpet "50" even though WOOD maps
                // nowhere. For "TILE/CARPET", Tile and Carpet each become "50".
                foreach (var item in floors)
                {
                    switch (item.Trim())
                    {
                        case "CARPET":
                            if (floors.Length == 1) hdCounty.Carpet = "100";
                            else if (floors.Length == 2) hdCounty.Carpet = "50";
                            else if (floors.Length == 3) hdCounty.Carpet = "33";
                            break;
                        case "TILE":
                        case "CERA*CLAY":
                            if (floors.Length == 1) hdCounty.Tile = "100";
                            else if (floors.Length == 2) hdCounty.Tile = "50";
                            else if (floors.Length == 3) hdCounty.Tile = "33";
                            break;
                        case "VINYL":
                        case "SHT VINYL":
                        case "VINYL TILE":
                            if (floors.Length == 1) hdCounty.Vinyl = "100";
                            else if (floors.Length == 2) hdCounty.Vinyl = "50";
                            else if (floors.Length == 3) hdCounty.Vinyl = "33";
                            break;
                        default:
                            break;
                    }
                }
            }



            //structure type
            if (hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();
            // The value is trimmed first so padded cell text still matches. Only these two source
            // values become "Single Family", with one family and one unit; anything else passes
            // through unchanged.
            switch (hdCounty.StructureType)
            {
                case "Single Family / 0100":
                case "SINGLE FAM":

                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;
                default:
                    break;
            }


            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                // "Central" and "Electric" both become "Yes" and other values stay as read.
                // ResidentialBuildingsTable may already have stored "Yes" from the air
                // conditioning row, and that value passes through unchanged here.
                switch (hdCounty.CentralHeatAndAir.Trim())
                {
                    case " CENTRAL ":
                    case "CENTRAL":
                    case "Central":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    case "Electric":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    default:
                        break;
                }
            }

            // Square feet is reduced to its first space-separated token, and commas are handled
            // through GetNumbersOnly. For example, "2,150 SF" becomes "2,150" at the split and is
            // then passed to GetNumbersOnly because it holds a comma.
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                hdCounty.SquareFeet = hdCounty.SquareFeet.Trim();
                if (hdCounty.SquareFeet.Contains("*"))
                {
                    var sqft = hdCounty.SquareFeet.Trim().Split('*');
                    foreach (var s in sqft)
                    {
                        var squarefoot = s;
                        var num = CF.ConvertStringToInteger(squarefoot);
                        num += num;
                    }
                }
                if (hdCounty.SquareFeet.Contains(" "))
                {
                    var sqft = hdCounty.SquareFeet.Split(' ');
                    hdCounty.SquareFeet = sqft[0].Trim();
                }
                if (hdCounty.SquareFeet.Contains(","))
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
            }
            // An empty or missing area becomes the "USE SKETCH" marker instead of staying blank.
            if (string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                hdCounty.SquareFeet = "USE SKETCH";
            }

            // Replace removes every ".0", so "2.0" becomes "2" and "1.0" becomes "1". This lets
            // the garage block compare Stories with "1" further down.
            if (!string.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");


            // The null-conditional trim sends a null roof material to the default branch. Matching
            // is on the trimmed text, and a matched value is replaced by the label, so any
            // unmatched raw text keeps its padding.
            switch (hdCounty.RoofMaterial?.Trim())
            {
                case "SHINGLE":
                case "ASP/COM SH":
                case "Asphalt or Composition Shingle":
                    hdCounty.RoofMaterial = "Composite Shingle";
                    break;
                case "CONC. TILE":
                case "CONC TILE":
                    hdCounty.RoofMaterial = "Tile-Concrete";
                    break;
                case "RIB METAL":
                case "ANOD GALV":
                    hdCounty.RoofMaterial = "Metal";
                    break;
                default:
                    break;

            }


            //construction type
            if (hdCounty.Construction != null)
            {
                // The first matching branch wins, so the order decides the outcome, and most
                // checks are case-sensitive (only HARDI-PLNK is upper-cased first). For example,
                // "STUCCO ON CONCRETE BLOCK" fails the first four checks because "Concrete" is
                // mixed case, then matches the stucco check and becomes "Concrete Block - Stucco".
                // A "Wood" match sets only ConstructionType and leaves Construction as read.
                if (hdCounty.Construction.Contains("BD/BTN ABV"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }

                else if (hdCounty.Construction.ToUpper().Contains("HARDI-PLNK"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Hardiplank Siding";
                }
                else if (hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                //stucco on cb types
                else if ((hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) || (hdCounty.Construction.Contains("CONC BLOCK")) || (hdCounty.Construction.Contains("CON.STUCCO")))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }

                else if (hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("Wood"))
                    hdCounty.ConstructionType = "Frame";
                else if (hdCounty.Construction.Contains("Above Average") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if (hdCounty.Construction.Contains("Above Average") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }

            }

            // Only a pool with a size and no band yet is given a band here, by reading PoolSqFt
            // one digit at a time. For example, "650" reads as 6, then 65, then 650, which is over
            // 599 and so "large". The value 600 is also placed in the large band.
            // ExtraFeaturesTable stores PoolSqFt through GetNumbersOnly when it reads a pool row.
            if (hdCounty.PoolSqFt != null)
            {
                if (hdCounty.Pool == null)
                {
                    var val = 0;
                    string teststring = hdCounty.PoolSqFt;
                    foreach (char c in teststring)
                    {
                        val *= 10;
                        val += c - '0';
                    }
                    if (val > 599)
                    {
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                    }
                    else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                }
            }
            // A pool with a band but no size is put in the large band; with neither a band nor a
            // size, Pool becomes "None".
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != null) hdCounty.Pool = "Inground - large > 600 sq. ft.";
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";


            // The enclosure flag is set only when both an enclosure area and a pool area were
            // read; either one alone leaves the flag as it was.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }

            // The garage code picks the type through a first-match chain. For UFG or FGR the type
            // depends on Stories, which was normalised above: "1" or "1.5" gives "Attached", and
            // anything else, including empty, gives "Built in".
            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                if (hdCounty.Garage.Contains("GDF"))
                {
                    hdCounty.GarageType1 = "Detached";
                }
                else if (hdCounty.Garage.Contains("GAF"))
                {
                    hdCounty.GarageType1 = "Attached";
                }
                else if (hdCounty.Garage.Contains("CAR"))
                {
                    hdCounty.GarageType1 = "Carport";
                }
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    if ((!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") || hdCounty.Stories == "1.5")
                        hdCounty.GarageType1 = "Attached";
                    else hdCounty.GarageType1 = "Built in";
                }
                // If the code matched nothing and no garage area is known, a sketch marker is
                // stored so the type is not left blank.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            // BuildingAreaTypesTable appends each area followed by "*", so two open porches of 120
            // and 80 arrive as "120*80*". The split gives "120", "80" and a trailing empty piece,
            // which is skipped, and each area becomes its own entry such as "Porch - Open ,
            // 120sf". A value without "*" is added whole as one entry.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if(hdCounty.OpenPorch.Contains("*"))
                {
                    var sf = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (var s in sf)
                    {
                        if (!string.IsNullOrEmpty(s) && s != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + s + "sf");
                        }
                    }
                }
                else
                {
                    var opensum = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + opensum.ToString() + "sf");
                }
            }
            // Same splitting as the open porch, with the screened porch label.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if(hdCounty.ScreenedPorch.Contains("*"))
                {
                    var sf = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var s in sf)
                    {
                        if (!string.IsNullOrEmpty(s) && s != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + s + "sf");
                        }
                    }
                }
                else
                {
                    var screensum = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + screensum.ToString() + "sf");
                }
            }
            // Same splitting again; an enclosed porch is always given the 50% enclosed label.
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if(hdCounty.EnclosedPorch.Contains("*"))
                {
                    var sf = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var s in sf)
                    {
                        if (!string.IsNullOrEmpty(s) && s != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + s + "sf");
                        }
                    }
                }
                else
                {
                    var enclosedsum = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + enclosedsum.ToString() + "sf");
                }
            }
            // Both readers store Patios as one plain cell value with no "*", so this normally
            // takes the single-entry branch. A later patio row replaces an earlier one before it
            // gets here.
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if(hdCounty.Patios.Contains("*"))
                {
                    var sf = hdCounty.Patios.Trim().Split('*');
                    foreach (var s in sf)
                    {
                        if (!string.IsNullOrEmpty(s) && s != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + s + "sf");
                        }
                    }
                }
                else
                {
                    var patiosum = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + patiosum.ToString() + "sf");
                }
            }
            // Deck follows the same pattern, but none of the readers shown set it; a value stored
            // earlier by other code is still turned into wood deck entries.
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if(hdCounty.Deck.Contains("*"))
                {
                    var sf = hdCounty.Deck.Trim().Split('*');
                    foreach (var s in sf)
                    {
                        if (!string.IsNullOrEmpty(s) && s != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + s + "sf");
                        }
                    }
                }
                else
                {
                    var decksum = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + decksum.ToString() + "sf");
                }
            }
            // Empty becomes "None". Otherwise the digit checks run in order and each can overwrite
            // the last, so "2" gives "2", while "12" gives "1": after the first check the value is
            // "1" and no longer contains "2". Text holding none of 1 to 3 is kept as read.
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
            {
                hdCounty.Fireplaces = "None";
            }
            else if(!string.IsNullOrEmpty(hdCounty.Fireplaces))
            {
                if (hdCounty.Fireplaces.Contains("1")) hdCounty.Fireplaces = "1";
                if (hdCounty.Fireplaces.Contains("2")) hdCounty.Fireplaces = "2";
                if (hdCounty.Fireplaces.Contains("3")) hdCounty.Fireplaces = "3";
            }
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Dashes in the date are turned into slashes; dates without dashes are left as
                // read.
                if (hdCounty.PurchaseDate.Contains("-")) hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }

            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // The dollar sign is swapped for a space and trimmed off, comma values go through
                // GetNumbersOnly, and ".00" is then removed. For example, "$250000.00" becomes
                // "250000.00" and then "250000".
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00","");
            }
            return true;
        }
        #endregion
        #region County Specific Pages
        /// <summary>
        /// Walks every table on the parcel page and routes each one by its content or id. A single
        /// table can trigger more than one reader. Any exception, including trs[0] on a table with
        /// no rows, jumps to the catch, so the tables after it are not read in that pass.
        /// </summary>
        private void ParcelPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName);

                if (browser is AutomateChrome chrome)
                {
                    IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));

                    foreach (var table in tables)
                    {
                        ReadOnlyCollection<IWebElement> trs = table.FindElements(By.TagName("tr"));
                        #region Summary
                        // The parcel number is taken from the first row of the table whose first
                        // row starts with "Parcel ID", with that label removed.
                        if (trs[0].Text.StartsWith("Parcel ID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
                            hdCounty.ParcelNumber = trs[0].Text.Replace("Parcel ID", "").Trim();
                            chrome.HighlightElement(trs[0]);
                        }
                        #endregion
                        #region Residential Buildings
                        // A table that contains both "Heated Area" and "Floor Cover" is read
                        // twice. Each read writes the same fields again and adds one to
                        // buildingTableVisitedCount.
                        if (table.Text.Contains("Heated Area"))
                            ResidentialBuildingsTable(table);
                        if (table.Text.Contains("Floor Cover"))
                            ResidentialBuildingsTable(table);

                        // These tables are matched by exact element id. If an id differs, that
                        // reader is skipped without any log entry.
                        if (table.GetAttribute("id") == "ctlBodyPane_ctl13_ctl01_grdSales")     //Sales Table
                            SalesTable(table);

                        if (table.GetAttribute("id") == "ctlBodyPane_ctl11_ctl01_lstSubAreaSqFt_ctl00_gvwSubAreaSqFtDetail")
                            BuildingAreaTypesTable(table);

                        if (table.GetAttribute("id") == "ctlBodyPane_ctl12_ctl01_gvwExtraFeatures")
                            ExtraFeaturesTable(table);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ParcelPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Searches by parcel number when one is known, and by street address otherwise. The
        /// one-tick waits space out typing, clicking and the page reload.
        /// </summary>
        private void SearchPage()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl03_ctl01_txtParcelID", hdCounty.ParcelNumber);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    browser.LinkByIdClick("ctlBodyPane_ctl03_ctl01_btnSearch");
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

                // This loop ends once the result count span appears, or once the address box is
                // gone because the site went straight to a parcel page. While the search page
                // stays up with no results, it keeps waiting for up to 30 seconds.
                var start = DateTime.Now;
                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && (CF.ElapsedTime(start) < 30))
                    CF.WaitUsingTicks(1);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Asks the user to choose the correct property, then waits while the result count is still
        /// shown, for up to 30 seconds. Clicking a result removes the count, which ends the wait
        /// early. On timeout it returns anyway, and the parcel check in NavigatePropertyAppraiser
        /// finds nothing on that pass.
        /// </summary>
        private void ResultPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", LogFileName,true);


                var start = DateTime.Now;
                while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && (CF.ElapsedTime(start) < 30 ))
                {                    
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ResultPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        #endregion
        #region Counter Properties and Setup
        /// <summary>
        /// Counts calls to ResidentialBuildingsTable on this instance, starting from zero.
        /// </summary>
        int buildingTableVisitedCount = 0;
        #endregion
        #region Tables
        /// <summary>
        /// Reads rows that have a header cell and exactly one data cell, and stores the Parcel ID
        /// value. The "continue" in the default case skips the stop check. The loop ends after the
        /// first row it reaches with ParcelNumber set, even if that number was stored before this
        /// call. FindElement throws on a row with no th, which ends the method through the catch.
        /// </summary>
        private void SummaryTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rs = t.FindElements(By.TagName("tr"));
                foreach (var r in rs)
                {
                    IList<IWebElement> ds = r.FindElements(By.TagName("td"));
                    IWebElement h = r.FindElement(By.TagName("th"));
                    if (ds.Count == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(ds[0].Text))
                        {
                            switch (h.Text.Trim())
                            {
                                case "Parcel ID":
                                    infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", LogFileName);
                                    hdCounty.ParcelNumber = ds[0].Text.Trim();
                                    if (browser is AutomateChrome chrome)
                                    {
                                        chrome.HighlightElement(ds[0]);
                                    }
                                    break;

                                default:
                                    continue;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber)){
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Maps each labelled row's single value cell to a home record field by its header text.
        /// Several header spellings lead to the same field. A later row with the same header
        /// overwrites the earlier value.
        /// </summary>
        private void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                buildingTableVisitedCount++;

                IList<IWebElement> rs = t.FindElements(By.TagName("tr"));
                foreach (var r in rs)
                {
                    IList<IWebElement> ds = r.FindElements(By.TagName("td"));
                    // Rows without a th are skipped before FindElement runs, so a data-only row
                    // cannot throw and end the table.
                    if (r.FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement h = r.FindElement(By.TagName("th"));
                    if (ds.Count == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(ds[0].Text))
                        {
                            if (browser is AutomateChrome chrome)
                                switch (h.Text.Trim())
                                {
                                    case "Type":
                                    case "Building Type":
                                        infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName);
                                        hdCounty.StructureType = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Year Built":
                                    case "Actual Year Built":
                                        infoBox.Update(browser.SafehWnd(), "Getting Actual Year Built", LogFileName);
                                        hdCounty.YearBuilt = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Living Area":
                                    case "Heated Area":
                                    case "Finished Sq Ft":
                                        infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName);
                                        hdCounty.SquareFeet = CF.GetNumbersOnly(ds[0].Text);
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Exterior Walls":
                                        infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", LogFileName);
                                        hdCounty.Construction = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Roof Structure":
                                    case "Roof Coverage":
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName);
                                        hdCounty.RoofShape = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Roof Cover":
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
                                        hdCounty.RoofMaterial = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Floor Cover":
                                    case "Floor Type":
                                        infoBox.Update(browser.SafehWnd(), "Getting Floor Type", LogFileName);
                                        hdCounty.Flooring = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Heat":
                                        infoBox.Update(browser.SafehWnd(), "Getting Heat Type", LogFileName);
                                        hdCounty.PrimaryHeatSource = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "AirConditioning":
                                    case "Air Conditioning":
                                        infoBox.Update(browser.SafehWnd(), "Getting Central Air", LogFileName);
                                        string AC = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        // Only a value containing "CENTRAL" sets "Yes"; any other
                                        // value leaves CentralHeatAndAir unchanged.
                                        if (!string.IsNullOrWhiteSpace(AC))
                                            if (AC.Contains("CENTRAL"))
                                                hdCounty.CentralHeatAndAir = "Yes";
                                        break;
                                    case "Baths":
                                    case "Bathrooms":
                                        infoBox.Update(browser.SafehWnd(), "Getting Bath Count", LogFileName);
                                        string bathroomCount = ds[0].Text;
                                        chrome.HighlightElement(ds[0]);
                                        if (!string.IsNullOrEmpty(bathroomCount))
                                        {
                                            // The whole part of the count gives the full baths,
                                            // and any non-zero fraction adds exactly one half
                                            // bath. For example, "2.5" gives two full and one
                                            // half. "2.0" gives two full only, because "0" trimmed
                                            // of zeros is empty.
                                            if (bathroomCount.Contains("."))
                                            {
                                                var bath = bathroomCount.Trim().Split('.');
                                                if (bath.Length == 1)
                                                {
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    hdCounty.FullBathCount = bath[0].Trim();
                                                }

                                                else
                                                {
                                                    hdCounty.FullBathCount = bath[0].Trim();
                                                    hdCounty.FullBathType = "Full Builders Grade";

                                                    if (bath[1].Trim().TrimEnd('0') != "")
                                                    {
                                                        hdCounty.HalfBathCount = "1";
                                                        hdCounty.HalfBathType = "Half Builders Grade";
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                                hdCounty.FullBathCount = bathroomCount.Trim();

                                            }
                                        }
                                        break;
                                    case "Full Bathrooms":
                                        infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", LogFileName);
                                        hdCounty.FullBathCount = ds[0].Text;
                                        hdCounty.FullBathType = "Full Builders Grade";
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Half Bathrooms":
                                        hdCounty.HalfBathCount = ds[0].Text;
                                        infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", LogFileName);
                                        hdCounty.HalfBathType = "Half Builders Grade";
                                        chrome.HighlightElement(ds[0]);
                                        break;
                                    case "Stories":
                                        // "2.0 Stories" becomes "2.0", then splits on "." to "2".
                                        // Only the whole number is stored.
                                        var s = ds[0].Text.Replace(" Stories", "").Trim().Split('.');
                                        infoBox.Update(browser.SafehWnd(), "Getting Count of Stories", LogFileName);
                                        hdCounty.Stories = s[0].Trim();
                                        chrome.HighlightElement(ds[0]);
                                        break;

                                    default:
                                        break;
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
        /// Reads sub-area rows where the th holds an area code and the second td holds its size.
        /// Garages become GarageList entries. The three porch kinds are appended with a trailing
        /// "*", which the translator later splits into one entry per area. For example, two FOP
        /// rows of 120 and 80 store "120*80*"; a null starting value adds as empty. A patio row
        /// replaces any earlier patio value.
        /// </summary>
        private void BuildingAreaTypesTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rs = t.FindElements(By.TagName("tr"));
                foreach (var r in rs)
                {
                    IList<IWebElement> ds = r.FindElements(By.TagName("td"));
                    IWebElement h = r.FindElement(By.TagName("th"));

                    // Rows need at least two data cells because the size is read from ds[1].
                    if (ds.Count >= 2)
                    {
                        if (!string.IsNullOrWhiteSpace(ds[0].Text))
                        {
                            if (browser is AutomateChrome chrome)
                                switch (h.Text.Trim())
                                {
                                    case "FGR":
                                    case "UFG":
                                        infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", LogFileName);
                                        hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(ds[1].Text), true));
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    case "UDG":
                                    case "DGR":
                                        infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", LogFileName);
                                        hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(ds[1].Text), true));
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    case "CAR":
                                        infoBox.Update(browser.SafehWnd(), "Getting Carport Details", LogFileName);
                                        hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(ds[1].Text), true));
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    case "FOP":
                                    case "UOP":
                                        infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", LogFileName);
                                        hdCounty.OpenPorch = hdCounty.OpenPorch + ds[1].Text + "*";
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    case "FEP":
                                    case "UEP":
                                        infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", LogFileName);
                                        hdCounty.EnclosedPorch = hdCounty.EnclosedPorch + ds[1].Text + "*";
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    case "FSP":
                                    case "USP":
                                        infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", LogFileName);
                                        hdCounty.ScreenedPorch = hdCounty.ScreenedPorch + ds[1].Text + "*";
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    case "PTO":
                                        infoBox.Update(browser.SafehWnd(), "Getting Patio Details", LogFileName);
                                        hdCounty.Patios = ds[1].Text;
                                        chrome.HighlightElement(h);
                                        chrome.HighlightElement(ds[1]);
                                        break;
                                    default:
                                        break;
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
        /// Reads extra feature rows of exactly three cells. The first cell is the description,
        /// matched to decide the field, and the second is the amount. The pool and enclosure cases
        /// each check whether the other was already read, so PoolScreenedEnclosure is set whichever
        /// row comes first.
        /// </summary>
        private void ExtraFeaturesTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rs = t.FindElements(By.TagName("tr"));
                foreach (var r in rs)
                {
                    IList<IWebElement> ds = r.FindElements(By.TagName("td"));
                    IWebElement h = r.FindElement(By.TagName("th"));

                    if (ds.Count == 3)
                    {
                        if (!string.IsNullOrWhiteSpace(ds[0].Text))
                        {
                            if (browser is AutomateChrome chrome)
                                switch (ds[0].Text.Trim())
                                {
                                    case "POOL CONCRETE":
                                        infoBox.Update(browser.SafehWnd(), "Getting Pool Details", LogFileName);
                                        // Only an area above 600 counts as large here, so 600
                                        // itself falls in the "300 - 600" band. The translator
                                        // does not re-band a pool whose band is already set.
                                        if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ds[1].Text)) > 600)
                                        {

                                            hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                        }
                                        else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                        hdCounty.PoolSqFt = CF.GetNumbersOnly(ds[1].Text.Trim());
                                        chrome.HighlightElement(ds[0]);
                                        chrome.HighlightElement(ds[1]);
                                        if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
                                            hdCounty.PoolScreenedEnclosure = true;


                                        break;

                                    case "SPA":
                                        infoBox.Update(browser.SafehWnd(), "Getting Spa Details", LogFileName);
                                        hdCounty.HotTub = true;
                                        chrome.HighlightElement(ds[0]);
                                        break;

                                    case "FIREPLACE-C":
                                        infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", LogFileName);
                                        // The raw amount is stored as is; the translator later
                                        // reduces it to "1", "2" or "3".
                                        hdCounty.Fireplaces = ds[1].Text;
                                        chrome.HighlightElement(ds[0]);
                                        break;

                                    case "STONE/BRICK PATIO":
                                    case "PATIO/INPUT":
                                    case "PATIO B":
                                        infoBox.Update(browser.SafehWnd(), "Getting Patio Details", LogFileName);
                                        hdCounty.Patios = ds[1].Text;

                                        chrome.HighlightElement(ds[0]);
                                        chrome.HighlightElement(ds[1]);
                                        break;


                                    default:
                                        // Any description containing POOLENCL counts as a pool
                                        // enclosure, and its area is stored through
                                        // GetNumbersOnly.
                                        if (ds[0].Text.Contains("POOLENCL") || ds[0].Text.Contains("POOLENCL AVG"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", LogFileName);
                                            hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(ds[1].Text.Trim());
                                            chrome.HighlightElement(ds[0]);
                                            chrome.HighlightElement(ds[1]);
                                            if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                                hdCounty.PoolScreenedEnclosure = true;
                                        }
                                        break;
                                }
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
        /// Passes the table to Ta_Bills.SalesTable with the column headers it should read for date
        /// and price; nothing happens unless the browser is Chrome.
        /// </summary>
        private void SalesTable(IWebElement t)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    Ta_Bills.SalesTable(chrome, browser, infoBox, hdCounty, t, "Sale Date", "Sale Price", LogFileName);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Looks at four-cell rows whose third cell is "RE-ROOF" and whose header yields more than
        /// four digits, taking the year from the header's first four characters. When a roof year
        /// is already stored, it keeps the larger one: 2010 stored and 2015 found gives 2015. Only
        /// the first matching row is used. A non-numeric year makes Convert.ToInt32 throw, which
        /// the catch logs.
        /// </summary>
        private void PermitsTable(IWebElement t)
        {
            try
            {
                IList<IWebElement> rs = t.FindElements(By.TagName("tr"));
                foreach (var r in rs)
                {
                    IList<IWebElement> ds = r.FindElements(By.TagName("td"));
                    IWebElement h = r.FindElement(By.TagName("th"));
                    if (ds.Count == 4)
                    {
                        if (ds[2].Text == "RE-ROOF" && CF.GetNumbersOnly(h.Text).Length > 4)
                        {
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", LogFileName);
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(h.Text.Substring(0, 4));
                            }
                            else
                            {
                                int numberoncard = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int numberonsite = Convert.ToInt32(CF.GetNumbersOnly(h.Text.Substring(0, 4)));
                                if (numberoncard > numberonsite)
                                {
                                    hdCounty.UpdateRoofYear = numberoncard.ToString(); //then store numberonCard
                                }
                                else hdCounty.UpdateRoofYear = numberonsite.ToString();//else numberonSite
                            }

                            if (browser is AutomateChrome chrome)
                            {
                                chrome.HighlightElement(h);
                                chrome.HighlightElement(ds[2]);
                            }
                            break;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in PermitsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        #endregion
    }
}
