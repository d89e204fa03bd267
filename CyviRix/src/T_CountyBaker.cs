/*
 * Drives a county property appraiser website through a browser wrapper and turns what it finds
 * into values on the shared hdCounty record. It enters a parcel number or address, picks a match
 * from the search results, and reads the building, extra-feature and sale tables on the details
 * page. It then rewrites the raw county codes into the wording and numbers the rest of the program
 * expects. Each page step is chosen by checking for an element that only that page has, so the
 * same sequence acts on whichever page is showing. Tables are only read when the browser is an
 * AutomateChrome, whose driver is used directly. The hdCounty.Finished flag ties the steps
 * together: a failed search sets it so the details page is skipped, and OpenCounty sets it again
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// County-specific appraiser that supplies the start page, the page-by-page navigation and the
    /// code translation used by the base WebSiteCountyPropertyAppraiser.
    /// </summary>
    public sealed class T_CountyBaker : WebSiteCountyPropertyAppraiser
    {

        //Constructor
        public T_CountyBaker(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }

        //Instance Data
        public override string CountyName { get { return "Baker"; } }
        /// <summary>
        /// Start page that the browser opens before any of the navigation steps below run.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "http://www.bakerpa.com/";
        }
        /// <summary>
        /// Checks for each page's marker element in turn: the Ok dialog, then the search box with
        /// id "name", then the results note, then the details label. When each page loads in time,
        /// a single call can move from the dialog through the search to the details.
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            if(browser.ButtonByTextExists("Ok")) browser.ButtonByTextClick("Ok");
            if (browser.TextBoxByIdExists("name")) FillAddress();
            if (browser.SpanByIdExists("searchnote")) SearchResults();
            // FillAddress or SearchResults may already have set Finished, for example when no
            // address matched; in that case the details page is not read.
            if (!hdCounty.Finished)
            {
                if (browser.SpanByTextExists("Property Use:")) DetailsPage();
            }
        }
        public override void DisplayInformationalMessage()
        {
        }
        /// <summary>
        /// Rewrites the raw county text in hdCounty in place, one field group at a time, and fills
        /// in default values where the site gave nothing. The groups are independent except where
        /// one reads a field that an earlier group already rewrote, such as the garage rule reading
        /// the rewritten Stories value.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            // Walls Height
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // The code "STD" becomes an 8 foot wall; any other non-empty height is left as
                // scraped.
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                    default:
                        break;
                }
            }
            // A missing height also falls back to 8 feet, so WallHeight is never left empty.
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }
            //Foundation Type
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Every test below is run against this trimmed copy rather than the field, so a
                // later match overrides an earlier one. For example, "CONCRETE PIERS" gives "Piers
                // (elevated)" even if the text also contains "SLAB".
                string S = hdCounty.FoundationType.Trim();
                if (S.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (S.Contains("SLAB") | S.Contains("N/A") | S.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (S.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }
            // Slab is also the default when the site gave no foundation type.
            if (string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                hdCounty.FoundationType = "Slab";
            }
            //Flooring
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // Gathers every flooring keyword found in the text, then splits 100 percent evenly
                // among them. One match gives 100, two give 50 each and three give 33 each. With
                // all four present, none of the percentage fields is assigned.
                List<string> Flooringlist = new List<string>();
                string S = hdCounty.Flooring.Trim();
                if (S.Contains("CARPET")) { Flooringlist.Add("Carpet"); }
                if (S.Contains("TILE")) { Flooringlist.Add("Tile"); }
                if (S.Contains("VINYL")) { Flooringlist.Add("Vinyl"); }
                if (S.Contains("TERRAZZO")) { Flooringlist.Add("Terrazzo"); }
                foreach (string s in Flooringlist)
                {
                    // The break inside each one-match branch leaves the switch early, so the two-
                    // and three-match assignments are not reached for that item.
                    if (Flooringlist.Count > 0)
                    {
                        switch (s)
                        {
                            case "Carpet":
                                if (Flooringlist.Count == 1) { hdCounty.Carpet = "100"; break; }
                                if (Flooringlist.Count == 2) hdCounty.Carpet = "50"; else if (Flooringlist.Count == 3) hdCounty.Carpet = "33";
                                break;
                            case "Tile":
                                if (Flooringlist.Count == 1) { hdCounty.Tile = "100"; break; }
                                if (Flooringlist.Count == 2) hdCounty.Tile = "50"; else if (Flooringlist.Count == 3) hdCounty.Tile = "33";
                                break;
                            case "Vinyl":
                                if (Flooringlist.Count == 1) { hdCounty.Vinyl = "100"; break; }
                                if (Flooringlist.Count == 2) hdCounty.Vinyl = "50"; else if (Flooringlist.Count == 3) hdCounty.Vinyl = "33";
                                break;
                            case "Terrazzo":
                                if (Flooringlist.Count == 1) { hdCounty.Terrazzo = "100"; break; }
                                if (Flooringlist.Count == 2) hdCounty.Terrazzo = "50"; else if (Flooringlist.Count == 3) hdCounty.Terrazzo = "33";
                                break;
                        }
                    }
                }
            }
            //Structure Type
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                string S = hdCounty.StructureType.Trim();
                // The first test already covers the second, so any text containing "SINGLE FAM"
                // becomes a one-unit, one-family "Single Family" building.
                if (S.Contains("SINGLE FAM") | S.Contains("(SINGLE FAM)  "))
                {
                    hdCounty.UnitsInBuilding = "1";
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                }
                if (S.Contains("MULTIFAMILY"))
                {
                    // Relies on UnitsInBuilding already holding "2" or "3". For other unit counts,
                    // a multifamily StructureType keeps its scraped text.
                    if (hdCounty.UnitsInBuilding == "2")
                    {
                        hdCounty.StructureType = "Duplex";
                        hdCounty.Families = "2";
                    }
                    if (hdCounty.UnitsInBuilding == "3")
                    { hdCounty.StructureType = "Triplex"; }
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
            {
                string HeatAndAir = "";
                // Only text containing "CENTRAL" is rewritten, to "Yes". Other non-empty values
                // pass through unchanged.
                if (hdCounty.CentralHeatAndAir.Contains("CENTRAL")) HeatAndAir = "Central";
                switch (HeatAndAir)
                {
                    case "Central":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                    case "Electric":
                        hdCounty.CentralHeatAndAir = "Yes";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                if (hdCounty.SquareFeet.Contains("*"))
                {
                    string[] Footage = hdCounty.SquareFeet.Trim().Split('*');
                    foreach (string S in Footage)
                    {
                        string Sq = S;
                        int Z = CF.ConvertStringToInteger(Sq);
                        Z = Z + Z;
                    }
                }
                // Keeps only the text before the first space, so "1456 SF" becomes "1456".
                if (hdCounty.SquareFeet.Contains(" ")) { string[] Footage = hdCounty.SquareFeet.Split(' '); hdCounty.SquareFeet = Footage[0].Trim(); }
                
            }
            // "USE SKETCH" marks a missing area so the user knows to take it from the sketch
            // instead.
            if (string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                hdCounty.SquareFeet = "USE SKETCH";
            }
            if (!string.IsNullOrEmpty(hdCounty.Stories))
            {
                // For dotted values, "1.0" splits into "1" and "0" and becomes "1", while "1.5"
                // keeps its half story and stays "1.5". A value with four dot-separated parts
                // keeps only its third part.
                if (hdCounty.Stories.Contains(".")) { string[] SplitStories = hdCounty.Stories.TrimEnd().TrimStart().Split('.'); if (SplitStories.Length == 2 && !SplitStories[1].Contains("5")) hdCounty.Stories = SplitStories[0].Trim();  if (SplitStories.Length == 2 && SplitStories[1].Contains("5")) hdCounty.Stories = SplitStories[0] + "." + SplitStories[1]; if (SplitStories.Length == 4) { hdCounty.Stories = SplitStories[2].Trim(); } }
                // A space-separated value with exactly four words keeps only its third word. Other
                // spaced values are left as they are.
                if (hdCounty.Stories.Contains(" ")) { string[] SplitStories = hdCounty.Stories.TrimEnd().TrimStart().Split(' '); if (SplitStories.Length == 4) { hdCounty.Stories = SplitStories[2].Trim(); } }                
            }
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                string Shape = "";
                // Only "FLAT" is found by substring. Otherwise the raw text must equal "Gable" or
                // "Hip" exactly, with matching case, and anything else becomes the "USE BING"
                // marker.
                if (hdCounty.RoofShape.Contains("FLAT")) Shape = "Flat";
                if (string.IsNullOrEmpty(Shape)) Shape = hdCounty.RoofShape;
                switch (Shape)
                {
                    case "Gable":
                        hdCounty.RoofShape = "Gable";
                        break;
                    case "Hip":
                        hdCounty.RoofShape = "Hip";
                        break;
                    case "Flat":
                        hdCounty.RoofShape = "Flat";
                        break;
                    default:
                        hdCounty.RoofShape = "USE BING";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // The METAL test runs after the shingle rewrite, but "Composite Shingle" does not
                // contain METAL, so at most one rewrite applies in practice.
                if (hdCounty.RoofMaterial.Contains("COMP SHNGL")) hdCounty.RoofMaterial = "Composite Shingle";
                if (hdCounty.RoofMaterial.Contains("METAL")) hdCounty.RoofMaterial = "Metal";
            }
            if (hdCounty.Construction != null) 
            {
                // The order of tests matters. Block without stucco is checked first, then any
                // value containing STUCCO. Values matching none of the four tests keep their text
                // and leave ConstructionType untouched.
                if (hdCounty.Construction.Contains("CONCRETE BLOCK") && !hdCounty.Construction.Contains("STUCCO"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("STUCCO"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("COMMON BRK") || hdCounty.Construction.Contains("CEMENT BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("HRDI PLK"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
            }
            // Only runs when the site gave a pool size and no pool type is set yet.
            // Convert.ToInt16 throws on an empty digit string or a value above 32767; the catch
            // then leaves Pool null.
            if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
            {
                try {
                    int PoolSqFt = 0;
                    PoolSqFt = Convert.ToInt16(CF.GetNumbersOnly(hdCounty.PoolSqFt));
                    // The cutoff is 599, so 450 gives the 300 - 600 label and 600 or more gives
                    // the large label.
                    if (PoolSqFt > 599) { hdCounty.Pool = "Inground - large > 600 sq. ft."; } else hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                } catch { }
            }
            // "None" is set only when both the pool type and the pool size are null. A size that
            // failed to convert leaves Pool null.
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null) hdCounty.Pool = "None";
            // The screened-enclosure flag is set whenever both the enclosure size and the Pool
            // text are non-empty, and cleared otherwise.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.Pool))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }
            else
            {
                hdCounty.PoolScreenedEnclosure = false;
            }
            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                // The first garage code found decides the type, checked in this order: GDF, GAF,
                // CAR, then UFG or FGR. An unknown code leaves GarageType1 as it was, which may
                // already be "Carport" from the extra-features table.
                if (hdCounty.Garage.Contains("GDF")) { hdCounty.GarageType1 = "Detached"; }
                else if (hdCounty.Garage.Contains("GAF")) { hdCounty.GarageType1 = "Attached"; }
                else if (hdCounty.Garage.Contains("CAR")) { hdCounty.GarageType1 = "Carport"; }
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    if (!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1" || hdCounty.Stories == "1.5") { hdCounty.GarageType1 = "Attached"; } else { hdCounty.GarageType1 = "Built in"; }
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.FoundationShape))
            {
                // Maps shape words to corner-count bands. The tests run one after another on the
                // field, but none of the replacement labels contain the upper-case keywords tested
                // later, so only the original text decides the result.
                if (hdCounty.FoundationShape.Contains("IRREGULAR")) { hdCounty.FoundationShape = "13+ Corners - Irregular/Complex"; }
                if (hdCounty.FoundationShape.Contains("SQUARE") || hdCounty.FoundationShape.Contains("RECTANGLE")) { hdCounty.FoundationShape = "4-5 Corners - Square/Rectangle"; }
                if (hdCounty.FoundationShape.Contains("L SHAPE")) { hdCounty.FoundationShape = "6-7 Corners - L Shape"; }
                if (hdCounty.FoundationShape.Contains("T SHAPE") || hdCounty.FoundationShape.Contains("U SHAPE") || hdCounty.FoundationShape.Contains("Z SHAPE")) { hdCounty.FoundationShape = "8-10 Corners - T,U,Z Shape"; }
                if (hdCounty.FoundationShape.Contains("H SHAPE")) { hdCounty.FoundationShape = "11-12 Corners - H or Custom Shape"; }
            }
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                // A "*" separates several areas. For example, "120*80" adds two entries, "Porch -
                // Open , 120sf" and "Porch - Open , 80sf", and empty pieces are skipped.
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] Footage = hdCounty.OpenPorch.Trim().Split('*');
                    foreach (string S in Footage)
                    {
                        if (!string.IsNullOrEmpty(S) && S != "")
                        {
                            // Entries are appended to hdCounty.PorchDeckPatio rather than
                            // replacing it, so they add to whatever the list already holds.
                            hdCounty.PorchDeckPatio.Add("Porch - Open , " + S + "sf");
                        }
                    }
                }
                else
                {
                    string Footage = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + Footage.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    // Same splitting as the open porch, with the screened porch label.
                    string[] Footage = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (string S in Footage)
                    {
                        if (!string.IsNullOrEmpty(S) && S != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened , " + S + "sf");
                        }
                    }
                }
                else
                {
                    string Footage = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + Footage.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    // Same splitting as the open porch; each enclosed area carries the 50% label.
                    string[] Footage = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (string S in Footage)
                    {
                        if (!string.IsNullOrEmpty(S) && S != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + S + "sf");
                        }
                    }
                }
                else
                {
                    string Footage = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + Footage.ToString() + "sf");
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
                if (hdCounty.Deck.Contains("*"))
                {
                    // Same splitting as the porches; each deck piece becomes a "Wood Deck" entry.
                    string[] Footage = hdCounty.Deck.Trim().Split('*');
                    foreach (string S in Footage)
                    {
                        if (!string.IsNullOrEmpty(S) && S != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Wood Deck , " + S + "sf");
                        }
                    }
                }
                else
                {
                    string Footage = hdCounty.Deck;
                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + Footage.ToString() + "sf");
                }
            }
            //Fireplaces
            if (string.IsNullOrEmpty(hdCounty.Fireplaces)) { hdCounty.Fireplaces = "None"; } else if (!string.IsNullOrEmpty(hdCounty.Fireplaces)) {if (hdCounty.Fireplaces.Contains("1")) hdCounty.Fireplaces = "1"; if (hdCounty.Fireplaces.Contains("2")) hdCounty.Fireplaces = "2";if (hdCounty.Fireplaces.Contains("3")) hdCounty.Fireplaces = "3";} 
            //PURCHASE
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                if (hdCounty.PurchaseDate.Contains("/"))
                {
                    // A month/year date gets the first of the month inserted, so "06/2015" becomes
                    // "06/01/2015". Values with three parts are left unchanged.
                    string[] Date = hdCounty.PurchaseDate.Trim().Split('/');
                    if (Date.Length == 2)
                    {
                        hdCounty.PurchaseDate = Date[0] + "/01/" + Date[1];
                    }
                }
            }
            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // The "$" is swapped for a space and trimmed away.
                if (hdCounty.PurchasePrice.Contains("$")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(","))
                {
                    // Only a price with a single comma is joined and has ".00" removed. For
                    // example, "125,000.00" becomes "125000", while a price with two commas keeps
                    // them.
                    string[] Price = hdCounty.PurchasePrice.Trim().Split(',');
                    if (Price.Length == 2)
                    {
                        hdCounty.PurchasePrice = Price[0] + Price[1];
                        if (hdCounty.PurchasePrice.Contains(".00")) hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00","");
                    }
                }
            }
            // The shown code returns true for every input.
            return true;
        }
        /// <summary>
        /// Runs the same page sequence as NavigatePropertyAppraiser, adding a final status message
        /// and error handling. Any exception is logged and marks the record with Error. The finally
        /// block runs Translator and sets Finished on success and failure alike, so the caller
        /// always sees the run as complete.
        /// </summary>
        internal void OpenCounty(HomeDetails HDCounty)
        {
            try
            {
                if (browser.ButtonByTextExists("Ok"))
                {
                    browser.ButtonByTextClick("Ok");
                }
                if (browser.TextBoxByIdExists("name")) FillAddress();
                if (browser.SpanByIdExists("searchnote")) SearchResults();
                if (!hdCounty.Finished)
                {
                    if (browser.SpanByTextExists("Property Use:")) DetailsPage();
                }

                infoBox.Update(browser.SafehWnd(), "Finished... Verify Information and Click Import", LogFileName, true);
                CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog(e.Message, LogFileName);
                hdCounty.Error = true;
                hdCounty.Finished = true;
            }
            finally
            {
                Translator();
                hdCounty.Finished = true;

            }
        }
        /// <summary>
        /// Strips zeros from the front of the string one at a time; for example, "0120" becomes
        /// "120". The loop counter is compared against the current, shrinking length of S.
        /// </summary>
        private string EliminateLeadingZeros(string Submitted)
        {
            string S = Submitted;
            for (int i = 0; i < S.Length; i++)
            {
                if (S.Substring(0, 1) == "0")
                    S = S.Substring(1);
                else
                    break;
            }
            return S;
        }
        /// <summary>
        /// A known parcel number is used in place of the address, because both go into the same
        /// search box.
        /// </summary>
        private void FillAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Locating Property...", LogFileName, false);
            if (hdCounty.ParcelNumber != null)
            {
                browser.TextBoxByIdSetValue("name", hdCounty.ParcelNumber);
            }
            else
            {
                browser.TextBoxByIdSetValue("name", hdCounty.Address, LogFileName);

            }
            // After clicking Search, it polls one tick at a time until the Search button no longer
            // exists, taking that as the sign that the search form has been replaced.
            browser.ButtonByValueClick("Search", LogFileName);
            while(browser.ButtonByValueExists("Search")) CF.WaitUsingTicks(1);
        }
        private void SearchResults()
        {
            //Check for Results
            try
            {
                // Gives the results table a short pause to render before rows are collected.
                // Without an AutomateChrome browser, nothing on this page is read.
                CF.WaitUsingTicks(3);
                AutomateChrome C = browser as AutomateChrome;
                if (C != null)
                {
                    IList<IWebElement> Rows = C._driver.FindElements(By.TagName("tr"));
                    IWebElement Heading = null;
                    // Rows[0] throws on a page with no rows. The catch below then treats the
                    // search as not found.
                    if (Rows[0].Text.ToString().Contains("PARCEL NUMBER"))
                    {
                        Heading = C.Parent(Rows[0], 1);
                    }
                    // Row 0 is skipped as the heading. The first data row with exactly two links
                    // is taken as a single match, and its first link is clicked.
                    for (int i = 1; i < Rows.Count; i++)
                    {
                        if (Rows[i].FindElements(By.TagName("a")).Count == 2)
                        {
                            infoBox.Update(browser.SafehWnd(), "Address Found", LogFileName, false);
                            Rows[i].FindElements(By.TagName("a"))[0].Click();
                            break;
                        }
                        else
                        {
                            // If a row lacks the two links and more than two rows exist, the user
                            // must pick the address. The code waits while any table remains on the
                            // page, until CF.ElapsedTime reaches 60.
                            if(Rows.Count > 2) 
                            {
                                infoBox.Update(browser.SafehWnd(), "Multiple Address Found. Select Correct address to continue.", LogFileName, true);
                                DateTime start = DateTime.Now;
                                while (C._driver.FindElements(By.TagName("table")).Count > 0 && (CF.ElapsedTime(start) < 60)) CF.WaitUsingTicks(1);
                                break;
                            }
                            else
                                if (Rows[i].FindElements(By.TagName("a")).Count == 0)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Address Not Found", LogFileName, false);
                                    MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                                    Logging.writeLog("Address Not Found", LogFileName);
                                    hdCounty.Finished = true;
                                    return;
                                }
                        }
                    }
                }
            }
            catch
            {
                infoBox.Update(browser.SafehWnd(), "Address Not Found", LogFileName, false);
                MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                Logging.writeLog("Address Not Found", LogFileName);
                hdCounty.Finished = true;
            }
        }
        /// <summary>
        /// Reads the parcel number, then sorts each table on the page by its text. Tables
        /// containing "DATE OF SALE" always go to the sales reader. Otherwise "HEATED AREA" is
        /// tested before "CODE", so a table with both is read as building data. Exceptions are
        /// swallowed, so fields read before a failure are kept.
        /// </summary>
        private void DetailsPage()
        {            
            //Set Parcel Number
            try
            {
                hdCounty.ParcelNumber = browser.SpanByClassGetText("colorparcel", LogFileName, "NoRegEx");
                AutomateChrome C = browser as AutomateChrome;
                if (C != null)
                {
                    IList<IWebElement> Tables = C._driver.FindElements(By.TagName("table"));
                    foreach (IWebElement table in Tables)
                    {
                        if (table.Text.Contains("HEATED AREA") && !table.Text.Contains("DATE OF SALE"))
                        {
                            GetBuildingInfo(table);
                        }
                        else
                        if (table.Text.Contains("CODE") && !table.Text.Contains("DATE OF SALE"))
                            {
                                GetExtraFeatures(table);
                            }
                            else
                                if (table.Text.Contains("DATE OF SALE")) 
                                {
                                    GetSalesInfo (table);
                                }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Skips the heading row and takes columns 1, 2 and 4 as structure type, year built and
        /// square feet. Each data row overwrites the previous one, so the last building row wins. A
        /// short row throws, which ends the loop through the catch.
        /// </summary>
        private void GetBuildingInfo(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Building Information", LogFileName, false);
                IList<IWebElement> Rows = table.FindElements(By.TagName("tr"));
                for (int i = 1; i < Rows.Count; i++)
                {
                    IList<IWebElement> Cols = Rows[i].FindElements(By.TagName("td"));
                    AutomateChrome C = browser as AutomateChrome;
                    if (C != null)
                    {
                        hdCounty.StructureType = Cols[1].Text; C.HighlightElement(Cols[1]);
                        hdCounty.YearBuilt = Cols[2].Text; C.HighlightElement(Cols[2]);                        
                        hdCounty.SquareFeet = Cols[4].Text; C.HighlightElement(Cols[4]); 
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Each non-empty row is matched by keyword in a fixed order. Only the first matching
        /// keyword's field is set, and the size is read from cell 2.
        /// </summary>
        private void GetExtraFeatures(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Extra Features", LogFileName, false);
                IList<IWebElement> Rows = table.FindElements(By.TagName("tr"));
                for (int i = 1; i < Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(Rows[i].Text))
                    {
                        //"Code" , "Description" ,"Size" ,"Year" ,
                        IList<IWebElement> Cols = Rows[i].FindElements(By.TagName("td"));
                        AutomateChrome C = browser as AutomateChrome;
                        if (C != null)
                        {
                            if (Rows[i].Text.Contains("FPLC") || Rows[i].Text.Contains("FIREPL"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Fireplace", LogFileName, false);
                                hdCounty.Fireplaces = "1"; C.HighlightElement(Cols[2]);
                            }
                            else
                                if (Rows[i].Text.Contains("POOL ENCL"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool Enclosure", LogFileName, false);
                                    // The ".000" decimal part is removed before leading zeros are
                                    // stripped, so a size such as "0450.000" is stored as "450".
                                    hdCounty.ScreenedEnclosureSquareFeet = EliminateLeadingZeros(Cols[2].Text.Replace(".000", "")); C.HighlightElement(Cols[2]);
                                }
                                else
                                if (Rows[i].Text.Contains("POOL"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName, false);
                                    hdCounty.PoolSqFt = EliminateLeadingZeros(Cols[2].Text.Replace(".000","")); C.HighlightElement(Cols[2]);
                                }
                                else
                                if (Rows[i].Text.Contains("PATIO"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio", LogFileName, false);
                                    hdCounty.Patios = hdCounty.Patios + EliminateLeadingZeros(Cols[2].Text.Replace(".000", "")); C.HighlightElement(Cols[2]);
                                }
                                else
                                if (Rows[i].Text.Contains("CARPORT"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport", LogFileName, false);
                                    // A carport row sets the garage type directly. The Garage code
                                    // translation later can overwrite it only when hdCounty.Garage
                                    // holds one of its codes.
                                    hdCounty.GarageType1 = "Carport";
                                    hdCounty.GarageSqFt = EliminateLeadingZeros(Cols[2].Text.Replace(".000", ""));
                                    C.HighlightElement(Cols[2]);
                                }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Scans the sale rows after the heading and stops at the first row with more than seven
        /// cells, a price cell longer than five characters and a non-empty date cell. That first
        /// qualifying row supplies the price and the date.
        /// </summary>
        private void GetSalesInfo(IWebElement table)
        {
            infoBox.Update(browser.SafehWnd(), "Getting Sales", LogFileName, false);
            //Sale Vs
            try
            {
                IList<IWebElement> Rows = table.FindElements(By.TagName("tr"));
                for (int i = 1; i < Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(Rows[i].Text))
                    {
                        IList<IWebElement> Cols = Rows[i].FindElements(By.TagName("td"));
                        IWebElement R = Rows[i];
                        if (Cols.Count > 7 && Cols[7].Text.Length > 5 && !string.IsNullOrEmpty(Cols[7].Text) && !string.IsNullOrEmpty(Cols[1].Text))
                        {
                            // Cleans the price in a single chain; for example, "$95,000.00"
                            // becomes " 95,000.00", then " 95,000", then " 95000", and finally
                            // "95000" after the last trim.
                            hdCounty.PurchasePrice = Cols[7].Text.Trim().Replace('$',' ').Replace(".00", "").Replace(",", "").Trim();
                            // The date text goes through CF.AddLeadingZerosToDate before it is
                            // stored.
                            hdCounty.PurchaseDate = CF.AddLeadingZerosToDate(Cols[1].Text.Trim());
                            AutomateChrome C = browser as AutomateChrome;
                            if (C != null)
                            {
                                C.HighlightElement(Cols[1]);
                                C.HighlightElement(Cols[7]);
                            }
                            return;
                        }
                    }
                }
            }
            catch { }
        }
        private string SpanByTextGetNextSiblingText(string text)
        {
            try
            {
                AutomateChrome C = browser as AutomateChrome;
                if (C != null)
                {
                    IWebElement found = null;
                    IList<IWebElement> Elements = C._driver.FindElements(By.TagName("span"));                      
                    for (int i = 0; i < Elements.Count; i++)
                    {
                    if (Elements[i].Text.Equals(text))
                        {
                            found = Elements[i];
                            return  C.NextSibling(found,1).Text;
                        }
                    }
                }
            
            }catch { }
            return "";
        }
    }
}
