/*
 * Automates the Orange county property appraiser website in a Selenium-driven Chrome browser to
 * fill the shared hdCounty record for one home. NavigatePropertyAppraiser runs the steps in order:
 * it recovers from a page stuck on "Loading...", runs FindHome to search by parcel number or by an
 * address assembled from the parsed street parts, and treats wp as the signal that a property page
 * was reached. Unless the parcel is vacant, it then reads building facts, tries the city permit
 * link, and opens the property record card to parse subarea, extra-feature and sales tables.
 * CountySpecificTranslator rewrites the raw site wording into the fixed vocabulary the rest of the
 * program expects. The poolDetected and poolEnclosureDetected flags set during the feature pass
 * are read by the translator and by CheckForCountyWarnings, so they only have an effect once that
 * pass has run.
 */
using System;
using CyviRix.Automation;
using System.Drawing;
using OpenQA.Selenium;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// County-specific appraiser; browser, hdCounty, infoBox, wp and LogFileName are used
    /// throughout but declared outside this class, and every scraper writes its findings straight
    /// into hdCounty.
    /// </summary>
    public sealed class T_CountyOrange : WebSiteCountyPropertyAppraiser
    {
        #region Initialize Class
        public string testFound;
        /// <summary>
        /// Chrome window size and position, filled by GetDefaultWindowSizeandXY before any element
        /// highlighting starts.
        /// </summary>
        int height, width, positionX, positionY;
        /// <summary>
        /// Set from a vacant-residential label, either in NavigatePropertyAppraiser or by
        /// GetBuildingInfo from a table cell; when it is true at navigation time, none of the
        /// detail scrapers run.
        /// </summary>
        bool isVacant = false;
        /// <summary>
        /// Set only by GetExtraFeaturesTable when a pool code row is found; the translator then
        /// leaves the Pool placeholder alone, and the warning dialog reports it.
        /// </summary>
        bool poolDetected = false;
        /// <summary>
        /// Set only by the screen-enclosure codes in GetExtraFeaturesTable and read only by
        /// CheckForCountyWarnings.
        /// </summary>
        bool poolEnclosureDetected = false;
        /// <summary>
        /// All setup is done by the base constructor; Chrome is the default browser type.
        /// </summary>
        public T_CountyOrange(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }
        public override string CountyName => "Orange";
        #endregion

        /// <summary>
        /// Search starts from the appraiser dashboard page rather than a direct property URL, so
        /// FindHome always has to run a search.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://ocpaweb.ocpafl.org/dashboard";
        }

        /// <summary>
        /// Entry point for scraping. Steps run in a fixed order because each later step depends on
        /// the page the earlier one left open.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // At most two refreshes, with a 2-tick wait between them; if the page is still loading
            // after the second refresh, the method continues anyway and later lookups simply find
            // nothing.
            if (browser.ElementByTagAndTextExists("app-root", "Loading...")) // sometimes site just loads slowly
            {
                browser.Refresh();
                CF.WaitUsingTicks(2);
                if (browser.ElementByTagAndTextExists("app-root", "Loading..."))
                {
                    browser.Refresh();
                }
            }

            // Captured before FindHome because FindHome and every scraper after it call
            // HighlightElement on page elements.
            GetDefaultWindowSizeandXY(); // so we can reset because highlight messes it up
            // The search runs only when the Property Search link is present; otherwise wp keeps
            // whatever value it already had.
            if (browser.LinkByTextExists("Property Search"))
                FindHome();
            // wp is set by FindHome once a property page or a user-picked parcel is reached.
            if (wp) 
            {
                // A vacant parcel skips all three scrapers, so hdCounty keeps only the translator
                // defaults.
                if (browser.SpanByTextExists("0001 - Vacant Residential")) isVacant = true;

                if (!isVacant)
                {
                    // Building info runs first because it clicks the property-features tab on the
                    // current page; the features pass runs last because it moves the browser to
                    // the record card.
                    GetBuildingInfo();
                    GetPermits();
                    GetExtraFeaturesTable();
                }
                else
                {
                    MessageBox.Show("Home is listed as Vacant which means little to no details can be obtained from the county website.");
                }
            }
        }

        public override void DisplayInformationalMessage()
        {
            // Warnings depend on the flags set during the feature pass, so this is meaningful only
            // after navigation has run.
            CheckForCountyWarnings();
        }

        /// <summary>
        /// Each region has its own try/catch, so a failure in one region is logged and the later
        /// regions still run; the method returns true whatever happens.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            #region Structure Type
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.StructureType))
                {
                    // Contains matching lets longer site labels map to one value. Single family
                    // and condo get one family and one unit; townhouse sets families only and
                    // leaves UnitsInBuilding unchanged.
                    if (hdCounty.StructureType.Contains("Single Fam"))
                    {
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                    }
                    else if (hdCounty.StructureType.Contains("Condo"))
                    {
                        hdCounty.StructureType = "Condo";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                    }
                    else if (hdCounty.StructureType.Contains("Townhouse"))
                    {
                        hdCounty.StructureType = "Townhouse (Center Unit)";
                        hdCounty.Families = "1";
                    }
                }
            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
            #endregion

            #region Central Heat/Air
            try
            {
                switch (hdCounty.CentralHeatAndAir)
                {
                    case "Central":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    case "Electric":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    default:
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                }
            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
            #endregion

            #region Square Feet
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
            #endregion

            #region Construction
            try
            {
                // Construction takes priority as the text to classify; otherwise ConstructionType
                // is used, which GetBuildingInfo fills from the Exterior Wall value.
                string construction = string.Empty;

                if (!string.IsNullOrWhiteSpace(hdCounty.Construction))
                {
                    construction = hdCounty.Construction;
                }
                else if (!string.IsNullOrWhiteSpace(hdCounty.ConstructionType))
                {
                    if (!string.IsNullOrWhiteSpace(construction))
                    {
                        construction = construction + "*" + hdCounty.ConstructionType;
                    }
                    else
                        construction = hdCounty.ConstructionType;
                }

                // The local string is not changed here, so the chain below still tests the
                // original text and can overwrite these two values.
                if (construction.Contains("Aluminum Or Vinyl Siding"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }

                if (construction != null)
                {
                    // The first matching branch wins, so the stucco tests must come before the
                    // plain-concrete test. For example, "Concrete Block Stucco" fails the first
                    // test, matches the second, and becomes Masonry with "Concrete Block -
                    // Stucco".
                    if (construction.Contains("Concrete Block - Stucco") || construction.Contains("Cb.Stucco"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                    }
                    else if (construction.Contains("Concrete") && construction.Contains("Stucco"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                    }
                    else if (construction.Contains("Concrete") && !construction.Contains("Stucco"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block";
                    }
                    else if (construction.Contains("Cement Brick"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block";
                    }
                    else if (construction.Contains("Wood"))
                    {
                        // ConstructionType is read here before it is overwritten below. If it is
                        // null, the exception goes to this region's catch and the two-story step
                        // after the chain is skipped.
                        if (hdCounty.ConstructionType.Contains("Stucco")) //  Frame Stucco in the FL portion
                            hdCounty.Construction = "Frame - Stucco";
                        else
                            hdCounty.Construction = "Frame";

                        hdCounty.ConstructionType = "Frame";
                    }
                    else if (construction == "Face Brick")
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Brick Veneer";
                    }
                    else if (construction.Contains("Above Average") && hdCounty.Stories == "2") // not sure but if 2 story its probably brick first floor and wood 2nd floor
                    {
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 75% - Frame 25%";
                    }

                }

                // Runs after the chain and can override it. Any Stories value other than "1", null
                // included, qualifies. For example, "Wood Frame / Concrete Block Stucco" with
                // Stories "2" first matches the concrete-and-stucco branch, then is replaced here
                // by the 67/33 mix.
                if (hdCounty.Stories != "1" && construction != null) // subcon conventions maybe 2 story
                {
                    if (construction.Contains("Wood Frame") && construction.Contains("Concrete Block Stucco"))
                    {
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 67% - Frame 33%";
                    }
                }

            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
            #endregion

            #region Fireplace
            try
            {
                // The feature pass writes a count here when fireplace rows exist; a home without
                // such rows is reported as None.
                if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                    hdCounty.Fireplaces = "None";
            } catch (Exception e) { CF.LogLineError(e, LogFileName); }

            #endregion

            #region Pool
            try
            {
                // When a pool row was found, the features pass has already written the "????"
                // placeholder, and the flag keeps it from being replaced by None.
                if (string.IsNullOrEmpty(hdCounty.Pool) && !poolDetected) // GetExtraFeatures sets field if Pool detected
                    hdCounty.Pool = "None";
            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
            #endregion     

            #region Foundation
            try
            {
                // Slab is assumed whenever the site gave no foundation value.
                if (string.IsNullOrEmpty(hdCounty.FoundationType))
                    hdCounty.FoundationType = "Slab";
            } catch (Exception e) { CF.LogLineError(e, LogFileName); }
            #endregion

            return true;
        }

        /// <summary>
        /// Shows at most one dialog: the combined message takes priority over the two single ones,
        /// and no dialog appears when neither flag is set.
        /// </summary>
        void CheckForCountyWarnings()
        {
            try
            {
                if (poolDetected && poolEnclosureDetected)
                {
                    MessageBox.Show(infoBox, $"A Pool and Pool Enclosure were detected but no details about the size was found. \n\n " +
                      "Press 'OK' to acknowledge that these items must be entered manually.",
                      "County Warning Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (poolDetected)
                {
                    MessageBox.Show(infoBox, $"A Pool was detected but no details about the size was found. \n\n " +
                      "Press 'OK' to acknowledge that the Pool Details must be entered manually.",
                      "County Warning Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (poolEnclosureDetected)
                {
                    MessageBox.Show(infoBox, $"A Pool Enclosure was detected but no details about the size was found. \n\n " +
                      "Press 'OK' to acknowledge that the Pool Details must be entered manually.",
                      "County Warning Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex) { CF.LogLineError(ex, LogFileName); }
        }

        /// <summary>
        /// Only Chrome's driver is read; for other browser types the four fields stay at their
        /// default of zero. Errors are logged and do not stop navigation.
        /// </summary>
        private void GetDefaultWindowSizeandXY()
        {
            try
            {
                if (browser is AutomateChrome c_d)
                {
                    height = c_d._driver.Manage().Window.Size.Height;
                    width = c_d._driver.Manage().Window.Size.Width;
                    positionX = c_d._driver.Manage().Window.Position.X;
                    positionY = c_d._driver.Manage().Window.Position.Y;
                }
            }
            catch (Exception e)
            { CF.LogLineError(e, LogFileName); }
        }

        /// <summary>
        /// Runs the search and sets wp true when a property page is reached, when a result row
        /// matches, or after giving the user time to pick a parcel; any exception ends the search
        /// with wp unchanged.
        /// </summary>
        private void FindHome()
        {
            try
            {
                if (browser.LinkByTextExists("Property Search"))
                    browser.LinkByTextClick("Property Search");

                if (browser is IAutomateSelenium s_d)
                {
                    if (browser is AutomateChrome c_d)
                    {
                        // The parcel number takes priority; the address form is used only when no
                        // parcel number is known.
                        if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                        {
                            infoBox.Update(browser.SafehWnd(), "Finding Property By Parcel Number", LogFileName);
                            browser.TextBoxByIdSetValue("ParcelID", hdCounty.ParcelNumber);

                            infoBox.Update(browser.SafehWnd(), "Search Clicked", LogFileName);

                            if (browser.ElementByTagAndAttributeValueExists("button", "aria-label", "Search using parcel id"))
                            {
                            }

                            // The button is located directly through the driver by its aria-label;
                            // if it is missing, FindElement throws and the outer catch ends the
                            // search.
                            IWebElement element = c_d._driver.FindElement(By.CssSelector("button[aria-label='Search using parcel id']"));
                            element.Click();
                        }
                        else
                        {
                            // Builds the search text from the parsed parts, skipping empty ones.
                            // If the parser yields number 123, pre-direction N, name Main and type
                            // St, the text becomes "123 N Main St"; a post-direction adds one more
                            // word and a trailing space.
                            StreetAddress FLSA = CF.ParseAddress(hdCounty.Address);

                            string PA = null;
                            PA = FLSA.StreetNumber;

                            if (!string.IsNullOrEmpty(FLSA.PreStreetDirection))
                            {
                                PA = FLSA.StreetNumber + " " + FLSA.PreStreetDirection;
                            }
                            if (!string.IsNullOrEmpty(FLSA.StreetName))
                            {
                                PA = PA + " " + FLSA.StreetName;
                            }
                            if (!string.IsNullOrEmpty(FLSA.StreetType))
                            {
                                PA = PA + " " + FLSA.StreetType;
                            }
                            if (!string.IsNullOrEmpty(FLSA.PostStreetDirection))
                            {
                                PA = PA + " " + FLSA.PostStreetDirection + " ";
                            }

                            infoBox.Update(browser.SafehWnd(), $"Filling Property Address", LogFileName);
                            // The address box is filled only when present, but the search button
                            // is still clicked either way.
                            if (browser.TextBoxByIdExists("PropertyAddress"))
                                browser.TextBoxByIdSetValue("PropertyAddress", PA);

                            infoBox.Update(browser.SafehWnd(), "Clicked Search Button", LogFileName);

                            IWebElement element = c_d._driver.FindElement(By.CssSelector("button[aria-Label='Search using property address']"));
                            element.Click();
                            infoBox.Update(browser.SafehWnd(), $"Loading Results...", LogFileName);
                        }

                        // After a 3-tick wait, each table's first row decides the outcome: "Tax
                        // Year" means the site went straight to the property page, while "Owner"
                        // plus "Homestead" means a result list came back.
                        CF.WaitUsingTicks(3);
                        IList<IWebElement> tables = s_d.GetListOfElementsByTagName("table");
                        for (int i = 0; i < tables.Count; i++)
                        {
                            // Although named tds, these are the table's tr rows.
                            ReadOnlyCollection<IWebElement> tds = tables[i].FindElements(By.TagName("tr"));
                            // Only tables with rows are inspected; the first row tells which page
                            // came back.
                            if (tds.Count > 0)
                            {
                                if (tds[0].Text.StartsWith("Tax Year"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Address Collecting Property Details..", LogFileName);
                                    wp = true;
                                    break;
                                }

                                infoBox.Update(browser.SafehWnd(), "Checking Search Results For a Match", LogFileName);
                                if (tds[0].Text.Contains("Owner") && tds[0].Text.Contains("Homestead"))
                                {
                                    // Chooses the last page-size option offered, then fetches the
                                    // rows again below so that the match loop sees the rows shown
                                    // after the change.
                                    if (browser.SelectListByIdExists("pageSize"))
                                    {
                                        List<string> AllItems = browser.SelectListByIdGetAllSelectionsReturnList("pageSize");
                                        string itemToSelect = AllItems[AllItems.Count - 1];

                                        browser.SelectListByIdSetBySelection("pageSize", itemToSelect);
                                        CF.WaitUsingTicks(1);
                                    }

                                    tds = tables[i].FindElements(By.TagName("tr"));
                                    // More than two rows means at least two results besides the
                                    // header row.
                                    if (tds.Count > 2) // make sure results returned ==> after table header has 2 more rows
                                    {
                                        // wp is cleared first so that the manual-pick fallback
                                        // runs when no row matches. The match looks for Address2
                                        // with a leading space inside the second cell; a row with
                                        // fewer than two cells throws, which aborts the whole
                                        // search through the outer catch.
                                        if (!string.IsNullOrEmpty(hdCounty.Address2))
                                        {
                                            wp = false;
                                            string StateNbr = " " + hdCounty.Address2;

                                            // Skip Header Row, the First Row of table
                                            for (int j = 1; j < tds.Count; j++)
                                            {
                                                ReadOnlyCollection<IWebElement> oCells = tds[j].FindElements(By.TagName("td"));

                                                if (oCells[1].Text.Contains(StateNbr))
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Found a Match.. Clicked on Parcel", LogFileName);
                                                    c_d.HighlightElement(oCells[1]);

                                                    // Opens the property by clicking the first link in
                                                    // the matching row.
                                                    tds[j].FindElements(By.TagName("a"))[0].Click();
                                                    wp = true; 
                                                    // Breaking out J Loop
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Also reached when Address2 is empty and wp was already
                                    // false. The loop polls every tick while the page-size list is
                                    // still on screen, which means the user has not yet left the
                                    // result list, for up to 60 units of CF.ElapsedTime; wp then
                                    // becomes true whether or not a parcel was chosen.
                                    if (!wp)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Could not find an exact match....Select a Parcel to Continue", LogFileName, true);

                                        DateTime elapsed = DateTime.Now;
                                        while (browser.SelectListByIdExists("pageSize") && (CF.ElapsedTime(elapsed) < 60))
                                            CF.WaitUsingTicks(1);

                                        wp = true;
                                    }
                                }
                            }

                            // Breaking out Table Loop 
                            if (wp)
                            {
                                break;
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            { CF.LogLineError(e, LogFileName); }
        }

        /// <summary>
        /// Tries to open the city's permit link. The button text is built from the city name in
        /// title case, e.g. "WINTER PARK" gives "View Winter Park Permits". A null city throws, and
        /// the exception is logged.
        /// </summary>
        private void GetPermits()
        {
            if (browser is AutomateChrome c_d)
            {

                try
                {
                    string city = hdCounty.City;
                    infoBox.Update(browser.SafehWnd(), "Checking For Permit Information", LogFileName);
                    /// select city button for further processing ( button can be hidden and visible, but can' t find when not visible )

                    if (city.Contains(" "))
                    {
                        string[] parts = hdCounty.City.Split(' ');
                        city = string.Empty;
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i < parts.Length)
                            {
                                city = city + parts[i].Substring(0, 1).ToUpper() + parts[i].Substring(1, parts[i].Length - 1).ToLower() + " ";
                            }
                        }
                        city = city.Trim();
                    }
                    else if (city.Length > 2)
                    {
                        city = city.Substring(0, 1).ToUpper() + city.Substring(1, city.Length - 1).ToLower();
                    }


                    string buttonText = "View " + city + " Permits";

                    if (browser.ButtonByTextExists(buttonText, new string[] { "Fallback" }))
                    {
                        if (browser.SpanByTextExists(buttonText)) // this shouldn't show if permits don't exist
                        {
                            // "NoPage" from the click helper ends the method at once, so no later
                            // step waits on a page that never opened.
                            if (browser.SpanByTextClick(buttonText) == "NoPage") return; // sometimes switch to new form has errors (become unavail) so need to check so doesn't wait for nothing

                            string PermitWindow = browser.GETURL();

                            // An interstitial "Continue to Site" page is passed through, any
                            // "Close" dialog is dismissed, and the browser window is brought to
                            // the front.
                            if (browser.ElementByTextExists("Continue to Site"))
                            {
                                if (browser.ElementByTextClick("Continue to Site") == "NoPage") return;
                                CF.WaitUsingTicks(3);
                                PermitWindow = browser.GETURL();

                                if (browser.ElementByTextExists("Close"))
                                    browser.ElementByTextClick("Close");

                                browser.BringToFront();
                            }
                        }
                    }
                }
                catch (Exception e)
                { CF.LogLineError(e, LogFileName); }

            }
        }

        /// <summary>
        /// Opens the property record card and walks its tables, picking each by its header text:
        /// subarea rows give garages, carports, porches and patios; description rows give pool,
        /// spa, fireplace and enclosure; and sale rows are handed to Ta_Bills.SalesTable.
        /// </summary>
        private void GetExtraFeaturesTable()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Extra Features", LogFileName);
                if (browser is IAutomateSelenium s_d)
                {
                    if (browser is AutomateChrome c_d)
                    {
                        c_d = browser as AutomateChrome;

                        infoBox.Update(browser.SafehWnd(), "Opening Property Record Card", LogFileName);
                        string testsite = browser.GETURL();
                        // Stays empty when the record card link is absent; in that case the attach
                        // call below receives an empty URL.
                        string url = string.Empty;
                        // Found card
                        if (browser.ElementByTextExists("Property Record Card", new string[] { "UseRegEx" }))
                        {
                            // added if it does exist so no crash
                            if (c_d._driver.FindElements(By.PartialLinkText("Property Record Card")).Count > 0)
                            {
                                // The link's href is read before clicking so that the driver can
                                // be attached to the card's page by its URL after the 4-tick wait.
                                url = c_d._driver.FindElements(By.PartialLinkText("Property Record Card"))[0].GetAttribute("href");
                            }
                            browser.ElementByTextClick("Property Record Card", new string[] { "UseRegEx" });                      
                            CF.WaitUsingTicks(4);                                               
                        }
                        
                        c_d.AttachToPageByURL(url, 3, false);


                        infoBox.Update(browser.SafehWnd(), "Property Record Card is now open.", LogFileName);

                        int rowCount = 0;

                        // gets parcel number for orange county
                        IWebElement parcelNumber = c_d._driver.FindElement(By.TagName("h1"));
                        // The card's h1 holds the parcel, e.g. "Property Record - X" gives "X";
                        // this overwrites any parcel number read earlier by GetBuildingInfo.
                        hdCounty.ParcelNumber = parcelNumber.Text.Trim().Replace("Property Record - ", "").Trim();
                        c_d.HighlightElement(parcelNumber);

                        // Main Processing
                        for (int i = 0; i < s_d.GetListOfElementsByTagName("table").Count; i++)
                        {
                            // The table list is fetched again on every pass and indexed by i, so
                            // the loop depends on the page keeping the same table order between
                            // queries.
                            IList<IWebElement> tableEx = s_d.GetListOfElementsByTagName("table");

                            // Inspect Table Header / Do not process on errors, move to next table
                            IList<IWebElement> tableRowsEx = GetTRsAndHeaderText(tableEx[i], out _, out string header);
                            // Tables with an empty or unrecognized header, including tables with
                            // no rows, match no branch and are skipped.
                            if (header.StartsWith("Subarea Description"))
                            {
                                // Not null here, because a non-empty header implies at least one
                                // row.
                                IList<IWebElement> tdArr = GetTRs(tableEx[i]);

                                // Skip First Row, Header text - Subarea Description
                                for (int itr = 1; itr < tdArr.Count; itr++)
                                {
                                    // Cell index 1 holds square feet in subarea rows. The code is
                                    // the text before the first hyphen, e.g. "FGR - Garage" gives
                                    // "FGR"; rows with three or fewer cells leave tds null and the
                                    // type empty, so no case matches.
                                    rowCount = 1;
                                    GetTDs(tdArr[itr], rowCount, out string areaItem, out string areaSqFt, out string areaType, out IList<IWebElement> tds);

                                    switch (areaType)
                                    {

                                        case "FGR":
                                        case "UGR":
                                            infoBox.Update(browser.SafehWnd(), "Getting Garage Details", LogFileName);

                                            // Finished and unfinished codes are treated the same
                                            // way; every matching row adds its own garage entry,
                                            // so two garage rows give two entries.
                                            hdCounty.GarageList.Add(new Garages("Attached", areaSqFt, true));
                                            c_d.HighlightElement(tds[0]);
                                            c_d.HighlightElement(tds[1]);
                                            break;

                                        case "UDG":
                                        case "FDG":
                                            infoBox.Update(browser.SafehWnd(), "Getting Garage Details", LogFileName);

                                            hdCounty.GarageList.Add(new Garages("Detached", areaSqFt, true));
                                            c_d.HighlightElement(tds[0]);
                                            c_d.HighlightElement(tds[1]);
                                            break;

                                        case "FCP":
                                            infoBox.Update(browser.SafehWnd(), "Getting Carport Details", LogFileName);

                                            hdCounty.GarageList.Add(new Garages("Carport", areaSqFt, true));
                                            c_d.HighlightElement(tds[0]);
                                            c_d.HighlightElement(tds[1]);
                                            break;

                                        case "FOP":
                                        case "UOP":
                                            infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", LogFileName);

                                            // Porch entries combine a fixed label with the raw
                                            // area, e.g. an area of 240 gives "Porch - Open,
                                            // 240sf".
                                            hdCounty.PorchDeckPatio.Add("Porch - Open, " + areaSqFt + "sf");
                                            c_d.HighlightElement(tds[0]);
                                            c_d.HighlightElement(tds[1]);
                                            break;

                                        case "FEP":
                                        case "UEP":
                                            infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", LogFileName);

                                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50%, " + areaSqFt + "sf");
                                            c_d.HighlightElement(tds[0]);
                                            c_d.HighlightElement(tds[1]);
                                            break;

                                        case "FSP":
                                        case "USP":
                                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", LogFileName);

                                            hdCounty.PorchDeckPatio.Add("Porch - Screened, " + areaSqFt + "sf");
                                            c_d.HighlightElement(tds[0]);
                                            c_d.HighlightElement(tds[1]);
                                            break;

                                        case "PTO":
                                        infoBox.Update(browser.SafehWnd(), "Getting Patio Details", LogFileName);

                                        hdCounty.PorchDeckPatio.Add("Patio - Open, " + areaSqFt + "sf");
                                        c_d.HighlightElement(tds[0]);
                                        c_d.HighlightElement(tds[1]);
                                        break;
                                    }
                                }
                            }
                            else if (header.StartsWith("Description"))
                            {
                                // Rows are fetched again before every row is read. The per-row try
                                // below skips only the failing row, e.g. a row with too few cells
                                // for the highlight indexes.
                                tableRowsEx = s_d.GetListOfElementsByTagName("table")[i].FindElements(By.TagName("tr"));
                                for (int j = 1/* Skip Header Row*/; j < tableRowsEx.Count; j++)
                                {
                                    try
                                    {
                                        rowCount = 2;
                                        tableRowsEx =  s_d.GetListOfElementsByTagName("table")[i].FindElements(By.TagName("tr"));
                                        // Cell index 2 holds the unit count with " Unit(s)"
                                        // removed, e.g. "2 Unit(s)" gives "2".
                                        GetTDs(tableRowsEx[j], rowCount, out string areaItem, out string areaSqFt, out string areaType, out IList<IWebElement> tds);

                                        switch (areaType)
                                        {
                                            // Pool
                                            case "PLL1":
                                            case "PL1":
                                            case "PL2":
                                            case "PL3":
                                            case "PL4":
                                                infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName);

                                                poolDetected = true;
                                                // The "????" placeholder marks the size as unknown;
                                                // the translator keeps it, and the warning dialog
                                                // tells the user to enter the pool details.
                                                hdCounty.Pool = "????";

                                                c_d.HighlightElement(tds[0]);
                                                c_d.HighlightElement(tds[2]);
                                                break;

                                            // Jacuzzi
                                            case "SPA1":
                                            case "SPA2":
                                            case "SPA3":
                                            case "SPA4":
                                                infoBox.Update(browser.SafehWnd(), "Getting Jacuzzi", LogFileName);

                                                // Spa codes only set the flag; the unit count is not
                                                // stored.
                                                hdCounty.Jacuzzi = true;

                                                c_d.HighlightElement(tds[0]);
                                                c_d.HighlightElement(tds[2]);
                                                break;

                                            // Fireplace
                                            case "FPL1":
                                            case "FPL2":
                                            case "FPL3":
                                            case "FPL4":
                                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace(s)", LogFileName);

                                                // Stores the unit count as the fireplace count; when
                                                // several fireplace rows exist, the last one read
                                                // wins.
                                                hdCounty.Fireplaces = areaSqFt;

                                                c_d.HighlightElement(tds[0]);
                                                c_d.HighlightElement(tds[2]);
                                                break;

                                            // Pool Cage
                                            case "SCR1":
                                            case "SCR2":
                                            case "SCR3":
                                            case "SCR4":
                                                infoBox.Update(browser.SafehWnd(), "Getting Pool Enclosure", LogFileName);

                                                poolEnclosureDetected = true;
                                                hdCounty.PoolScreenedEnclosure = true;
                                                // The enclosure size is unknown from this table, so
                                                // a placeholder is stored and the warning dialog
                                                // covers it.
                                                hdCounty.ScreenedEnclosureSquareFeet = "????";

                                                c_d.HighlightElement(tds[0]);
                                                c_d.HighlightElement(tds[2]);
                                                break;

                                            default:
                                                break;
                                        }

                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                            }
                            else if (header.StartsWith("Sale Date"))
                            {
                                // Sales rows are parsed by the shared helper using the named date
                                // and amount column headers.
                                Ta_Bills.SalesTable(c_d, browser, infoBox, hdCounty, tableEx[i], "Sale Date", "Sale Amount", LogFileName);
                            }
                        }

                    }
                }
            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
        }

        /// <summary>
        /// Reads one row only when it has more than two td cells; otherwise the outputs stay empty
        /// and tds stays null. secondCellIndex chooses which cell supplies the amount.
        /// </summary>
        void GetTDs(IWebElement tRow, int secondCellIndex, out string areaItem, out string areaSqFt, out string areaType, out IList<IWebElement> tds)
        {
            areaItem = string.Empty;
            areaSqFt = string.Empty;
            areaType = string.Empty;
            tds = null;

            if (tRow.FindElements(By.TagName("td")).Count > 2)
            {
                tds = tRow.FindElements(By.TagName("td"));
                areaItem = tds[0].Text.Trim();
                areaSqFt = tds[secondCellIndex].Text.Replace(" Unit(s)", "").Trim();

                // The type is null when the first cell has no hyphen, which falls through every
                // case in the callers' switches.
                areaType = null;
                if (areaItem.Contains("-"))
                {
                    areaType = areaItem.Split('-')[0].Trim();
                }
            }
        }

        /// <summary>
        /// Returns null for a table without rows, never an empty list.
        /// </summary>
        IList<IWebElement> GetTRs(IWebElement table)
        {
            IList<IWebElement> tableRows = null;

            if (table.FindElements(By.TagName("tr")).Count > 0)
            {
                tableRows = table.FindElements(By.TagName("tr")); 
            }

            return tableRows;
        }

        /// <summary>
        /// Returns the same list it places in tableRows. The header text stays empty when there are
        /// no rows, when the first row is blank, or when reading throws.
        /// </summary>
        IList<IWebElement> GetTRsAndHeaderText(IWebElement table, out IList<IWebElement> tableRows, out string headerRowText)
        {
            tableRows = null;
            headerRowText = string.Empty;
            if (table.FindElements(By.TagName("tr")).Count > 0)
            {
                try
                {
                    tableRows = table.FindElements(By.TagName("tr"));
                    if (!string.IsNullOrWhiteSpace(tableRows[0].Text.ToString()))
                    {
                        headerRowText = tableRows[0].Text.ToString(); 
                    }
                }
                catch { }
            }

            return tableRows;
        }

        /// <summary>
        /// Same span test that NavigatePropertyAppraiser performs inline, returned as a bool.
        /// </summary>
        private bool CheckIfVacant()
        {
            if (browser.SpanByTextExists("0001 - Vacant Residential"))
                return true;

            return false;
        }

        /// <summary>
        /// Reads label/value pairs from the property-features card and stores structure type, year
        /// built, baths, floors, living area and exterior wall; a vacant cell stops it before
        /// anything is read.
        /// </summary>
        private void GetBuildingInfo()
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome e_d = (AutomateChrome)browser;
                    // Sets isVacant and returns before any field is read.
                    if (e_d._driver.FindElements(By.XPath("//td[@data-title='0001 - Vacant Residential']")).Count > 0)
                    {
                        isVacant = true;
                        return;
                    }
                }

                if (browser is IAutomateSelenium)
                {
                    IAutomateSelenium e_d = (IAutomateSelenium)browser;
                    IList<IWebElement> aTs = e_d.GetListOfElementsByTagName("a");
                    for (int ctr = 0; ctr < aTs.Count; ctr++)
                    {
                        // Clicks the first link whose trimmed text contains PROPERTY FEATURES,
                        // then waits two ticks for the card deck to appear.
                        if (!string.IsNullOrEmpty(aTs[ctr].Text) && aTs[ctr].Text.ToString().Trim().Contains("PROPERTY FEATURES"))
                        {
                            aTs[ctr].Click();
                            CF.WaitUsingTicks(2);
                            break;
                        }
                    }
                }

                if (browser is AutomateChrome c_d)
                {
                    if (c_d._driver.FindElements(By.ClassName("card-deck")).Count > 0)
                    {
                        IWebElement cardDeck = c_d._driver.FindElement(By.ClassName("card-deck"));
                        IList<IWebElement> divTs = cardDeck.FindElements(By.TagName("div"));
                        // Each div is paired with the one after it, as label and value; the loop
                        // stops one short of the end so that ctr + 1 stays in range. Container
                        // divs whose text is not an exact label are ignored.
                        for (int ctr = 0; ctr < divTs.Count - 1; ctr++)
                        {
                            string first = divTs[ctr].Text.Trim();
                            string second = divTs[ctr + 1].Text.Trim();

                            switch (first)
                            {
                                case "Type Code:":

                                    infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName);
                                    hdCounty.StructureType = second;
                                    c_d.HighlightElement((divTs[ctr + 1]));

                                    break;

                                case "Actual Year Built:":

                                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
                                    hdCounty.YearBuilt = second;
                                    c_d.HighlightElement((divTs[ctr + 1]));

                                    break;

                                case "Baths:":

                                    infoBox.Update(browser.SafehWnd(), "Getting Baths", LogFileName);
                                    // A value with a dot is split into full and half counts, e.g.
                                    // "2.5" gives 2 full and half "5", which is then set to "1"
                                    // below; "3" sets only the full count and leaves the half
                                    // count unchanged.
                                    string bathString = second;
                                    c_d.HighlightElement((divTs[ctr + 1]));

                                    try
                                    {
                                        if (!string.IsNullOrEmpty(bathString))
                                        {
                                            string[] bath = new string[] { "" };
                                            if (bathString.Contains("."))
                                            {
                                                bath = bathString.Split('.');
                                                hdCounty.FullBathCount = bath[0].Trim();
                                                hdCounty.HalfBathCount = bath[1].Trim();
                                                hdCounty.FullBathType = "Full Builders Grade";
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                            }
                                            else
                                            {
                                                hdCounty.FullBathCount = bathString;
                                            }

                                            // Any full count other than "0", including an unparsed
                                            // string, gets the builders-grade type.
                                            if (hdCounty.FullBathCount != "0")
                                            {
                                                hdCounty.FullBathType = "Full Builders Grade";
                                            }

                                            if (!string.IsNullOrEmpty(hdCounty.HalfBathCount) && hdCounty.HalfBathCount != "0")
                                            {
                                                hdCounty.HalfBathCount = "1"; // only option, otherwise will not bill correctly if greater than 1
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                            }
                                        }
                                    }
                                    catch (Exception ar) { CF.LogLineError(ar, LogFileName); }

                                    break;

                                case "Floors:":

                                    infoBox.Update(browser.SafehWnd(), "Getting Floors", LogFileName);
                                    // Stories is stored as the site shows it; the translator
                                    // compares it with "1" and "2" as strings.
                                    hdCounty.Stories = second;
                                    c_d.HighlightElement((divTs[ctr + 1]));

                                    break;

                                case "Living Area:":

                                    infoBox.Update(browser.SafehWnd(), "Getting Living Area", LogFileName);
                                    hdCounty.SquareFeet = CF.GetNumbersOnly(second);
                                    c_d.HighlightElement((divTs[ctr + 1]));

                                    break;

                                case "Exterior Wall:":

                                    infoBox.Update(browser.SafehWnd(), "Getting Exterior Wall", LogFileName);
                                    // Fills ConstructionType, which the translator uses as its
                                    // construction text when Construction is empty.
                                    hdCounty.ConstructionType = second;
                                    c_d.HighlightElement((divTs[ctr + 1]));

                                    break;
                            }
                        }
                    }

                    // Get Parcel Number
                    if (browser is IAutomateSelenium)
                    {
                        IAutomateSelenium e_d = (IAutomateSelenium)browser;
                        // Every link starting with "Parcel" is read, so the last one wins;
                        // GetExtraFeaturesTable later replaces the value with the record card's
                        // h1.
                        IList<IWebElement> parA = e_d.GetListOfElementsByTagName("a");
                        for (int ctr = 0; ctr < parA.Count; ctr++)
                        {
                            if (parA[ctr].Text.StartsWith("Parcel"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
                                hdCounty.ParcelNumber = parA[ctr].Text.Replace("Parcel ", "").Trim();
                                c_d.HighlightElement(parA[ctr]);

                            }
                        }
                    }

                }
            }
            catch (Exception e) { CF.LogLineError(e, LogFileName); }
        }

        /// <summary>
        /// Returns the larger of the two years after reducing each to its digits, and the second
        /// one on a tie; e.g. digits 2015 and 2018 give 2018. An empty digit string makes
        /// Convert.ToInt32 throw FormatException, which is not caught here, while a null one
        /// converts to 0.
        /// </summary>
        private int ComparePermitYear(string permitYear, string yearToCompare)
        {
            // get number from each permit year, returns the greater one
            string firstYear = CF.GetNumbersOnly(permitYear);
            string secondYear = CF.GetNumbersOnly(yearToCompare);

            int a = Convert.ToInt32(firstYear); 
            int b = Convert.ToInt32(secondYear);

            if (a > b)
                return a;
            else
                return b;
        }
    }
}
