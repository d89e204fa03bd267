/*
 * Looks up one property on a county appraiser website through a Selenium-driven Chrome browser and
 * fills a shared HomeDetails record from its pages. OpenCounty opens the search page. FillAddress
 * then submits the text built by ParseAddress and opens the matching parcel. After that, GetUse,
 * GetSales and GetImprovements read the parcel's tables, with CheckTableCellsForData turning each
 * improvement row into record fields. GetItemsNotMentioned fills defaults for items the page never
 * listed, and Translator rewrites raw site wording into the values later stages expect. All state
 * lives in static fields shared by every call, and the reading steps catch and log their own
 * exceptions, so a failed step leaves its fields unset instead of ending the run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System.Collections.ObjectModel;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Every member is static, so the fields below hold the state of the current lookup and are
    /// shared by all callers.
    /// </summary>
    public static class T_CountyMartin
    {
        /// <summary>
        /// Serves as the browser instance name, the status box caption, the log file name and the
        /// tag on each log entry.
        /// </summary>
        private static string siteName = "Martin County Appraiser";
        /// <summary>
        /// Copied from QRGlobals.UseGarageList once, when the class is first initialized, so later
        /// changes to that global are not seen here.
        /// </summary>
        private static bool useNewGarages = QRGlobals.UseGarageList;
        /// <summary>
        /// Holds the browser through the automation interface; OpenCounty creates it as an
        /// AutomateChrome.
        /// </summary>
        private static CyviRix.Automation.IAutomateBrowser browser;
        /// <summary>
        /// Refers to the same browser object as browser, cast in FillAddress after the search is
        /// submitted. GetUse, GetSales, GetImprovements and the helpers call Chrome-specific
        /// methods through it, so they depend on FillAddress having run first.
        /// </summary>
        private static CyviRix.Automation.AutomateChrome chrome;
        /// <summary>
        /// The record every step writes into; OpenCounty stores the caller's object here, so
        /// results reach the caller through that same instance.
        /// </summary>
        private static HomeDetails hdCounty;
        private static FormBelmeRo mainForm;
        /// <summary>
        /// Status window that shows progress text next to the browser window handle.
        /// </summary>
        private static FormSiteInfo infoBox;
        /// <summary>
        /// Set by FillAddress when a parcel page was opened or the user was left to pick one;
        /// OpenCounty reads it to decide whether to collect any data.
        /// </summary>
        private static bool addressFound;
        /// <summary>
        /// Set to true by GetImprovements when the building heading reports the first of two
        /// buildings.
        /// </summary>
        private static bool moreThanOneBuilding = false;


        /// <summary>
        /// Runs the whole lookup for one property: starts the browser, searches, reads the parcel
        /// data and translates it, writing everything into HDCounty. Finished is true on return in
        /// every path, and Error is true only when an exception reached this method's catch.
        /// </summary>
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            browser = new CyviRix.Automation.AutomateChrome(siteName);
            infoBox = new FormSiteInfo(mainForm, siteName);
            hdCounty = HDCounty;
            // Cleared before any step runs, so a record reused from an earlier lookup does not
            // keep an old failure flag.
            hdCounty.Error = false;

            // When logging is on for this record, any log file left at this site's log path from
            // an earlier run is deleted first.
            if (hdCounty.Logging)
            {
                string p = Path.Combine(QRGlobals.LoggingFolder, (siteName + ".log"));
                if (File.Exists(p))
                {
                    File.Delete(p);
                }
            }

            try
            {
                // A failed first attempt to start the browser is retried once.
                bool result = browser.CreateNewInstance(true, true, false, false);
                if (result == false & browser is AutomateChrome sfChrome) result = browser.CreateNewInstance(true, true, false, false);

                infoBox.Update(browser.SafehWnd(), "Opening Up Martin County Appraiser", siteName);
                // The search page must be open before FillAddress, which clicks its address radio
                // button and fills its search box.
                browser.GoTo("https://www.pa.martin.fl.us/app/search/real-property");

                browser.Maximize();

                // Must come before the readers below: it assigns chrome and sets addressFound, and
                // both are used from here on.
                FillAddress();

                if (addressFound)
                {
                    // The parcel number is the text one level above the PIN label, so it begins
                    // with the label line; the next step keeps only the text after the first line
                    // break, turning "PIN\nXYZ" into "XYZ". With no line break IndexOf gives -1
                    // and the whole text is kept.
                    hdCounty.ParcelNumber = chrome.Parent(chrome.FindElementByXPath("//*[text()=\"PIN\"]"), 1).Text;
                    // remove 'Parcel ID' from string begining.
                    hdCounty.ParcelNumber = hdCounty.ParcelNumber.Substring(hdCounty.ParcelNumber.IndexOf("\n") + 1);
                    chrome.HighlightElement(chrome.Parent(chrome.FindElementByXPath("//*[text()=\"PIN\"]"), 1));
                    // GetUse and GetSales run before GetImprovements because GetImprovements
                    // compares the year built with the purchase date that GetSales stores.
                    GetUse();
                    GetSales();
                    GetImprovements();
                    // Defaults are filled only after every reader has run, so they land only on
                    // fields the page left unset.
                    GetItemsNotMentioned();
                    infoBox.Update(browser.SafehWnd(), "Martin County Data Collection is Completed...", siteName);
                    browser.WaitForComplete();
                    // Clears the status text once collection is done.
                    infoBox.Update(browser.SafehWnd(), "", siteName);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in OpenCounty: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                // Marking the record finished here also keeps the finally block from running
                // Translator.
                hdCounty.Error = true;
                hdCounty.Finished = true;
            }
            finally
            {
                // Translator runs only when nothing earlier set Finished; an exception above, or
                // FillAddress finding no results, skips it. Finished is then set in every path.
                if (!hdCounty.Finished) Translator();
                hdCounty.Finished = true;
            }
        }

        /// <summary>
        /// Fills PurchasePrice and PurchaseDate from the first sales-history row whose price text
        /// is long enough. The whole read is skipped when QRGlobals.ho.NewPurchase is "Yes".
        /// </summary>
        private static void GetSales()
        {
            try
            {
                if (QRGlobals.ho.NewPurchase != "Yes")
                {
                    browser.LinkByTextClick("Sales History");
                    // This is the parent div section for the sales data table.
                    IWebElement table = chrome.FindElementByXPath("//div[@class=\"table-section data-history-table sale-history-table\"]");
                    // Uses the first table inside the sales section; all its rows are collected
                    // and the loop below starts at index 1, passing over row 0 as the header.
                    IWebElement headTable = table.FindElement(By.XPath(".//table"));
                    ReadOnlyCollection<IWebElement> data = headTable.FindElements(By.XPath(".//tr"));

                    // This will cycle through each row in the table until it finds valid data for everything we are looking for.
                    for (int i = 1; i < data.Count; i++)
                    {
                        IWebElement trElem = data[i];
                        //  the second cell in each row in the sales table has the purchase amount
                        IWebElement trcolumnElem = trElem.FindElements(By.XPath(".//td"))[1];
                        string PurchasePrice = trcolumnElem.Text.Replace(" ", "");
                        // With spaces removed the price must be longer than six characters, so
                        // "$100" (4 characters) is passed over and "$150,000" (8) is taken.
                        if (!string.IsNullOrEmpty(PurchasePrice) && PurchasePrice.Length > 6)
                        {
                            chrome.HighlightElement(trcolumnElem);
                            hdCounty.PurchasePrice = CF.GetNumbersOnly(PurchasePrice);
                            // the first cell in each row in the sales table has purchase date
                            trcolumnElem = chrome.PreviousSibling(trcolumnElem);
                            hdCounty.PurchaseDate = CF.FormatDate(CF.AddLeadingZerosToDate(trcolumnElem.Text.Trim()));
                            chrome.HighlightElement(trcolumnElem);
                            // Stops at the first accepted row, so later rows never overwrite the
                            // values.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing tab, section or cell ends the method here and leaves the two fields as
                // they were.
                Logging.writeLog("Error in GetSales: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads the structure type and neighborhood from the first two rows of a fixed nested
        /// table in the basic-info section; the absolute paths depend on that exact page layout.
        /// </summary>
        private static void GetUse()
        {
            try
            {
                IWebElement elem = chrome.FindElementByXPath("//*[@id=\"basic-info\"]/div[2]/div/table/tbody/tr/td[3]/table/tbody/tr[1]/td");
                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName);
                chrome.HighlightElement(elem);
                // Each cell holds a label line and a value line, and the text after the first line
                // break is the value.
                hdCounty.StructureType = elem.Text.Substring(elem.Text.IndexOf("\n") + 1);

                elem = chrome.FindElementByXPath("//*[@id=\"basic-info\"]/div[2]/div/table/tbody/tr/td[3]/table/tbody/tr[2]/td");
                infoBox.Update(browser.SafehWnd(), "Getting Neighborhood", siteName);
                chrome.HighlightElement(elem);
                // The neighborhood value is stored in Subdivision.
                hdCounty.Subdivision = elem.Text.Substring(elem.Text.IndexOf("\n") + 1);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetUse: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Finds the element whose whole text equals text, takes its parent and returns the
        /// parent's text after the first line break, which is the value beside the label. For a
        /// parent reading "Year Built\n1999" it returns "1999". When any lookup throws, the error
        /// is logged and "" is returned, never null.
        /// </summary>
        private static string GetTableCellTextByText(string text)
        {
            string Results = "";
            try
            {
                // The label is placed inside a double-quoted XPath literal and must match the
                // element's text exactly.
                IWebElement elem = chrome.FindElementByXPath("//*[text()=\"" + text + "\"]");
                IWebElement parentElem = chrome.Parent(elem);
                Results = parentElem.Text;
                // Replace Label with ''.
                Results = Results.Substring(Results.IndexOf("\n") + 1);
                chrome.HighlightElement(parentElem);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetTableCellTextByText: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
            return Results;
        }

        /// <summary>
        /// Opens the improvement tab and walks its h2 headings, reading the building table, the
        /// sketched-area table and the features table, and stops once the last two are handled.
        /// Returns at once when the tab link reports "NoPage".
        /// </summary>
        private static void GetImprovements()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Improvements", siteName);

                if(browser.LinkByTextClick("Improvement Detail", "Highlight") == "NoPage") return;
                browser.WaitForComplete();

                bool areaSketchDone = false;
                bool featuresDone = false;

                // Both lists are captured once, before any heading is clicked, and the table scans
                // below reuse this snapshot.
                ReadOnlyCollection<IWebElement> elems = chrome._driver.FindElements(By.TagName("h2"));
                ReadOnlyCollection<IWebElement> Tables = chrome._driver.FindElements(By.TagName("table"));

                // get building information table for data.
                foreach (IWebElement elem in elems)
                {
                    if (elem.Text.Contains("Building Information"))
                    {
                        // "1 of 2" in the heading means a second building exists; finished areas
                        // are compared so that the larger building is on screen before the fields
                        // are read.
                        if (elem.Text.Contains("1 of 2"))
                        {
                            // There are more than one buildings on here. Determine which one is the main
                            //      structure based on heated SQ FT.
                            infoBox.Update(browser.SafehWnd(), "Multiple Buildings were detected... ", siteName);
                            moreThanOneBuilding = true;
                            if (chrome._driver.FindElements(By.ClassName("building-next-prev-btn")).Count > 0)
                            {
                                IWebElement elem2 = chrome._driver.FindElement(By.ClassName("building-next-prev-btn"));
                                ReadOnlyCollection<IWebElement> btnElems = elem2.FindElements(By.TagName("a"));
                                if (btnElems.Count > 1)
                                {
                                    IWebElement btnPrev = btnElems[0];
                                    IWebElement btnNext = btnElems[1];
                                    // Finished area of the building shown first, read before
                                    // switching.
                                    int SQFT = Convert.ToInt32(CF.GetNumbersOnly(GetTableCellTextByText("Finished Area")));
                                    btnNext.Click();
                                    // After Next, the first strong tag that holds "Finished Area"
                                    // but not "Total" gives the second building's area.
                                    ReadOnlyCollection<IWebElement> strongTagElems = chrome._driver.FindElements(By.TagName("strong"));
                                    for (int z = 0; z < strongTagElems.Count; z++)
                                    {
                                        if (strongTagElems[z].Text.Contains("Finished Area") && !strongTagElems[z].Text.Contains("Total"))
                                        {
                                            IWebElement elemProp = chrome.Parent(strongTagElems[z]);
                                            int SQFT2 = Convert.ToInt32(CF.GetNumbersOnly(elemProp.Text));
                                            infoBox.Update(browser.SafehWnd(), "Checking both buildings to determine which is the primary.. ", siteName);
                                            // Trace: 1800 against 600 clicks Previous to return to
                                            // the first building; 600 against 1800 stays on the
                                            // second; equal areas take neither branch and also
                                            // stay on the second.
                                            if (SQFT > SQFT2)
                                            {
                                                // The button bar is looked up again after the click
                                                // instead of reusing elem2 and btnElems.
                                                elem2 = chrome._driver.FindElement(By.ClassName("building-next-prev-btn"));
                                                btnElems = elem2.FindElements(By.TagName("a"));
                                                //2nd testing... This was failing since it could not find prev button on screen since one building may of actualy been larger than the other.
                                                if (btnElems.Count > 1)
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Switching back to previous building since it is the primary one... beginning data collection", siteName);
                                                    btnPrev = btnElems[0];
                                                    btnPrev.Click();
                                                }
                                                else
                                                {
                                                    // With fewer than two links only the inner loop is
                                                    // left, and the second building stays on screen.
                                                    break;
                                                }
                                            }
                                            else if (SQFT < SQFT2)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "The current displayed building is the primary one... beginning data collection", siteName);
                                            }
                                            // Only the first matching strong tag is used.
                                            break;
                                        }

                                    }

                                }
                            }

                        }
                        // Check to see if the building information table is provided.
                        if (chrome.Parent(elem).GetAttribute("class").Contains("building-information"))
                        {

                            // Each value comes from GetTableCellTextByText, so a missing label
                            // gives "" rather than null.
                            hdCounty.YearBuilt = GetTableCellTextByText("Year Built");
                            hdCounty.SquareFeet = CF.GetNumbersOnly(GetTableCellTextByText("Finished Area"));
                            hdCounty.ConstructionType = GetTableCellTextByText("Wall");
                            hdCounty.Construction = GetTableCellTextByText("Exterior Cover");
                            hdCounty.FullBathCount = GetTableCellTextByText("Full Baths");
                            hdCounty.HalfBathCount = GetTableCellTextByText("Half Baths");
                            hdCounty.UnitsInBuilding = GetTableCellTextByText("Number of Units");
                            hdCounty.RoofMaterial = GetTableCellTextByText("Roof Cover");
                            hdCounty.Stories = GetTableCellTextByText("Max Stories");
                            // used for attached garages with same data as living finished area.
                            if (hdCounty.SquareFeet == "0")
                            {
                                // When the area read as "0", the same "Finished Area" label is
                                // read a second time.
                                hdCounty.SquareFeet = CF.GetNumbersOnly(GetTableCellTextByText("Finished Area"));
                            }
                            

                        }
                        // Runs after each Building Information heading. If the year built is later
                        // than the purchase year, the year's first two digits become "20": with
                        // YearBuilt "2004" and PurchaseDate "01/15/1905", Substring(6) gives 1905
                        // and the date becomes "01/15/2005". The date must be at least eight
                        // characters long with its year starting at index 6.
                        int yearBuilt, purchaseYear;
                        if (!string.IsNullOrEmpty(hdCounty.PurchaseDate) && hdCounty.PurchaseDate.Length >= 8
                            && Int32.TryParse(hdCounty.YearBuilt, out yearBuilt)
                            && Int32.TryParse(hdCounty.PurchaseDate.Substring(6), out purchaseYear)
                            && yearBuilt > purchaseYear)
                        {
                            hdCounty.PurchaseDate = hdCounty.PurchaseDate.Substring(0, 6) + "20" + hdCounty.PurchaseDate.Substring(8);
                        }
                    }
                    else if (elem.Text.Contains("Sketched Area Legend"))
                    {
                        // Marked done as soon as the heading is seen, even if no table matches.
                        areaSketchDone = true;
                        // The heading is clicked and the page allowed to settle before any rows
                        // are read.
                        elem.Click();
                        browser.WaitForComplete();
                        foreach (IWebElement table in Tables)
                        {
                            ReadOnlyCollection<IWebElement> trElems = table.FindElements(By.TagName("tr"));
                            if (trElems.Count > 0)
                            {
                                // Only a table whose first row starts with "Sub Area" is read, and
                                // every row in it, header included, goes through the loop.
                                if (!string.IsNullOrEmpty(trElems[0].Text) && trElems[0].Text.Trim().StartsWith("Sub Area"))
                                {
                                    for (int x = 0; x < trElems.Count; x++)
                                    {
                                        ReadOnlyCollection<IWebElement> tdElems = trElems[x].FindElements(By.XPath(".//td"));

                                        // The upper-cased first cell is the description
                                        // CheckTableCellsForData matches on; rows whose first cell
                                        // is blank are skipped.
                                        string tdTest = tdElems[0].Text.ToString().ToUpper();
                                        if (!string.IsNullOrEmpty(tdTest))
                                        {
                                            CheckTableCellsForData(tdTest, chrome, tdElems);
                                        }

                                    }

                                }
                            }
                        }
                    }
                    else if (elem.Text.Contains("Features/Yard Items"))
                    {
                        featuresDone = true;
                        elem.Click();
                        browser.WaitForComplete();
                        foreach (IWebElement table in Tables)
                        {
                            ReadOnlyCollection<IWebElement> trElems = table.FindElements(By.TagName("tr"));
                            if (trElems.Count > 0)
                            {
                                // The features table is recognized by "Unit of Measure" anywhere
                                // in its first row.
                                if (!string.IsNullOrEmpty(trElems[0].Text) && trElems[0].Text.Contains("Unit of Measure"))
                                {
                                    for (int x2 = 0; x2 < trElems.Count; x2++)
                                    {
                                        ReadOnlyCollection<IWebElement> tdElems = trElems[x2].FindElements(By.XPath(".//td"));

                                        string tdTest = tdElems[0].Text.ToString().ToUpper();
                                        if (!string.IsNullOrEmpty(tdTest))
                                        {
                                            CheckTableCellsForData(tdTest, chrome, tdElems);
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Scanning ends once both sections are handled; the building heading alone
                    // does not end the loop.
                    if (featuresDone & areaSketchDone) break;

                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole scan here, and fields already set are kept.
                Logging.writeLog("Error in GetImprovements: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Maps one improvement row to record fields by testing desc against keywords in a fixed
        /// order. The first match wins, and text that matches nothing is ignored. Area values come
        /// from the third cell through CF.GetNumbersOnly.
        /// </summary>
        private static void CheckTableCellsForData(string desc, CyviRix.Automation.AutomateChrome chrome, IList<IWebElement> tableCells)
        {
            // Starts with one element, so branches that read s4[1] throw when desc has no dash;
            // the catch logs it and no field is set. "FOUNDATION-SLAB" splits into
            // {"FOUNDATION","SLAB"} and stores "SLAB". With more dashes, only the piece after the
            // first one is kept.
            string[] s4 = { "0" };
            try
            {
                if (desc.Contains("-"))
                {
                    s4 = desc.Split('-');
                }

                if (desc.Contains("COOLING"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Cooling", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    hdCounty.CentralHeatAndAir = s4[1];
                }
                else if (desc.Contains("EMP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    // Enclosed porches are always recorded as 100% enclosed, with the area from
                    // the third cell.
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + CF.GetNumbersOnly(tableCells[2].Text) + "sf");
                }
                else if (desc.Contains("EXT. COVER"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Constuction", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    hdCounty.Construction = s4[1];
                }
                else if (desc.Contains("EXT. FRM"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Constuction", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    hdCounty.ConstructionType = s4[1];
                }
                else if (desc.Contains("FOUNDATION"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Foundation", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    hdCounty.FoundationType = s4[1];
                }
                else if (desc.Contains("OMP"))
                {
                    // "_S" in the description marks a screened porch, and anything else under this
                    // keyword is recorded as open. "EMP" is tested first, so text containing both
                    // goes to the enclosed branch.
                    string openNScreened = desc.Contains("_S") ? "Screened" : "Open";
                    infoBox.Update(browser.SafehWnd(), "Getting Porches", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    if (openNScreened.Contains("Screened"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Screened Porches", siteName);
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(tableCells[2].Text) + "sf");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Open Porches", siteName);
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(tableCells[2].Text) + "sf");
                    }
                }
                else if (desc.Contains("FIREPLACE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Fireplace", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    // The fireplace count comes from the second cell with spaces removed, not from
                    // the area cell.
                    hdCounty.Fireplaces = tableCells[1].Text.Replace(" ", "");
                }
                else if (desc.Contains("WOOD DECK") || desc.Contains("WDDK"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Wood Deck", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    hdCounty.PorchDeckPatio.Add("Deck - Wood , " + CF.GetNumbersOnly(tableCells[2].Text) + "sf");
                }
                else if (desc.Contains("BALCONY") || desc.Contains("BALC_U"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Balcony", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    hdCounty.PorchDeckPatio.Add("Balcony - Wood , " + CF.GetNumbersOnly(tableCells[2].Text) + "sf");
                }
                else if (desc.Contains("PATIO") || desc.Contains("BRP") || desc.Contains("CONCP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Patio", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + CF.GetNumbersOnly(tableCells[2].Text) + "sf");
                }
                else if (desc.Contains("ATTGAR"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Garage", siteName);
                    // Each garage or carport row adds its own entry, so several rows give several
                    // entries.
                    hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(tableCells[2].Text), true));
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                }
                else if (desc.Contains("DETGAR"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Garage", siteName);
                    hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(tableCells[2].Text), true));
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                }
                else if (desc.Contains("FLATCP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Carport", siteName);
                    hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(tableCells[2].Text), true));
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                }
                else if (desc.Contains("POOL") && !desc.Contains("ENCLOSURE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Pool", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    
                    //  Sometimes there is no size provided!   Check for that here.  And determine if there is a better way to do this.
                    //      We need size to select pool size for logic. 300-600 or large
                    hdCounty.PoolSqFt = CF.GetNumbersOnly(tableCells[2].Text);
                }
                else if (desc.Contains("SCREEN ENCLOSURE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Screen Enclosure", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    // Overwrites any enclosure area already stored.
                    hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(tableCells[2].Text);
                }
                else if (desc.Contains("POOLENC") || desc.Contains("POOL ENC"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Pool Enclosure", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    // Reached by text such as "POOL ENCLOSURE"; marks the pool as screened.
                    hdCounty.PoolScreenedEnclosure = true;
                    //  Don't overwrite 
                    if(string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet))
                    {
                        hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(tableCells[2].Text);
                    }
                    else
                    {
                        // When an enclosure area is already stored, the larger value is kept and
                        // the smaller becomes a screened porch: 400 stored and 900 read gives 900
                        // plus "Porch - Screened , 400sf". Equal areas change nothing, and a
                        // non-numeric value makes Convert.ToInt32 throw into the catch.
                        infoBox.Update(browser.SafehWnd(), "Multiple Screened Enclosures Detected..", siteName);
                        int Val1 = Convert.ToInt32(hdCounty.ScreenedEnclosureSquareFeet);
                        int Val2 = Convert.ToInt32(CF.GetNumbersOnly(tableCells[2].Text));
                        // value we have is greater than new one.   Add current to proch deck and keep larger value
                        if (Val1 > Val2)
                        {
                            hdCounty.ScreenedEnclosureSquareFeet = Val1.ToString();
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + Val2.ToString() + "sf");
                        }
                        // the value we have is less.  Keep new value and Add old value as porch.
                        else if (Val2 > Val1)
                        {
                            hdCounty.ScreenedEnclosureSquareFeet = Val2.ToString();
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + Val1.ToString() + "sf");
                        }
                    }


                }
                else if (desc.Contains("JACUZZI"))
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Jacuzzi", siteName);
                    // Only the flag is set; no size is read.
                    hdCounty.Jacuzzi = true;
                    chrome.HighlightElement(tableCells[0]);
                }
                else if (desc.Contains("POOL"))
                {
                    // Reached only by text that holds both POOL and ENCLOSURE and that no earlier
                    // branch took.
                    infoBox.Update(browser.SafehWnd(), "Getting Pool", siteName);
                    chrome.HighlightElement(tableCells[0]);
                    chrome.HighlightElement(tableCells[2]);
                    hdCounty.PoolSqFt = CF.GetNumbersOnly(tableCells[2].Text);
                }


            }
            catch (Exception ex)
            {
                // Errors from any branch, including an index past the row's cells, are logged here
                // and the row adds nothing.
                Logging.writeLog("Error in GetImprovements: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Maps six three-letter codes to "Attached", "Detached" or "Carport"; any other value,
        /// null included, falls to default and gives "".
        /// </summary>
        private static string GetGarage(string Submitted)
        {
            switch (Submitted)
            {
                case "FGR":
                    return "Attached";
                case "UGR":
                    return "Attached";
                case "FDG":
                    return "Detached";
                case "UDG":
                    return "Detached";
                case "FCP":
                    return "Carport";
                case "UCP":
                    return "Carport";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Fills defaults only for fields that are still null; an empty string counts as set.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            // This checks to see if anything was not found. For instance, a pool is needed for a Pool variable on Discount Screens, if there was no pool a varibale does get written in and ending up sending it to the qrd sheet. This uses 'None' for these cases and puts them where they belong as a result. If you find a county that doesnt mention a pool vs not mentioning a pool you will have to change this to see if a pool variable exists instead of using 'None' keyword.
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
            {
                // "None" is written only when neither Pool nor PoolSqFt is set; Translator later
                // replaces Pool whenever PoolSqFt has a value.
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }

            // Foundation defaults to "Slab" and fireplaces to "None" when no row set them.
            if (hdCounty.FoundationType == null) hdCounty.FoundationType = "Slab";
            if (hdCounty.Fireplaces == null) hdCounty.Fireplaces = "None";
        }

        /// <summary>
        /// Submits the address search and opens the parcel page, setting addressFound for
        /// OpenCounty. Row counts include the header row, so two rows mean one result and more mean
        /// several.
        /// </summary>
        private static void FillAddress()
        {

            browser.RadioButtonByValueClick("address", "Highlight");
            // The same string is typed into the search box and later matched against the third
            // column of each result row.
            string address = ParseAddress(hdCounty);
            IList<IWebElement> trElems = new List<IWebElement>();

            browser.TextBoxByClassSetValue("react-autosuggest__input", address);

            infoBox.Update(browser.SafehWnd(), "Clicked Start Search", siteName);
            // If the submit reports "NoPage", the method returns before chrome is assigned and
            // leaves addressFound unchanged.
            if (browser.ButtonByIdClick("searchForm-submit") == "NoPage") return;
            // From here, chrome refers to the same browser object as browser.
            chrome = browser as AutomateChrome;

            try
            {
                // Waits up to 10 seconds for at least one body row; a timeout throws
                // WebDriverTimeoutException into the catch, which clears addressFound.
                WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                wait.Until((d) =>
                {
                    ReadOnlyCollection<IWebElement> topLevelTableElems = d.FindElements(By.XPath("//table[@id='search-data-table1']/tbody/tr"));
                    return topLevelTableElems.Count > 0;
                });

                IWebElement searchTable = chrome.FindElementByXPath("//table[@id=\"search-data-table1\"]");
                trElems = searchTable.FindElements(By.XPath(".//tr"));

                // Header plus two or more results.
                if (trElems.Count > 2)
                {
                    //iterate through results and look for address match
                    for (int i1 = 1; i1 < trElems.Count; i1++)
                    {

                        infoBox.Update(browser.SafehWnd(), "Found Multiple Properties... checking to see if any of them match the address entered..", siteName);
                        ReadOnlyCollection<IWebElement> columnElems = trElems[i1].FindElements(By.TagName("td"));

                        // The first row whose third cell contains the search text wins, and its
                        // first link opens the parcel.
                        if (columnElems[2].Text.Contains(address))
                        {
                            chrome.HighlightElement(columnElems[2]);

                            trElems[i1].FindElements(By.TagName("a"))[0].Click();
                            addressFound = true;
                            browser.WaitForComplete();
                            break;
                        }

                    }

                    // With no match, the user is asked to pick a parcel. The loop waits while the
                    // detail link is missing, the results table is still found and addressFound is
                    // false. Afterwards addressFound is set to true, so the caller reads whatever
                    // page is open.
                    if (!addressFound)
                    {
                        infoBox.Update(browser.SafehWnd(), "Multiple Records Are Found, Select a Parcel ID to Continue. ", siteName, true);
                        while (!(browser.LinkByTextExists("Improvement Detail")) && chrome.FindElementByXPath("//table[@id=\"search-data-table1\"]") != null && !addressFound)
                        { browser.WaitForComplete(); }
                        addressFound = true;
                    }
                    return;
                }
                else if (trElems.Count == 2)
                {
                    // Exactly one result: its first link is clicked and the method waits up to 10
                    // seconds for the PIN label to become visible.
                    ReadOnlyCollection<IWebElement> tableTags = searchTable.FindElements(By.XPath(".//a"));

                    if (tableTags.Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Found a Match and Clicked on the Parcel.. ", siteName);
                        tableTags[0].Click();

                        wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(10));
                        wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//*[text()='PIN']")));
                        addressFound = true;
                    }
                }
                else if (trElems.Count < 2)
                {
                    // Fewer than two rows: the table is read again for up to 15 seconds, as
                    // measured by CF.ElapsedTime, until a second row appears. This branch does not
                    // set addressFound.
                    DateTime tStart = DateTime.Now;
                    while (CF.ElapsedTime(tStart) < 15 && trElems.Count < 2)
                    {
                        searchTable = chrome.FindElementByXPath("//table[@id=\"search-data-table1\"]");
                        trElems = searchTable.FindElements(By.XPath(".//tr"));
                        wait.Until((d) =>
                        {
                            ReadOnlyCollection<IWebElement> topLevelTableElems = d.FindElements(By.XPath("//table[@id='search-data-table1']/tbody/tr"));
                            return topLevelTableElems.Count > 0;
                        });
                    }
                }
                else
                {
                    for (int i3 = 1; i3 < trElems.Count; i3++)
                    {
                        ReadOnlyCollection<IWebElement> columnElems = trElems[i3].FindElements(By.TagName("td"));
                        if (columnElems[2].Text.Contains(address))
                        {
                            trElems[i3].FindElements(By.TagName("a"))[0].Click();
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Multiple Records Are Found, Select a Parcel ID to Continue. ", siteName, true);
                    while (!(browser.LinkByTextExists("Improvement Detail")) && chrome.FindElementByXPath("//table[@id=\"search-data-table1\"]") != null && !addressFound)
                    {
                        if (browser.LinkByTextExists("Improvement Detail")) addressFound = true;
                        browser.WaitForComplete();
                    }
                }

                // A "No results..." cell ends the lookup: the user is warned, Finished is set so
                // that OpenCounty skips Translator, and addressFound is cleared.
                if (browser.TableCellByTextExists("No results..."))
                {
                    MessageBox.Show("Address not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    hdCounty.Finished = true;
                    addressFound = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the search flow, such as a wait timeout or a result row with
                // fewer than three cells, leaves addressFound false, so OpenCounty collects
                // nothing.
                infoBox.Update(browser.SafehWnd(), "Error while searching for address.", siteName, true);
                Logging.writeLog("Error in Search For Address: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                addressFound = false;
            }

        }

        /// <summary>
        /// Polls until elem is no longer displayed, then reattaches the driver to the page at the
        /// URL recorded on entry, and returns true when elem is hidden.
        /// </summary>
        private static bool WaitForElementToNotExist(IWebElement elem)
        {
            // Added to make program not crash when reaction.js page gets slow. 
            string url = chrome.GETURL();
            if (elem.Displayed)
            {
                // If polling throws, the error is logged and the page is reattached at once; the
                // reattach below runs either way.
                try
                {
                    while (elem.Displayed) browser.WaitForComplete();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error in WaitForElementToNotExists: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
                    chrome.AttachToPageByURL(url, 2, false);
                }
            }
            chrome.AttachToPageByURL(url, 2, false);
            if (!elem.Displayed)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Rewrites raw site values on hdCounty into the wording later stages use. It runs once,
        /// from OpenCounty's finally block, after every reader and GetItemsNotMentioned. Values
        /// that match no rule stay as read.
        /// </summary>
        private static void Translator()
        {

            // hdCounty.StructureType variable will determine whether a resdential or commercial is being used. This is good for a starting block also.

            #region Extra Variables
            if (!string.IsNullOrWhiteSpace(hdCounty.StructureType))
            {
                // Only "Single Family" and "Condo" are mapped, both with Families set to "1";
                // other types keep their text.
                if (hdCounty.StructureType.Contains("Single Family"))
                {
                    hdCounty.StructureType = "Single Family"; hdCounty.Families = "1";
                }
                else if (hdCounty.StructureType.Contains("Condo"))
                {
                    hdCounty.StructureType = "Condo"; hdCounty.Families = "1";
                }
            }
            #endregion

            #region Exterior Focus
            // split by '*' and use the length of the split to determine individual pieces.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // Each porch, patio and deck field is treated as a '*'-separated list ending in
                // '*'. For example, "120*80*" is cut to "120*80", split into "120" and "80", and
                // adds two entries. The trimmed text is also written back to the field.
                hdCounty.OpenPorch = hdCounty.OpenPorch.Substring(0, hdCounty.OpenPorch.LastIndexOf('*'));
                string[] opSplit = hdCounty.OpenPorch.Split('*');
                for (int i = 0; i < opSplit.Length; i++)
                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + opSplit[i] + "sf");
            }
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                hdCounty.ScreenedPorch = hdCounty.ScreenedPorch.Substring(0, hdCounty.ScreenedPorch.LastIndexOf('*'));
                string[] spSplit = hdCounty.ScreenedPorch.Split('*');
                for (int i = 0; i < spSplit.Length; i++)
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + spSplit[i] + "sf");
            }
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                hdCounty.EnclosedPorch = hdCounty.EnclosedPorch.Substring(0, hdCounty.EnclosedPorch.LastIndexOf('*'));
                string[] epSplit = hdCounty.EnclosedPorch.Split('*');
                for (int i = 0; i < epSplit.Length; i++)
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + epSplit[i] + "sf");
            }
            if (!string.IsNullOrEmpty(hdCounty.OpenPatio))
            {
                hdCounty.OpenPatio = hdCounty.OpenPatio.Substring(0, hdCounty.OpenPatio.LastIndexOf('*'));
                string[] paSplit = hdCounty.OpenPatio.Split('*');
                for (int i = 0; i < paSplit.Length; i++)
                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + paSplit[i] + "sf");
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                hdCounty.Deck = hdCounty.Deck.Substring(0, hdCounty.Deck.LastIndexOf('*'));
                string[] dSplit = hdCounty.Deck.Split('*');
                for (int i = 0; i < dSplit.Length; i++)
                    hdCounty.PorchDeckPatio.Add("Deck - Wood , " + dSplit[i] + "sf");
            }


            // Used to set value into property that corresponds with what discount screens is expecting. Usually a selection index will exist for you to use and eliminate a set of if else statements all together.
            if (!string.IsNullOrWhiteSpace(hdCounty.RoofMaterial))
            {
                // "NONE" clears the value, but the chain below still tests the original
                // upper-cased text, so text that also names a known roof gets that roof name.
                string sTrim = hdCounty.RoofMaterial.ToUpper();
                if (sTrim.Contains("NONE"))
                {
                    hdCounty.RoofMaterial = "";
                }
                if (sTrim.Contains("COMP SH"))
                {
                    hdCounty.RoofMaterial = "Composite Shingle";
                }
                else if (sTrim.Contains("CLAY TILE"))
                {
                    hdCounty.RoofMaterial = "Barrel Tile";
                }
                else if (sTrim.Contains("CEMENT TILE"))
                {
                    hdCounty.RoofMaterial = "Tile-Concrete";
                }
                else if (sTrim.Contains("METAL"))
                {
                    hdCounty.RoofMaterial = "Metal";
                }
                else if (sTrim.Contains("COM BUILT-UP"))
                {
                    hdCounty.RoofMaterial = "Rolled Roofing";
                }
            }

            #endregion

            #region Building Information

            if (!string.IsNullOrWhiteSpace(hdCounty.ConstructionType))
            {
                // "Unavailable" in either construction field becomes "".
                if (hdCounty.ConstructionType.Contains("Unavailable")) hdCounty.ConstructionType = "";
                if (hdCounty.Construction.Contains("Unavailable")) hdCounty.Construction = "";
                // Case-sensitive test: "Concrete block" gives ConstructionType "Masonry" and sets
                // Construction to "Concrete Block - Stucco" when it mentions Stucco, otherwise to
                // "Concrete Block".
                if (hdCounty.ConstructionType.Contains("Concrete block"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    if (hdCounty.Construction != null && hdCounty.Construction.Contains("Stucco")) hdCounty.Construction = "Concrete Block - Stucco";
                    else hdCounty.Construction = "Concrete Block";
                }
                else if(hdCounty.ConstructionType.Contains("Wood frame"))
                {
                    // Wood frame becomes "Frame"; Construction changes only when it mentions "Wood
                    // siding".
                    hdCounty.ConstructionType = "Frame";
                    if(hdCounty.Construction.Contains("Wood siding"))
                    {
                        hdCounty.Construction = "Wood Siding";
                    }
                }
            }

            #endregion

            #region Utilities

            // used to get the pool or spa... using the square feet to determine which value it should be put into.
            if (!string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                // Pool size selects one of two labels: "450" gives the 300 to 600 label and "720"
                // the large one. Text that CF.IsInteger rejects leaves 0, which also gives the 300
                // to 600 label.
                int swimmingPoolSqFt = 0;
                if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt)) swimmingPoolSqFt = Convert.ToInt16(hdCounty.PoolSqFt);
                if (swimmingPoolSqFt <= 600) hdCounty.Pool = "Inground - 300 - 600 sq. ft."; else hdCounty.Pool = "Inground - large > 600 sq. ft.";
            }


            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                // Only "Central" and "Window" are mapped; other values stay as they are.
                if (hdCounty.CentralHeatAndAir.Contains("Central")) hdCounty.CentralHeatAndAir = "Yes";
                else if (hdCounty.CentralHeatAndAir.Contains("Window")) hdCounty.CentralHeatAndAir = "No";
            }

            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Any foundation text containing "Slab" is cut to exactly "Slab".
                if (hdCounty.FoundationType.Contains("Slab")) hdCounty.FoundationType = "Slab";
            }

            #region Extra from Ceilings

            // set the bath at all times to full - builders grade
            if (!string.IsNullOrWhiteSpace(hdCounty.FullBathCount))
            {
                // Set whenever a full bath count is present, even "0".
                hdCounty.FullBathType = "Full Builders Grade";
            }

            // identify if we have halfbath, if yes set to half - builders grade
            if (!string.IsNullOrWhiteSpace(hdCounty.HalfBathCount))
            {
                // The half bath type is set only for a non-blank count other than "0".
                if (hdCounty.HalfBathCount != "0")
                {
                    hdCounty.HalfBathType = "Half Builders Grade";
                }
            }

            #endregion
            #endregion

        }

        /// <summary>
        /// Builds the search text from Address and Address2. With three or more space-separated
        /// tokens, it returns the trimmed, upper-cased address: " a b c " becomes "A B C". With
        /// fewer than three, the original Address is used unchanged and is not upper-cased. A
        /// non-blank Address2 is appended after one space.
        /// </summary>
        internal static string ParseAddress(HomeDetails HDCounty)
        {
            string address = "";
            string[] addressParse = HDCounty.Address.ToUpper().Trim().Split(' ');
            if (addressParse.Length >= 3)
            {
                // Every token but the last is added with a trailing space, and the last one is
                // appended after the loop without one.
                for (int i = 0; i < addressParse.Length - 1; i++)
                {
                    if (i < addressParse.Length - 1)
                    {
                        address += addressParse[i] + " ";
                    }
                }
                address += addressParse[addressParse.Length - 1];
            }
            else address = HDCounty.Address;
            if(!string.IsNullOrWhiteSpace(HDCounty.Address2)) address += " " + HDCounty.Address2;
            return address;
        }

    }
}
