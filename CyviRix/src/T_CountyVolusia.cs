/*
 * Drives a Chrome session through a county property appraiser website to find one home by its
 * address. It copies the home's parcel, building, sale and add-on details into the shared hdCounty
 * record, then rewrites the county's raw wording into the application's standard answers.
 * NavigatePropertyAppraiser is the entry point: it clears the disclaimer, lets SearchPage type the
 * address and settle on a parcel by setting wp, and only then calls GetHouseDetails, which opens
 * the land, sales and permits tabs and hands each to a page reader. GetHouseDetails, Additions and
 * SalesPage find a label or date div and reach the values through NextSibling.
 * CountySpecificTranslator works separately on whatever the readers stored, and logs values it
 * cannot map. Steps that need the raw Selenium driver run only when the browser is an
 * AutomateChrome.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using OpenQA.Selenium;
using CyviRix.Automation;
using static CyviRix.QRGlobals;
using System.Text;

namespace CyviRix
{
    /// <summary>
    /// Declares none of the state it works on: browser, hdCounty, infoBox, LogFileName, CF and the
    /// wp flag come from the base class or the statically imported globals, and every method reads
    /// or writes them directly instead of passing values along.
    /// </summary>
    public sealed class T_CountyVolusia : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Separate log under the global logging folder for raw county values that no translator
        /// branch recognises. Each entry carries LogFileName, the raw value, the address and the
        /// zip. Exceptions go to LogFileName instead, so the two logs never mix.
        /// </summary>
        private string missAnswerLogFile = Path.Combine(QRGlobals.LoggingFolder, "MissingAppraiserFields.log");

        /// <summary>
        /// Forwards the client, the home record and the browser choice to the base unchanged;
        /// Chrome is the default, and with any other browser type the AutomateChrome casts below
        /// fail and most reading is skipped.
        /// </summary>
        public T_CountyVolusia(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome)
            : base(C, HDCounty, BrowserType)
        {
        }

        /// <summary>
        /// Constant for every instance; no lookup is involved.
        /// </summary>
        public override string CountyName
        {
            get
            {
                return "Volusia";
            }
        }

        /// <summary>
        /// Fixed start address including its fragment; nothing here depends on the home, because
        /// the address is typed into the page later by SearchPage.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://vcpa.vcgov.org/search/real-property#gsc.tab=0";
        }

        /// <summary>
        /// The steps must keep this order: disclaimer, short pause, search, then detail reading,
        /// because GetHouseDetails is reached only when SearchPage has set wp.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {

            // The disclaimer button is clicked only when it exists, so a page that opens without
            // it goes straight on to the search.
            if (browser.ButtonByIdExists("acceptDataDisclaimer"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Agree", LogFileName, false);
                browser.ButtonByIdClick("acceptDataDisclaimer", "Highlight");
            }

            // Two ticks give the page time to settle after the disclaimer click before SearchPage
            // counts the input boxes.
            CF.WaitUsingTicks(2);

            SearchPage();

            // wp is set by SearchPage once a parcel page is open or the user has been given time
            // to pick one; when it stays false nothing is read from the site.
            if (wp)
            {
                // Only reports reaching the summary page in the status box when a div with exactly
                // this text is present; the parcel value itself is read later in GetHouseDetails
                // and Additions.
                if (browser.DivByTextExists("Parcel ID:"))
                {
                    infoBox.Update(browser.SafehWnd(), "Summary Page", LogFileName, false);
                    var Parcel = DivByIdGetDiv("Parcel ID:", browser);

                }

                // The cast is needed because the table count and the detail reading use the raw
                // Selenium driver; for other browser types the method ends here with hdCounty
                // unchanged.
                var newBrowser = browser as AutomateChrome;
                if (newBrowser != null)
                {
                    // Details are read only when at least one table element is on the page; a page
                    // without tables leaves hdCounty untouched.
                    if (newBrowser._driver.FindElements(By.TagName("table")).Count > 0)
                    {
                        GetHouseDetails();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the parcel number and property use from the summary page, then opens the land,
        /// sales and permits tabs in that order. Each tab is clicked, given one tick, re-attached
        /// by URL and parsed only when it shows at least one h5 heading. The three blocks are
        /// independent, so a missing land button does not stop the sales or permits steps.
        /// </summary>
        private void GetHouseDetails()
        {
            var newBrowser = browser as AutomateChrome;
            if (newBrowser != null)
            {
                // Scans every div on the page in document order. A label div is matched by its
                // exact text, and its value is the element NextSibling returns for it. For
                // example, divs "Parcel ID:", "12-34-56", then later "Property Use:", "0100 SINGLE
                // FAMILY" give ParcelNumber "12-34-56" and StructureType "0100 SINGLE FAMILY". The
                // StructureType text stays raw until CountySpecificTranslator maps it.
                ReadOnlyCollection<IWebElement> divTags = newBrowser._driver.FindElements(By.TagName("div"));
                for (int i = 0; i < divTags.Count; i++)
                {
                    // Empty divs are skipped. The label comparisons below use the untrimmed text
                    // and are case-sensitive, so a label with surrounding spaces is not matched
                    // here, unlike in Additions, which trims first.
                    if (!String.IsNullOrEmpty(divTags[i].Text))
                    {
                    if (divTags[i].Text.Equals("Parcel ID:"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName, false);
                        newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                        // NextSibling is called twice, once to highlight and once to read, so the
                        // value element is looked up again rather than reused.
                        hdCounty.ParcelNumber = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim();
                    }

                        if (divTags[i].Text.Equals("Property Use:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName, false);
                            newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                            // The scan stops at property use, so a "Parcel ID:" label that comes
                            // after it in the page is never read here.
                            hdCounty.StructureType = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim();
                            break;
                        }
                    }
                }

                // The land tab is opened by button id; after the click the session re-attaches to
                // the site's page by URL, so the h5 check and ResidentialPage look at the tab that
                // was just opened.
                if (browser.ButtonByIdExists("land-btn"))  //Residential & Commercial
                {
                    browser.ButtonByIdClick("land-btn", "Highlight");
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL("vcgov.org", 1);
                    // newBrowser is known to be non-null here because the whole block sits inside
                    // the earlier null check.
                    if (newBrowser._driver.FindElements(By.TagName("h5")).Count > 0)
                        ResidentialPage();
                }

                //Sales Page
                if (browser.ButtonByIdExists("sales-btn"))  //Residential & Commercial
                {
                    // Same click, wait and re-attach sequence as the land tab, but the click is
                    // made without the highlight argument.
                    browser.ButtonByIdClick("sales-btn");
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL("vcgov.org", 1);
                    if (newBrowser._driver.FindElements(By.TagName("h5")).Count > 0)
                       SalesPage();
                }

                //Permits Page
                if (browser.LinkByTextExists("Permits"))  //Residential & Commercial
                {
                    // The permits tab is found by its link text rather than by a button id, unlike
                    // the other two tabs.
                    browser.LinkByTextClick("Permits");
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL("vcgov.org", 1);
                    if (newBrowser._driver.FindElements(By.TagName("h5")).Count > 0)
                        PermitsPage();
                }
            }
        }

        /// <summary>
        /// Empty override: no informational message is shown for this county.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Rewrites the raw hdCounty values in place into the application's standard answers. Each
        /// field has its own try block, so an exception in one is logged to LogFileName and the
        /// later fields are still translated. The method returns true even when a block failed.
        /// Because values are replaced in place, a second call sees already-translated text: for
        /// example "Gable" contains no "GABLE" under the case-sensitive Contains, and it would be
        /// logged as missing.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            //WallConstruction
            try
            {
                // An empty or null Construction skips the whole wall section, leaving
                // ConstructionType and the split masonry and frame fields as they were.
                if (!String.IsNullOrEmpty(hdCounty.Construction))
                {
                    string WallsString = hdCounty.Construction;
                    // A '*' marks a list of several wall materials; without one, the single
                    // description is matched by substring below, and with one each part is matched
                    // exactly in the switch further down.
                    if (!WallsString.Contains("*"))
                    {
                        // This check starts the chain below, so a later phrase or the final else
                        // only runs when it does not match.
                        if (WallsString.Contains("ALUMINUM SIDING"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Aluminum Siding";
                        }
                        else if (WallsString.Contains("COMMON BRICK") || WallsString.Contains("CINDER BLOCK"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block";
                        }
                        else if (WallsString.Contains("CONCRETE BLOCK STUCCO") || WallsString.Contains("C B STUCCO"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                        }
                        else if (WallsString.Contains("WOOD ON SHEATHING OR PLYWOOD"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                        }
                        else if (WallsString.Contains("TILE OR WOOD FRAME STUCCO"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                        }
                        else if (WallsString.Contains("ASBESTOS SHINGLE"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame";
                        }
                        else if (WallsString.Contains("VINYL SIDING") || WallsString.Contains("SIDING - VINYL"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Vinyl Siding";
                        }
                        else if (WallsString.Contains("SINGLE SIDING, WOOD FRAME, NO SHEAThING") ||
                                   WallsString.Contains("PREFAB WOOD PANEL") || WallsString.Contains("CEDAR OR REDWOOD SIDING"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Wood Siding";
                        }
                        else if (WallsString.Contains("WOOD"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Wood Siding";
                        }
                        else
                        {
                            // Unmatched text is logged with the address and zip. The raw text is
                            // copied into ConstructionType, and Construction keeps the same raw
                            // text.
                            Logging.writeLog(LogFileName + " Missing answer for Wall Construction - " + WallsString
                                                     + " " + hdCounty.Address + " " + hdCounty.Zip, missAnswerLogFile);
                            hdCounty.ConstructionType = WallsString; // until more information can be found
                        }
                    }
                    else
                    {
                        // Split keeps every piece, so "VINYL SIDING*" yields "VINYL SIDING" and an
                        // empty string. The empty piece and any piece with surrounding spaces
                        // match no case and are logged as missing.
                        string[] Walls = WallsString.Split('*');
                        foreach (string Wall in Walls)
                        {
                            // A part is treated as the first material whenever ConstructionType is
                            // still empty. An unrecognised leading part therefore leaves it empty,
                            // and the next part takes over: in "STUCCO*VINYL SIDING", "STUCCO" is
                            // logged and "VINYL SIDING" sets Frame / Vinyl Siding.
                            if(String.IsNullOrEmpty(hdCounty.ConstructionType))  // first time through
                            {
                                switch (Wall)
                                {
                                    case "COMMON BRICK":
                                    case "CONCRETE OR CINDER BLOCK": 
                                        hdCounty.ConstructionType  = "Masonry";
                                        hdCounty.Construction = "Concrete Block";
                                        break;
                                    case "CONCRETE BLOCK STUCCO": 
                                        hdCounty.ConstructionType = "Masonry";
                                        hdCounty.Construction = "Concrete Block - Stucco";
                                        break;
                                    case "WOOD ON SHEATING OR PLYWOOD": 
                                        hdCounty.ConstructionType = "Frame";
                                        hdCounty.Construction = "Frame - Stucco";
                                        break;
                                    case "TILE OR WOOD FRAME STUCCO": 
                                        hdCounty.ConstructionType = "Frame";
                                        hdCounty.Construction = "Frame - Stucco";
                                        break;
                                    case "ASBESTOS SHINGLE": 
                                        hdCounty.ConstructionType = "Frame";
                                        hdCounty.Construction = "Frame";
                                        break;
                                    case "VINYL SIDING": 
                                        hdCounty.ConstructionType = "Frame";
                                        hdCounty.Construction = "Vinyl Siding";
                                        break;
                                    case "SINGLE SIDING, WOOD FRAME, NO SHEATING":
                                    case "PREFAB WOOD PANEL":
                                    case "CEDAR OR REDWOOD SIDING":
                                        hdCounty.ConstructionType = "Frame";
                                        hdCounty.Construction = "Wood Siding";
                                        break;
                                    default:
                                        Logging.writeLog(LogFileName + " Missing answer for Wall Construction -" + Wall
                                                                 + " " + hdCounty.Address + " " + hdCounty.Zip, missAnswerLogFile);
                                        break;
                                }
                            }
                            else
                            {
                                // Later parts only change the record when they belong to the other
                                // family. For "CONCRETE BLOCK STUCCO*VINYL SIDING", the first part
                                // gives Masonry / Concrete Block - Stucco. The second finds no
                                // "Frame" in ConstructionType and sets Mixed Masonry-Frame, with
                                // MasonryConstruction "Concrete Block - Stucco", FrameConstruction
                                // "Vinyl Siding" and Construction "Masonry 67% - Frame 33%". A
                                // third part sees both words in "Mixed Masonry-Frame" and changes
                                // nothing.
                                switch (Wall)
                                {
                                    case "COMMON BRICK":
                                    case "CONCRETE OR CINDER BLOCK":
                                        // A masonry part after a frame first part moves the
                                        // earlier Construction into FrameConstruction before
                                        // overwriting Construction. The assignments must keep this
                                        // order or the frame description is lost.
                                        if (!hdCounty.ConstructionType.Contains("Masonry"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.FrameConstruction = hdCounty.Construction;
                                            hdCounty.MasonryConstruction = "Concrete Block";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    case "CONCRETE BLOCK STUCCO":
                                        if (!hdCounty.ConstructionType.Contains("Masonry"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.FrameConstruction = hdCounty.Construction;
                                            hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    case "WOOD ON SHEATING OR PLYWOOD":
                                        // The mirror of the masonry cases: the earlier masonry
                                        // Construction is saved into MasonryConstruction first,
                                        // then the frame label is set.
                                        if (!hdCounty.ConstructionType.Contains("Frame"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.MasonryConstruction = hdCounty.Construction ;
                                            hdCounty.FrameConstruction = "Frame";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    case "TILE OR WOOD FRAME STUCCO":
                                        if (!hdCounty.ConstructionType.Contains("Frame"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.MasonryConstruction = hdCounty.Construction;
                                            hdCounty.FrameConstruction = "Frame - Stucco";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    case "ASBESTOS SHINGLE":
                                        if (!hdCounty.ConstructionType.Contains("Frame"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.MasonryConstruction = hdCounty.Construction;
                                            hdCounty.FrameConstruction = "Frame";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    case "VINYL SIDING":
                                        if (!hdCounty.ConstructionType.Contains("Frame"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.MasonryConstruction = hdCounty.Construction;
                                            hdCounty.FrameConstruction = "Vinyl Siding";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    case "SINGLE SIDING, WOOD FRAME, NO SHEATING":
                                    case "PREFAB WOOD PANEL":
                                        if (!hdCounty.ConstructionType.Contains("Frame"))
                                        {
                                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                                            hdCounty.MasonryConstruction = hdCounty.Construction;
                                            hdCounty.FrameConstruction = "Wood Siding";
                                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                                        }
                                        break;
                                    default:
                                        Logging.writeLog(LogFileName + " Missing answer for Wall Construction -" + Wall
                                                                 + " " + hdCounty.Address + " " + hdCounty.Zip, missAnswerLogFile);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the main LogFileName, not to the missing-answer log, and the
                // structure type section below still runs.
                Logging.writeLog("Error in Translator WallConstruction:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //StructureType
            try
            {
                // Matches either the numeric use code or the words, checked in this order, and
                // sets Families to "1" for each recognised type. For example, "0100 SINGLE FAMILY"
                // becomes "Single Family". Unrecognised uses keep their raw text and, unlike the
                // other sections, are not logged.
                if (!String.IsNullOrEmpty(hdCounty.StructureType))
                {
                    string StructureType = hdCounty.StructureType;
                    if (StructureType.Contains("0100") || StructureType.Contains("SINGLE FAMILY"))
                    {
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                    }
                    else if (StructureType.Contains("0200") || StructureType.Contains("MOBILE"))
                    {
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                    }
                    else if (StructureType.Contains("0400") || StructureType.Contains("CONDOMINIUM"))
                    {
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator Pool:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //Pool
            try
            {
                if (!String.IsNullOrEmpty(hdCounty.PoolSqFt))
                {
                    // Values up to and including 600 fall into the smaller bucket and anything
                    // above into the large one. For example, 450 gives "Inground - 300 - 600 sq.
                    // ft." and 601 gives "Inground - large > 600 sq. ft.". The else-if condition
                    // is always true when it is reached.
                    int PoolSize = CF.ConvertStringToInteger(hdCounty.PoolSqFt);

                    if (PoolSize <= 600)
                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                    else if (PoolSize > 600)
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator Pool:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //RoofShape
            try
            {
                // GABLE is tested before HIP, so a combined description such as "HIP/GABLE"
                // becomes "Gable". Unmatched shapes keep their raw text and are logged with the
                // address.
                if (!String.IsNullOrEmpty(hdCounty.RoofShape))
                {
                    string RoofShape = hdCounty.RoofShape;
                    if (RoofShape.Contains("GABLE"))
                    {
                        hdCounty.RoofShape = "Gable";
                    }
                    else if (RoofShape.Contains("HIP"))
                    {
                        hdCounty.RoofShape = "Hip";
                    }
                    else if (RoofShape.Contains("FLAT"))
                    {
                        hdCounty.RoofShape = "Flat";
                    }
                    else
                    {
                        Logging.writeLog(LogFileName + " Missing answer for Roof Shape -" + hdCounty.RoofShape
                                                 + " " + hdCounty.Address + " " + hdCounty.Zip, missAnswerLogFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator Roofshape:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //RoofMaterial
            try
            {
                if (!String.IsNullOrEmpty(hdCounty.RoofMaterial))
                {
                    string RoofMaterial = hdCounty.RoofMaterial;
                    // The stem "ASPHALT SHINGL" covers both "SHINGLE" and "SHINGLES"; METAL is
                    // tested before CONCRETE TILE, so the first phrase found in a mixed
                    // description decides the result.
                    if (RoofMaterial.Contains("ASPHALT SHINGL"))
                    {
                        hdCounty.RoofMaterial = "Composite Shingle";
                    }
                    else if (RoofMaterial.Contains("METAL"))
                    {
                        hdCounty.RoofMaterial = "Metal";
                    }
                    else if (RoofMaterial.Contains("CONCRETE TILE"))
                    {
                        hdCounty.RoofMaterial = "Tile-Concrete";
                    }
                    else
                    {
                        Logging.writeLog(LogFileName + " Missing answer for Roof Material -" + hdCounty.RoofMaterial
                                                  + " " + hdCounty.Address + " " + hdCounty.Zip, missAnswerLogFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator Roof Material:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //FoundationType
            try
            {
                if (!String.IsNullOrEmpty(hdCounty.FoundationType))
                {
                    string Foundation = hdCounty.FoundationType;
                    // Both slab and block foundations map to "Slab", and both pier wordings map to
                    // "Piers (elevated)"; any other text stays raw and is logged.
                    if (Foundation.Contains("CONCRETE SLAB") || Foundation.Contains("CONCRETE BLOCK"))
                    {
                        hdCounty.FoundationType = "Slab";
                    }
                    else if (Foundation.Contains("BRICK PIERS") || Foundation.Contains("WOOD CONCRETE/PIERS"))
                    {
                        hdCounty.FoundationType = "Piers (elevated)";
                    }
                    else
                    {
                        Logging.writeLog(LogFileName + " Missing answer for Foundation -" + hdCounty.FoundationType
                                                 + " " + hdCounty.Address + " " + hdCounty.Zip, missAnswerLogFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator Foundation:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //Flooring
            try
            {
                if (!String.IsNullOrEmpty(hdCounty.Flooring))
                {
                    string Flooring = hdCounty.Flooring;
                    // Only the first matching branch sets a percentage. For example, "CERAMIC
                    // TILE/CARPET" gives Tile "100" and leaves Carpet unset. "COMBINATION" splits
                    // 50/50 between carpet and tile, and unmatched flooring is neither changed nor
                    // logged.
                    if (Flooring.Contains("CERAMIC TILE"))
                    {
                        hdCounty.Tile = "100";
                    }
                    else if (Flooring.Contains("CARPET"))
                    {
                        hdCounty.Carpet = "100";
                    }
                    else if (Flooring.Contains("HARDWOOD"))
                    {
                        hdCounty.Hardwood = "100";
                    }
                    else if (Flooring.Contains("VINYL"))
                    {
                        hdCounty.Vinyl = "100";
                    }
                    else if (Flooring.Contains("COMBINATION"))
                    {
                        hdCounty.Carpet = "50";
                        hdCounty.Tile = "50";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator Flooring:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            //FullBathType
            try
            {
                // Any non-empty count sets the builders-grade type, a count of "0" included, since
                // the text is not inspected.
                if (!String.IsNullOrEmpty(hdCounty.FullBathCount))
                {
                    hdCounty.FullBathType = "Full Builders Grade";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator BathTypeFull:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }

            //HalfBathType
            try
            {
                // Unlike the full-bath rule, a half-bath count of exactly "0" leaves HalfBathType
                // unchanged.
                if (!String.IsNullOrEmpty(hdCounty.HalfBathCount))
                {
                    var HalfBath = hdCounty.HalfBathCount;
                    if (!String.IsNullOrEmpty(HalfBath))
                        if (HalfBath != "0")
                            hdCounty.HalfBathType = "Half Builders Grade";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in Translator BathTypeHalf:" + ex.Message + " " + ex.StackTrace, LogFileName);
            }
            // Runs outside any try block. Only the exact text "0" becomes "None", and a null
            // Fireplaces simply fails the comparison.
            if (hdCounty.Fireplaces == "0")
                hdCounty.Fireplaces = "None";

            // Always reports success; failures inside the sections show up only in the logs.
            return true;
        }

        /// <summary>
        /// Reports the land and buildings step in the status box, then hands the reading to
        /// Additions.
        /// </summary>
        private void ResidentialPage()
        {
            infoBox.Update(browser.SafehWnd(), "Land & Buildings", LogFileName, false);

            IWebElement Residential = DivByIdGetDiv("residential", browser);
            Residential = DivByIdGetDiv("commercial", browser);
            Additions(Residential);
        }

        /// <summary>
        /// Returns the first element with the given id, or null when there is none or the browser
        /// is not an AutomateChrome. FindElements is checked first because Selenium's FindElement
        /// throws NoSuchElementException on a missing id, while FindElements returns an empty
        /// collection.
        /// </summary>
        private IWebElement DivByIdGetDiv(string identifier, IAutomateBrowser browser)
        {
            IWebElement Row = null;
            AutomateChrome newBrowser = browser as AutomateChrome;
            if (newBrowser != null)
            {
                ReadOnlyCollection<IWebElement> Elements = newBrowser._driver.FindElements(By.Id(identifier));
                if (Elements.Count > 0)
                {
                    Row = newBrowser._driver.FindElement(By.Id(identifier));
                    return Row;
                }
            }
            return Row;
        }

        /// <summary>
        /// Takes the first div in the sales section, in document order, whose text parses as a
        /// date, and treats it as the start of a sale row. The sibling chain after it is date,
        /// record link, first party, second party, price. For example, "01/15/2020" followed by a
        /// price div "$250,000" stores the date as a short date string and the digits
        /// CF.GetNumbersOnly extracts from the price. After the first date the loop breaks, even
        /// when the browser is not an AutomateChrome and nothing was written.
        /// </summary>
        private void SalesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Sales Page", LogFileName, false);
            IWebElement SalesTable = DivByIdGetDiv("section-sales", browser);

            DateTime dt = new DateTime();
            // The section's div list is fetched again on every pass, for the bound and for the row
            // alike.
            for (int i = 0; i < SalesTable.FindElements(By.TagName("div")).Count; i++)
            {
                IWebElement row = SalesTable.FindElements(By.TagName("div"))[i];
                // Parsing uses the current culture, so both which div texts count as dates and the
                // format PurchaseDate gets depend on the machine's regional settings.
                if(DateTime.TryParse(row.Text,out dt))
                {
                    var newBrowser = browser as AutomateChrome;
                    if (newBrowser != null)
                    {
                        hdCounty.PurchaseDate = dt.ToShortDateString();
                        IWebElement linkrecord = newBrowser.NextSibling(row, 1);
                        IWebElement Party1 = newBrowser.NextSibling(linkrecord, 1);
                        IWebElement Party2 = newBrowser.NextSibling(Party1, 1);
                        IWebElement price1 = newBrowser.NextSibling(Party2, 1);
                        hdCounty.PurchasePrice = CF.GetNumbersOnly(price1.Text.Trim());

                        newBrowser.HighlightElement(row);
                        newBrowser.HighlightElement(price1);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Walks every div on the current page and switches on its trimmed text. The value is taken
        /// from the element NextSibling returns for the matched label. Scalar fields such as
        /// Stories or YearBuilt are overwritten by each later match, while porches, decks, patios,
        /// garages and carports are appended. A label that appears twice therefore adds two list
        /// entries.
        /// </summary>
        private void Additions(IWebElement buildingDiv)
        {
            var newBrowser = browser as AutomateChrome;
            if (newBrowser != null)
            {
                ReadOnlyCollection<IWebElement> divTags = newBrowser._driver.FindElements(By.TagName("div"));
                for (int i = 0; i < divTags.Count; i++)
                {
                    if (!String.IsNullOrEmpty(divTags[i].Text))
                    {
                        string tagText = divTags[i].Text.Trim();
                        // The switch is exact and case-sensitive after trimming; text that matches
                        // no label is ignored without logging, unlike in the translator.
                        switch (tagText)
                        {
                            case "Parcel ID:":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.ParcelNumber = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;
                            
                            case "# Stories:":
                                infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.Stories = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;
                            
                            case "Year Built:":
                            case "Year Built / Eff Year:":
                                infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.YearBuilt = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            case "Floor Type:":
                                infoBox.Update(browser.SafehWnd(), "Getting Flooring", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.Flooring = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            case "Total SFLA:":
                                infoBox.Update(browser.SafehWnd(), "Getting Squarefeet Count", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                // Commas are removed, so "1,850" is stored as "1850".
                                hdCounty.SquareFeet = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString().Replace(",", "").Trim();
                                break;

                            case "Exterior Wall:":
                                infoBox.Update(browser.SafehWnd(), "Getting Construction Type", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.Construction = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            case "Foundation:":
                                infoBox.Update(browser.SafehWnd(), "Getting Foundation Type", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.FoundationType = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            case "HVAC:":
                                infoBox.Update(browser.SafehWnd(), "Getting Foundation Type", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                // Any value containing a capital "Y" becomes "Yes"; anything else,
                                // such as "N", is kept as read.
                                hdCounty.CentralHeatAndAir = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                if (hdCounty.CentralHeatAndAir.Contains("Y"))
                                    hdCounty.CentralHeatAndAir = "Yes";
                                break;

                            case "Roof Cover:":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.RoofMaterial = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            case "Roof Type:":
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.RoofShape = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            case "Heat Source:":
                                infoBox.Update(browser.SafehWnd(), "Getting Heat Source", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                hdCounty.PrimaryHeatSource = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                break;

                            // A count of exactly "0" is skipped, so HalfBathCount and HalfBathType
                            // keep whatever they held before.
                            case "2 Fixture Baths:":
                                if (newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString() != "0")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Half Bath Count", LogFileName, false);
                                    newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                    hdCounty.HalfBathCount = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                }
                                break;

                            case "3 Fixture Baths:":
                            case "4 Fixture Baths:":
                            case "5 Fixture Baths:":
                            case "6 Fixture Baths:":
                            case "7 Fixture Baths:":
                                // The five full-bath labels share one field and each non-zero
                                // match overwrites it. For example, "3 Fixture Baths:" 2 followed
                                // by "4 Fixture Baths:" 1 leaves FullBathCount "1", not 3.
                                if (newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString() != "0")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Full Bath Count", LogFileName, false);
                                    newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                    hdCounty.FullBathCount = newBrowser.NextSibling(divTags[i], 1, "").Text.Trim().ToString();
                                    hdCounty.FullBathType = "Full Builders Grade";
                                }
                                break;

                            //Porch-Deck-Patio
                            case "Porch, Open Finished":
                            case "Porch, Open Unfinished":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                // The area is reduced to digits by CF.GetNumbersOnly and wrapped
                                // in a fixed format, so 240 becomes "Porch - Open , 240sf".
                                var PorchOpenFin = "Porch - Open , " + CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()) + "sf";
                                hdCounty.PorchDeckPatio.Add(PorchOpenFin);
                                break;

                            case "FOP - PORCH, OPEN FINISHED":
                            case "UOP - PORCH, OPEN UNFINISHED":
                                infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName, false);
                                // For these coded labels the area sits two siblings away: the
                                // first sibling is stepped over and only the second is highlighted
                                // and read.
                                IWebElement UnitNoPorchOpenUnfin = newBrowser.NextSibling(divTags[i], 1);
                                IWebElement PorchOpenUnfin = newBrowser.NextSibling(UnitNoPorchOpenUnfin, 1);
                                newBrowser.HighlightElement(PorchOpenUnfin);
                                string PorchOpenUnfinEntry = "Porch - Open , " + CF.GetNumbersOnly(PorchOpenUnfin.Text.Trim()) + "sf";
                                hdCounty.PorchDeckPatio.Add(PorchOpenUnfinEntry);
                                break;

                            case "Porch, Screened Finished":
                            case "Porch, Screened Unfinished":
                            case "Porch, Screen Unfinished":
                            case "Porch, Screen Finished":
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                var PorchScreened = "Porch - Screened , " + CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()) + "sf";
                                hdCounty.PorchDeckPatio.Add(PorchScreened);
                                break;

                            case "Finished Enclosed Porch":
                            case "Unfinished Enclosed Porch":
                            case "Vinyl Enclosed Porch":
                                infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                // Enclosed porches of every listed kind are recorded as fully
                                // enclosed, with the fixed "100%" in the text.
                                var PorchEnclosed = "Porch - Enclosed - 100% , " + CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()) + "sf";
                                hdCounty.PorchDeckPatio.Add(PorchEnclosed);
                                break;

                            case "Wood Deck":
                                infoBox.Update(browser.SafehWnd(), "Getting Wood Deck", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                var WoodDeck = "Deck - Wood , " + CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()) + "sf";
                                hdCounty.PorchDeckPatio.Add(WoodDeck);
                                break;

                            case "Patio":
                                infoBox.Update(browser.SafehWnd(), "Getting Patio", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                var Patio = "Patio - Open , " + CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()) + "sf";
                                hdCounty.PorchDeckPatio.Add(Patio);
                                break;

                            case "Finished Garage":
                            case "Unfinished Garage":
                                infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                // Finished and unfinished garages are both recorded as "Attached",
                                // with the digits of their area and the third constructor argument
                                // set to true.
                                var garage = new Garages("Attached", CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()), true);
                                hdCounty.GarageList.Add(garage);
                                break;

                            case "Carport, Finished":
                            case "Carport, Unfinished":
                                infoBox.Update(browser.SafehWnd(), "Getting Carport", LogFileName, false);
                                newBrowser.HighlightElement(newBrowser.NextSibling(divTags[i], 1, ""));
                                // Carports use the same Garages type and list as garages, told
                                // apart only by the "Carport" kind.
                                var carport = new Garages("Carport", CF.GetNumbersOnly(newBrowser.NextSibling(divTags[i], 1, "").Text.Trim()), true);
                                hdCounty.GarageList.Add(carport);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the permits step in the status box and looks up the permit summary element by
        /// its id.
        /// </summary>
        private void PermitsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Permits Page", LogFileName, false);
            IWebElement PermitsList = DivByIdGetDiv("permitSummary", browser);

        }
        /// <summary>
        /// Types the home's address into the site and decides when a parcel is open by setting wp.
        /// There are three outcomes. If a "Summary" link appears, the property was found. If a
        /// results table with two to four rows appears, neighbouring rows are compared. Otherwise
        /// the user is asked to pick an address by hand.
        /// </summary>
        private void SearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Searching For Property. . .", LogFileName, false);
            // CF.ParseAddress splits the stored address into number, direction, name and type
            // parts.
            StreetAddress sa = CF.ParseAddress(hdCounty.Address);
            StringBuilder addressBuilder = new StringBuilder();


            if (!String.IsNullOrWhiteSpace(sa.StreetNumber))
                addressBuilder.Append(sa.StreetNumber + " ");
            if (!String.IsNullOrWhiteSpace(sa.PreStreetDirection))
                addressBuilder.Append(sa.PreStreetDirection + " ");
            if (!String.IsNullOrWhiteSpace(sa.StreetName))
                addressBuilder.Append(sa.StreetName + " ");
            if (sa.StreetType == "AVE")
                sa.StreetType = "AV";
            if (!String.IsNullOrWhiteSpace(hdCounty.Address2))
                addressBuilder.Append(hdCounty.Address2 + "-");
            if (!String.IsNullOrWhiteSpace(sa.StreetType))
                if (sa.StreetType != "RUN" && sa.StreetType != "TRL")
                    addressBuilder.Append(sa.StreetType +  " ");
            CF.WaitUsingTicks(1);


            var newBrowser = browser as AutomateChrome;
            if (newBrowser != null)
            {
                ReadOnlyCollection<IWebElement> inputBoxes = newBrowser._driver.FindElements(By.TagName("input"));
                // The address goes into the third input box on the page. With fewer than three
                // inputs nothing is typed, and the checks below run against the page as it is.
                if (inputBoxes.Count > 2)
                {
                    inputBoxes[2].SendKeys(hdCounty.Address);
                    CF.WaitUsingTicks(1);
                }

                // A "Summary" link after typing means the site went straight to a single property.
                if (browser.LinkByTextExists("Summary"))
                {
                    infoBox.Update(browser.SafehWnd(), "Property Found", LogFileName, false);
                    wp = true;
                }
                else
                {
                    // The table is handled only when it has two to four tr rows in all. The outer
                    // loop runs rows.Count minus 2 passes, so 3 rows give one pass, 4 give two and
                    // 2 give none, which leaves wp false and falls through to the manual choice
                    // below.
                    if (newBrowser._driver.FindElements(By.Id("datatable")).Count > 0)
                    {
                        IWebElement Datatablebody = newBrowser._driver.FindElement(By.Id("datatable"));
                        ReadOnlyCollection<IWebElement> rows = Datatablebody.FindElements(By.TagName("tr"));
                        if(rows.Count >1 && rows.Count < 5)
                        {
                        for (var i = 2; i < rows.Count; i++)
                        {
                            if (Datatablebody.FindElements(By.TagName("tbody")).Count > 0)
                            {
                                IWebElement tbody = Datatablebody.FindElement(By.TagName("tbody"));
                                if (tbody.FindElements(By.TagName("tr")).Count > 0)
                                {
                                    ReadOnlyCollection<IWebElement> rowElements = tbody.FindElements(By.TagName("tr"));
                                    for (int k = 0; k < rowElements.Count; k++)
                                    {
                                        if (k + 1 < rowElements.Count)
                                        {
                                            // The parcel id is taken as the first 18 characters of
                                            // each row's text. Each row must therefore have at
                                            // least 18 characters, or Substring throws. Equal ids
                                            // in neighbouring rows mean both rows are the same
                                            // parcel, so the first row is selected and the view
                                            // button opens it.
                                            string row2ParcelID = rowElements[k + 1].Text.Substring(0, 18);
                                            string row1ParcelID = rowElements[k].Text.Substring(0, 18);
                                            if (row1ParcelID == row2ParcelID)
                                            {
                                                rowElements[k].Click();
                                                infoBox.Update(browser.SafehWnd(), "Found a Match, Both Rows are for the Same Parcel..." +
                                                    " Opening Parcel Now... Stand By", LogFileName, false);
                                                CF.WaitUsingTicks(3);
                                                browser.ButtonByValueClick("View Selected Parcel(s)");
                                                CF.WaitUsingTicks(2);
                                                wp = true;
                                                break;
                                            }
                                            else
                                            {
                                                // When two neighbouring rows differ, the user must
                                                // pick a parcel by hand. The wait ends when the
                                                // table is gone or after 45 elapsed units, whichever
                                                // comes first. `wp` is set either way. Once the
                                                // table is gone its rows are stale, so the scan
                                                // stops there; otherwise it goes on to the next pair.
                                                infoBox.Update(browser.SafehWnd(), "Please Select a Parcel to Proceed.", LogFileName, true);
                                                DateTime Start = new DateTime();
                                                Start = DateTime.Now;
                                                while (browser.TableByIdExists("datatable") && CF.ElapsedTime(Start) < 45)
                                                    CF.WaitUsingTicks(1);
                                                wp = true;
                                                if (!browser.TableByIdExists("datatable"))
                                                    break;
                                            }
                                        }
                                    }
                                }

                                // Stops the outer passes as soon as a parcel was opened or the
                                // timed manual wait has run.
                                if (wp)
                                    break;
                            }
                        }
                       }
                    }

                    // Last fallback: no row pair settled the choice. The wait has no time limit
                    // and ends only when the results table is gone or a "Summary" link appears. wp
                    // is then set to true regardless of which condition ended it.
                    if(!wp)
                    {
                            infoBox.Update(browser.SafehWnd(), "Multiple Addresses found.  Please select the correct address to continue", LogFileName, true);
                        while (browser.TableByIdExists("datatable") && !browser.LinkByTextExists("Summary"))
                            CF.WaitUsingTicks(1);
                        wp = true;
                    }
                }
            }
        }
    }
}
