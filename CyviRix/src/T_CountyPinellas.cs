/*
 * Automates the Pinellas County property appraiser site to find one home and copy its property
 * facts into the shared home record. NavigatePropertyAppraiser first waits for the search box,
 * then calls FindHome to search by parcel number or address and land on a property-details window,
 * and only if that sets wp does it call GetPropertyDetails. GetPropertyDetails reads a few
 * page-level fields and then hands each table, recognised by its first row's text, to one of the
 * Get* readers, which store raw site text in hdCounty or QRGlobals.ho. CountySpecificTranslator
 * then rewrites that raw text into the application's own vocabulary. A pool with no size found
 * while reading is remembered in poolDetected so DisplayInformationalMessage can warn the user
 * afterwards.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using OpenQA.Selenium.Support.Extensions;

namespace CyviRix
{
    /// <summary>
    /// Scraping code here runs only when the browser is an AutomateChrome; with any other browser
    /// type each chromeDriver-guarded block is skipped, so nothing is read from those tables.
    /// </summary>
    public sealed class T_CountyPinellas : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Set by GetExtraFeatures when a POOL row is seen, cleared at the start of every
        /// NavigatePropertyAppraiser run, and read by DisplayInformationalMessage, so a warning
        /// always refers to the most recent lookup.
        /// </summary>
        private Boolean poolDetected = false;

        /// <summary>
        /// Everything is passed to the base class; Chrome is the default browser because the page
        /// reading below depends on the Chrome driver.
        /// </summary>
        public T_CountyPinellas(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }

        /// <summary>
        /// Fixed county label reported to the base class.
        /// </summary>
        public override string CountyName
        {
            get { return "Pinellas"; }
        }

        /// <summary>
        /// Start page the base class opens before navigation begins.
        /// </summary>
        protected override string GetCreateSiteURL() { return "https://www.pcpao.com/"; }

        /// <summary>
        /// Runs one full lookup: wait for the search box, search, and read details only if the
        /// search reached a property.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // Reset first so a pool found on an earlier property does not trigger the warning for
            // this one.
            poolDetected = false;
            DateTime StartTime = DateTime.Now;

            // A null result means a non-Chrome browser, in which case the wait is skipped and
            // FindHome runs straight away.
            var chromeDriver = browser as AutomateChrome;

            if (chromeDriver != null)
            {
                // Polls once per tick until the selectize search input exists or CF.ElapsedTime
                // reports 30 or more since StartTime, so a slow page load is tolerated without
                // waiting forever.
                while ((chromeDriver._driver.FindElements(By.Id("txtSearchProperty-selectized")).Count == 0) && (CF.ElapsedTime(StartTime) < 30))
                {
                    CF.WaitUsingTicks(1);
                }
            }

            // FindHome may end the run early by setting hdCounty.Finished and leaving wp false,
            // e.g. when no search result matches.
            FindHome();

            // wp is the base-class flag FindHome sets once a property-details window is open;
            // without it there is no page to read.
            if (wp)
            {
                GetPropertyDetails();
            }
        }

        /// <summary>
        /// Called after navigation; stays silent unless GetExtraFeatures flagged a pool whose size
        /// the site does not list.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            if (poolDetected)
            { System.Windows.Forms.MessageBox.Show(infoBox, ("A Pool was detected but no size was listed. \n\nClicking the 'OK' button confirms that you understand this message."), ("County Warning Notification"), System.Windows.Forms.MessageBoxButtons.OK); }
        }

        /// <summary>
        /// Rewrites the raw site text stored by the readers into the application's values, one
        /// region per field; each region tests its own field so a missing value leaves that field
        /// alone, and the method returns true in every case.
        /// </summary>
        protected override Boolean CountySpecificTranslator()
        {
            #region StructureType
            // Only three exact site labels are mapped; any other building type is kept as the site
            // wrote it.
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                try
                {
                    switch (hdCounty.StructureType)
                    {
                        // Each mapped type also fixes the family and unit counts, overriding
                        // whatever Living Units: supplied.
                        case "Single Family":
                            hdCounty.StructureType = "Single Family";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;
                        case "Mid Rise 4-11 Fl":
                            hdCounty.StructureType = "Condo";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "!";
                            break;
                        case "Townhouse":
                            hdCounty.StructureType = "Townhouse (End Unit)";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;
                    }
                }
                catch (Exception ex)
                {
                    CF.LogLineError(ex, LogFileName);
                }
            }
            #endregion
            #region Flooring
            // Floor Finish text is a slash-separated list, and the share is split evenly among the
            // listed finishes.
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                try {
                    
                    // Asphalt is dropped before counting so it takes no share, e.g.
                    // "Carpet/Asphalt" becomes a single entry that gets 100.
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/Asphalt", "");

                // Entries are trimmed when compared below, so spaces around the slashes do not
                // matter.
                string [] FlooringArray = hdCounty.Flooring.Split(new char[] { '/' });
                // Integer division: two finishes give 50 each, three give 33, four give 25;
                // unknown names still count toward the divisor but are assigned nowhere.
                string CalcFlooring = (100 / FlooringArray.Length).ToString();

                bool AddExtraPercent = false;
                // With three finishes 33 × 3 leaves 1 over, so the first finish gets one extra
                // point to make the total 100.
                if (FlooringArray.Length == 3)
                    AddExtraPercent = true;

                // Trace for "Carpet/Tile/Vinyl": Carpet gets 34, then the value drops back to 33
                // and the flag is cleared, so Tile and Vinyl each get 33.
                foreach (string a in FlooringArray)
                {
                    // Adds the spare point only while the flag is still set, which holds for the
                    // first entry alone.
                    if (AddExtraPercent == true)
                        CalcFlooring = (CF.ConvertStringToInteger(CalcFlooring) + 1).ToString();

                    // Matching is exact after Trim, so case or spelling differences leave the
                    // entry unassigned.
                    if (a.Trim() == "Carpet")
                        hdCounty.Carpet = CalcFlooring;
                    else
                    if (a.Trim() == "Hardtile" || a.Trim() == "Hard Tile" || a.Trim() == "Tile")
                        hdCounty.Tile = CalcFlooring;
                    else
                    if (a.Trim() == "Hardwood" || a.Trim() == "Hard Wood" || a.Trim() == "Wood")
                        hdCounty.Hardwood = CalcFlooring;
                    else
                    if (a.Trim() == "Marble")
                        hdCounty.Marble = CalcFlooring;
                    else
                    if (a.Trim() == "Vinyl")
                        hdCounty.Vinyl = CalcFlooring;

                    // Undoing the bump here keeps later entries at the base share.
                    if (AddExtraPercent == true)
                    {
                        CalcFlooring = (CF.ConvertStringToInteger(CalcFlooring) - 1).ToString();
                        AddExtraPercent = false;
                    }

                }
            }

catch (Exception ex)
{
    CF.LogLineError(ex, LogFileName);
}

    }
    #endregion
    #region FoundationType
    // Checks run in order and the first match wins, e.g. text with both "Slab" and "Wood" becomes
    // Slab; unmatched text is kept.
    if (!string.IsNullOrEmpty(hdCounty.FoundationType))
    {
        if (hdCounty.FoundationType.Contains("Slab"))
            hdCounty.FoundationType = "Slab";
        else
            if (hdCounty.FoundationType.Contains("Piers"))
            hdCounty.FoundationType = "Piers (elevated)";
        else
            if (hdCounty.FoundationType.Contains("Wood"))
            hdCounty.FoundationType = "Crawl Space (100%)";
    }
    #endregion
    #region RoofShape
    // "Gable Or Hip" is tested first, so text naming both it and Flat maps to Gable/Hip.
    if (!string.IsNullOrEmpty(hdCounty.RoofShape))
    {
        if (hdCounty.RoofShape.Contains("Gable Or Hip"))
            hdCounty.RoofShape = "Gable/Hip";
        else
            if (hdCounty.RoofShape.Contains("Flat"))
            hdCounty.RoofShape = "Flat";
    }
    #endregion
    #region Construction
    // A null Construction throws on Contains inside this try; the exception is logged and
    // ConstructionType stays unset.
    try
    {
        var Construct = this.hdCounty.Construction;
        // First matching substring wins, so order matters: text containing "Masonry" and "Cb
        // Stucco" maps to plain Concrete Block.
        if (Construct.Contains("Masonry"))
        {
            this.hdCounty.ConstructionType = "Masonry";
            this.hdCounty.Construction = "Concrete Block";
        }
        else
        if (Construct.Contains("Cb Stucco"))
        {
            this.hdCounty.ConstructionType = "Masonry";
            this.hdCounty.Construction = "Concrete Block - Stucco";
        }
        else
        if (Construct.Contains("Concrete Block"))
        {
            this.hdCounty.ConstructionType = "Masonry";
            this.hdCounty.Construction = "Concrete Block";
        }
        else
        if (Construct.Contains("Reinforced Concrete"))
        {
            // This branch also overrides the roof: RoofShape is set after the RoofShape region has
            // already run, and the new RoofMaterial contains none of the substrings the Roof
            // Material region looks for, so both values survive as written here.
            this.hdCounty.RoofShape = "Flat";
            this.hdCounty.RoofMaterial = "Superior Construction w/Poured Concrete";
            this.hdCounty.ConstructionType = "Masonry";
            this.hdCounty.Construction = "Superior";
        }
        else
        if (Construct.Contains("Frame Siding"))
        {
            this.hdCounty.ConstructionType = "Frame";
            this.hdCounty.Construction = "Siding";
        }
        else
        if (Construct.Contains("Frame/Reclad Alum/Viny"))
        {
            this.hdCounty.ConstructionType = "Frame";
            this.hdCounty.Construction = "Vinyl Siding";
        }
        else
        if (Construct.Contains("Wood Frame"))
        {
            this.hdCounty.ConstructionType = "Frame";
            this.hdCounty.Construction = "Wood Siding";
        }
        else
        if (Construct.Contains("Frame Stucco"))
        {
            this.hdCounty.ConstructionType = "Frame";
            this.hdCounty.Construction = "Frame - Stucco";
        }
        else
        if (Construct == "Exterior Wall: Frame/Brick/Stone/Icf/Sip")
        {
            this.hdCounty.ConstructionType = "Frame";
            this.hdCounty.Construction = "Masonry Veneer";
        }
        else
            this.hdCounty.Construction = Construct;
    }
    catch (Exception ex)
    {
        CF.LogLineError(ex, LogFileName);
    }
    #endregion    
    #region QualityGrade
    try
    {
        // Exact comparisons, so a null or unlisted grade falls through unchanged without throwing.
        var Quality = this.hdCounty.QualityGrade;
        if (Quality == "Average")
            this.hdCounty.QualityGrade = "Standard";
        else
        if (Quality == "Superior")
            this.hdCounty.QualityGrade = "Custom";
        else
        if (Quality == "Excellent")
            this.hdCounty.QualityGrade = "Premium";
    }
    catch (Exception ex)
    {
        CF.LogLineError(ex, LogFileName);
    }

    #endregion
    #region Roof Material
    try
    {
        // Skipped when no Roof Cover: row was read.
        if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
        {
            var Roof = this.hdCounty.RoofMaterial;
            // "Concrete Tile" is tested before the plain "Tile" case so concrete tile is not
            // reduced to generic Tile.
            if (Roof.Contains("Concrete Tile"))
                this.hdCounty.RoofMaterial = "Tile-Concrete";
            else
            if (Roof.Contains("Composition Shingle"))
                this.hdCounty.RoofMaterial = "Composite Shingle";
            else
            if (Roof.Contains("Shingle Composition"))
                this.hdCounty.RoofMaterial = "Composite Shingle";
            else
            if (Roof.Contains("Tar & Gravel"))
                this.hdCounty.RoofMaterial = "Tar and Gravel";
            else
            if (Roof.Contains("Tile"))
                this.hdCounty.RoofMaterial = "Tile";
        }
    }
    catch (Exception ex)
    {
        CF.LogLineError(ex, LogFileName);
    }
    #endregion
    // Returns true even when regions logged errors; failures show only in the log.
    return true;
}

/// <summary>
/// Reads the open property-details page: three page-level fields first, then every table on the
/// page.
/// </summary>
private void GetPropertyDetails()
{

    var chromeDriver = browser as AutomateChrome;
    if (chromeDriver != null)
    {
        // Existence is checked with FindElements before FindElement so a missing element skips the
        // field instead of throwing.
        if (chromeDriver._driver.FindElements(By.Id("property_use")).Count > 0)
        {
            IWebElement PropertyResultsDiv = chromeDriver._driver.FindElement(By.Id("property_use"));
            hdCounty.StructureType = PropertyResultsDiv.Text.Trim();
            chromeDriver.HighlightElement(PropertyResultsDiv);
        }

        // Square footage from this cell may be replaced later by the "Total Living SF:" row that
        // GetSubArea reads.
        if (chromeDriver._driver.FindElements(By.ClassName("col-total-living")).Count > 0)
        {
            IWebElement BuildingDiv = chromeDriver._driver.FindElement(By.ClassName("col-total-living"));
            hdCounty.SquareFeet = CF.GetNumbersOnly(BuildingDiv.Text.Trim());
            chromeDriver.HighlightElement(BuildingDiv);
        }

        // The full legal description text is stored as the subdivision.
        if (chromeDriver._driver.FindElements(By.Id("legal_descshow")).Count > 0)
        {
            IWebElement LegalDescriptionDiv = chromeDriver._driver.FindElement(By.Id("legal_descshow"));
            hdCounty.Subdivision = LegalDescriptionDiv.Text.Trim();
            chromeDriver.HighlightElement(LegalDescriptionDiv);
        }

        #region For Each Table

        // All tables on the page are scanned; the section a table holds is known only from its
        // first row's text.
        ReadOnlyCollection<IWebElement> MainTable = chromeDriver._driver.FindElements(By.TagName("table"));

        // Each table is checked against every prefix with separate ifs, so a table is handed to
        // each reader whose prefix matches its first row.
        foreach (IWebElement row in MainTable)
        {
            ReadOnlyCollection<IWebElement> TRs = row.FindElements(By.TagName("tr"));
            // Tables without rows are skipped so TRs[0] below cannot throw.
            if (TRs.Count == 0)
                continue;
            //
            //We have found Structural Elements
            //
            if (TRs[0].Text.StartsWith("Structural Elements"))
            {
                // Fills the raw fields that CountySpecificTranslator later maps.
                GetStructuralElements(row);
            }


            //
            //We have found Sub Areas
            //
            if (TRs[0].Text.StartsWith("Sub Area"))
            {
                GetSubArea(row);
            }

            //
            //We have found Extra Items
            //
            if (TRs[0].Text.StartsWith("Description"))
            {
                GetExtraFeatures(row);
            }
            //
            //We have found Permits
            //
            if (TRs[0].Text.StartsWith("Permit Number"))
            {
                GetPermits(row);
            }

            //
            //We have found Sales
            //
            if (TRs[0].Text.StartsWith("Sale Date"))
            {
                // Sales tables are identified by a first row starting with "Sale Date".
                GetSales(row);
            }
        }
        #endregion
    }
}

/// <summary>
/// Runs the site search and leaves the driver on the property-details window, setting wp and the
/// parcel number, or ends the run with hdCounty.Finished set.
/// </summary>
private void FindHome()
{
    // Window count taken before the user is asked to pick a parcel; a change in it signals that a
    // parcel was opened.
    int OpenWindows;

    // A known parcel number takes priority over the address.
    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
    {
        try
        {
            infoBox.Update(browser.SafehWnd(), "Clicking Parcel ID for Search", LogFileName, false);
            // Each step is skipped if its control is missing, and failures are logged so the
            // search click below is still attempted.
            if (browser.RadioButtonByIdExists(("dogradio3")))
            {
                browser.RadioButtonByIdClick(("dogradio3"));
            }
        }
        catch (Exception ex)
        {
            CF.LogLineError(ex, LogFileName);
        }
        try
        {
            infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName, false);
            if (browser.TextBoxByIdExists(("txtSearchProperty-selectized")))
            {
                browser.TextBoxByIdSetValue("txtSearchProperty-selectized", hdCounty.ParcelNumber);
            }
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
            // Address entry requires the box to exist, be enabled and be visible; the value is set
            // through JavaScript.
            if (browser.TextBoxByIdExists(("txtSearchProperty-selectized")) && !browser.TextBoxByIdIsDisabled("txtSearchProperty-selectized") && browser.TextBoxByIdIsVisible("txtSearchProperty-selectized"))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Address", LogFileName, false);
                browser.TextBoxByIdSetValueUsingJS("txtSearchProperty-selectized", hdCounty.Address);
            }
            else
            {
                // With no usable box, the user is told and the method waits until the page with
                // the appraiser link is gone, then marks the lookup finished.
                infoBox.Update(browser.SafehWnd(), "There was an issue entering the address, close the browser and try again. If the error persists please contact BelmeRo Support.", LogFileName, true);
                while (browser.LinkByTextExists("PINELLAS COUNTY PROPERTY APPRAISER")) { CF.WaitUsingTicks(1); }

                hdCounty.Finished = true;
                return;
            }
        }
        catch (Exception ex)
        {
            CF.LogLineError(ex, LogFileName);
        }
    }

    // The message is shown before the click, and the click happens only if the button exists.
    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
    if (browser.ButtonByIdExists(("btnHomeQuickSearch")))
    {
        browser.ButtonByIdClick("btnHomeQuickSearch");
    }

    // Also covers the case where no window handles are inspected in the loop below.
    OpenWindows = 0;

    try
    {
        //try to get browser Children windows
        CF.WaitUsingTicks(5);
        // The search result may open in another window, so every handle is visited and the one
        // whose URL contains "quick-search?" is examined.
        var chromeDriver = browser as AutomateChrome;
        if (chromeDriver != null)
        {
            for (int i = 0; i < chromeDriver._driver.WindowHandles.Count; i++)
            {
                // Refreshed on each pass so the wait below compares against the current window
                // count.
                OpenWindows = chromeDriver._driver.WindowHandles.Count;

                chromeDriver._driver.SwitchTo().Window(chromeDriver._driver.WindowHandles[i]);
                if (chromeDriver._driver.Url.ToString().Contains("quick-search?"))
                {
                    if (chromeDriver._driver.FindElements(By.Id("quickSearch")).Count > 0)
                    {
                        IWebElement Table = chromeDriver._driver.FindElement(By.Id("quickSearch"));
                        ReadOnlyCollection<IWebElement> TRs = Table.FindElements(By.TagName("tr"));

                        // The table's first row is a header, so two rows mean exactly one result.
                        if (TRs.Count == 2) //This means only one match was found
                        {
                            // The address is in the fourth cell; rows with fewer cells fall
                            // through to the break without setting wp.
                            if (TRs[1].FindElements(By.TagName("td")).Count > 3)
                            {
                                IWebElement AddressRow = TRs[1].FindElements(By.TagName("td"))[3];
                                // Only the first word of each address is compared, e.g. "123" from
                                // "123 MAIN ST" against "123" from the stored address, so the
                                // street name is not checked.
                                string WkAddress = AddressRow.Text.ToString().Split(new char[] { ' ' })[0].Trim();
                                string OrigAddress = hdCounty.Address.Split(new char[] { ' ' })[0].Trim();

                                if (WkAddress == OrigAddress)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Match!! Clicking Parcel Link", LogFileName, false);
                                    chromeDriver.HighlightElement(TRs[1]);

                                    // The first link in the row opens the parcel; the three-tick
                                    // wait gives the details page time to load.
                                    TRs[1].FindElements(By.TagName("a"))[0].Click();
                                    CF.WaitUsingTicks(3);
                                    wp = true;
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Exact Match Not Found. Select a Parcel to continue or close the website.", LogFileName, true);
                                    // This waits until the user opens a parcel, which the loop
                                    // detects as a change in the number of windows. wp is then
                                    // set once the parcel is opened.
                                    while (OpenWindows == chromeDriver._driver.WindowHandles.Count)
                                    {
                                        CF.WaitUsingTicks(1);
                                    }
                                    wp = true;
                                }
                            }

                            // Stops scanning windows once the single result has been handled.
                            break;
                        }

                        else
                        if (TRs.Count < 2) //This means no match was found
                        {
                            // Fewer than two rows means only a header, or nothing, so the lookup
                            // ends here and the parcel number is not read.
                            infoBox.Update(browser.SafehWnd(), "No Match Found. Check Address and Try Again", LogFileName, true);
                            hdCounty.Finished = true;
                            wp = false;
                            return;
                        }

                        else
                        if (TRs.Count > 2) //This means more than one match was found
                        {
                            // The user chooses from the list; the loop below polls until the
                            // current window has left the quick-search page.
                            infoBox.Update(browser.SafehWnd(), "More Than One Match Found. Please Select a Parcel to Continue", LogFileName, true);

                            while (chromeDriver._driver.Url.ToString().Contains("quick-search?"))
                            {
                                CF.WaitUsingTicks(1);
                                // A second window means a parcel was opened in a new tab; the
                                // driver switches there so the loop condition is tested against
                                // that tab's URL.
                                if (chromeDriver._driver.WindowHandles.Count > 1)
                                {
                                    chromeDriver._driver.SwitchTo().Window(chromeDriver._driver.WindowHandles[1]);
                                    if (chromeDriver._driver.Url.ToString().Contains("property-details?"))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // If the second tab is not the details page, later tabs
                                        // are checked; starting at 1 skips the original search
                                        // window.
                                        for (int jj = 1; jj < chromeDriver._driver.WindowHandles.Count; jj++) // Loop through until we find the new tab with the property page
                                        {
                                            chromeDriver._driver.SwitchTo().Window(chromeDriver._driver.WindowHandles[jj]);
                                            if (chromeDriver._driver.Url.ToString().Contains("property-details?"))
                                            {
                                                CF.WaitUsingTicks(2);
                                                break;
                                            }
                                        }

                                    }
                                }
                            }

                            // Set once the wait ends, whichever window the driver was left on.
                            wp = true;
                            break;
                        }
                    }
                }
            }

            // If the driver still sits on the search window, it switches to whichever window shows
            // property details, e.g. when a parcel search went straight to one property.
            if (chromeDriver._driver.Url.ToString().Contains("quick-search?")) //This means they typed property ID and then got a sreach result with one match which then took us directly to the property details page
            {
                //Need to get those details as well so we switch over to the property-details window
                for (int ii = 0; ii < chromeDriver._driver.WindowHandles.Count; ii++)
                {
                    chromeDriver._driver.SwitchTo().Window(chromeDriver._driver.WindowHandles[ii]);
                    if (browser.GETURL().ToString().Contains("property-details?"))
                    {
                        break;
                    }
                }
            }

            //Get the parcel number    
            infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName, false);
            // FindElement throws if the parcel element is absent; the catch logs it and
            // hdCounty.ParcelNumber keeps its earlier value.
            IWebElement ParcelNumberDiv = chromeDriver._driver.FindElement(By.Id("pacel_no"));
            hdCounty.ParcelNumber = ParcelNumberDiv.Text.Trim();
            chromeDriver.HighlightElement(ParcelNumberDiv);
        }
    }
    catch (Exception ex)
    {
        CF.LogLineError(ex, LogFileName);
    }
}

/// <summary>
/// Keeps the newest permit year for roof, heating/air and plumbing from a permit table; row 0 is
/// the header and is skipped.
/// </summary>
private void GetPermits(IWebElement WE)
{
    try
    {
        ReadOnlyCollection<IWebElement> TRs = WE.FindElements(By.TagName("tr"));
        for (int j = 1; j < TRs.Count; j++)
        {
            ReadOnlyCollection<IWebElement> TDs = TRs[j].FindElements(By.TagName("td"));
            var chromeDriver = browser as AutomateChrome;
            if (chromeDriver != null)
            {
                // Only four-cell rows are read: cell 1 is the permit type and cell 2 its date.
                if (TDs.Count == 4)
                {
                    if (!string.IsNullOrWhiteSpace(TDs[1].Text) && TDs[1].Text.Trim() == "ROOF" && !string.IsNullOrWhiteSpace(TDs[2].Text))
                    {
                        infoBox.Update(browser.SafehWnd(), "Permit for Roof Update was Found", LogFileName, false);
                        // An unparseable date throws to the outer catch, which logs it and stops
                        // reading the remaining permit rows.
                        string Year = DateTime.Parse(TDs[2].Text.Trim()).Year.ToString();
                        // The year is stored only when none is set or it is newer, so rows dated
                        // 2010 and 2018 leave 2018 in any order.
                        if (string.IsNullOrWhiteSpace(hdCounty.UpdateRoofYear) || CF.ConvertStringToInteger(Year) > CF.ConvertStringToInteger(hdCounty.UpdateRoofYear))
                            hdCounty.UpdateRoofYear = Year;
                        else continue;

                        chromeDriver.HighlightElement(TDs[1]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (!string.IsNullOrWhiteSpace(TDs[1].Text) && TDs[1].Text.Trim() == "HEAT/AIR" && !string.IsNullOrWhiteSpace(TDs[2].Text))
                    {
                        infoBox.Update(browser.SafehWnd(), "Permit for Heat/Air Update was Found", LogFileName, false);
                        string Year = DateTime.Parse(TDs[2].Text.Trim()).Year.ToString();
                        // Heating and plumbing years go to QRGlobals.ho, not hdCounty, unlike the
                        // roof year.
                        if (string.IsNullOrWhiteSpace(QRGlobals.ho.UpdateHeatingYear) || CF.ConvertStringToInteger(Year) > CF.ConvertStringToInteger(QRGlobals.ho.UpdateHeatingYear))
                            QRGlobals.ho.UpdateHeatingYear = Year;
                        else continue;

                        chromeDriver.HighlightElement(TDs[1]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (!string.IsNullOrWhiteSpace(TDs[1].Text) && TDs[1].Text.Trim() == "PLUMBING" && !string.IsNullOrWhiteSpace(TDs[2].Text))
                    {
                        infoBox.Update(browser.SafehWnd(), "Permit for Plumbing Update was Found", LogFileName, false);
                        string Year = DateTime.Parse(TDs[2].Text.Trim()).Year.ToString();
                        if (string.IsNullOrWhiteSpace(QRGlobals.ho.UpdatePlumbingYear) || CF.ConvertStringToInteger(Year) > CF.ConvertStringToInteger(QRGlobals.ho.UpdatePlumbingYear))
                            QRGlobals.ho.UpdatePlumbingYear = Year;
                        else continue;

                        chromeDriver.HighlightElement(TDs[1]);
                        chromeDriver.HighlightElement(TDs[2]);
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
/// Reads the extra-features table into porch, pool, fireplace, hot tub and enclosure values; row 0
/// is the header and is skipped.
/// </summary>
private void GetExtraFeatures(IWebElement WE)
{
    try
    {
        ReadOnlyCollection<IWebElement> TRs = WE.FindElements(By.TagName("tr"));
        for (int j = 1; j < TRs.Count; j++)
        {
            ReadOnlyCollection<IWebElement> TDs = TRs[j].FindElements(By.TagName("td"));
            var chromeDriver = browser as AutomateChrome;
            if (chromeDriver != null)
            {
                // Only six-cell rows are read: cell 0 holds the description, cell 1 a price and
                // cell 2 a quantity or area.
                if (TDs.Count == 6)
                {
                    // Tests are else-if on substrings, so the first match wins, e.g. a description
                    // containing both "POOL" and "ENCLOSURE" is handled as a pool.
                    if (TDs[0].Text.Contains("PATIO/DECK"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Patio & Decks", LogFileName, false);
                        // Only the two listed prices count as an open patio; any other price is
                        // recorded as a deck.
                        if (TDs[1].Text == "$12.00" || TDs[1].Text == "$24.00")
                            hdCounty.PorchDeckPatio.Add("Patio - Open , " + Math.Round(CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(TDs[2].Text.Replace(".0", "").Trim()))) + "sf");
                        else
                            hdCounty.PorchDeckPatio.Add("Deck , " + Math.Round(CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(TDs[2].Text.Replace(".0", "").Trim()))) + "sf");
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("POOL"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Detected a Pool but with no Size", LogFileName, false);
                        // The site gives no pool size, so a placeholder value and the flag for the
                        // warning are set instead.
                        poolDetected = true;
                        hdCounty.Pool = "Pool Detect No Size";
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("FIREPLACE"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Fireplace", LogFileName, false);
                        // Keeps the text before the first dot, e.g. "1.0" gives "1".
                        hdCounty.Fireplaces = TDs[2].Text.Trim().Split(new char[] { '.' })[0];
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("SPA/JAC/HT"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Spa/Hot Tub ", LogFileName, false);
                        hdCounty.HotTub = true;
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("ENCLOSURE"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Enclosures", LogFileName, false);
                        // The area is rounded to the nearest whole number, e.g. "812.6" gives
                        // "813".
                        hdCounty.ScreenedEnclosureSquareFeet = Math.Round(CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(TDs[2].Text))).ToString();
                        hdCounty.PoolScreenedEnclosure = true;
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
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
/// Reads the sub-area table into living area, porches and garages; it starts at row 0 and relies on
/// the cell counts to pass over rows it does not use.
/// </summary>
private void GetSubArea(IWebElement WE)
{
    try
    {
        ReadOnlyCollection<IWebElement> TRs = WE.FindElements(By.TagName("tr"));
        for (int j = 0; j < TRs.Count; j++)
        {
            ReadOnlyCollection<IWebElement> TDs = TRs[j].FindElements(By.TagName("td"));
            var chromeDriver = browser as AutomateChrome;
            if (chromeDriver != null)
            {
                // Two-cell rows hold totals; the living area is taken from the digits in cell 0
                // itself and replaces the value read from the page header.
                if (TDs.Count == 2)
                {
                    if (TDs[0].Text.Contains("Total Living SF:"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting SQ FT", LogFileName, false);
                        hdCounty.SquareFeet = CF.GetNumbersOnly(TDs[0].Text);
                        chromeDriver.HighlightElement(TDs[0]);
                    }
                }
                else if (TDs.Count == 3)
                {
                    if (TDs[0].Text.Contains("Screen Porch"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName, false);
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + TDs[2].Text + "sf");
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("Open Porch"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName, false);
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + TDs[2].Text + "sf");
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("Enclosed Porch"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", LogFileName, false);
                        // Enclosed porches are always recorded at 75%.
                        hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 75% , " + TDs[2].Text + "sf");
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
                    }
                    else if (TDs[0].Text.Contains("Carport") || TDs[0].Text.Contains("Garage"))
                    {
                        // Carport is tested first, then Detached, otherwise Attached, e.g.
                        // "Detached Garage" gives Detached and "Garage" gives Attached.
                        var garageType = string.Empty;
                        if (TDs[0].Text.Contains("Carport"))
                            garageType = "Carport";
                        else
                            if (TDs[0].Text.Contains("Detached"))
                            garageType = "Detached";
                        else garageType = "Attached";
                        infoBox.Update(browser.SafehWnd(), "Getting Garage/Carport", LogFileName, false);
                        hdCounty.GarageList.Add(new Garages(garageType, TDs[2].Text.Trim(), true));
                        chromeDriver.HighlightElement(TDs[0]);
                        chromeDriver.HighlightElement(TDs[2]);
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
/// Reads label/value rows from the structural-elements table into raw hdCounty fields (floor unit
/// into QRGlobals.ho), skipping the header row.
/// </summary>
private void GetStructuralElements(IWebElement WE)
{
    try
    {
        ReadOnlyCollection<IWebElement> TRs = WE.FindElements(By.TagName("tr"));
        for (int j = 1; j < TRs.Count; j++)
        {
            ReadOnlyCollection<IWebElement> TDs = TRs[j].FindElements(By.TagName("td"));
            var chromeDriver = browser as AutomateChrome;
            if (chromeDriver != null)
            {
                // Labels match exactly after Trim, colon included; a row with no cells makes
                // TDs[0] throw, and the outer catch logs it and stops reading the remaining rows.
                switch (TDs[0].Text.Trim())
                {
                    case "Floor System:":
                        infoBox.Update(browser.SafehWnd(), "Getting Foundation", LogFileName, false);
                        hdCounty.FoundationType = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Exterior Walls:":
                        infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", LogFileName, false);
                        hdCounty.Construction = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Living Units:":
                        infoBox.Update(browser.SafehWnd(), "Getting Living Units ", LogFileName, false);
                        hdCounty.UnitsInBuilding = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Unit Floor #:":
                        infoBox.Update(browser.SafehWnd(), "Getting Floor Unit is On", LogFileName, false);
                        QRGlobals.ho.Floor = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Unit Stories:":
                        infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName, false);
                        hdCounty.Stories = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Roof Frame:":
                        infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName, false);
                        hdCounty.RoofShape = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Roof Cover:":
                        infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName, false);
                        hdCounty.RoofMaterial = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Year Built:":
                        infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                        hdCounty.YearBuilt = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Building Type:":
                        infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName, false);
                        hdCounty.StructureType = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Quality:":
                        infoBox.Update(browser.SafehWnd(), "Getting Quality Grade", LogFileName, false);
                        hdCounty.QualityGrade = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Floor Finish:":
                        infoBox.Update(browser.SafehWnd(), "Getting Flooring", LogFileName, false);
                        hdCounty.Flooring = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    // Only sets "Yes"; text without "Cooling" leaves CentralHeatAndAir as it was.
                    case "Cooling:":
                        infoBox.Update(browser.SafehWnd(), "Getting Central Air", LogFileName, false);
                        if (TDs[1].Text.Trim().Contains("Cooling"))
                            hdCounty.CentralHeatAndAir = "Yes";
                        chromeDriver.HighlightElement(TDs[1]);
                        break;
                    case "Fixtures:":
                        infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName, false);
                        var fixtures = TDs[1].Text.Trim();
                        chromeDriver.HighlightElement(TDs[1]);
                        try
                        {
                            if (!string.IsNullOrEmpty(fixtures))
                            {
                                // Worked case: 7 fixtures give 2 full baths and, for the one left
                                // over, 1 half bath; 3 give 1 full and none half; 2 give 0 full
                                // and 1 half, so the full-bath fields stay untouched.
                                var numFixtures = CF.ConvertStringToInteger(fixtures); 
                                // full baths count 3 fixtures; any remaining fixtures count as one half bath
                                var fullBaths = numFixtures / 3;
                                var halfBaths = ((numFixtures % 3) > 0) ? 1 : 0;
                                if (fullBaths > 0)
                                {
                                    hdCounty.FullBathCount = fullBaths.ToString();
                                    hdCounty.FullBathType = "Full Builders Grade";
                                }
                                if (halfBaths > 0)
                                {
                                    hdCounty.HalfBathCount = halfBaths.ToString();
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CF.LogLineError(ex, LogFileName);
                        }
                        break;
                    default:
                        // Unlisted labels move to the next row with nothing read or highlighted.
                        continue; // continue to next row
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
/// Hands the sales table to the shared Ta_Bills.SalesTable reader, naming "Sale Date" and "Price"
/// as the headers to use; errors are logged here.
/// </summary>
private void GetSales(IWebElement WE)
{
    try
    {
        var chromeDriver = browser as AutomateChrome;
        if (chromeDriver != null)
        {   
            Ta_Bills.SalesTable(chromeDriver, browser, infoBox, hdCounty, WE, "Sale Date", "Price", LogFileName);
        }
    }
    catch (Exception ex)
    {
        CF.LogLineError(ex, LogFileName);
    }
}


}
}
