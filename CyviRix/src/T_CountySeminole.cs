/*
 * Scrapes a home's structural, permit, sale and feature data from the Seminole county property
 * appraiser site into hdCounty, then maps the scraped strings onto fixed category values.
 * NavigatePropertyAppraiser detects which page the browser shows and runs the home, search and
 * property steps in turn. PropertyPage reads the summary block and then opens each tab; each tab's
 * handler fills its own hdCounty fields. CountySpecificTranslator rewrites raw site wording, such
 * as construction codes and pool descriptions, into those categories. OtherFeaturesTab records a
 * screen enclosure in HasScreenEnclosure, which DisplayInformationalMessage reads to warn the
 * user.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    /// <summary>
    /// Each handler that needs raw Selenium access runs only when browser is an AutomateChrome.
    /// With any other browser type those handlers do nothing and leave hdCounty as it was.
    /// </summary>
    public sealed class T_CountySeminole : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// Set to true only by OtherFeaturesTab when a SCREEN row is found, and read by
        /// DisplayInformationalMessage. Nothing in this class resets it, so once set it stays true
        /// for the life of the instance.
        /// </summary>
        private bool HasScreenEnclosure = false;

        public T_CountySeminole(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        public override string CountyName {get;} = "Seminole";

        protected override string GetCreateSiteURL()
        {
            // Returns a constant with no per-property data in it, so the property itself is
            // reached later through the search page.
            return "https://www.scpafl.org/";
        }

        public override void NavigatePropertyAppraiser()
        {
            // The three checks are not exclusive: each runs after the previous handler has
            // finished. A single call can therefore move from the home page through the search
            // page to the property page, as long as each step leaves the browser on the next page.
            if (browser.TextBoxByIdExists("inputSearch", "NoRegEx") || browser.LinkByTextExists("Search", "NoRegEx"))
                HomePage();

            // AddressSearchPage returns early whenever an entry step reports "NoPage". The
            // property check below still runs afterwards, but it only does something if a property
            // page is already showing.
            if (browser.LinkByTextExists("Address", "NoRegEx") || browser.TextBoxByIdExists("LastName", "NoRegEx"))
                AddressSearchPage();

            // A property page is recognized by its View in GIS link or its parcel-header div.
            // PropertyPage then reads every tab that is present.
            if (browser.LinkByTextExists("View in GIS", "UseRegEx") || browser.DivByClassExists("parcel-header", "UseRegEx"))
                PropertyPage();
        }

        public override void DisplayInformationalMessage()
        {
            // Shown only when OtherFeaturesTab saw a SCREEN row in this instance. OK is the only
            // button, so the dialog blocks until the user acknowledges it.
            if (HasScreenEnclosure)
                MessageBox.Show(infoBox, "Screen enclosure was found but the property appraiser did not supply square feet. \n\nClicking the 'OK' button confirms that you understand this message.",
                                "County Warning Notification", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Each field group sits in its own try with an empty catch. A failure in one group leaves
        /// that field as scraped and still lets the later groups run. Values that match no case are
        /// left unchanged, and the method returns true in every path.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            // structure type
            try
            {
                // StructureType comes from HomeSection with its "Code - " prefix already cut off.
                // Only "Single Family" is matched, and that case also sets Families to "1".
                if (hdCounty.StructureType != null)
                {
                    string stype = hdCounty.StructureType;
                    switch (stype)
                    {
                        case "Single Family":
                            hdCounty.StructureType = "Single Family";
                            hdCounty.Families = "1";
                            break;
                    }
                }
            }
            catch (Exception){}

            // construction type
            try
            {
                // ConstructionType holds the raw Construction cell from BuildingTab. Each matched
                // code is split into a broad ConstructionType and a finer Construction value; for
                // example, "CB/STUCCO FINISH" becomes Masonry with "Concrete Block - Stucco".
                if (hdCounty.ConstructionType != null)
                {
                    string stype = hdCounty.ConstructionType;
                    switch (stype)
                    {
                        case "CONC BLOCK":
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block";
                            break;
                        case "CB/STUCCO FINISH":
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                            break;
                        case "WD/STUCCO FINISH":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Stucco";
                            break;
                        case "SIDING AVG":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame";
                            break;
                        case "CBS+WOOD COMBO":
                            // The combined block-and-wood code has no single finer value, so
                            // Construction is set to an empty string rather than left as it was.
                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                            hdCounty.Construction = "";
                            break;
                        case "SIDING GRADE 3":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame - Vinyl Siding";
                            break;
                        case "Frame":
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame";
                            break;
                    }
                }
            }
            catch (Exception){}

            // pool
            try
            {
                // Any pool text other than "None" is classified, first by whether it mentions
                // ABOVE, then by DETACH, and for inground pools by area.
                if (!string.IsNullOrEmpty(hdCounty.Pool) && hdCounty.Pool != "None")
                {
                    // The area stays 0 when PoolSqFt is empty or fails CF.IsInteger, and 0 falls
                    // into the 600-or-less bucket. For example, with PoolSqFt "450" an attached
                    // inground pool maps to "Inground - 300 - 600 sq. ft.", and with "750" it maps
                    // to "Inground - large > 600 sq. ft.".
                    int poolSqrFootage = 0;
                    if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                        poolSqrFootage = Convert.ToInt16(hdCounty.PoolSqFt);

                    // Contains is case-sensitive, so only the upper-case words ABOVE and DETACH
                    // select these branches.
                    if (hdCounty.Pool.Contains("ABOVE"))
                    {
                        if (hdCounty.Pool.Contains("DETACH"))
                            hdCounty.Pool = "Above Ground - Detached";
                        else
                            hdCounty.Pool = "Above Ground";
                    }
                    else
                    {
                        if (hdCounty.Pool.Contains("DETACH"))
                        {
                            if (poolSqrFootage <= 600)
                                hdCounty.Pool = "Inground - 300 - 600 sq. ft. - Detached";
                            else
                                hdCounty.Pool = "Inground - large > 600 sq. ft. - Detached";
                        }
                        else
                        {
                            // The value OtherFeaturesTab stores, "Inground - 300 - 600 sq. ft.",
                            // contains neither upper-case word and so lands here. It keeps the
                            // same string unless PoolSqFt is above 600, in which case it becomes
                            // the large inground value.
                            if (poolSqrFootage <= 600)
                                hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                            else
                                hdCounty.Pool = "Inground - large > 600 sq. ft.";
                        }
                    }
                }
            }
            catch (Exception){}

            // update roof year
            try
            {
                // PermitTab stores the permit's date text in UpdateRoofYear, and this line
                // replaces it with the string form of what CF.GetYearFromDate returns for that
                // text. If the call throws, the stored date text stays.
                if (!string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                    hdCounty.UpdateRoofYear = CF.GetYearFromDate(hdCounty.UpdateRoofYear).ToString();
            }
            catch (Exception){}
            
            // roof material
            try
            {
                // Only two spellings are mapped, both to "Composite Shingle"; any other roof text
                // passes through unchanged.
                if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
                {
                    string roof = hdCounty.RoofMaterial;
                    switch (roof)
                    {
                        case "Tar Shingle":
                            hdCounty.RoofMaterial = "Composite Shingle";
                            break;
                        case "Composite Shingle":
                            hdCounty.RoofMaterial = "Composite Shingle";
                            break;
                    }
                }
            }
            catch (Exception){}
            
            // year built
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.YearBuilt))
                {
                    // A year-built cell holding two values separated by a slash keeps only the
                    // first, so "1985/1998" becomes "1985". A value without a slash is left as is.
                    if (hdCounty.YearBuilt.Contains("/"))
                    {
                        string[] split = hdCounty.YearBuilt.Split('/');
                        hdCounty.YearBuilt = split[0].Trim();
                    }
                }
            }
            catch (Exception){}

            return true;
        }
        #region County Functions
        /// <summary>
        /// Opens the real property search from the home page. The wait below blocks for up to 20
        /// seconds. If the Address element never becomes visible, WebDriverTimeoutException
        /// propagates, because nothing in this method catches it.
        /// </summary>
        private void HomePage()
        {
            if (browser is AutomateChrome C)
            {
                infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
                
                infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);
                browser.SpanByClassAndByIndexClick("oi oi-magnifying-glass", 0);
                
                infoBox.Update(browser.SafehWnd(), "Clicking Real Property", LogFileName);
                browser.ElementByTextClick("Real Property");
                
                // Waiting on the raw driver means control only returns to
                // NavigatePropertyAppraiser, which checks for the search page next, once the
                // element located by the XPathBuilder path is visible.
                WebDriverWait wait = new WebDriverWait(C._driver, TimeSpan.FromSeconds(20));
                wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create("Address", LogFileName))));
            }
        }

        /// <summary>
        /// Fills the search form and picks the result. A known parcel number is searched directly;
        /// otherwise the address is parsed and typed field by field. When exactly one result row
        /// exists it is clicked. Every other outcome that reaches the results step shows a message
        /// and polls until the Search button is gone, which leaves the choice to the user.
        /// </summary>
        private void AddressSearchPage()
        {
            if (browser is AutomateChrome C)
            {
                infoBox.Update(browser.SafehWnd(), "Search Page", LogFileName);

                // if parcel number exists, bypass address lookup
                // then select address from list
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Parcel", LogFileName);
                    // Each entry step returns early on "NoPage", so a missing field ends the
                    // method without touching the results table.
                    if (browser.LinkByTextClick("Parcel", "Highlight", "NoRegEx") == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), "Setting Parcel ID", LogFileName);
                    // Dashes are stripped before typing, so "12-34-56" is entered as "123456".
                    if (browser.TextBoxByIdSetValue("Parcel", hdCounty.ParcelNumber.Replace("-", ""),
                            LogFileName, "Highlight", "Focus", "Click", "Blur") == "NoPage")
                        return;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Address", LogFileName);
                    if (browser.LinkByTextClick("Address", "Highlight", "NoRegEx") == "NoPage")
                        return;

                    // use the address provided
                    StreetAddress sa = CF.ParseAddress(hdCounty.Address);
                    // Logging each parsed part lets a failed search be traced back to how
                    // CF.ParseAddress split the address.
                    Logging.writeLog("address = " + hdCounty.Address, LogFileName);
                    Logging.writeLog("streetNumber = " + sa.StreetNumber, LogFileName);
                    Logging.writeLog("streetDirection = " + sa.PreStreetDirection, LogFileName);
                    Logging.writeLog("streetName = " + sa.StreetName, LogFileName);
                    Logging.writeLog("streetType = " + sa.StreetType, LogFileName);

                    infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("StreetAddress", sa.StreetNumber, "Highlight", "Focus", "Click",
                            "Blur") == "NoPage")
                        return;
                        
                    CF.WaitUsingTicks(0.5);

                    infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("StreetName", sa.StreetName, "Highlight", "Focus", "Click",
                            "Blur") == "NoPage")
                        return;
                        
                    CF.WaitUsingTicks(0.5);
                    CF.WaitUsingTicks(2);

                    // Direction and type are optional. Direction is typed only when the parse
                    // produced one; type is typed only when the StreetType box exists and the
                    // parse produced a type. Unlike the other fields, a failed type entry does not
                    // end the method.
                    if (!string.IsNullOrEmpty(sa.PreStreetDirection))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Street Direction", LogFileName);
                        if (browser.TextBoxByIdSetValue("StreetDir", sa.PreStreetDirection, "Highlight", "Focus",
                                "Click", "Blur", "UseRegEx") == "NoPage")
                            return;
                    }

                    if (browser.TextBoxByIdExists("StreetType", "UseRegEx"))
                    {
                        if (!string.IsNullOrEmpty(sa.StreetType))
                        {
                            CF.WaitUsingTicks(2);
                            infoBox.Update(browser.SafehWnd(), "Setting Street Type", LogFileName);
                            browser.TextBoxByIdSetValue("StreetType", sa.StreetType, "Highlight", "UseRegEx");
                        }
                    }
                }

                CF.WaitUsingTicks(2);
                try
                {
                    // wait for the search results to load
                    infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
                    // Both start as null, and a failed lookup's exception is swallowed below. A
                    // missing results table therefore shows up as tableRows being null, which
                    // sends control to the not-found branch.
                    IWebElement resultsTable = null;
                    ReadOnlyCollection<IWebElement> tableRows = null;
                    try
                    {
                        resultsTable = C.FindElementById("table", "parcelResults_content_table");
                        tableRows = resultsTable.FindElements(By.TagName("tr"));
                    }
                    catch {}

                    // select the property from the search results
                    if (tableRows != null)
                    {
                        // An empty rows collection matches neither branch, so the method returns
                        // without a message and without waiting.
                        if (tableRows.Any())
                        {
                            // if the parcel number is known, run the search
                            if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                            {
                                CF.WaitUsingTicks(2);

                                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                                // Only the parcel branch presses Search here; the address branch
                                // reads whatever rows the table already holds.
                                browser.ButtonByTextClick("Search", "Highlight", "UseRegEx");

                                CF.WaitUsingTicks(3);
                                
                                // On no records, a message is shown and the loop waits for the
                                // user to leave the page. Otherwise the table is read again, so
                                // the row count below reflects the parcel search.
                                if (browser.ElementByTextExists("Your query returned no records, Please Retry"))
                                {
                                    if (browser.ElementByTextExists("Your query returned no records, Please Retry", "UseRegEx"))
                                        infoBox.Update(browser.SafehWnd(), "Address not found, please try again", LogFileName, true);
                                    
                                    while (browser.ButtonByTextExists("Search", "UseRegEx"))
                                        CF.WaitUsingTicks(1);
                                }
                                else
                                {
                                    // wait for the search results to load
                                    resultsTable = C.FindElementById("table", "parcelResults_content_table");
                                    tableRows = resultsTable.FindElements(By.TagName("tr"));
                                }
                            }

                            // Exactly one row is treated as an unambiguous match and clicked; any
                            // other count hands the choice to the user.
                            if (tableRows.Count() == 1)
                            {
                                infoBox.Update(browser.SafehWnd(), "Property Found, clicking result", LogFileName);

                                IWebElement result = tableRows[0];
                                C.HighlightElement(result);
                                
                                C.ClickElement(result);
                                CF.WaitUsingTicks(3);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Address from List", LogFileName, true);
                                while (browser.ButtonByTextExists("Search", "UseRegEx"))
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    else
                    {
                        // search did not return addresses
                        if (browser.ElementByTextExists("Your query returned no records, Please Retry", "UseRegEx"))
                            infoBox.Update(browser.SafehWnd(), "Property not found, please try again", LogFileName, true);
                        
                        // Polling on the Search button's presence is how this method waits for the
                        // user: it returns only once the page no longer shows that button.
                        while (browser.ButtonByTextExists("Search", "UseRegEx"))
                            CF.WaitUsingTicks(1);
                    }
                }
                catch
                {
                    // Any exception in result handling ends up here, including one from a stale or
                    // missing element, and falls back to manual selection with the same wait.
                    infoBox.Update(browser.SafehWnd(), "An error occurred, please select the property manually", LogFileName, true);
                    while (browser.ButtonByTextExists("Search", "UseRegEx"))
                        CF.WaitUsingTicks(1);
                }
            }
        }

        /// <summary>
        /// Reads the summary block, then each tab in a fixed order: Details, Building, Permit,
        /// Sales, Other Features. Absent tabs are skipped. Each tab handler catches its own errors,
        /// so one failing tab does not stop the rest, but a failed tab click is not caught here.
        /// </summary>
        private void PropertyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);
            
            wp = true;

            // parcel number
            infoBox.Update(browser.SafehWnd(), "Found Parcel Number", LogFileName);
            // The "Parcel #:" label is removed, so "Parcel #: 12-34-56" becomes "12-34-56". This
            // overwrites whatever parcel number was used for the search.
            if (browser.DivByClassExists("parcel-header", "NoRegEx"))
                hdCounty.ParcelNumber = browser.DivByClassGetText("parcel-header", "NoRegEx", "Highlight")
                    .Replace("Parcel #:", "")
                    .Trim();
            
            // home/structural
            HomeSection();
            
            // tabs
            if (browser.DivByTextExists("Details"))
            {
                browser.DivByTextClick("Details", "NoRegEx");
                CF.WaitUsingTicks(2);
                DetailsTab();
            }

            if (browser.DivByTextExists("Building"))
            {
                browser.DivByTextClick("Building", "NoRegEx");
                CF.WaitUsingTicks(2);
                BuildingTab();
            }

            if (browser.DivByTextExists("Permit"))
            {
                browser.DivByTextClick("Permit", "NoRegEx");
                CF.WaitUsingTicks(2);
                PermitTab();
            }

            if (browser.DivByTextExists("Sales"))
            {
                browser.DivByTextClick("Sales", "NoRegEx");
                CF.WaitUsingTicks(2);
                SalesTab();
            }

            if (browser.DivByTextExists("Other Features"))
            {
                browser.DivByTextClick("Other Features", "NoRegEx");
                CF.WaitUsingTicks(2);
                OtherFeaturesTab();
            }
        }

        /// <summary>
        /// Scans the table that follows the "Cost" heading and matches each five-cell row by its
        /// first cell's text. Fireplace counts add up across rows, a pool row sets a default pool
        /// value only when none is stored, and a screen row sets HasScreenEnclosure.
        /// </summary>
        private void OtherFeaturesTab()
        {
            if (browser is AutomateChrome C)
            {
                try
                {
                    // get results
                    string searchPath = "//span[text() = \"Cost\"]//following::table[contains(@id, \"content_table\")]";
                    IWebElement resultsTable = C.GetElementByxPath(searchPath);
                    if (resultsTable != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Other Features Tab", LogFileName);
                        
                        // get result rows
                        ReadOnlyCollection<IWebElement> tableRows = resultsTable.FindElements(By.TagName("tr"));

                        for (int i = 0; i < tableRows.Count; i++)
                        {
                            ReadOnlyCollection<IWebElement> tableDatas = tableRows[i].FindElements(By.TagName("td"));
                            // Rows with a different number of td cells, such as a row with none,
                            // are skipped, as are rows with a blank description.
                            if (tableDatas.Count != 5 || string.IsNullOrWhiteSpace(tableDatas[0].Text))
                                continue;

                            if (tableDatas[0].Text.Contains("FIREPLACE"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Found Fireplace", LogFileName);
                                // The third cell is the count, and a second FIREPLACE row adds to
                                // the first. For example, rows whose counts
                                // CF.ConvertStringToInteger reads as 1 and 2 store "3".
                                if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                                    hdCounty.Fireplaces = tableDatas[2].Text.Trim();
                                else
                                    hdCounty.Fireplaces =
                                        (CF.ConvertStringToInteger(hdCounty.Fireplaces) + 
                                             CF.ConvertStringToInteger(tableDatas[2].Text)).ToString();
                                
                                C.HighlightElement(tableDatas[0]);
                            }
                            else if (tableDatas[0].Text.Contains("POOL"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Found Pool", LogFileName);
                                
                                // The pool row carries no size here, so the default is the
                                // smallest inground category. CountySpecificTranslator may still
                                // move it to the large category based on PoolSqFt.
                                if (string.IsNullOrEmpty(hdCounty.Pool))
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                
                                C.HighlightElement(tableDatas[0]);
                            }
                            else if (tableDatas[0].Text.Contains("SCREEN"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Found Screen Enclosure", LogFileName);
                                // Square feet are not read from this row. "???" is stored only
                                // when no value exists, and the flag set next makes
                                // DisplayInformationalMessage show its warning.
                                if (string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet))
                                    hdCounty.ScreenedEnclosureSquareFeet = "???";
                                
                                HasScreenEnclosure = true;
                                
                                C.HighlightElement(tableDatas[0]);
                            }
                        }
                    }
                }
                catch
                {
                    // Errors are logged and swallowed, so fields set from earlier rows keep their
                    // values.
                    Logging.writeLog("Error detecting information from Other Features Tab", LogFileName);
                }
            }
        }

        /// <summary>
        /// Looks for REROOF permits in the table that follows the "Permit #" heading and keeps one
        /// date in UpdateRoofYear. The first match fills an empty field; a later match replaces the
        /// stored date only when the comparison below is positive. The full date text is stored,
        /// and CountySpecificTranslator later reduces it to a year.
        /// </summary>
        private void PermitTab()
        {
            if (browser is AutomateChrome C)
            {
                try
                {
                    string searchPath = "//span[text() = \"Permit #\"]//following::table[contains(@id, \"content_table\")]";
                    
                    // get results
                    IWebElement resultsTable = C.GetElementByxPath(searchPath);
                    if (resultsTable != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Permit Tab", LogFileName);
                        
                        // get result rows
                        ReadOnlyCollection<IWebElement> tableRows = resultsTable.FindElements(By.TagName("tr"));

                        for (int i = 0; i < tableRows.Count; i++)
                        {
                            ReadOnlyCollection<IWebElement> tableDatas = tableRows[i].FindElements(By.TagName("td"));
                            // The second cell holds the permit description and the fourth its
                            // date; rows without exactly five cells are skipped.
                            if (tableDatas.Count != 5 || string.IsNullOrWhiteSpace(tableDatas[1].Text))
                                continue;
                            
                            if (tableDatas[1].Text.Contains("REROOF"))
                            {
                                // only if this is the most recent roof year
                                if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Found Roof Year", LogFileName);
                                    
                                    hdCounty.UpdateRoofYear = tableDatas[3].Text.Trim();
                                    C.HighlightElement(tableDatas[3]);
                                }
                                else
                                {
                                    // The stored value is passed first and this row's date second;
                                    // a result of 0 or less keeps the stored date.
                                    if (CF.GetYearsDifferenceBetweenDates(hdCounty.UpdateRoofYear, tableDatas[3].Text) > 0)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Found Roof Year", LogFileName);

                                        hdCounty.UpdateRoofYear = tableDatas[3].Text.Trim();
                                        C.HighlightElement(tableDatas[3]);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    Logging.writeLog("Error detecting information from Permit Tab", LogFileName);
                }
            }
        }

        /// <summary>
        /// Reads structure type, living area and bath count from summary items, locating each by
        /// its data-tip text rather than an id. All three share one try with an empty catch, so a
        /// failure in any step skips the remaining ones without a log entry.
        /// </summary>
        private void HomeSection()
        {
            if (browser is AutomateChrome C)
            {
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
                    
                    // structure type
                    string searchPath;
                    searchPath = "Department of Revenue (DOR) Use Code";
                    
                    infoBox.Update(browser.SafehWnd(), "Found Structure Type", LogFileName);
                    
                    // The highlight uses its own XPath on the same data-tip text, while
                    // ElementByAttributeGetText builds its path through XPathBuilder, so the
                    // element is looked up twice.
                    C.HighlightElement(C.FindElementByXPath("//div[contains(@data-tip, \"" + searchPath + "\")]//div"));
                    // The first seven characters, the length of "Code - ", are cut off without
                    // checking what they are. A text such as "Code - Single Family" yields "Single
                    // Family", which CountySpecificTranslator matches. A shorter text makes
                    // Substring throw and ends the section.
                    hdCounty.StructureType = ElementByAttributeGetText("div", "@data-tip", searchPath, true).Substring("Code - ".Length);
                    
                    // square feet
                    searchPath = "The total base/living area";
                    
                    infoBox.Update(browser.SafehWnd(), "Found Square Feet", LogFileName);
                    
                    C.HighlightElement(C.FindElementByXPath("//div[contains(@data-tip, \"" + searchPath + "\")]//div"));
                    hdCounty.SquareFeet = CF.GetNumbersOnly(ElementByAttributeGetText("div", "@data-tip", searchPath, true));

                    // baths
                    searchPath = "Bathroom";
                    
                    infoBox.Update(browser.SafehWnd(), "Found Bathrooms", LogFileName);
                    C.HighlightElement(C.FindElementByXPath("//div[contains(@data-tip, \"" + searchPath + "\")]//div"));
                    // The bath value keeps its decimal part so that a half bath can be detected
                    // below.
                    string Results = CF.GetNumbersAndDecimalOnly(ElementByAttributeGetText("div", "@data-tip", searchPath, true));

                    if (!string.IsNullOrEmpty(Results))
                    {
                        // A fraction other than one starting with zero adds exactly one half bath.
                        // For example, "2.5" gives two full baths and one half. "2.0" contains
                        // ".0" and "3" has no point, so both give full baths only: two and three.
                        if (Results.Contains(".") && !Results.Contains(".0"))
                        {
                            hdCounty.FullBathCount = Results.Split('.')[0];
                            hdCounty.FullBathType = "Full Builders Grade";
                            
                            hdCounty.HalfBathCount = "1";
                            hdCounty.HalfBathType = "Half Builders Grade";
                        }
                        else
                        {
                            hdCounty.FullBathCount = Results.Split('.')[0];
                            hdCounty.FullBathType = "Full Builders Grade";
                        }
                    }
                }
                catch{}
            }
        }

        /// <summary>
        /// Reads the subdivision from the parcel summary table. The first row whose text contains
        /// "Subdivision" supplies its second cell.
        /// </summary>
        private void DetailsTab()
        {
            if (browser is AutomateChrome C)
            {
                try
                {
                    if (browser.TableByIdExists("PrclSummary_content_table"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Details Tab", LogFileName);
                        
                        IWebElement prclSumTable = C.FindElementById("table", "PrclSummary_content_table");
                        
                        // get result rows
                        IWebElement subdivision = prclSumTable.FindElements(By.TagName("tr"))
                            .Where(row => row.Text.Contains("Subdivision"))
                            .FirstOrDefault();
                        if (subdivision != null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Found Subdivision", LogFileName);
                            
                            ReadOnlyCollection<IWebElement> tableDatas = subdivision.FindElements(By.TagName("td"));
                            // Only the first line is kept, so a cell showing "LAKE VIEW" above
                            // further lines stores "LAKE VIEW". A row with fewer than two cells
                            // throws, and the catch logs it.
                            string value = tableDatas[1].Text.Split(new[] { '\r', '\n' })[0];
                            C.HighlightElement(tableDatas[1]);
                            hdCounty.Subdivision = value.Trim();
                        }
                    }
                }
                catch
                {
                    Logging.writeLog("Error detecting information from Details Tab", LogFileName);
                }
            }
        }

        /// <summary>
        /// Reads the building table that follows the "Year Built" heading. Only the first row's
        /// cells are scanned. The first cell is then clicked, and the table right after the one
        /// containing "Description" is read for garages, porches and upper floors.
        /// </summary>
        private void BuildingTab()
        {
            if (browser is AutomateChrome C)
            {
                try
                {
                    string searchPath = "//span[text() = \"Year Built\"]//following::table[contains(@id, \"content_table\")]";
                    
                    // get results
                    IWebElement resultsTable = C.GetElementByxPath(searchPath);
                    if (resultsTable != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Building Tab", LogFileName);
                        
                        // get result rows
                        ReadOnlyCollection<IWebElement> tableRows = resultsTable.FindElements(By.TagName("tr"));
                        ReadOnlyCollection<IWebElement> tableDatas = tableRows[0].FindElements(By.TagName("td"));

                        // iterate tds
                        for (int i = 0; i < tableDatas.Count; i++)
                        {
                            string value;
                            IWebElement data = tableDatas[i];
                            string dataCell = data.GetAttribute("data-cell");
                            // Cells are chosen by their data-cell attribute rather than by
                            // position, so column order does not matter. Values are stored trimmed
                            // but otherwise raw, for CountySpecificTranslator to map.
                            switch (dataCell)
                            {
                                case "Construction":
                                    infoBox.Update(browser.SafehWnd(), "Found Construction", LogFileName);
                                    value = data.Text.Trim();
                                    C.HighlightElement(data);
                                    hdCounty.ConstructionType = value;
                                    break;
                                case "Year Built":
                                    infoBox.Update(browser.SafehWnd(), "Found Year Built", LogFileName);
                                    
                                    value = data.Text.Trim();
                                    C.HighlightElement(data);
                                    hdCounty.YearBuilt = value;
                                    break;
                                case "Floors":
                                    infoBox.Update(browser.SafehWnd(), "Found Floors", LogFileName);
                                    
                                    value = data.Text.Trim();
                                    C.HighlightElement(data);
                                    hdCounty.Stories = value;
                                    break;
                            }
                        }
                        
                        // open sub tables
                        infoBox.Update(browser.SafehWnd(), "Opening Building Sub-Areas", LogFileName);
                        
                        // The nested tables are searched inside resultsTable immediately after
                        // this click, with no wait in between.
                        C.ClickElement(tableDatas[0]);
                        C.HighlightElement(tableDatas[0]);
                        
                        ReadOnlyCollection<IWebElement> tables = resultsTable.FindElements(By.TagName("table"));
                        IWebElement subTable = tables.ToList()
                            .Where(t => t.Text.Contains("Description"))
                            .FirstOrDefault();

                        // The garage table is taken as the one right after the first nested table
                        // containing "Description". If none contains it, IndexOf gives -1 and the
                        // first nested table is used. An index past the end throws into the catch.
                        int subTableIndex = tables.ToList().IndexOf(subTable);
                        IWebElement garageTable = tables[subTableIndex + 1];
                        
                        if (garageTable != null)
                        {
                            tableRows = garageTable.FindElements(By.TagName("tr"));
                            if (tableRows.Any())
                            {
                                for (int i = 0; i < tableRows.Count; i++)
                                {
                                    tableDatas = tableRows[i].FindElements(By.TagName("td"));
                                    if (tableDatas.Count == 0)
                                        continue;
                                    // Descriptions are matched exactly after trimming. Both garage
                                    // rows are recorded as attached, with their area passed
                                    // through CF.RoundUpToNextWholeNumber. Each UPPER STORY
                                    // FINISHED row adds one to Stories, so a Floors value of "1"
                                    // plus one such row gives "2".
                                    switch (tableDatas[0].Text.Trim())
                                    {
                                        case "GARAGE FINISHED":
                                            infoBox.Update(browser.SafehWnd(), "Found Garage", LogFileName);
                                            hdCounty.GarageList.Add(new Garages("Attached", CF.RoundUpToNextWholeNumber(tableDatas[1].Text), true));
                                            break;
                                        case "GARAGE UNFINISHED":
                                            infoBox.Update(browser.SafehWnd(), "Found Garage", LogFileName);
                                            hdCounty.GarageList.Add(new Garages("Attached", CF.RoundUpToNextWholeNumber(tableDatas[1].Text), true));
                                            break;
                                        case "OPEN PORCH FINISHED":
                                        case "OPEN PORCH UNFINISHED":
                                        case "SCREEN PORCH FINISHED":
                                        case "ENCLOSED PORCH FINISHED":
                                            infoBox.Update(browser.SafehWnd(), "Found Porch, Deck, or Patio", LogFileName);
                                            // Porch rows are stored as the mapped name, " , ", the
                                            // rounded area and "sf". For example, a SCREEN PORCH
                                            // FINISHED row whose rounded area is 200 stores "Porch
                                            // - Screened , 200sf".
                                            string foundPorchValue = GetDeckPatioPorchType(tableDatas[0].Text.Trim());
                                            if (string.IsNullOrEmpty(foundPorchValue))
                                                continue;

                                            hdCounty.PorchDeckPatio.Add(foundPorchValue + " , " + CF.RoundUpToNextWholeNumber(tableDatas[1].Text) + "sf");
                                            break;
                                        case "UPPER STORY FINISHED":
                                            infoBox.Update(browser.SafehWnd(), "Found Upper Floor", LogFileName);
                                            hdCounty.Stories = (CF.ConvertStringToInteger(hdCounty.Stories) + 1).ToString();
                                            break;
                                        // This continue moves to the next row, so unmatched rows
                                        // are not highlighted.
                                        default:
                                            continue;
                                    }
                                    C.HighlightElement(tableDatas[0]);
                                    C.HighlightElement(tableDatas[1]);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    Logging.writeLog("Error detecting information from Building Tab", LogFileName);
                }
            }
        }

        /// <summary>
        /// Takes the first sale that passes the filter in the table following the "Deed Type"
        /// heading, stores its price and date, and returns; later rows are ignored. Rows without
        /// exactly six cells or with a blank date are skipped.
        /// </summary>
        private void SalesTab()
        {
            if (browser is AutomateChrome C)
            {
                try
                {
                    string searchPath = "//span[text() = \"Deed Type\"]//following::table[contains(@id, \"content_table\")]";
                    
                    // get results
                    IWebElement resultsTable = C.GetElementByxPath(searchPath);
                    if (resultsTable != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Sales Tab", LogFileName);
                        
                        // get result rows
                        ReadOnlyCollection<IWebElement> tableRows = resultsTable.FindElements(By.TagName("tr"));
                        
                        // iterate over rows, the first qualifying sale is used
                        for (int i = 0; i < tableRows.Count; i++)
                        {
                            IWebElement row = tableRows[i];
                            ReadOnlyCollection<IWebElement> tableDatas = row.FindElements(By.TagName("td"));
                            if (tableDatas.Count != 6 || string.IsNullOrWhiteSpace(tableDatas[1].Text))
                                continue;

                            // Ignore quits, nulls, and blank values
                            if (CF.GetNumbersOnly(tableDatas[2].Text).Length <= 4)
                                continue;

                            infoBox.Update(browser.SafehWnd(), "Getting Purchase Information", LogFileName);
                            // Rows reach this point only when the string CF.GetNumbersOnly returns
                            // for the price is longer than four characters; a returned "245000",
                            // for example, passes and is stored as the price.
                            hdCounty.PurchasePrice = CF.GetNumbersOnly(tableDatas[2].Text);
                            if (!string.IsNullOrWhiteSpace(tableDatas[1].Text))
                                hdCounty.PurchaseDate = DateTime.Parse(tableDatas[1].Text.Trim()).ToShortDateString();
                            
                            C.HighlightElement(tableDatas[1]);
                            C.HighlightElement(tableDatas[2]);
                            return;
                        }
                    }
               }
               catch
               {
                    Logging.writeLog("Error detecting information from Sales Tab", LogFileName);
               }
            }
        }

        /// <summary>
        /// Looks up an element through an XPath that XPathBuilder.Create builds from the value,
        /// tag, attribute and index 0. It highlights the element unless highlight is false and
        /// returns its trimmed text. It returns "" when browser is not an AutomateChrome or no
        /// element comes back.
        /// </summary>
        private string ElementByAttributeGetText(string tag, string attribute, string attributeValue, bool useRegEx = false, bool highlight = true)
        {
            if (browser is AutomateChrome C)
            {
                IWebElement result = C.FindElementByXPath(XPathBuilder.Create(
                    attributeValue, LogFileName, tag, attribute, 0, useRegEx, false));
                if(result != null)
                {
                    if(highlight) 
                        C.HighlightElement(result);
                    
                    return result.Text.Trim(); // return the results found for the input value
                }
            }

            return "";
        }

        /// <summary>
        /// Maps the porch descriptions BuildingTab passes in to porch categories, with both open
        /// variants giving "Porch - Open". Any other text is returned unchanged, so a non-empty
        /// input never yields an empty result.
        /// </summary>
        private string GetDeckPatioPorchType(string Found)
        {
            switch (Found)
            {
                case "OPEN PORCH FINISHED":
                    return "Porch - Open";
                case "OPEN PORCH UNFINISHED":
                    return "Porch - Open";
                case "SCREEN PORCH FINISHED":
                    return "Porch - Screened";
                case "ENCLOSED PORCH FINISHED":
                    return "Porch - Enclosed - 100%";
                default:
                    return Found;
            }
        }
        #endregion
    }
}
