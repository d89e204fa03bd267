/*
 * Drives a property-search web page through Selenium to fill one HomeDetails record, then rewrites
 * the scraped text into the fixed values the rest of the program uses. NavigatePropertyAppraiser
 * calls GetHouse, which searches by parcel number or by street address and opens a result. When wp
 * comes back true, it calls ParcelDetails, which sends each table on the detail page to one reader
 * chosen by the text of the table's first row. The readers store raw strings in hdCounty, joining
 * repeated rows with "*". CountySpecificTranslator turns those strings into final values, one try
 * block per field, so a failure in one field does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed class T_CountyDuval : WebSiteCountyPropertyAppraiser
    {
        #region Class Variables...
        private string propertyCardUrl;
        /// <summary>
        /// Start time for the results-grid wait in GetHouse; it is reset every time GetHouse
        /// reaches that wait.
        /// </summary>
        private DateTime dtNow;
        List<string> ItemsGrabbed = new List<string>();
        List<string> ExtraFeatureListReceived = new List<string>();
        /// <summary>
        /// Set true by GetExtraFeatures when a row labelled exactly "Pool" is found.
        /// NavigatePropertyAppraiser clears it at the start of each run, so a pool seen in an
        /// earlier lookup does not carry over to the next one.
        /// </summary>
        bool poolDetected = false;
        #endregion Class Variables...
       
        #region Constructors and County Setup

        /// <summary>
        /// Passes all arguments to the base class unchanged and adds no setup of its own; Chrome is
        /// the default browser type when none is given.
        /// </summary>
        public T_CountyDuval(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome)
           : base(C, HDCounty, BrowserType) { }

        public override string CountyName { get { return "Duval"; } }

        #endregion Constructors and County Setup


        /// <summary>
        /// Search page the base class opens. GetHouse attaches back to the same page path before it
        /// types an address.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://paopropertysearch.coj.net/Basic/Search.aspx";           //Duval
        }

        /// <summary>
        /// Runs one lookup in a fixed order: search, read every table through ParcelDetails, then
        /// read year built and building type again by id. The reads after ParcelDetails overwrite
        /// or extend what the readers stored.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // Cleared before the search, so only a Pool row found during this run can set it.
            this.poolDetected = false;
            // GetHouse sets wp to false when the results grid has only its header row, and to true
            // when it has one or more result rows. If the grid never appears, FindElement throws
            // inside GetHouse's catch, and wp keeps whatever value it held before.
            GetHouse();

            if (wp)
            {
                // ParcelDetails fills most of hdCounty from the detail page. Everything below runs
                // after it and therefore overrides it.
                ParcelDetails();
                #region Extracting information from the App page.
                if (browser is AutomateChrome chClient)
                {
                    // FindElements is used instead of FindElement, so a page without this label
                    // gives an empty list rather than an exception, and the step is simply
                    // skipped.
                    var YearBuildElement = chClient._driver.FindElements(By.Id("ctl00_cphBody_repeaterBuilding_ctl00_lblYearBuilt"));
                    if (YearBuildElement.Count > 0)
                    {
                        IWebElement element = YearBuildElement[0];
                        infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                        // Replaces any YearBuilt stored during ParcelDetails by GetYearBuilt or by
                        // UseTheCondoWayOut, so this read of the same label is the value that
                        // stays.
                        hdCounty.YearBuilt = browser.SpanByIdGetText("ctl00_cphBody_repeaterBuilding_ctl00_lblYearBuilt", LogFileName);
                        chClient.HighlightElement(chClient.Parent(element, 1));
                    }

                    var HouseTypeElement = chClient._driver.FindElements(By.Id("ctl00_cphBody_repeaterBuilding_ctl00_lblBuildingType"));
                    if (HouseTypeElement.Count > 0)
                    {
                        IWebElement element = HouseTypeElement[0];
                        infoBox.Update(browser.SafehWnd(), "Getting House Style", LogFileName, false);
                        // Appends the building type to the property-use text that
                        // GetPropertyDetail stored, with "*" between them, e.g. "USE" and "TYPE"
                        // become "USE*TYPE". The Structure Type section of
                        // CountySpecificTranslator searches the combined string. If StructureType
                        // was null, the result starts with "*".
                        hdCounty.StructureType = hdCounty.StructureType + "*" + element.Text;
                        chClient.HighlightElement(chClient.Parent(element, 1));
                    }
                }
                #endregion Extracting information from the App page.
            }
        }

        /// <summary>
        /// Shows nothing for this county; the override has an empty body.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Maps the raw strings in hdCounty to the program's vocabulary, one field per region. Each
        /// region has its own try/catch, so an exception is passed to CF.LogLineError and the next
        /// region still runs. The regions share fields: Structure Type can set Stories and Pool,
        /// and Stories is normalized before Construction Type and Garage compare it. Reordering the
        /// regions would change results.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            #region Wall Height
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.WallHeight))
                {
                    // Only the code "STD" is mapped. Any other non-empty wall height is kept
                    // exactly as scraped.
                    switch (hdCounty.WallHeight)
                    {
                        case "STD":
                            hdCounty.WallHeight = "8";
                            break;
                    }
                }
                // Tested after the switch, so the end result is: "STD" becomes "8", an empty value
                // becomes "8", and anything else is unchanged.
                if (string.IsNullOrEmpty(hdCounty.WallHeight))
                {
                    hdCounty.WallHeight = "8";
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Wall Height

            #region Foundation Type
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.FoundationType))
                {
                    // The tests are separate ifs, not an else-if chain, and all of them read the
                    // trimmed original s1. The last match therefore decides: text containing both
                    // "SLAB" and "CONCRETE PIERS" ends as "Piers (elevated)". Matching is
                    // case-sensitive, so lower-case text matches none of them.
                    string s1 = hdCounty.FoundationType.Trim();
                    if (s1.Contains("MONOLITHIC"))
                    {
                        hdCounty.FoundationType = "Slab";
                    }
                    if (s1.Contains("SLAB") || s1.Contains("N/A") || s1.Contains("CONTINUOUS WALL"))
                    {
                        hdCounty.FoundationType = "Slab";
                    }
                    if (s1.Contains("CONCRETE PIERS"))
                    {
                        hdCounty.FoundationType = "Piers (elevated)";
                    }
                }
                // Only an empty value falls back to Slab; unmatched non-empty text is kept as
                // scraped.
                if (string.IsNullOrEmpty(hdCounty.FoundationType))
                { hdCounty.FoundationType = "Slab"; }
            }

            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Foundation Type

            #region Flooring Type
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.Flooring))
                {
                    // Lists each flooring kind named in the text, each at most once, in a fixed
                    // order. The text may be two "*"-joined values from GetHouseDetails. Contains
                    // is case-sensitive, so "CARPET" would not count as Carpet.
                    List<string> squareFEet = new List<string>();
                    string s3 = hdCounty.Flooring.Trim();
                    if (s3.Contains("Carpet"))
                    {
                        squareFEet.Add("Carpet");
                    }
                    if (s3.Contains("Tile"))
                    {
                        squareFEet.Add("Tile");
                    }
                    if (s3.Contains("Vinyl"))
                    {
                        squareFEet.Add("Vinyl");
                    }
                    if (s3.Contains("Terrazzo"))
                    {
                        squareFEet.Add("Terrazzo");
                    }
                    if (s3.Contains("Hardwood"))
                    {
                        // The list entry is "Hardwoord", and the switch below matches that exact
                        // spelling, so both places must change together.
                        squareFEet.Add("Hardwoord");
                    }
                    foreach (string s4 in squareFEet)
                    {
                        if (squareFEet.Count > 0)
                            switch (s4)
                            {
                                case "Carpet":
                                    // Every kind found gets the same share: "100" for one kind,
                                    // "50" for two, "33" for three. With four or five kinds none
                                    // of these branches match and the percentage fields stay as
                                    // they were. Example: "Carpet*Tile" gives Carpet "50" and Tile
                                    // "50". Kinds not found are never reset here.
                                    if (squareFEet.Count == 1) hdCounty.Carpet = "100";
                                    else if (squareFEet.Count == 2) hdCounty.Carpet = "50";
                                    else if (squareFEet.Count == 3) hdCounty.Carpet = "33";
                                    break;
                                case "Hardwoord":
                                    if (squareFEet.Count == 1) hdCounty.Hardwood = "100";
                                    else if (squareFEet.Count == 2) hdCounty.Hardwood = "50";
                                    else if (squareFEet.Count == 3) hdCounty.Hardwood = "33";
                                    break;
                                case "Tile":
                                    if (squareFEet.Count == 1) hdCounty.Tile = "100";
                                    else if (squareFEet.Count == 2) hdCounty.Tile = "50";
                                    else if (squareFEet.Count == 3) hdCounty.Tile = "33";
                                    break;
                                case "Vinyl":
                                    if (squareFEet.Count == 1) hdCounty.Vinyl = "100";
                                    else if (squareFEet.Count == 2) hdCounty.Vinyl = "50";
                                    else if (squareFEet.Count == 3) hdCounty.Vinyl = "33";
                                    break;
                                case "Terrazzo":
                                    if (squareFEet.Count == 1) hdCounty.Terrazzo = "100";
                                    else if (squareFEet.Count == 2) hdCounty.Terrazzo = "50";
                                    else if (squareFEet.Count == 3) hdCounty.Terrazzo = "33";
                                    break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Flooring Type

            #region Structure Type
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.StructureType))
                {
                    // Drops the first five characters before matching. A value shorter than five
                    // characters makes Remove throw, the catch below handles it, and
                    // StructureType, Families and Stories stay unchanged.
                    string s1 = hdCounty.StructureType.Remove(0, 5).Trim();
                    // The Single Family test stands apart from the chain below, so a single-family
                    // value can also set Stories. Only this test and the next two upper-case s1;
                    // the "1 STORY", multifamily, condo and duplex tests match the text exactly as
                    // written.
                    if (s1.ToUpper().Contains("SINGLE FAMILY"))
                    {
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                    }
                    // From here the tests form one else-if chain. A value that names a story count
                    // never reaches the multifamily, condo or duplex branches.
                    if (s1.ToUpper().Contains("2 STORY"))
                    {
                        hdCounty.Stories = "2";
                    }
                    else if (s1.ToUpper().Contains("3 STORY"))
                    {
                        hdCounty.Stories = "3";
                    }
                    else if (s1.Contains("1 STORY"))
                    {
                        hdCounty.Stories = "1";
                    }
                    else if (s1.Contains("MULTIFAMILY") || s1.Contains("MULTI-FAMILY"))
                    {
                        // Relies on UnitsInBuilding from the "Rooms / Units" row. With any count
                        // other than "2" or "3", a multifamily value keeps its scraped structure
                        // text. Triplex leaves Families unchanged.
                        if (hdCounty.UnitsInBuilding == "2")
                        {
                            hdCounty.StructureType = "Duplex";
                            hdCounty.Families = "2";
                        }
                        if (hdCounty.UnitsInBuilding == "3")
                        {
                            hdCounty.StructureType = "Triplex";
                        }
                    }
                    else if (s1.Contains("CONDO"))
                    {
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                        // Setting Pool to "None" also keeps the Pool region below from deriving a
                        // size, because that region only assigns while Pool is still null.
                        hdCounty.Pool = "None";
                    }

                    else if (s1.Contains("DUPLEX"))
                    {
                        hdCounty.UnitsInBuilding = "2";
                        hdCounty.Families = "2";
                        hdCounty.StructureType = "Duplex";
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Structure Type

            #region Central Heat And Air
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                {
                    // Removes every '3' character and trims, e.g. "Central 3" becomes "Central".
                    // Only the exact results "Central" and "Electric" become "Yes"; other text is
                    // kept. GetHouseDetails may already have stored "Yes".
                    if (hdCounty.CentralHeatAndAir.Contains("3"))
                        hdCounty.CentralHeatAndAir = hdCounty.CentralHeatAndAir.Replace('3', ' ').Trim();
                    switch (hdCounty.CentralHeatAndAir)
                    {
                        case "Central":
                            hdCounty.CentralHeatAndAir = "Yes";
                            break;
                        case "Electric":
                            hdCounty.CentralHeatAndAir = "Yes";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Central Heat And Air

            #region Square Feet
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
                {
                    if (hdCounty.SquareFeet.Contains("*"))
                    {
                        string[] parser = hdCounty.SquareFeet.Trim().Split('*');
                        foreach (string s1 in parser)
                        {
                            string x1 = s1;
                            int xx1 = CF.ConvertStringToInteger(x1);
                            xx1 = xx1 + xx1;
                        }
                    }
                    // Keeps only the text before the first space, e.g. "1850 x" becomes "1850". A
                    // value without a space is kept whole.
                    if (hdCounty.SquareFeet.Contains(" "))
                    {
                        string[] parser = hdCounty.SquareFeet.Split(' ');
                        hdCounty.SquareFeet = parser[0].Trim();
                    }
                }
                // An empty area becomes the marker text "USE SKETCH" instead of a number.
                if (string.IsNullOrEmpty(hdCounty.SquareFeet))
                {
                    hdCounty.SquareFeet = "USE SKETCH";
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Square Feet

            #region Stories
            try
            {
                // Runs before Construction Type and Garage, which compare Stories with "1", "1.5"
                // and "2", so those regions see the shortened value.
                if (!string.IsNullOrEmpty(hdCounty.Stories))
                {
                    // Shortens a three-digit decimal part before the split, e.g. "2.000" becomes
                    // "2.0" and "1.500" becomes "1.5".
                    if (hdCounty.Stories.EndsWith("000"))
                        hdCounty.Stories = hdCounty.Stories.Replace(".000", ".0");
                    if (hdCounty.Stories.EndsWith("500"))
                        hdCounty.Stories = hdCounty.Stories.Replace(".500", ".5");
                    if (hdCounty.Stories.Contains("."))
                    {
                        string[] parser = hdCounty.Stories.Split('.');


                        // With exactly one dot, a decimal part without a 5 is dropped ("2.0"
                        // becomes "2"), and one that contains a 5 is kept, so "1.5" stays "1.5".
                        // With three dots (four parts), the third part becomes Stories.
                        if (parser.Length == 2 && !parser[1].Contains("5"))
                        {
                            hdCounty.Stories = parser[0];
                        }
                        else if (parser.Length == 2 && parser[1].Contains("5"))
                        {
                            hdCounty.Stories = parser[0] + "." + parser[1];
                        }

                        else if (parser.Length == 4)
                        {
                            hdCounty.Stories = parser[2];
                        }

                    }
                    // A value of exactly four space-separated words is replaced by its third word;
                    // any other spaced value is left alone.
                    if (hdCounty.Stories.Contains(" "))
                    {
                        string[] parser = hdCounty.Stories.Split(' ');
                        if (parser.Length == 4)
                        {
                            hdCounty.Stories = parser[2];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Stories

            #region Roof Shape Material
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.RoofShape))
                {
                    // Text containing "Gable or Hip" becomes "USE BING" straight away and is not
                    // copied into RoofMaterial.
                    if (hdCounty.RoofShape.Contains("Gable or Hip"))
                        hdCounty.RoofShape = "USE BING";
                    else
                    {
                        // Copies the raw roof-structure text into RoofMaterial before RoofShape is
                        // rewritten. This replaces any Roofing Cover value stored by
                        // GetHouseDetails, and the material block below then maps the copied text.
                        hdCounty.RoofMaterial = hdCounty.RoofShape;

                        string s3 = "";
                        // Later tests win: text naming both HIP and GABLE becomes Gable, and FLAT
                        // beats both. The tests are upper-case only, so "Hip" or "flat", and any
                        // text with no match, end in the default "USE BING".
                        if (hdCounty.RoofShape.Contains("HIP"))
                            s3 = "Hip";
                        if (hdCounty.RoofShape.Contains("GABLE") || hdCounty.RoofShape.Contains("GBL"))
                            s3 = "Gable";
                        if (hdCounty.RoofShape.Contains("FLAT"))
                            s3 = "Flat";
                        switch (s3)
                        {
                            case "Gable":
                                hdCounty.RoofShape = "Gable";
                                break;
                            case "Hip":
                                hdCounty.RoofShape = "Hip";
                                break;
                            case "Flat":
                                hdCounty.RoofShape = "Flat";
                                break;
                            default:
                                hdCounty.RoofShape = "USE BING";
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }

            try
            {
                if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
                {
                    // The first match in this order wins, so "Concrete Tile" and "Bermuda" are
                    // caught before the plain "Tile" test at the end. Unmatched text is kept as it
                    // was.
                    if (hdCounty.RoofMaterial.Contains("Concrete Tile"))
                        hdCounty.RoofMaterial = "Tile-Concrete";
                    else if (hdCounty.RoofMaterial.Contains("Bermuda"))
                        hdCounty.RoofMaterial = "Tile-Concrete";
                    else if (hdCounty.RoofMaterial.Contains("Shingle") || hdCounty.RoofMaterial.Contains("Comp Shng"))
                        hdCounty.RoofMaterial = "Composite Shingle";
                    else if (hdCounty.RoofMaterial.Contains("Metal"))
                        hdCounty.RoofMaterial = "Metal";
                    else if (hdCounty.RoofMaterial.Contains("Gravel"))
                        hdCounty.RoofMaterial = "Tar and Gravel";
                    else if (hdCounty.RoofMaterial.Contains("Tile"))
                        hdCounty.RoofMaterial = "Tile";
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }

            #endregion Roof Shape Material

            #region Construction Type
            try
            {
                if (hdCounty.ConstructionType != null)
                {
                    // A "*" means GetHouseDetails joined two consecutive Exterior Wall rows. "C.B.
                    // Stucco" paired with "Frame Stucco" or "Vinyl Siding" is treated as a
                    // half-and-half mix, and both wall kinds are recorded.
                    if (hdCounty.ConstructionType.Contains("*"))
                    {
                        if (hdCounty.ConstructionType.Contains("C.B. Stucco") && (hdCounty.ConstructionType.Contains("Frame Stucco") || hdCounty.ConstructionType.Contains("Vinyl Siding")))
                        {
                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                            hdCounty.Construction = "Masonry 50% - Frame 50%";

                            hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                            hdCounty.FrameConstruction = "Frame - Stucco";
                        }
                        else if (hdCounty.ConstructionType.Contains("Frame Stucco") && !hdCounty.ConstructionType.Contains("C.B."))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                        }
                        else if (hdCounty.ConstructionType.Contains("C.B. Stucco"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                        }
                        else if (hdCounty.ConstructionType.Contains("Concrete Blk"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block";
                        }
                    }
                    else
                    {
                        // Single wall value. This first chain picks masonry or frame stucco. The
                        // second chain, starting at Face Brick, reads ConstructionType after this
                        // one may have replaced it with "Masonry" or "Frame", so in practice it
                        // only changes values this chain did not match.
                        if (hdCounty.ConstructionType.Contains("C.B. Stucco"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                        }
                        else if (hdCounty.ConstructionType.Contains("Concrete") && !hdCounty.ConstructionType.Contains("Stucco"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block";
                        }
                        else if (hdCounty.ConstructionType.Contains("Frame Stucco"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                        }
                        if (hdCounty.ConstructionType.Contains("Face Brick"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Brick Veneer";
                        }
                        else if (hdCounty.ConstructionType.Contains("Wood Shingle"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Wood Siding";
                        }
                        else if (hdCounty.ConstructionType.Contains("6 Vert Sheet Siding"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Vinyl Siding";
                        }
                        else if (hdCounty.ConstructionType.Contains("WOOD") && hdCounty.ConstructionType.Contains("HRDI PLK"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                        }
                        else if (hdCounty.ConstructionType.Contains("Above Average") && hdCounty.Stories == "2")
                        {
                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                            hdCounty.Construction = "Masonry 50% - Frame 50%";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Construction Type

            #region  Pool
            try
            {
                // Derives a size class only when PoolSqFt is set and Pool is still null. A "No
                // Size Listed" from GetExtraFeatures, or a "None" set for a condo, skips this
                // block. Each character is read as a digit, e.g. "650" builds 6, 65, 650, so the
                // text must be digits only.
                if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
                {
                    int pool = 0;
                    foreach (char c in hdCounty.PoolSqFt)
                    {
                        pool *= 10;
                        pool += (c - '0');
                    }
                    // The cut-off is above 599, so exactly 600 counts as large and 599 falls in
                    // the 300 - 600 class.
                    if (pool > 599)
                    {
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                    }
                    else
                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                }
                // With neither field set, Pool becomes "None". A Pool value that is already set is
                // kept.
                if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                    hdCounty.Pool = "None";

                // Needs both a screened area and a pool area. This only ever sets the flag to
                // true; it never clears it.
                if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
                {
                    hdCounty.PoolScreenedEnclosure = true;
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Pool

            #region Garage
            try
            {
                // Areas joined with "*" are summed, e.g. "400*200" becomes "600". A single value
                // is kept as it is. The garage type is inferred only in the else branch, that is,
                // when no square footage was scraped at all.
                if (!string.IsNullOrEmpty(hdCounty.GarageSqFt))
                {
                    if (hdCounty.GarageSqFt.Contains("*"))
                    {
                        int sqFt = 0;
                        string[] parser = hdCounty.GarageSqFt.Split('*');
                        foreach (string s1 in parser)
                        {
                            sqFt += CF.ConvertStringToInteger(s1);
                        }
                        hdCounty.GarageSqFt = sqFt.ToString();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(hdCounty.Garage))
                    {
                        // Codes are tried in this order: GDF gives Detached, GAF gives Attached,
                        // CAR gives Carport, then UFG or FGR depends on Stories. Text with none of
                        // these codes leaves GarageType1 as it was.
                        if (hdCounty.Garage.Contains("GDF")) { hdCounty.GarageType1 = "Detached"; }
                        else if (hdCounty.Garage.Contains("GAF")) { hdCounty.GarageType1 = "Attached"; }
                        else if (hdCounty.Garage.Contains("CAR")) { hdCounty.GarageType1 = "Carport"; }
                        else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                        {
                            // One-story and 1.5-story houses get Attached; any other Stories
                            // value, including empty, gets "Built in".
                            if ((!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") || hdCounty.Stories == "1.5")
                            {
                                hdCounty.GarageType1 = "Attached";
                            }
                            else { hdCounty.GarageType1 = "Built in"; }
                        }
                    }
                    // In this branch GarageSqFt is already empty, so this fires when there is
                    // neither Garage text nor a type, and records "None" with "0" square feet.
                    if (string.IsNullOrEmpty(hdCounty.GarageType1) && (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.Garage)))
                    {
                        hdCounty.GarageType1 = "None";
                        hdCounty.GarageSqFt = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Garage

            #region Porches and Decks
            try
            {
                // Each porch or deck field may hold several "*"-joined areas; each non-empty part
                // becomes its own PorchDeckPatio entry with ".00" removed. Example: "120.00*80.00"
                // adds "Porch - Open , 120sf" and "Porch - Open , 80sf". Entries are appended
                // after any already added by GetPorchesAndMore or GetExtraFeatures, with no check
                // for duplicates.
                if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
                {
                    if (hdCounty.OpenPorch.Contains("*"))
                    {
                        string[] parser = hdCounty.OpenPorch.Trim().Split('*');
                        foreach (string s1 in parser)
                        {
                            // Skips the empty parts that a leading, trailing or doubled "*"
                            // produces.
                            if (!string.IsNullOrEmpty(s1))
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + s1.Replace(".00", "") + "sf");
                            }
                        }
                    }
                    else
                    {
                        // Without a "*", the whole value becomes a single entry, after every ".00"
                        // is removed.
                        string s1 = hdCounty.OpenPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + s1.ToString().Replace(".00", "") + "sf");
                    }
                }
                // Same splitting as open porches, labelled as screened.
                if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
                {
                    if (hdCounty.ScreenedPorch.Contains("*"))
                    {
                        string[] parser = hdCounty.ScreenedPorch.Trim().Split('*');
                        foreach (string s1 in parser)
                        {
                            if (!string.IsNullOrEmpty(s1) && s1 != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + s1.Replace(".00", "") + "sf");
                            }
                        }
                    }
                    else
                    {
                        string s1 = hdCounty.ScreenedPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + s1.ToString().Replace(".00", "") + "sf");
                    }
                }
                // Entries here carry the "Enclosed - 50%" label. Enclosed porches read by
                // GetPorchesAndMore are added as "Enclosed - 100%".
                if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
                {
                    if (hdCounty.EnclosedPorch.Contains("*"))
                    {
                        string[] parser = hdCounty.EnclosedPorch.Trim().Split('*');
                        foreach (string s1 in parser)
                        {
                            if (!string.IsNullOrEmpty(s1) && s1 != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + s1.Replace(".00", "") + "sf");
                            }
                        }
                    }
                    else
                    {
                        string s1 = hdCounty.EnclosedPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + s1.ToString().Replace(".00", "") + "sf");
                    }
                }
                // Decks from this field are labelled "Wood Deck". GetPorchesAndMore and
                // GetExtraFeatures use "Deck - Wood," instead.
                if (!string.IsNullOrEmpty(hdCounty.Deck))
                {
                    if (hdCounty.Deck.Contains("*"))
                    {
                        string[] parser = hdCounty.Deck.Trim().Split('*');
                        foreach (string s1 in parser)
                        {
                            if (!string.IsNullOrEmpty(s1) && s1 != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Wood Deck , " + s1.Replace(".00", "") + "sf");
                            }
                        }
                    }
                    else
                    {
                        string s1 = hdCounty.Deck;
                        hdCounty.PorchDeckPatio.Add("Wood Deck , " + s1.ToString().Replace(".00", "") + "sf");
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Porches and Decks

            #region Fireplaces
            try
            {
                // An empty value becomes "None".
                if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                {
                    hdCounty.Fireplaces = "None";
                }
                else
                if (!string.IsNullOrEmpty(hdCounty.Fireplaces))
                {
                    // Tested in order, so the last of 1, 2 and 3 that appears wins, e.g. "12"
                    // becomes "2". Text with none of these digits, such as "4", is kept unchanged.
                    if (hdCounty.Fireplaces.Contains("1")) hdCounty.Fireplaces = "1";
                    if (hdCounty.Fireplaces.Contains("2")) hdCounty.Fireplaces = "2";
                    if (hdCounty.Fireplaces.Contains("3")) hdCounty.Fireplaces = "3";
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            #endregion Fireplaces
            // Always returns true; failures inside the regions only reach CF.LogLineError.
            return true;
        }
      
        /// <summary>
        /// Walks every table in page order and hands each to one reader, chosen by how its first
        /// row's text starts. Tables with fewer than two rows are skipped. The tests form an
        /// else-if chain, so a table goes to at most one reader, and a table matching none is
        /// ignored. Each reader catches its own errors, but this try wraps the whole loop, so an
        /// exception outside a reader ends the scan of the remaining tables.
        /// </summary>
        private void ParcelDetails()
        {
            try
            {
                if (browser is AutomateChrome chClient)
                {
                    var subElement = chClient._driver.FindElements(By.TagName("table"));

                    foreach (IWebElement item in subElement)
                    {
                        var trElement = item.FindElements(By.TagName("tr"));
                        if (trElement.Count > 1)
                        {
                            if (trElement[0].Text.ToString().StartsWith("RE #"))
                                GetPropertyDetail(item);
                            else
                                if (trElement[0].Text.ToString().StartsWith("Building Type"))
                                GetYearBuilt(item);
                            else
                                    if (trElement[0].Text.ToString().StartsWith("Element"))
                                GetHouseDetails(item);
                            else
                                        if (trElement[0].Text.ToString().StartsWith("Book/Page"))
                                GetSalesInformation(item);
                            else
                                            if (trElement[0].Text.ToString().StartsWith("LN"))
                                GetExtraFeatures(item);
                            else
                                                if (trElement[0].Text.ToString().StartsWith("Type"))
                                GetPorchesAndMore(item);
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
        /// Reads parcel number, property use and subdivision from the table whose first row starts
        /// with "RE #". Each FindElement throws if its id is missing inside t, which jumps to the
        /// catch and leaves the later fields unread.
        /// </summary>
        private void GetPropertyDetail(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName, false);
                IWebElement ParcelNumberElement = t.FindElement(By.Id("ctl00_cphBody_lblRealEstateNumber"));
                hdCounty.ParcelNumber = ParcelNumberElement.Text.ToString();

                if (browser is  AutomateChrome)
                {
                    var chClient = browser as AutomateChrome;
                    chClient.HighlightElement(ParcelNumberElement);
                }

                infoBox.Update(browser.SafehWnd(), "Getting Property Use", LogFileName, false);
                IWebElement element1 = t.FindElement(By.Id("ctl00_cphBody_lblUsageCodeDescription"));
                // Stores the plain property use; NavigatePropertyAppraiser later appends "*" and
                // the building type to it.
                hdCounty.StructureType = element1.Text.Trim();
                // A VACANT use returns after a pause, so condo details and subdivision are not
                // read. ParcelDetails still goes on to the other tables. This test is
                // case-sensitive, unlike the condo test below.
                if (element1.Text.Contains("VACANT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Vacant House Has No Details To Get... Exiting...", LogFileName, false);
                    CF.WaitUsingTicks(4);
                    return;
                }
                // The text is upper-cased, so any casing of "condo" counts. The condo reader looks
                // up its elements on the whole page, not inside t.
                if (element1.Text.ToUpper().Contains("CONDO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Condo Details.......", LogFileName, false);
                    Logging.writeLog("Condo Detected ", LogFileName);
                    UseTheCondoWayOut(infoBox, LogFileName, hdCounty);
                }
                if (browser is  AutomateChrome)
                {
                    var chClient = browser as AutomateChrome;
                    chClient.HighlightElement(chClient.Parent(element1, 1));
                }

                infoBox.Update(browser.SafehWnd(), "Getting Subdivision Information", LogFileName, false);
                IWebElement element2 = t.FindElement(By.Id("ctl00_cphBody_lblSubDivision"));
                hdCounty.Subdivision = element2.Text.Trim();
                if (browser is  AutomateChrome)
                {
                    var chClient = browser as AutomateChrome;
                    chClient.HighlightElement(element2);
                }



            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        
        /// <summary>
        /// Reads year built from the table whose first row starts with "Building Type".
        /// NavigatePropertyAppraiser later reads the same label id again and overwrites this value.
        /// </summary>
        private void GetYearBuilt(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                IWebElement YearBuiltElement = t.FindElement(By.Id("ctl00_cphBody_repeaterBuilding_ctl00_lblYearBuilt"));
                hdCounty.YearBuilt = YearBuiltElement.Text.ToString().Trim();
                if (browser is  AutomateChrome chClient)
                {
                    chClient.HighlightElement(YearBuiltElement);
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
        
        /// <summary>
        /// Reads the condo bath count, a value for YearBuilt and the Base Area square footage by
        /// page-wide ids. GetPropertyDetail passes in the fields that have the same names as these
        /// parameters, so the values land in the same record.
        /// </summary>
        private void UseTheCondoWayOut(FormSiteInfo infoBox, string LogFileName, HomeDetails hdCounty)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Bathroom Count", LogFileName, false);
                if (browser is  AutomateChrome chClient)
                {
                    // FindElement throws if this extra-features cell is missing. That skips
                    // everything below through the outer catch, including the square-footage scan.
                    IWebElement CondoSpecialSettingElement = chClient._driver.FindElement(By.Id("ctl00_cphBody_propExtraFeatures_data_ctl02_lblExtRef5"));
                    string bathCount = CondoSpecialSettingElement.Text;
                    chClient.HighlightElement(chClient.Parent(CondoSpecialSettingElement, 1));
                    try
                    {
                        if (!string.IsNullOrEmpty(bathCount))
                        {
                            // Normalizes the count before splitting. A leading "0" turns every
                            // zero into a space and trims the result, and a trailing "00" removes
                            // every "00". Example: "2.500" becomes "2.5", giving two full baths
                            // and one half bath; "1.000" becomes "1.0", giving one full bath and
                            // no half bath.
                            if (bathCount.StartsWith("0"))
                                bathCount = bathCount.Replace('0', ' ').Trim();
                            if (bathCount.EndsWith("00"))
                                bathCount = bathCount.Replace("00", "").Trim();

                            if (bathCount.Contains("."))
                            {
                                string[] bathComponents = bathCount.Split('.');
                                hdCounty.FullBathCount = bathComponents[0].Trim();
                                if (hdCounty.FullBathCount != "0")
                                {
                                    hdCounty.FullBathType = "Full Builders Grade";
                                }
                                if (bathComponents[1] == "5")
                                {
                                    hdCounty.HalfBathCount = "1";
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                }
                            }
                            else
                            {
                                // Without a dot, the whole text is the full-bath count and no half
                                // bath is set.
                                hdCounty.FullBathCount = bathCount;
                                hdCounty.FullBathType = "Full Builders Grade";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CF.LogLineError(ex, LogFileName);
                    }

                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                    // YearBuilt takes the text of the element with the building-type id. For a
                    // condo, NavigatePropertyAppraiser later overwrites it from the year-built
                    // label when that label exists.
                    IWebElement CondoYearBuiltElement = chClient._driver.FindElement(By.Id("ctl00_cphBody_repeaterBuilding_ctl00_lblBuildingType"));
                    hdCounty.YearBuilt = CondoYearBuiltElement.Text;
                    chClient.HighlightElement(chClient.Parent(CondoYearBuiltElement, 1));

                    // Checks every row of the building-area grid. Each row containing "Base Area"
                    // stores its second cell as SquareFeet, so the last such row wins. No match
                    // leaves SquareFeet as it was.
                    var CondoRowValuesElement = chClient._driver.FindElements(By.Id("ctl00_cphBody_repeaterBuilding_ctl00_gridBuildingArea"));
                    if (CondoRowValuesElement.Count > 0)
                    {
                        IWebElement ses = CondoRowValuesElement[0];
                        ReadOnlyCollection<IWebElement> tr = ses.FindElements(By.TagName("tr"));
                        for (int i = 0; i < tr.Count; i++)
                        {
                            IWebElement t2 = tr[i];
                            if (t2.Text.Contains("Base Area"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Squarefeet Totals", LogFileName, false);
                                ReadOnlyCollection<IWebElement> td = t2.FindElements(By.TagName("td"));
                                hdCounty.SquareFeet = td[1].Text;
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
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
        /// Reads the element table from the second row on, so the header row is skipped. Each row's
        /// text is matched by Contains against labels in an else-if chain, so a row goes to the
        /// first label it contains. Values come from the third cell, or from the second cell for
        /// baths, stories and units.
        /// </summary>
        private void GetHouseDetails(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));
                for (int i = 1; i < tr.Count; i++)
                {
                    IWebElement tSub = tr[i];
                    ReadOnlyCollection<IWebElement> td = tSub.FindElements(By.TagName("td"));
                    // Rows with fewer than three cells are skipped, which also keeps the td[2]
                    // reads below in range.
                    if (td.Count > 2)
                    {
                        if (!string.IsNullOrEmpty(tSub.Text) || !string.IsNullOrEmpty(td[2].Text))
                        {
                            if (browser is  AutomateChrome chClient)
                            {
                                if (tSub.Text.Contains("Exterior Wall"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Construction Type", LogFileName, false);
                                    hdCounty.ConstructionType = td[2].Text;
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[2]);
                                    // When the next row is also an Exterior Wall row, the two
                                    // values are joined with "*" and i is advanced, so that row is
                                    // not read twice. Only one following row is joined. A third
                                    // consecutive row is read on its own and replaces
                                    // ConstructionType.
                                    if (tr[i + 1].Text.Contains("Exterior Wall"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Additional Construction Details..", LogFileName, false);
                                        ReadOnlyCollection<IWebElement> td1 = tr[i + 1].FindElements(By.TagName("td"));
                                        hdCounty.ConstructionType = hdCounty.ConstructionType + "*" + td1[2].Text;
                                        chClient.HighlightElement(td1[0]);
                                        chClient.HighlightElement(td1[2]);
                                        i++;
                                    }
                                }
                                else
                                    if (tSub.Text.Contains("Roofing Structure"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Roofing Structure", LogFileName, false);
                                    hdCounty.RoofShape = td[2].Text;
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[2]);
                                }
                                else
                                        if (tSub.Text.Contains("Roofing Cover"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Cover", LogFileName, false);
                                    hdCounty.RoofMaterial = td[2].Text;
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[2]);
                                }
                                else
                                            if (tSub.Text.Contains("Int Flooring"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Flooring", LogFileName, false);
                                    hdCounty.Flooring = td[2].Text;
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[2]);
                                    // Two consecutive flooring rows are joined with "*" in the
                                    // same way; the Flooring region later searches that text for
                                    // each kind name.
                                    if (tr[i + 1].Text.Contains("Int Flooring"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Additional Flooring Types", LogFileName, false);
                                        ReadOnlyCollection<IWebElement> td1 = tr[i + 1].FindElements(By.TagName("td"));
                                        hdCounty.Flooring = hdCounty.Flooring + "*" + td1[2].Text;
                                        chClient.HighlightElement(td1[0]);
                                        chClient.HighlightElement(td1[2]);
                                        i++;
                                    }
                                }
                                else
                                                if (tSub.Text.Contains("Air Cond"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Central Air Conditioner Details", LogFileName, false);
                                    // Only a value containing "Central" sets "Yes"; otherwise
                                    // CentralHeatAndAir is left untouched.
                                    if (td[2].Text.Contains("Central"))
                                    {
                                        hdCounty.CentralHeatAndAir = "Yes";
                                        chClient.HighlightElement(td[0]);
                                        chClient.HighlightElement(td[2]);
                                    }
                                }
                                else
                                                    if (tSub.Text.Contains("Heating Fuel"))
                                {

                                    if (td[2].Text.Contains("Electric"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Primary Heat Source", LogFileName, false);
                                        // The heat source is written to QRGlobals.ho, not to
                                        // hdCounty.
                                        QRGlobals.ho.PrimaryHeatSource = "Electric";
                                        chClient.HighlightElement(td[0]);
                                        chClient.HighlightElement(td[2]);
                                    }
                                }
                                else
                                                        if (tSub.Text.Contains("Baths"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName, false);
                                    // The count comes from the second cell and is parsed by the
                                    // same rules as in UseTheCondoWayOut, e.g. "2.500" gives two
                                    // full baths and one half bath.
                                    string bathCount = td[1].Text.Trim();
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[1]);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(bathCount))
                                        {
                                            if (bathCount.StartsWith("0"))
                                                bathCount = bathCount.Replace('0', ' ').Trim();
                                            if (bathCount.EndsWith("00"))
                                                bathCount = bathCount.Replace("00", "").Trim();

                                            if (bathCount.Contains("."))
                                            {
                                                string[] bathComponents = bathCount.Split('.');
                                                hdCounty.FullBathCount = bathComponents[0].Trim();
                                                if (hdCounty.FullBathCount != "0")
                                                {
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                }
                                                if (bathComponents[1] == "5")
                                                {
                                                    hdCounty.HalfBathCount = "1";
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                }
                                            }
                                            else
                                            {
                                                hdCounty.FullBathCount = bathCount;
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CF.LogLineError(ex, LogFileName);
                                    }
                                }
                                else


                                                            if (tSub.Text.Contains("Stories"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName, false);
                                    // Removes ".000", so "2.000" becomes "2". The Stories region
                                    // of CountySpecificTranslator handles other forms, and the
                                    // Structure Type region can replace this value.
                                    hdCounty.Stories = td[1].Text.Replace(".000", "").Trim();
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[1]);
                                }
                                else
                                                                if (tSub.Text.Contains("Rooms / Units"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Units", LogFileName, false);
                                    // The Structure Type region compares this value with "2" and
                                    // "3" to tell duplex from triplex.
                                    hdCounty.UnitsInBuilding = td[1].Text.Replace(".000", "").Trim();
                                    chClient.HighlightElement(td[0]);
                                    chClient.HighlightElement(td[1]);
                                }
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
        /// Searches by parcel when the filtered parcel number is ten characters long, and by
        /// address otherwise. It then waits for the results grid and sets wp from the grid's row
        /// count. Every path runs inside try blocks, so a failure leaves wp as it was.
        /// </summary>
        private void GetHouse()
        {
            try
            {
                CF.WaitUsingTicks(1);
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber) && 
                   (CF.GetNumbersOnly(hdCounty.ParcelNumber).Length == 10))
                   
                {
                    try
                    {
                        // Cuts the raw parcel number after its sixth character and passes each
                        // part through CF.GetNumbersOnly; the two parts fill the tbRE6 and tbRE4
                        // boxes.
                        string s1 = CF.GetNumbersOnly(hdCounty.ParcelNumber.Substring(0, 6));
                        string s2 = CF.GetNumbersOnly(hdCounty.ParcelNumber.Substring(6));
                        infoBox.Update(browser.SafehWnd(), "Finding House By Parcel..", LogFileName, false);
                        browser.TextBoxByIdSetValue("ctl00_cphBody_tbRE6", s1, "Highlight");
                        browser.TextBoxByIdSetValue("ctl00_cphBody_tbRE4", s2, "Highlight");
                        browser.ButtonByIdClick("ctl00_cphBody_bSearch", "Highlight");
                    }
                    catch (Exception ex)
                    {
                        CF.LogLineError(ex, LogFileName);
                    }
                }
                else
                {
                    try
                    {
                        // The address is typed only if the street-number box exists. Without that
                        // box no search is submitted, the grid wait below runs to its limit, and
                        // FindElement then throws into the outer catch.
                        StreetAddress clsAdd1 = new StreetAddress(hdCounty.Address);
                        browser.AttachToPageByURL("paopropertysearch.coj.net/Basic/Search.aspx");
                        infoBox.Update(browser.SafehWnd(), "Finding House By Address..", LogFileName, false);
                        if (browser.TextBoxByNameExists("ctl00$cphBody$tbStreetNumber"))
                        {
                            browser.TextBoxByIdSetValue("ctl00_cphBody_tbStreetNumber", clsAdd1.StreetNumber, "Highlight");
                            // The replacement is case-sensitive, e.g. "SAINT MARK" becomes "St
                            // MARK".
                            browser.TextBoxByIdSetValue("ctl00_cphBody_tbStreetName", clsAdd1.StreetName.Replace("SAINT", "St"), "Highlight");
                            if (!string.IsNullOrEmpty(hdCounty.Address2))
                            {
                                browser.TextBoxByIdSetValue("ctl00_cphBody_tbStreetUnit", hdCounty.Address2, "Highlight");
                            }

                            // The zip is typed whenever it is not null, even if it is empty; the
                            // unit is typed only when it is non-empty.
                            if (hdCounty.Zip != null)
                            {
                                browser.TextBoxByIdSetValue("ctl00_cphBody_tbZipCode", hdCounty.Zip, "Highlight");
                            }

                            browser.ButtonByIdClick("ctl00_cphBody_bSearch", "Highlight");
                            CF.WaitUsingTicks(3);
                        }
                    }
                    catch (Exception ex)
                    {
                        CF.LogLineError(ex, LogFileName);
                    }
                }
                if (browser is AutomateChrome chClient)
                {
                    dtNow = DateTime.Now;
                    // Polls until the results grid appears or CF.ElapsedTime of the start passes
                    // 15. If the grid never appears, FindElement below throws and wp is left
                    // unchanged.
                    while (chClient._driver.FindElements(By.Id("ctl00_cphBody_gridResults")).Count == 0 && CF.ElapsedTime(dtNow) < 15)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    IWebElement resultTableElement = chClient._driver.FindElement(By.Id("ctl00_cphBody_gridResults"));
                    var trElements = resultTableElement.FindElements(By.TagName("tr"));
                    // The row count includes the header row: one row means no match, two means a
                    // single match, and more means the user must pick one.
                    if (trElements.Count == 1)
                    {
                        infoBox.Update(browser.SafehWnd(), "Address Not Found", LogFileName, false);
                        // The message box is modal, so the lookup pauses until it is closed.
                        // hdCounty.Finished is then set.
                        MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.",
                                                "Address Not Found",
                                                MessageBoxButtons.OK);
                        Logging.writeLog("Address Not Found", LogFileName);
                        wp = false;
                        hdCounty.Finished = true;
                    }
                    else
                        if (trElements.Count == 2)
                    {
                        infoBox.Update(browser.SafehWnd(), "Found a Match. Clicking Parcel Link to Load Details..", LogFileName, false);
                        for (int i = 1; i < trElements.Count; i++)
                        {
                            // Clicks the first row that has exactly one link. If no row does,
                            // nothing is clicked, but wp is still set true.
                            if (trElements[i].FindElements(By.TagName("a")).Count == 1)
                            {
                                chClient.HighlightElement(trElements[i]);
                                trElements[i].FindElements(By.TagName("a"))[0].Click();
                                break;
                            }
                        }
                        wp = true;
                    }
                    else
                            if (trElements.Count > 2)
                    {
                        // Waits up to 45 for the user to open a parcel, which is detected when the
                        // propDetail_data element appears. wp is set true even when the wait runs
                        // out.
                        infoBox.Update(browser.SafehWnd(), "Multiple Addresses were Found. Please Select a Parcel to Continue..", LogFileName, true);
                        DateTime iTimer = DateTime.Now;
                        while (chClient._driver.FindElements(By.Id("propDetail_data")).Count == 0 && CF.ElapsedTime(iTimer) < 45)
                        {
                            CF.WaitUsingTicks(1);
                        }
                        wp = true;
                    }
                }

            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
      
        /// <summary>
        /// Reads the extra-features table from the second row on. Rows are matched on the exact
        /// trimmed text of the third cell, and values are taken from the seventh cell. Labels that
        /// match no case are ignored.
        /// </summary>
        private void GetExtraFeatures(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));
                for (int i = 1; i < tr.Count; i++)
                {
                    ReadOnlyCollection<IWebElement> td = tr[i].FindElements(By.TagName("td"));
                    if (td.Count > 2)
                    {
                        if (browser is  AutomateChrome chClient)
                        {
                            switch (td[2].Text.Trim())
                            {
                                case "Fireplace Masonry":
                                    chClient.HighlightElement(td[2]);
                                    chClient.HighlightElement(td[6]);
                                    // Stores the count with ".00" removed; the Fireplaces region
                                    // later turns it into "1", "2", "3" or "None".
                                    hdCounty.Fireplaces = td[6].Text.Trim().Replace(".00", "");
                                    break;
                                case "Deck Wooden":
                                    string s1 = td[6].Text.Trim().Replace(".00", "").Trim();
                                    // The area keeps only what CF.GetNumbersOnly returns. It is
                                    // appended next to any deck entries added by
                                    // GetPorchesAndMore.
                                    hdCounty.PorchDeckPatio.Add("Deck - Wood, " + CF.GetNumbersOnly(s1) + "sf");
                                    chClient.HighlightElement(td[2]);
                                    chClient.HighlightElement(td[6]);
                                    break;
                                case "Pool":
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Details", LogFileName, false);
                                    chClient.HighlightElement(td[2]);
                                    chClient.HighlightElement(td[6]);
                                    // "No Size Listed" makes Pool non-null, so the Pool region of
                                    // CountySpecificTranslator neither assigns a size class nor
                                    // sets "None".
                                    poolDetected = true;
                                    hdCounty.Pool = "No Size Listed";
                                    break;
                                case "Spa":
                                    infoBox.Update(browser.SafehWnd(), "Getting Spa Details", LogFileName, false);
                                    hdCounty.Jacuzzi = true;
                                    chClient.HighlightElement(td[2]);
                                    chClient.HighlightElement(td[6]);
                                    break;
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
        /// Reads the sub-area table from the second row on. The last row's third cell becomes
        /// SquareFeet. Every row, the last one included, is also matched on the exact text of its
        /// first cell, and its second-cell area is added to PorchDeckPatio or GarageList. Labels
        /// not listed are ignored.
        /// </summary>
        private void GetPorchesAndMore(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));
                for (int i = 1; i < tr.Count; i++)
                {
                    if (browser is  AutomateChrome chClient)
                    {
                        ReadOnlyCollection<IWebElement> td = tr[i].FindElements(By.TagName("td"));
                        // Whatever the last row's label is, its third cell becomes SquareFeet.
                        // This can replace the Base Area value from UseTheCondoWayOut, depending
                        // on which table comes first.
                        if (i == (tr.Count - 1))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName, false);
                            hdCounty.SquareFeet = td[2].Text.Trim();
                            chClient.HighlightElement(td[2]);
                        }
                        switch (td[0].Text.Trim())
                        {
                            case "Finished Open Porch":
                            case "Unfinished Open Porch":
                            case "Unfin Open Porch":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", LogFileName, false);
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(td[1].Text) + "sf");
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;
                            case "Finished Encl Porch":
                            case "Unfin Encl Porch":
                                infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", LogFileName, false);
                                // Finished and unfinished enclosed porches are both labelled
                                // "Enclosed - 100%".
                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + CF.GetNumbersOnly(td[1].Text) + "sf");
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;
                            case "Fin Screened Porch":
                            case "Unfin Det Scrn Porch":
                            case "Unfin Screened Porch":
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", LogFileName, false);
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(td[1].Text) + "sf");
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;
                            case "Finished Garage":
                            case "Unfinished Garage":
                            case "Unfin Garage":
                                infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", LogFileName, false);
                                // All attached garage labels, finished or not, produce the same
                                // "Attached" entry with true as the third argument.
                                hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(td[1].Text), true));
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;
                            case "Finished Det Garage":
                            case "Unfin Det Garage":
                                infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", LogFileName, false);
                                hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(td[1].Text), true));
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;
                            case "Deck":
                                infoBox.Update(browser.SafehWnd(), "Getting Deck Details", LogFileName, false);
                                hdCounty.PorchDeckPatio.Add("Deck - Wood, " + CF.GetNumbersOnly(td[1].Text) + "sf");
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;

                            case "Patio":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio Details", LogFileName, false);
                                hdCounty.PorchDeckPatio.Add("Patio - Open, " + CF.GetNumbersOnly(td[1].Text) + "sf");
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);

                                break;
                            case "Finished Carport":
                            case "Finished Det Carport":
                            case "Unfinished Carport":
                            case "Unfin Det Carport":
                                infoBox.Update(browser.SafehWnd(), "Getting Carport Details", LogFileName, false);
                                // All four carport labels, attached or detached, produce the same
                                // "Carport" entry.
                                hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(td[1].Text), true));
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
                                break;
                            case "Balcony":
                                infoBox.Update(browser.SafehWnd(), "Getting Balcony Details", LogFileName, false);
                                hdCounty.PorchDeckPatio.Add("Balcony - Wood , " + CF.GetNumbersOnly(td[1].Text.Trim()) + "sf");
                                chClient.HighlightElement(td[0]);
                                chClient.HighlightElement(td[1]);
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
       
        private void GetSalesInformation(IWebElement t)
        {
            try
            {
                // Hands the sales table to Ta_Bills.SalesTable together with the "Sale Date" and
                // "Sale Price" column labels; nothing is read when browser is not an
                // AutomateChrome.
                if (browser is  AutomateChrome chClient)
                    Ta_Bills.SalesTable(chClient, browser, infoBox, hdCounty, t, "Sale Date", "Sale Price", LogFileName);
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
        }
    }
}
