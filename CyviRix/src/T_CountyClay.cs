/*
 * Automates a county property appraiser website to find one home and copy its details into
 * hdCounty, then rewrites that raw county text into quote values. NavigatePropertyAppraiser tests
 * for page markers in a fixed order and hands off to SearchPage, ResultPage and ParcelPage, so a
 * single call can run from the home page through to the parcel page. ParcelPage sends each HTML
 * table on the parcel page to at most one reader, chosen by text the table contains. The readers
 * fill shared hdCounty fields such as Flooring, Construction, OpenPorch and Pool, and
 * CountySpecificTranslator then maps those same fields, so its rules only see what the readers
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using BrowserType = CyviRix.Automation.BrowserType;

namespace CyviRix
{
    /// <summary>
    /// Supplies the county-specific parts of WebSiteCountyPropertyAppraiser: the start page,
    /// navigation, an empty informational message and the translator. It works through inherited
    /// members such as browser, infoBox, hdCounty and LogFileName. Every page and table reader
    /// catches its own exceptions and writes them to the log instead of passing them on, while
    /// NavigatePropertyAppraiser and CountySpecificTranslator catch nothing themselves.
    /// </summary>
    public sealed class T_CountyClay : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Counts the building tables that ResidentialBuildingsTable has read. It starts at zero
        /// for each instance and nothing in this class resets it, so even across repeated parcel
        /// visits with the same object, only the first two matching tables are ever read.
        /// </summary>
        int buildingTableVisitedCount;
        /// <summary>
        /// The browser type defaults to Chrome. ParcelPage collects table data only when the
        /// browser object is an AutomateChrome, so with any other browser the navigation steps
        /// still run but hdCounty gets nothing from the tables.
        /// </summary>
        public T_CountyClay(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }

        public override string CountyName => "Clay";

        protected override string GetCreateSiteURL()
        {
            // NavigatePropertyAppraiser clicks Property Search only when the current URL contains
            // this site's host name, so this start page and that URL check have to stay in step.
            return "https://ccpao.com/";
        }

        /// <summary>
        /// Each step tests for its page marker after the previous step has had a chance to change
        /// the page. A call that starts on the parcel page skips straight to reading it, and a call
        /// whose search or selection wait runs out ends without reading anything, because neither
        /// later marker is found.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            wp = false;

            // Only the appraiser's home page has the "Property Search" span. On any other page
            // this step is skipped and the later checks decide which page is showing.
            if (browser.GETURL().Contains("ccpao.com"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Property Search", LogFileName, false);

                browser.SpanByTextClick("Property Search");
            }
            // A short pause lets the terms page load before the "Agree" link is checked for.
            CF.WaitUsingTicks(1);
            // When no Agree link is present, the click is skipped, so a page without the terms
            // prompt passes straight through to the search checks.
            if (browser.LinkByTextExists("Agree"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", LogFileName, false);

                browser.LinkByTextClick("Agree");
            }
            // Each page check runs in turn, so one call can move from search, to the result list,
            // to the parcel page as each step changes the page.
            if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress"))
                SearchPage();

            // The result count span marks the list of matches. ResultPage waits while it is shown,
            // so once the user picks a property the span goes away and the parcel check below can
            // run in the same call.
            if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                ResultPage();

            // The "Parcel Summary" div marks the detail page, and ParcelPage reads its tables into
            // hdCounty.
            if (browser.DivByTextExists("Parcel Summary"))
                ParcelPage();
        }

        /// <summary>
        /// Shows nothing for this county.
        /// </summary>
        public override void DisplayInformationalMessage() { }

        /// <summary>
        /// This maps the raw county text into quote values. Values with no matching case keep their
        /// raw text. It always returns true.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // "STD" means a standard height, taken as 8 ft. An empty value also falls back to
                // 8 in the next step.
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                }
            }
            
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }

            // No table reader in this class sets FoundationType, so this mapping only acts on a
            // value stored before the translator runs.
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // The foundation text is upper-case county text. Later matches overwrite earlier
                // ones, so "CONCRETE PIERS" wins over "SLAB" when both appear.
                string f = hdCounty.FoundationType.Trim();
                if (f.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (f.Contains("SLAB") || f.Contains("N/A") || f.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if(f.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // The split path needs both a '%' and the word WITH. ToUpper makes the WITH test
                // case-insensitive, and the split runs on the upper-cased text, so f1 and f2 come
                // out in upper case and can match SetFloorPct's labels.
                if (hdCounty.Flooring.Contains("%") && hdCounty.Flooring.ToUpper().Contains("WITH"))
                {
                    // The text is upper-cased and " WITH " becomes '*', so "TILE WITH 30% CARPET"
                    // splits into "TILE" and "30% CARPET". Both halves are indexed without a
                    // length check.
                    string[] arr1 = hdCounty.Flooring.ToUpper().Replace(" WITH ", "*").Split('*');
                    string f1 = arr1[0].Trim();
                    string f2 = null;
                    string f1pct = null;
                    string f2pct = null;
                    // f1Int stays 0 when neither half contains '%', for example when the '%' sits
                    // in a third part after a second " WITH ". The first floor then gets 100, and
                    // f2 stays null, a name SetFloorPct matches to nothing.
                    int f1Int = 0;
                    if (arr1[1].Contains("%"))
                    {

                        string[] arr2 = arr1[1].Split('%');
                        // A two-character number before '%' means the percentage comes first, as
                        // in "30% CARPET": 30 is kept and "CARPET" is taken as the second floor.
                        // Any other length reads the number from the text after '%', or from the
                        // text before it when none follows, and the floor name from the rest.
                        if (arr2[0].Trim().Length == 2)
                        {
                            // For "30% CARPET", splitting on '%' gives "30" and " CARPET". Because
                            // "30" is two characters long, f1Int becomes 30 and f2 becomes
                            // "CARPET". A one-digit or three-digit number, such as "5%" or "100%",
                            // goes to the other branch instead.
                            f1Int = Convert.ToInt32(CF.GetNumbersOnly(arr2[0]));
                            f2 = arr2[1].Trim();
                        }
                        else
                        {
                            // For "CARPET 20%", the text before '%' is "CARPET 20", which is not
                            // two characters long, and nothing follows the '%', so the number is
                            // taken from "CARPET 20". f2 is then built from both parts with every
                            // digit removed and then trimmed, which gives "CARPET".
                            string num = CF.GetNumbersOnlyOrReturnEmpty(arr2[1]);
                            if (string.IsNullOrEmpty(num)) num = CF.GetNumbersOnly(arr2[0]);
                            f1Int = Convert.ToInt32(num);
                            f2 = new string((arr2[0] + arr2[1]).Where(c => !char.IsDigit(c)).ToArray()).Trim();
                        }
                    }
                    else if (arr1[0].Contains("%"))
                    {
                        // When only the first half carries the percentage, the same two rules run
                        // on that half, so f2 is read from the text before " WITH " rather than
                        // after it.
                        string[] arr2 = arr1[0].Split('%');
                        if (arr2[0].Trim().Length == 2)
                        {
                            f1Int = Convert.ToInt32(CF.GetNumbersOnly(arr2[0]));
                            f2 = arr2[1].Trim();
                        }
                        else
                        {
                            string num = CF.GetNumbersOnlyOrReturnEmpty(arr2[1]);
                            if (string.IsNullOrEmpty(num)) num = CF.GetNumbersOnly(arr2[0]);
                            f1Int = Convert.ToInt32(num);
                            f2 = new string((arr2[0] + arr2[1]).Where(c => !char.IsDigit(c)).ToArray()).Trim();
                        }
                    }

                    // The second floor gets the stated percentage and the first gets the rest. For
                    // "TILE WITH 30% CARPET", Tile is 70 and Carpet is 30.
                    f1pct = (100 - f1Int).ToString();
                    f2pct = f1Int.ToString();

                    SetFloorPct(f1, f1pct);
                    SetFloorPct(f2, f2pct);
                }
                else
                {
                    // Without a percentage, '/'-separated floors share the home evenly. One floor
                    // gives 100, two give 50 each and three give 33 each. Four or more parts set
                    // nothing.
                    string[] arr = hdCounty.Flooring.Split('/');
                    foreach (string fl in arr)
                    {
                        // Each part is trimmed, so "CARPET / TILE" works as well as "CARPET/TILE".
                        // Unknown parts still count toward arr.Length: "CARPET/WOOD" gives Carpet
                        // 50 and sets nothing for the other part.
                        switch (fl.Trim())
                        {
                            case "CARPET":
                                if (arr.Length == 1) hdCounty.Carpet = "100";
                                else if (arr.Length == 2) hdCounty.Carpet = "50";
                                else if (arr.Length == 3) hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                                if (arr.Length == 1) hdCounty.Tile = "100";
                                else if (arr.Length == 2) hdCounty.Tile = "50";
                                else if (arr.Length == 3) hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                            case "SHT VINYL":
                                if (arr.Length == 1) hdCounty.Vinyl = "100";
                                else if (arr.Length == 2) hdCounty.Vinyl = "50";
                                else if (arr.Length == 3) hdCounty.Vinyl = "33";
                                break;
                        }
                    }
                }
            }

            // The type is trimmed before the switch, so the labels must match exactly after
            // trimming.
            if(hdCounty.StructureType != null) hdCounty.StructureType = hdCounty.StructureType.Trim();
            switch (hdCounty.StructureType)
            {
                // Both spellings of each type give the same result, a short name with Families and
                // UnitsInBuilding set to 1. A null StructureType matches no case and stays null.
                case "Single Family / 0100":
                case "SINGLE FAM":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;
                case "Mobile Home / 0800":
                    hdCounty.StructureType = "Mobile Home";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;
            }

            if(!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                // ResidentialBuildingsTable stores Yes here only when the Air Conditioning text
                // contains CENTRAL, and Yes matches no case, so it passes through unchanged. The
                // raw value Electric also becomes Yes, and any other text is kept.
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
                }
            }

            // Stories such as "2.0" lose ".0" so that later checks can compare against "1" and
            // "2".
            if (!string.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");

            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // ResidentialBuildingsTable stores the trimmed Roof Cover text, and the switch
                // trims again, so surrounding spaces never block a match. The labels themselves
                // must still match case exactly.
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "SHINGLE":
                    case "Asphalt or Composition Shingle":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "CONC. TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "RIB METAL":
                    case "MIN/TIN":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                }
            }

            // Order matters: the more specific codes are tested before the broad "Wood" and
            // "Concrete" matches.
            if(hdCounty.Construction != null)
            {
                if (hdCounty.Construction.Contains("BD/BTN ABV"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("ALUM SIDNG"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }
                else if (hdCounty.Construction.Contains("VNYL/COMP"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("Concrete") && !hdCounty.Construction.Contains("Stucco"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("Wood Frame Stucco"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if((hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK")) || hdCounty.Construction.Contains("CONC BLOCK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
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
            }

            // PoolSqFt is turned into a number one character at a time, assuming digits only.
            // "450" becomes 4, 45, 450. Any other character makes the result meaningless.
            if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
            {
                int intPool = 0;
                foreach(var s in hdCounty.PoolSqFt)
                {
                    intPool *= 10;
                    intPool += s - '0';
                }

                // At 600 sq ft and above the pool counts as large. For example, 599 falls in the
                // 300 - 600 band and 600 falls in the large band.
                if(intPool > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }
            // A pool that is known but has no size or size band is labelled large.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != null && hdCounty.Pool != "Inground - 300 - 600 sq. ft.") hdCounty.Pool = "Inground - large > 600 sq. ft.";
            // When there is neither a pool nor a size, Pool is set to "None" so that the quote
            // field is never left null.
            if(hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";

            // This step only sets the flag and never clears it. ExtraFeaturesTable may already
            // have set it from the pool and enclosure rows. Here it is added when both an
            // enclosure area and a pool area are stored.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }

            // No table reader in this class sets Garage, because BuildingAreaTypesTable records
            // garages in GarageList instead. These codes therefore only apply to a value stored
            // before the translator runs.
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
                    // Parentheses matter here: "1.5" is compared outside the null check, which is
                    // fine because == on a null string is simply false.
                    if ((!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }

                // This can only run when no code matched, because every matching branch sets
                // GarageType1. The sketch marker then replaces an empty type unless a garage area
                // is known.
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }

            // Open porch areas come from FOP rows in BuildingAreaTypesTable, which store the raw
            // area text from column 2.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // Several areas of one kind are joined by '*'. Each non-empty piece becomes its
                // own PorchDeckPatio entry with "sf" appended, and empty pieces from leading or
                // trailing '*' are skipped.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] arr = hdCounty.OpenPorch.Trim().Split('*');
                    foreach(var ar in arr)
                    {
                        if(!string.IsNullOrEmpty(ar) && ar != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + ar + "sf");
                        }
                    }
                }
                else
                {
                    // Without '*', the whole value becomes one entry as it stands, so an area of
                    // "120" gives "Porch - Open ,120sf". Entries are appended to PorchDeckPatio
                    // and never removed here, so running the translator twice adds each porch
                    // twice.
                    var arr = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open ," + arr + "sf");
                }
            }

            // Screened porches come from FSP rows and follow the same rule as open porches: one
            // entry per '*'-separated area. For example, "80*40" gives two "Porch - Screened"
            // entries, one of 80 and one of 40.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] arr = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (var ar in arr)
                    {
                        if (!string.IsNullOrEmpty(ar) && ar != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + ar + "sf");
                        }
                    }
                }
                else
                {
                    var arr = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + arr + "sf");
                }
            }

            // Enclosed porches come from FEP rows. Each area gets the Enclosed - 50% label, with
            // the same '*' splitting.
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] arr = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (var ar in arr)
                    {
                        if (!string.IsNullOrEmpty(ar) && ar != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + ar + "sf");
                        }
                    }
                }
                else
                {
                    var arr = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + arr + "sf");
                }
            }

            // Patios can be set by PTO rows in BuildingAreaTypesTable or by patio rows in
            // ExtraFeaturesTable. Whichever of those tables comes later on the page supplies the
            // value used here.
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] arr = hdCounty.Patios.Trim().Split('*');
                    foreach (var ar in arr)
                    {
                        if (!string.IsNullOrEmpty(ar) && ar != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + ar + "sf");
                        }
                    }
                }
                else
                {
                    var arr = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + arr + "sf");
                }
            }

            // No table reader in this class sets Deck. When a value is present, it follows the
            // same '*' rule with a Wood Deck label.
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    string[] arr = hdCounty.Deck.Trim().Split('*');
                    foreach (var ar in arr)
                    {
                        if (!string.IsNullOrEmpty(ar) && ar != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + ar + "sf");
                        }
                    }
                }
                else
                {
                    var arr = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + arr + "sf");
                }
            }

            // ExtraFeaturesTable stores the raw column 3 text of a FIREPLACE-C row here. A value
            // that holds none of the digits 1, 2 or 3, such as "4", keeps its raw text.
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
            {
                hdCounty.Fireplaces = "None";
            }
            else if (!string.IsNullOrEmpty(hdCounty.Fireplaces))
            {
                // The checks run in order, so the last digit matched wins. A value containing both
                // "1" and "2" ends up as "2".
                if (hdCounty.Fireplaces.Contains("1")) hdCounty.Fireplaces = "1";
                if (hdCounty.Fireplaces.Contains("2")) hdCounty.Fireplaces = "2";
                if (hdCounty.Fireplaces.Contains("3")) hdCounty.Fireplaces = "3";
            }

            if(!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Dash separators become slashes. The trim only runs on this path, so a value
                // without dashes keeps any surrounding spaces.
                if (hdCounty.PurchaseDate.Contains("-"))
                    hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
            }
            
            if(!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // Removing '$', then digits-only when commas are present, then ".00" turns
                // "$125,000.00" into a plain number. The third step is skipped when the second has
                // already removed the dot.
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(",")) hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            return true;
        }

        /// <summary>
        /// Each reader has its own try/catch, so a failing table is logged and the loop moves on to
        /// the next one. Only failures outside the readers, such as finding the tables, end up in
        /// the catch here, and none of them is rethrown to NavigatePropertyAppraiser.
        /// </summary>
        private void ParcelPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName, false);

                // Tables are read through the Selenium driver, so data is collected only when the
                // browser is Chrome automation.
                if (browser is AutomateChrome chm)
                {
                    // Tables are visited in page order. For readers that overwrite fields, a later
                    // matching table replaces what an earlier one stored, and
                    // ResidentialBuildingsTable limits this with its visit count.
                    var tables = chm._driver.FindElements(By.TagName("Table"));

                    foreach (var table in tables)
                    {
                        // Tables whose text is only whitespace are skipped without being
                        // classified.
                        if (!string.IsNullOrWhiteSpace(table.Text))
                        {
                            var temp = table.Text;

                            // Each table is recognised by text it contains and sent to a single
                            // reader. The first match wins, so a table holding "Parcel ID" is
                            // never read as any other kind.
                            if (temp.Contains("Parcel ID"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Summary Table Details", LogFileName, false);
                                SummaryTable(table);
                            }
                            else if (temp.Contains("Building 1") || temp.Contains("Finished Sq Ft") || temp.Contains("Full Bathrooms"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Residential Building Table Details", LogFileName, false);
                                ResidentialBuildingsTable(table);
                            }
                            else if (temp.Contains("Land Use"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Building Area Types Table Details", LogFileName, false);
                                BuildingAreaTypesTable(table);
                            }
                            else if (temp.Contains("Unit Type"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Extra Features Table Details", LogFileName, false);
                                ExtraFeaturesTable(table);
                            }
                            else if (temp.Contains("Sale Date"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Collecting Sales Table Details", LogFileName, false);
                                SalesTable(table);
                            }
                            else if (temp.Contains("RE-ROOF"))
                            {
                                // A permit table reaches this reader only when it mentions
                                // RE-ROOF, which is also the only permit type PermitsTable looks
                                // for.
                                infoBox.Update(browser.SafehWnd(), "Collecting Permit Table Details", LogFileName, false);
                                PermitsTable(table);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ParcelPage Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Searches by parcel number when one is known and by address otherwise, and the two paths
        /// use different input and button ids. A parcel number made only of whitespace counts as
        /// unknown.
        /// </summary>
        private void SearchPage()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName, false);

                    browser.TextBoxByIdSetValue("txtParcelID", hdCounty.ParcelNumber);

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);

                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");

                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", LogFileName, false);

                    // The address is passed as it stands; this method does not check it for null
                    // or empty.
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);

                    browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");

                    CF.WaitUsingTicks(1);
                }

                // The wait ends when the address box goes away, when the result count span
                // appears, or when CF.ElapsedTime(start) reaches 30. In every case the method
                // simply returns, and NavigatePropertyAppraiser decides which page is showing.
                var start = DateTime.Now;

                while (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30) CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SearchPage Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Asks the user to pick a property, then waits while the result count span is still shown.
        /// Choosing a property removes the span and ends the wait early; otherwise the wait stops
        /// when CF.ElapsedTime(start) reaches 30.
        /// </summary>
        private void ResultPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", LogFileName, true);

                var start = DateTime.Now;

                while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(start) < 30) CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ResultPage Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads only the Parcel ID row of the summary table into hdCounty.ParcelNumber, replacing
        /// whatever value the search used.
        /// </summary>
        private void SummaryTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));

                foreach (var r in rows)
                {
                    var cols = r.FindElements(By.TagName("td"));
                    // FindElement throws when a row has no th. That exception stops the whole
                    // table through the catch below.
                    var th = r.FindElement(By.TagName("th"));

                    // Only rows with exactly one td that holds text are considered. Any other
                    // header falls to default, where continue skips the stop check below.
                    if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        switch (th.Text.Trim())
                        {
                            case "Parcel ID":
                                hdCounty.ParcelNumber = cols[0].Text.Trim();
                                // Highlighting marks the cell that supplied the value, and it only
                                // happens when browser is AutomateChrome.
                                if (browser is AutomateChrome m) m.HighlightElement(cols[0]);
                                break;
                            default:
                                continue;
                        }
                    }

                    // Reading stops after the first row once a parcel number is known, which
                    // includes one that was filled in before this call.
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber)) break;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SummaryTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Copies the single-value rows of a building table into hdCounty, keyed by header text.
        /// Values are stored raw or lightly cleaned, and CountySpecificTranslator later maps
        /// StructureType, Construction, RoofMaterial, Flooring and Stories.
        /// </summary>
        private void ResidentialBuildingsTable(IWebElement t)
        {
            try
            {
                // Only the first two matching tables are read. Later building tables are ignored
                // so they do not overwrite the main building.
                if (buildingTableVisitedCount < 2)
                {
                    buildingTableVisitedCount++;

                    var rows = t.FindElements(By.TagName("tr"));

                    foreach (var r in rows)
                    {
                        var cols = r.FindElements(By.TagName("td"));
                        // Rows without a th are skipped here, so a header-less row does not end
                        // this table the way an exception from FindElement ends the other readers'
                        // tables.
                        if (r.FindElements(By.TagName("th")).Count == 0) continue;
                        var th = r.FindElement(By.TagName("th"));

                        // Rows with more or fewer than one td are ignored.
                        if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                        {
                            // ParcelPage calls this reader only with an AutomateChrome browser, so
                            // this test passes there, and it also provides m for highlighting.
                            if (browser is AutomateChrome m)
                            {
                                switch (th.Text.Trim())
                                {
                                    case "Type":
                                    case "Building Type":
                                        // StructureType is trimmed so that the translator's exact
                                        // labels can match it.
                                        hdCounty.StructureType = cols[0].Text.Trim();
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Year Built":
                                    case "Actual Year Built":
                                        // YearBuilt is stored without trimming or conversion.
                                        hdCounty.YearBuilt = cols[0].Text;
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Living Area":
                                    case "Heated Area":
                                    case "Finished Sq Ft":
                                        // Only digits are kept, so "1,850" becomes "1850".
                                        hdCounty.SquareFeet = CF.GetNumbersOnly(cols[0].Text);
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Exterior Walls":
                                        // The raw wall text goes into Construction, where the
                                        // translator's Contains checks map it to a wall type.
                                        hdCounty.Construction = cols[0].Text.Trim();
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Roof Structure":
                                    case "Roof Type":
                                        // RoofShape keeps the raw text, and nothing in this class
                                        // maps it.
                                        hdCounty.RoofShape = cols[0].Text;
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Roof Cover":
                                    case "Roof Coverage":
                                        hdCounty.RoofMaterial = cols[0].Text.Trim();
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Floor Cover":
                                    case "Floor Type":
                                    case "Flooring Type":
                                        // Flooring holds the raw text that the translator later
                                        // splits on " WITH " or '/'.
                                        hdCounty.Flooring = cols[0].Text.Trim();
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Heat":
                                        hdCounty.PrimaryHeatSource = cols[0].Text;
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "AirConditioning":
                                    case "Air Conditioning":
                                        string temp = cols[0].Text.Trim();
                                        m.HighlightElement(cols[0]);
                                        // Air conditioning text without CENTRAL leaves
                                        // CentralHeatAndAir unchanged rather than clearing it.
                                        if (!string.IsNullOrWhiteSpace(temp) && temp.Contains("CENTRAL")) hdCounty.CentralHeatAndAir = "Yes";
                                        break;
                                    case "Baths":
                                    case "Bathrooms":
                                        // Baths and Full Bathrooms rows both write FullBathCount,
                                        // so the later row in the table wins. Only a Full
                                        // Bathrooms row also sets the bath type.
                                        hdCounty.FullBathCount = cols[0].Text.Trim();
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Full Bathrooms":
                                        hdCounty.FullBathCount = cols[0].Text.Trim();
                                        hdCounty.FullBathType = "Full Builders Grade";
                                        m.HighlightElement(cols[0]);
                                        break;
                                    case "Half Bathrooms":
                                        // A half-bath count containing "0" is skipped. Note that
                                        // this would also skip "10".
                                        if (!cols[0].Text.Contains("0"))
                                        {
                                            hdCounty.HalfBathCount = cols[0].Text.Trim();
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                            m.HighlightElement(cols[0]);

                                        }
                                        break;
                                    case "Stories":
                                        // "1.5 Stories" becomes "1", because only the part before
                                        // the dot is kept.
                                        string[] arr = cols[0].Text.Replace(" Stories", "").Trim().Split('.');
                                        hdCounty.Stories = CF.GetNumbersOnly(arr[0]);
                                        m.HighlightElement(cols[0]);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ResidentialBuildingsTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads area rows keyed by a short code in th into garage, porch and patio fields. Garages
        /// are appended to GarageList, one entry per row. Porch and patio codes overwrite their
        /// field, so when there are two FOP rows only the later area is kept.
        /// </summary>
        private void BuildingAreaTypesTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));

                foreach (var r in rows)
                {
                    var cols = r.FindElements(By.TagName("td"));
                    var th = r.FindElement(By.TagName("th"));

                    // Area rows are keyed by the code in th, and column 2 holds the square
                    // footage.
                    if (cols.Count >= 6 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        if (browser is AutomateChrome m)
                        {
                            switch (th.Text.Trim())
                            {
                                case "FGR":
                                case "UFG":
                                    // Finished and unfinished garage codes are both treated as
                                    // attached garages.
                                    hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(cols[2].Text), true));
                                    m.HighlightElement(cols[2]);
                                    break;
                                case "UDG":
                                case "DGR":
                                    // UDG and DGR both map to detached garages. Each row gives its
                                    // own GarageList entry, with the digits of column 2 as its
                                    // area.
                                    hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(cols[2].Text), true));
                                    m.HighlightElement(cols[2]);
                                    break;
                                case "CAR":
                                    hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(cols[2].Text), true));
                                    m.HighlightElement(cols[2]);
                                    break;
                                case "FOP":
                                    hdCounty.OpenPorch = cols[2].Text;
                                    m.HighlightElement(cols[2]);
                                    break;
                                case "FEP":
                                    hdCounty.EnclosedPorch = cols[2].Text;
                                    m.HighlightElement(cols[2]);
                                    break;
                                case "FSP":
                                    hdCounty.ScreenedPorch = cols[2].Text;
                                    m.HighlightElement(cols[2]);
                                    break;
                                case "PTO":
                                    hdCounty.Patios = cols[2].Text;
                                    m.HighlightElement(cols[2]);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in BuildingAreaTypesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads rows with exactly four tds, using column 0 as the description, column 1 as a code
        /// and column 3 as the size or count. The pool and enclosure fields it sets decide which
        /// pool branches CountySpecificTranslator takes later.
        /// </summary>
        private void ExtraFeaturesTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));

                foreach (var r in rows)
                {
                    var cols = r.FindElements(By.TagName("td"));
                    var th = r.FindElement(By.TagName("th"));

                    if (cols.Count == 4 && !string.IsNullOrWhiteSpace(cols[0].Text))
                    {
                        switch (cols[0].Text.Trim())
                        {
                            case "POOL CONCRETE":
                                // Column 3 holds the size. Here more than 600 counts as large,
                                // which differs from the 599 threshold in
                                // CountySpecificTranslator.
                                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(cols[3].Text)) > 600)
                                {
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                }
                                else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                                // The pool and the enclosure rows can come in either order, so
                                // each row sets the enclosure flag when the other is already
                                // known.
                                if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.PoolScreenedEnclosure = true;

                                break;
                            case "SPA":
                                // Any SPA row sets HotTub, and nothing here clears it.
                                hdCounty.HotTub = true;
                                break;
                            case "FIREPLACE-C":
                                // The raw column 3 text is stored, and the translator later
                                // reduces it to a single digit.
                                hdCounty.Fireplaces = cols[3].Text;
                                break;
                            case "STONE/BRICK PATIO":
                            case "PATIO/INPUT":
                            case "PATIO B":
                                // A patio row here replaces any PTO area read earlier from the
                                // area types table, and a PTO row replaces it if that table comes
                                // later.
                                hdCounty.Patios = cols[3].Text;
                                break;
                            default:
                                // Enclosure rows are found by the code in column 1 rather than by
                                // the description. The digits of column 3 become the enclosure
                                // area.
                                if (cols[1].Text.Contains("POOLENCL"))
                                {
                                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cols[3].Text);
                                    if (!string.IsNullOrWhiteSpace(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ExtraFeaturesTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Takes the purchase price and date from the first qualifying sale row. The date is copied
        /// from th as shown, and the translator later turns its dashes into slashes.
        /// </summary>
        private void SalesTable(IWebElement t)
        {
            try
            {
                // Sale data is read only when the home is not a new purchase.
                if (QRGlobals.ho.NewPurchase != "Yes")
                {
                    var rows = t.FindElements(By.TagName("tr"));

                    foreach (var r in rows)
                    {
                        var cols = r.FindElements(By.TagName("td"));
                        var th = r.FindElement(By.TagName("th"));

                        // Only rows with more than seven tds are treated as sale rows, and column
                        // 0 holds the price.
                        if (cols.Count > 7)
                        {
                            // The first row whose price has more than four digits is taken. This
                            // skips small nominal sales, and it assumes the newest sale is listed
                            // first.
                            if (CF.GetNumbersOnly(cols[0].Text).Length > 4)
                            {
                                // For example, "$100" leaves three digits and is skipped, while
                                // "$125,000" leaves six and is taken.
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(cols[0].Text);
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price Details", LogFileName, false);
                                hdCounty.PurchaseDate = th.Text;
                                infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", LogFileName, false);

                                if (browser is AutomateChrome m)
                                {
                                    m.HighlightElement(cols[0]);
                                    m.HighlightElement(th);
                                }
                                // The break stops at the first qualifying row, so later rows never
                                // overwrite it.
                                break;
                            }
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
        /// Looks for a RE-ROOF permit row, with the permit type in column 2 and the date in th, and
        /// stores its year in UpdateRoofYear.
        /// </summary>
        private void PermitsTable(IWebElement t)
        {
            try
            {
                var rows = t.FindElements(By.TagName("tr"));

                foreach (var r in rows)
                {
                    var cols = r.FindElements(By.TagName("td"));
                    var th = r.FindElement(By.TagName("th"));

                    if (cols.Count == 4)
                    {
                        // The year is taken from the first four characters of the permit date in
                        // th.
                        if (cols[2].Text == "RE-ROOF" && CF.GetNumbersOnly(th.Text).Length > 4)
                        {
                            // When no year is stored yet, the first four characters of th are used
                            // after non-digits are removed.
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                hdCounty.UpdateRoofYear = CF.GetNumbersOnly(th.Text.Substring(0, 4));
                            }
                            else
                            {
                                // The stored year must be numeric for Convert.ToInt32. If it is
                                // not, the exception is logged by the catch below and
                                // UpdateRoofYear keeps its old value.
                                int intRoofCurrent = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int intRoofFound = Convert.ToInt32(CF.GetNumbersOnly(th.Text.Substring(0, 4)));
                                // The later of the stored year and the permit year is kept. Only
                                // the first RE-ROOF row is read because of the break.
                                if (intRoofCurrent > intRoofFound)
                                {
                                    hdCounty.UpdateRoofYear = intRoofCurrent.ToString();
                                }
                                else
                                {
                                    hdCounty.UpdateRoofYear = intRoofFound.ToString();
                                }
                            }

                            if (browser is AutomateChrome m)
                            {
                                m.HighlightElement(th);
                                m.HighlightElement(cols[2]);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in PermitsTable Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// This sets the percentage field for a recognised floor name. Any other name is ignored.
        /// </summary>
        private void SetFloorPct(string floor, string floorPct)
        {
            // Called once for each floor of a split. When both halves name the same floor, the
            // second call wins, so "TILE WITH 30% TILE" leaves Tile at 30.
            switch (floor)
            {
                case "CARPET":
                    hdCounty.Carpet = floorPct;
                    break;
                case "TILE":
                    hdCounty.Tile = floorPct;
                    break;
                case "VINYL":
                case "SHT VINYL":
                    hdCounty.Vinyl = floorPct;
                    break;
            }
        }
    }
}
