/*
 * Drives a Chrome session through the county's online parcel search to fill the caller's
 * HomeDetails record, then rewrites the scraped county wording into the program's own fixed
 * labels. OpenCounty is the entry point. It resets the record, opens the browser, and then walks
 * the site's pages in order: terms agreement, search form, result list and parcel page. Each step
 * runs only when its marker element is on screen. The parcel page is read table by table into the
 * record, with each value highlighted in the browser and progress shown on a status form.
 * Translator then normalizes what was gathered, even after a failure, and the record is marked
 * finished. All state lives in static fields shared by every method, so two lookups running at
 * once would overwrite each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Every member is static, and OpenCounty must run first because it assigns hdCounty, browser,
    /// chrome and infoBox, which all other methods use.
    /// </summary>
    internal class T_CountyTaylor
    {
        private static readonly string countyName = "Taylor";
        /// <summary>
        /// Serves as the browser instance name, the status form title, the log category and the log
        /// file name.
        /// </summary>
        private static readonly string siteName = "Taylor County Appraiser";

        /// <summary>
        /// The page the session opens on. Later steps are chosen by element ids and texts found on
        /// whatever this loads, not by URL.
        /// </summary>
        private static readonly string baseURL =
            "https://qpublic.schneidercorp.com/Application.aspx?AppID=792&LayerID=11749&PageTypeID=2&PageID=5268";

        /// <summary>
        /// browser and chrome hold the same object. chrome is the cast used wherever the raw
        /// Selenium driver or element highlighting is needed.
        /// </summary>
        private static IAutomateBrowser browser;
        private static AutomateChrome chrome;

        private static FormSiteInfo infoBox;
        /// <summary>
        /// The caller's own record: every field set here is visible to the caller once Finished is
        /// true.
        /// </summary>
        private static HomeDetails hdCounty;
        private static bool addressFound;

        private static bool useNewGarages = QRGlobals.UseGarageList;

        private static string logFilePath;

        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // A new status form is created for each lookup, and it is also the owner of the
            // closing warning dialog.
            infoBox = new FormSiteInfo(null, siteName);

            addressFound = false;
            hdCounty = HDCounty;
            // Clears the error flag and replaces the list fields so values from an earlier lookup
            // on the same record do not carry over.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // SetLogFile reads hdCounty.Logging, so it has to run after hdCounty is assigned
            // above.
            SetLogFile();
            browser = new AutomateChrome(siteName);

            try
            {
                // A failed first launch is retried once.
                var opened = browser.CreateNewInstance(false);
                if (!opened && browser is AutomateChrome)
                    opened = browser.CreateNewInstance(false);

                chrome = browser as AutomateChrome;
                // The 1-second implicit wait bounds how long each element lookup waits for an
                // element that is absent. Page loads are capped at 5 seconds.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);
                browser.GoTo(baseURL);
                browser.Maximize();

                // These checks run one after another, each after the previous step has acted. A
                // single run can therefore pass through several pages, and a page whose marker is
                // missing is simply skipped.
                if (browser.LinkByTextExists("Agree"))
                    TermsAndConditions();

                if (browser.TextBoxByIdExists("ctlBodyPane_ctl02_ctl01_txtAddress"))
                    SearchPage();

                // Blocks while the user picks a property from the list, so the Summary check below
                // sees the page that results from that choice.
                if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
                    ResultPage();

                if (browser.DivByTextExists("Summary"))
                    ParcelPage();

                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(2);
            }
            catch (Exception e)
            {
                // A failure in any page step is only logged and flagged; the finally block still
                // translates whatever was gathered before it.
                Logging.writeLog(e.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Runs even after an error, so partially scraped values are normalized too.
                Translator();

                MessageBox.Show(infoBox,
                    "The Porch, Deck, Patio & Garage Details are on the Building Sketch. " +
                    "These items must be entered manually into BelmeRo. Review the Building Sketch and add any items needed. " +
                    "\n\nClicking the 'OK' button confirms that you understand this message.",
                    "County Warning Notification", MessageBoxButtons.OK);

                // Set only after translation has run and the user has dismissed the modal warning
                // above.
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Routes each non-empty table by its text. A table containing ParcelID goes to
        /// SummaryTable, and otherwise one containing Sales Date goes to SalesTable, so a table
        /// with both goes only to SummaryTable. The building tables are then read separately by
        /// class name. An exception here is logged and skips every table not yet handled.
        /// </summary>
        private static void ParcelPage()
        {
            var tbls = chrome._driver.FindElements(By.TagName("table"));
            try
            {
                foreach (var t in tbls)
                    if (!string.IsNullOrWhiteSpace(t.Text))
                    {
                        if (t.Text.Contains("ParcelID"))
                        {
                            SummaryTable(t);
                        }
                        else if (t.Text.Contains("Sales Date"))
                        {
                            SalesTable(t, "Sales Date", "Amount");
                        }
                    }

                BuildingTable();
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in ParcelPage Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Finds the sales table's header row, takes the column positions of the date and price
        /// headers from it, and reads later rows as data. The price cell is checked by
        /// CheckReplacementItems, which also stores the price on the record.
        /// </summary>
        private static void SalesTable(IWebElement t, string purchaseDateHeader, string purchasePriceHeader)
        {
            // When the owner record marks a new purchase, the sales history is not read and
            // PurchaseDate and PurchasePrice are left as they were.
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                IList<IWebElement> dataHeader = new List<IWebElement>();
                IList<IWebElement> dataColumns = new List<IWebElement>();
                // max stays 0 and both indexes stay 0 until a row containing both header texts has
                // been seen.
                int priceIndex = 0, dateIndex = 0, max = 0;
                var htwFound = false;

                var tableList = t.FindElements(By.TagName("tr"));
                for (var j = 0; j < tableList.Count; j++)
                    if (tableList[j].Text.Contains(purchaseDateHeader) && tableList[j].Text.Contains(purchasePriceHeader) &&
                        !htwFound)
                    {
                        // Only the first row holding both header texts sets the layout; htwFound
                        // sends every later row, including repeated header rows, to the data
                        // branch.
                        var headers = GetHeaderElements(tableList[j]);
                        max = headers.Count;
                        priceIndex = GetHeaderIndex(headers, purchasePriceHeader);
                        dateIndex = GetHeaderIndex(headers, purchaseDateHeader);
                        htwFound = true;
                    }
                    else
                    {
                        dataHeader = tableList[j].FindElements(By.TagName("th"));
                        dataColumns = tableList[j].FindElements(By.TagName("td"));

                        // Plain data row with one td per header cell. Because this branch has no
                        // break, each later valid row overwrites the date and price, and a later
                        // row priced at 999 or less clears both again.
                        if (dataColumns.Count == max)
                            if (!string.IsNullOrEmpty(CheckReplacementItems(dataColumns[priceIndex].Text)))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", siteName);
                                hdCounty.PurchaseDate = dataColumns[dateIndex].Text.Trim();
                                chrome.HighlightElement(dataColumns[dateIndex]);
                                chrome.HighlightElement(dataColumns[priceIndex]);
                            }

                        // Row whose first cell is a th, so every td sits one position left of its
                        // header. Example: headers Sales Date, Amount, plus three more give max 5,
                        // dateIndex 0 and priceIndex 1. A row with one th and four tds has its
                        // price in td[0] and its date in the th.
                        if (dataHeader.Count == 1 && dataHeader.Count + dataColumns.Count == max)
                            if (!string.IsNullOrEmpty(CheckReplacementItems(dataColumns[priceIndex - 1].Text)))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", siteName);
                                if (dateIndex == 0)
                                {
                                    hdCounty.PurchaseDate = dataHeader[0].Text.Trim();
                                    chrome.HighlightElement(dataHeader[0]);
                                }
                                else
                                {
                                    dateIndex--;
                                    hdCounty.PurchaseDate = dataColumns[dateIndex - 1].Text.Trim();
                                    chrome.HighlightElement(dataColumns[dateIndex - 1]);
                                }

                                chrome.HighlightElement(dataColumns[priceIndex - 1]);

                                // Scanning stops at the first th-labelled row that leaves both a
                                // date and a price set.
                                if (!string.IsNullOrEmpty(hdCounty.PurchaseDate) &&
                                    !string.IsNullOrEmpty(hdCounty.PurchasePrice))
                                    break;
                            }
                    }
            }
        }

        /// <summary>
        /// Header cells are the row's th elements if it has any, otherwise its td elements,
        /// otherwise an empty list. An empty list makes max 0.
        /// </summary>
        private static IList<IWebElement> GetHeaderElements(IWebElement tr)
        {
            if (tr.FindElements(By.TagName("th")).Count > 0)
                return tr.FindElements(By.TagName("th"));
            if (tr.FindElements(By.TagName("td")).Count > 0)
                return tr.FindElements(By.TagName("td"));
            IList<IWebElement> collection = new List<IWebElement>();
            return collection;
        }


        /// <summary>
        /// Strips price formatting and accepts the value only if GetNum gives more than 999.
        /// Example: "$125,000.00" loses ".00" and "$" to become "125,000", and then goes through
        /// GetNumbersOnly because a comma remains. A rejected price clears both PurchaseDate and
        /// PurchasePrice and returns null, which callers treat as "skip this row".
        /// </summary>
        private static string CheckReplacementItems(string priceCheck)
        {
            if (priceCheck.Contains(".00"))
                priceCheck = priceCheck.Replace(".00", "").Trim();

            if (priceCheck.Contains("$"))
                priceCheck = priceCheck.Replace("$", "").Trim();

            if (priceCheck.Contains(","))
                priceCheck = CF.GetNumbersOnly(priceCheck);

            if (CF.GetNum(priceCheck) > 999)
            {
                hdCounty.PurchasePrice = priceCheck;
                return priceCheck;
            }

            hdCounty.PurchaseDate = null;
            hdCounty.PurchasePrice = null;
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive match on the whole cell text; returns -1 when no cell matches.
        /// </summary>
        private static int GetHeaderIndex(IList<IWebElement> tblElements, string itemToMatch)
        {
            for (var i = 0; i < tblElements.Count; i++)
                if (tblElements[i].Text.Equals(itemToMatch))
                    return i;

            return -1;
        }

        /// <summary>
        /// Reads the label/value tables by their exact trimmed th text into record fields. When
        /// several tables carry the same label, the one read last wins. An exception is logged and
        /// abandons only the rest of the current table; the next table is still read.
        /// </summary>
        private static void BuildingTable()
        {
            var tbls = chrome._driver.FindElements(By.ClassName("tabular-data-two-column"));
            foreach (var t in tbls)
            {
                var rows = t.FindElements(By.TagName("tr"));
                try
                {
                    foreach (var r in rows)
                    {
                        if (!string.IsNullOrEmpty(r.Text))
                        {
                            var cols = r.FindElements(By.TagName("td"));
                            // Rows without a th are skipped.
                            if (r.FindElements(By.TagName("th")).Count == 0) continue;
                            var th = r.FindElement(By.TagName("th"));
                            // Only rows with exactly one non-blank value cell are read, so
                            // multi-column rows in these tables are ignored.
                            if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text.Trim()))
                                switch (th.Text.Trim())
                                {
                                    case "Actual Year Built":
                                        infoBox.Update(browser.SafehWnd(), "Getting Year Built", siteName);
                                        hdCounty.YearBuilt = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Base (Heated/Cooled) Area":
                                        infoBox.Update(browser.SafehWnd(), "Getting Heating and Air Conditioning Information", siteName);
                                        // Keeps only the digits of the area text.
                                        hdCounty.SquareFeet = CF.GetNumbersOnly(cols[0].Text);
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Exterior Walls":
                                        infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", siteName);
                                        hdCounty.Construction = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Roof Structure":
                                        infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", siteName);
                                        hdCounty.RoofShape = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Roof Cover":
                                        hdCounty.RoofMaterial = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Floor Cover":
                                        infoBox.Update(browser.SafehWnd(), "Getting Floor Covering", siteName);
                                        hdCounty.Flooring = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Plumbing":
                                        infoBox.Update(browser.SafehWnd(), "Getting Bathroom Count", siteName);
                                        // Stores the raw plumbing text. SetBathrooms later strips
                                        // the wording and splits off any half bath.
                                        hdCounty.FullBathCount = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Floors":
                                        infoBox.Update(browser.SafehWnd(), "Getting Number of Stories", siteName);
                                        hdCounty.Stories = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        // A story count whose digits read "0" is stored as "1".
                                        if (CF.GetNumbersOnly(hdCounty.Stories) == "0")
                                            hdCounty.Stories = "1";
                                        break;
                                    case "Foundation":
                                        infoBox.Update(browser.SafehWnd(), "Getting Foundation Type", siteName);
                                        hdCounty.FoundationType = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Number of Fire Pl":
                                        infoBox.Update(browser.SafehWnd(), "Getting Fire Place", siteName);
                                        hdCounty.Fireplaces = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Cooling Type":
                                        infoBox.Update(browser.SafehWnd(), "Getting Cooling Type", siteName);
                                        hdCounty.CentralHeatAndAir = cols[0].Text;
                                        chrome.HighlightElement(cols[0]);
                                        break;
                                    case "Description":
                                        // A description containing SFR PILING overrides
                                        // FoundationType. Whichever of this row and the Foundation
                                        // row comes later decides the final value.
                                        if (cols[0].Text.Contains("SFR PILING"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Getting Foundation Details", siteName);
                                            hdCounty.FoundationType = "Piers (elevated)";
                                            chrome.HighlightElement(cols[0]);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in BuildingTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Builds the parcel number from two summary rows, with dashes removed, joined only when
        /// both are present. Example: "12-34-56" and "00123-000" give "123456" + "00123000" =
        /// "12345600123000". SearchPage's 14-character rule turns that back into "00123-000". The
        /// same pass records Property Usage as the raw structure type.
        /// </summary>
        private static void SummaryTable(IWebElement t)
        {
            string p1 = null, p2 = null;
            var rows = t.FindElements(By.TagName("tr"));
            try
            {
                foreach (var r in rows)
                {
                    var cols = r.FindElements(By.TagName("td"));
                    // A row with no th throws here; the catch below logs it and skips the rest of
                    // the table.
                    var th = r.FindElement(By.TagName("th"));
                    if (cols.Count == 1 && !string.IsNullOrWhiteSpace(cols[0].Text))
                        switch (th.Text)
                        {
                            case "Section Township Range":
                                infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", siteName);
                                p1 = cols[0].Text.Replace("-", "").Trim();
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "ParcelID":
                                p2 = cols[0].Text.Replace("-", "").Trim();
                                chrome.HighlightElement(cols[0]);
                                break;
                            case "Property Usage":
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                                hdCounty.StructureType = cols[0].Text.Trim();
                                chrome.HighlightElement(cols[0]);
                                break;
                            default:
                                break;
                        }
                }

                // With only one part found, ParcelNumber keeps whatever value it had before.
                if (!string.IsNullOrEmpty(p1) && !string.IsNullOrEmpty(p2))
                {
                    hdCounty.ParcelNumber = p1 + p2;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SummaryTable Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Hands control to the user: the loop polls once per tick while the result count span is
        /// still shown, stopping once it disappears or ElapsedTime reaches 30.
        /// </summary>
        private static void ResultPage()
        {
            infoBox.Update(browser.SafehWnd(), "Choose Corret Property from List", siteName, true);
            var timeStart = DateTime.Now;
            while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount", siteName) && CF.ElapsedTime(timeStart) < 30)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Searches by parcel number when the record has one in a recognised shape, and otherwise
        /// by address. Each text entry and click is followed by a one-tick wait.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    string parcel = null;
                    // A 14-character undashed number keeps characters 6–10 and 11–13. An
                    // 8-character number is split 5 and 3, e.g. "12345678" becomes "12345-678".
                    if (!hdCounty.ParcelNumber.Contains("-") && hdCounty.ParcelNumber.Length == 14)
                    {
                        parcel = hdCounty.ParcelNumber.Substring(6, 5) + "-" + hdCounty.ParcelNumber.Substring(11, 3);

                    }
                    else if (hdCounty.ParcelNumber.Length == 8)
                    {
                        parcel = hdCounty.ParcelNumber.Substring(0, 5) + "-" + hdCounty.ParcelNumber.Substring(5, 3);
                    }

                    if (!string.IsNullOrEmpty(parcel))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                        browser.TextBoxByIdSetValue("ctlBodyPane_ctl01_ctl01_txtParcelID", parcel);
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                        browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        // An unrecognised parcel number is cleared on the record. The call below
                        // then takes the address branch, so this recursion is at most one level
                        // deep.
                        hdCounty.ParcelNumber = null;
                        SearchPage();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    browser.TextBoxByIdSetValue("ctlBodyPane_ctl02_ctl01_txtAddress", hdCounty.Address);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", siteName);
                    browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in SearchPage Method: " + e.Message + " StackTrace: " + e.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Accepts the site's terms by clicking the Agree link, then waits one tick for the next
        /// page.
        /// </summary>
        private static void TermsAndConditions()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Agree to Terms and Conditions", siteName);
            browser.LinkByTextClick("Agree");
            CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Each setter rewrites one group of raw county text in place and skips fields that are
        /// empty. SetGarage and SetPorchesDeckPatios return at once, leaving GarageList and
        /// PorchDeckPatio as the empty lists set in OpenCounty.
        /// </summary>
        private static void Translator()
        {
            SetCentralHeatAndAir();
            SetFloors();
            SetBathrooms();
            SetStructureType();
            SetRoofMaterial();
            SetConstruction();
            SetGarage();
            SetRoofShape();
            SetPorchesDeckPatios();
            SetPool();
        }

        /// <summary>
        /// Chooses a pool size label. Square footage is parsed digit by digit: "450" gives 4, 45,
        /// 450 and the 300–600 label, while "600" is above 599 and gives the large label. With no
        /// square footage, a pool text longer than 4 characters other than None becomes the large
        /// label. A null, empty or None pool ends up as "None".
        /// </summary>
        private static void SetPool()
        {
            if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
            {
                int pool = 0;
                foreach (char c in hdCounty.PoolSqFt)
                {
                    pool = pool * 10;
                    pool = pool + c - '0';
                }

                if (pool > 599)
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }

            if (hdCounty.PoolSqFt == null && hdCounty.Pool != null && hdCounty.Pool != "None" && hdCounty.Pool.Length > 4)
                hdCounty.Pool = "Inground - large > 600 sq. ft.";

            if (!(hdCounty.Pool != null && hdCounty.Pool != "None") || (hdCounty.Pool == "" && hdCounty.PoolSqFt == null))
                hdCounty.Pool = "None";

            // The screened enclosure flag needs both a screened enclosure area and a pool area;
            // either one alone sets it false.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
                hdCounty.PoolScreenedEnclosure = true;
            else
                hdCounty.PoolScreenedEnclosure = false;
        }

        /// <summary>
        /// Maps three exact trimmed texts to Yes or No; any other text is left as scraped.
        /// </summary>
        private static void SetCentralHeatAndAir()
        {
            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                if (hdCounty.CentralHeatAndAir.Trim() == "Forced Hot Air, w/ Air Cd")
                    hdCounty.CentralHeatAndAir = "Yes";
                else if (hdCounty.CentralHeatAndAir.Trim() == "100% CENTRAL")
                    hdCounty.CentralHeatAndAir = "Yes";
                else if (hdCounty.CentralHeatAndAir.Trim() == "100% WINDOW UNIT")
                    hdCounty.CentralHeatAndAir = "No";
        }

        /// <summary>
        /// Any roof shape text containing "100%" is replaced by a fixed marker value; other shapes
        /// pass through unchanged.
        /// </summary>
        private static void SetRoofShape()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofShape) && hdCounty.RoofShape.Contains("100%"))
                hdCounty.RoofShape = "Use Bing";
        }

        private static void SetPorchesDeckPatios()
        {
            return;
        }

        private static void SetGarage()
        {
            return;
        }

        /// <summary>
        /// Maps wall text to a construction type and finish using case-sensitive substring checks.
        /// </summary>
        private static void SetConstruction()
        {
            if (!string.IsNullOrEmpty(hdCounty.Construction))
                if (hdCounty.Construction.Trim() != null)
                {
                    // Runs before the chain below. The "Wood Siding" it writes matches none of the
                    // later keywords, so that result survives.
                    if (hdCounty.Construction.Trim().Contains("100% T-111") ||
                        hdCounty.Construction.Trim().Contains("100% CEDAR/REDWOOD"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Wood Siding";
                    }

                    if (hdCounty.Construction.Contains("CONCRE SID"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                    }
                    else if (hdCounty.Construction.Contains("AL SIDING"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Aluminum Siding";
                    }
                    else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Frame";
                    }
                    else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Solid Brick";
                    }
                    else if (hdCounty.Construction.Contains("AVERAGE"))
                    {
                        hdCounty.ConstructionType = "";
                        hdCounty.Construction = "";
                    }
                    else if (hdCounty.Construction.Contains("VINYL"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Vinyl Siding";
                    }
                }
        }


        /// <summary>
        /// Drops "100%" and then matches the trimmed text exactly. Example: "100% COMP SHNGL"
        /// becomes "COMP SHNGL" and then Composite Shingle. Unknown materials keep the stripped
        /// text.
        /// </summary>
        private static void SetRoofMaterial()
        {
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                if (hdCounty.RoofMaterial.Contains("100%")) hdCounty.RoofMaterial = hdCounty.RoofMaterial.Replace("100%", "").Trim();
                switch (hdCounty.RoofMaterial.Trim())
                {
                    case "DIMEN/TIMB":
                        hdCounty.RoofMaterial = "Wood Shingle";
                        break;
                    case "ASP/COM SH":
                    case "COMP HEAVY":
                    case "COMP SHNGL":
                    case "ASPHALT/ COMP SHINGLES":
                    case "ASPHALT/COMP SHINGLES":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "MINIMUM":
                        hdCounty.RoofMaterial = "USE BING";
                        break;
                    case "CONC. TILE":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "ENAMELED METAL":
                    case "MODERN TIN":
                    case "PAINTED METAL":
                    case "GALV SHEET METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Text containing "EXCEPT SFR" is first rewritten to "SFR". Matching is on trimmed
        /// upper-case text, so "Single Family" matches "SINGLE FAMILY". MULTI FAM and unknown
        /// usages keep their original text.
        /// </summary>
        private static void SetStructureType()
        {
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                if (hdCounty.StructureType.Contains("EXCEPT SFR")) hdCounty.StructureType = "SFR";
                switch (hdCounty.StructureType.Trim().ToUpper())
                {
                    case "SINGLE FAM":
                    case "SFR":
                    case "SINGLE FAMILY":
                    case "SINGLE FAM (000100)":
                    case "000100":
                    case "000900":
                    case "SINGLE FAMILY ELEV":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "SFR EXCEPT":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "MULTI FAM":
                        break;
                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Example: "2 1/2 BATHS" becomes "2 1/2" after the wording is removed. The 1/2 then sets
        /// one half bath and leaves "2", which gets the full-bath type.
        /// </summary>
        private static void SetBathrooms()
        {
            if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
            {
                // " BATHS" is removed before "BATH" so that "3 BATHS" gives "3" rather than "3 S";
                // "1 BATH" gives "1".
                hdCounty.FullBathCount =
                    hdCounty.FullBathCount.Replace(" BATHS", "").Replace("BATH", "").Trim();
                if (hdCounty.FullBathCount.Contains("1/2"))
                {
                    hdCounty.HalfBathType = "Half Builders Grade";
                    hdCounty.HalfBathCount = "1";
                    hdCounty.FullBathCount = hdCounty.FullBathCount.Replace("1/2", "").Trim();
                }

                // Any value other than exactly "0" keeps its remaining text unchanged and only
                // gets the full-bath type.
                if (hdCounty.FullBathCount != "0")
                {
                    hdCounty.FullBathType = "Full Builders Grade";
                }
                else if (hdCounty.FullBathCount.Contains("."))
                {
                    var bathArray = hdCounty.FullBathCount.Split('.');
                    hdCounty.FullBathCount = CF.GetNumbersOnly(bathArray[0]);
                    if (bathArray.Length >= 2 && bathArray[1] != "0")
                    {
                        hdCounty.HalfBathType = "Half Builders Grade";
                        hdCounty.HalfBathCount = "1";
                    }

                    if (hdCounty.FullBathCount != "0")
                        hdCounty.FullBathType = "Full Builders Grade";
                }
                else
                {
                    hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                    hdCounty.FullBathType = "Full Builders Grade";
                }
            }
        }

        /// <summary>
        /// Splits the flooring text on ';' and files each segment under the first matching keyword,
        /// storing that segment's GetNumbersOnly result. VINYL is tested before TILE, so "VINYL
        /// TILE" counts as vinyl. A later segment of the same kind overwrites an earlier one.
        /// </summary>
        private static void SetFloors()
        {
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                var floors = hdCounty.Flooring.Split(';');

                foreach (var ft in floors)
                    if (ft.ToUpper().Contains("CARPET"))
                        hdCounty.Carpet = CF.GetNumbersOnly(ft);
                    else if (ft.ToUpper().Contains("VINYL"))
                        hdCounty.Vinyl = CF.GetNumbersOnly(ft);
                    else if (ft.ToUpper().Contains("CLAY") || ft.ToUpper().Contains("CERMC") ||
                             ft.ToUpper().Contains("TILE"))
                        hdCounty.Tile = CF.GetNumbersOnly(ft);
                    else if (ft.ToUpper().Contains("TERRAZZO"))
                        hdCounty.Terrazzo = CF.GetNumbersOnly(ft);
                    else if (ft.ToUpper().Contains("HARDWOOD") || ft.ToUpper().Contains("WOOD"))
                        hdCounty.Hardwood = CF.GetNumbersOnly(ft);
            }
        }

        /// <summary>
        /// When hdCounty.Logging is set, removes any log file already in the logging folder under
        /// this site's name. Nothing happens otherwise.
        /// </summary>
        private static void SetLogFile()
        {
            if (hdCounty.Logging)
            {
                var path = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(path))
                    File.Delete(path);
            }
        }
    }
}
