/*
 * Drives a browser through the Marion County property appraiser site to find one property, copy
 * its details into the shared hdCounty record, and then rewrite the site's raw codes into the
 * program's own wording. NavigatePropertyAppraiser checks which page is showing and runs the
 * welcome, search and property-page steps in that order, running each step only if its marker
 * element is present. The search uses the parcel number when one is set and the address otherwise;
 * it opens a single match itself and leaves a choice among several matches to the user.
 * PropertyPage then calls a series of readers, each of which finds a labelled block or table by
 * its header text, stores raw values in hdCounty and highlights what it read.
 * CountySpecificTranslator maps those raw values into the labels used elsewhere. Most of the page
 * reading runs only when the browser is the AutomateChrome wrapper.
 */
using System;
using System.Collections.ObjectModel;
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed class T_CountyMarion : WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// County name reported by this appraiser class.
        /// </summary>
        public override string CountyName
        {
            get => "Marion";
        }

        public string buildings { get; set; }
        public string structures { get; set; }
        public string areas { get; set; }

        string propertyCardUrl;
        IWebElement IFrame;

        /*****************************************************************
         * Constructor for the class.
         * 
         * PARMAMETERS: 
         * - C:  the Client for selected record
         * - HDCounty: the HomeDetails for subject
         * RETURNS: void
         * *****************************************************************/
        public T_CountyMarion(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        /*****************************************************************
         * Returns the Create Site URL
         * 
         * PARMAMETERS: void
         * RETURNS: string
        *****************************************************************/
        protected override string GetCreateSiteURL()
        {
            // Start page for the appraiser site; the navigation below expects its menu, search
            // form and property page to be reachable from here.
            return "https://www.pa.marion.fl.us/";
        }

        /*****************************************************************
         * Goes through each web page to get the data and store it in
         * member variables.
         * 
         * PARMAMETERS: void
         * RETURNS: void
         *****************************************************************/
        public override void NavigatePropertyAppraiser()
        {
            // Each step runs only if its page element exists. This lets navigation pick up from
            // whichever page is showing: if the site opens directly on the search form, the
            // welcome step is skipped.
            if (browser.LinkByIdExists("MCPAMaster_ASPxMenu1_DXI3_T"))
                WelcomePage();

            // Short pause so the page loaded by the previous step can render before the next
            // element check.
            CF.WaitUsingTicks(1);
            
            // The "search by parcel" radio button marks the search form; FindHome picks the parcel
            // or address option itself.
            if (browser.RadioButtonByIdExists("MCPAMaster_MCPAContent_rblSearchBy_2"))
                FindHome();


            CF.WaitUsingTicks(1);


            // The "prc" div marks an open property page. If the search ended on a list of several
            // matches or on the no-data warning, the page readers are not run.
            if (browser.DivByIdExists("prc"))
                PropertyPage();
        }

        /*****************************************************************
        * Some Counties will have some extra 
        * messages or instrucitons for users.
        * Display them here as a dialog window.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        public override void DisplayInformationalMessage()
        {
        }

        /// <summary>
        /// Rewrites the raw site values that the readers stored in hdCounty into the program's
        /// standard labels. Values that match no rule are left exactly as read. The method returns
        /// true in every path.
        /// </summary>
        protected override bool CountySpecificTranslator()
        {
            if (!string.IsNullOrEmpty(hdCounty.StructureType))
            {
                // "SFR" is tested first and as a substring, so any structure text containing it
                // counts as single family, including the longer "1F - SFR- 01 FAMILY RESID" form;
                // the condo branch is reached only when "SFR" is absent.
                if (hdCounty.StructureType.Contains("SFR") || hdCounty.StructureType.Contains("1F - SFR- 01 FAMILY RESID"))
                {
                    hdCounty.StructureType = "Single Family";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                }
                else if(hdCounty.StructureType.Contains("CR - RESIDENTIAL"))
                {
                    hdCounty.StructureType = "Condo";
                    hdCounty.Families = "1";
                    hdCounty.UnitsInBuilding = "1";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.SquareFeet))
            {
                try
                {
                    int myTotal = 0;
                    // A square-foot value may hold several parts joined by '*'; their sum is
                    // stored. For example "1500*300" becomes "1800". Empty parts and parts
                    // CF.IsInteger rejects are skipped, so text with no usable part becomes "0".
                    string[] myValues = hdCounty.SquareFeet.Split('*');
                    for (int i = 0; i < myValues.Length; i++)
                    {
                        // Convert.ToInt16 throws on a part above 32767. The catch below then keeps
                        // SquareFeet as its original text instead of a partial sum.
                        if (!string.IsNullOrEmpty(myValues[i]) && CF.IsInteger(myValues[i]))
                            myTotal += Convert.ToInt16(myValues[i]);
                    }
                    hdCounty.SquareFeet = myTotal.ToString();
                }
                catch
                {

                }
            }

            // Pool holds the raw site code (EPA, EPB or EPC) from GetMiscImprovements. These codes,
            // and values containing "POOL", are turned into a size band here.
            if (!string.IsNullOrEmpty(hdCounty.Pool) && hdCounty.Pool != "None")
            {
                // The area stays 0 when PoolSqFt is empty or not an integer, which puts the pool
                // in the smaller band below.
                int myPoolArea = 0;
                if (!string.IsNullOrEmpty(hdCounty.PoolSqFt) && CF.IsInteger(hdCounty.PoolSqFt))
                    myPoolArea = Convert.ToInt16(hdCounty.PoolSqFt);

                if (hdCounty.Pool.Contains("POOL") || hdCounty.Pool == "EPA" || hdCounty.Pool == "EPB" || hdCounty.Pool == "EPC")
                {
                    // Areas of 600 or less, including the 0 used when no area was read, give the
                    // 300–600 band. For example "450" gives the smaller band and "800" gives
                    // "Inground - large > 600 sq. ft.".
                    if (myPoolArea <= 600)
                        hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                    else
                        hdCounty.Pool = "Inground - large > 600 sq. ft.";
                }
            }

            if (!string.IsNullOrEmpty(hdCounty.FoundationType))
            {
                // Both "SLAB" and "BLK" foundation text map to Slab; any other foundation text
                // stays as read.
                if (hdCounty.FoundationType.Contains("SLAB") || hdCounty.FoundationType.Contains("BLK"))
                    hdCounty.FoundationType = "Slab";
            }

            if (!string.IsNullOrEmpty(hdCounty.Flooring))
            {
                // Only the first match in the order carpet, hardwood, tile is set to 100. Flooring
                // that names both carpet and tile marks only Carpet.
                if (hdCounty.Flooring.Contains("CARPET"))
                    hdCounty.Carpet = "100";

                else if (hdCounty.Flooring.Contains("HARDWD"))
                    hdCounty.Hardwood = "100";

                else if (hdCounty.Flooring.Contains("TILE"))
                    hdCounty.Tile = "100";
            }

            // The construction text must match a whole site label exactly. An unlisted or null
            // value skips every case, and ConstructionType keeps its raw text while Construction
            // is left unset.
            switch (hdCounty.ConstructionType)
            {
                case "24 - CONC BLK-PAINT":
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block";
                    break;
                case "34 - WD FRAME-STUCO":
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Frame - Stucco";
                    break;
                case "32 - CONC BLK-STUCO":
                    hdCounty.ConstructionType = "Masonry";
                    hdCounty.Construction = "Concrete Block - Stucco";
                    break;
                case "38 - WD SIDING-SHTG":
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Wood Siding";
                    break;
                case "29 - VINYL SIDING":
                    hdCounty.ConstructionType = "Frame";
                    hdCounty.Construction = "Vinyl Siding";
                    break;
            }

            if (!string.IsNullOrEmpty(hdCounty.RoofShape))
            {
                // A roof that names both GABLE and HIP matches neither branch and keeps its raw
                // text, as does one that names neither.
                if (hdCounty.RoofShape.Contains("GABLE") && !hdCounty.RoofShape.Contains("HIP"))
                    hdCounty.RoofShape = "Gable";
               else if (hdCounty.RoofShape.Contains("HIP") && !hdCounty.RoofShape.Contains("GABLE"))
                    hdCounty.RoofShape = "Hip";
            }

            // Each material has a case with and without a numeric prefix. The roof readers drop
            // the first three characters of the field, so "08 FBRGLASS SHNGL" arrives as "FBRGLASS
            // SHNGL", and both forms give Composite Shingle.
            switch(hdCounty.RoofMaterial)
            {
                case "08 FBRGLASS SHNGL":
                case "FBRGLASS SHNGL":
                    hdCounty.RoofMaterial = "Composite Shingle";
                    break;
                case "22 CONCRETE TILE":
                case "CONCRETE TILE":
                    hdCounty.RoofMaterial = "Tile-Concrete";
                    break;
                case "24 CLAY TILE":
                case "CLAY TILE":
                    hdCounty.RoofMaterial = "Tile";
                    break;
            }

            // A missing fireplace value is treated the same as a count of "0" and stored as None.
            if (string.IsNullOrEmpty(hdCounty.Fireplaces) || hdCounty.Fireplaces == "0")
            {
                hdCounty.Fireplaces = "None";
            }

            // Only a two-part month/year date is changed. It becomes month/01/year, with a
            // two-digit year widened so it is not in the future. For example, "05/98" becomes "05/01/1998"
            // and "03/12" becomes "03/01/2012". Dates with any other number of parts stay as read.
            if(!string.IsNullOrEmpty(hdCounty.PurchaseDate))
            {
                // GetSales copies the date cell text as it appears. Only a value with exactly one
                // '/' goes into the month/year branch below.
                string[] myDate = hdCounty.PurchaseDate.Split('/');
                if(myDate.Length == 2)
                {
                    if(myDate[1].Length == 2)
                    {
                        string yearPrefix = myDate[1].Substring(0, 1);
                        // Two-digit years up to the current year are taken as 2000s. Anything else is
                        // taken as 1900s.
                        if (int.TryParse(myDate[1], out int myYear) && myYear <= DateTime.Now.Year % 100)
                            myDate[1] = "20" + myDate[1];
                        else
                            myDate[1] = "19" + myDate[1];
                    }
                    // The month part is kept as read, so "5/98" becomes "5/01/1998" with no zero
                    // padding.
                    hdCounty.PurchaseDate = myDate[0] + "/01/" + myDate[1];
                }
            }

            if(!string.IsNullOrEmpty(hdCounty.QualityGrade))
            {
                // Only the average grade is translated; any other grade text stays as read.
                switch (hdCounty.QualityGrade)
                {
                    case "600 - AVERAGE":
                        hdCounty.QualityGrade = "Average";
                        break;
                }
            }

            return true;
        }

        /*****************************************************************
        * Sets welcome page to search for a home.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        #region WelcomePage()
        private void WelcomePage()
        {
            // Opens the property search from the site menu. A "NoPage" result means the browser
            // has no usable page, so the acceptance step is skipped.
            infoBox.Update(browser.SafehWnd(), "Clicked Property Search", LogFileName, addExtraNewLine: false);
            if (browser.LinkByIdClick("MCPAMaster_ASPxMenu1_DXI3_T", "Highlight", "NoRegEx") == "NoPage")
                return;

            CF.WaitUsingTicks(5);

            // The agreement is handled with raw Selenium calls, so this part runs only for the
            // Chrome wrapper.
            if (browser is AutomateChrome myChrome)
            {
                ReadOnlyCollection<IWebElement> myIFrames = myChrome._driver.FindElements(By.TagName("iframe"));
                // The driver attaches to the agreement frame only when the page has exactly one
                // iframe; with none or several, the link search below runs in the current context.
                if (myIFrames.Count == 1)
                {
                    browser.FrameAttachBySrc("/Content/agree_ps.htm");
                }

                ReadOnlyCollection<IWebElement> myAcceptLinks = myChrome._driver.FindElements(By.TagName("a"));
                // The accept link is clicked only when exactly one anchor is found in the current
                // context, which after the frame switch is the agreement page. With more or fewer
                // anchors nothing is clicked.
                if(myAcceptLinks.Count == 1)
                {
                    myChrome.HighlightElement(myAcceptLinks[0]);
                    myAcceptLinks[0].Click();
                }
            }

            CF.WaitUsingTicks(3);
        }

        /*****************************************************************
        * Clicks "I understand and accept"
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        private void TermsAndConditions()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked I understand and accept", LogFileName, addExtraNewLine: false);

            // First tries the accept link in the current context. If it returns "Failed", the code
            // switches to the agreement frame by its URL and tries again without
            // regular-expression matching.
            if (browser.LinkByTextClick("I understand and accept the above statement.", "Highlight") == "Failed")
            {
                CF.WaitUsingTicks(1);
                browser.FrameFindByURL("http://www.pa.marion.fl.us/Content/agree_ps.htm");

                if (browser.LinkByTextClick("I understand and accept the above statement.", "NoRegEx", "Highlight") == "NoPage")
                    return;

                CF.WaitUsingTicks(1);
            }
        }
        #endregion

        /*****************************************************************
        * Sets web to go to sales or home search.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        #region FindHome()
        private void FindHome()
        {
            // A known parcel number takes priority over the address because it selects one
            // property directly. The address is used only when ParcelNumber is null or empty.
            if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
            {
                infoBox.Update(browser.SafehWnd(), "Select Search by Parcel ID", LogFileName, addExtraNewLine: false);
                if (browser.RadioButtonByIdClick("MCPAMaster_MCPAContent_rblSearchBy_2", "Highlight") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting Parcel Number", LogFileName, addExtraNewLine: false);
                // The parcel and address searches share one text box; the radio button chosen
                // above decides how the site reads it.
                if (browser.TextBoxByIdSetValue("MCPAMaster_MCPAContent_txtParm", hdCounty.ParcelNumber, "Highlight") == "NoPage")
                    return;
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Search by Address", LogFileName, addExtraNewLine: false);
                if (browser.RadioButtonByIdClick("MCPAMaster_MCPAContent_rblSearchBy_0", "Highlight") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, addExtraNewLine: false);
                // The address search passes "NoRegEx", so the address is entered as plain text.
                if (browser.TextBoxByIdSetValue("MCPAMaster_MCPAContent_txtParm", hdCounty.Address, "Highlight", "NoRegEx") == "NoPage")
                    return;          
            }

            
            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, addExtraNewLine: false);
            // The result of the search click is not checked. The result table read below reflects
            // whatever page loaded.
            browser.ButtonByIdClick("MCPAMaster_MCPAContent_btnWine", "Highlight", "NoRegEx");

            CF.WaitUsingTicks(2);

            if (browser is AutomateChrome myChrome)
            {
                // FindElement, unlike the FindElements calls elsewhere, throws when no element
                // with class "mctable" exists on the page.
                IWebElement myResultsTable = myChrome._driver.FindElement(By.ClassName("mctable"));
                ReadOnlyCollection<IWebElement> myRows = myResultsTable.FindElements(By.TagName("tr"));
                if (myRows.Count > 0)
                {
                    // The first row is the header. Two rows mean exactly one match, three or more
                    // mean several, and a single row means the header alone with no match.
                    if (myRows.Count == 2)
                    {
                        ReadOnlyCollection<IWebElement> myCells = myRows[1].FindElements(By.TagName("td"));
                        if (myCells.Count >= 3)
                        {
                            // The parcel link is in the third cell. The parcel number is read from
                            // its text before the click so that hdCounty holds the number the site
                            // matched, even if the search was by address.
                            if (myCells[2].FindElements(By.TagName("a")).Count >= 1)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Parcel ID", LogFileName, addExtraNewLine: false);
                                myChrome.HighlightElement(myCells[2]);
                                // Overwrites any parcel number used for the search with the site's
                                // own text for the match.
                                hdCounty.ParcelNumber = myCells[2].FindElements(By.TagName("a"))[0].Text;
                                myCells[2].FindElements(By.TagName("a"))[0].Click();
                            }
                        }
                    }
                    else if (myRows.Count >= 3)
                    {
                        // With several matches nothing is clicked. The wait loop below holds until
                        // the user opens one of them.
                        infoBox.Update(browser.SafehWnd(), "Multiple Homes Found. Click Parcel ID of correct home.", LogFileName, addExtraNewLine: true);
                    }

                    // The "Building Characteristics" link shows that a property page is open.
                    // After a single match, without it the user is warned and the search stops here.
                    if(myRows.Count < 3 && !browser.LinkByTextExists("Building Characteristics"))
                    {
                        infoBox.Update(browser.SafehWnd(), "No property details available for this parcel.", LogFileName, addExtraNewLine: true);
                        MessageBox.Show("No property details available for this parcel.", "NO DATA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    // Polls every two ticks while the result table is still shown and no "Building
                    // Characteristics" link exists. It ends when the user's click, or the click
                    // above, loads a property page. The loop has no time limit.
                    while (myChrome._driver.FindElements(By.ClassName("mctable")).Count > 0 && myChrome._driver.FindElements(By.LinkText("Building Characteristics")).Count == 0)
                        CF.WaitUsingTicks(2);
                }
            }
        }
        #endregion

        /*****************************************************************
        * Gets the property characteristic information.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        #region PropertyPage()
        private void PropertyPage()
        {
            // Readers run in this fixed order and write into the same hdCounty fields.
            // GetTableData runs last, so its Year Built value replaces the one GetMiscImprovements
            // read from the RES row.
            GetSales();

            GetMiscImprovements();

            GetBuildingCharacteristics();

            // The three cell readers each find their own block by a label inside it ("Roof Style",
            // "Floor Finish", "Bedrooms"), so their order among themselves does not matter.
            GetFirstCellHouseDetails();
            GetSecondCellHouseDetails();
            GetThirdCellHouseDetails();

            GetPermitInformation();

            // GetTableData and the three cell readers have no try/catch. An exception there ends
            // the rest of the page reading and reaches the caller.
            GetTableData();
        }

        /// <summary>
        /// Reads the structure type, quality grade and year built from the labelled text blocks of
        /// the property page. Indexing the first header match requires at least one bold element
        /// starting with "Improvement" and one starting with "Year Built".
        /// </summary>
        private void GetTableData()
        {
            if(browser is AutomateChrome myChrome)
            {
                // The header's parent holds all the labels; its next sibling holds the matching
                // values in the same line order.
                ReadOnlyCollection<IWebElement> myImprovementHeaders = myChrome._driver.FindElements(By.XPath("//b[starts-with(text(), 'Improvement')]"));
                IWebElement myImprovementLabel = myChrome.Parent(myImprovementHeaders[0], 1, "*");
                IWebElement myImprovementValues = myChrome.NextSibling(myImprovementLabel, 1, "");
                string myText = myImprovementLabel.Text.ToString();
                string mySecondText = myImprovementValues.Text.ToString();

                // Labels and values are split the same way, so index i in one array pairs with
                // index i in the other. The value block needs at least as many parts as the label
                // block.
                string[] myLabelLineBreaks = myText.Replace("<br>", "*").Split('*');
                string[] myValueLineBreaks = mySecondText.Replace("<br>", "*").Split('*');

                for (int i = 0; i < myLabelLineBreaks.Length; i++)
                {
                    if (myLabelLineBreaks[i].Contains("Improvement"))
                    {
                        // Each part is split again on line breaks, so label line j is paired with
                        // value line j. For example, label lines "Improvement" and "Quality Grade"
                        // pair with the first and second value lines.
                        string[] myLastLabelLineBreaks = myLabelLineBreaks[i].ToString().Replace("\r\n", "*").Split('*');
                        string[] myLastValueLineBreaks = myValueLineBreaks[i].ToString().Replace("\r\n", "*").Split('*');
                        for (int j = 0; j < myLastLabelLineBreaks.Length; j++)
                        {
                            if (myLastLabelLineBreaks[j].ToString().Contains("Improvement"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName, addExtraNewLine: false);
                                // The improvement value is stored as StructureType; the translator
                                // later turns values containing "SFR" or "CR - RESIDENTIAL" into
                                // standard types.
                                hdCounty.StructureType = myLastValueLineBreaks[j].ToString().Trim();
                            }
                            else if (myLastLabelLineBreaks[j].ToString().Contains("Quality Grade"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Condition", LogFileName, addExtraNewLine: false);
                                hdCounty.QualityGrade = myLastValueLineBreaks[j].ToString().Trim();
                            }
                        }
                    }
                }
                myChrome.HighlightElement(myImprovementLabel);
                myChrome.HighlightElement(myImprovementValues);

                // The same parent lookup is reused for the Year Built label, whose line carries
                // its own value after the label text.
                myImprovementHeaders = myChrome._driver.FindElements(By.XPath("//b[starts-with(text(), 'Year Built')]"));
                myImprovementLabel = myChrome.Parent(myImprovementHeaders[0], 1, "*");
                myText = myImprovementLabel.Text.ToString();
                
                string[] myYearLabelLineBreax = myText.Replace("\r\n", "*").Split('*');
                for(int j = 0; j < myYearLabelLineBreax.Length; j++)
                {
                    if(myYearLabelLineBreax[j].Contains("Year Built"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName, addExtraNewLine: false);
                        // Strips the label and keeps the rest: a line "Year Built 1998" gives
                        // "1998". Only the first matching line is used because of the break.
                        hdCounty.YearBuilt = myYearLabelLineBreax[j].Replace("Year Built ", "").Trim();
                        myChrome.HighlightElement(myImprovementLabel);
                        break;
                    }
                }

                
            }
        }

        /// <summary>
        /// Reads roof style, roof cover, foundation and central A/C from the block around the "Roof
        /// Style" label. Each field comes from a "Label: value" line split at the first colon.
        /// </summary>
        private void GetFirstCellHouseDetails()
        {
            infoBox.Update(browser.SafehWnd(), "Getting House Details Information", LogFileName, addExtraNewLine: false);
            if (browser is AutomateChrome myChrome)
            {
                ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//b[contains(text(), 'Roof Style')]"));
                IWebElement myFirstCell = myChrome.Parent(myResults[0], 1, "*");
                // The block text is split into lines so each field is matched on its own line.
                string[] myLines = myFirstCell.Text.Replace("\r\n", "*").Split('*');

                for (int i = 0; i < myLines.Length; i++)
                {
                    if (myLines[i].Contains("Roof Style"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Roof Style", LogFileName, addExtraNewLine: false);
                        // Takes the text after the colon and drops its first three characters; for
                        // example "Roof Cover: 08 FBRGLASS SHNGL" gives "FBRGLASS SHNGL". A value
                        // shorter than three characters makes Substring throw.
                        string[] myData = myLines[i].Split(':');
                        string myValue = myData[1].Trim();
                        int myIndex = myValue.Length - 3;
                        // The stripped roof style may still contain both GABLE and HIP; the
                        // translator decides between Gable and Hip.
                        hdCounty.RoofShape = myValue.Substring(3, myIndex);
                    }
                    else if (myLines[i].Contains("Roof Cover"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        string myValue = myData[1].Trim();
                        int myIndex = myValue.Length - 3;
                        hdCounty.RoofMaterial = myValue.Substring(3, myIndex);
                    }
                    else if (myLines[i].Contains("Foundation"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Foundation Type", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        string myValue = myData[1].Trim();
                        int myIndex = myValue.Length - 2;
                        // Foundation values drop only the first two characters, unlike the roof
                        // fields, which drop three.
                        hdCounty.FoundationType = myValue.Substring(2, myIndex);
                    }
                    else if (myLines[i].Contains("A/C"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting A/C", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        // The split text is trimmed before comparing. Only "Y" after the colon
                        // counts as Yes.
                        if (myData[1].Trim() == "Y")
                        {
                            hdCounty.CentralHeatAndAir = "Yes";
                        }
                        else
                        {
                            hdCounty.CentralHeatAndAir = "No";
                        }
                    }
                }

                myChrome.HighlightElement(myFirstCell);
            }
        }

        /// <summary>
        /// Reads flooring, the first heat fuel and the fireplace count from the block around the
        /// "Floor Finish" label, using the same colon-split lines as the first cell.
        /// </summary>
        private void GetSecondCellHouseDetails()
        {
            infoBox.Update(browser.SafehWnd(), "Getting House Details", LogFileName, addExtraNewLine: false);
            if (browser is AutomateChrome myChrome)
            {
                ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//b[contains(text(), 'Floor Finish')]"));
                
                IWebElement myCell = myChrome.Parent(myResults[0], 1, "*");
                string[] myLines = myCell.Text.Replace("\r\n", "*").Split('*');

                for(int i = 0; i < myLines.Length; i++)
                {

                    if (myLines[i].Contains("Floor Finish"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Flooring", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        string myValue = myData[1].Trim();
                        int myIndex = myValue.Length - 3;
                        // The first three characters are dropped, as for the roof fields. The
                        // translator then tests the rest for CARPET, HARDWD or TILE.
                        hdCounty.Flooring = myValue.Substring(3, myIndex);
                    }
                    else if (myLines[i].Contains("Heat Fuel 1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Heating Type", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        string myValue = myData[1].Trim();
                        int myIndex = myValue.Length - 3;
                        // Only the "Heat Fuel 1" line is read; other heat fuel lines are not
                        // matched.
                        hdCounty.PrimaryHeatSource = myValue.Substring(3, myIndex);
                    }
                    else if (myLines[i].Contains("Fireplace"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Fireplace Count", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        // The fireplace count is stored as trimmed text, without the prefix
                        // stripping used above. The translator turns an empty value or "0" into
                        // None.
                        hdCounty.Fireplaces = myData[1].Trim();                      
                    }
                }

                myChrome.HighlightElement(myCell);
            }
        }

        /// <summary>
        /// Reads bathroom counts from the block around the "Bedrooms" label. Four- and
        /// three-fixture baths are treated as full baths and two-fixture baths as half baths.
        /// </summary>
        private void GetThirdCellHouseDetails()
        {
            infoBox.Update(browser.SafehWnd(), "Getting House Details", LogFileName, addExtraNewLine: false);
            if (browser is AutomateChrome myChrome)
            {
                ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//b[contains(text(), 'Bedrooms')]"));

                IWebElement myCell = myChrome.Parent(myResults[0], 1, "*");
                // Running total of full baths across the four- and three-fixture lines of this
                // block.
                int myFullBaths = 0;

                string[] myLines = myCell.Text.Replace("\r\n", "*").Split('*');

                for (int i = 0; i < myLines.Length; i++)
                {
                    if (myLines[i].Contains("4 Fixture Baths"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Full Bathroom Count", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        // The four-fixture count sets the running total and the three-fixture
                        // count adds to it. For example, lines giving 2 and 1 in that order yield
                        // a full count of 3.
                        myFullBaths = Convert.ToInt16(myData[1].Trim());
                    }
                    else if (myLines[i].Contains("3 Fixture Baths"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Full Bathroom Count", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        myFullBaths += Convert.ToInt16(myData[1].Trim());
                    }
                    else if (myLines[i].Contains("2 Fixture Baths"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Half Bathroom Count", LogFileName, addExtraNewLine: false);
                        string[] myData = myLines[i].Split(':');
                        // The half-bath count is stored as read. The type is set only when that
                        // text is not exactly "0".
                        hdCounty.HalfBathCount =  myData[1].Trim();

                        if (hdCounty.HalfBathCount != "0")
                        {
                            hdCounty.HalfBathType = "Half Builders Grade";
                        }
                    }
                }

                // FullBathCount and FullBathType are set only when at least one full bath was
                // counted. Otherwise any earlier values in hdCounty stay.
                if (myFullBaths > 0)
                {
                    hdCounty.FullBathCount = myFullBaths.ToString();
                    hdCounty.FullBathType = "Full Builders Grade";
                }
            }
        }

        /*****************************************************************
        * Gets the sale date and price
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        private void GetSales()
        {
            // Any exception while reading sales, such as a missing "Book/Page" header or a short
            // row, is swallowed. The purchase fields then keep whatever they held.
            try
            {
                if (browser is AutomateChrome myChrome)
                {

                    infoBox.Update(browser.SafehWnd(), "Getting Sales Information", LogFileName, addExtraNewLine: false);

                    // The "Book/Page" header cell finds the sales table: its parent is the header
                    // row and that row's parent holds all sale rows.
                    ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//th[contains(text(), 'Book/Page')]"));

                    IWebElement myFirstCell = myChrome.Parent(myResults[0], 1, "*");
                    IWebElement myTable = myChrome.Parent(myFirstCell, 1, "*");

                    ReadOnlyCollection<IWebElement> myRows = myTable.FindElements(By.TagName("tr"));

                    if (myRows.Count > 0)
                    {
                        // Row 0 is the header row, so the scan starts at 1. The first row from the
                        // top with a usable price wins, because of the break below.
                        for (int i = 1; i < myRows.Count; i++)
                        {
                            ReadOnlyCollection<IWebElement> myCells = myRows[i].FindElements(By.TagName("td"));
                            if (myCells.Count > 5)
                            {
                                if (!string.IsNullOrEmpty(myCells[6].Text))
                                {
                                    // Column 6 holds the price and column 1 the date. A price cell
                                    // must contain "$" and not be exactly "$100" to be used;
                                    // otherwise the scan moves to the next row.
                                    if (myCells[6].Text.Contains("$") && myCells[6].Text != "$100")
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Getting Sales Price", LogFileName, addExtraNewLine: false);
                                        // The price is kept as the digits CF.GetNumbersOnly
                                        // extracts. The date keeps the site's format, and the
                                        // translator later widens a month/year form.
                                        hdCounty.PurchasePrice = CF.GetNumbersOnly(myCells[6].Text);
                                        hdCounty.PurchaseDate = myCells[1].Text;

                                        myChrome.HighlightElement(myCells[1]);
                                        myChrome.HighlightElement(myCells[6]);
                                        break;
                                    }
                                }


                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /*****************************************************************
        * Locates the building characteristics table.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *****************************************************************/
        private void GetBuildingCharacteristics()
        {
            // Posts progress messages while the page is scanned for a table whose first row starts
            // with "Improvement". It sets no hdCounty fields, and errors are swallowed.
            try
            {
                if (browser is AutomateChrome myChrome)
                {

                    infoBox.Update(browser.SafehWnd(), "Getting Sales Information", LogFileName, addExtraNewLine: false);

                    // Indexing [0] throws when no cell starts with "Improvement"; the catch then
                    // ends the method quietly.
                    ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//td[starts-with(text(), 'Improvement')]"));

                    IWebElement myFirstCell = myChrome.Parent(myResults[0], 1, "*");
                    IWebElement myTable = myChrome.Parent(myFirstCell, 1, "*");

                    ReadOnlyCollection<IWebElement> myTables = myChrome._driver.FindElements(By.TagName("table"));

                    for (int i = 0; i < myTables.Count; i++)
                    {
                        IWebElement myTableObject = myTables[i];
                        ReadOnlyCollection<IWebElement> myTableRows = myTableObject.FindElements(By.TagName("tr"));

                        // A table with no rows makes [0] throw, which the catch turns into an
                        // early exit for the whole scan.
                        if (myTableRows[0].Text.StartsWith("Improvement"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Getting Building Characteristics", LogFileName, addExtraNewLine: false);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /*****************************************************************
        * 
        * Gets House Details information.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *
        *
        *****************************************************************/
        private void GetSection1(IWebElement t)
        {
            // Reads roof, foundation, A/C, flooring, fireplaces and bath counts from the three
            // cells of row 1 of the given table. Any exception, such as fewer than three cells in
            // that row, is swallowed.
            try
            {
                ReadOnlyCollection<IWebElement> myRows = t.FindElements(By.TagName("tr"));
                ReadOnlyCollection<IWebElement> myColumns = myRows[1].FindElements(By.TagName("td"));

                if (browser is AutomateChrome myChrome)
                {
                    /* GET ROOF STYLE, ROOF COVER, FOUNDATION TYPE, CENTRAL A/C */
                    myChrome.HighlightElement(myColumns[0]);
                    string myCellText = myColumns[0].Text;
                    // Splitting on '\r' alone leaves a leading '\n' on every line after the first.
                    // The Contains tests still match, and the values are taken from after the
                    // colon.
                    string[] myTextLines = myCellText.Split('\r');
                    foreach (var myLine in myTextLines)
                    {
                        if (myLine.Contains("Roof Style"))
                        {
                            // Keeps everything from two characters past the first colon, which
                            // skips the ": " separator; the site prefix code stays in the value.
                            hdCounty.RoofShape = myLine.Substring(myLine.IndexOf(":") + 2);
                        }
                        else if (myLine.Contains("Roof Cover"))
                        {
                            hdCounty.RoofMaterial = myLine.Substring(myLine.IndexOf(":") + 2);
                        }
                        else if (myLine.Contains("Foundation:"))
                        {
                            hdCounty.FoundationType = myLine.Substring(myLine.IndexOf(":") + 2);
                        }
                        else if (myLine.Contains("A/C: Y"))
                        {
                            // Only a "Y" answer sets the flag. Any other answer leaves
                            // CentralHeatAndAir unchanged rather than setting No.
                            hdCounty.CentralHeatAndAir = "Yes";
                        }
                    }

                    /* GET FLOORING AND FIREPLACES */
                    myChrome.HighlightElement(myColumns[0]);
                    var myElement = myColumns[1];
                    myChrome.HighlightElement(myElement);
                    myCellText = myElement.Text;
                    myTextLines = myCellText.Split('\r');
                    foreach (var myLine in myTextLines)
                    {
                        if (myLine.Contains("Floor Finish"))
                        {
                            hdCounty.Flooring = myLine.Substring(myLine.IndexOf(":") + 2);
                        }
                        else if (myLine.Contains("Fireplaces"))
                        {
                            // The fireplace value is whatever CF.GetNumbersOnly extracts from the
                            // whole line.
                            hdCounty.Fireplaces = CF.GetNumbersOnly(myLine);
                        }
                    }

                    /* GET BEDROOMS AND BATHROOMS */
                    myElement = myColumns[2];
                    myChrome.HighlightElement(myElement);
                    myCellText = myElement.Text;
                    myTextLines = myCellText.Split('\r');
                    // Here each matching line adds one full bath, whatever count is printed on it;
                    // the "Bedrooms" line is skipped explicitly.
                    int myFullBathCount = 0;
                    foreach (var myLine in myTextLines)
                    {
                        if (myLine.Contains("Bedrooms"))
                        {
                            continue;
                        }
                        else if (myLine.Contains("4 Fixture Baths") || myLine.Contains("3 Fixture Baths"))
                        {
                            myFullBathCount++;
                        }
                        else if (myLine.Contains("2 Fixture Baths"))
                        {
                            // The first three characters are dropped before GetNumbersOnly reads
                            // the line. For a line starting "2 Fixture", or "\n2 " after the '\r'
                            // split, this removes the label's digit 2.
                            hdCounty.HalfBathCount = CF.GetNumbersOnly(myLine.Substring(3));
                            if (hdCounty.HalfBathCount != "0")
                                hdCounty.HalfBathType = "Half Builders Grade";
                        }
                    }

                    // FullBathCount is always written here, so a block with no full-bath lines
                    // stores "0" and leaves FullBathType unset.
                    hdCounty.FullBathCount = myFullBathCount.ToString();
                    if (hdCounty.FullBathCount != "0")
                        hdCounty.FullBathType = "Full Builders Grade";
                }
            }
            catch
            {

            }
        }

        /*****************************************************************
        * Gets miscellaneous improvements including
        * stories, sq ft, 
        *
        * PARMAMETERS: none
        * RETURNS: void
        *

        *****************************************************************/
        private void GetMiscImprovements()
        {
            // Reads the improvements table, one row per building or feature code, into square
            // feet, stories, porches, garages and pool. Any exception, such as a row with fewer
            // than nine cells, ends the scan, but items already added are kept.
            try
            {
                if (browser is AutomateChrome myChrome)
                {
                    // The "Exterior Walls" header cell finds the table through its row and the
                    // row's parent, as in GetSales.
                    ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//th[contains(text(), 'Exterior Walls')]"));

                    IWebElement myFirstCell = myChrome.Parent(myResults[0], 1, "*");
                    IWebElement myTable = myChrome.Parent(myFirstCell, 1, "*");

                    infoBox.Update(browser.SafehWnd(), "Miscellaneous Improvements Section", LogFileName, addExtraNewLine: false);

                    ReadOnlyCollection<IWebElement> myRows = myTable.FindElements(By.TagName("tr"));
                    // Row 0 is the header. Every later row is matched on its code in column 0, and
                    // unlisted codes are ignored.
                    for (int i = 1; i < myRows.Count; i++)
                    {
                        ReadOnlyCollection<IWebElement> myColumns = myRows[i].FindElements(By.TagName("td"));
                        if (myRows.Count > 0)
                        {
                            string myText = myColumns[0].Text;



                            // The code must match exactly, with no trimming. Several rows with
                            // porch, garage or carport codes each add their own entry, while RES
                            // and pool rows overwrite, so the last such row wins.
                            switch (myText)
                            {
                                case "RES":
                                    infoBox.Update(browser.SafehWnd(), "Getting Square Feet, Stories, and Wall Construction", LogFileName, addExtraNewLine: false);
                                    // Column 8 holds the area for every code; for RES it is
                                    // reduced to digits for SquareFeet. Stories drop a ".00"
                                    // suffix.
                                    hdCounty.Stories = myColumns[3].Text.Replace(".00", "").Trim();
                                    hdCounty.ConstructionType = myColumns[2].Text.Trim();
                                    hdCounty.YearBuilt = myColumns[3].Text.Trim();
                                    hdCounty.SquareFeet = CF.GetNumbersOnly(myColumns[8].Text.Trim());
                                    myChrome.HighlightElement(myColumns[2]);
                                    myChrome.HighlightElement(myColumns[3]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    myChrome.HighlightElement(myColumns[0]);
                                    break;
                                case "DCK":
                                    infoBox.Update(browser.SafehWnd(), "Getting Deck", LogFileName, addExtraNewLine: false);
                                    // Entries are built as "label , areasf". For example an area
                                    // cell "240.00" gives "Wood Deck , 240sf". Commas in the area
                                    // are kept here but removed for garages.
                                    hdCounty.PorchDeckPatio.Add("Wood Deck , " + myColumns[8].Text.Replace(".00", "") + "sf");
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "UOP":
                                case "FOP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName, addExtraNewLine: false);
                                    hdCounty.PorchDeckPatio.Add("Porch - Open , " + myColumns[8].Text.Replace(".00", "") + "sf");
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "UDS":
                                case "USP":
                                case "FDS":
                                    infoBox.Update(browser.SafehWnd(), "Getting Screened Porch", LogFileName, addExtraNewLine: false);
                                    hdCounty.PorchDeckPatio.Add("Porch - Screened , " + myColumns[8].Text.Replace(".00", "") + "sf");
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "UEP":
                                case "FEP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch", LogFileName, addExtraNewLine: false);
                                    hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + myColumns[8].Text.Replace(".00", "") + "sf");
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "PTO":
                                    infoBox.Update(browser.SafehWnd(), "Getting Patio", LogFileName, addExtraNewLine: false);
                                    hdCounty.PorchDeckPatio.Add("Patio - Open , " + myColumns[8].Text.Replace(".00", "") + "sf");
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "UFG":
                                case "UBG":
                                case "UDG":
                                case "UGR":
                                case "FBG":
                                case "FDG":
                                case "FGR":
                                    infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName, addExtraNewLine: false);
                                    // Garage and carport areas drop ".00" and thousands commas, so
                                    // "1,200.00" becomes "1200". Every garage code, whether
                                    // attached or detached, is recorded as Attached.
                                    hdCounty.GarageList.Add(new Garages("Attached", myColumns[8].Text.Replace(".00", "").Replace(",", "").Trim(), true));
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "UDC":
                                case "UCP":
                                case "FCP":
                                case "FDP":
                                    infoBox.Update(browser.SafehWnd(), "Getting Carport", LogFileName, addExtraNewLine: false);
                                    hdCounty.GarageList.Add(new Garages("Carport", myColumns[8].Text.Replace(".00", "").Replace(",", "").Trim(), true));
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                                case "EPA":
                                case "EPB":
                                case "EPC":
                                    infoBox.Update(browser.SafehWnd(), "Getting Swimming Pool", LogFileName, addExtraNewLine: false);
                                    // The raw code is stored, not a pool label.
                                    // CountySpecificTranslator recognises EPA, EPB and EPC and
                                    // turns them, with PoolSqFt, into a size band.
                                    hdCounty.Pool = myText;
                                    hdCounty.PoolSqFt = myColumns[8].Text.Replace(".00", "");
                                    myChrome.HighlightElement(myColumns[0]);
                                    myChrome.HighlightElement(myColumns[8]);
                                    break;
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /*****************************************************************
        * Gets permit information for Roof Update.
        * 
        * PARMAMETERS: none
        * RETURNS: void
        *
        *
        *****************************************************************/
        private void GetPermitInformation()
        {
            // Finds permits whose description mentions ROOF and stores the year of the permit date
            // as UpdateRoofYear. Exceptions, such as an unparseable date, are swallowed, and any
            // year already stored stays.
            try
            {
                if (browser is AutomateChrome myChrome)
                {
                    // Indexing [0] below needs a header cell starting with "Permit Number".
                    // Without one the catch ends the method.
                    ReadOnlyCollection<IWebElement> myResults = myChrome._driver.FindElements(By.XPath("//th[starts-with(text(), 'Permit Number')]"));
                    
                    infoBox.Update(browser.SafehWnd(), "Permits Section", LogFileName, addExtraNewLine: false);

                    // ".." climbs to the parent: header cell to header row, then header row to
                    // table.
                    IWebElement myFirstCell = myResults[0].FindElement(By.XPath(".."));
                    IWebElement myTable = myFirstCell.FindElement(By.XPath(".."));
                    ReadOnlyCollection<IWebElement> myRows = myTable.FindElements(By.TagName("tr"));
                    // All rows are scanned. The header row has no td cells, so the count check
                    // skips it. Each ROOF row overwrites the year, so the last ROOF row in table
                    // order decides.
                    for (int i = 0; i < myRows.Count; i++)
                    {
                        IWebElement myRow = myRows[i];
                        ReadOnlyCollection<IWebElement> myColumns = myRow.FindElements(By.TagName("td"));

                        if (myColumns.Count > 3)
                        {
                            if (myColumns[3].Text.Contains("ROOF"))
                            {
                                // DateTime.Parse reads column 2 in the current culture, and only
                                // the year is kept; for example "06/15/2010" gives "2010".
                                hdCounty.UpdateRoofYear = DateTime.Parse(myColumns[2].Text).Year.ToString();
                                myChrome.HighlightElement(myColumns[2]);
                                myChrome.HighlightElement(myColumns[3]);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /*****************************************************************
        * Check to see if an address in HomeDetails.Address
        * contains a Street Type that needs translated to be
        * accepted by the County's Website
        *****************************************************************/
        #region CheckStreetType(string address)
        private string CheckStreetType(string address)
        {
            // Returns the address with " RD" written out as " ROAD" and any other address
            // unchanged. String.Replace changes every occurrence, including " RD" at the start of
            // a longer word.
            string myResult = null;

            if (address.Contains(" RD"))
            {
                myResult = address.Replace(" RD", " ROAD");
                return myResult;
            }
            else
                return address;
        }
        #endregion
        #endregion
    }
}
