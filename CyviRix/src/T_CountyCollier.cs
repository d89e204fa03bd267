/*
 * Drives a browser through a county property appraiser website to find one property by parcel
 * number or street address and copy its details into the shared hdCounty record.
 * NavigatePropertyAppraiser runs the steps in order: it dismisses a consent dialog and a pop-up,
 * and then FindHouse walks the site's nested frames to run the search. ParcelDetails scans the
 * result tables only when FindHouse has set wp to true, and it passes each table it recognizes to
 * a reader that fills hdCounty fields and highlights the cells it used. CountySpecificTranslator
 * turns the site's raw use-code text into the program's structure types. Most of the scraping
 * methods catch and log their own exceptions, so a failure leaves fields unset instead of ending
 * the run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using RestSharp;
using OpenQA.Selenium.Support.UI;
using System.Collections.ObjectModel;
using System.Diagnostics;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq.Expressions;
using OpenQA.Selenium.Chrome;

namespace CyviRix
{
    /// <summary>
    /// Site-specific subclass of the base appraiser automation; the constructor passes the client,
    /// the record to fill and the browser type (Chrome by default) straight to the base class.
    /// </summary>
    public sealed class T_CountyCollier : Automation.WebSiteCountyPropertyAppraiser
    {
        public T_CountyCollier(Client C, HomeDetails HDCounty, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        public override string CountyName
        {
            get
            {
                return "Collier";
            }
        }
        protected override string GetCreateSiteURL()
        {
            return "http://www.collierappraiser.com/";
        }
        /// <summary>
        /// The call order matters: AcceptCookies leaves the driver inside the "rbottom" frame where
        /// ClosePopUp then looks for its button, and FindHouse begins by returning to the top-level
        /// document.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // wp is cleared first because only FindHouse sets it, so a true value left from an
            // earlier run cannot start ParcelDetails on a page that holds no result.
            wp = false;
            AcceptCookies();
            ClosePopUp();
            FindHouse();
            if (wp == true)
            {
                ParcelDetails();
            }
        }

        public override void DisplayInformationalMessage()
        {
            // SquareFeet is empty when GetPropertyDetails did not accept the heated total, so that
            // case shows the stronger prompt asking the user to enter the area by hand.
            if (!String.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                infoBox.Update(browser.SafehWnd(), "Verify to Proceed... ", LogFileName, true);
                // A new TopMost form is used as the owner so the modal box opens above the browser
                // window; the call blocks until the user presses OK.
                MessageBox.Show(new Form() { TopMost = true }, "Please verify Square Feet and add any additional items from the sketch, such as a Garage and Porches.", "Verify Details", MessageBoxButtons.OK);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify to Proceed... ", LogFileName, true);
                MessageBox.Show(new Form() { TopMost = true }, "VERIFY AND ENTER SQUARE FEET:\r\nFor Homes > 1 story, the Square Feet is NOT ACCURATE and must be entered.Upper story Square Feet from Sketch is not included in the area from Property Detail page.\r\nPlease Enter Square Feet and add any additional items from the sketch, such as a Garage and Porches.", "SQUARE FEET", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Maps the raw "Use Code" text stored by GetUsageAndSub onto the program's structure
        /// types; any code not listed keeps its raw text, and the condo case leaves Families
        /// untouched. The method returns true on every path.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            switch (hdCounty.StructureType)
            {
                case "1 - SINGLE FAMILY RESIDENTIAL":
                case "403 - HOMEOWNERS":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    break;
                case "2 - MOBILE HOMES":
                    hdCounty.StructureType = "Mobile Home";
                    hdCounty.Families = "1";
                    break;
                case "4 - CONDOMINIUM":
                    hdCounty.StructureType = "Condo";
                    break;
            }
            if (!String.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = hdCounty.Stories.Replace(".00", "");
            return true;
        }
        #region Website Specific Methods
        /// <summary>
        /// Reads the parcel page in two passes because its data sits on two tabs: summary tables
        /// first, then the tab opened by clicking "ui-id-2". A table is identified only by the text
        /// of its first row. A table with no rows throws on Tds[0], and the outer catch then logs
        /// the error and ends the method, which skips every later table and the Sketches click.
        /// </summary>
        private void ParcelDetails()
        {
            try
            {
                // Table scanning needs the raw Selenium driver, so other browser types skip
                // straight to the Sketches link.
                if (browser is Automation.AutomateChrome chrome)
                {
                    ReadOnlyCollection<IWebElement> TablesMain = chrome._driver.FindElements(By.TagName("table"));
                    foreach (IWebElement TableRow in TablesMain)
                    {
                        ReadOnlyCollection<IWebElement> Tds = TableRow.FindElements(By.TagName("tr"));
                        if (Tds[0].Text.StartsWith("Millage Area"))
                            GetUsageAndSub(TableRow);
                        else if (Tds[0].Text.StartsWith("Latest Sales History"))
                            GetSales(TableRow);
                    }
                    chrome._driver.FindElement(By.Id("ui-id-2")).Click();
                    CF.WaitUsingTicks(2);
                    // The table list is queried again after the tab click because the first list
                    // describes the page as it was before the tab changed.
                    TablesMain = chrome._driver.FindElements(By.TagName("table"));
                    foreach (IWebElement TableRow in TablesMain)
                    {
                        ReadOnlyCollection<IWebElement> Tds = TableRow.FindElements(By.TagName("tr"));
                        ReadOnlyCollection<IWebElement> TdTable = Tds[0].FindElements(By.TagName("td"));
                        if (Tds[0].Text.StartsWith("Permits"))
                            GetPermits(TableRow);
                        else if (Tds[0].Text.Trim().StartsWith("Building/Extra"))
                        {
                            GetPropertyDetails(TableRow);
                        }
                    }
                }
                // Lies outside the Chrome check, so any browser type ends on the sketch view that
                // the verification messages tell the user to read.
                browser.LinkByTextClick("Sketches");
                CF.WaitUsingTicks(1);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ParcelDetails Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        private void AcceptCookies()
        {
            // Enters the "rbottom" frame, where the consent dialog lives, and leaves it selected
            // afterward.
            if (browser is Automation.AutomateChrome chrome)
            {
                chrome._driver.SwitchTo().Frame("rbottom");
            }
            // The dialog is only looked for, never waited on; if it has not rendered yet, this
            // step does nothing.
            if (browser.DivByIdExists("dialog-consent", "UseRegex"))
            {
                infoBox.Update(browser.SafehWnd(), "Closing 3rd party cookie notification.", LogFileName, false);
                {
                    browser.ButtonByTextClick("Continue", "Highlight");
                }
            }
        }

        private void ClosePopUp()
        {
            if (browser.ButtonByTextExists("OK"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                browser.ButtonByTextClick("OK");
                CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// Runs the search through the site's frames. It clicks the "Property Search" link in the
        /// "main" frame nested inside "logo", moves to "rbottom" to accept cookies, and picks the
        /// parcel or address form. Then it waits for either a list of matches or the property
        /// summary. wp becomes true only when a summary page or a user's choice from several
        /// matches is reached.
        /// </summary>
        private void FindHouse()
        {
            try
            {
                if (browser is Automation.AutomateChrome chrome)
                {
                    ReadOnlyCollection<IWebElement> flinks;
                    WebDriverWait wait;
                    // Starting from the top-level document makes the later frame switches
                    // independent of whatever frame the previous steps left selected.
                    chrome._driver.SwitchTo().DefaultContent();
                    chrome._driver.SwitchTo().Frame("logo");
                    chrome._driver.SwitchTo().Frame("main");
                    flinks = chrome._driver.FindElements(By.TagName("a"));

                    foreach (IWebElement flink in flinks)
                    {
                        if (flink.Text.Contains("Property Search"))
                        {
                            flink.Click();
                            break;
                        }
                    }
                    
                    // Two ParentFrame calls climb from "main" through "logo" back to the top
                    // level, because "rbottom" is a sibling of "logo" and cannot be reached from
                    // inside it.
                    chrome._driver.SwitchTo().ParentFrame();
                    chrome._driver.SwitchTo().ParentFrame();
                    chrome._driver.SwitchTo().Frame("rbottom");

                    string cookieAccept = "I Accept";
                    if (browser.SpanByTextExists(cookieAccept))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked " + cookieAccept + " ", LogFileName, false);
                        browser.SpanByTextClick(cookieAccept);
                    }
                    // If either check passes, the click always targets the "submit" id, so a link
                    // found only by its text is still clicked through that id.
                    if (browser.LinkByTextExists(cookieAccept) || browser.LinkByIdExists("submit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked " + cookieAccept + " ", LogFileName, false);
                        browser.LinkByIdClick("submit"); // SOMETIMES THEY CHANGE CASING SUCH AS I aCCEPT
                    }

                    // Waits up to 3 seconds for the search-type tabs to appear; a timeout is
                    // swallowed and the code continues as if they had loaded.
                    wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(3));
                    try
                    {
                        wait.Until(d =>
                        {
                            if (browser.LinkByIdExists("ui-id-10") || browser.LinkByIdExists("ui-id-11"))
                                return true;
                            return false;
                        });
                    }
                    catch (WebDriverTimeoutException) { }
                    // Returns to the top level and re-enters "rbottom" so the search controls are
                    // found in that frame, whatever frame the cookie clicks left selected.
                    chrome._driver.SwitchTo().ParentFrame();
                    chrome._driver.SwitchTo().ParentFrame();
                    chrome._driver.SwitchTo().Frame("rbottom"); // By Parcel ui-id-10 and By Address ui-id-11
                    // A known parcel number takes priority; the street address is used only when
                    // ParcelNumber is null or empty.
                    if (!String.IsNullOrEmpty(hdCounty.ParcelNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Parcel Search", LogFileName, false);
                        if (browser.LinkByTextExists("Parcel ID", "NoRegEx"))
                            browser.LinkByTextClick("Parcel ID", "NoRegEx");
                        CF.WaitUsingTicks(1.5);
                        infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName, false);
                        if (browser.TextBoxByIdExists("ParcelID"))
                            browser.TextBoxByIdSetValue("ParcelID", hdCounty.ParcelNumber);
                        infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                        if (browser.LinkByIdExists("SearchParcelID")) 
                            browser.LinkByIdClick("SearchParcelID");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Address Search", LogFileName, false);
                        if (browser.LinkByTextExists("Address", "UseRegEx"))
                            browser.LinkByTextClick("Address", "UseRegEx");
                        CF.WaitUsingTicks(1.5);
                        infoBox.Update(browser.SafehWnd(), "Entering Address", LogFileName, false);
                        if (browser.TextBoxByIdExists("SiteStreetAddress")) 
                            browser.TextBoxByIdSetValue("SiteStreetAddress", hdCounty.Address);
                        infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                        if (browser.LinkByIdExists("SearchFullAddress")) 
                            browser.LinkByIdClick("SearchFullAddress");
                    }

                    CF.WaitUsingTicks(3);
                    // With several matches, the user picks one in the browser. This loop has no
                    // time limit and polls every 3 ticks until the parcel page's "ui-id-2" tab
                    // exists.
                    if (browser.ElementByTextExists("Matching Parcels"))
                    {
                        if (String.IsNullOrEmpty(hdCounty.Address2))
                            infoBox.Update(browser.SafehWnd(), "Select Address to Proceed... ", LogFileName, true);
                        else
                            infoBox.Update(browser.SafehWnd(), "Select Address to Proceed... Unit Number is " + hdCounty.Address2, LogFileName, true);
                        while (!browser.LinkByIdExists("ui-id-2"))
                        {
                            CF.WaitUsingTicks(3); 
                        }
                    }

                    // Polls once per tick until the result grid "flex1" or the summary "PropSum"
                    // shows, or until CF.ElapsedTime from StartWait reaches 35.
                    DateTime StartWait = DateTime.Now;
                    while (chrome._driver.FindElements(By.Id("flex1")).Count == 0 && CF.ElapsedTime(StartWait) < 35 && chrome._driver.FindElements(By.Id("PropSum")).Count == 0)
                        CF.WaitUsingTicks(1);
                    if(chrome._driver.FindElements(By.Id("flex1")).Count > 0)
                    {
                        IWebElement flex1 = chrome._driver.FindElement(By.Id("flex1"));
                        ReadOnlyCollection<IWebElement> trflex1 = flex1.FindElements(By.TagName("tr"));
                        // More than one grid row means the user must choose; the code waits for
                        // the grid to disappear, again limited to 35, and sets wp whether or not a
                        // choice was made. A grid with a single row leaves wp false, so
                        // ParcelDetails is skipped.
                        if (trflex1.Count > 1)
                        {
                            infoBox.Update(browser.SafehWnd(), "More than 1 Matching Address was Found. Please Select a Parcel to Continue.", LogFileName, true);
                            StartWait = DateTime.Now;
                            while (chrome._driver.FindElements(By.Id("flex1")).Count > 0 && CF.ElapsedTime(StartWait) < 35)
                                CF.WaitUsingTicks(1);
                            wp = true;
                        }
                    }
                    else if (chrome._driver.FindElements(By.Id("PropSum")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Match was Found!! ...Collecting Details", LogFileName, false);
                        wp = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in FindHouse Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads the building and extra-features table row by row. Cell 1 holds the year, cell 2
        /// the description, cell 3 the area and cell 4 a second area. The branches are tested in
        /// order, so a description that matches a residence term counts as living area even when it
        /// also contains DECK or POOL.
        /// </summary>
        private void GetPropertyDetails(IWebElement t)
        {
            try
            {
                if (browser is Automation.AutomateChrome chrome)
                {
                    // Heated and unheated areas are summed over all residence rows, because a home
                    // can be listed as several building rows.
                    int tfsHeated = 0, tfsUnheated = 0;
                    ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                    for (int i = 0; i < trs.Count; i++)
                    {
                        ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                        // Only rows with at least four cells are read. A row with exactly four
                        // cells throws on tds[4] after its heated area has been added, and the
                        // inner catch keeps that partial total.
                        if (tds.Count > 3)
                        {
                            if(tds[2].Text.Contains("RESIDENCE") || tds[2].Text.Contains("RESIDENTIAL") || tds[2].Text.Contains("CONDOMINIUM") || tds[2].Text.Contains("MOBILE HOME") || tds[2].Text.Contains("R-") || tds[2].Text.Contains("RC-1") || tds[2].Text.Contains("HOMEOWNERS"))
                            {
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, false);
                                    // The first residence row supplies YearBuilt unless the field
                                    // was already filled before this method ran.
                                    if (String.IsNullOrEmpty(hdCounty.YearBuilt))
                                        hdCounty.YearBuilt = tds[1].Text.Trim();
                                    try
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Square Feet", LogFileName, false);
                                        // Convert.ToInt16 throws on values above 32767 or on empty
                                        // digit strings; the empty catch then skips the rest of
                                        // that row's area but still highlights its cells.
                                        tfsHeated += Convert.ToInt16(CF.GetNumbersOnly(tds[3].Text));
                                        tfsUnheated += Convert.ToInt16(CF.GetNumbersOnly(tds[4].Text));
                                    }
                                    catch { }
                                    chrome.HighlightElement(tds[1]);
                                    chrome.HighlightElement(tds[2]);
                                    chrome.HighlightElement(tds[3]);
                                }
                                catch { }
                            }
                            else if (tds[2].Text.Contains("DECK"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Deck Information", LogFileName, false);
                                // Each deck row overwrites the last, so only the final deck's area
                                // is kept, marked with a trailing "*".
                                hdCounty.Deck = tds[3].Text.Trim() + "*";
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[2]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (tds[2].Text.Contains("POOL"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Details", LogFileName, false);
                                hdCounty.PoolSqFt = tds[3].Text.Trim();
                                string PoolText = tds[3].Text.Trim();
                                int PoolSquareFeet = CF.ConvertStringToInteger(PoolText);
                                // Sorts the pool by area: 650 gives the large category and 400
                                // gives the 300–600 category.
                                if (PoolSquareFeet > 599)
                                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                                if (PoolSquareFeet < 599)
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[2]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (tds[2].Text.Contains("ALUM SCREEN ENC") || tds[2].Text.Contains("ALSE"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Enclosure", LogFileName, false);
                                hdCounty.ScreenedEnclosureSquareFeet = tds[3].Text.Trim();
                                hdCounty.PoolScreenedEnclosure = true;
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[2]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (tds[2].Text.Contains("WOOD SCREEN PORCH"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName, false);
                                if (hdCounty.ScreenedPorch != null)
                                    hdCounty.ScreenedPorch += "*" + tds[3].Text.Trim();
                                else
                                    hdCounty.ScreenedPorch = tds[3].Text.Trim();
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[2]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (tds[2].Text.Contains("SPA"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Spa/Hot Tub Details", LogFileName, false);
                                hdCounty.HotTub = true;
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[2]);
                                chrome.HighlightElement(tds[3]);
                            }
                            else if (tds[2].Text.Contains("GARAGE") || tds[2].Text.Contains("CARPORT"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Carport/Garage Information", LogFileName, false);
                                string GarageType;
                                // Any description containing CARPORT is filed as "Carport" and
                                // every other garage as "Attached". Each row adds a new GarageList
                                // entry holding the raw area text.
                                if (tds[2].Text.Contains("CARPORT"))
                                    GarageType = "Carport";
                                else
                                    GarageType = "Attached";
                                hdCounty.GarageList.Add(new Garages(GarageType, tds[3].Text, true));
                                chrome.HighlightElement(tds[1]);
                                chrome.HighlightElement(tds[2]);
                                chrome.HighlightElement(tds[3]);
                            }
                        }
                    }
                    // SquareFeet is replaced only when the heated total is positive and more than
                    // 1/1.7 of the unheated total. For example, heated 2000 and unheated 3000
                    // gives 3400 > 3000, so "2000" is stored. With unheated 3500 the field keeps
                    // its earlier value.
                    if (tfsHeated > 0)
                    {
                        if ((tfsHeated * 1.7) > tfsUnheated)
                            hdCounty.SquareFeet = tfsHeated.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetPropertyDetails Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Scans the permits table for roof work; the loop starts at index 2, so the first two rows
        /// are never read.
        /// </summary>
        private void GetPermits(IWebElement t)
        {
            try
            {
                ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                for (int i = 2; i < trs.Count; i++)
                {
                    ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                    // A row with fewer than seven cells throws here, and the catch ends the whole
                    // scan, so later permits are not read.
                    if (tds[6].Text.Contains("ROOF"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Roof Permits", LogFileName, false);

                        // Every matching row overwrites UpdateRoofYear, so the last roof permit
                        // listed in the table wins.
                        hdCounty.UpdateRoofYear = tds[0].Text.Trim();

                        if (browser is Automation.AutomateChrome chrome)
                        {
                            chrome.HighlightElement(tds[0]);
                            chrome.HighlightElement(tds[6]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetPermits Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        private void GetUsageAndSub(IWebElement t)
        {
            try
            {
                // Overwrites ParcelNumber with the page's value, so a property found by address
                // also gets its parcel number.
                hdCounty.ParcelNumber = browser.SpanByIdGetText("ParcelID");
                ReadOnlyCollection<IWebElement> trs = t.FindElements(By.TagName("tr"));
                for (int i = 0; i < trs.Count; i++)
                {
                    if (browser is Automation.AutomateChrome chrome)
                    {
                        ReadOnlyCollection<IWebElement> tds = trs[i].FindElements(By.TagName("td"));
                        if (tds[0].Text.Contains("Sub./Condo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Subdivision Info", LogFileName, false);
                            hdCounty.Subdivision = tds[1].Text.Trim();
                            chrome.HighlightElement(tds[1]);
                        }
                        else if (tds[0].Text.Contains("Use Code"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Usage Type", LogFileName, false);
                            // Stores the raw use-code text; CountySpecificTranslator later maps
                            // values such as "1 - SINGLE FAMILY RESIDENTIAL" to "Single Family".
                            hdCounty.StructureType = tds[1].Text.Trim();
                            chrome.HighlightElement(tds[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetUsageAndSub Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Passes the sales table reading to the shared Ta_Bills helper, with the price in column
        /// 0, the date in column 2 and "SalesAdditional" as the add location.
        /// </summary>
        private void GetSales(IWebElement t)
        {
            try
            {
                int tdPrice = 0;
                int tdDate = 2;
                string addLocation = "SalesAdditional";
                if (browser is Automation.AutomateChrome chrome)
                {
                    Ta_Bills.GetSalesTableByIdAndIndices(chrome, browser, infoBox, hdCounty, tdPrice, tdDate, LogFileName, addLocation);
                }

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetSales Method: " + ex.Message + " StackTrace: " + ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Expands a two-digit year at index 6 to four digits: "03/15/05" becomes "03/15/2005" and
        /// "03/15/98" becomes "03/15/1998". A year starting with 0 or 1 gets "20", and any other
        /// digit gets "19". The input needs at least eight characters, or Substring throws.
        /// </summary>
        private string FixDate(string date)
        {
            string theCentury = "";
            if (date.Substring(6, 1) == "0" || date.Substring(6, 1) == "1")
                theCentury = "20";
            else
                theCentury = "19";
            return date.Substring(0, 6) + theCentury + date.Substring(6, 2);
        }
        #endregion Website Specific Methods
    }
}
