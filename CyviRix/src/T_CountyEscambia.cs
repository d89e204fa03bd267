/*
 * Drives the Escambia County appraiser search site through Selenium in Chrome to fill the shared
 * hdCounty record, then rewrites the raw site wording into the application's own values.
 * NavigatePropertyAppraiser clears the wp flag and calls FindHome. FindHome searches by parcel
 * number or address, falls back to the owner's last name, and sets wp only when the GenCell
 * element appears. Only with wp set do ResultsPage and ParcelPage run; ParcelPage walks every
 * table and hands each one to a reader chosen by its heading text. CountySpecificTranslator reads
 * the raw strings those readers stored and maps them to fixed labels, sums and percentages. Each
 * step catches and logs its own exceptions, so an exception ends only that step and keeps the
 * fields already set.
 */
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using TagName = OpenQA.Selenium.By;
using Thread = System.Threading.Thread;
using ThreadState = System.Threading.ThreadState;
// ReSharper disable RedundantArgumentDefaultValue
// ReSharper disable RedundantBoolCompare

namespace CyviRix
{
    public sealed class T_CountyEscambia : CyviRix.Automation.WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Passes client, record and browser choice to the base class. Chrome is the default, and
        /// the choice matters because every page reader below does its work only when browser is an
        /// AutomateChrome.
        /// </summary>
        public T_CountyEscambia(Client C, HomeDetails HDCounty, CyviRix.Automation.BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }
        public override string CountyName => "Escambia";
        /// <summary>
        /// Raw area text for the translator, read as parts separated by '*'. When it is not empty,
        /// the translator replaces hdCounty.SquareFeet with the sum of the numbers in those parts.
        /// </summary>
        public string squareFeet { get; set; }

        /// <summary>
        /// Search page used as this county's starting address.
        /// </summary>
        protected override string GetCreateSiteURL() => "https://www.escpa.org/CAMA/Search.aspx";
        /// <summary>
        /// Runs the site in order: search, then result selection, then parcel reading. With a
        /// browser other than Chrome, FindHome can still type and click but never sets wp, so
        /// nothing is read.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // wp is shared with FindHome and ResultsPage. Clearing it first means a true value
            // left by an earlier run cannot let ResultsPage and ParcelPage read a page that the
            // new search never reached.
            wp = false;
            FindHome();
            if (wp == true)
            {
                ResultsPage();
                ParcelPage();
            }
        }

        /// <summary>
        /// Left empty, so this county shows no informational message.
        /// </summary>
        public override void DisplayInformationalMessage() { }
        /// <summary>
        /// Rewrites the raw site values that the page readers stored on hdCounty into the
        /// application's labels. Each field is handled in its own block that catches and logs its
        /// own errors, so a bad value in one field still lets the others be mapped. Values that
        /// match no rule are left as read. The method returns true whatever the blocks caught.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            if (!string.IsNullOrEmpty(squareFeet))
            {
                try
                {
                    int iTotal = 0;
                    // Each '*' part is passed through CF.GetNumbersOnly and added to the total;
                    // for example, parts giving 1200 and 300 make SquareFeet "1500".
                    string[] ssqftUnits = squareFeet.Split('*');
                    for (int i1 = 0; i1 < ssqftUnits.Length; i1++)
                    {
                        // Convert.ToInt16 throws for a result above 32767 or one that is not a
                        // number. The catch then leaves SquareFeet as it was, because the
                        // assignment below is never reached.
                        int iSqft = Convert.ToInt16(CF.GetNumbersOnly(ssqftUnits[i1]));
                        iTotal += iSqft;
                    }

                    hdCounty.SquareFeet = iTotal.ToString();
                }
                catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
            }
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.StructureType))
                {
                    // Matched after Trim against the site's use code text; any other use code
                    // stays as read. The condominium case sets Families but leaves UnitsInBuilding
                    // untouched, unlike the single family and mobile home cases.
                    switch (hdCounty.StructureType.Trim())
                    {
                        case "SINGLE FAMILY - TOWNHOME":
                        case "SINGLE FAMILY RESID":
                            hdCounty.StructureType = "Single Family";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;
                        case "CONDOMINIUM":
                            hdCounty.StructureType = "Condo";
                            hdCounty.Families = "1";
                            break;
                        case "MOBILE HOME":
                            hdCounty.StructureType = "Mobile Home";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            try
            {
                // GarageSqFt can hold '*'-separated parts. Only parts that CF.IsInteger accepts
                // are summed, and an Attached garage is added only when the sum is above zero.
                // GetBuildings clears GarageSqFt after adding its own Built in or Attached garage,
                // so this block adds one only when that code left the value set, for example when
                // the upper story and base areas were equal.
                if (!string.IsNullOrEmpty(hdCounty.GarageSqFt))
                {
                    string[] ssqft = hdCounty.GarageSqFt.Split('*');
                    int sqft = 0;
                    foreach (string s in ssqft)
                    {
                        if (CF.IsInteger(s))
                            sqft += Convert.ToInt16(s);
                    }
                    if (sqft > 0)
                    {
                        hdCounty.GarageList.Add(new Garages("Attached", sqft.ToString(), true));
                    }
                }

                if (!string.IsNullOrEmpty(hdCounty.Garage))
                {
                    // A carport is taken from Garage only when GarageType1 is still empty. Its
                    // area is the Garage text with the word CARPORT removed, so "CARPORT 400"
                    // gives " 400", and that text also overwrites GarageSqFt. If GarageType1 is
                    // already set, a modal message box stops the run until the user closes it, and
                    // no carport is added.
                    if (hdCounty.Garage.Contains("CARPORT"))
                    {
                        if (string.IsNullOrEmpty(hdCounty.GarageType1))
                        {
                            hdCounty.GarageType1 = "Carport";
                            hdCounty.GarageSqFt = hdCounty.Garage.Replace("CARPORT", "");
                            hdCounty.GarageList.Add(new Garages("Carport", hdCounty.GarageSqFt, true));
                        }
                        else
                        {
                            MessageBox.Show("This Property has a Garage and Carport.  The Total Garage Square Feet has been included in the Import but not the Carport Square Feet", "Carport Not Added", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            try
            {
                if (!string.IsNullOrEmpty(hdCounty.FoundationType))
                {
                    // The tests run in this order and the first hit wins, so a value naming SLAB
                    // becomes Slab even if it also names a sub floor. "WOOD/NO SUB FLR" does not
                    // contain "SUB FLOOR", so it falls through to the third test.
                    if (hdCounty.FoundationType.Contains("SLAB"))
                        hdCounty.FoundationType = "Slab";
                    else if (hdCounty.FoundationType.Contains("SUB FLOOR"))
                        hdCounty.FoundationType = "Crawl Space (100%)";
                    else if (hdCounty.FoundationType.Contains("WOOD/NO SUB FLR"))
                        hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            try
            {
                if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                {
                    // CENTRAL is tested first, so text naming both central air and a furnace maps
                    // to Yes. Text with neither word stays as read.
                    if (hdCounty.CentralHeatAndAir.Contains("CENTRAL"))
                        hdCounty.CentralHeatAndAir = "Yes";
                    else if (hdCounty.CentralHeatAndAir.Contains("FURN"))
                        hdCounty.CentralHeatAndAir = "No";
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Flooring))
                {

                    // Both '*' and '/' separate entries, so "CARPET*TILE" and "CARPET/TILE" give
                    // the same two entries. Each entry must match a case exactly, with no
                    // trimming.
                    string[] lFlooring = hdCounty.Flooring.Replace("*", "/").Split('/');
                    string[] lFinalFlooring = new string[lFlooring.Length];
                    // x counts the recognized entries. It is both the next free slot in
                    // lFinalFlooring and the count that sets the shares below. Slots past x stay
                    // null and match no case.
                    int x = 0;
                    for (int i = 0; i < lFlooring.Length; i++)
                    {
                        switch (lFlooring[i])
                        {
                            case "CARPET":
                                lFinalFlooring[x] = "CARPET";
                                x += 1;
                                break;
                            case "TILE":
                                lFinalFlooring[x] = "TILE";
                                x += 1;
                                break;
                            case "VINYL":
                                lFinalFlooring[x] = "VINYL";
                                x += 1;
                                break;
                            case "HARDWOOD":
                            case "HARDWOOD/PARQET":
                                lFinalFlooring[x] = "HARDWOOD";
                                x += 1;
                                break;
                        }

                    }
                    // Each recognized covering gets a share from the total count: one entry gives
                    // 100, two give 50 each, three give 33 each, and four or more set no share at
                    // all. For "CARPET*TILE", x is 2, so Carpet and Tile are both "50". A covering
                    // listed twice is counted twice.
                    foreach (string s in lFinalFlooring)
                    {
                        switch (s)
                        {
                            case "CARPET":
                                if (x == 1)
                                    hdCounty.Carpet = "100";
                                else if (x == 2)
                                    hdCounty.Carpet = "50";
                                else if (x == 3)
                                    hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                                if (x == 1)
                                    hdCounty.Tile = "100";
                                else if (x == 2)
                                    hdCounty.Tile = "50";
                                else if (x == 3)
                                    hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                                if (x == 1)
                                    hdCounty.Vinyl = "100";
                                else if (x == 2)
                                    hdCounty.Vinyl = "50";
                                else if (x == 3)
                                    hdCounty.Vinyl = "33";
                                break;
                            case "HARDWOOD":
                                if (x == 1)
                                    hdCounty.Hardwood = "100";
                                else if (x == 2)
                                    hdCounty.Hardwood = "50";
                                else if (x == 3)
                                    hdCounty.Hardwood = "33";
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Construction))
                {
                    // Runs only when an exterior wall value exists. The structural frame in
                    // ConstructionType is tested first: a FRAME type becomes Frame and takes its
                    // veneer from the wall text, checking BRICK, then STONE, then STUCCO.
                    // Otherwise the wall text alone picks the branch, in the order SIDING,
                    // CONCRETE BLOCK, BRICK, then STUCCO with BLOCK or a MASONRY type. Text that
                    // fits none of these stays as read.
                    if (!string.IsNullOrEmpty(hdCounty.ConstructionType) && hdCounty.ConstructionType.Contains("FRAME"))
                    {

                        hdCounty.ConstructionType = "Frame";
                        if (hdCounty.Construction.Contains("BRICK"))
                            hdCounty.Construction = "Brick Veneer";
                        else if (hdCounty.Construction.Contains("STONE"))
                            hdCounty.Construction = "Stone Veneer";
                        else if (hdCounty.Construction.Contains("STUCCO"))
                            hdCounty.Construction = "Frame - Stucco";
                        else
                            hdCounty.Construction = "Frame";

                    }
                    else if (hdCounty.Construction.Contains("SIDING"))
                    {
                        // Siding over concrete block counts as mixed construction with fixed 50/50
                        // wording; siding without block is treated as frame.
                        if (hdCounty.Construction.Contains("CONCRETE BLOCK"))
                        {
                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                            hdCounty.Construction = "Masonry 50% - Frame 50%";
                        }
                        else
                        {
                            hdCounty.ConstructionType = "Frame";
                            if (hdCounty.Construction.Contains("STUCCO"))
                                hdCounty.Construction = "Frame - Stucco";
                            else
                                hdCounty.Construction = "Frame";
                        }
                    }
                    else if (hdCounty.Construction.Contains("CONCRETE BLOCK"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        if (hdCounty.Construction.Contains("STUCCO"))
                            hdCounty.Construction = "Concrete Block - Stucco";
                        else
                            hdCounty.Construction = "Concrete Block";
                    }
                    else if (hdCounty.Construction.Contains("BRICK"))
                    {
                        if (hdCounty.ConstructionType.Contains("FRAME"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Brick Veneer";
                        }
                        else
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Solid Brick";
                        }
                    }
                    else if (hdCounty.Construction.Contains("STUCCO") &&
                             (hdCounty.Construction.Contains("BLOCK") || hdCounty.ConstructionType.Contains("MASONRY")))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            try
            {
                // Exact, case-sensitive match on the untrimmed roof cover text. A null or unlisted
                // value is left unchanged, because a string switch with no matching case and no
                // default does nothing.
                switch (hdCounty.RoofMaterial)
                {
                    case "COMPOSITION SHG":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "DIMEN/ARCH SHNG":
                        hdCounty.RoofMaterial = "Architectural Shingles";
                        break;
                    case "CORRUGATED METL":
                    case "ENAMEL METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }

            return true;
        }
        /// <summary>
        /// Visits every table on the parcel page and sends each table with more than two rows to
        /// one reader, chosen by its heading text. General Information, Sales Data and Extra
        /// Features are looked for in the first row, and Structural Elements at the start of the
        /// second. The first test that matches wins, and a table matching none is skipped. Nothing
        /// is read unless the browser is Chrome.
        /// </summary>
        private void ParcelPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName);
                if (browser is CyviRix.Automation.AutomateChrome chrome)
                {
                    var data = chrome._driver.FindElements(TagName.TagName("Table"));
                    foreach (var element in data)
                    {
                        var row = element.FindElements(TagName.TagName("tr"));
                        // Tables of two rows or fewer are skipped, which also keeps row[1] below
                        // in range.
                        if (row.Count > 2)
                        {
                            if (row[0].Text.Contains("General Information"))
                                GetGeneralInformation(element);
                            else if (row[0].Text.Contains("Sales Data"))
                                GetSalesData(element);
                            else if (row[1].Text.StartsWith("Structural Elements"))
                                GetBuildings(element);
                            else if (row[0].Text.StartsWith("Extra Features"))
                                GetExtraFeatures(element);
                        }
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }
        /// <summary>
        /// Scans every cell of the Extra Features table for pool text. A cell naming POOL SCREEN
        /// also contains POOL, so it sets both fields. Pool gets one fixed size band whatever area
        /// is listed. ScreenedEnclosureSquareFeet gets the literal "????", which the screened porch
        /// sum in GetBuildings parses as 0; whichever of the two tables ParcelPage reaches later
        /// decides the final value.
        /// </summary>
        private void GetExtraFeatures(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Extra Features", LogFileName);
                var MyRows = t.FindElements(TagName.TagName("tr"));
                var MyCells = t.FindElements(TagName.TagName("td"));
                // Only the row count is checked here. The loop walks the cells, which FindElements
                // collects from every row of the table.
                if (MyRows.Count > 0)
                {
                    for (int i = 0; i < MyCells.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(MyCells[i].Text))
                        {
                            if (browser is CyviRix.Automation.AutomateChrome Chrome)
                            {
                                if (MyCells[i].Text.Contains("POOL SCREEN"))
                                {
                                    hdCounty.ScreenedEnclosureSquareFeet = "????";
                                    Chrome.HighlightElement(MyCells[i]);
                                }
                                if (MyCells[i].Text.Contains("POOL"))
                                {
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                    Chrome.HighlightElement(MyCells[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }
        /// <summary>
        /// Reads the Structural Elements table by pairing each bold label with the italic value at
        /// the same index. This relies on the page listing one italic per bold in the same order; a
        /// shorter italic list throws, and the catch ends the whole scan. Text values are stored
        /// raw for CountySpecificTranslator. Porch and patio entries are appended as strings such
        /// as "Open Porch , 240sf". The base, upper story and garage areas decide SquareFeet and
        /// the garage type after the switch.
        /// </summary>
        private void GetBuildings(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Building Data", LogFileName);
                var MyRows = t.FindElements(TagName.TagName("tr"));
                if (MyRows.Count > 0)
                {
                    List<int> SQFT = new List<int>();
                    // -1 marks an area not yet read; the checks after the switch rely on this.
                    int baseArea = -1;
                    int fbSqft = -1;
                    int garSft = -1;
                    int open_porchSqft = -1;
                    var MyBolds = t.FindElements(TagName.TagName("b"));
                    var MyItalics = t.FindElements(TagName.TagName("i"));
                    // Everything after the switch also runs once per label, so SquareFeet is
                    // recomputed on each pass and the last pass sets its final value.
                    for (int i = 0; i < MyBolds.Count; i++)
                    {
                        if (browser is CyviRix.Automation.AutomateChrome)
                        {

                            CyviRix.Automation.AutomateChrome Chrome = browser as CyviRix.Automation.AutomateChrome;

                            switch (MyBolds[i].Text)
                            {
                                case "DWELLING UNITS":
                                    infoBox.Update(browser.SafehWnd(), "Getting Units", LogFileName);
                                    // This value replaces any UnitsInBuilding already set; the
                                    // translator's structure type rules may later set it to "1"
                                    // again.
                                    hdCounty.UnitsInBuilding = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "EXTERIOR WALL":
                                    infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName);
                                    hdCounty.Construction = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "FLOOR COVER":
                                    infoBox.Update(browser.SafehWnd(), "Getting Floor Covering", LogFileName);
                                    hdCounty.Flooring = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "FOUNDATION":
                                    infoBox.Update(browser.SafehWnd(), "Getting Foundation", LogFileName);
                                    hdCounty.FoundationType = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "HEAT/AIR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Central Air", LogFileName);
                                    hdCounty.CentralHeatAndAir = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "NO. PLUMBING FIXTURES":
                                    infoBox.Update(browser.SafehWnd(), "Getting Plumbing Fixtures", LogFileName);
                                    string n_fixtures = MyItalics[i].Text.Trim();
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(n_fixtures))
                                        {
                                            // Fixture counts map to bathrooms: 3 to 5 give one
                                            // full bath, 6 to 8 give two, 9 gives three, and 10 or
                                            // 11 give three full plus one half. Any other count,
                                            // including 1, 2 or 12 and up, leaves the bath fields
                                            // as they were.
                                            switch (n_fixtures.Trim())
                                            {
                                                case "3":
                                                case "4":
                                                case "5":
                                                    hdCounty.FullBathCount = "1";
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    break;
                                                case "6":
                                                case "7":
                                                case "8":
                                                    hdCounty.FullBathCount = "2";
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    break;
                                                case "9":
                                                    hdCounty.FullBathCount = "3";
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    break;
                                                case "10":
                                                case "11":
                                                    hdCounty.FullBathCount = "3";
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    hdCounty.HalfBathCount = "1";
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                    break;
                                            }

                                        }
                                    }
                                    catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "NO. STORIES":
                                    infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
                                    hdCounty.Stories = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "ROOF COVER":
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
                                    hdCounty.RoofMaterial = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "ROOF FRAMING":
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName);
                                    hdCounty.RoofShape = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "STORY HEIGHT":
                                    // A height of "0" is not stored. The comparison uses the
                                    // untrimmed text, so only an exact "0" is skipped.
                                    if (MyItalics[i].Text != "0")
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Wall Height", LogFileName);
                                        hdCounty.WallHeight = MyItalics[i].Text.Trim();
                                        Chrome.HighlightElement(MyBolds[i]);
                                        Chrome.HighlightElement(MyItalics[i]);
                                    }
                                    break;
                                case "STRUCTURAL FRAME":
                                    infoBox.Update(browser.SafehWnd(), "Getting Construction Type", LogFileName);
                                    hdCounty.ConstructionType = MyItalics[i].Text.Trim();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "BASE AREA":
                                    infoBox.Update(browser.SafehWnd(), "Getting Units", LogFileName);
                                    // Convert.ToInt16 throws for text that is not a plain number
                                    // or is above 32767. The outer catch then ends the scan, and
                                    // later labels are not read. The base area is kept for the
                                    // area and garage checks and is also added to SQFT.
                                    baseArea = Convert.ToInt16(MyItalics[i].Text.Trim());
                                    SQFT.Add(Convert.ToInt16(MyItalics[i].Text.Trim()));
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "GARAGE FIN":
                                    infoBox.Update(browser.SafehWnd(), "Getting Garage Details", LogFileName);
                                    // The garage area is kept in garSft for the Built in or
                                    // Attached choice and also written to GarageSqFt. If the
                                    // choice below never clears GarageSqFt, the translator adds
                                    // the garage as Attached.
                                    garSft = Convert.ToInt16(MyItalics[i].Text.Trim());
                                    hdCounty.GarageSqFt = garSft.ToString();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "CARPORT":
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport Details", LogFileName);
                                    // A carport is added straight to GarageList as Built in, with
                                    // its area taken from CF.GetNumbersOnly.
                                    hdCounty.GarageList.Add(new Garages("Built in", CF.GetNumbersOnly(MyItalics[i].Text.Trim()), true));
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "OPEN PORCH FIN":
                                case "OPEN PORCH UNF":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Open Porch , " + CF.GetNumbersOnly(MyItalics[i].Text.Trim()) + "sf");
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "SCRN PORCH FIN":
                                case "SCRN PORCH UNF":
                                case "SCRN PORCH":
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(MyItalics[i].Text.Trim()) + "sf");
                                    // Each screened porch's area is added to the number already
                                    // in ScreenedEnclosureSquareFeet.
                                    int.TryParse(hdCounty.ScreenedEnclosureSquareFeet, out int scrPrev);
                                    int.TryParse(CF.GetNumbersOnly(MyItalics[i].Text.Trim()), out int scrCur);
                                    // With an earlier total of 120 and a porch reading 200, the
                                    // field becomes "320". A value that does not parse, such as
                                    // "????", counts as 0.
                                    hdCounty.ScreenedEnclosureSquareFeet = (scrPrev + scrCur).ToString();
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "PATIO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + CF.GetNumbersOnly(MyItalics[i].Text.Trim()) + "sf");
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "WOOD DECK":
                                    infoBox.Update(browser.SafehWnd(), "Getting Wood Deck", LogFileName);
                                    hdCounty.PorchDeckPatio.Add("Deck - Wood , " + CF.GetNumbersOnly(MyItalics[i].Text.Trim()) + "sf");
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                case "UPPER STORY FIN":
                                    infoBox.Update(browser.SafehWnd(), "Getting Upper Story Squarefeet Count", LogFileName);
                                    // The upper finished story area is kept for the total area and
                                    // for the garage test; it is not added to SQFT.
                                    fbSqft = Convert.ToInt16(MyItalics[i].Text.Trim());
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                                // A string switch is case-sensitive, so this mixed-case label
                                // matches only that exact text and never the upper-case OPEN PORCH
                                // FIN handled above.
                                case "Open Porch Fin":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch Fin Squarefeet count", LogFileName);
                                    open_porchSqft = Convert.ToInt16(MyItalics[i].Text.Trim());
                                    Chrome.HighlightElement(MyBolds[i]);
                                    Chrome.HighlightElement(MyItalics[i]);
                                    break;
                            }
                        }
                        // && binds tighter than ||, so this block runs when the base area was
                        // read, or when both the upper story and garage areas were read. With base
                        // 1500 and upper 800, SquareFeet becomes "2300"; with only base 1500, it
                        // becomes "1500".
                        if (fbSqft != -1 && garSft != -1 || baseArea != -1)
                        {
                            // The garage is "Built in" when the upper finished story is larger
                            // than the base area, and "Attached" when it is smaller. If no upper
                            // story was read, fbSqft stays -1, which is below any base area, so
                            // the garage counts as "Attached". When the two areas are equal, no
                            // garage is added here.
                            // The garage is added only after the last label, once all areas are known.
                            if (i == MyBolds.Count - 1 && fbSqft > baseArea && garSft != -1)
                            {
                                hdCounty.GarageList.Add(new Garages("Built in", $"{garSft}", true));
                                hdCounty.GarageSqFt = null;
                            }
                            else if (i == MyBolds.Count - 1 && fbSqft < baseArea && garSft != -1)
                            {
                                hdCounty.GarageList.Add(new Garages("Attached", $"{garSft}", true));
                                hdCounty.GarageSqFt = null;
                            }

                            if (fbSqft != -1)
                            {
                                hdCounty.SquareFeet = (baseArea + fbSqft).ToString().Trim();
                            }
                            else
                            {
                                hdCounty.SquareFeet = baseArea.ToString().Trim();
                            }


                        }
                        // The Year Built piece is looked for in the first row's comma-separated
                        // text, so "..., Year Built: 1985, ..." gives "1985". Once YearBuilt holds
                        // a value, later passes skip this step.
                        var MyCell = MyRows[0].Text.Trim();
                        if (string.IsNullOrEmpty(hdCounty.YearBuilt))
                        {
                            var sCell = MyCell.Split(',');
                            foreach (string s in sCell)
                            {
                                if (s.Contains("Year Built"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                                    hdCounty.YearBuilt = s.Replace("Year Built:", "").Trim();
                                    break;
                                }
                            }
                        }

                        if (browser is CyviRix.Automation.AutomateChrome chrome)
                        {
                            // The parcel number is taken from the page address when the address
                            // contains "s=" and no parcel number is known yet. The text after the
                            // first '=' becomes the number, so "...?s=123" gives "123"; text after
                            // any second '=' is dropped.
                            if (chrome._driver.Url.ToString().Contains("s=") && string.IsNullOrEmpty(hdCounty.ParcelNumber))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
                                var url = chrome._driver.Url.ToString().Split('=');
                                hdCounty.ParcelNumber = url[1].Trim();
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }
        /// <summary>
        /// Passes the table to Ta_Bills.SalesTable with the labels "Sale Date" and "Value". This
        /// happens only under Chrome.
        /// </summary>
        private void GetSalesData(IWebElement t)
        {
            try
            {
                if (browser is CyviRix.Automation.AutomateChrome chrome)
                {
                    Ta_Bills.SalesTable(chrome, browser, infoBox, hdCounty, t, "Sale Date", "Value", LogFileName);
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }
        /// <summary>
        /// Starts at row 1 to skip the heading row. In each row containing "Use Code:", the second
        /// cell's text becomes StructureType, which the translator maps to labels. If several rows
        /// match, the last one wins; a matching row with fewer than two cells throws, and the catch
        /// ends the scan.
        /// </summary>
        private void GetGeneralInformation(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting General Information", LogFileName);
                var myRow = t.FindElements(TagName.TagName("tr"));
                for (int i = 1; i < myRow.Count; i++)
                {
                    if (myRow[i].Text.Contains("Use Code:"))
                    {
                        var cell = myRow[i].FindElements(TagName.TagName("td"));
                        hdCounty.StructureType = cell[1].Text.Trim();
                        if (browser is CyviRix.Automation.AutomateChrome chrome)
                        {
                            chrome.HighlightElement(cell[1]);
                        }
                        infoBox.Update(browser.SafehWnd(), "Getting Use Code (Structure type)", LogFileName);
                    }
                }

            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }
        /// <summary>
        /// Called only after FindHome has set wp. When the result grid is still shown with more
        /// than two rows, the user is asked to pick an address. The method waits until the grid
        /// disappears or CF.ElapsedTime reaches 60, then sets wp if the GenCell element exists.
        /// With no grid, it checks for that element directly. A grid of two rows or fewer changes
        /// nothing, and this method never clears wp.
        /// </summary>
        private void ResultsPage()
        {
            try
            {
                if (browser is CyviRix.Automation.AutomateChrome chrome)
                {
                    var grdv = chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_grdv"));
                    if (0 < grdv.Count)
                    {
                        var grid = chrome._driver.FindElement(TagName.Id("ctl00_MasterPlaceHolder_grdv"));
                        var row = grid.FindElements(TagName.TagName("tr"));
                        if (row.Count > 2)
                        {
                            infoBox.Update(browser.SafehWnd(), "Multiple Address Found. Select Correct address to continue.", LogFileName, true);
                            DateTime myST = System.DateTime.Now;
                            while (chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_grdv")).Count > 0 && CF.ElapsedTime(myST) < 60) CF.WaitUsingTicks(1);
                            if (browser.TableCellByIdExists("ctl00_MasterPlaceHolder_GenCell")) { wp = true; }
                        }
                    }
                    else
                    {
                        if (browser.TableCellByIdExists("ctl00_MasterPlaceHolder_GenCell")) { wp = true; }
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }

        /// <summary>
        /// Fills the search box with the parcel number when one is known, otherwise with the
        /// address, and submits. A "NoPage" reply from the text box setter ends the method with wp
        /// still false. It then waits for a result grid, an error message or the GenCell element.
        /// If only an error shows, it retries once with the client's last name. wp is set only when
        /// exactly one GenCell element is found.
        /// </summary>
        private void FindHome()
        {
            try
            {
                if (!string.IsNullOrEmpty((hdCounty.ParcelNumber)))
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Parcel Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtValue", hdCounty.ParcelNumber, "Highlight") == "NoPage") { return; }
                }
                else
                {
                    Logging.writeLog("address = " + hdCounty.Address, LogFileName);
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtValue", hdCounty.Address, "Highlight", "NoRegEx") == "NoPage") { return; }
                }
                // CF.WaitUsingTicks pauses after typing and again after the click, giving the page
                // time to react before the checks below.
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                if (browser.ButtonByIdExists("ctl00_MasterPlaceHolder_btnSubmit"))
                {
                    browser.ButtonByIdClick("ctl00_MasterPlaceHolder_btnSubmit", "Highlight", "NoRegEx");
                    CF.WaitUsingTicks(2);
                }

                if (browser is CyviRix.Automation.AutomateChrome chrome)
                {
                    // Polls once per tick until one of the three outcomes shows or CF.ElapsedTime
                    // reaches 30. Reaching the limit simply falls through to the checks below.
                    var myStartTime = System.DateTime.Now;
                    while (chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_grdv")).Count == 0 && string.IsNullOrEmpty(browser.SpanByIdGetText("ctl00_MasterPlaceHolder_lblErr")) && chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_GenCell")).Count == 0 && CF.ElapsedTime(myStartTime) < 30) CF.WaitUsingTicks(1);
                    // Error text with no GenCell element means the first search failed. The
                    // fallback switches the site to owner search, submits client.NameLast, and
                    // waits a fixed 3 ticks instead of polling.
                    if (!string.IsNullOrEmpty(browser.SpanByIdGetText("ctl00_MasterPlaceHolder_lblErr")) && chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_GenCell")).Count == 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Address not found, attempting to search by name ...", LogFileName);
                        browser.RadioButtonByIdClick("ctl00_MasterPlaceHolder_rbowner", "Highlight");
                        browser.TextBoxByIdSetValue("ctl00_MasterPlaceHolder_txtValue", client.NameLast, "Highlight");
                        browser.ButtonByIdClick("ctl00_MasterPlaceHolder_btnSubmit", "Highlight");
                        CF.WaitUsingTicks(3);
                        // If the owner search also fails, the user is told, the site's error text
                        // is written to the log, and wp is cleared before returning.
                        if (!string.IsNullOrEmpty(browser.SpanByIdGetText("ctl00_MasterPlaceHolder_lblErr")) && chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_GenCell")).Count == 0)
                        {
                            var ex = browser.SpanByIdGetText("ctl00_MasterPlaceHolder_lblErr");
                            MessageBox.Show($"The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                            Logging.writeLog(ex, LogFileName);
                            wp = false;
                            return;
                        }
                    }

                    // A grid with more than two rows means several matches. The user picks one
                    // while the method waits, as long as exactly one grid element exists, until
                    // CF.ElapsedTime reaches 35. Grids of two rows or fewer are not waited on.
                    if (chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_grdv")).Count > 0)
                    {
                        var grid = chrome._driver.FindElement(TagName.Id("ctl00_MasterPlaceHolder_grdv"));
                        var row = grid.FindElements(TagName.TagName("tr"));
                        if (row.Count > 2)
                        {
                            infoBox.Update(browser.SafehWnd(), "Multiple Parcels were Found. Please Select one to continue.", LogFileName);
                            DateTime myST = System.DateTime.Now;
                            while (chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_grdv")).Count == 1 && CF.ElapsedTime(myST) < 35) CF.WaitUsingTicks(1);
                        }
                    }
                    // Exactly one GenCell element means a parcel page is open. Zero or several
                    // leave wp false and show the not found message.
                    if (chrome._driver.FindElements(TagName.Id("ctl00_MasterPlaceHolder_GenCell")).Count == 1) { wp = true; }
                    if (!wp)
                    {
                        MessageBox.Show($"The Address entered does not match addresses on site.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }
    }
}
