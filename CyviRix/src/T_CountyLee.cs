/*
 * Fills a HomeDetails record for one property by driving Chrome through the county appraiser's
 * parcel search. NavigatePropertyAppraiser clears per-search fields and calls FindHome, which
 * searches by parcel number or by address and ZIP, opens the matching parcel (or waits for the
 * user to pick one) and switches windows. ParcelPage runs only if FindHome set wp. It routes each
 * details-page table by its first-row text or CSS class to a reader method, with GetDetails
 * handing condo units to GetCondoDetails, and then reads the cost card in GetPropertyCardDetails.
 * CountySpecificTranslator afterwards maps the raw site strings in hdCounty to the program's own
 * terms.
 */
using System;
using System.Collections.Generic;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Every value read here is written to hdCounty, except a unit count, a floor and a heat
    /// source, which go to QRGlobals.ho. The members browser, infoBox, LogFileName and wp are used
    /// throughout.
    /// </summary>
    public sealed class T_CountyLee : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Running total for screened pool enclosure area. GetDetails copies it into hdCounty only
        /// when it is above zero, and both NavigatePropertyAppraiser and GetDetails set it back to
        /// zero.
        /// </summary>
        private int totalPoolEnclosure = 0;
        /// <summary>
        /// True when the input address has a unit (Address2) or a section subtitle on the details
        /// page contains Condo. It sends GetDetails down the condo path and enables the CONDO
        /// GARAGE, CONDO PORCH and FLOOR rows in GetPropertyCardDetails.
        /// </summary>
        private bool condo = false;
        /// <summary>
        /// Set by GetPermits when a permit row mentions Spa, and cleared at the start of every
        /// NavigatePropertyAppraiser call.
        /// </summary>
        private bool spaPermit = false;
        private string propertyCardUrl = null;

        /// <summary>
        /// When browser is not an AutomateChrome, FindHome does nothing, wp stays false and
        /// ParcelPage is never reached.
        /// </summary>
        public T_CountyLee( Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome ) : base( C, HDCounty, BrowserType ) { }

        public override string CountyName
        {
            get { return "Lee"; }
        }

        /// <summary>
        /// The search form at this address must be the page on screen, because FindHome fills and
        /// submits its controls by element id without navigating first.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "http://www.leepa.org/Search/PropertySearch.aspx";
        }

        /// <summary>
        /// Entry point for one lookup. It resets the fields that belong to a single search, locates
        /// the parcel, and reads the details page only when the search step reports success through
        /// wp.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // These resets come before FindHome because the search and the readers only ever set
            // these flags to true or add to them, so values from an earlier lookup on the same
            // instance would otherwise survive.
            totalPoolEnclosure = 0;
            wp = false;
            spaPermit = false;
            propertyCardUrl = null;
            FindHome();
            // ParcelPage assumes the driver is already on a parcel details window. wp is true only
            // after FindHome clicked a parcel link or finished waiting for a manual pick.
            if (wp)
            {
                ParcelPage();
            }
        }

        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Normalises the scraped strings in a fixed order and always returns true. SetRoofCover
        /// reads Construction, which SetWallConstruction filled during scraping. SetHouseStyle runs
        /// last, so its family and unit counts are the values left in hdCounty.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            // We can normalize the data here
            SetFoundation();
            SetQuality();
            // This call must stay before SetRoofStructure. With no roof cover and Construction
            // equal to Superior, it sets RoofShape to Flat, and SetRoofStructure keeps Flat
            // through its default branch because only the upper-case FLAT is mapped.
            SetRoofCover();
            SetRoofStructure();
            SetStories();
            SetWallHeight();
            SetHouseStyle();
            return true;
        }

        /// <summary>
        /// Sales rows are parsed by Ta_Bills.SalesTable, which is given the table and the column
        /// headers Date and Sale Price. Any exception is written to the log and swallowed, so
        /// ParcelPage goes on to the remaining tables.
        /// </summary>
        private void GetSales(IWebElement t)
        {
            try
            { 
                infoBox.Update(browser.SafehWnd(), "Checking For Sales Details", LogFileName, false);
                if (browser is AutomateChrome dD)
                {
                    Ta_Bills.SalesTable(dD, browser, infoBox, hdCounty, t, "Date", "Sale Price", LogFileName);
                }
            }
            catch (Exception e) { Logging.writeLog("Error in GetSales Method: " + e.Message, LogFileName); }
        }

        /// <summary>
        /// Leaves the driver on the parcel details window and sets wp when a parcel was chosen. The
        /// parcel-number path submits the number and waits once, while the address path submits
        /// address and ZIP and then polls for the results grid. The grid is then handled by row
        /// count: exactly five rows means one hit, more than five means several to match against
        /// the address, and fewer leaves wp false.
        /// </summary>
        private void FindHome()
        {
            if (browser is AutomateChrome dD)
            {
                // A stored parcel number takes priority over the address. The address fields are
                // used only when ParcelNumber is null or empty.
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    string ParcelNo = null;
                    // Numbers shorter than 17 characters get a single leading zero, so a
                    // 16-character number becomes 17 characters but a 15-character one becomes
                    // only 16. Numbers of 17 or more characters pass unchanged.
                    if (hdCounty.ParcelNumber.Length < 17)
                        ParcelNo = "0" + hdCounty.ParcelNumber;
                    else
                        ParcelNo = hdCounty.ParcelNumber;
                    infoBox.Update(browser.SafehWnd(), "Entering Parcel....", LogFileName, false);
                    // The number is typed straight into the STRAP text box through the driver, and
                    // then the same submit button as the address search is clicked.
                    dD._driver.FindElement(By.Id("ctl00_BodyContentPlaceHolder_WebTab1_tmpl0_STRAPTextBox")).SendKeys(ParcelNo);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search.....", LogFileName, false);
                    browser.ButtonByIdClick("ctl00_BodyContentPlaceHolder_WebTab1_tmpl0_SubmitPropertySearch");
                    // Unlike the address path, this path does not poll. If the grid has not
                    // appeared after this single wait, the check below finds none and wp stays
                    // false.
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    // The address is submitted in upper case. The matching step below builds its
                    // own upper-case copy, Address1, because String.Contains compares
                    // case-sensitively.
                    string Address = hdCounty.Address.ToUpper();
                    if (!string.IsNullOrEmpty(hdCounty.Address2))
                    {
                        Logging.writeLog("address = " + Address + " unit # " + hdCounty.Address2, LogFileName);
                        // A unit number marks the property as a condo before any page is read, and
                        // that later decides how GetDetails and GetPropertyCardDetails treat it.
                        condo = true;
                    }
                    else
                        Logging.writeLog("address = " + Address, LogFileName);

                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Filling In Street Address", LogFileName, false);
                    browser.TextBoxByIdSetValue("ctl00_BodyContentPlaceHolder_WebTab1_tmpl0_AddressTextBox", Address, new[] { "Highlight" });
                    infoBox.Update(browser.SafehWnd(), "Filling In The Zip Code", LogFileName, false);
                    browser.TextBoxByIdSetValue("ctl00_BodyContentPlaceHolder_WebTab1_tmpl0_ZIPCodeTextBox", hdCounty.Zip, new[] { "Highlight" });
                    infoBox.Update(browser.SafehWnd(), "Clicked Search.....", LogFileName, false);
                    browser.ButtonByIdClick("ctl00_BodyContentPlaceHolder_WebTab1_tmpl0_SubmitPropertySearch", new[] { "Highlight" });

                    // Polls for up to 60 seconds for the results grid to appear.
                    DateTime gridStarted = DateTime.Now;
                    while (dD._driver.FindElements(By.ClassName("resultsDataGrid")).Count == 0 && CF.ElapsedTime(gridStarted) < 60)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }

                // Both search paths reach this check. With no grid, for example after the
                // 60-second poll gives up, nothing is clicked and wp keeps the false value that
                // NavigatePropertyAppraiser gave it.
                if (dD._driver.FindElements(By.ClassName("resultsDataGrid")).Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Search Results....", LogFileName, false);
                    IWebElement t = dD._driver.FindElement(By.ClassName("resultsDataGrid"));
                    IList<IWebElement> tableRows = t.FindElements(By.TagName("tr"));
                    // Exactly five rows is taken as a single result. Rows 0 and 1 are skipped, and
                    // the first later row whose text contains Parcel Details supplies the link. If
                    // no row has that text, wp stays false.
                    if(tableRows.Count == 5)
                    {
                        for (int i = 2; i < tableRows.Count; i++)
                        {
                            IWebElement temp = tableRows[i];
                            
                            if (temp.Text.ToString().Contains("Parcel Details"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName, false);
                                IWebElement allRows = temp.FindElement(By.LinkText("Parcel Details"));
                                // Replaces the stored parcel number with the link's Title minus
                                // its fixed prefix: a title of "Display Parcel Details For ABC"
                                // yields ABC. The same step runs in the multi-row branch, so the
                                // site's form of the number replaces the input even when the
                                // search started from a parcel number.
                                hdCounty.ParcelNumber = allRows.GetAttribute("Title").ToString().Replace("Display Parcel Details For ", "").Trim();
                                // After the click, the window loop further down looks for the
                                // details page among the handles after the first one.
                                allRows.Click();
                                CF.WaitUsingTicks(3);
                                wp = true;
                                break;
                            }
                        }
                    }
                    else if (tableRows.Count > 5)
                    {
                        string Address1 = null;
                        if (!string.IsNullOrEmpty(hdCounty.Address2))
                        {
                            // Address "123 MAIN ST" with Address2 "4B" gives "123 MAIN ST 4B". A
                            // row matches only if its text contains that whole string in that
                            // order, so a row that writes the unit another way is not matched.
                            Address1 = hdCounty.Address.ToUpper() + " " + hdCounty.Address2.ToUpper();
                        }
                        else
                        {
                            Address1 = hdCounty.Address.ToUpper();
                        }
                        int l = 0;
                            
                        while(l < tableRows.Count)
                        {
                            // Rows containing "Search by" or "Owner" are passed over even if they
                            // also contain the address. Every other row either matches and ends
                            // the loop or is skipped, so the first matching row in grid order
                            // wins.
                            if (tableRows[l].Text.Contains("Search by") || tableRows[l].Text.Contains("Owner"))
                            {
                                l += 1;
                            }
                            else if (tableRows[l].Text.Contains(Address1))
                            {
                                infoBox.Update(browser.SafehWnd(), "Found a Match... clicking on the parcel link to load details", LogFileName, false);
                                dD.HighlightElement(tableRows[l]);
                                CF.WaitUsingTicks(2);
                                IWebElement allRows = tableRows[l].FindElement(By.LinkText("Parcel Details"));
                                hdCounty.ParcelNumber = allRows.GetAttribute("Title").ToString().Replace("Display Parcel Details For ", "").Trim();
                                allRows.Click();
                                CF.WaitUsingTicks(3);
                                wp = true;
                                break;
                            }
                            else
                            {
                                l += 1;
                            }
                        }
                        // No row matched, so the user is asked to click a parcel in the browser.
                        // The prompt is refreshed once per wait with the time left.
                        if (!wp)
                        {
                            infoBox.Update(browser.SafehWnd(), "Multiple Addresses Found... Please Click a Parcel to Proceed", LogFileName, true);
                            DateTime col1Started = DateTime.Now;
                            // The wait ends when the results grid is gone, when the driver has
                            // more than one window handle, or when 60 have elapsed, whichever
                            // comes first.
                            while (browser.TableByClassExists("resultsDataGrid") && CF.ElapsedTime(col1Started) < 60 && dD._driver.WindowHandles.Count == 1)
                            {
                                // The countdown shown is 60 minus the elapsed value, so after 15
                                // it reads 45.
                                infoBox.Update(browser.SafehWnd(), "Multiple Addresses Found... Please Click a Parcel to Proceed. Time Remaining is " + (60 - CF.ElapsedTime(col1Started)), LogFileName, true);
                                CF.WaitUsingTicks(1);
                            }
                            // wp is set after the wait however it ended, including a timeout, so
                            // ParcelPage runs whenever this branch is taken.
                            wp = true;
                        }
                    }
                }
                CF.WaitUsingTicks(2);

                #region Attaching to Page By Handle 

                if (wp)
                {
                    // Switches in turn to every window handle after the first. Unless the Continue
                    // button is clicked and the loop breaks, the driver stays on the last handle
                    // visited, and that is the window ParcelPage then reads.
                    for (int s = 1; s < dD._driver.WindowHandles.Count; s++)
                    {
                        infoBox.Update(browser.SafehWnd(), "Switching Tabs to Property Details..", LogFileName, false);
                        dD._driver.SwitchTo().Window(dD._driver.WindowHandles[s]);
                        // Only windows whose URL contains FolioID are examined. On those, when the
                        // pnlIssues panel is displayed, its btnContinue button is clicked and the
                        // search over windows stops.
                        if (dD._driver.Url.ToString().Contains("FolioID"))
                        {
                            IWebElement tt = dD._driver.FindElements(By.Id("btnContinue"))[0];
                            IWebElement ee = dD._driver.FindElement(By.Id("pnlIssues"));
                            if (ee.Displayed == true)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Continue....", LogFileName, false);
                                if (dD._driver.FindElements(By.Id("btnContinue")).Count > 0)
                                {
                                    dD._driver.FindElement(By.Id("btnContinue")).Click();
                                    CF.WaitUsingTicks(1);
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Reads the parcel details window that FindHome left active. The section links are clicked
        /// first; the table scan then recognises sections only by first-row text or CSS class.
        /// Finally the cost-card step switches to another window and hands off to
        /// GetPropertyCardDetails, which switches back by title.
        /// </summary>
        private void ParcelPage()
        {
            infoBox.Update(browser.SafehWnd(), "Opening Sales Section..", LogFileName, false);
            browser.LinkByIdClick("SalesHyperLink");
            infoBox.Update(browser.SafehWnd(), "Opening Permits Section..", LogFileName, false);
            browser.LinkByIdClick("PermitHyperLink");
            infoBox.Update(browser.SafehWnd(), "Opening Flood Section..", LogFileName, false);
            browser.LinkByIdClick("ElevationHyperLink");
            infoBox.Update(browser.SafehWnd(), "Opening Appraisal Details Section..", LogFileName, false);
            browser.LinkByIdClick("AppraisalHyperLinkCurrent");
            CF.WaitUsingTicks(1);

            if (browser is AutomateChrome dD)
            {
                // Gross Living Area is read from the cell beside the matching th and stored first.
                // This matters because GetDetails writes its summed BAS area only when SquareFeet
                // is still empty. The XPath text includes surrounding spaces, so a header without
                // them is not found.
                if (dD._driver.FindElements(By.XPath("//th[contains(text(), ' Gross Living Area ')]")).Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Gross Living Area Squarefeet Count", LogFileName, false);
                    IList<IWebElement> th = dD._driver.FindElements(By.XPath("//th[contains(text(), ' Gross Living Area ')]"));
                    IWebElement s1 = dD.NextSibling(th[0], 1, "");
                    hdCounty.SquareFeet = CF.GetNumbersOnly(s1.Text.ToString());
                    dD.HighlightElement(s1);
                }
                // Every table on the page is classified by its first row. Tables with no rows or
                // an empty first row are skipped.
                IList<IWebElement> allTables = dD._driver.FindElements(By.TagName("table"));
                foreach (IWebElement table in allTables)
                {
                    IList<IWebElement> tableRows = table.FindElements(By.TagName("tr"));
                    if (tableRows.Count > 0)
                    {
                        if (!String.IsNullOrEmpty(tableRows[0].Text.ToString()))
                        {
                            // The checks run in order and stop at the first hit: Contains for the
                            // land table, StartsWith for sales, permits and flood, and the class
                            // test only when none of the text tests matched.
                            if (tableRows[0].Text.ToString().Contains("Land Units Of Measure"))
                                GetAttributes(table);
                            else if (tableRows[0].Text.ToString().StartsWith("Sale Price"))
                                GetSales(table);
                            else if (tableRows[0].Text.ToString().StartsWith("Permit Number"))
                                GetPermits(table);
                            else if (tableRows[0].Text.ToString().StartsWith("Flood Insurance"))
                                GetFloodInfo(table);
                            else if (table.GetAttribute("class").ToString().Contains("appraisalAttributes") || table.GetAttribute("class").ToString().Contains("detailsTableLeft"))
                            {
                                // GetDetails can run once for every table with either class, and
                                // each call re-scans the page's section subtitles. In condo mode,
                                // GetCondoDetails returns without work once Construction is
                                // filled.
                                GetDetails(table);
                            }
                        }
                    }
                }
                #region Property Record Card

                // Only the first image whose alt text is exactly "Cost Card" is used, because the
                // loop breaks after it.
                IList<IWebElement> img = dD._driver.FindElements(By.TagName("img"));
                for (int i = 0; i < img.Count; i++)
                {
                    if (!string.IsNullOrWhiteSpace(img[i].GetAttribute("alt")))
                    {
                        if (img[i].GetAttribute("alt") == "Cost Card")
                        {
                            infoBox.Update(browser.SafehWnd(), "Opening Property Record Card...", LogFileName, false);
                            IWebElement tempImg = img[i];
                            IWebElement temp = dD.Parent(tempImg, 1, "*");
                            temp.Click();
                            CF.WaitUsingTicks(2);
                            // Switches to the first window whose URL contains the field-card host.
                            // If none does, the driver is left on the last handle and
                            // GetPropertyCardDetails reads that window instead.
                            for (int t = 0; t < dD._driver.WindowHandles.Count; t++)
                            {
                                dD._driver.SwitchTo().Window(dD._driver.WindowHandles[t]);
                                if (dD._driver.Url.ToString().Contains("fieldcards.leepa.org"))
                                {
                                    break;
                                }
                            }
                            GetPropertyCardDetails();
                            break;
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Reads the table routed here by its "Land Units Of Measure" text. Families come from the
        /// "Total Number of Buildings" row and bath counts from the "Total Bedrooms / Bathrooms"
        /// row, each from that row's first td. Any exception is logged and ends the method.
        /// </summary>
        public void GetAttributes(IWebElement t)
        {
            try
            {
                IList<IWebElement> allRows = t.FindElements(By.TagName("tr"));

                if (allRows.Count > 0)
                {
                    if (browser is AutomateChrome dD)
                    {
                        // Row 0 holds the text that routed the table here, so values are read from
                        // row 1 onward.
                        for (int i = 1; i < allRows.Count; i++)
                        {
                            IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                            if (allRows[i].Text.Contains("Total Number of Buildings"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Number of Families ..", LogFileName, false);
                                hdCounty.Families = CF.GetNumbersOnly(tds[0].Text);
                                dD.HighlightElement(tds[0]);
                            }
                            else if (allRows[i].Text.Trim().Contains("Total Bedrooms / Bathrooms"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Bathroom Information..", LogFileName, false);
                                // The cell is split on '/', with bedrooms before it and bathrooms
                                // after. "3 / 2.5" gives " 2.5", which contains .5, so one half
                                // bath and FullBathCount 2 are set. A value with neither .5 nor
                                // .0, such as "3 / 2", sets no bath fields, and a value with no
                                // '/' throws on splitArray[1] and is logged.
                                string[] splitArray = tds[0].Text.ToString().Split(new char[] { '/' });
                                if (splitArray[1].Contains(".5"))
                                {
                                    hdCounty.HalfBathCount = "1";
                                    hdCounty.HalfBathType = "Half Builders Grade";
                                    string[] FullBathArray = splitArray[1].Trim().Split(new char[] { '.' });
                                    hdCounty.FullBathCount = FullBathArray[0].Trim();
                                    hdCounty.FullBathType = "Full Builders Grade";
                                }
                                // "3 / 2.0" takes this branch and sets FullBathCount 2 with no
                                // half bath. The .5 and .0 tests are separate ifs, not else-if.
                                if (splitArray[1].Contains(".0"))
                                {
                                    string[] FullBathArray = splitArray[1].Trim().Split(new char[] { '.' });

                                    hdCounty.FullBathCount = FullBathArray[0].Trim();
                                    hdCounty.FullBathType = "Full Builders Grade";
                                }
                                dD.HighlightElement(tds[0]);
                            }
                            else if (allRows[i].Text.Trim().Contains("Total Bedrooms / Bathrooms"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Number of Bathrooms..", LogFileName, false);
                                hdCounty.Families = CF.GetNumbersOnly(tds[0].Text);
                                dD.HighlightElement(tds[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception e) { Logging.writeLog("Error in GetAttributes Method:  " + e.Message, LogFileName); }
        }

        /// <summary>
        /// Walks the permit rows, recording the roof update year and whether a spa permit exists.
        /// Each row is classified by the first of Roof, Plumbing, Electric and Spa that its text
        /// contains, in that order. An exception in any row, such as a date without two slashes,
        /// ends the walk and is logged.
        /// </summary>
        public void GetPermits(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Checking For Permit Details ", LogFileName, false);
                List<Tuple<string, string, string, string, string>> Permits = new List<Tuple<string, string, string, string, string>>() {
                    Tuple.Create("ROOF", "", "PERMIT TYPE", "DATE", "Getting Roof Update Year.."),
                    Tuple.Create("PLUMBING", "", "PERMIT TYPE", "DATE", "Getting Plumbing Update Year.."),
                    Tuple.Create("ELECTRIC", "", "PERMIT TYPE", "DATE", "Getting Electric Update Year.."),
                    Tuple.Create("SPA", "", "PERMIT TYPE", "DATE", "Getting Spa Information.."),
                };

                IList<IWebElement> allRows = t.FindElements(By.TagName("tr"));

                if (browser is AutomateChrome dD)
                {
                    for (int i = 1; i < allRows.Count; i++)
                    {
                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                        if (!string.IsNullOrEmpty(allRows[i].Text) && allRows[i].Text.Contains("Roof"))
                        {
                            // Only the first Roof row reached sets UpdateRoofYear, because later
                            // rows find it filled. If hdCounty already held a year, the site's
                            // roof permits do not replace it.
                            if(string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Permit Info For Roof ..", LogFileName, false);
                                // The third cell is taken as a date and split on '/', so
                                // "06/15/2018" gives 2018.
                                string[] Year = tds[2].Text.Trim().Split(new char[] { '/' });
                                hdCounty.UpdateRoofYear = Year[2];
                                dD.HighlightElement(tds[1]);
                                dD.HighlightElement(tds[2]);
                            }
                        }
                        else if (allRows[i].Text.Contains("Plumbing"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Permit Info For Plumbing", LogFileName, false);
                            string[] Year = tds[2].Text.Trim().Split(new char[] { '/' });
                            string UpdatePlumbingYear = Year[2];
                            dD.HighlightElement(tds[1]);
                            dD.HighlightElement(tds[2]);
                        }
                        else if (allRows[i].Text.Contains("Electric"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Permit Info for Electric", LogFileName, false);
                            string[] Year = tds[2].Text.Trim().Split(new char[] { '/' });
                            string UpdateElectricYear = Year[2];
                            dD.HighlightElement(tds[1]);
                            dD.HighlightElement(tds[2]);
                        }
                        else if (allRows[i].Text.Contains("Spa"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Spa Permit Info", LogFileName, false);
                            spaPermit = true;
                            dD.HighlightElement(tds[1]);
                            dD.HighlightElement(tds[2]);
                        }
                    }
                }
            }
            catch (Exception e) { Logging.writeLog("Error in GetPermits Method:  " + e.Message, LogFileName); }
        }

        /// <summary>
        /// Finds the "Storm Surge Zone" label and stores the flood zone from a cell that follows
        /// it.
        /// </summary>
        public void GetFloodInfo(IWebElement t)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Checking For Flood Info", LogFileName, false);
                // Despite its name, allRows holds every td under t in document order, nested ones
                // included, so the loop below works on cells that contain their own cells.
                IList<IWebElement> allRows = t.FindElements(By.TagName("td"));
                for (int i = 1; i < allRows.Count; i++)
                {
                    IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));

                    // Only cells holding at least four nested td elements are searched for a cell
                    // whose text is exactly "Storm Surge Zone".
                    if (tds.Count >= 4)
                    {
                        for(int j = 0; j < tds.Count; j++)
                        {
                            if(tds[j].Text == "Storm Surge Zone")
                            {
                                // The value is read from the fifth nested td of the next td in
                                // document order (allRows[i + 1]). A missing cell throws, and the
                                // catch logs it and leaves FloodZone as it was.
                                IList<IWebElement> tds2 = allRows[i + 1].FindElements(By.TagName("td"));
                                infoBox.Update(browser.SafehWnd(), "Getting Flood Zone..", LogFileName, false);
                                hdCounty.FloodZone = tds2[4].Text;

                                if (browser is AutomateChrome dD)
                                {
                                    dD.HighlightElement(tds2[4]);
                                }
                            }
                        }
                    }
                }
                allRows = null;
            }
            catch (Exception e) { Logging.writeLog("Error in GetFlood Method:  " + e.Message, LogFileName); }
        }

        /// <summary>
        /// Reads one table routed here by class. It first looks across the whole page, not just t,
        /// for a section subtitle containing Condo. If one is found it sets condo defaults and
        /// delegates to GetCondoDetails; otherwise it parses t as the Building Characteristics
        /// table when the table's second row says so.
        /// </summary>
        private void GetDetails(IWebElement t)
        {
            try
            {
                IList<IWebElement> allRows = new List<IWebElement>();
                infoBox.Update(browser.SafehWnd(), "Checking For Appraisal Details", LogFileName, false);
                if (browser is AutomateChrome dD)
                {
                    IList<IWebElement> allHeaders = dD._driver.FindElements(By.ClassName("sectionSubTitle"));

                    for (int h = 0; h < allHeaders.Count; h++)
                    {
                        if (!string.IsNullOrEmpty(allHeaders[h].Text))
                        {
                            if (allHeaders[h].Text.ToString().Contains("Condo"))
                            {
                                // Condo units get StructureType Condo, one unit, one family and no
                                // pool before the condo tables are read. The break stops at the
                                // first such subtitle.
                                condo = true;
                                hdCounty.StructureType = "Condo";
                                hdCounty.UnitsInBuilding = "1";
                                hdCounty.Families = "1";
                                hdCounty.Pool = "None";
                                break;
                            }
                        }
                    }
                    // condo may already be true from FindHome's unit-number check. In that case
                    // the condo path is taken even without a Condo subtitle, and the defaults
                    // above are not applied.
                    if(condo)
                    {
                        GetCondoDetails();
                    }
                    else
                    {
                        allRows = t.FindElements(By.TagName("tr"));
                        if (allRows.Count > 1)
                        {
                            // Only tables whose second row (index 1) contains "Building
                            // Characteristics" are parsed. Other tables fall through to the Pool
                            // default below.
                            if (allRows[1].Text.Contains("Building Characteristics"))
                            {
                                int Square = 0;
                                infoBox.Update(browser.SafehWnd(), "Found Building Characteristics Table..", LogFileName, false);
                                for (int i = 1; i < allRows.Count; i++)
                                {
                                    // "Improvement Type" and "Bedrooms" rows are header rows whose
                                    // values sit in the next row, read as allRows[i + 1]. The
                                    // header text chooses the field, but each field reads a fixed
                                    // cell index in the value row, not the index j of its header.
                                    if (allRows[i].Text.ToString().StartsWith("Improvement Type"))
                                    {
                                        IList<IWebElement> headers = allRows[i].FindElements(By.TagName("th"));
                                        IList<IWebElement> tds = allRows[i + 1].FindElements(By.TagName("td"));

                                        for (int j = 0; j < headers.Count; j++)
                                        {
                                            switch (headers[j].Text)
                                            {
                                                case "Model Type":
                                                    infoBox.Update(browser.SafehWnd(), "Getting Structure Type..", LogFileName, false);
                                                    hdCounty.StructureType = tds[1].Text.ToString();
                                                    dD.HighlightElement(tds[1]);
                                                    break;
                                                case "Stories":
                                                    infoBox.Update(browser.SafehWnd(), "Getting Number of Stories..", LogFileName, false);
                                                    // A Stories value of "2.0" becomes "2"; any other
                                                    // text is stored as it stands.
                                                    if (tds[2].Text.Contains(".0"))
                                                    {
                                                        string Story = tds[2].Text.Replace(".0", "").Trim();
                                                        hdCounty.Stories = Story;
                                                    }
                                                    else
                                                        hdCounty.Stories = tds[2].Text.ToString();

                                                    dD.HighlightElement(tds[2]);
                                                    break;
                                                case "Living Units":
                                                    infoBox.Update(browser.SafehWnd(), "Getting Number of Families..", LogFileName, false);
                                                    hdCounty.Families = tds[3].Text.ToString();
                                                    dD.HighlightElement(tds[3]);
                                                    break;
                                            }
                                        }
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("Bedrooms"))
                                    {
                                        IList<IWebElement> headers = allRows[i].FindElements(By.TagName("th"));
                                        IList<IWebElement> tds = allRows[i + 1].FindElements(By.TagName("td"));

                                        for (int j = 0; j < headers.Count; j++)
                                        {
                                            switch (headers[j].Text)
                                            {
                                                case "Bathrooms":
                                                    infoBox.Update(browser.SafehWnd(), "Getting Bathroom Information..", LogFileName, false);
                                                    // A Bathrooms value of "2.5" splits on '.' into 2
                                                    // and 5, giving FullBathCount 2 and one half bath,
                                                    // while "2.0" gives two full baths only. A value
                                                    // with no '.' has no second part, so splitArray[1]
                                                    // throws and the catch ends the whole table.
                                                    string[] splitArray = tds[1].Text.ToString().Split(new char[] { '.' });
                                                    hdCounty.FullBathCount = splitArray[0].Trim();
                                                    hdCounty.FullBathType = "Full Builders Grade";
                                                    if (splitArray[1].Equals("5")) {
                                                        hdCounty.HalfBathCount = "1";
                                                        hdCounty.HalfBathType = "Half Builders Grade";
                                                    }
                                                    dD.HighlightElement(tds[1]);
                                                    break;
                                                case "Year Built":
                                                    infoBox.Update(browser.SafehWnd(), "Getting Year Built Information..", LogFileName, false);
                                                    hdCounty.YearBuilt = tds[2].Text.ToString();
                                                    dD.HighlightElement(tds[2]);
                                                    break;
                                            }
                                        }
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("BAS"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Square Footage", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        // Each row starting with BAS contributes its third cell to
                                        // Square, so an area listed across several BAS rows is
                                        // totalled rather than overwritten.
                                        string LivingArea = CF.GetNumbersOnly(tds[2].Text.Trim());
                                        if (Square == 0)
                                            Square = CF.ConvertStringToInteger(LivingArea);
                                        else
                                            Square += CF.ConvertStringToInteger(LivingArea);
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FGR"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        // Garage rows are keyed by their leading code: FGR adds an
                                        // Attached garage, FDG a Detached one, FLG a Built in one
                                        // and FCP a Carport, each sized by the third cell. Every
                                        // matching row adds one entry, so two FGR rows give two
                                        // garages.
                                        hdCounty.GarageList.Add(new Garages("Attached", tds[2].Text.Trim(), true));
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FDG"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.GarageList.Add(new Garages("Detached", tds[2].Text.Trim(), true));
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FLG"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Built in Garage Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.GarageList.Add(new Garages("Built in", tds[2].Text.Trim(), true));
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FCP"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Carport Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.GarageList.Add(new Garages("Carport", tds[2].Text.Trim(), true));
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FSP") || allRows[i].Text.ToString().StartsWith("USP"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        // Porch entries are strings made of the kind, a comma, and
                                        // the third cell with sf appended, for example "Porch -
                                        // Screened , 240sf". FSP/USP rows are screened, FOP/UOP
                                        // open, FEP/UEP enclosed, and PTO an open patio.
                                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + tds[2].Text.Trim() + "sf");
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FOP") || allRows[i].Text.ToString().StartsWith("UOP"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Open Porch Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + tds[2].Text.Trim() + "sf");
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("FEP") || allRows[i].Text.ToString().StartsWith("UEP"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + tds[2].Text.Trim() + "sf");
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("PTO"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Patio Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.PorchDeckPatio.Add("Patio - Open , " + tds[2].Text.Trim() + "sf");
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().Contains("DECK"))
                                    {
                                        // DECK, FIREPLACE, JACUZZI and POOL - RESIDENTIAL are
                                        // matched anywhere in the row text, but only after every
                                        // StartsWith code above has failed. A row beginning with
                                        // one of those codes is therefore never counted here.
                                        infoBox.Update(browser.SafehWnd(), "Getting Deck Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.PorchDeckPatio.Add("Deck - Wood , " + tds[2].Text.Trim() + "sf");
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().Contains("FIREPLACE"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Fireplace Count..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.Fireplaces = tds[2].Text.ToString().Trim();
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().Contains("JACUZZI"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Jacuzzi Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.Jacuzzi = true;
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().Contains("POOL - RESIDENTIAL"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Pool Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        // The pool size from CF.GetNumbersOnly is parsed with
                                        // Convert.ToInt16. A value of 640 gives the large
                                        // category, and anything up to 600, including sizes under
                                        // 300, gives the 300 - 600 category. An empty result or
                                        // one above 32767 throws, and the catch ends the table.
                                        string size = CF.GetNumbersOnly(tds[2].Text.ToString().Trim());
                                        int sizeConvert = Convert.ToInt16(size);
                                        if (sizeConvert > 600)
                                        {
                                            hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                        }
                                        else
                                        {
                                            hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                        }
                                        hdCounty.Jacuzzi = true;
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("PSC") || allRows[i].Text.ToString().StartsWith("PSE"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        // PSC/PSE rows and PS1/PS2 rows both mark a screened
                                        // enclosure. When several appear, the size from the last
                                        // one is kept.
                                        hdCounty.PoolScreenedEnclosure = true;
                                        hdCounty.ScreenedEnclosureSquareFeet = tds[2].Text.ToString().Trim();
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                    else if (allRows[i].Text.ToString().StartsWith("PS1") || allRows[i].Text.ToString().StartsWith("PS2"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Information..", LogFileName, false);
                                        IList<IWebElement> tds = allRows[i].FindElements(By.TagName("td"));
                                        hdCounty.PoolScreenedEnclosure = true;
                                        hdCounty.ScreenedEnclosureSquareFeet = tds[2].Text.ToString().Trim();
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tds[0]);
                                    }
                                }
                                // The summed BAS area is used only when SquareFeet is still blank,
                                // so the Gross Living Area that ParcelPage read takes precedence.
                                if (Square != 0 && String.IsNullOrWhiteSpace(hdCounty.SquareFeet))
                                {
                                    hdCounty.SquareFeet = Square.ToString();
                                }
                            }
                            totalPoolEnclosure = 0;
                        }
                        // This runs on every non-condo call, including tables that were not the
                        // characteristics table, so Pool ends as None whenever no POOL -
                        // RESIDENTIAL row was seen.
                        if (String.IsNullOrEmpty(hdCounty.Pool))
                            hdCounty.Pool = "None";

                        if (totalPoolEnclosure > 0)
                        {
                            hdCounty.ScreenedEnclosureSquareFeet = totalPoolEnclosure.ToString();
                            hdCounty.PoolScreenedEnclosure = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in GetDetails Method: " + e.Message + " StackTrace:" + e.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads the condo sections on the page: Complex Information, Unit Detail, and a
        /// detailsTableLeft table containing an appraisalAttributes table. Each is read at most
        /// once per call, tracked by its done flag. Separate ifs let one row fill several fields.
        /// Any exception, such as a row with too few cells, ends the method and is logged.
        /// </summary>
        private void GetCondoDetails()
        {
            try
            {
                bool porch = false;
                IList<IWebElement> allRows = new List<IWebElement>();

                // All work is skipped when Construction is already set. Once a Complex Information
                // Structure row has been read, later calls from GetDetails return at once.
                if (String.IsNullOrEmpty(hdCounty.Construction))
                {
                    bool allTablesDone = false;
                    bool table1Done = false;
                    bool table2Done = false;

                    if (browser is AutomateChrome dD)
                    {
                        // Only tables with class detailsTableLeft are searched. Each table's first
                        // row picks the section, and a table whose first row is empty is ignored.
                        IList<IWebElement> allTables = dD._driver.FindElements(By.ClassName("detailsTableLeft"));


                        for (int t = 0; t < allTables.Count; t++)
                        {
                            IList<IWebElement> allRows2 = allTables[t].FindElements(By.TagName("tr"));
                            if (!string.IsNullOrEmpty(allRows2[0].Text))
                            {
                                if (allRows2[0].Text.ToString().Contains("Complex Information") && table1Done == false)
                                {
                                    for (int i = 0; i < allRows2.Count; i++)
                                    {
                                        IList<IWebElement> tds = allRows2[i].FindElements(By.TagName("td"));
                                        IList<IWebElement> ths = allRows2[i].FindElements(By.TagName("th"));
                                        // Only rows with more than one th are treated as label
                                        // rows. Their value cells are in the same row's td list,
                                        // at index 0 or 1 depending on the field.
                                        if (ths.Count > 1)
                                        {
                                            if (ths[0].Text.Contains("Complex Name"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Subdivision/Complex Details..", LogFileName, false);
                                                hdCounty.Subdivision = tds[0].Text.Trim();
                                                dD.HighlightElement(tds[0]);
                                            }
                                            if (allRows2[i].Text.Contains("Structure"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Construction", LogFileName, false);
                                                // The raw Structure text is stored first.
                                                // SetWallConstruction, given NONE as the second
                                                // wall, then replaces it with a mapped label where
                                                // one exists: CB STUCCO becomes Concrete Block -
                                                // Stucco with type Masonry, while an unknown text
                                                // stays as read.
                                                hdCounty.Construction = tds[1].Text.Trim();
                                                SetWallConstruction(hdCounty.Construction, "NONE");
                                                dD.HighlightElement(tds[1]);
                                            }
                                            if (allRows2[i].Text.Contains("Roof"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Roof", LogFileName, false);
                                                hdCounty.RoofShape = tds[1].Text.Trim();
                                                dD.HighlightElement(tds[1]);
                                            }
                                            if (allRows2[i].Text.Contains("Total Units"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Count of Units In Building", LogFileName, false);
                                                // The unit count goes to QRGlobals.ho, not to
                                                // hdCounty, so hdCounty.UnitsInBuilding is left as
                                                // it was.
                                                QRGlobals.ho.UnitsInBuilding = tds[0].Text.Trim();
                                                dD.HighlightElement(tds[0]);
                                            }
                                        }
                                    }
                                    table1Done = true;
                                }
                                else if (allRows2[0].Text.ToString().Contains("Unit Detail") && table2Done == false)
                                {
                                    for (int i = 1; i < allRows2.Count; i++)
                                    {
                                        IList<IWebElement> tds = allRows2[i].FindElements(By.TagName("td"));

                                        if (allRows2[i].Text.Contains("Total Living Area") || allRows2[i].Text.Contains("Gross Living Area"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Square Feet Totals", LogFileName, false);
                                            hdCounty.SquareFeet = tds[1].Text.Trim();
                                            dD.HighlightElement(tds[1]);
                                        }
                                        if (allRows2[i].Text.Contains("Balcony"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Condo Type of Porch", LogFileName, false);
                                            // The porch flag affects only CONDO PORCH rows that
                                            // come after the Balcony row in this table. A Balcony
                                            // whose text lacks SCREENED leaves the porch open.
                                            if (tds[1].Text.Contains("SCREENED"))
                                            {
                                                porch = true;
                                                dD.HighlightElement(tds[1]);
                                            }
                                        }
                                        if (allRows2[i].Text.Contains("Floor"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Floor Condo is Located On", LogFileName, false);
                                            QRGlobals.ho.Floor = tds[0].Text.Trim();
                                            dD.HighlightElement(tds[0]);
                                        }
                                        if (allRows2[i].Text.Contains("Bathrooms"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Bathroom Count", LogFileName, false);
                                            // Only values containing '.' are read: "1.5" gives one
                                            // full and one half bath, and "2.0" gives two full
                                            // baths. A value such as "2" sets nothing here.
                                            if (tds[0].Text.Contains("."))
                                            {
                                                string[] Bathrooms = tds[0].Text.ToString().Split(new char[] { '.' });
                                                hdCounty.FullBathCount = Bathrooms[0].Trim();
                                                hdCounty.FullBathType = "Full Builders Grade";
                                                dD.HighlightElement(tds[0]);
                                                if(Bathrooms[1] != "0")
                                                {
                                                    hdCounty.HalfBathCount = "1";
                                                    hdCounty.HalfBathType = "Half Builders Grade";
                                                }
                                            }
                                            
                                        }
                                        // Rows that also contain "Effective" are excluded, so only
                                        // the plain Year Built row sets YearBuilt.
                                        if (allRows2[i].Text.Contains("Year Built") && !allRows2[i].Text.Contains("Effective"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                                            hdCounty.YearBuilt = tds[1].Text.Trim();
                                            dD.HighlightElement(tds[1]);
                                        }
                                        // The entry's label follows the porch flag. With a
                                        // screened Balcony earlier in the table, a CONDO PORCH row
                                        // gives "Porch - Screened , " followed by
                                        // CF.GetNumbersOnly of the third cell and " sf".
                                        if (allRows2[i].Text.Contains("CONDO PORCH"))
                                        {
                                            if (porch == true)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Adding Screened Porch", LogFileName, false);
                                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(tds[2].Text.Trim()) + " sf");
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Adding Open Porch", LogFileName, false);
                                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(tds[2].Text.Trim()) + " sf");
                                            }
                                            dD.HighlightElement(tds[0]);
                                            dD.HighlightElement(tds[2]);
                                        }
                                    }
                                    table2Done = true;
                                }
                                else if (allTables[t].FindElements(By.ClassName("appraisalAttributes")).Count > 0 && allTablesDone == false)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Building Characteristics Table..", LogFileName, false);
                                    // Each row is paired with the next one, so the loop stops one
                                    // row early to keep allRows2[i + 1] in range, and value rows
                                    // are also tried as header rows. Labels are read from td cells
                                    // here, with Bathrooms expected in the second column and Year
                                    // Built in the third.
                                    for (int i = 0; i < allRows2.Count - 1; i++)
                                    {
                                        IList<IWebElement> headers = allRows2[i].FindElements(By.TagName("td"));
                                        // The values are read from the row after each header row.
                                        IList<IWebElement> tds = allRows2[i + 1].FindElements(By.TagName("td"));

                                        if (headers[1].Text.Contains("Bathrooms"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Bathroom Information ..", LogFileName, false);
                                            string[] splitArray = tds[1].Text.ToString().Split(new char[] { '.' });
                                            dD.HighlightElement(tds[1]);
                                            hdCounty.FullBathCount = splitArray[0].Trim();
                                            hdCounty.FullBathType = "Full Builders Grade";
                                            // Unlike the Unit Detail path, a whole number such as
                                            // "2" is accepted here, because the Length check skips
                                            // the half-bath test.
                                            if (splitArray.Length > 1 && splitArray[1] != "0")
                                            {
                                                hdCounty.HalfBathCount = "1";
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                            }
                                        }
                                        if (headers[2].Text.Contains("Year Built"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                                            hdCounty.YearBuilt = tds[2].Text.ToString().Trim();
                                            dD.HighlightElement(tds[2]);
                                        }
                                    }
                                    allTablesDone = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e) { Logging.writeLog("Error in GetCondo Method: " + e.Message + " StackTrace:" + e.StackTrace, LogFileName); }
        }

        /// <summary>
        /// Reads the cost card window that ParcelPage switched to, then re-attaches to the
        /// appraiser page by title whether or not reading succeeded. Stories, bathrooms, exterior
        /// wall and roof structure are filled only when earlier steps left them empty. Roof cover,
        /// AC, quality, ceiling height and foundation overwrite whatever was there.
        /// </summary>
        public void GetPropertyCardDetails()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Property Card Information..", LogFileName, false);

                if (browser is AutomateChrome dD)
                {
                    IList<IWebElement> allTables = dD._driver.FindElements(By.TagName("table"));
                    List<IWebElement> condoTables = new List<IWebElement>();
                    // Only tables whose first row starts with STORIES or CONDITION are kept, and
                    // only those are searched below.
                    for (int i = 0; i < allTables.Count; i++)
                    {
                       
                        string cardUrl = dD._driver.Url.ToString();
                        if (allTables[i].FindElements(By.TagName("tr")).Count > 0)
                        { 
                            if (!string.IsNullOrEmpty(allTables[i].FindElements(By.TagName("tr"))[0].Text))
                            {
                                if (allTables[i].FindElements(By.TagName("tr"))[0].Text.StartsWith("STORIES"))
                                {
                                    condoTables.Add(allTables[i]);
                                }
                                if (allTables[i].FindElements(By.TagName("tr"))[0].Text.StartsWith("CONDITION"))
                                {
                                    condoTables.Add(allTables[i]);
                                }
                            }
                        }
                    }
                    for (int i = 0; i < condoTables.Count; i++)
                    {
                        IList<IWebElement> tableRows = condoTables[i].FindElements(By.TagName("tr"));

                        // Each row is matched against the labels in a fixed order, and only the
                        // first hit in the main chain is used. A row containing both ROOF
                        // STRUCTURE and ROOF COVER is therefore treated as structure. FOUNDATION
                        // and the condo rows are tested separately and can match the same row too.
                        for(int j = 0; j < tableRows.Count; j++)
                        {
                            IList<IWebElement> tds = tableRows[j].FindElements(By.TagName("td"));

                            if (tableRows.Count > 0 && !String.IsNullOrEmpty(tableRows[j].Text))
                            {
                                if (tableRows[j].Text.ToString().Contains("STORIES"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Number of Stories.", LogFileName, false);
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                    // Stories is taken from the card only when it is still null,
                                    // so an empty string left by an earlier step is kept.
                                    if (hdCounty.Stories == null)
                                    {
                                        hdCounty.Stories = tds[2].Text.Trim();
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("BATHROOMS"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Bathrooms.", LogFileName, false);
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                    // This uses the same split as elsewhere: "2.5" gives two full
                                    // baths and one half bath. It is read only when FullBathCount
                                    // is still null.
                                    if (hdCounty.FullBathCount == null)
                                    {
                                        string[] splitArray = tds[2].Text.ToString().Split(new char[] { '.' });
                                        hdCounty.FullBathCount = splitArray[0].Trim();
                                        hdCounty.FullBathType = "Full Builders Grade";
                                        if (splitArray.Length > 1 && splitArray[1] != "0")
                                        {
                                            hdCounty.HalfBathCount = "1";
                                            hdCounty.HalfBathType = "Half Builders Grade";
                                        }
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("EXTERIOR WALL"))
                                {
                                    // Exterior walls span two rows: this row's third cell is the
                                    // first wall and the next row's third cell is the second, with
                                    // NONE meaning a single wall. The row is skipped when
                                    // Construction is already set, for example by the condo
                                    // Structure row.
                                    if (String.IsNullOrEmpty(hdCounty.Construction))
                                    {
                                        IList<IWebElement> tableRowsTds = tableRows[j + 1].FindElements(By.TagName("td"));

                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tableRowsTds[0]);
                                        dD.HighlightElement(tableRowsTds[2]);

                                        string wallconstruct = null;
                                        string wallconstruct2 = null;

                                        infoBox.Update(browser.SafehWnd(), "Getting Exterior Wall Information ..", LogFileName, false);
                                        wallconstruct = tds[2].Text.Trim();
                                        if (!tableRowsTds[2].Text.Trim().Equals("NONE"))
                                        {
                                            wallconstruct2 = tableRowsTds[2].Text.Trim();
                                        }
                                        else
                                            wallconstruct2 = "NONE";

                                        // SetWallConstruction reads hdCounty.Stories at this
                                        // moment, so whatever Stories holds when this row is
                                        // reached decides between the one-story and multi-story
                                        // tables.
                                        SetWallConstruction(wallconstruct, wallconstruct2);
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("ROOF STRUCTURE"))
                                {
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                    if (String.IsNullOrEmpty(hdCounty.RoofShape))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Structure ..", LogFileName, false);
                                        hdCounty.RoofShape = tds[2].Text.Trim();
                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("ROOF COVER"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Cover ..", LogFileName, false);
                                    // Roof cover replaces any earlier value; SetRoofCover maps it
                                    // later in the translator.
                                    hdCounty.RoofMaterial = tds[2].Text.Trim();
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                }
                                else if (tableRows[j].Text.ToString().Contains("INTERIOR FLOOR"))
                                {
                                    string floor1 = "";
                                    string floor2 = "";

                                    infoBox.Update(browser.SafehWnd(), "Getting Interior Floor Information ..", LogFileName, false);

                                    if (floor1 == "")
                                    {
                                        floor1 = tds[2].Text.Trim();

                                        // The second floor covering comes from the next row's
                                        // third cell. When that cell is NONE, SetFlooring gives
                                        // the first covering 100 percent.
                                        floor2 = tableRows[j + 1].FindElements(By.TagName("td"))[2].Text.Trim();

                                        SetFlooring(floor1, floor2);
                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                        dD.HighlightElement(tableRows[j + 1].FindElements(By.TagName("td"))[0]);
                                        dD.HighlightElement(tableRows[j + 1].FindElements(By.TagName("td"))[2]);
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("AC TYPE"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Air Conditioner Information ..", LogFileName, false);
                                    string AC = tds[2].Text.Trim();

                                    // Any AC value other than the exact text NONE counts as
                                    // central heat and air, so a blank cell also gives Yes.
                                    if (AC != "NONE")
                                    {
                                        hdCounty.CentralHeatAndAir = "Yes";
                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                    }
                                    else
                                    {
                                        hdCounty.CentralHeatAndAir = "No";
                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("HEATING FUEL"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Heating Source", LogFileName, false);
                                    // Only ELECTRIC is recognised; other fuels leave
                                    // QRGlobals.ho.PrimaryHeatSource unchanged.
                                    if (tds[2].Text.Trim() == "ELECTRIC")
                                    {
                                        QRGlobals.ho.PrimaryHeatSource = "Electric";
                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("QUALITY"))
                                {
                                    if (!String.IsNullOrEmpty(tds[2].Text))
                                    {
                                        hdCounty.QualityGrade = tds[2].Text.Trim();
                                        dD.HighlightElement(tds[0]);
                                        dD.HighlightElement(tds[2]);
                                    }
                                }
                                else if (tableRows[j].Text.ToString().Contains("CEILING HEIGHT"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Wall Height..", LogFileName, false);
                                    hdCounty.WallHeight = tds[2].Text.Trim();
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                }
                            }
                            // This is tested outside the label chain and for every row, so a row
                            // can set FoundationType even after matching one of the labels above.
                            if (tableRows[j].Text.ToString().Contains("FOUNDATION"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Foundation Type..", LogFileName, false);
                                hdCounty.FoundationType = tds[2].Text.Trim();
                                dD.HighlightElement(tds[0]);
                                dD.HighlightElement(tds[2]);
                            }
                            // In condo mode these rows are tested after the main chain. CONDO
                            // GARAGE adds an Attached garage from the third cell, CONDO PORCH adds
                            // an open porch, and a row containing FLOOR sets QRGlobals.ho.Floor
                            // from the second cell rather than the third.
                            if (condo == true)
                            {
                                if (tableRows[j].Text.ToString().Contains("CONDO GARAGE"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Garage for Condo..", LogFileName, false);
                                    hdCounty.GarageList.Add(new Garages("Attached", tds[2].Text.Trim(), true));
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                }
                                else if (tableRows[j].Text.ToString().Contains("CONDO PORCH"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Garage for Condo..", LogFileName, false);
                                    hdCounty.PorchDeckPatio.Add("Porch - Open, " + tds[2].Text + " sq ft");
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[2]);
                                }
                                else if (tableRows[j].Text.ToString().Contains("FLOOR"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Floor Condo is located on", LogFileName, false);
                                    QRGlobals.ho.Floor = tds[1].Text.Trim();
                                    dD.HighlightElement(tds[0]);
                                    dD.HighlightElement(tds[1]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e) { Logging.writeLog("Error in GetPropertyCardDetails Method:  " + e.Message, LogFileName); }

            // This runs after the catch, so the driver returns to the appraiser page even when
            // reading the card threw.
            browser.AttachToPageByTitle("Lee County Property Appraiser", 3, false);

        }

        /// <summary>
        /// Drops a ".0" decimal, so "2.0" becomes "2" while "1.5" is kept.
        /// </summary>
        private void SetStories()
        {
            string Story = null;
            if (!String.IsNullOrEmpty(hdCounty.Stories))
            {
                Story = hdCounty.Stories;
                if (Story.Contains(".0"))
                {
                    Story = Story.Replace(".0", "").Trim();
                }
            }
            // An empty Stories is rewritten as null, because Story stays null when the input is
            // empty.
            hdCounty.Stories = Story;
        }

        /// <summary>
        /// Maps the site's foundation words: SLAB and STEM WALL both become Slab, and anything
        /// else, including other casings, is left as read.
        /// </summary>
        private void SetFoundation()
        {
            if (!String.IsNullOrEmpty(hdCounty.FoundationType))
            {
                string foundation = hdCounty.FoundationType;
                switch (foundation)
                {
                    case "SLAB":
                        hdCounty.FoundationType = "Slab";
                        break;
                    case "STEM WALL":
                        hdCounty.FoundationType = "Slab";
                        break;
                    default:
                        hdCounty.FoundationType = foundation;
                        break;
                }
            }
        }

        /// <summary>
        /// Reduces ceiling height text to 8 or 9 by looking for that digit, testing 8 first. "8 FT"
        /// gives 8, "9 FT" gives 9, and "10 FT" keeps its text.
        /// </summary>
        private void SetWallHeight()
        {
            if (!String.IsNullOrEmpty(hdCounty.WallHeight))
            {
                string wall = hdCounty.WallHeight;
                if (wall.Contains("8"))
                {
                    hdCounty.WallHeight = "8";
                }
                else if (wall.Contains("9"))
                {
                    hdCounty.WallHeight = "9";
                }
            }
        }

        /// <summary>
        /// Only the exact upper-case grades are mapped; any other grade text, including mixed case,
        /// stays as read.
        /// </summary>
        private void SetQuality()
        {
            if (!String.IsNullOrEmpty(hdCounty.QualityGrade))
            {
                string quality = hdCounty.QualityGrade;
                switch (quality)
                {
                    case "AVERAGE":
                        hdCounty.QualityGrade = "Standard";
                        break;
                    case "ABOVE AVERAGE":
                        hdCounty.QualityGrade = "Above Average";
                        break;
                    case "BELOW AVERAGE":
                        hdCounty.QualityGrade = "Economy";
                        break;
                    case "EXCELLENT":
                        hdCounty.QualityGrade = "Premium";
                        break;
                }
            }
        }

        /// <summary>
        /// IRREGULAR is replaced with the text Use Bing. HIP, GABLE and FLAT get title case, and
        /// other shapes stay as read, which is how a Flat from SetRoofCover survives.
        /// </summary>
        private void SetRoofStructure()
        {
            if (!String.IsNullOrEmpty(hdCounty.RoofShape))
            {
                string shape = hdCounty.RoofShape;
                switch (shape)
                {
                    case "IRREGULAR":
                        hdCounty.RoofShape = "Use Bing";
                        break;
                    case "HIP":
                        hdCounty.RoofShape = "Hip";
                        break;
                    case "GABLE":
                        hdCounty.RoofShape = "Gable";
                        break;
                    case "FLAT":
                        hdCounty.RoofShape = "Flat";
                        break;
                    default:
                        hdCounty.RoofShape = shape;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets ConstructionType and Construction from one or two exterior wall texts. With a
        /// second wall of NONE, the first wall alone is mapped. Otherwise the pair is joined with
        /// '*' into one key and looked up in the one-story or the multi-story table, chosen by
        /// hdCounty.Stories.
        /// </summary>
        private void SetWallConstruction(string wallconstruct, string wallconstruct2)
        {
            if (wallconstruct2 == "NONE")
            {
                switch (wallconstruct)
                {
                    case "CB STUCCO":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                        break;
                    case "WOOD FR STUCCO":
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame - Stucco";
                        break;
                    case "REINFORCED CONCRETE/ICF":
                    case "REINFORCED CONCRETE":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Superior";
                        break;
                    case "VINYL/ALUMINUM SIDING":
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Vinyl Siding";
                        break;
                    // An unmapped single wall replaces only Construction; ConstructionType keeps
                    // whatever it held.
                    default:
                        hdCounty.Construction = wallconstruct;
                        break;
                }
                return;
            }
            // Stories is compared with the exact string "1", so "1.0", an empty value or null
            // takes this multi-story table.
            if (hdCounty.Stories != "1")
            {
                // CB STUCCO over WOOD FR STUCCO becomes the key "CB STUCCO*WOOD FR STUCCO". That
                // key gives Mixed Masonry-Frame at 50 percent each, with both the masonry and
                // frame labels filled.
                string all = wallconstruct + "*" + wallconstruct2;
                switch (all)
                {
                    case "CB STUCCO*CB STUCCO":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                        break;
                    case "CB STUCCO*WOOD FR STUCCO":
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 50% - Frame 50%";
                        hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                        hdCounty.FrameConstruction = "Frame - Stucco";
                        break;
                    case "WOOD FR STUCCO":
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame – Stucco";
                        break;
                    // Unmapped pairs store the second wall as ConstructionType and the first as
                    // Construction, both as raw text.
                    default:
                        hdCounty.ConstructionType = wallconstruct2;
                        hdCounty.Construction = wallconstruct;
                        break;
                }
                return;
            }
            if (hdCounty.Stories == "1")
            {
                string all = wallconstruct + "*" + wallconstruct2;
                switch (all)
                {
                    case "CB STUCCO*CB STUCCO":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                        break;
                    case "CB STUCCO*WOOD FR STUCCO":
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 50% - Frame 50%";
                        hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                        hdCounty.FrameConstruction = "Frame - Stucco";
                        break;
                    // Only the one-story table has the key Average*Stone, which maps to Stone
                    // masonry.
                    case "Average*Stone":
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Stone";
                        break;
                    default:
                        hdCounty.ConstructionType = wallconstruct2;
                        hdCounty.Construction = wallconstruct;
                        break;
                }
            }
        }

        /// <summary>
        /// Superior construction, which comes from a REINFORCED CONCRETE wall, with no roof cover
        /// gives a poured concrete roof and a flat shape. The mapping below then leaves that text
        /// unchanged through its default.
        /// </summary>
        private void SetRoofCover()
        {
            if (String.IsNullOrEmpty(hdCounty.RoofMaterial) && hdCounty.Construction == "Superior")
            {
                hdCounty.RoofMaterial = "Superior Construction w/Poured Concrete";
                hdCounty.RoofShape = "Flat";
            }
            if (!String.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                string rooftype = hdCounty.RoofMaterial;
                switch (rooftype)
                {
                    case "CONCRETE TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "ASPHALT OR COMPOSITION":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "MODULAR METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    case "BUILD UP TAR AND G":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                    default:
                        hdCounty.RoofMaterial = rooftype;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes percentage strings for tile, carpet and vinyl. A single covering, with NONE as
        /// the second, gets 100. Two coverings get 50 each, so CARPET with CERAMIC CLAY TILE yields
        /// Carpet 50 and Tile 50. Unknown coverings write nothing, and an empty first covering
        /// skips everything.
        /// </summary>
        private void SetFlooring(string floor, string floor2)
        {
            if (!String.IsNullOrEmpty(floor))
            {
                if (floor2 == "NONE")
                {
                    switch (floor)
                    {
                        case "CERAMIC CLAY TILE":
                            hdCounty.Tile = "100";
                            break;
                        case "CARPET":
                            hdCounty.Carpet = "100";
                            break;
                        case "SHEET VINYL":
                        case "VINYL TILE":
                            hdCounty.Vinyl = "100";
                            break;
                    }
                }
                if (floor2 != "NONE")
                {
                    switch (floor)
                    {
                        case "SHEET VINYL":
                        case "VINYL TILE":
                            hdCounty.Vinyl = "50";
                            break;
                        case "CERAMIC CLAY TILE":
                            hdCounty.Tile = "50";
                            break;
                        case "CARPET":
                            hdCounty.Carpet = "50"; ;
                            break;
                    }
                    switch (floor2)
                    {						
                        case "SHEET VINYL":
                        case "VINYL TILE":
                            hdCounty.Vinyl = "50";
                            break;
                        case "CERAMIC CLAY TILE":
                            hdCounty.Tile = "50";
                            break;
                        case "CARPET":
                            hdCounty.Carpet = "50"; ;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns StructureType text into a house style and sets matching family and unit counts.
        /// The Contains tests are case-sensitive: town house, duplex and mobile must be lower case,
        /// while the single-family text must be upper case.
        /// </summary>
        private void SetHouseStyle()
        {
            string structureType = hdCounty.StructureType;
            if (!string.IsNullOrEmpty(structureType))
            {
                if (structureType.Contains("town house"))
                {
                    hdCounty.StructureType = "Townhouse";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                }
                else if (structureType.Contains("duplex"))
                {
                    hdCounty.StructureType = "Duplex";
                    hdCounty.Families = "2";
                    hdCounty.UnitsInBuilding = "2";
                }
                else if (structureType.Contains("mobile"))
                {
                    hdCounty.StructureType = "Mobile Home";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                }
                else if (structureType.Contains("1 - SINGLE FAMILY RESIDENTIAL"))
                {
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                }
            }
            // When no structure type was found, the switch sees null or empty and takes the
            // default. That leaves the type empty but sets Families and UnitsInBuilding to 1.
            if (String.IsNullOrEmpty(hdCounty.StructureType))
            {
                string type = hdCounty.StructureType;
                switch (type)
                {
                    case "1 - single family residential":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    default:
                        hdCounty.StructureType = type;
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                }
            }
        }
    }
}
