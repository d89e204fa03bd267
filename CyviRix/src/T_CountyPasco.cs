/*
 * Scrapes one property record from the Pasco County appraiser website into a HomeDetails object,
 * driving Chrome through an automation wrapper, then rewrites the scraped text into the values the
 * rest of the program expects. OpenCounty is the entry point: it resets the shared static state,
 * opens the browser, searches by parcel number or address in SearchPage, and reads the parcel page
 * in ParcelPage, which hands each table to a reader chosen by its text or id. Every reader writes
 * into the static hdCounty and reports progress through infoBox, so the readers work only after
 * OpenCounty has set those fields. Translator runs last, in a finally block, and Finished is set
 * only after it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OpenQA.Selenium;
using CyviRix.Automation;
namespace CyviRix
{
    /// <summary>
    /// All state is static, so only one run works at a time: a second call to OpenCounty replaces
    /// the browser, the target HomeDetails and the client that every helper uses.
    /// </summary>
    public static class T_CountyPasco
    {
        #region Declarations
        private static readonly string countyName = "Pasco";
        /// <summary>
        /// siteName is the title passed to every infoBox update and to the browser instance, and
        /// the name under which most errors are logged; SetLogFile also builds the log file name
        /// from it.
        /// </summary>
        private static readonly string siteName = countyName + " County Appraiser";

        /// <summary>
        /// Once OpenCounty casts it, chrome is the same object as browser; browser is used for the
        /// wrapper's helper calls and chrome for direct driver access and highlighting.
        /// </summary>
        static IAutomateBrowser browser;
        static AutomateChrome chrome;
        static FormQuoteRush mainForm;
        static FormSiteInfo infoBox;
        /// <summary>
        /// hdCounty is the same object the caller passed in, so every value written by the readers
        /// and Translator is visible to the caller once Finished is true.
        /// </summary>
        static HomeDetails hdCounty;
        /// <summary>
        /// client supplies the last name that SearchPage matches when a search returns several
        /// rows.
        /// </summary>
        static Client client;
        static IWebElement IFrame;

        /// <summary>
        /// These address parts are filled by SearchPage and, being static, keep their values
        /// between runs; only streetNumber and streetName are typed into the search form, and the
        /// rest reach only the log.
        /// </summary>
        private static string address = "";
        private static string streetName = "";
        private static string streetType = "";
        private static string streetNumber = "";
        private static string prestreetDirection = "";

        //Log File Logic
        public static string logFilePath;
        #endregion

        #region Main Method
        internal static void OpenCounty( HomeDetails HDCounty, Client C )
        {

            #region Set Global Varialbes and Create Browser Instance
            // The status box is built with a null owner form and before the browser exists; each
            // later update passes the browser's window handle instead.
            mainForm = null;
            infoBox = new FormSiteInfo( mainForm, siteName );
            client = C;
            hdCounty = HDCounty;
            // Error and both lists are reset at the start because PorchTables and Translator
            // append to the lists, and a reused HomeDetails would otherwise still hold entries
            // from an earlier run.
            hdCounty.Error = false;
            hdCounty.PorchDeckPatio = new List<string>();
            hdCounty.GarageList = new List<Garages>();

            // The site's previous log file is deleted before anything in this run is logged.
            SetLogFile();

            browser = new AutomateChrome( siteName );
            #endregion

            try
            {
                // One retry is made when the first call returns false; the type check always holds
                // here because browser was just assigned an AutomateChrome.
                bool result = browser.CreateNewInstance( true, true, false, false );
                if (result == false && browser is AutomateChrome)
                    result = browser.CreateNewInstance( true, true, false, false );

                chrome = browser as AutomateChrome;
                // The one-second implicit wait bounds every driver lookup below, so each
                // FindElements(...).Count > 0 existence check gives an empty list after about a
                // second instead of failing at once.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds( 1 );
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds( 5 );

                #region Main Website Code
                infoBox.Update( browser.SafehWnd(), "Opening Up " + siteName, siteName, false );
                browser.GoTo( "https://search.pascopa.com/" );

                browser.Maximize();

                // The agreement button is clicked if it is present; if it is still there one tick
                // later, the status box asks the user to click it.
                if (browser.ButtonByNameExists( "AUP" ))
                    browser.ButtonByNameClick( "AUP" );

                CF.WaitUsingTicks( 1 );
                if (browser.ButtonByNameExists( "AUP" ))
                {
                    infoBox.Update( browser.SafehWnd(), "Click I accept button to Continue", siteName, true );
                    CF.WaitUsingTicks( 1 );
                }

                // The add button is the sign that the search form is showing; without it, the code
                // goes straight on to look for the parcel information link.
                if (browser.ButtonByNameExists( "add" ))
                    SearchPage();

                //if theres more than one result Click on Parcel Information Link
                if (browser.LinkByTextExists( "Click for Parcel Information" ))
                {
                    infoBox.Update( browser.SafehWnd(), "Clicked Parcel Information Link", siteName, false );
                    browser.LinkByTextClick( "Click for Parcel Information" );
                }
                // The wait comes before the driver attaches to a page whose URL contains
                // search.pascopa.com/parcel.aspx; ParcelPage then reads from whichever page the
                // driver is on.
                CF.WaitUsingTicks( 1 );
                //switch url's
                browser.AttachToNewPage( "search.pascopa.com/parcel.aspx", 5, true, false );

                ParcelPage();

                // The closing prompt is shown only when no exception reached the catch below.
                infoBox.Update( browser.SafehWnd(), "Finished... Verify Information and Click Import", siteName, true );
                CF.WaitUsingTicks( 1 );
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions from setup, SearchPage or the navigation steps land here. They are
                // logged under the name PascoCounty rather than siteName and only set Error, so
                // the partly filled hdCounty still goes through Translator.
                Logging.writeLog( ex.Message, "PascoCounty" );
                hdCounty.Error = true;
            }
            finally
            {
                // Translator runs on both the success and the failure path, before Finished is
                // set; the catch above does not cover the finally block, so an exception thrown
                // inside Translator leaves Finished unset and propagates to the caller.
                Translator();
                hdCounty.Finished = true;
            }
        }//End of Open Site Information Method
        #endregion

        #region Before Import Methods
        /// <summary>
        /// The order matters. GetParcelId and BuildingInformation read fixed element ids first,
        /// then each table on the page is routed by its content, and GetItemsNotMentioned fills in
        /// defaults only after every reader has had a chance to set Pool, PoolSqFt and Fireplaces.
        /// </summary>
        private static void ParcelPage()
        {
            GetParcelId();

            BuildingInformation();

            var tables = chrome._driver.FindElements( By.TagName( "table" ) );

            try
            {
                foreach (IWebElement t in tables)
                {
                    // Empty tables are skipped. The sales check comes first in the chain, so a
                    // table whose text contains either month/year spelling goes to SalesTable even
                    // if its id matches one of the two below.
                    if (String.IsNullOrWhiteSpace( t.Text ) )
                        continue;

                    if ( t.Text.Contains("Month / Year") || t.Text.Contains("Month/Year") )
                        SalesTable( t );

                    //Porch, deck and patio stuff
                    else if (t.GetAttribute( "id" ) == "tblSubLines")
                        PorchTables( t );

                    //Get Extra Features
                    else if (t.GetAttribute( "id" ) == "tblXFLines")
                        ExtraFeaturesTable( t );
                }
                //call again to get what wasnt mentioned
                GetItemsNotMentioned();
            }
            catch (Exception ex)
            {
              // Each reader catches its own errors, so an exception here comes from the scan
              // itself; it also skips GetItemsNotMentioned, leaving those defaults unset.
              Logging.writeLog("Error in ParcelPage Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Fills the search form from the stored parcel number when there is one, and otherwise
        /// from the address split into words, then tries to open the matching record. Several steps
        /// hand control to the user through status prompts and polling loops.
        /// </summary>
        private static void SearchPage()
        {
            // The parcel number must have at least 19 characters. The six Substring calls read the
            // contiguous offsets 0–1, 2–3, 4–5, 6–9, 10–14 and 15–18, so the value is read in
            // undashed form, the same form GetParcelId stores. A shorter value throws, and
            // OpenCounty's catch handles it.
            if ( hdCounty.ParcelNumber != null )
            {
                //using parcel number
                infoBox.Update(browser.SafehWnd(), "Looking Up By Parcel Number", siteName, false);

                // Only sec is trimmed; the other parts are passed exactly as sliced.
                string sec = hdCounty.ParcelNumber.Substring(0, 2).Trim();    //[02]28-25-17-00000-004-1406
                string twn = hdCounty.ParcelNumber.Substring(2, 2);  //02[28]-25-17-00000-004-1406
                string rng = hdCounty.ParcelNumber.Substring(4, 2);  //02-28[25]-17-00000-004-1406
                string sbb = hdCounty.ParcelNumber.Substring(6, 4);  //02-28-25[17-00]000-004-1406
                string blk = hdCounty.ParcelNumber.Substring(10, 5);
                string lot = hdCounty.ParcelNumber.Substring(15, 4);

                infoBox.Update(browser.SafehWnd(), "Filling Parcel Information", siteName, false);

                browser.TextBoxByNameSetValue("sec", sec );
                browser.TextBoxByNameSetValue("twn", twn );
                browser.TextBoxByNameSetValue("rng", rng );
                browser.TextBoxByNameSetValue("sbb", sbb );
                browser.TextBoxByNameSetValue("blk", blk );
                browser.TextBoxByNameSetValue("lot", lot );

                infoBox.Update(browser.SafehWnd(), "Action Clicked", siteName, false);
                // SearchPage returns right after this click; OpenCounty's one-tick wait and its
                // page attach follow.
                browser.ButtonByNameClick("action");

            }
            else
            {
                //using address       
                infoBox.Update(browser.SafehWnd(), "Looking Up By Address", siteName, false);
                // The address branch runs only if the add button is found again through this
                // overload, which also takes siteName.
                if (browser.ButtonByNameExists("add", siteName))
                {
                    address = hdCounty.Address;

                    //split address into variables
                    string[] strAddress = hdCounty.Address.Trim().Split(' ');
                    streetNumber = strAddress[0];
                    prestreetDirection = strAddress[1];

                    // Example: "123 MAIN ST" gives streetNumber 123, streetName MAIN and
                    // streetType ST, while prestreetDirection keeps MAIN from the assignment
                    // above.
                    if ( strAddress.Length == 3 )
                    {
                        streetNumber = strAddress[0];
                        streetType = strAddress[2];
                        streetName = strAddress[1];
                    }

                    // With four words, as in "123 N MAIN ST", prestreetDirection stays N because
                    // it is shorter than three characters, ST is longer than one character so it
                    // becomes streetType, and streetName is "N MAIN". A one-letter last word, as
                    // in "123 OAK HILL W", becomes prestreetDirection instead, and streetType
                    // keeps whatever value the static field already held.
                    if ( strAddress.Length == 4 )
                    {
                        //makesure prestreet dir is less then 3
                        if (prestreetDirection.Length < 3)
                            prestreetDirection = strAddress[1];
                        else
                            prestreetDirection = "";

                        //check the 4 lenth part and see if its street dire || type
                        if (strAddress[3].Length == 1)
                        {
                            prestreetDirection = strAddress[3];
                        }
                        if (strAddress[3].Length > 1)
                        {
                            streetType = strAddress[3];
                        }
                        streetName = strAddress[1] + " " + strAddress[2];
                    }

                    // Five and six words take the last word as streetType and join every word
                    // between the number and the type into streetName; any other word count leaves
                    // both fields at their earlier values.
                    if ( strAddress.Length == 5 )
                    {
                        streetType = strAddress[4];
                        streetName = strAddress[1] + " " + strAddress[2] + " " + strAddress[3];
                    }
                    if (strAddress.Length == 6)
                    {
                        streetType = strAddress[5];
                        streetName = strAddress[1] + " " + strAddress[2] + " " + strAddress[3] + " " + strAddress[4];
                    }

                    streetNumber = strAddress[0].ToString();

                    //testing
                    if (hdCounty.Logging)
                    {
                        Logging.writeLog("address = " + address, siteName);
                        Logging.writeLog("prestreetDirection = " + prestreetDirection, siteName);
                        Logging.writeLog("streetNumber = " + streetNumber, siteName);
                        Logging.writeLog("streetName = " + streetName, siteName);
                        Logging.writeLog("streetType = " + streetType, siteName);
                    }

                    // Only the number and the street name go into the form; streetType and
                    // prestreetDirection appear only in the log above.
                    browser.TextBoxByNameSetValue("add1", streetNumber );//tbStreetNbr
                    browser.TextBoxByNameSetValue("add2", streetName );
                    infoBox.Update(browser.SafehWnd(), "Search Clicked", siteName, false);
                    browser.ButtonByIdClick("adds" );
                    CF.WaitUsingTicks(4);

                    // If the adds button is still present four ticks after the click, the search
                    // has not moved on. The user is then asked to fix the entry, and the loop
                    // polls once per tick, with no time limit, until the add button is gone.
                    if (browser.ButtonByIdExists("adds", siteName))
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter Address and click Submit to Continue", siteName, true);
                        while (browser.ButtonByNameExists("add", siteName))
                            CF.WaitUsingTicks(1);

                        CF.WaitUsingTicks(2);
                    }

                    // A link whose whole text is Parcel marks a results page. The results table is
                    // the first table whose text starts with Map and contains Address; tables are
                    // checked in page order.
                    if (chrome._driver.FindElements(By.LinkText("Parcel")).Count > 0) // Only one property found.
                    {
                        IWebElement infoTable = null;
                        IList<IWebElement> tables = chrome._driver.FindElements(By.TagName("table"));
                        foreach (IWebElement table in tables)
                        {
                            if (table.Text.Contains("Address") && table.Text.StartsWith("Map"))
                            {
                                infoTable = table;
                                break;
                            }
                        }

                        if (infoTable != null)
                        {
                            IList<IWebElement> rows = infoTable.FindElements(By.TagName("tr"));
                            // Two rows means a header plus one result, and that row's second
                            // anchor is clicked; a row with fewer than two anchors leaves the page
                            // as it is.
                            if (rows.Count == 2)
                            {
                                IList<IWebElement> cells = rows[1].FindElements(By.TagName("a"));//get a,link
                                if (cells.Count > 1)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked On Parcel Link", siteName, false);
                                    cells[1].Click();             
                                    CF.WaitUsingTicks(2);
                                }
                            }
                            else if (rows.Count > 2)
                            {
                                // With several results, each row after the header is compared
                                // against the address without its last word, uppercased and ending
                                // in a space, and against the client's uppercased last name.
                                // Example: "123 Main St" gives "123 MAIN ", and a row must contain
                                // both that text and the last name.
                                for (int i = 1; i < rows.Count; i++)
                                {
                                    string findStreet = null;
                                    string[] straddr = hdCounty.Address.Split(' ');

                                    for( int a = 0; a < straddr.Length-1; a++)
                                    {
                                        findStreet = findStreet + straddr[a].ToUpper().Trim() + " ";
                                    }

                                    if ( rows[i].Text.Contains(findStreet) && rows[i].Text.Contains( client.NameLast.ToUpper().Trim())  )
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Attempting to match address and client with results...", siteName, false);
                                        IList<IWebElement> cells = rows[i].FindElements(By.TagName("a"));
                                        infoBox.Update(browser.SafehWnd(), "Clicked On Parcel Link", siteName, false);
                                        // The first anchor of the first matching row is clicked;
                                        // after eight ticks the driver attaches to the page whose
                                        // URL contains maps.pascopa.com. If no row matches,
                                        // nothing is clicked and the caller carries on from the
                                        // current page.
                                        cells[0].Click();
                                        CF.WaitUsingTicks(8);
                                        browser.AttachToPageByURL("maps.pascopa.com", 5, true);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // This one-tick wait runs on every address search, whether or not the add button
                // was found.
                CF.WaitUsingTicks( 1 );
            }

        } //End Search Page Method
        #endregion

        #region Import Methods
        /// <summary>
        /// Sales rows are read by the shared Ta_Bills helper, which is given the column headings
        /// Month/Year and Amount; its errors are logged here so that the table scan in ParcelPage
        /// continues.
        /// </summary>
        private static void SalesTable(IWebElement t)
        {
            try
            {
                Ta_Bills.SalesTable(chrome, browser, infoBox, hdCounty, t, "Month/Year", "Amount", siteName );
            }
            catch (Exception ex)
            {
              Logging.writeLog("Error in SalesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Each group is guarded only by its first element id. The second id in a group is fetched
        /// with FindElement, so if that element is missing, the exception skips every later group
        /// and keeps the values already set.
        /// </summary>
        private static void BuildingInformation()
        {
            try
            {
                //year built and stories
                if (chrome._driver.FindElements(By.Id("lblBuildingYearBuilt")).Count > 0)
                {
                    IWebElement BuiltYear = chrome._driver.FindElement(By.Id("lblBuildingYearBuilt"));
                    hdCounty.YearBuilt = BuiltYear.Text.ToString();
                    chrome.HighlightElement(BuiltYear);
                    IWebElement Stories = chrome._driver.FindElement(By.Id("lblBuildingStories"));
                    hdCounty.Stories = Stories.Text.ToString();
                    chrome.HighlightElement(Stories);
                }
                //Construction and ConstructionType
                if (chrome._driver.FindElements(By.Id("lblBuildingExteriorWall1")).Count > 0)
                {
                    IWebElement Construction = chrome._driver.FindElement(By.Id("lblBuildingExteriorWall1"));
                    hdCounty.ConstructionType = Construction.Text;
                    chrome.HighlightElement(Construction);
                    IWebElement Construction2 = chrome._driver.FindElement(By.Id("lblBuildingExteriorWall2"));

                    // The second wall goes into Construction only when it is not None; Translator
                    // later combines it with ConstructionType.
                    if (Construction2.Text != "None")
                    {
                        hdCounty.Construction = Construction2.Text.Trim();
                        chrome.HighlightElement(Construction2);
                    }
                }
                //roof shape and material
                if (chrome._driver.FindElements(By.Id("lblBuildingRoofStructure")).Count > 0)
                {
                    IWebElement RoofShape = chrome._driver.FindElement(By.Id("lblBuildingRoofStructure"));
                    hdCounty.RoofShape = RoofShape.Text.ToString();
                    chrome.HighlightElement(RoofShape);
                    IWebElement RoofMaterial = chrome._driver.FindElement(By.Id("lblBuildingRoofCover"));
                    hdCounty.RoofMaterial = RoofMaterial.Text.ToString();
                    chrome.HighlightElement(RoofMaterial);
                }
                //flooring *
                if (chrome._driver.FindElements(By.Id("lblBuildingFlooring1")).Count > 0)
                {
                    IWebElement Floor1 = chrome._driver.FindElement(By.Id("lblBuildingFlooring1"));
                    hdCounty.Flooring = Floor1.Text.ToString();
                    chrome.HighlightElement(Floor1);
                    IWebElement Floor2 = chrome._driver.FindElement(By.Id("lblBuildingFlooring2"));

                    // Two floor types are joined with *, as in "Carpet*Ceramic Clay Tile";
                    // Translator splits on that character to divide the percentages between them.
                    if (Floor2.Text.ToString() != "None")
                    {
                        hdCounty.Flooring += "*" + Floor2.Text.ToString();
                        chrome.HighlightElement(Floor2);
                    }
                }
                //central heat and air
                if (chrome._driver.FindElements(By.Id("lblBuildingAC")).Count > 0)
                {
                    IWebElement C_HeatAir = chrome._driver.FindElement(By.Id("lblBuildingAC"));
                    hdCounty.CentralHeatAndAir = C_HeatAir.Text.ToString();
                    chrome.HighlightElement(C_HeatAir);
                }
                //baths
                if ( chrome._driver.FindElements(By.Id("lblBuildingBaths")).Count > 0)
                {
                    IWebElement Bathrooms = chrome._driver.FindElement(By.Id("lblBuildingBaths"));
                    string Bathroom = Bathrooms.Text.ToString();
                    chrome.HighlightElement(Bathrooms);

                    // The bath text is read as full.half, so "2.1" gives two full baths and one
                    // half bath. A value with no dot throws on splitRoom[1] after FullBathCount is
                    // set, ending the method through the catch. Any non-zero half count is stored
                    // as 1, so "2.2" also gives one half bath, while "2.0" sets no half-bath type.
                    if (!string.IsNullOrEmpty(Bathroom))
                    {
                        string[] splitRoom = Bathroom.Split('.');
                        hdCounty.FullBathCount = splitRoom[0].Trim();
                        hdCounty.HalfBathCount = splitRoom[1].Trim();

                        if (hdCounty.FullBathCount != "0")
                        {
                            hdCounty.FullBathType = "Full Builders Grade";
                        }
                        if (hdCounty.HalfBathCount != "0")
                        {
                            hdCounty.HalfBathCount = "1";
                            hdCounty.HalfBathType = "Half Builders Grade";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in BuildingInformationTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Walks the sub-lines table from its second row, using column 1 as the area code and
        /// column 3 as the area. Codes are matched with Contains in the order below, so the first
        /// branch whose code appears wins. A row with fewer than four cells throws and ends the
        /// method through the catch, before SquareFeet is set.
        /// </summary>
        private static void PorchTables(IWebElement t)
        {
            int sf = 0;
            try
            {
                IList<IWebElement> row = t.FindElements( By.TagName( "tr" ) );

                infoBox.Update(browser.SafehWnd(), "Getting Porches and Structures", siteName, false);
                for (int i = 1; i < row.Count; i++)
                {
                    if (!string.IsNullOrEmpty(row[i].Text))
                    {
                        IList<IWebElement> header = row[i].FindElements(By.TagName("th"));
                        IList<IWebElement> cells = row[i].FindElements(By.TagName("td"));
                        //GETTING SQUARE FEET
                        if (cells[1].Text.Contains("BAS"))
                        {
                                infoBox.Update( browser.SafehWnd(), "Getting Square Feet",
                                                 siteName, false );
                            try
                            {
                                // Convert.ToInt16 converts the digits of the area. A value that
                                // does not convert, or that exceeds 32767, throws, and the empty
                                // catch drops only that row from the total. Example: BAS 1850 and
                                // FUS 620 give SquareFeet 2470.
                                sf += Convert.ToInt16( CF.GetNumbersOnly( cells[3].Text ) );
                                chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(cells[3]);
                            }
                            catch
                            {
                            }
                        }//GETTING UPPER STORY
                        else if (cells[1].Text.Contains("FUS"))
                        {
                                infoBox.Update( browser.SafehWnd(), "Getting Upper Story",
                                                 siteName, false );
                            try
                            {
                                sf += Convert.ToInt16( CF.GetNumbersOnly( cells[3].Text ) );
                                chrome.HighlightElement(cells[1]);
                                    chrome.HighlightElement(cells[3]);
                            }
                            catch
                            {
                            }
                        }//Getting Open Porch
                        else if (cells[1].Text.Contains("FOP"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Open Porches", siteName, false);
                            // OpenPorch may start out null, and concatenating onto null in C#
                            // gives just the new text, so rows of 120 and 80 build "120*80*".
                            hdCounty.OpenPorch += cells[3].Text + "*";
                            string porch = cells[3].Text;
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);

                        }//Getting Open Porch
                        else if (cells[1].Text.Contains("UOP"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Open Porches", siteName, false);
                            hdCounty.OpenPorch += cells[3].Text + "*";
                            string porch = cells[3].Text;
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);

                        }//Getting Screened Porch
                        else if (cells[1].Text.Contains("FSP") || cells[1].Text.Contains("FSA"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", siteName, false);
                            string ScP = cells[3].Text;
                            hdCounty.ScreenedPorch += ScP.ToString() + "*";
                            chrome.HighlightElement(cells[1]);
                            chrome.HighlightElement(cells[3]);

                        }//Getting Screened Porch
                        else if (cells[1].Text.Contains("USP"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", siteName, false);
                            string ScP = cells[3].Text;
                            hdCounty.ScreenedPorch += ScP.ToString() + "*";
                            chrome.HighlightElement(cells[1]);
                            chrome.HighlightElement(cells[3]);

                        }//Getting Garage
                        else if (cells[1].Text.Contains("FGR") || cells[1].Text.Contains("UGR"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Garage Square Feet", siteName, false);
                            // Every garage and carport entry gets the same true flag; only the
                            // kind string and the raw area text differ.
                            hdCounty.GarageList.Add( new Garages( "Attached", cells[3].Text,  true ));
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);

                        }//Getting Carport
                        else if (cells[1].Text.Contains("UDC") ||
                                  cells[1].Text.Contains("UCP") ||
                                  cells[1].Text.Contains("FDC") ||
                                  cells[1].Text.Contains("FCP") ||
                                  cells[1].Text.Contains("FCA"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Garage", siteName, false);
                            hdCounty.GarageList.Add( new Garages( "Carport", cells[3].Text, true ) );
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);
                        }
                        else if (cells[1].Text.Contains("UDG") || //Getting Detached Garage
                                  cells[1].Text.Contains("FDG")) 
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Detached Garage ", siteName, false);
                            hdCounty.GarageList.Add( new Garages( "Detached", cells[3].Text, true ) );
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);

                        }//Getting Enclosed Porch
                        else if (cells[1].Text.Contains("UEP"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", siteName, false);
                            string EnP = cells[3].Text;
                            hdCounty.EnclosedPorch += EnP.ToString() + "*";
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);

                        }//Getting Enclosed Porch
                        else if (cells[1].Text.Contains("FEP"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", siteName, false);
                            string EnP = cells[3].Text;
                            hdCounty.EnclosedPorch += EnP.ToString() + "*";
                            chrome.HighlightElement(cells[3]);
                            chrome.HighlightElement(cells[1]);
                        }
                    }
                }
                // SquareFeet is set even when no BAS or FUS row matched, in which case it becomes
                // "0", replacing any earlier value.
                hdCounty.SquareFeet = sf.ToString();

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in PorchTables Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName );
            }
        }

        /// <summary>
        /// Reads the structure class and the parcel id from their labels; each label is read only
        /// if it is present.
        /// </summary>
        private static void GetParcelId()
        {
            try
            {
                //structure type
                if (browser.SpanByIdExists("lblDORClass") )
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Structure Type", siteName, false);
                    IWebElement StructureType = chrome._driver.FindElement(By.Id("lblDORClass"));
                    // The structure text is kept as read; Translator later rewrites a few exact
                    // values.
                    hdCounty.StructureType = StructureType.Text;
                    chrome.HighlightElement(StructureType);
                }
                //parcel id
                if (chrome._driver.FindElements(By.Id("lblParcelID")).Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Parcel ID", siteName, false);
                    IWebElement Parcel = chrome._driver.FindElement(By.Id("lblParcelID"));
                    // The parcel id is stored with every dash removed, replacing any number the
                    // search used; this is the undashed form that SearchPage's offsets expect.
                    hdCounty.ParcelNumber = Parcel.Text.Replace("-", "").Trim();
                    chrome.HighlightElement(Parcel);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetParcelId Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Extra feature rows use column 1 for the description and column 4 for the value. Rows
        /// with no cells are skipped, but a row with one to four cells throws on cells[4] and ends
        /// the whole table through the catch. A later matching row overwrites the value from an
        /// earlier one, so with two pool rows the second row's text is kept.
        /// </summary>
        private static void ExtraFeaturesTable(IWebElement table)
        {
            try
            {
                IList<IWebElement> row = table.FindElements( By.TagName( "tr" ) );

                infoBox.Update(browser.SafehWnd(), "Getting Extra Features", siteName, false);

                for (int i = 1; i < row.Count; i++)
                {
                    IList<IWebElement> header = row[i].FindElements(By.TagName("th"));
                    IList<IWebElement> cells = row[i].FindElements(By.TagName("td"));

                    if (cells.Count > 0 && !string.IsNullOrEmpty(cells[4].Text))
                    {    //POOL
                        if (cells[1].Text.Contains("POOL"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Pool", siteName, false);
                            hdCounty.PoolSqFt = cells[4].Text;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);

                        }//DECK
                        else if (cells[1].Text.Contains("WD DECK"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Deck", siteName, false);
                            hdCounty.Deck = cells[4].Text;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);

                        }//PATIO
                        else if (cells[1].Text.Contains("PATIO"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Patio", siteName, false);
                            hdCounty.Patios = cells[4].Text ;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);

                        }//FIREPLACE
                        else if (cells[1].Text.Contains("FIRE"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Fireplace", siteName, false);
                            hdCounty.Fireplaces = cells[4].Text;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);

                        }//Screened PORCH
                        else if (cells[1].Text.Contains("SCRN-AF"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", siteName, false);
                            // SCRN-AF rows store only the digits of the area, while SCRN-FF rows
                            // store the raw text; both set PoolScreenedEnclosure.
                            hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(cells[4].Text);
                            hdCounty.PoolScreenedEnclosure = true;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);

                        }//SCREENED ENCLOSURE
                        else if (cells[1].Text.Contains("SCRN-FF"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Screened Enclosure Square Feet", siteName, false);
                            hdCounty.ScreenedEnclosureSquareFeet = cells[4].Text;
                            hdCounty.PoolScreenedEnclosure = true;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);

                        }//JACUZZI
                        else if (cells[1].Text.Contains("JACUZZI"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Jacuzzi", siteName, false);
                            // A jacuzzi row sets only the HotTub flag; its value column is
                            // highlighted but not stored.
                            hdCounty.HotTub = true;
                            chrome.HighlightElement(cells[4]);
                            chrome.HighlightElement(cells[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in ExtraFeaturesTable Method: " + ex.Message + " StackTrace: " + ex.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Defaults apply only to fields that are still null. Pool becomes None only when no pool
        /// area was read either, so a read PoolSqFt leaves Pool null for Translator to size;
        /// FoundationType defaults to Slab and Fireplaces to None.
        /// </summary>
        private static void GetItemsNotMentioned()
        {
            //incase do pool wasnt mentioned automatically
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";

            //set foundationType if left null
            if ( hdCounty.FoundationType == null)
                hdCounty.FoundationType = "Slab";

            if (hdCounty.Fireplaces == null)
                hdCounty.Fireplaces = "None";
        }
        #endregion

        #region Translator Method
        /// <summary>
        /// Rewrites the scraped labels into the program's terms and turns the *-joined porch
        /// strings into PorchDeckPatio entries. It runs in OpenCounty's finally block, so it may
        /// see a HomeDetails that is only partly filled. Most steps check for null or empty first,
        /// and a switch on a null string matches no case.
        /// </summary>
        private static void Translator()
        {
            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // Each known floor label gets an even share based on the number of labels: one
                // gives 100, two give 50 each, and three give 33 each. Example: "Carpet*Hardwood"
                // sets Carpet 50 and Hardwood 50. A label not listed below takes its share without
                // setting any field.
                string[] flooring = hdCounty.Flooring.Split('*');

                foreach (string floor in flooring)
                {
                    switch (floor)
                    {
                        case "Carpet":
                            if (flooring.Length == 1)
                                hdCounty.Carpet = "100";
                            else if (flooring.Length == 2)
                                hdCounty.Carpet = "50";
                            else if (flooring.Length == 3)
                                hdCounty.Carpet = "33";
                            break;

                        case "Ceramic Clay Tile":
                            if (flooring.Length == 1)
                                hdCounty.Tile = "100";
                            else if (flooring.Length == 2)
                                hdCounty.Tile = "50";
                            else if (flooring.Length == 3)
                                hdCounty.Tile = "33";
                            break;

                        case "Sheet Vinyl":
                        case "Cork or Vinyl Tile":
                            if (flooring.Length == 1)
                                hdCounty.Vinyl = "100";
                            else if (flooring.Length == 2)
                                hdCounty.Vinyl = "50";
                            else if (flooring.Length == 3)
                                hdCounty.Vinyl = "33";
                            break;

                        case "Terrazzo Monolithic":
                            if (flooring.Length == 1)
                                hdCounty.Terrazzo = "100";
                            else if (flooring.Length == 2)
                                hdCounty.Terrazzo = "50";
                            else if (flooring.Length == 3)
                                hdCounty.Terrazzo = "33";
                            break;

                        case "Hardwood":
                            if (flooring.Length == 1)
                                hdCounty.Hardwood = "100";
                            else if (flooring.Length == 2)
                                hdCounty.Hardwood = "50";
                            else if (flooring.Length == 3)
                                hdCounty.Hardwood = "33";
                            break;
                    }
                }
            }

            // Only these exact strings are rewritten, and any other structure class is kept as
            // read; Families is set only for the single-family forms.
            switch (hdCounty.StructureType)
            {
                case "Single Family":
                case "01 - Single Family":
                case "00100-Single Family":
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    break;
                case "Condominium":
                    hdCounty.StructureType = "Condo";
                    break;
                case "00000-Vacant":
                    hdCounty.StructureType = "";
                    break;
            }

            // Both Central and Electric become Yes; any other text is left as it is.
            switch (hdCounty.CentralHeatAndAir)
            {
                case "Central":
                    hdCounty.CentralHeatAndAir = "Yes";
                    break;
                case "Electric":
                    hdCounty.CentralHeatAndAir = "Yes";
                    break;
            }

            // Two roof cover labels are mapped; any other value passes through unchanged.
            switch (hdCounty.RoofMaterial)
            {
                case "Asphalt or Composition Shingle":
                    hdCounty.RoofMaterial = "Composite Shingle";
                    break;
                case "CONC. TILE":
                    hdCounty.RoofMaterial = "Tile-Concrete";
                    break;
            }

            // Conctruct joins the second wall and the first, so it reads "Wood Frame Concrete
            // Block" when the walls are Concrete Block and Wood Frame. stories drops ".0", so
            // "2.0" becomes "2". A null Stories gives null, which is not "1", so an unknown story
            // count still allows the mixed result.
            if (hdCounty.ConstructionType != null)
            {
                string Conctruct = hdCounty.Construction + " " + hdCounty.ConstructionType;
                string stories = hdCounty.Stories == null ? null : hdCounty.Stories.Replace(".0", "").Trim();

                if (stories != "1" && Conctruct.Contains("Wood Frame") && Conctruct.Contains("Concrete Block"))
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 50% - Frame 50%";
                }
                else
                {
                    // Otherwise the first wall alone decides, checked in this order: Concrete with
                    // Stucco, Concrete without Stucco, Wood, Above Average on two stories, then
                    // Pre-Finished Metal. A wall that matches none of these keeps its text.
                    if(hdCounty.ConstructionType.Contains("Concrete") && hdCounty.ConstructionType.Contains("Stucco") )
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block - Stucco";
                    }
                    else if(hdCounty.ConstructionType.Contains("Concrete") && !hdCounty.ConstructionType.Contains("Stucco"))
                    {
                        hdCounty.ConstructionType = "Masonry";
                        hdCounty.Construction = "Concrete Block";
                    }
                    else if (hdCounty.ConstructionType.Contains("Wood"))
                        hdCounty.ConstructionType = "Frame";
                    else if (hdCounty.ConstructionType.Contains("Above Average") && stories == "2")
                    {
                        hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        hdCounty.Construction = "Masonry 50% - Frame 50%";
                    }
                    else if (hdCounty.ConstructionType.Contains("Pre-Finished Metal"))
                    {
                        hdCounty.ConstructionType = "Frame";
                        hdCounty.Construction = "Aluminum Siding";
                    }
                }
            }

            // A ConstructionType that is still exactly Above Average after the checks above, for
            // example on a one-story home, is replaced by a fixed marker string.
            if (hdCounty.ConstructionType == "Above Average")
                hdCounty.ConstructionType = "USE BING";

            if (hdCounty.Construction == "None")
                hdCounty.Construction = "";

            //get pool size
            if (hdCounty.PoolSqFt != null && hdCounty.Pool == null)
            {
                //get just the numbers
                int poolTotal = 0;
                // Pool size is built from the digits of PoolSqFt taken in order, so "450 SF" gives
                // 450 and the 300–600 class, while "1,200" gives 1200; anything above 599 counts
                // as large. This block runs only while Pool is still null, which
                // GetItemsNotMentioned ensures whenever PoolSqFt was read.
                foreach (var c in hdCounty.PoolSqFt )
                {
                    if (!char.IsDigit(c))
                        continue;
                    poolTotal *= 10; poolTotal += c - '0';
                }

                if (poolTotal > 599)
                {
                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }

            // Each porch kind is stored as area text ending in *, so the split leaves an empty
            // last piece, which the empty check drops. Example: "120*80*" adds "Porch - Open ,
            // 120sf" and "Porch - Open , 80sf". Only the open porch areas pass through
            // CF.GetNumbersOnly, and its no-star branch writes " ," with no space after the comma.
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
                if (hdCounty.OpenPorch.Contains("*"))
                {
                    string[] openPorch = hdCounty.OpenPorch.Trim().Split('*');
                    string sf = "";
                    foreach (string x in openPorch)
                    {
                        if (!string.IsNullOrEmpty(x) && x != "")
                        {
                            sf = CF.GetNumbersOnly(x);
                            hdCounty.PorchDeckPatio.Add("Porch - Open" + " , " + sf + "sf");
                        }                       
                    }
                }
                else
                {
                    string sf = hdCounty.OpenPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Open" + " ," + sf.ToString() + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
                if (hdCounty.ScreenedPorch.Contains("*"))
                {
                    string[] ScreenedPorch = hdCounty.ScreenedPorch.Trim().Split('*');
                    foreach (string x in ScreenedPorch)
                    {
                        if (!string.IsNullOrEmpty(x) && x != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Screened" + " , " + x + "sf");
                        }
                    }
                }
                else
                {
                    string sf = hdCounty.ScreenedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Screened" + " , " + sf.ToString() + "sf");
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
                if (hdCounty.EnclosedPorch.Contains("*"))
                {
                    string[] EnclosedPorch = hdCounty.EnclosedPorch.Trim().Split('*');
                    foreach (string x in EnclosedPorch)
                    {
                        if (!string.IsNullOrEmpty(x) && x != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% " + "," + x + "sf");
                        }
                    }
                }
                else
                {
                    string sf = hdCounty.EnclosedPorch;
                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% " + "," + sf.ToString() + "sf");
                }
            }

            // Patios is assigned from the extra features table without a trailing *, so it takes
            // the single-entry branch unless the page text itself contains *.
            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
                if (hdCounty.Patios.Contains("*"))
                {
                    string[] Patio = hdCounty.Patios.Trim().Split('*');
                    foreach (string x in Patio)
                    {
                        if (!string.IsNullOrEmpty(x) && x != "")
                        {
                            hdCounty.PorchDeckPatio.Add("Patio - Open" + " , " + x + "sf");
                        }
                    }
                }
                else
                {
                    string sf = hdCounty.Patios;
                    hdCounty.PorchDeckPatio.Add("Patio - Open" + " , " + sf.ToString() + "sf");
                }
            }

            // The purchase date is expected to have three slash-separated parts, and its middle
            // part is replaced with 01, so a/b/c becomes a/01/c. A value with fewer than three
            // parts throws here, and no catch in this method handles it.
            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                string[] Date = hdCounty.PurchaseDate.Trim().Split('/');
                hdCounty.PurchaseDate = Date[0] + "/01/" + Date[2];
            }

            if (!string.IsNullOrEmpty(hdCounty.Stories))
            {
                // Turns a story count such as "1.0" into "1". The earlier checks against "1" and
                // "2" normalize their own copy, so this cleanup only affects the stored value.
                if (hdCounty.Stories.Contains(".0"))
                {
                    hdCounty.Stories = hdCounty.Stories.Replace(".0", "").Trim();
                }
            }
        }//End Translator
        #endregion
        /// <summary>
        /// Builds the log path in the global logging folder from siteName and deletes any file
        /// already there, so each run's log starts empty.
        /// </summary>
        private static void SetLogFile()
        {
            logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");

            if (File.Exists(logFilePath))
                    File.Delete(logFilePath);
        }

    } //END OF CLASS
}
