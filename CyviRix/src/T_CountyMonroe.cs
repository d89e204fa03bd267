/*
 * Fills a caller's HomeDetails object with property data read from a county appraiser website,
 * then rewrites the raw county values into the program's own vocabulary. OpenCounty resets the
 * object, starts a browser, and walks the site in a fixed order: terms prompt, search form, result
 * list, parcel page. Each of these steps runs only if its marker element is present once the step
 * before it has finished. On the parcel page, ParcelPage sends each HTML table to one reader
 * picked by the table's text. That reader copies label/value cells into hdCounty and highlights
 * them. Translator always runs last, and all the methods share the static fields that OpenCounty
 * sets, so OpenCounty must be the first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CyviRix.Automation;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix;

namespace CyviRix
{
    /// <summary>
    /// Every field is static, so only one lookup runs at a time, and each OpenCounty call replaces
    /// the browser, status box and target object of the call before it.
    /// </summary>
    public static class T_CountyMonroe
    {
        static readonly string countyName = "Monroe";
        static readonly string siteName = "Monroe County Appraiser";
        /// <summary>
        /// The page OpenCounty navigates to first; what loads there is detected afterwards by
        /// element checks rather than assumed.
        /// </summary>
        static readonly string baseURL = "https://qpublic.schneidercorp.com/Application.aspx?AppID=605&LayerID=9946&PageTypeID=2&PageID=4381";
        /// <summary>
        /// browser and chrome point at the same instance: browser for the interface's generic
        /// actions, chrome for direct driver access and highlighting. All the reader methods assume
        /// both are set.
        /// </summary>
        private static IAutomateBrowser browser;
        private static AutomateChrome chrome;
        /// <summary>
        /// The caller's object is filled in place; results go back through it, not through a return
        /// value.
        /// </summary>
        private static HomeDetails hdCounty;
        private static FormSiteInfo infoBox;
        private static bool addressFound;
        /// <summary>
        /// A static initializer captures QRGlobals.UseGarageList once, when the class is first
        /// used, so later changes to the global are not seen here.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;
        private static string logFilePath;


		/// <summary>
		/// Entry point for one lookup. The page checks run one after another, so a single call can
		/// move from search to result list to parcel page. Exceptions are logged and reported
		/// through hdCounty.Error instead of being rethrown.
		/// </summary>
		internal static void OpenCounty(HomeDetails HDCounty)
		{
			// A new status window is created for each run.
			infoBox = new FormSiteInfo(null, null);
			addressFound = false;
			hdCounty = HDCounty;
			// Error and both lists are reset so the readers append to empty lists, and entries
			// from an earlier run on the same object are dropped.
			hdCounty.Error = false;
			hdCounty.PorchDeckPatio = new List<string>();
			hdCounty.GarageList = new List<Garages>();

			// Runs before any reading, so an old log for this site is deleted before this run can
			// write new entries.
			SetLogFile();

			browser = new AutomateChrome(siteName);

			
			try
			{
				// A failed first start is retried once; the result of the second attempt is not
				// checked.
				if (!browser.CreateNewInstance(false))
				{
					if (browser is AutomateChrome)
					{
						browser.CreateNewInstance(false);
					}
				}

                chrome = browser as AutomateChrome;
                // With a one-second implicit wait, every failed element lookup (including the
                // existence checks and the FindElement calls in the readers) waits up to a second
                // before giving up. A page load longer than five seconds throws a timeout from the
                // driver, which lands in the catch below.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);


                // Status text is shown next to the browser window through its handle.
                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);

                browser.GoTo(baseURL);
			    browser.Maximize();

				//Accept terms if needed.
				if (browser.LinkByTextExists("Agree")) // Terms and coditions [Agree]
				{
					// Accepting the terms comes before the search-form check, because the form is
					// not reachable until the prompt is dismissed.
					infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }

				// The checks are ordered: each one looks at the page as the previous step left it,
				// so a search that returns one match can skip the result step and go straight to
				// the parcel check.
				if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddress")) //Search Page
				    SearchPage();

				// The result-count span appears when the search matched more than one property;
				// ResultPage waits for the user to choose one.
				if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount")) //Address not exactressFound.
				    ResultPage();

				// If the parcel page is never reached (for example, the result wait ran out), no
				// fields are read, but Translator still writes its defaults.
				if (browser.DivByTextExists("Summary", "NoRegEx"))
				    ParcelPage();

				infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
				
				CF.WaitUsingTicks(2);
			}
			catch (Exception ex)
			{
				// Only the message is logged, and the stack trace is lost; the caller learns of
				// the failure only through Error.
				Logging.writeLog(ex.Message, logFilePath);
				hdCounty.Error = true;
			}
			finally
			{
				// Translator runs even after an exception, normalizing whatever partial data was
				// read. Finished is set after it, so it marks the end of all writes to hdCounty.
				Translator();
				hdCounty.Finished = true;
			}
		}


		/// <summary>
		/// Clicks nothing itself. It polls until the result-count span disappears, which means the
		/// user has picked a row and the site has moved on, or until CF.ElapsedTime reports 30 or
		/// more since the start, whichever comes first.
		/// </summary>
		private static void ResultPage()
		{
			infoBox.Update(browser.SafehWnd(), "Choose Corret Property from List", siteName, true);
			var timer = DateTime.Now;
			while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(timer) < 30)
			{
				CF.WaitUsingTicks(1);
			}
		}


		/// <summary>
		/// Each table goes to at most one reader: the first test that matches, in the order
		/// written. A table whose text holds both "Parcel ID" and "Sale Date" is read only as a
		/// summary. Element text includes nested content, so an enclosing table can match on the
		/// labels of a table inside it.
		/// </summary>
		private static void ParcelPage()
		{
			IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("table"));
			foreach (IWebElement t in tables)
			{
				// Tables with no visible text are skipped before any label test.
				if (!string.IsNullOrWhiteSpace(t.Text))
				{
					//Summary
					if (t.Text.Contains("Parcel ID")) //returns all the inner text between <table></table>
						SummaryTable(t);
					//Building
					else if (t.Text.Contains("Finished Sq Ft") || t.Text.Contains("Exterior Walls"))
						BuildingTable(t);
                    //Sketch
                    else if (t.Text.Contains("Sketch Area"))
                        SketchTable(t);
                    //Yard Items
                    else if (t.Text.Contains("Roll Year"))
                        YardTable(t);
                    //Sales
                    else if (t.Text.Contains("Sale Date"))
                        SalesTable(t);
                    //Permits
                    else if (t.GetAttribute("id") == "ctlBodyPane_ctl11_ctl01_gvwData")
                        PermitsTable(t);

				}
			}
		}

        /// <summary>
        /// Reads the sketch area table: rows with four td cells and a non-empty first cell, whose
        /// th holds an area code. Carport and attached-garage codes add one Garages entry per row,
        /// so several rows give several entries. Porch and patio codes append text entries; for
        /// example, th "SPX" with cells[1] "120" adds "Porch - Screened , 120sf". Codes not listed
        /// are ignored.
        /// </summary>
        private static void SketchTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr")); // get all the rows that are <tr></tr> inside a table
            foreach (IWebElement r in rows)
            {
                IList<IWebElement> cells = r.FindElements(By.TagName("td"));
                // This lookup sits outside the try, so a row without a th throws out of the method
                // and up to OpenCounty's catch, ending the parcel read. BuildingTable checks for
                // the th before calling FindElement.
                IWebElement th = r.FindElement(By.TagName("th"));
                try
                {
                    if (cells.Count == 4)
                    {
                        if (!string.IsNullOrWhiteSpace(cells[0].Text))
                        {
                            switch (th.Text.Trim())
                            {
                                case "CPF":
                                case "CPU":
                                case "CPX":
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport", siteName);
                                    // The area is taken from the second cell as raw text, not
                                    // reduced to digits.
                                    hdCounty.GarageList.Add(new Garages("Carport", cells[1].Text, true));
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "GBF":
                                case "GBU":
                                    infoBox.Update(browser.SafehWnd(), "Getting Attached Garage", siteName);
                                    hdCounty.GarageList.Add(new Garages("Attached", cells[1].Text, true));
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "FLA":
                                    infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName);
                                    // Both outcomes of this test leave SquareFeet holding the
                                    // sketch area's digits. So whichever runs later, this table or
                                    // BuildingTable's "Finished Sq Ft" row, decides the value.
                                    if (String.IsNullOrWhiteSpace(hdCounty.SquareFeet) || hdCounty.SquareFeet != CF.GetNumbersOnly(cells[1].Text.Trim()))
                                        hdCounty.SquareFeet = CF.GetNumbersOnly(cells[1].Text);
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "OUF":
                                case "OUU":
                                case "OPF":
                                case "OPX":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch", siteName);
                                    // Entries use the fixed format "label , " + raw cell text +
                                    // "sf", with no space before the unit.
                                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + cells[1].Text + "sf");
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "SPX":
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", siteName);
                                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + cells[1].Text + "sf");
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "PTO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio", siteName);
                                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + cells[1].Text + "sf");
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "EPB":
                                    infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", siteName);
                                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100 % , " + cells[1].Text + "sf");
                                    chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(th);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SketchTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads the permits grid: rows with five cells whose fifth cell mentions a roof job.
        /// UpdateRoofYear keeps the latest year across all matching rows and any value already set.
        /// For example, with "2015" stored, a 2019 permit gives "2019" and a 2010 permit leaves
        /// "2015". A date that fails to convert throws inside the try and only that row is skipped.
        /// </summary>
        private static void PermitsTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr")); // get all the rows that are <tr></tr> inside a table
            foreach (IWebElement r in rows)
            {
                IList<IWebElement> cells = r.FindElements(By.TagName("td"));
                IWebElement th = r.FindElement(By.TagName("th"));
                try
                {
                    if (cells.Count == 5)
                    {
                        if (!string.IsNullOrWhiteSpace(cells[4].Text))
                        {
                            if (cells[4].Text.Contains("RE-ROOF") || cells[4].Text.Contains("REPAIR/RESURFACE ROOF") || cells[4].Text.Contains("R/R ROOF"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);
                                // With no year stored yet, this row's year is taken directly.
                                if (!string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                                {
                                    int localRoofYear = Convert.ToInt32(CF.GetYearFromDate(cells[1].Text));
                                    // The stored value is reduced to digits before the integer
                                    // compare, and the larger year is written back either way.
                                    int roofYear = Convert.ToInt32(CF.GetNumbersOnly(hdCounty.UpdateRoofYear));
                                    if (localRoofYear > roofYear)
                                        hdCounty.UpdateRoofYear = localRoofYear.ToString();
                                    else
                                        hdCounty.UpdateRoofYear = roofYear.ToString();
                                }
                                else {
                                    hdCounty.UpdateRoofYear = CF.GetYearFromDate(cells[1].Text).ToString();
                                }

                                chrome.HighlightElement(cells[1]);
                                chrome.HighlightElement(cells[4]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in PermitsTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Takes the first sale row whose price looks real. The whole table is skipped when
        /// QRGlobals.ho.NewPurchase is "Yes", leaving the purchase fields as they were.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr")); // get all the rows that are <tr></tr> inside a table
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                foreach (IWebElement r in rows)
                {
                    IList<IWebElement> cells = r.FindElements(By.TagName("td"));
                    IWebElement th = r.FindElement(By.TagName("th"));
                    try
                    {
                        // Only seven-cell rows count, and the price's digit string must be longer
                        // than three characters. So a price needs at least four digits, and
                        // nominal low-value rows are passed over.
                        if (cells.Count == 7)
                        {
                            if (CF.GetNumbersOnly(cells[0].Text).Length > 3)
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Purchase Date and Purchase Price", siteName);
                                hdCounty.PurchasePrice = CF.GetNumbersOnly(cells[0].Text);
                                // The sale date comes from the row's th, and the price from its
                                // first td.
                                hdCounty.PurchaseDate = th.Text;
                                chrome.HighlightElement(th);
                                chrome.HighlightElement(cells[0]);
                                // break leaves the row loop, so later and usually older sales are
                                // never read.
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the extra-features table: rows with five cells and a non-empty first cell, keyed
        /// by the th text. Pool rows keep the largest size from the fourth cell; for example, 300
        /// then 450 gives 450, and a later 200 leaves 450. A wall air-conditioning row sets
        /// CentralHeatAndAir to "No", which GetItemsNotMentioned keeps because it only fills empty
        /// values.
        /// </summary>
        private static void YardTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr")); // get all the rows that are <tr></tr> inside a table
            foreach (IWebElement r in rows)
            {
                IList<IWebElement> cells = r.FindElements(By.TagName("td"));
                IWebElement th = r.FindElement(By.TagName("th"));
                try
                {
                    if (cells.Count == 5)
                    {
                        if (!string.IsNullOrWhiteSpace(cells[0].Text))
                        {
                            switch (th.Text.Trim())
                            {
                                case "LOW COST POOL":
                                case "RES POOL":
                                case "CUSTOM POOL":
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                                    string localpoolsqft = CF.GetNumbersOnly(cells[3].Text);
                                    // The first pool seen is stored as is; later ones replace it
                                    // only if larger.
                                    if (string.IsNullOrWhiteSpace(hdCounty.PoolSqFt))
                                        hdCounty.PoolSqFt = localpoolsqft;
                                    else
                                        if (CF.ConvertStringToInteger(localpoolsqft) > CF.ConvertStringToInteger(hdCounty.PoolSqFt))
                                        hdCounty.PoolSqFt = localpoolsqft;
                                    chrome.HighlightElement(cells[3]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "WALL AIR COND":
                                    infoBox.Update(browser.SafehWnd(), "Getting Air Conditioning", siteName);
                                    hdCounty.CentralHeatAndAir = "No";
                                    chrome.HighlightElement(cells[2]);
                                    chrome.HighlightElement(th);
                                    break;

                                case "PATIO":
                                case "BRICK PATIO":
                                case "CONC PATIO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio", siteName);
                                    // Patio area comes from the fourth cell here, while
                                    // SketchTable uses the second cell of its own table.
                                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + cells[3].Text + "sf");
                                    chrome.HighlightElement(th);
                                    chrome.HighlightElement(cells[3]);
                                    break;

                                default:
                                    // continue skips the shared highlight below, so only
                                    // recognized rows get their first cell highlighted.
                                    continue;
                            }
                            chrome.HighlightElement(cells[0]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads the building table's label/value rows: one td per row, with the th text choosing
        /// the hdCounty field. Most values are copied raw, and Translator converts them later. Full
        /// bathrooms always set the fixed "Full Builders Grade" type with the count.
        /// </summary>
        private static void BuildingTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr")); // get all the rows that are <tr></tr> inside a table
            foreach (IWebElement r in rows)
            {
                IList<IWebElement> cells = r.FindElements(By.TagName("td"));
                // Rows with no th are skipped before FindElement is called, since it would throw
                // on them.
                if (r.FindElements(By.TagName("th")).Count == 0) continue;
                IWebElement th = r.FindElement(By.TagName("th"));
                try
                {
                    if (cells.Count == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(cells[0].Text))
                        {
                            switch (th.Text.Trim())
                            {
                                case "Finished Sq Ft":
                                    infoBox.Update(browser.SafehWnd(), "Getting Square Feet", siteName);
                                    hdCounty.SquareFeet = CF.GetNumbersOnly(cells[0].Text);
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Stories":
                                    infoBox.Update(browser.SafehWnd(), "Getting Stories", siteName);
                                    hdCounty.Stories = CF.GetNumbersOnly(cells[0].Text);
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Exterior Walls":
                                    infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                    hdCounty.Construction = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Year Built":
                                    infoBox.Update(browser.SafehWnd(), "Getting Year Built", siteName);
                                    hdCounty.YearBuilt = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Foundation":
                                    infoBox.Update(browser.SafehWnd(), "Getting Foundation", siteName);
                                    hdCounty.FoundationType = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;
                                case "Roof Type":
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
                                    hdCounty.RoofShape = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Roof Coverage":
                                    infoBox.Update(browser.SafehWnd(), "Getting Roof Material", siteName);
                                    hdCounty.RoofMaterial = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Flooring Type":
                                    infoBox.Update(browser.SafehWnd(), "Getting Flooring Type", siteName);
                                    hdCounty.Flooring = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Full Bathrooms":
                                    infoBox.Update(browser.SafehWnd(), "Getting Full Bathroom Count", siteName);
                                    hdCounty.FullBathCount = cells[0].Text;
                                    hdCounty.FullBathType = "Full Builders Grade";
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Half Bathrooms":
                                    // A count of "0" (after trimming) leaves both the half-bath
                                    // count and its type unset instead of writing zero.
                                    if (!cells[0].Text.Trim().Equals("0"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Half Bathroom Count", siteName);
                                        hdCounty.HalfBathCount = cells[0].Text;
                                        hdCounty.HalfBathType = "Half Builders Grade";
                                        chrome.HighlightElement(cells[0]);
                                    }
                                    break;

                                case "Number of Fire Pl":
                                    infoBox.Update(browser.SafehWnd(), "Getting Fireplace Count", siteName);
                                    // A raw "0" here becomes "None" in Translator.
                                    hdCounty.Fireplaces = cells[0].Text;
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                default:
                                    continue;
                            }
                            chrome.HighlightElement(cells[0]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in BuildingTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Reads the summary table's label/value rows: parcel ID, property class and subdivision,
        /// all trimmed. The parcel ID read here replaces the one used for the search. The property
        /// class is stored raw, and SetStructureType translates it.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            IList<IWebElement> rows = t.FindElements(By.TagName("tr")); // get all the rows that are <tr></tr> inside a table
            foreach (IWebElement r in rows)
            {
                IList<IWebElement> cells = r.FindElements(By.TagName("td"));
                IWebElement th = r.FindElement(By.TagName("th"));
                try
                {
                    if (cells.Count == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(cells[0].Text))
                        {
                            switch (th.Text.Trim())
                            {
                                case "Parcel ID":
                                case "Parcel ID ":
                                    infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName);
                                    hdCounty.ParcelNumber = cells[0].Text.Trim();
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Property Class":
                                case "Property Class ":
                                    infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                    hdCounty.StructureType = cells[0].Text.Trim();
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                case "Subdivision":
                                case "Subdivision ":
                                    infoBox.Update(browser.SafehWnd(), "Getting Subdivision", siteName);
                                    hdCounty.Subdivision = cells[0].Text.Trim();
                                    chrome.HighlightElement(cells[0]);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in SummaryTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Fills in one search field and submits it. A known parcel number is used first, and the
        /// address only when the parcel number is empty. The two paths use different text box and
        /// button ids, and each waits after typing and after clicking.
        /// </summary>
        private static void SearchPage()
        {
            if (browser.LinkByTextExists("Agree", siteName)) // Terms and coditions [Agree]
                browser.LinkByTextClick("Agree");

            if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
            {
                infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtParcelID", hdCounty.ParcelNumber);
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtAddress", hdCounty.Address);
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// The order matters. SetStructureType must run before SetPool so that SetPool's "Condo"
        /// test sees the translated value. Fireplaces "0" becomes "None", and SetFoundation and
        /// SetRoofShape run, before GetItemsNotMentioned, which only fills values still empty.
        /// </summary>
        private static void Translator()
        {
            SetStructureType();
            SetContrustion();
            SetRoofMaterial();
            SetFoundation();
            SetFloor();
            SetPool();
            SetRoofShape();
            if (hdCounty.Fireplaces == "0")
                hdCounty.Fireplaces = "None";

            GetItemsNotMentioned();
        }

        /// <summary>
        /// Any pool size given makes the pool inground, except on a condo, whose pool stays "None".
        /// Exactly 600 square feet falls in the 300 - 600 band.
        /// </summary>
        private static void SetPool()
        {
            //If you come across a home with a poolitem and the poolitem.sqft is greater than 600, the 
            //translation should be
            //              "Inground - large > 600 sq. ft."
            //else the translation should be
            //              "Inground - 300 - 600 sq. ft."
            //if the poolitem is NOT present
            //              "None"

            if (!string.IsNullOrWhiteSpace(hdCounty.PoolSqFt) && hdCounty.StructureType != "Condo")
            {
                // For example, 450 falls in the 300 - 600 band, and 601 is large. Any size below
                // 300 also gets the 300 - 600 text.
                if (CF.ConvertStringToInteger(hdCounty.PoolSqFt) > 600)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                {
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                }
            }
            else
            {
                // An empty size or a condo writes "None" over any earlier value.
                hdCounty.Pool = "None";
            }
        }

        /// <summary>
        /// Splits the flooring text on '/' and gives each part an equal share. For example,
        /// "CERM/CARPET/CLAY TILE" gives Vinyl "33" and Tile "34". More than five parts returns
        /// without writing anything. Only two codes are mapped, so other parts' shares are dropped,
        /// and a code listed twice overwrites its share instead of adding to it.
        /// </summary>
        private static void SetFloor()
        {
            if (!string.IsNullOrWhiteSpace(hdCounty.Flooring))
            {
                string[] floors = hdCounty.Flooring.Split('/');
                string percent;
                switch (floors.Length)
                {
                    case 1:
                        percent = "100";
                        break;
                    case 2:
                        percent = "50";
                        break;
                    case 3:
                        percent = "33";
                        break;
                    case 4:
                        percent = "25";
                        break;
                    case 5:
                        percent = "20";
                        break;
                    default:
                        return;
                }

                for (int i = 0; i < floors.Length; i++)
                {
                    // Only a three-part value reaches index 2 with "33", so the shares add up to
                    // 33 + 33 + 34 = 100.
                    if (i == 2 && percent == "33") { percent = "34"; }
                    switch (floors[i].Trim())
                    {
                        case "CERM":
                            hdCounty.Vinyl = percent;
                            break;
                        case "CLAY TILE":
                            hdCounty.Tile = percent;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The county's custom-shape value is swapped for a fixed marker. GetItemsNotMentioned
        /// writes an upper-case version of the marker when the shape is empty.
        /// </summary>
        private static void SetRoofShape()
        {
            if (hdCounty.RoofShape == "IRR/CUSTOM")
                hdCounty.RoofShape = "Use Bing";
        }

        /// <summary>
        /// Matching is by substring and case-sensitive, and the slab tests come first, so a value
        /// holding both "SLAB" and "PILING" becomes "Slab". Values that match neither stay raw, and
        /// an empty value defaults to "Slab" later.
        /// </summary>
        private static void SetFoundation()
        {
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                if (hdCounty.FoundationType.Contains("SLAB") || hdCounty.FoundationType.Contains("CONCR FTR"))
                    hdCounty.FoundationType = "Slab";
                else if (hdCounty.FoundationType.Contains("PILING"))
                    hdCounty.FoundationType = "Piers (elevated)";

            }
        }

        /// <summary>
        /// Matches the whole trimmed value exactly; any other value is left as read, untrimmed.
        /// </summary>
        private static void SetRoofMaterial()
        {
            if (!string.IsNullOrWhiteSpace(hdCounty.RoofMaterial))
            {
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "ASPHALT SHINGL":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;

                    case "ROLLED COMPOS":
                        hdCounty.RoofMaterial = "Rolled Roofing";
                        break;
                    case "TILE":
                    case "CONC/CLAY TILE":
                        hdCounty.RoofMaterial = "Tile";
                        break;

                    case "METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Wood checks run before the block check. Both mapped cases set ConstructionType and
        /// Construction together, and an unmatched value leaves ConstructionType untouched.
        /// </summary>
        private static void SetContrustion()
        {
            if (!string.IsNullOrEmpty(hdCounty.Construction))
            {
                if (hdCounty.Construction.Contains("WD FRAME") || hdCounty.Construction.Contains("WOOD"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("C.B.S."))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
            }
        }

        /// <summary>
        /// Case-sensitive substring tests on the county's upper-case class text. Families is set
        /// only for single-family and townhouse; a condo gets Pool "None" instead, and SetPool also
        /// gives "None" for "Condo".
        /// </summary>
        private static void SetStructureType()
        {
            if (hdCounty.StructureType != null)
            {
                if (hdCounty.StructureType.Contains("SINGLE FAMILY"))
                {
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                }
                else if (hdCounty.StructureType.Contains("TOWNHO"))
                {
                    hdCounty.StructureType = "TownHouse";
                    hdCounty.Families = "1";
                }
                else if (hdCounty.StructureType.Contains("CONDO"))
                {
                    hdCounty.StructureType = "Condo";
                    hdCounty.Pool = "None";
                }
            }
        }

        /// <summary>
        /// Fills defaults only where a value is still empty, so scraped and translated values are
        /// kept. When both the enclosure and pool sizes are present and the enclosure is larger,
        /// the pool is flagged as screened; for example, 800 against 450 sets it. The flag is never
        /// cleared here.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                int iScreenedEnclosureSquareFeet = CF.ConvertStringToInteger(hdCounty.ScreenedEnclosureSquareFeet);
                int iPoolSqFt = CF.ConvertStringToInteger(hdCounty.PoolSqFt);
                if (iScreenedEnclosureSquareFeet > iPoolSqFt) { hdCounty.PoolScreenedEnclosure = true; }
            }

            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";
            if (string.IsNullOrEmpty(hdCounty.FoundationType))
                hdCounty.FoundationType = "Slab";
            if (string.IsNullOrEmpty(hdCounty.Stories))
                hdCounty.Stories = "1";
            if (string.IsNullOrEmpty(hdCounty.RoofShape))
                hdCounty.RoofShape = "USE BING";
        }

        /// <summary>
        /// When logging is on for this home, the site's old log file in the global logging folder
        /// is deleted, so each run starts with a fresh log.
        /// </summary>
        private static void SetLogFile()
        {
            if (hdCounty.Logging)
            {
                string filename = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(filename))
                    File.Delete(filename);
            }
        }

    }
}
