/*
 * Drives a browser through a county property appraiser's web site to find one property, copies the
 * details shown for it into the shared hdCounty record, and then rewrites the scraped county
 * wording into the terms the rest of the program uses. NavigatePropertyAppraiser checks which page
 * is on screen and runs the handler for each page it finds, in site order. On the details page,
 * PropertyPage reads the account header, sorts every table by the text it contains and hands each
 * to a table reader that fills hdCounty fields. CountySpecificTranslator runs later over those
 * filled fields, and the wp flag tells the caller whether a result was picked or the details page
 * was read.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Site adapter for one county; the base class supplies browser, hdCounty, infoBox, wp and
    /// LogFileName, which every method here shares. Every table reader only runs when the browser
    /// is an AutomateChrome, so with another browser type the details page sets wp and reads the
    /// parcel number but fills no table fields.
    /// </summary>
    public sealed class T_CountyBrevard : WebSiteCountyPropertyAppraiser
    {
        private FormBelmeRo mainForm;
        public int stories = 1;
        /// <summary>
        /// Passes the client, the record to fill and the browser choice straight to the base class;
        /// Chrome is the default browser type.
        /// </summary>
        public T_CountyBrevard(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {

        }
        /// <summary>
        /// County label this adapter reports to the base class.
        /// </summary>
        public override string CountyName { get { return "Brevard"; } }

        /// <summary>
        /// Start address handed to the base class, which opens the search page directly.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://www.bcpao.us/PropertySearch/#/nav/Search";
        }
        /// <summary>
        /// One pass of page handling. The checks are separate ifs rather than else-ifs, so one call
        /// can move through several pages in a row: accepting the splash can reveal the home page,
        /// which leads on to the search form, and so on, as long as each handler's wait gives the
        /// next page time to appear. A page that is not present is skipped.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // Reset each pass; only ResultsPage and PropertyPage set it back to true, so a pass
            // that reaches neither reports that nothing was found.
            wp = false;

            if (browser.DivByIdIsVisible("divSplash_Content")) { AcknowledgmentPage(); }

            // Unlike the other checks this tests that the welcome block exists, not that it is
            // visible, passing the "UseRegEx" option through to the browser helper.
            if (browser.DivByIdExists("divHome_WelcomeText_Inner", "UseRegEx")) { HomePage(); }

            if (browser.DivByIdIsVisible("divPropertySearch_RealProperty_Container")) { AddressSearchPage(); }

            if (browser.DivByIdIsVisible("results")) { ResultsPage(); }

            // The details page is checked last so a single-result click made in ResultsPage can be
            // followed straight into PropertyPage in the same pass, provided the page has loaded
            // by then.
            if (browser.DivByIdIsVisible("details")) { PropertyPage(); }


        }
        /// <summary>
        /// Modal box; the calling thread waits here until the user clicks OK.
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            MessageBox.Show("Review the Building Sketch:\r\nSome Extra Features Such as Pools ONLY Appear on the BUILDING SKETCH.\r\nClick OK To Accept this Disclosure For Reviewing the Building Sketch.");
        }
        /// <summary>
        /// Each translator runs only when its field already holds text, so empty fields stay empty
        /// rather than being given a default. GetConstructionType must run before GetConstruction,
        /// because GetConstruction switches on the translated type names "Masonry", "Frame" and
        /// "Mixed Masonry-Frame". The method returns true whenever it completes.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            if (!string.IsNullOrEmpty(hdCounty.StructureType)) { GetStructureType(); }

            if (!string.IsNullOrEmpty(hdCounty.ConstructionType)) { GetConstructionType(); }

            if (!string.IsNullOrEmpty(hdCounty.Construction)) { GetConstruction(); }

            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial)) { GetRoofMaterial(); }

            if (!string.IsNullOrEmpty(hdCounty.Pool)) { GetPool(); }

            if (!string.IsNullOrEmpty(hdCounty.GarageType1)) { GetGarageType(); }

            if (!string.IsNullOrEmpty(hdCounty.RoofShape)) { GetRoofShape(); }

            return true;
        }
        /// <summary>
        /// Clicks through the splash notice. Errors are logged and not rethrown, so
        /// NavigatePropertyAppraiser goes on with its remaining page checks either way.
        /// </summary>
        private void AcknowledgmentPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Acknowledgement Page", LogFileName);
                infoBox.Update(browser.SafehWnd(), "Clicked Accept", LogFileName);
                browser.LinkByIdClick("aSplash_Accept", "Highlight");
                // Pause so the splash can close before the home page check runs.
                CF.WaitUsingTicks(1.5);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in AcknowledgementPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Opens the property search from the home page by clicking the span whose text is
        /// "Property Search".
        /// </summary>
        private void HomePage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
                infoBox.Update(browser.SafehWnd(), "Clicked Property Search", LogFileName);
                browser.SpanByTextClick("Property Search", "Highlight");
                // Two-unit pause so the search form is visible by the time the next check in
                // NavigatePropertyAppraiser runs.
                CF.WaitUsingTicks(2);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in HomePage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Fills the search form and submits it. A parcel number, when present, is used instead of
        /// the address; otherwise the address is built and reshaped to the site's spelling. If both
        /// the parcel number and the address are empty or null, searchResult is null, ToLower
        /// throws a NullReferenceException, and the catch below only logs it, so no search is sent.
        /// </summary>
        private void AddressSearchPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Address Search Page", LogFileName);

                string searchResult;

                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    searchResult = hdCounty.ParcelNumber;

                    infoBox.Update(browser.SafehWnd(), "Searching Parcel ID", LogFileName);
                    browser.TextBoxByIdSetValue("txtPropertySearch_Pid", searchResult, "Highlight", "FireJQChg");
                }
                else
                {
                    // A second address line becomes a unit suffix, e.g. "12 Oak St" with "4B"
                    // becomes "12 Oak St Unit 4B".
                    if (!string.IsNullOrEmpty(hdCounty.Address2)) { searchResult = hdCounty.Address + " Unit " + hdCounty.Address2; }
                    else { searchResult = hdCounty.Address; }

                    // The lowercased copy is used only to find the position; the insertion is made
                    // in the original string. Example: "120 McRae Dr" has "mc" at index 4, so a
                    // space goes in at index 6, giving "120 Mc Rae Dr".
                    if (searchResult.ToLower().Contains("mcrae"))
                    {
                        searchResult = searchResult.Insert(searchResult.ToLower().IndexOf("mc") + 2, " ");
                    }

                    // Uppercasing first lets the replacement match any casing, e.g. "15 Palm
                    // Avenue" becomes "15 PALM AVE"; the address search therefore always sends
                    // upper-case text.
                    searchResult = searchResult.ToUpper().Replace("AVENUE", "AVE");

                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Searching Property Address", LogFileName);
                    browser.TextBoxByIdSetValue("txtPropertySearch_Address", searchResult, "Highlight", "FireJQChg");
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                // Submits whichever field was filled above; both paths end here.
                browser.ButtonByIdClick("btnPropertySearch_RealProperty_Go");

                CF.WaitUsingTicks(1);
                
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in AddressSearchPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Handles the search results list. With two or more data rows, the user is asked to pick
        /// one. Otherwise the count line decides: a count of one is clicked automatically, any
        /// other count waits for the user. wp ends true in every path except when the count line is
        /// empty, and only then is the not-found message shown. The method does nothing without a
        /// Chrome driver.
        /// </summary>
        private void ResultsPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Results Page", LogFileName);


                var _chromeDriver = this.browser as AutomateChrome;

                if (_chromeDriver != null)
                {
                    // Indexing [0] throws when no such element exists; the outer catch logs it and
                    // the method ends with wp still false.
                    IWebElement resultsDiv = _chromeDriver._driver.FindElements(By.Id("results"))[0];
                    // The list can show the no-results text briefly while the search is still
                    // running, so the text is polled again below before the table is read.
                    if (resultsDiv.Text.ToString().Contains("NO RESULTS FOUND"))
                    {
                        DateTime startTime = System.DateTime.Now;
                        // Re-reads the element's Text on every loop, waiting one unit at a time
                        // until the no-results text clears or CF.ElapsedTime reaches 10.
                        while (resultsDiv.Text.Contains("NO RESULTS FOUND") && CF.ElapsedTime(startTime) < 10) { CF.WaitUsingTicks(1); }
                    }

                    IWebElement tableDiv = _chromeDriver._driver.FindElements(By.Id("tblSearchResults"))[0];
                    // Row 0 is the header row; row 1 is the first result, which is the row clicked
                    // in the single-result case.
                    ReadOnlyCollection<IWebElement> rows = tableDiv.FindElements(By.TagName("tr"));

                    // More than two rows means a header plus at least two results.
                    if (rows.Count > 2)
                    {
                        infoBox.Update(browser.SafehWnd(), "Multiple Address Found. Select Correct address to continue.", LogFileName, true);
                        DateTime startTime = System.DateTime.Now;
                        // Waits until the results table disappears, which happens when the user
                        // clicks a row and the site leaves the list, or until CF.ElapsedTime
                        // reaches 20. wp is then set true whether or not a row was chosen.
                        while (browser.TableByIdExists("tblSearchResults") && CF.ElapsedTime(startTime) < 20) { CF.WaitUsingTicks(1); }
                        wp = true;
                    }
                    else
                    {
                        string resultCount = browser.DivByIdGetText("Results_Count");

                        if (!string.IsNullOrEmpty(resultCount))
                        {
                            // Takes the number after "of". Example: "Showing 1 of 1" becomes
                            // "Showing 1 * 1", splitting on '*' gives " 1", and GetNumbersOnly
                            // keeps "1". Text without "of" has no element [1]; the resulting
                            // exception turns the count into "-1", which takes the
                            // manual-selection branch.
                            try { resultCount = CF.GetNumbersOnly(resultCount.Replace("of", "*").Split('*')[1]); } catch { resultCount = "-1"; }


                            if (resultCount == "1")
                            {
                                try
                                {
                                    IWebElement Table0 = _chromeDriver._driver.FindElement(By.Id("tblSearchResults"));
                                    // A click failure is swallowed here; wp is still set true just
                                    // after this block, so the caller treats the search as
                                    // resolved.
                                    Table0.FindElements(By.TagName("tr"))[1].Click();
                                    wp = true;
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Multiple Address Found. Select Correct address to continue.", LogFileName, true);
                                // Unlike the other waits this loop has no time limit; it blocks
                                // until the results div is gone or hidden, which relies on the
                                // user picking a row.
                                while (browser.DivByIdExists("results", LogFileName, "UseRegEx") && browser.DivByIdIsVisible("results")) { CF.WaitUsingTicks(1); }
                            }

                            wp = true;
                        }
                    }

                    if (!wp)
                    {
                        // A new TopMost form is passed as owner so the message box opens above the
                        // browser window instead of behind it.
                        MessageBox.Show(new Form { TopMost = true }, "The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                        Logging.writeLog("Address NOT Found", LogFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ResultsPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Reads the details page. wp is set before any reading, so the pass counts as done even if
        /// a later step throws. AccountTable fills the header fields first; each table is then
        /// routed by its text to one reader. The else-if order decides ties: a table that mentions
        /// "Parcel ID" goes to CommonAreaTable even if it also mentions "Year Built", and any table
        /// mentioning "Roof" or "Wall" without "EXTRA FEATURES" goes to SpecificDataTable before
        /// the sub-area test is reached.
        /// </summary>
        private void PropertyPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);


                // Short pause so the page content is present before the tables are collected.
                CF.WaitUsingTicks(1);

                wp = true;

                AccountTable();

                var _chromeDriver = this.browser as AutomateChrome;
                if (_chromeDriver != null)
                {
                    ReadOnlyCollection<IWebElement> tables = _chromeDriver._driver.FindElements(By.TagName("table"));
                    foreach (IWebElement table in tables)
                    {
                        ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));

                        // Tables with no rows or no text are skipped, leaving only tables with
                        // content for the routing below.
                        if (rows.Count != 0)
                        {
                            if (!string.IsNullOrEmpty(table.Text))
                            {
                                if (table.Text.Contains("Parcel ID")) { CommonAreaTable(table); }
                                else if (table.Text.Contains("Date Price")) { SalesTable(table); }
                                else if (table.Text.Contains("Year Built")) { GeneralDataTable(table); }
                                else if ((table.Text.Contains("Roof") || table.Text.Contains("Wall")) && !table.Text.Contains("EXTRA FEATURES")) { SpecificDataTable(table); }
                                else if (table.Text.Contains("SUB-AREAS") || table.Text.Contains("Total Base Area")) { SubAreaTable(table); }
                                else if (table.Text.Contains("EXTRA FEATURES")) { ExtraFeaturesTable(table); }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in PropertyPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Reads the parcel number and the header label/value pairs. Each label cell with class
        /// "cssDetails_Top_Cell_Label" is matched by substring, and its value is read from the
        /// element that NextSibling returns for it, which is also highlighted on screen.
        /// </summary>
        private void AccountTable()
        {
            try
            {
                // Overwrites any parcel number used for the search with the one the page shows.
                // Because of this, CommonAreaTable's parcel row only applies when this div's text
                // is empty.
                hdCounty.ParcelNumber = browser.DivByIdGetText("divDetails_Pid");

                var _chromeDriver = this.browser as AutomateChrome;
                if (_chromeDriver != null)
                {
                    ReadOnlyCollection<IWebElement> divs = _chromeDriver._driver.FindElements(By.ClassName("cssDetails_Top_Cell_Label"));

                    for (int i = 0; i < divs.Count; i++)
                    {
                        if (divs[i].Text.Contains("Property Use:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Found Structure Type", LogFileName);
                            // When both this header and the common-area table supply a structure
                            // type, the table is read later and its value wins.
                            hdCounty.StructureType = _chromeDriver.NextSibling(divs[i], 1).Text.ToString();
                            _chromeDriver.HighlightElement(_chromeDriver.NextSibling(divs[i], 1));
                        }
                        else if (divs[i].Text.Contains("Subdivision Name:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Found Subdivision Name", LogFileName);
                            hdCounty.Subdivision = _chromeDriver.NextSibling(divs[i], 1).Text.ToString();
                            _chromeDriver.HighlightElement(_chromeDriver.NextSibling(divs[i], 1));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in AccountTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Reads two-cell label/value rows and matches labels exactly, colon included. A row with a
        /// label but only one cell makes columns[1] throw; the catch then ends the read of the
        /// whole table, and rows after it are lost.
        /// </summary>
        private void CommonAreaTable(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = t.FindElements(By.TagName("tr"));
                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement row = rows[i];
                    ReadOnlyCollection<IWebElement> columns = row.FindElements(By.TagName("td"));

                    if (columns.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(columns[0].Text))
                        {
                            var _chromeDriver = this.browser as AutomateChrome;
                            if (_chromeDriver != null)
                            {

                                // Fills the parcel number only when it is still empty, so a value
                                // already read from the page header or used in the search is kept.
                                if (columns[0].Text == "Parcel ID:" && string.IsNullOrEmpty(hdCounty.ParcelNumber) && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Parcel ID", LogFileName);
                                    hdCounty.ParcelNumber = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Property Use:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Structure Type", LogFileName);
                                    hdCounty.StructureType = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Units:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Units", LogFileName);
                                    hdCounty.UnitsInBuilding = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in CommonAreaTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Hands the sales table to the shared Ta_Bills.SalesTable reader, with "Date" and "Price"
        /// as the column headings it should look for.
        /// </summary>
        private void SalesTable(IWebElement t)
        {
            try
            {
                var _chromeDriver = this.browser as AutomateChrome;
                if (_chromeDriver != null)
                {
                    Ta_Bills.SalesTable(_chromeDriver, browser, infoBox, hdCounty, t, "Date", "Price", LogFileName);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Same label/value row pattern as CommonAreaTable, mapping the page's building labels onto
        /// hdCounty fields; a later row with the same label overwrites an earlier value.
        /// </summary>
        private void GeneralDataTable(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = t.FindElements(By.TagName("tr"));
                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement row = rows[i];
                    ReadOnlyCollection<IWebElement> columns = row.FindElements(By.TagName("td"));

                    if (columns.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(columns[0].Text))
                        {
                            var _chromeDriver = this.browser as AutomateChrome;
                            if (_chromeDriver != null)
                            {

                                if (columns[0].Text == "Year Built:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Year Built", LogFileName);
                                    hdCounty.YearBuilt = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Story Height:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    // The page's "Story Height" value goes to WallHeight, while
                                    // the floor count below goes to Stories.
                                    infoBox.Update(browser.SafehWnd(), "Found Wall Height", LogFileName);
                                    hdCounty.WallHeight = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Floors:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Number of Stories", LogFileName);
                                    hdCounty.Stories = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Residential Units:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Number of Families", LogFileName);
                                    hdCounty.Families = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GeneralDataTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Reads the wall, frame, roof and climate rows, then rewrites Construction from the wall
        /// text and the frame type together. The frame type is translated as soon as it is read, so
        /// the call after the loop sees the translated type names. "Roof" and "Roof Cover" both
        /// write RoofMaterial, so whichever row comes later wins.
        /// </summary>
        private void SpecificDataTable(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = t.FindElements(By.TagName("tr"));
                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement row = rows[i];
                    ReadOnlyCollection<IWebElement> columns = row.FindElements(By.TagName("td"));

                    if (columns.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(columns[0].Text))
                        {
                            var _chromeDriver = this.browser as AutomateChrome;
                            if (_chromeDriver != null)
                            {

                                if (columns[0].Text == "Exterior Wall:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Construction", LogFileName);
                                    hdCounty.Construction = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Frame:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Construction Type", LogFileName);
                                    // Example: a frame value containing both "CONC" and "FRAME" is
                                    // stored as "Mixed Masonry-Frame", one containing only "FRAME"
                                    // as "Frame".
                                    hdCounty.ConstructionType = GetConstructionType(columns[1].Text.Trim());
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Roof:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Roof Material", LogFileName);
                                    hdCounty.RoofMaterial = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Roof Cover:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Roof Material", LogFileName);
                                    hdCounty.RoofMaterial = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Roof Structure:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Roof Shape", LogFileName);
                                    hdCounty.RoofShape = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text == "Heat & Air:" && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Heat & Air", LogFileName);
                                    hdCounty.CentralHeatAndAir = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }

                            }
                        }
                    }
                }


                // Runs after all rows, since it needs both the wall text and the translated frame
                // type. Example: wall "STUCCO, BRD/LAP SIDING" with type "Frame" gives "Frame -
                // Stucco" from the first entry. When no wall row was found, Construction is null,
                // Split throws inside GetConstruction, the error is logged there and null is
                // returned.
                hdCounty.Construction = GetConstruction(hdCounty.Construction, hdCounty.ConstructionType);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SpecificDataTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Reads the sub-area rows for living area, garages, porch-type areas and screened areas.
        /// Labels are tested in order, and the first match wins: "Screen Porch" contains "Porch",
        /// so it is recorded as a porch and never reaches the screen branch below.
        /// </summary>
        private void SubAreaTable(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = t.FindElements(By.TagName("tr"));
                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement row = rows[i];
                    ReadOnlyCollection<IWebElement> columns = row.FindElements(By.TagName("td"));

                    if (columns.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(columns[0].Text))
                        {
                            var _chromeDriver = this.browser as AutomateChrome;
                            if (_chromeDriver != null)
                            {

                                if ((columns[0].Text == "Total Base Area" || columns[0].Text == "Non 9k Condo") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Square Feet", LogFileName);
                                    // Either the base-area row or the condo row sets the square
                                    // footage; if both appear, the later row overwrites the
                                    // earlier one.
                                    hdCounty.SquareFeet = CF.GetNumbersOnly(columns[1].Text);
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if ((columns[0].Text == "Garage" || columns[0].Text == "Carport" || columns[0].Text == "Rv Garage") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Garage", LogFileName);
                                    // Each matching row adds one entry to GarageList, and
                                    // ExtraFeaturesTable adds its own garage rows too, so a garage
                                    // listed in both tables produces two entries.
                                    hdCounty.GarageList.Add(new Garages(GetGarageType(columns[0].Text), CF.GetNumbersOnly(columns[1].Text), true));
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if ((columns[0].Text.Contains("Deck") || columns[0].Text.Contains("Patio") || columns[0].Text.Contains("Porch") || columns[0].Text == "Enclosed Por") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Deck, Patio, or Porch", LogFileName);
                                    // Stores the raw label "Pool Deck" as the pool value; GetPool
                                    // later maps that label to "Above Ground".
                                    if (columns[0].Text.Trim() == "Pool Deck") {
                                        hdCounty.Pool = columns[0].Text.Trim();
                                        _chromeDriver.HighlightElement(columns[0]);
                                    }
                                    string deckType = GetDeckPatioPorchType(columns[0].Text.Trim());
                                    _chromeDriver.HighlightElement(columns[1]);
                                    // Entry format example: "Open Porch" with area 120 adds "Porch
                                    // - Open , 120sf". Unknown labels keep their own text as the
                                    // type.
                                    if (!string.IsNullOrEmpty(deckType)) hdCounty.PorchDeckPatio.Add(deckType + " , " + CF.GetNumbersOnly(columns[1].Text) + "sf");

                                    
                                }
                                else if (columns[0].Text.Contains("Screen") && !string.IsNullOrEmpty(columns[1].Text) && hdCounty.Pool != "None")
                                {
                                    
                                    infoBox.Update(browser.SafehWnd(), "Found Screened Enclosure", LogFileName);
                                    // The first screened row sets the area; later ones are summed,
                                    // e.g. "300" then "200" gives "500". If either value fails to
                                    // convert, the sum is skipped and the earlier total is kept.
                                    if (string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(columns[1].Text);
                                    else
                                    {
                                        try
                                        {
                                            int I1 = CF.ConvertStringToInteger(hdCounty.ScreenedEnclosureSquareFeet);
                                            int I2 = CF.ConvertStringToInteger(CF.GetNumbersOnly(columns[1].Text));
                                            hdCounty.ScreenedEnclosureSquareFeet = Convert.ToString(I1 + I2);
                                        }
                                        catch { }
                                    }
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SubAreaTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }
        /// <summary>
        /// Reads the extra-features rows. A pool row starts a medium in-ground pool and then looks
        /// through the same table for an "All Screen" row to size it. Separate "All Screen" rows
        /// add to the screened area, and garage, fireplace and spa rows are recorded as they
        /// appear. As in SubAreaTable, the first matching label test wins for each row.
        /// </summary>
        private void ExtraFeaturesTable(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = t.FindElements(By.TagName("tr"));
                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement row = rows[i];
                    ReadOnlyCollection<IWebElement> columns = row.FindElements(By.TagName("td"));

                    if (columns.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(columns[0].Text))
                        {
                            var _chromeDriver = this.browser as AutomateChrome;
                            if (_chromeDriver != null)
                            {
                                if ((columns[0].Text.Contains("Deck") || columns[0].Text.Contains("Patio") || columns[0].Text.Contains("Porch") || columns[0].Text == "Enclosed Por") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Deck, Patio, or Porch", LogFileName);
                                    if (columns[0].Text == "Pool Deck") { }
                                    string deckType = GetDeckPatioPorchType(columns[0].Text.Trim());
                                    _chromeDriver.HighlightElement(columns[1]);
                                    if (!string.IsNullOrEmpty(deckType)) hdCounty.PorchDeckPatio.Add(deckType + " , " + CF.GetNumbersOnly(columns[1].Text) + "sf");
                                }
                                else if (columns[0].Text.Contains("Pool - Residential") && string.IsNullOrEmpty(hdCounty.Pool) && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Pool", LogFileName);
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                                    // Only the first row containing "All Screen" is used, because
                                    // of the break below; its area sets the screened size and
                                    // decides the pool size label.
                                    if (t.Text.Contains("All Screen"))
                                    {
                                        ReadOnlyCollection<IWebElement> smallColumns;
                                        foreach (IWebElement smallRow in t.FindElements(By.TagName("tr")))
                                        {
                                            if (smallRow.Text.Contains("All Screen"))
                                            {
                                                smallColumns = smallRow.FindElements(By.TagName("td"));
                                                if (smallColumns[0].Text.Contains("All Screen"))
                                                {
                                                    string SquareFeet = CF.GetNumbersOnly(smallColumns[1].Text);
                                                    hdCounty.ScreenedEnclosureSquareFeet = SquareFeet;
                                                    hdCounty.PoolScreenedEnclosure = true;
                                                    int Feet = CF.ConvertStringToInteger(SquareFeet);
                                                    // Size bands from the screened area: 450 or 650 keep
                                                    // the medium label, while 800 gives the large one.
                                                    if (Feet < 500) { hdCounty.Pool = "Inground - 300 - 600 sq. ft."; }
                                                    else if (Feet > 501 && Feet < 700) { hdCounty.Pool = "Inground - 300 - 600 sq. ft."; }
                                                    else { hdCounty.Pool = "Inground - large > 600 sq. ft."; }
                                                    

                                                }
                                                break;
                                            }
                                        }
                                    }
                                    _chromeDriver.HighlightElement(columns[0]);
                                }
                                else if (columns[0].Text.Contains("All Screen") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Screened Enclosure", LogFileName);
                                    if (string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet)) hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(columns[1].Text);
                                    else
                                    {
                                        try
                                        {
                                            int I1 = CF.ConvertStringToInteger(hdCounty.ScreenedEnclosureSquareFeet);
                                            int I2 = CF.ConvertStringToInteger(CF.GetNumbersOnly(columns[1].Text));
                                            hdCounty.ScreenedEnclosureSquareFeet = Convert.ToString(I1 + I2);
                                        }
                                        catch { }
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Screen Enclosure is Over the Pool", LogFileName);
                                    _chromeDriver.HighlightElement(columns[1]);
                                    // The pool-screen flag depends on Pool already holding text,
                                    // so it is set here only when a pool was recorded from an
                                    // earlier row or table.
                                    if (!string.IsNullOrEmpty(hdCounty.Pool)) hdCounty.PoolScreenedEnclosure = true;
                                    
                                }
                                else if (columns[0].Text.Contains("Fireplace") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Fireplace", LogFileName);
                                    // The fireplace value is stored as the page shows it, trimmed,
                                    // with no conversion to a number.
                                    hdCounty.Fireplaces = columns[1].Text.Trim();
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if ((columns[0].Text == "Garage" || columns[0].Text == "Garage Detached: Average" || columns[0].Text == "Carport") && !string.IsNullOrEmpty(columns[1].Text))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Garage", LogFileName);
                                    hdCounty.GarageList.Add(new Garages(GetGarageType(columns[0].Text), CF.GetNumbersOnly(columns[1].Text), true));
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
                                else if (columns[0].Text.Contains("Spa"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Spa/Jacuzzi", LogFileName);
                                    hdCounty.Jacuzzi = true;
                                    _chromeDriver.HighlightElement(columns[1]);
                                }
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
        /// Maps page labels for porches, decks and patios to the program's names; any other label
        /// is returned unchanged, e.g. "Wood Deck" stays "Wood Deck".
        /// </summary>
        private string GetDeckPatioPorchType(string Found)
        {
            switch (Found)
            {
                case "Open Porch":
                    return "Porch - Open";
                case "Screen Porch":
                    return "Porch - Screened";
                case "Enclosed Por":
                    return "Porch - Enclosed - 100%";
                case "Tile Deck":
                case "Pool Deck":
                    return "Deck - Composite";
                case "Patio: Concrete":
                case "Covered Patio: Average":
                case "Covered Patio: Low":
                    return "Patio - Open";
                default:
                    return Found;
            }
        }
        /// <summary>
        /// Case-sensitive keyword test on the frame text: both keywords give the mixed type, one
        /// gives Masonry or Frame, and neither returns the text unchanged. A null input throws
        /// inside the try, is logged, and null is returned.
        /// </summary>
        private string GetConstructionType(string constructionType)
        {
            try
            {
                if (constructionType.Contains("CONC") && constructionType.Contains("FRAME")) { return ("Mixed Masonry-Frame"); }
                else if (constructionType.Contains("CONC")) { return ("Masonry"); }
                else if (constructionType.Contains("FRAME")) { return ("Frame"); }
                else { return (constructionType); }
            }
            catch(Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }

            return (constructionType);
        }
        /// <summary>
        /// Turns comma-separated wall text into a construction label. For the mixed type it also
        /// fills MasonryConstruction and FrameConstruction and returns the fixed 50/50 label; for
        /// Frame or any other type only the first entry is used. If an exception is thrown (for
        /// example, on null wall text), it is logged and the wall text is returned unchanged.
        /// </summary>
        private string GetConstruction(string construction, string constructionType)
        {
            try
            {
                string[] constructions = construction.Split(',');
                if (constructionType == "Mixed Masonry-Frame")
                {
                    // Checked against the whole string, not each entry, so a stucco mention
                    // anywhere takes precedence over stone or brick.
                    if (construction.Contains("STUCCO")) hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                    else if (construction.Contains("STONE")) hdCounty.MasonryConstruction = "Solid Stone";
                    else if (construction.Contains("BRICK")) hdCounty.MasonryConstruction = "Solid Brick";

                    for (int i = 0; i < constructions.Length; i++)
                    {
                        string eachCon = constructions[i];
                        // A frame value is only overwritten while it is empty or still holds a
                        // stucco or veneer label. Example: "STUCCO, BRD/LAP SIDING" first sets
                        // "Frame - Stucco", then the second entry replaces it with "Wood Siding"
                        // because the current value contains "Stucco".
                        if ((string.IsNullOrEmpty(hdCounty.FrameConstruction) || hdCounty.FrameConstruction.Contains("Stucco")) || hdCounty.FrameConstruction.Contains("Veneer"))
                        {
                            if (eachCon.Contains("ASPH/ASB SHINGLE")) { hdCounty.FrameConstruction = "Asbestos"; }
                            else if (eachCon.Contains("HRDYBRD SIDING")) { hdCounty.FrameConstruction = "Hardiplank Siding"; }
                            else if (eachCon.Contains("VINYL/ALUMINUM")) { hdCounty.FrameConstruction = "Vinyl Siding"; }
                            else if (eachCon.Contains("LOG")) { hdCounty.FrameConstruction = "Logs"; }
                            else if (eachCon.Contains("ARCHITECTURAL BLOCK") || eachCon.Contains("SYNTHETIC TILE")) { hdCounty.FrameConstruction = "Masonry Veneer"; }
                            else if (eachCon.Contains("BRD/LAP SIDING") || eachCon.Contains("PLYWD/T111") || eachCon.Contains("CEDAR B & B") || eachCon.Contains("WOOD SHINGLES")) { hdCounty.FrameConstruction = "Wood Siding"; }
                            else if (eachCon.Contains("STUCCO") || eachCon.Contains("STYROFOAM STUCCO")) { hdCounty.FrameConstruction = "Frame - Stucco"; }
                            else if (eachCon.Contains("STONE")) { hdCounty.FrameConstruction = "Stone Veneer"; }
                            else if (eachCon.Contains("BRICK")) { hdCounty.FrameConstruction = "Brick Veneer"; }
                        }
                    }
                    return "Masonry 50% - Frame 50%";
                }
                else if (constructionType == "Frame")
                {
                    // Only the first comma-separated entry decides; Trim removes the spaces around
                    // it.
                    switch (constructions[0].Trim())
                    {
                        case "ASPH/ASB SHINGLE":
                            return "Asbestos";
                        case "STUCCO":
                        case "STYROFOAM STUCCO":
                            return "Frame - Stucco";
                        case "HRDYBRD SIDING":
                            return "Hardiplank Siding";
                        case "VINYL/ALUMINUM":
                            return "Vinyl Siding";
                        case "STONE":
                            return "Stone Veneer";
                        case "BRICK":
                            return "Brick Veneer";
                        case "LOG":
                            return "Logs";
                        case "ARCHITECTURAL BLOCK":
                        case "SYNTHETIC TILE":
                            return "Masonry Veneer";
                        case "BRD/LAP SIDING":
                        case "PLYWD/T111":
                        case "CEDAR B & B":
                        case "WOOD SHINGLES":
                            return "Wood Siding";
                        case "THERMAL GLASS":
                        case "ENAMEL STEEL":
                        case "SHEET METAL":
                        case "PAINTED EXTERIOR":
                        case "NO EXTERIOR COVER":
                        // Wall types with no frame equivalent, and any unlisted text, produce an
                        // empty label.
                        default:
                            return "";

                    }
                }
                else
                {
                    // Branch for Masonry or any other type name: only stucco, stone and brick map
                    // to masonry labels, and everything else returns an empty label.
                    switch (constructions[0].Trim())
                    {
                        case "STUCCO":
                        case "STYROFOAM STUCCO":
                            return "Concrete Block - Stucco";
                        case "STONE":
                            return "Solid Stone";
                        case "BRICK":
                            return "Solid Brick";
                        case "ARCHITECTURAL BLOCK":
                        case "ASPH/ASB SHINGLE":
                        case "HRDYBRD SIDING":
                        case "VINYL/ALUMINUM":
                        case "SYNTHETIC TILE":
                        case "LOG":
                        case "BRD/LAP SIDING":
                        case "PLYWD/T111":
                        case "CEDAR B & B":
                        case "WOOD SHINGLES":
                        case "THERMAL GLASS":
                        case "ENAMEL STEEL":
                        case "SHEET METAL":
                        case "PAINTED EXTERIOR":
                        case "NO EXTERIOR COVER":
                        default:
                            return "";
                    }
                }
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }

            return construction;
        }

        /// <summary>
        /// Maps the county's property-use text, in the casings listed, to the program's structure
        /// names. A single-family match also sets Families and UnitsInBuilding to "1", and a condo
        /// match sets Families to "1". Unmatched text is left as read.
        /// </summary>
        private void GetStructureType()
        {
            switch (hdCounty.StructureType)
            {
                case "0010 - Vacant Residential Land Single Family, Platted":
                case "0110 - Single Family Residence":
                case "0110 - SINGLE FAMILY RESIDENCE":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                    break;
                case "0414 - CONDOMINIUM UNIT":
                case "0414 - Condominium Unit":
                    hdCounty.StructureType = "Condo";
                    hdCounty.Families = "1";
                    break;
                case "0135 - TOWNHOUSE":
                case "0135 - Townhouse":
                    hdCounty.StructureType = "Townhouse (Center Unit)";
                    break;
            }
        }
        /// <summary>
        /// Translates the exact roof-cover spellings listed; any other text stays as read.
        /// </summary>
        private void GetRoofMaterial()
        {
            switch (hdCounty.RoofMaterial)
            {
                case "ASPH/ASB SHNGL":
                case "Asph/asb Shngl":
                case "Asph/Asb Shngl":
                    hdCounty.RoofMaterial = "Asphalt Shingle";
                    break;
                case "CEM/CLY/MTL TILE":
                case "Cem/Cly/Mtl Tile":
                    hdCounty.RoofMaterial = "Tile";
                    break;
                case "ROLL COMPOSITION":
                case "Roll Composition":
                    hdCounty.RoofMaterial = "Other";
                    break;
            }
        }
        /// <summary>
        /// Switches on the lowercased type, so the page's casing does not matter. The mixed case
        /// also fills Construction with the 50/50 label directly, since GetConstruction() has no
        /// mapping for mixed walls beyond stucco and painted exteriors.
        /// </summary>
        private void GetConstructionType()
        {
            switch (hdCounty.ConstructionType.ToLower())
            {
                case "masnryconc":
                case "MASNRYCONC":
                    hdCounty.ConstructionType = "Masonry";
                    break;
                case "masnryconc , wood frame":
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 50% - Frame 50%";
                    break;
                case "wood frame":
                    hdCounty.ConstructionType = "Frame";
                    break;
            }
        }
        /// <summary>
        /// Second-pass mapping keyed on the translated type and the lowercased wall text. Values
        /// already rewritten by GetConstruction(string, string), such as "Frame - Stucco" or the
        /// 50/50 label, match none of these cases and are left as they are.
        /// </summary>
        private void GetConstruction()
        {
            switch (hdCounty.ConstructionType)
            {
                case "Masonry":
                    switch (hdCounty.Construction.ToLower())
                    {
                        case "stucco":
                        case "STUCCO":
                        case "STUCCO , CEDAR B & B":
                            hdCounty.Construction = "Concrete Block - Stucco";
                            break;
                        case "painted exterior":
                            hdCounty.Construction = "Concrete Block";
                            break;
                    }
                    break;
                case "Frame":
                    switch (hdCounty.Construction.ToLower())
                    {
                        case "stucco":
                            hdCounty.Construction = "Frame - Stucco";
                            break;
                        case "painted exterior":
                            hdCounty.Construction = "Frame";
                            break;
                        case "vinyl/aluminum":
                            hdCounty.Construction = "Aluminum Siding";
                            break;
                        case "hrdybrd siding":
                            hdCounty.Construction = "Hardiplank Siding";
                            break;
                    }
                    break;
                // For mixed walls, stucco fills the two part fields rather than Construction,
                // which keeps its 50/50 label.
                case "Mixed Masonry-Frame":
                    switch (hdCounty.Construction.ToLower())
                    {
                        case "stucco":
                            hdCounty.MasonryConstruction = "Concrete Block - Stucco";
                            hdCounty.FrameConstruction = "Frame - Stucco";
                            break;
                        case "painted exterior":
                            hdCounty.Construction = "Concrete Block";
                            hdCounty.FrameConstruction = "Frame";
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Maps pool labels to the program's sizes. "Pool Deck" is the raw value SubAreaTable
        /// stores; labels already in final form, as set by ExtraFeaturesTable, match nothing and
        /// are kept.
        /// </summary>
        private void GetPool()
        {
            switch (hdCounty.Pool)
            {
                case "Pool: Residential":
                case "Pool - Residential":
                case "Pool: Residential, Vinyl Lined":
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                    break;
                case "Pool Deck":
                    hdCounty.Pool = "Above Ground";
                    break;
            }
        }
        /// <summary>
        /// Translates the single GarageType1 field using the same names as the GarageList mapping
        /// below, minus the RV row.
        /// </summary>
        private void GetGarageType()
        {
            switch (hdCounty.GarageType1)
            {
                case "Garage":
                    hdCounty.GarageType1 = "Attached";
                    break;
                case "Garage Detached: Average":
                    hdCounty.GarageType1 = "Detached";
                    break;
                case "Carport":
                    hdCounty.GarageType1 = "Carport - 2 Wall";
                    break;
            }
        }
        /// <summary>
        /// Names the garage entries built from the sub-area and extra-features tables; any label
        /// not listed becomes "Built in".
        /// </summary>
        private string GetGarageType(string garageType)
        {
            switch (garageType)
            {
                case "Garage":
                    return ("Attached");
                case "Garage Detached: Average":
                    return ("Detached");
                case "Carport":
                    return ("Carport - 2 Wall");
                case "Rv Garage":
                    return ("Carport - 3 Wall-Storage 4x16");
                default:
                    return ("Built in");
            }
        }
        /// <summary>
        /// Maps roof structure text in both listed casings; hip/gable becomes the literal "Use
        /// Bing" text, and other values stay as read.
        /// </summary>
        private void GetRoofShape()
        {
            switch (hdCounty.RoofShape)
            {
                case "Flat/Shed":
                case "FLAT/SHED":
                    hdCounty.RoofShape = "Flat";
                    break;
                case "Hip/Gable":
                case "HIP/GABLE":
                    hdCounty.RoofShape = "Use Bing";
                    break;
            }
        }
        public bool sketchFound { get; set; }
        public bool accountTableFound { get; private set; }
    }
}
