/*
 * Drives a Chrome browser through a county property appraiser's search site, finds one parcel by
 * parcel number or by street address, and copies what its property card shows into the HomeDetails
 * object passed to OpenCounty. OpenCounty resets the run state, opens the browser and clicks the
 * terms link. SearchPage then reaches the card, and ParcelPage reads its detail rows before
 * calling the summary, sales, extra features, sketch area and permit readers in that order.
 * Translator runs in a finally block, turning raw page text into fixed labels and filling
 * defaults. All state, including the target object, browser and status window, lives in static
 * fields shared by these methods.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using Log = CyviRix.Logging;


namespace CyviRix
{
    /// <summary>
    /// Every field and method is static, so the helpers take no parameters. They reach the browser,
    /// the status window and the target object through the fields that OpenCounty assigns, and a
    /// run's values stay in those fields until the next OpenCounty call replaces them.
    /// </summary>
    public static class T_CountySaintLucie
    {
        /// <summary>
        /// Passed to the AutomateChrome constructor and used as the status window title, the log
        /// file name and the second argument of every Log.writeLog call, so changing it changes all
        /// of these together.
        /// </summary>
        static readonly string siteName = "Saint Lucie County Appraiser";
        /// <summary>
        /// Start page opened by OpenCounty; the terms link, the search links and the address field
        /// that SearchPage uses are looked up on the page this loads.
        /// </summary>
        static readonly string baseURL = "https://apps.paslc.gov/property-search/real-estate/basic-site-address";

        static bool roofCoverSet = false;


        static bool useNewGarages = QRGlobals.UseGarageList;

        /// <summary>
        /// Holds the same object as chrome once OpenCounty has cast it. This interface covers
        /// navigation, links and window handling, while chrome is used where the Selenium driver or
        /// element highlighting is needed.
        /// </summary>
        static private IAutomateBrowser browser { get; set; }

        static private AutomateChrome chrome { get; set; }

        /// <summary>
        /// Set from OpenCounty's argument; every reader and Translator write their results into it,
        /// and its Finished flag is set last.
        /// </summary>
        static private HomeDetails hdCounty = null;
        /// <summary>
        /// Status window whose Update calls report each step; the closing Update in OpenCounty, the
        /// no-results message and the pick-a-record message pass true as a fourth argument.
        /// </summary>
        static private FormSiteInfo infoBox;
        /// <summary>
        /// Built from QRGlobals.LoggingFolder and siteName only when hdCounty.Logging is set;
        /// otherwise it keeps the value from an earlier run, or null.
        /// </summary>
        private static string logFilePath;
        /// <summary>
        /// centralAir and centralHeat record whether the A/C % and Heated % rows each read as 100,
        /// so ParcelPage can set CentralHeatAndAir to "Yes" once both rows have been seen,
        /// whichever comes first.
        /// </summary>
        private static bool centralAir;
        private static bool centralHeat;

        //main method
        internal static void OpenCounty(HomeDetails HDCounty)
        {
            // Every run reuses the static fields, so the target, the error flag and both heating
            // and cooling flags are reset here before anything is read from the page.
            hdCounty = HDCounty;
            hdCounty.Error = false;
            centralAir = false;
            centralHeat = false;
            //create porch list
            hdCounty.PorchDeckPatio = new List<string>();
            //create garage list
            hdCounty.GarageList = new List<Garages>();

            // A fresh browser wrapper is made for each run; whatever instance an earlier run used
            // is no longer referenced by this class.
            browser = new AutomateChrome(siteName); 
            
            if (hdCounty.Logging)
            {
                // An existing file at this path is deleted before the run starts; nothing is
                // deleted when logging is off.
                logFilePath = Path.Combine(QRGlobals.LoggingFolder,siteName + ".log");

                if (System.IO.File.Exists(logFilePath))
                {
                    System.IO.File.Delete(logFilePath);
                }
            }
            
            // Created before the try so that the finally block can post the closing status even
            // when browser start-up throws.
            infoBox = new FormSiteInfo(null, siteName);
            // Any exception thrown below is logged by message and marks hdCounty.Error, including
            // ones from SearchPage and ParcelPage that they don't catch themselves. Translator
            // still runs on whatever was collected.
            try
            {
                // If the first attempt reports false, one retry is made with the same flags; the
                // retry's result is not checked afterwards.
                bool createdNew = browser.CreateNewInstance(true, true, false);
                if (!createdNew && browser is AutomateChrome)
                {
                    createdNew = browser.CreateNewInstance(true, true, false);

                }

                chrome = browser as AutomateChrome;
                // In Selenium the implicit wait makes each FindElement or FindElements call poll
                // up to one second for a match, so an absent table costs about a second and
                // FindElements then returns an empty collection. The page load timeout makes a
                // navigation that runs past five seconds throw, which the catch below turns into
                // an error.
                chrome._driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                chrome._driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(5);

                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);
                browser.GoTo(baseURL);
                browser.Maximize();

                // The terms link is clicked only when present, so a session that lands straight on
                // the search page skips it.
                if (browser.LinkByTextExists("Agree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", siteName);
                    browser.LinkByTextClick("Agree");
                }
                CF.WaitUsingTicks(2);
                // The search runs only when the search page's own link is found. ParcelPage then
                // runs only when the window title is "Property Card", so a search that ends on any
                // other page leaves hdCounty to Translator's defaults.
                if (browser.LinkByTextExists("Basic Site Address Search"))
                    SearchPage();

                if (browser.Title == "Property Card")
                    ParcelPage();

            }
            catch (Exception ex)
            {
                // Only the message is logged here, while the helper methods also log the stack
                // trace.
                Log.writeLog(ex.Message, siteName);
                hdCounty.Error = true;
            }
            finally
            {
                // Runs in finally so that defaults such as the pool, fireplace and foundation
                // values are filled even after a failure. An exception inside Translator itself
                // would skip the remaining lines here, including Finished.
                Translator();
                infoBox.Update(browser.SafehWnd(), "Finished...Verify Information and Click Import", siteName, true);
                CF.WaitUsingTicks(4);
                // Set last, after Translator has written every field, so it marks the point at
                // which the translated values are all in place.
                hdCounty.Finished = true;
            }
        }
        
        /// <summary>
        /// Reads the label and value rows of the building detail tables into hdCounty, then calls
        /// the other table readers. BuildingAreaTypesTable runs after this loop, so its sketch
        /// totals can replace the Finished/Under Air value read here.
        /// </summary>
        private static void ParcelPage()
        {
            //collect information from internals page
            infoBox.Update(browser.SafehWnd(), "Getting Propery Info", siteName);
            // FindElements returns an empty collection when the layout doesn't match this XPath.
            // In that case no detail row is read, no exception is raised, and the follow-up
            // readers still run.
            ReadOnlyCollection<IWebElement> trElements = chrome._driver.FindElements(
                                                               By.XPath("//div[@class=\"bottom-grid-2 bottom-text\"]/div/div/table"));
            foreach (var table in trElements)
            {
                var trEleInTableCollection = table.FindElements(By.TagName("tr"));
                for (int rowNo = 0; rowNo < trEleInTableCollection.Count; rowNo++)
                {
                    // Rows with no text are skipped before any splitting.
                    if (!string.IsNullOrEmpty(trEleInTableCollection[rowNo].Text))
                    {
                        if (trEleInTableCollection[rowNo].Text.Contains("Roof Cover"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Roof Cover!", siteName);
                            try
                            {
                                // "Roof Cover:" is 11 characters long, so this cuts off the label
                                // and keeps the rest. For example, "Roof Cover: SHINGLE" becomes
                                // "SHINGLE" after the trim. The continue that follows moves on
                                // to the next row of this table.
                                string roofCover = trEleInTableCollection[rowNo].Text.Substring(11);
                                hdCounty.RoofMaterial = roofCover.Trim();
                                chrome.HighlightElement(trEleInTableCollection[rowNo]);
                            }
                            catch { }
                            continue;
                        }
                        if (trEleInTableCollection[rowNo].Text.Contains(":"))
                        {
                            // The key is the text before the first colon, so for "Year Built:
                            // 1995" it is "Year Built" and the second split part is " 1995". A row
                            // with nothing after its first colon is skipped.
                            string key = trEleInTableCollection[rowNo].Text.Split(':')[0].ToString();
                            if (!string.IsNullOrEmpty(trEleInTableCollection[rowNo].Text.Split(':')[1].ToString()))
                            {
                                // The value is rebuilt from the whole row by removing every copy
                                // of the key and every colon. "Year Built: 1995" gives "1995", and
                                // any colon inside the value itself is dropped too.
                                string value = trEleInTableCollection[rowNo].Text.ToString().Replace(key, "").Replace(":", "").Trim();
                                // Labels are matched exactly after trimming; rows with other
                                // labels fall to the default branch and are ignored.
                                switch (key.Trim())
                                {
                                    case "Building Type":
                                        infoBox.Update(browser.SafehWnd(), "Found Structure Type!", siteName);
                                        // Each branch wraps its write and highlight in its own
                                        // try, so a highlight failure on one row doesn't end the
                                        // row loop. The write comes first, so it is kept even when
                                        // highlighting throws.
                                        try
                                        {
                                            hdCounty.StructureType = value.Trim();
                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch { }

                                        break;

                                    case "Finished/Under Air (SF)":
                                        infoBox.Update(browser.SafehWnd(), "Found Under Air Square Feet!", siteName);
                                        try
                                        {
                                            hdCounty.SquareFeet = value.Trim();

                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "Roof Cover":
                                        infoBox.Update(browser.SafehWnd(), "Found Roof Cover!", siteName);
                                        try
                                        {
                                            hdCounty.RoofMaterial = value.Trim();
                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Roof Structure":
                                        infoBox.Update(browser.SafehWnd(), "Found Roof Structure!", siteName);
                                        try
                                        {

                                            // Translator later maps "ALL GABLE, NO HIP FACES" to
                                            // Gable and "HIP ROOF" to Hip and leaves other text as
                                            // read.
                                            hdCounty.RoofShape = value.Trim();

                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Year Built":
                                        infoBox.Update(browser.SafehWnd(), "Found Year Built!", siteName);
                                        try
                                        {

                                            hdCounty.YearBuilt = value.Trim();

                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {
                                        }

                                        break;

                                    case "Frame":
                                        try
                                        {
                                             
                                            string frame = (value.Trim());
                                            // A blank Frame row leaves FrameConstruction as it was
                                            // and shows no status message.
                                            if (!string.IsNullOrEmpty(frame) && !string.IsNullOrEmpty(frame.Trim()))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Found Frame!", siteName);
                                                hdCounty.FrameConstruction = frame.Trim();
                                                
                                                chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                            }
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Primary Wall":
                                        infoBox.Update(browser.SafehWnd(), "Found Primary Wall!", siteName);
                                        try
                                        {

                                                // Stored as raw wall text; Translator upper-cases it
                                                // and maps it to both Construction and
                                                // ConstructionType.
                                                hdCounty.Construction = value.Trim();
                                                chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Story Height":
                                        infoBox.Update(browser.SafehWnd(), "Found Stories!", siteName);
                                        try
                                        {

                                            // Translator trims this later: ".0" is removed so
                                            // "2.0" becomes "2", and a null or "0" value becomes
                                            // "1".
                                            hdCounty.Stories = value.Trim();

                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Number of Units":
                                        infoBox.Update(browser.SafehWnd(), "Found No. Units!", siteName);
                                        try
                                        {
                                            // Translator may overwrite this with "1" or "2" when
                                            // the structure type maps to single family, mobile
                                            // home, townhouse or the "XXXXXX" case.
                                            hdCounty.UnitsInBuilding = value.Trim();

                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                        }
                                        catch
                                        {

                                        }
                                       
                                        break;

                                    case "Secondary Wall":
                                        infoBox.Update(browser.SafehWnd(), "Found Secondary Construction!", siteName);
                                        try
                                        {
                                            string Scondary = (value.Trim());
                                            if (!string.IsNullOrEmpty(Scondary) && !string.IsNullOrEmpty(Scondary.Trim()))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Found SecondaryWall!", siteName);
                                                // The secondary wall is appended as "/" plus the
                                                // value. If ConstructionType was still null, C#
                                                // concatenation treats null as empty, so the result
                                                // is "/" followed by the value, for example
                                                // "/STUCCO".
                                                hdCounty.ConstructionType +="/"+ Scondary.Trim();         
                                             chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                              }

                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Full Baths":
                                        infoBox.Update(browser.SafehWnd(), "Found Full Baths!", siteName);
                                        try
                                        {
                                            // A count of "0" is skipped, so the bath count and
                                            // type stay as they were; any other value also sets
                                            // the bath type text.
                                            if (value.Trim() != "0")
                                            {
                                                hdCounty.FullBathCount = value.Trim();
                                                hdCounty.FullBathType = "Full Builders Grade";
                                                chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                            }
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Half Baths":
                                        infoBox.Update(browser.SafehWnd(), "Found Half Baths!", siteName);
                                        try
                                        {
                                            if (value.Trim() != "0")
                                            {
                                                hdCounty.HalfBathCount = value.Trim();
                                                hdCounty.HalfBathType = "Half Builders Grade";
                                                chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                            }
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    case "Primary Floors":
                                        infoBox.Update(browser.SafehWnd(), "Found Primary Floors!", siteName);
                                        try
                                        {

                                            // Kept as one raw string; Translator splits it on ';',
                                            // '/' or '-' and sets percentage fields per material.
                                            hdCounty.Flooring = value.Trim();
                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);

                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "A/C %":
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Found AC!", siteName);
                                        try
                                        {
                                            string ac = value.Trim();
                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                            // Only an exact "100" from CF.GetNumbersOnly sets the
                                            // flag, and any other result sets CentralHeatAndAir to
                                            // "No". If neither this row nor Heated % appears, the
                                            // field stays empty and Translator's default makes it
                                            // "Yes".
                                            if (CF.GetNumbersOnly(ac) == "100")
                                                centralAir = true;
                                            else
                                                hdCounty.CentralHeatAndAir = "No";
                                            // centralAir and centralHeat are static and are
                                            // cleared at the start of each run in OpenCounty.
                                            if (centralAir && centralHeat)
                                                hdCounty.CentralHeatAndAir = "Yes";
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "Heated %":
                                        infoBox.Update(browser.SafehWnd(), "Found Heat!", siteName);
                                        try
                                        {
                                            string heated = value.Trim();
                                            chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                            // Mirrors the A/C row. Once either row has set "No",
                                            // it stays "No", because the "Yes" test needs both
                                            // flags true and a row that doesn't read 100 never
                                            // sets its flag.
                                            if (CF.GetNumbersOnly(heated) == "100")
                                                centralHeat = true;
                                            else
                                                hdCounty.CentralHeatAndAir = "No"; ;
                                            if (centralAir && centralHeat)
                                                hdCounty.CentralHeatAndAir = "Yes";
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    case "Quality":
                                        infoBox.Update(browser.SafehWnd(), "Found Quality Grade!", siteName);
                                        try
                                        {
                                            // Only a value with exactly one dash is used. "X -
                                            // Avg" splits into two parts and stores "Avg", which
                                            // Translator turns into "Standard"; a value with no
                                            // dash or with two dashes leaves QualityGrade
                                            // unchanged.
                                            string[] quality = value.Split('-');
                                            if (quality.Length == 2)
                                            {
                                                hdCounty.QualityGrade = quality[1].Trim();
                                                chrome.HighlightElement(trEleInTableCollection[rowNo]);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // The readers run in this order: Parcel ID, sale price and date, extra features,
            // sketch areas, then permits. SummaryTable and BuildingAreaTypesTable look up their
            // tables with FindElement outside any try. A missing table therefore throws out of
            // ParcelPage, the readers after it are skipped, and OpenCounty marks the run as an
            // error.
            SummaryTable();
            SalesTable();
            ExtraFeaturesTable();
            BuildingAreaTypesTable();
            PermitsTable();
        }




        //Extension Methods

        #region Extension Methods

        public static IJavaScriptExecutor Scripts(this IWebDriver driver)
        {
            // The cast throws InvalidCastException when the driver doesn't implement
            // IJavaScriptExecutor. C# allows it as an extension method because this class is
            // static and not nested.
            return (IJavaScriptExecutor)driver;
        }
        #endregion

        /// <summary>
        /// Brings the browser to the property card for hdCounty. It enters the parcel number or the
        /// address, reads the result grid, and then opens the single match, opens the first of two
        /// identical rows, or waits for the user to pick a record. Errors are logged and swallowed,
        /// so hdCounty.Error stays false and OpenCounty goes on to its title check.
        /// </summary>
        private static void SearchPage()
        {
            try
            {
                // A non-blank parcel number takes priority over the address. If the Parcel Search
                // link is absent, nothing is typed and the grid below is read as the page shows
                // it.
                if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
                {
                    if (browser.LinkByTextExists("Parcel Search"))
                    {
                        browser.LinkByTextClick("Parcel Search");
                        
                        infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", siteName);
                        var element = chrome._driver.FindElement(By.Id("parcelFormId")); ;
                        //format for css works as it is the same for all counties
                        var input = element.FindElement(By.TagName("input"));
                        // The input's id is read from the live page and passed to
                        // TextBoxByIdSetValue, so only the form's id needs to stay fixed.
                        var id = input.GetAttribute("id");
                        chrome.TextBoxByIdSetValue(id, hdCounty.ParcelNumber);
                    }
                }
                else
                {
                    // The address has " Saint " shortened to " St " before it is typed; SendKeys
                    // types after any text already in the field rather than replacing it.
                    string streetNumber = CheckStreetName(hdCounty.Address);
                    
                    infoBox.Update(browser.SafehWnd(), "Entering Home by Address", siteName);
                    var element = chrome._driver.FindElement(By.Id("situsId"));
                    ;

                    element.SendKeys(streetNumber);
                }
                CF.WaitUsingTicks(2);

                // FindElement throws when no results grid is present; the catch at the end of the
                // method logs it and leaves the browser on whatever page it reached.
                var tbody = chrome._driver.FindElement(By.XPath("//table[contains(@class, \"k-grid-table\")]//tbody"));
                var tr = tbody.FindElements(By.TagName("tr"));

                var numResults = tr.Count;
                // A lone row with this text is the grid's empty message, not a result. Only a
                // status is shown, the page doesn't change, and the title check in OpenCounty then
                // skips ParcelPage.
                if (numResults == 1 && tr[0].Text.Contains("No records available."))
                {
                    
                    infoBox.Update(browser.SafehWnd(), "No Results Found. Verify address and try again.", siteName, true);
                    
                    CF.WaitUsingTicks(3);
                }
                else if (numResults == 1)
                {
                    
                    infoBox.Update(browser.SafehWnd(), "Match was Found. Clicked Record Card", siteName);
                    
                    try
                    {
                        // The row's first btn-primary element is clicked only when its text is
                        // exactly "Record Card". An error here, such as a row with no button, is
                        // swallowed, and the title check after these branches takes over.
                        var elements = tr[0].FindElements(By.ClassName("btn-primary"));
                        chrome.HighlightElement(elements[0]);
                        if (elements[0].Text == "Record Card")
                        {
                            elements[0].Click();
                        }
                        
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                else if (tr.Count > 1)
                {
                    
                    //saint lucie some results are exactly the same except for property id number
                    if (tr[0].Text == tr[1].Text)
                    {

                        // Only the first two rows are compared; when their text is equal, the
                        // first row's first btn-primary element is clicked without checking its
                        // label.
                        infoBox.Update(browser.SafehWnd(), "All Results are the same, clicking on the first one to begin collecting details", siteName);

                        var elements = tr[0].FindElements(By.ClassName("btn-primary"));
                        chrome.HighlightElement(elements[0]);
                        elements[0].Click();
                    }
                    else
                    {
                        // Rows that differ are left for the user; the status message asks them to
                        // click a record card while the loop below waits.
                        infoBox.Update(browser.SafehWnd(), "More than one possible match was found, click a RECORD CARD to continue...", siteName, true);

                        bool continueChecking = false;
                        // tr isn't read again inside the loop, so the loop ends only when a window
                        // titled "Property Card" has been attached and continueChecking is set.
                        while (tr.Count > 1 && !continueChecking)
                        {
                            CF.WaitUsingTicks(1);
                            browser.AttachToPageByTitle("Property Card", 3);
                            if (browser.Title == "Property Card")
                            {
                                infoBox.Update(browser.SafehWnd(), "Attached to Property Card Page. Clicking RECORD CARD Link...", siteName);

                                continueChecking = true;
                                CF.WaitUsingTicks(2);
                                var pageTitle = browser.Title;
                                // The Buildings link is taken as the sign that the card's
                                // navigation links are present. The first anchor whose text is
                                // exactly "Property Card" is then clicked, and the search stops.
                                if (browser.LinkByTextExists("Buildings"))
                                {
                                    var links = chrome._driver.FindElements(By.TagName("a"));
                                    for (int i = 0; i < links.Count; i++)
                                    {
                                        if (links[i].Text == "Property Card")
                                        {
                                            chrome.HighlightElement(links[i]);
                                            links[i].Click();
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                // Runs after every branch above, including the no-results one, whenever the
                // current window isn't the card. It switches to a window titled "Property Card",
                // maximizes it and repeats the Buildings and Property Card link step.
                if (browser.Title != "Property Card")
                {
                    
                    
                    infoBox.Update(browser.SafehWnd(), "Attached to Property Card Page..Clicking Property Card Link...", siteName);
                    browser.AttachToPageByTitle("Property Card", 3);
                    browser.Maximize();
                    browser.BringToFront();
                    CF.WaitUsingTicks(2);
                    var pageTitle = browser.Title;

                    if (browser.LinkByTextExists("Buildings"))
                    {
                        var links = chrome._driver.FindElements(By.TagName("a"));
                        for (int i = 0; i < links.Count; i++)
                        {
                            if (links[i].Text == "Property Card")
                            {
                                chrome.HighlightElement(links[i]);
                                links[i].Click();
                                break;
                            }
                        }
                    }

                }

            }
            catch (Exception x)
            {
                // Unlike OpenCounty's catch, this neither rethrows nor sets hdCounty.Error.
                Log.writeLog("Error in SearchPage Method: " + x.Message + " StackTrace: " + x.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Looks up the summary table and copies its Parcel ID row into hdCounty.ParcelNumber,
        /// replacing the parcel number used for the search.
        /// </summary>
        private static void SummaryTable()
        {

            // FindElement is outside the per-row try, so a missing summary table throws to
            // ParcelPage instead of being logged here.
            var tableElement = chrome._driver.FindElement(By.XPath("//div[@class=\"bottom-grid bottom-text\"]/div/table"));
            var trEleInTableCollection = tableElement.FindElements(By.TagName("tr"));
            foreach (var row in trEleInTableCollection)
            {
                try
                {
                    if (row.Text.Contains(":"))
                    {
                        string key = row.Text.Split(':')[0].ToString();
                        if (key == "Parcel ID" && !string.IsNullOrEmpty(row.Text.Split(':')[1].ToString()))
                        {
                            // For a row "Parcel ID: 12-345", the key and colon are removed,
                            // leaving "12-345" after trimming.
                            string value = row.Text.ToString().Replace(key, "").Replace(":", "").Trim();
                            hdCounty.ParcelNumber = value;
                            chrome.HighlightElement(row);
                            break;
                        }
                    }

                    // When hdCounty already holds a parcel number, this test is true after the
                    // first row, so only a Parcel ID in that first row replaces it. With an empty
                    // number, the loop keeps going until a Parcel ID row is found.
                    if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                    {
                        break;
                    }
                }
                catch (Exception x)
                {
                    // Each row has its own try, so a row that throws is logged and the next row is
                    // still examined.
                    Log.writeLog("Error in SummaryTable Method: " + x.Message + " StackTrace: " + x.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// This reads the sketch area table. Living area rows are summed into SquareFeet, garage codes go
        /// into GarageList, and porch, patio and deck codes go into PorchDeckPatio as "kind,
        /// areasf". An error on any row stops the rest of the table.
        /// </summary>
        private static void BuildingAreaTypesTable()
        {
            // The table lookup is outside the try below, so a page with no sketch area table
            // throws out to ParcelPage and PermitsTable doesn't run.
            var tableElement = chrome._driver.FindElement(By.XPath("//div[@class=\"sketch-area-container\"]/div/table"));
            bool sketchAreaFound = false;
            try
            {
                var trEleInTableCollection = tableElement.FindElements(By.TagName("tr"));
				// Row 0 is never read; rows from index 1 on are treated as data.
				for (int rowNo = 1; rowNo < trEleInTableCollection.Count; rowNo++)
                {

                    var td = trEleInTableCollection[rowNo].FindElements(By.TagName("td"));

                    //cell values that repeat
                    //BAS==AREA UNDER AIR==Square Feet
                    //2S==AREA UNDER AIR==Square Feet
                    //FGR==Attached Garage
                    //UDG==Detached
                    //CAR==Carport
                    //FOP==Porch - Open
                    //FEP==Porch - Enclosed - 100%
                    //FSP==Porch - Screened
                    //PTO==Patio - Open
                    //WDK==Deck - Wood

                    string tdValue = td[0].Text.Trim();
                    // Column 0 holds the sketch code and column 2 the area. Both are read for
                    // every row before the switch, so any row with fewer than three cells throws.
                    string tdValue2 = td[2].Text.Trim();
                    switch (tdValue)
                    {
                        case "BAS":
                            infoBox.Update(browser.SafehWnd(), "Getting Square Foot Count", siteName);
                            // ParcelPage runs before this table, so SquareFeet may already hold
                            // the "Finished/Under Air (SF)" value. The first BAS or 2S row
                            // replaces that value, and each later row adds its area to it.
                            if (!sketchAreaFound)
                                hdCounty.SquareFeet = null;
                            sketchAreaFound = true;
                            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
                            {
                                // With rows BAS 1500 and 2S 600, the first row clears the earlier
                                // value and stores "1500", and the second adds 600 to give "2100".
                                // Convert.ToInt32 throws when its text is empty or not a whole
                                // number.
                                int _1stArea = Convert.ToInt32(CF.GetNumbersOnly(hdCounty.SquareFeet));
                                int _2ndArea = Convert.ToInt32(CF.GetNumbersOnly(td[2].Text.ToString().Trim()));

                                hdCounty.SquareFeet = (_1stArea + _2ndArea).ToString();
                            }
                            else
                            {
                                hdCounty.SquareFeet = CF.GetNumbersOnly(td[2].Text.ToString().Trim());
                            }

                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        // Shares sketchAreaFound with the BAS branch, so whichever of BAS or 2S
                        // comes first clears the earlier square footage and the other adds to it.
                        case "2S":
                            infoBox.Update(browser.SafehWnd(), "Getting Additional Square Feet Count", siteName);
                            if (!sketchAreaFound)
                                hdCounty.SquareFeet = null;
                            sketchAreaFound = true;
                            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
                            {
                                int _1stArea = Convert.ToInt32(CF.GetNumbersOnly(hdCounty.SquareFeet));
                                int _2ndArea = Convert.ToInt32(CF.GetNumbersOnly(td[2].Text.ToString().Trim()));

                                hdCounty.SquareFeet = (_1stArea + _2ndArea).ToString();
                            }
                            else
                            {
                                hdCounty.SquareFeet = CF.GetNumbersOnly(td[2].Text.ToString().Trim());
                            }

                            chrome.HighlightElement(td[0]);

                            chrome.HighlightElement(td[2]);
                            break;

                        case "FGR":
                        case "UFG":
                        case "GAA":
							infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", siteName);
                            // Each garage or carport row adds its own Garages entry, so two garage
                            // rows on the sketch give two entries. The area passes through
                            // CF.GetNumbersOnly, unlike the porch entries below, which keep the
                            // cell text as shown.
                            hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(td[2].Text),true));
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "UDG":
                        case "DGR":
                            infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", siteName);
                            hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(td[2].Text),true));
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "CAR":
                        case "CPAA":
                            infoBox.Update(browser.SafehWnd(), "Getting Carport Details", siteName);
                            hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(td[2].Text),true));
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "FOP":
                        case "OPAA":
                        case "OPAH":
                        case "XOPR":
                            infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", siteName);
                            // The entry is the label, a comma and a space, the raw cell text and
                            // "sf"; a cell "120" gives "Porch - Open, 120sf".
                            hdCounty.PorchDeckPatio.Add("Porch - Open, " + td[2].Text + "sf");
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "FEP":
                        case "CLPA":
                        case "CLPH":
                            infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", siteName);
                            // Enclosed porches from the sketch are labelled 100% here, while
                            // Translator labels entries built from EnclosedPorch as 50%.
                            hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100%, " + td[2].Text + "sf");
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "FSP":
                        case "SPAA":
                        case "SPAH":
                        case "XSPN":
                        case "APSA":
                        case "APSH":
                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", siteName);
                            hdCounty.PorchDeckPatio.Add("Porch - Screened, " + td[2].Text + "sf");
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "PTO":
                        case "PATH":
                        case "PATA":
                            infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);


                            hdCounty.PorchDeckPatio.Add("Patio - Open, " + td[2].Text + "sf");
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;

                        case "WDK":
                            infoBox.Update(browser.SafehWnd(), "Getting Wood Deck Details", siteName);

                            // Sketch decks are labelled "Deck - Wood", while Translator's entries
                            // built from Deck use "Wood Deck".
                            hdCounty.PorchDeckPatio.Add("Deck - Wood, " + td[2].Text + "sf");
                            chrome.HighlightElement(td[0]);
                            chrome.HighlightElement(td[2]);
                            break;
                        // Codes not listed above are ignored and add nothing to any field.
                        default:
                            break;
                    }

                }
            }
            catch (Exception x)
            {
                Log.writeLog("Error in BuildingAreaTypesTable Method: " + x.Message + " StackTrace: " + x.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Reads the extra features grid row by row. It sets the pool, spa, fireplace, patio and
        /// pool enclosure fields from rows whose first cell names a known feature.
        /// </summary>
        private static void ExtraFeaturesTable()
        {
            // FindElements returns an empty collection when the grid is absent, so the method then
            // does nothing and raises no exception.
            var elements = chrome._driver.FindElements(By.XPath("//div[@class=\"sfyi-grid\"]/table/tbody/tr"));

            foreach (var element in elements)
            {
                infoBox.Update(browser.SafehWnd(), "Checking For Extra Features", siteName);
                try
                {
                    // By.TagName("*") returns every descendant element in document order. Indexes
                    // 0, 1 and 2 therefore line up with the first three cells only while those
                    // cells contain no nested elements.
                    var childElements = element.FindElements(By.TagName("*"));
                    string _1stRow = childElements[0].Text.Trim();
                    string _2ndColRow = childElements[2].Text.Trim();


                    switch (_1stRow)
                    {
                        case "POOL CONCRETE":
                        case "RES POOL AVG":
                            infoBox.Update(browser.SafehWnd(), "Getting Pool Details", siteName);
                            // An area over 600 gives the large label, and exactly 600 gives the
                            // 300 - 600 label here. Translator recomputes the label from PoolSqFt
                            // with a cut-off of 599, so 600 ends up as large.
                            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(_2ndColRow)) > 600)
                                hdCounty.Pool = "Inground - large > 600 sq. ft.";
                            else
                                hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

                            hdCounty.PoolSqFt = CF.GetNumbersOnly(_2ndColRow);

                            chrome.HighlightElement(childElements[0]);
                            chrome.HighlightElement(childElements[2]);

                            // The pool and enclosure rows each check for the other, so
                            // PoolScreenedEnclosure is set whichever of the two rows comes first.
                            if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
                                hdCounty.PoolScreenedEnclosure = true;
                            break;

                        case "SPA":
                            infoBox.Update(browser.SafehWnd(), "Getting Spa Details", siteName);
                            hdCounty.HotTub = true;
                            chrome.HighlightElement(childElements[0]);
                            break;

                        case "FIREPLACE-C":
                            infoBox.Update(browser.SafehWnd(), "Getting Fireplace Details", siteName);
                            // The fireplace value comes from the second cell, not the third cell
                            // used for areas.
                            hdCounty.Fireplaces = childElements[1].Text;
                            chrome.HighlightElement(childElements[1]);
                            chrome.HighlightElement(childElements[0]);
                            break;

                        case "STONE/BRICK PATIO":
                        case "PATIO/INPUT":
                        case "PATIO B":
                            infoBox.Update(browser.SafehWnd(), "Getting Patio Details", siteName);
                            // Patios keeps the raw cell text; Translator later splits it on '*'
                            // and adds one "Patio - Open , ...sf" entry per part.
                            hdCounty.Patios = childElements[2].Text;
                            chrome.HighlightElement(childElements[0]);
                            chrome.HighlightElement(childElements[2]);
                            break;

                        default:
                            // Enclosure rows are matched by containment rather than exact text, so
                            // labels such as "POOLENCL AVG" are caught here.
                            if (childElements[0].Text.Contains("POOLENCL") || childElements[0].Text.Contains("POOLENCL AVG"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Pool Screened Enclosure Details", siteName);
                                hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(childElements[2].Text.Trim());
                                chrome.HighlightElement(childElements[0]);
                                chrome.HighlightElement(childElements[2]);

                                if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                    hdCounty.PoolScreenedEnclosure = true;
                            }
                            break;
                    }
                }
                catch (Exception x)
                {
                    Log.writeLog("Error in ExtraFeaturesTable Method: " + x.Message + " StackTrace: " + x.StackTrace, siteName);
                }
            }
        }

        /// <summary>
        /// Finds the first sale row with a usable price and stores its price and date; nothing is
        /// read when QRGlobals.ho.NewPurchase is "Yes".
        /// </summary>
        private static void SalesTable()
        {
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                try
                {
                    var Achrome = browser as AutomateChrome;
                    // The cast is checked for null, so a browser that isn't AutomateChrome makes
                    // this method do nothing.
                    if (Achrome != null)
                    {
                        var elements = Achrome._driver.FindElements(By.XPath("//div[@class=\"sale-grid\"]//table/tbody/tr"));

                        bool foundMatch = false;
                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Price and Purchase Date Details", siteName);
                        for (int i = 0; i < elements.Count; i++)
                        {
                            var childElements = elements[i].FindElements(By.TagName("*"));

                            for (int x = 0; x < childElements.Count; x++)
                            {
                                // Index 7 of the row's descendant elements is taken as the price
                                // and index 0 as the date. A row with fewer than eight descendants
                                // throws, and the catch below ends the whole sales read.
                                var purchasePriceCell = childElements[7];

                                if (!string.IsNullOrEmpty(purchasePriceCell.Text))
                                {
                                    string  cleanedPurchasePrice = CF.GetNumbersOnly(purchasePriceCell.Text); 

                                    // Only a price text longer than four characters counts.
                                    // "250000" (six characters) is used, while "100" is passed
                                    // over and the next row is tried.
                                    if (cleanedPurchasePrice.Length > 4)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Collecting Purchase Date Details", siteName);
                                        
                                        var purchaseDateCell = childElements[0];
                                        // The date text is split as "Mon D, YYYY". "Mar 5, 2019"
                                        // gives month "Mar", day "5" and year "2019", stored as
                                        // "03-5-2019", which Translator turns into "03/5/2019".
                                        // The day isn't zero-padded, and text with no comma or
                                        // space throws into the catch below.
                                        string month = purchaseDateCell.Text.Split(' ')[0].Trim();
                                        string day = purchaseDateCell.Text.Split(' ')[1].Split(',')[0].Trim();//remove comma
                                        string year = purchaseDateCell.Text.Split(',')[1].Trim();
                                        var convertMonth = ConvertMonth(month);

                                        hdCounty.PurchaseDate = convertMonth + "-" + day + "-" + year;
                                        hdCounty.PurchasePrice = cleanedPurchasePrice;

                                        Achrome.HighlightElement(purchaseDateCell);
                                        Achrome.HighlightElement(purchasePriceCell);
                                        foundMatch = true;

                                        break;
                                    }
                                }
                                else
                                {
                                    // An empty price cell ends this row, and the outer loop moves
                                    // to the next sale.
                                    break;
                                }
                            }

                            // Once a sale has been stored, later rows are not read, so the first
                            // qualifying row in table order wins.
                            if (foundMatch)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    Log.writeLog("Error in SalesTable Method: " + x.Message + " StackTrace: " + x.StackTrace, siteName);
                }

            }
        }

        /// <summary>
        /// Scans the permit grid for roof, electrical and plumbing permits and keeps the latest
        /// year found for each. The roof year goes to hdCounty and the other two to QRGlobals.ho.
        /// </summary>
        private static void PermitsTable()
        {
            infoBox.Update(browser.SafehWnd(), "Checking For Permits", siteName);

            try
            {
                var elements = chrome._driver.FindElements(By.XPath("//div[@class=\"permit-grid\"]/table/tbody/tr"));

                infoBox.Update(browser.SafehWnd(), "Collecting Permit Information", siteName);
                for (int i = 0; i < elements.Count; i++)
                {
                    var childElements = elements[i].FindElements(By.TagName("td"));

                    // Rows with fewer than three cells or an empty third cell are skipped; cell 1
                    // is the description matched below and cell 0 the date text.
                    if (childElements.Count > 2 && !string.IsNullOrEmpty(childElements[2].Text))
                    {
                        string value = childElements[1].Text.Trim(); 
                        string totalValue = childElements[0].Text.Trim();
                        // The year is the text after the first comma, so "Jun 3, 2015" gives
                        // "2015"; a date text with no comma throws, and the catch ends the permit
                        // read.
                        string year = totalValue.Split(',')[1].Trim();

                        // The description tests are case-sensitive and checked in this order, so a
                        // description containing both "Roof" and "Electric" counts only as a roof
                        // permit.
                        if (value.Contains("Roof"))
                        {
                            // The first roof permit stores its year text as is, and a later one
                            // compares whole numbers and keeps the larger, so existing "2010" and
                            // new "2018" give "2018". A value already in UpdateRoofYear before the
                            // run takes part in the comparison.
                            if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Roof Permit Details", siteName);

                                hdCounty.UpdateRoofYear = year;
                                chrome.HighlightElement(childElements[1]);
                                chrome.HighlightElement(childElements[2]);
                            }
                            else
                            {
                                int existingYear = Convert.ToInt32(hdCounty.UpdateRoofYear);
                                int newYear = Convert.ToInt32(CF.GetNumbersOnly(year));
                                if (existingYear > newYear)
                                {
                                    hdCounty.UpdateRoofYear = existingYear.ToString();
                                }
                                else
                                {
                                    hdCounty.UpdateRoofYear = newYear.ToString();
                                }

                                chrome.HighlightElement(childElements[1]);
                                chrome.HighlightElement(childElements[2]);
                            }
                        }
                        else if (value.Contains("Electric"))
                        {
                            // OpenCounty doesn't clear QRGlobals.ho.UpdateElectricalYear, so a
                            // year left from before this run is compared like one found here.
                            if (string.IsNullOrEmpty(QRGlobals.ho.UpdateElectricalYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Electrical Permit Details", siteName);

                                QRGlobals.ho.UpdateElectricalYear = year;
                                chrome.HighlightElement(childElements[1]);
                                chrome.HighlightElement(childElements[2]);
                            }
                            else
                            {
                                int existingYear = Convert.ToInt32(QRGlobals.ho.UpdateElectricalYear);
                                int newYear = Convert.ToInt32(CF.GetNumbersOnly(year));
                                if (existingYear > newYear)
                                {
                                    QRGlobals.ho.UpdateElectricalYear = existingYear.ToString();
                                }
                                else
                                {
                                    QRGlobals.ho.UpdateElectricalYear = newYear.ToString();
                                }

                                chrome.HighlightElement(childElements[1]);
                                chrome.HighlightElement(childElements[2]);
                            }
                        }
                        else if (value.Contains("Plumbing"))
                        {
                            // Same rule as the roof and electrical permits: the first year is
                            // stored as text, and later years keep the larger whole number.
                            if (string.IsNullOrEmpty(QRGlobals.ho.UpdatePlumbingYear))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Plumbing Permit Details", siteName);

                                QRGlobals.ho.UpdatePlumbingYear = year;
                                chrome.HighlightElement(childElements[1]);
                                chrome.HighlightElement(childElements[2]);
                            }
                            else
                            {
                                int existingYear = Convert.ToInt32(QRGlobals.ho.UpdatePlumbingYear);
                                int newYear = Convert.ToInt32(CF.GetNumbersOnly(year));
                                if (existingYear > newYear)
                                {
                                    QRGlobals.ho.UpdatePlumbingYear = existingYear.ToString();
                                }
                                else
                                {
                                    QRGlobals.ho.UpdatePlumbingYear = newYear.ToString();
                                }

                                chrome.HighlightElement(childElements[1]);
                                chrome.HighlightElement(childElements[2]);
                            }
                        }
                    }

                }
            }
            catch (Exception x)
            {
                Log.writeLog("Error in PermitsTable Method: " + x.Message + " StackTrace: " + x.StackTrace, siteName);
            }
        }

        /// <summary>
        /// Turns the raw page text in hdCounty into fixed labels and fills defaults for fields left
        /// empty. Steps that read other fields depend on earlier steps having run first; for
        /// example, the construction branches test Stories after it has been normalized.
        /// </summary>
        private static void Translator()
        {
            //roof shape translation
            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // Upper-cased and trimmed for the match; unlisted shapes keep their original text.
                switch (hdCounty.RoofShape.ToUpper().Trim())
                {
                    case "ALL GABLE, NO HIP FACES":
                        hdCounty.RoofShape = "Gable";
                        break;
                    case "HIP ROOF":
                        hdCounty.RoofShape = "Hip";
                        break;
                    default:
                        
                        break;
                }
            }

            // Only null becomes "USE BING"; an empty string is left empty.
            if (hdCounty.RoofShape == null)
                hdCounty.RoofShape = "USE BING";

            //wall height translation
            if (!string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                // WallHeight isn't read from the page anywhere in this class, so this sees only a
                // value already on hdCounty; "STD" and an empty value both end as "8".
                switch (hdCounty.WallHeight)
                {
                    case "STD":
                        hdCounty.WallHeight = "8";
                        break;
                    default:
                        break;
                }
            }
            if (string.IsNullOrEmpty(hdCounty.WallHeight))
            {
                hdCounty.WallHeight = "8";
            }

            //foundation translation
            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // The three tests are independent and work on the original text, so a later match
                // overwrites an earlier one: text holding both "SLAB" and "CONCRETE PIERS" ends as
                // "Piers (elevated)".
                string value = hdCounty.FoundationType.Trim();
                if (value.Contains("MONOLITHIC"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (value.Contains("SLAB") || value.Contains("N/A") || value.Contains("CONTINUOUS WALL"))
                {
                    hdCounty.FoundationType = "Slab";
                }
                if (value.Contains("CONCRETE PIERS"))
                {
                    hdCounty.FoundationType = "Piers (elevated)";
                }
            }


            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                string[] values = new string[0];
                // The label may be part of the text, so it is removed before splitting.
                if (hdCounty.Flooring.Contains("Primary Floors:"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("Primary Floors:", "").Trim();
                }
                // When the text holds both ';' and '/', each '/' becomes '*' and each ';' becomes
                // '/'. The rewritten text is then split on '/', so "CERA/CLAY;CARPET" gives
                // "CERA*CLAY" and "CARPET", which are listed cases.
                if (hdCounty.Flooring.Contains(";") && hdCounty.Flooring.Contains("/"))
                {
                    hdCounty.Flooring = hdCounty.Flooring.Replace("/", "*").Trim();
                    hdCounty.Flooring = hdCounty.Flooring.Replace(";", "/");
                    values = hdCounty.Flooring.Split('/');
                    
                }
                else if (hdCounty.Flooring.Contains(";"))
                {
                    // With one kind of separator, the text is split on it directly; "CARPET;TILE"
                    // gives two parts.
                    values = hdCounty.Flooring.Split(';');
                }
                else if (hdCounty.Flooring.Contains("/"))
                {
                    values = hdCounty.Flooring.Split('/');
                }
                else if (hdCounty.Flooring.Contains("-"))
                {
                    values = hdCounty.Flooring.Split('-');
                }

                // Parts share the floor evenly by count: one part gives 100, two give 50 each and
                // three give 33 each. With four or more parts, matching materials are left unset.
                // Text with no separator leaves values empty and goes to the single value branch
                // below.
                if (values.Length > 0)
                {
                    foreach (string value in values)
                    {
                        switch (value.Trim().ToUpper())
                        {
                            case "WOOD":
                            case "HARDWOOD":
                            case "PLK":
                            case "MIN PLYWD":
                                if (values.Length == 1)
                                    hdCounty.Hardwood = "100";
                                else if (values.Length == 2)
                                    hdCounty.Hardwood = "50";
                                else if (values.Length == 3)
                                    hdCounty.Hardwood = "33";
                                break;
                            case "CARPET":
                                if (values.Length == 1)
                                    hdCounty.Carpet = "100";
                                else if (values.Length == 2)
                                    hdCounty.Carpet = "50";

                                else if (values.Length == 3)
                                    hdCounty.Carpet = "33";
                                break;
                            case "TILE":
                            case "CERA*CLAY":
                            case "CERA":
                            case "CERMC":
                            case "CERAMIC":
                                if (values.Length == 1)
                                    hdCounty.Tile = "100";
                                else if (values.Length == 2)
                                    if (values[1] == "Ceramic")
                                    {
                                        // For two parts where the second is exactly "Ceramic"
                                        // (before upper-casing), tile gets 100 instead of 50, so
                                        // "TILE/Ceramic" sets Tile to 100 from both parts.
                                        hdCounty.Tile = "100";
                                    }
                                    else
                                        hdCounty.Tile = "50";

                                else if (values.Length == 3)
                                    hdCounty.Tile = "33";
                                break;
                            case "VINYL":
                            case "SHT VINYL":
                            case "VINYL TILE":
                                if (values.Length == 1)
                                    hdCounty.Vinyl = "100";
                                else if (values.Length == 2)
                                    hdCounty.Vinyl = "50";
                                else if (values.Length == 3)
                                    hdCounty.Vinyl = "33";
                                break;
                            case "TERRAZZO":
                                if (values.Length == 1)
                                    hdCounty.Terrazzo = "100";
                                else if (values.Length == 2)
                                    hdCounty.Terrazzo = "50";
                                else if (values.Length == 3)
                                    hdCounty.Terrazzo = "33";
                                break;
                            case "LAMINATE":
                            case "WOOD LAMINATE":
                            case "WOOD LAMN":
                                if (values.Length == 1)
                                    hdCounty.Laminate = "100";
                                else if (values.Length == 2)
                                    hdCounty.Laminate = "50";
                                else if (values.Length == 3)
                                    hdCounty.Laminate = "33";
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    //single value
                    switch (hdCounty.Flooring.ToUpper())
                    {
                        // The whole text is matched upper-cased but not trimmed, so surrounding
                        // spaces stop a match.
                        case "WOOD":
                        case "HARDWOOD":
                        case "PLK":
                        case "MIN PLYWD":
                            hdCounty.Hardwood = "100";
                            break;
                        case "CARPET":
                            hdCounty.Carpet = "100";
                            break;
                        case "TILE":
                        case "CERA*CLAY":
                        case "CERA":
                        case "CERMC":
                            hdCounty.Tile = "100";
                            break;
                        case "VINYL":
                        case "SHT VINYL":
                        case "VINYL TILE":
                            hdCounty.Vinyl = "100";
                            break;
                        case "TERRAZZO":
                            hdCounty.Terrazzo = "100";
                            break;
                        case "LAMINATE":
                        case "WOOD LAMINATE":
                        case "WOOD LAMN":
                            hdCounty.Laminate = "100";
                            break;
                        default:
                            break;
                    }

                }
            }

            //structure type
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // Text containing "EXCEPT SFR" is cut down to "SFR", which the switch below maps
                // to Single Family.
                if (hdCounty.StructureType.Contains("EXCEPT SFR"))
                    hdCounty.StructureType = "SFR";

                hdCounty.StructureType = hdCounty.StructureType.Trim();
                // Matching is exact and case-sensitive after trimming. Unlisted types and the
                // multi-family ones keep their text, and Families and UnitsInBuilding are set only
                // for the types that fix them.
                switch (hdCounty.StructureType)
                {
                    case "SGI PILING":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        // Setting FoundationType here means the "Slab" default at the end of
                        // Translator doesn't apply to piling houses.
                        hdCounty.FoundationType = "Piers (elevated)";
                        break;
                    case "HB":
                    case "HC":
                    case "HC-":
                    case "Single Family / 0100":
                    case "SINGLE FAM":
                    case "SFR EXCEPT":
                    case "SFR":
                    case "SFG":
                    case "SINGLE FAMILY":
                    case "SINGLE FAM (000100)":
                    case "000100":
                    case "000900":
                    case "SINGLE":
                    case "SFAV":
                        hdCounty.StructureType = "Single Family";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "MOBILE HME":
                    case "MOBILE":
                        hdCounty.StructureType = "Mobile Home";
                        hdCounty.Families = "1";
                        hdCounty.UnitsInBuilding = "1";
                        break;
                    case "MULTI FAM":
                    case "MULTI-FAMI (000800)":
                        break;
                    case "XXXXXX":
                        hdCounty.StructureType = "Duplex";
                        hdCounty.UnitsInBuilding = "2";
                        hdCounty.Families = "2";
                        break;
                    case "CONDOMINIA (000400)":
                    case "CONDO HGH":
                    case "CONDO":
                        hdCounty.StructureType = "Condo";
                        break;

                    case "TOWNHOUSE":
                        hdCounty.StructureType = "Townhouse (End Unit)";
                        hdCounty.UnitsInBuilding = "1";
                        hdCounty.Families = "1";
                        break;
                }
            }

            //square feet//
            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                // Only values with a comma are passed through CF.GetNumbersOnly; a sketch total
                // built from BAS and 2S rows is already a plain number.
                if (hdCounty.SquareFeet.Contains(","))
                {
                    hdCounty.SquareFeet = CF.GetNumbersOnly(hdCounty.SquareFeet);
                }
            }

            //convert 1 Story or 1 Story 7x17 Pg to just 1
            //convert 2 Stories or 2 Stories 7x17 Px to just 2
            //Convert 1 Story+LFT or 1 Story 7x17 Pg to just 1
            //Convert 2 Story+LFT or1 2 Stories 7x17 Pg to just 2
            if (!string.IsNullOrEmpty(hdCounty.Stories))
            {
                if (hdCounty.Stories.Contains(" Story"))
                {
                    // Removes " Story", so "1 Story" becomes "1"; text such as "2 Stories" doesn't
                    // contain " Story" and is left as read.
                    hdCounty.Stories = hdCounty.Stories.Replace(" Story", "").Trim();
                }

                // Removes every ".0", so "2.0" becomes "2"; "1.5" has no ".0" and stays "1.5",
                // which the garage step below tests for.
                hdCounty.Stories = hdCounty.Stories.Replace(".0", "");
            }

            //roof covering
            if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
            {
                // Trimmed and upper-cased for the match; unlisted coverings keep their text as
                // read from the Roof Cover row.
                switch (hdCounty.RoofMaterial.Trim().ToUpper())
                {
                    case "DIMEN/TIMB":
                        hdCounty.RoofMaterial = "Wood Shingle";
                        break;
                    case "DIM SHINGLE":
                    case "SHINGLE":
                    case "ASP/COM SH":
                    case "ASPHALT OR COMPOSITION SHINGLE":
                    case "COMP SHNGL":
                    case "COMP HEAVY":
                    case "COMP SHNGL; .":
                        hdCounty.RoofMaterial = "Composite Shingle";
                        break;
                    case "MINIMUM":
                        hdCounty.RoofMaterial = "USE BING";
                        break;
                    case "CONC. TILE":
                    case "CONC TILE":
                    case "CONCRETE TILE FLAT OR BARREL":
                        hdCounty.RoofMaterial = "Tile-Concrete";
                        break;
                    case "RIB METAL":
                    case "ENAMELED METAL":
                    case "MODULAR MT":
                    case "MODERN TIN":
                    case "100% PAINTED METAL":
                    case "METAL ROOF":
                    case "TIN":
                    case "METAL":
                        hdCounty.RoofMaterial = "Metal";
                        break;
                    case "BUILT-UP; MODULAR MT":
                        hdCounty.RoofMaterial = "Tar and Gravel";
                        break;
                    case "ANOD GALV":
                        hdCounty.RoofMaterial = "Other";
                        break;
                    default:
                        
                        break;
                }
            }
            // These defaults run before the construction and garage steps, which test Stories for
            // "2", "1" and "1.5"; an empty string is not defaulted.
            if (hdCounty.Stories == null)
                hdCounty.Stories = "1";

            if (hdCounty.Stories == "0")
                hdCounty.Stories = "1";

            ////construction translation
            if (hdCounty.Construction != null)
            {
                 
                // Only the first matching branch applies, so the order of these tests decides the
                // result. For example, text containing "AVERAGE" or "AVG" but no stucco or brick
                // wording reaches the branch that clears both fields. Whatever branch
                // matches overwrites ConstructionType, including any "/secondary" text added while
                // reading the page.
                hdCounty.Construction = hdCounty.Construction.ToUpper(); if (hdCounty.Construction.Contains("BD/BTN ABV") || hdCounty.Construction.Contains("BD/BTN AVG") || hdCounty.Construction.Contains("WD FRM/PNL (08)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }
                else if (hdCounty.Construction.Contains("WALL BOARD") || hdCounty.Construction.Contains("WOOD (UNSPECIFIED)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if (hdCounty.Construction.Contains("VINYL"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if ((hdCounty.Construction.Contains("AVERAGE") || hdCounty.Construction.Contains("AVG")) && !hdCounty.Construction.Contains("STUCCO") && !hdCounty.Construction.Contains("BRICK") && !hdCounty.Construction.Contains("BRK"))
                {
                    hdCounty.ConstructionType = "";
                    hdCounty.Construction = "";
                }
                else if (hdCounty.Construction.Contains("BD/BATTEN AND 10% FACE BRICK") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 67% - Frame 33%";
                }
                else if (hdCounty.Construction.Contains("AL SIDING"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Aluminum Siding";
                }
                else if (hdCounty.Construction.Contains("ALUM/VINYL") || hdCounty.Construction.Contains("VINYL SIDING (28)") || hdCounty.Construction.Contains("VINYL SIDE (52)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                }
                else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE") || hdCounty.Construction.Contains("SINGLE SID (04)"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame";
                }
                else if (hdCounty.Construction.Contains("CONCRE SID") || hdCounty.Construction.Contains("CON.STUCCO") || hdCounty.Construction.Contains("CB STUCCO"))
                {
                    // Text such as "CB STUCCO (17)" matches here first, so the later stucco branch
                    // that lists the same text is reached only by text without these words.
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";

                }
                else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";

                }
                else if(hdCounty.Construction.Contains("COMMON BRK")) 
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Solid Brick";
                }
                else if (hdCounty.Construction.Contains("STUCCO") && hdCounty.Construction.Contains("CONCRETE BLOCK") || hdCounty.Construction.Contains("CONC BLOCK")
                    || hdCounty.Construction.Contains("CON.STUCCO") || hdCounty.Construction.Contains("CB STUCCO; STONE") || hdCounty.Construction.Contains("CB STUCCO (17)"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                }
                else if (hdCounty.Construction.Contains("W/F STUCCO"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                }

                else if (hdCounty.Construction.Contains("REAL STONE"))
                {
                    // This branch sets only Construction, so ConstructionType keeps whatever was
                    // read, including any "/" secondary wall text.
                    hdCounty.Construction = "Solid Stone";
                }
                else if (hdCounty.Construction.Contains("WD FR STUC"))
                {
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                }
                else if (hdCounty.Construction.Contains("CONCRETE") && !hdCounty.Construction.Contains("STUCCO") || hdCounty.Construction.Contains("CONC BLOCK (15)"))
                {
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                }
                else if (hdCounty.Construction.Contains("WOOD"))
                    hdCounty.ConstructionType = "Frame";
                else if (hdCounty.Construction.Contains("ABOVE AVERAGE") && hdCounty.Stories == "2")
                {
                    hdCounty.ConstructionType = "Mixed Masonry-Frame";
                    hdCounty.Construction = "Masonry 75% - Frame 25%";
                }
            }
            //pool
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";

            // With neither a pool label nor a pool area, Pool has just become "None". With an area
            // present, the label is recomputed from PoolSqFt, replacing the one chosen in
            // ExtraFeaturesTable.
            if (hdCounty.PoolSqFt != null && hdCounty.Pool != "None")
            {
                // Each character is taken as a decimal digit: "750" gives 7, then 75, then 750,
                // which is over 599 and selects the large label.
                int numbers = 0;
                foreach (char c in hdCounty.PoolSqFt)
                {
                    numbers *= 10;
                    numbers += c - '0';
                }
                if (numbers > 599)
                {

                    hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
                else
                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
            }

            // A pool label with no area is given the large label.
            if (hdCounty.PoolSqFt == null && hdCounty.Pool != "None")
                hdCounty.Pool = "Inground - large > 600 sq. ft.";


            // A recorded enclosure area and a pool area together set the flag, even when the extra
            // features rows didn't set it.
            if (!string.IsNullOrEmpty(hdCounty.ScreenedEnclosureSquareFeet) && !string.IsNullOrEmpty(hdCounty.PoolSqFt))
            {
                hdCounty.PoolScreenedEnclosure = true;
            }
            //garage
            if (!string.IsNullOrEmpty(hdCounty.Garage))
            {
                // hdCounty.Garage isn't filled anywhere in this class. Its codes are tested in
                // this order, so text holding "GDF" is Detached even if it also holds another
                // code.
                if (hdCounty.Garage.Contains("GDF"))
                {
                    hdCounty.GarageType1 = "Detached";
                }
                else if (hdCounty.Garage.Contains("GAF"))
                {
                    hdCounty.GarageType1 = "Attached";
                }
                else if (hdCounty.Garage.Contains("CAR"))
                {
                    hdCounty.GarageType1 = "Carport";
                }
                else if (hdCounty.Garage.Contains("UFG") || hdCounty.Garage.Contains("FGR"))
                {
                    // For UFG or FGR, a one or one-and-a-half story house gives Attached and any
                    // other story count gives "Built in"; Stories "2" therefore gives "Built in".
                    if ((!string.IsNullOrEmpty(hdCounty.Stories) && hdCounty.Stories == "1") || hdCounty.Stories == "1.5")
                    {
                        hdCounty.GarageType1 = "Attached";
                    }
                    else
                    {
                        hdCounty.GarageType1 = "Built in";
                    }
                }

                //if there is a garage but there are no square feet, leave selector as its The SalesForce code will repopulate selectors as needed
                if (string.IsNullOrEmpty(hdCounty.GarageSqFt) && string.IsNullOrEmpty(hdCounty.GarageType1))
                {
                    hdCounty.GarageType1 = "USE APPRAISER SKETCH";
                }
            }
            //porch translation
            if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
            {
             
                    if (hdCounty.OpenPorch.Contains("*"))
                    {
                        // Parts are split on '*', and each non-empty part becomes its own entry,
                        // so "100*200" adds "Porch - Open , 100sf" and "Porch - Open , 200sf".
                        // Translator's entries use " , " spacing, unlike the ", " entries from the
                        // sketch table.
                        string[] porches = hdCounty.OpenPorch.Trim().Split('*');
                        foreach (var porch in porches)
                        {
                            if (!string.IsNullOrEmpty(porch) && porch != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + porch + "sf");
                            }
                        }
                    }
                    else
                    {
                        string porch = hdCounty.OpenPorch;
                        // A value with no '*' is added whole, with no space between the comma and
                        // the area.
                        hdCounty.PorchDeckPatio.Add("Porch - Open ," + porch.ToString() + "sf");
                    }
             
            }

            if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
            {
               
                    if (hdCounty.ScreenedPorch.Contains("*"))
                    {
                        string[] porches = hdCounty.ScreenedPorch.Trim().Split('*');
                        foreach (var porch in porches)
                        {
                            if (!string.IsNullOrEmpty(porch) && porch != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + porch + "sf");
                            }
                        }
                    }
                    else
                    {
                        string porch = hdCounty.ScreenedPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + porch.ToString() + "sf");
                    }
              
            }

            if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
            {
               
                    if (hdCounty.EnclosedPorch.Contains("*"))
                    {
                        string[] porches = hdCounty.EnclosedPorch.Trim().Split('*');
                        foreach (var porch in porches)
                        {
                            if (!string.IsNullOrEmpty(porch) && porch != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + porch + "sf");
                            }
                        }
                    }
                    else
                    {
                        string porch = hdCounty.EnclosedPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% ," + porch.ToString() + "sf");
                    }
               
            }

            if (!string.IsNullOrEmpty(hdCounty.Patios))
            {
              
                    if (hdCounty.Patios.Contains("*"))
                    {
                        // Patios is the only one of these porch, patio and deck fields set in this
                        // class, from the extra features grid; the others hold whatever hdCounty
                        // already had.
                        string[] porches = hdCounty.Patios.Trim().Split('*');
                        foreach (var porch in porches)
                        {
                            if (!string.IsNullOrEmpty(porch) && porch != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Patio - Open , " + porch + "sf");
                            }
                        }
                    }
                    else
                    {
                        string porch = hdCounty.Patios;
                        hdCounty.PorchDeckPatio.Add("Patio - Open , " + porch.ToString() + "sf");
                    }
               
            }
            if (!string.IsNullOrEmpty(hdCounty.Deck))
            {
               
                    if (hdCounty.Deck.Contains("*"))
                    {
                        string[] porches = hdCounty.Deck.Trim().Split('*');
                        foreach (var porch in porches)
                        {
                            if (!string.IsNullOrEmpty(porch) && porch != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Wood Deck , " + porch + "sf");
                            }
                        }
                    }
                    else
                    {
                        string porch = hdCounty.Deck;
                        hdCounty.PorchDeckPatio.Add("Wood Deck , " + porch.ToString() + "sf");
                    }
               
            }

            // Fireplaces keeps the raw cell text when the grid had a fireplace row; only an empty
            // value becomes "None".
            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            if (!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // Every '-' becomes '/', turning SalesTable's "03-5-2019" into "03/5/2019".
                if (hdCounty.PurchaseDate.Contains("-"))
                    hdCounty.PurchaseDate = hdCounty.PurchaseDate.Replace('-', '/').Trim();
               
            }

            if (!string.IsNullOrEmpty(hdCounty.PurchasePrice))
            {
                // The '$' becomes a space that Trim removes, a comma leads to CF.GetNumbersOnly,
                // and ".00" is cut, so "$250000.00" ends as "250000".
                if (hdCounty.PurchasePrice.Contains("$"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace('$', ' ').Trim();
                if (hdCounty.PurchasePrice.Contains(","))
                    hdCounty.PurchasePrice = CF.GetNumbersOnly(hdCounty.PurchasePrice);
                if (hdCounty.PurchasePrice.Contains(".00"))
                    hdCounty.PurchasePrice = hdCounty.PurchasePrice.Replace(".00", "");
            }

            if (!string.IsNullOrEmpty(hdCounty.QualityGrade))
            {
                // Only the exact values "Avg" and "High" are mapped; other grades, taken from the
                // text after the dash in the Quality row, keep their text.
                switch (hdCounty.QualityGrade)
                {
                    case "Avg":
                        hdCounty.QualityGrade = "Standard";
                        break;
                    case "High":
                        hdCounty.QualityGrade = "Above Average";
                        break;
                    default:
                        break;
                }
            }

            if (string.IsNullOrEmpty(hdCounty.Fireplaces))
                hdCounty.Fireplaces = "None";

            // An empty pool label also clears the enclosure flag.
            if (string.IsNullOrEmpty(hdCounty.Pool))
            {
                hdCounty.Pool = "None";
                hdCounty.PoolScreenedEnclosure = false;
            }

            // Empty only when neither the A/C % row nor the Heated % row set it; in that case the
            // field is set to "Yes".
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";

            // Applied last, so the piling mapping above and any foundation text already present
            // take priority over this default.
            if (string.IsNullOrEmpty(hdCounty.FoundationType))
                hdCounty.FoundationType = "Slab";

        }

        /// <summary>
        /// Replaces every " Saint " with " St " and trims only in that case; other addresses are
        /// returned unchanged. A null address throws here, which SearchPage's catch logs.
        /// </summary>
        private static string CheckStreetName(string streetAddress)
        {
            if (streetAddress.Contains(" Saint "))
            {
                return streetAddress.Replace(" Saint ", " St ").Trim();
            } else return streetAddress;
        }
        
        /// <summary>
        /// Maps three-letter English month abbreviations, matched case-sensitively, to two-digit
        /// numbers. Anything else is returned unchanged, so "March" would give "March-5-2019".
        /// </summary>
        private static string ConvertMonth(string month)
        {
            switch (month)
            {
                case "Jan":
                    return "01";
                case "Feb":
                    return "02";
                case "Mar":
                    return "03";
                case "Apr":
                    return "04";
                case "May":
                    return "05";
                case "Jun":
                    return "06";
                case "Jul":
                    return "07";
                case "Aug":
                    return "08";
                case "Sep":
                    return "09";
                case "Oct":
                    return "10";
                case "Nov":
                    return "11";
                case "Dec":
                    return "12";
                default:
                    return month;
            }
        }
    }
}
