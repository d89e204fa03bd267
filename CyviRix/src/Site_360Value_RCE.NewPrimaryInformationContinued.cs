/*
 * Fills in the rest of a replacement-cost estimate web form through the shared browser wrapper,
 * then starts the calculation or waits for the user to start it. The one method reads the ho
 * record and class fields set elsewhere, such as propertyUsage, totalFlooring, bathCount, fbc,
 * deckList and the wall and roof values. It writes each value with SetCBFieldById,
 * browser.TextBoxByIdSetValue or add-row button clicks, and reports each step through infoBox. Any
 * text write that returns "NoPage" stops the method with an empty string, and a failed
 * CheckForError stops it with that error message. The filling runs only on the first call, guarded
 * by PrimaryInformationContinuedVisited. Later calls go straight to the calculate step and its
 * polling loop.
 */
using CyviRix.Automation;
using System;
using System.Linq;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        #region Primary Information Continued

        /// <summary>
        /// Returns an empty string both when it finishes and when a write reports "NoPage". It
        /// returns the CheckForError message when that check fails. Several sections are written
        /// twice: wall construction, roof shape, foundation shape, heat and air, and fireplaces.
        /// The first pass comes before the Enter More Details click and the second comes after the
        /// warnings raised by that click, so the second pass acts on whatever the page shows at
        /// that point.
        /// </summary>
        private string NewPrimaryInformationContinuedWithComboBoxes()
        {         

            // The flag is set before any field is touched. An early "NoPage" or error return
            // therefore still leaves it true, and a second call skips this whole block and goes
            // straight to the calculate step.
            if (!PrimaryInformationContinuedVisited)
            {
                // Holds the next free floor covering row index. It is assigned only inside the
                // floor covering block, where it starts at 0 and grows by one for each covering
                // written.
                int iCount;
                PrimaryInformationContinuedVisited = true;
                
                // ----------------------------------------------------------------------------------------
                // Year Built
                // ----------------------------------------------------------------------------------------

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);

                // Each text write returns a status string. A "NoPage" result ends the method with
                // an empty string, which is the same value a full run returns, so the return value
                // alone does not tell a caller which of the two happened.
                if (browser.TextBoxByIdSetValue("PRI-XT_YEAR_BUILT-VAL", ho.YearBuilt, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "";

                // ----------------------------------------------------------------------------------------
                // Square Feet
                // ----------------------------------------------------------------------------------------

                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);

                // Square feet goes through CF.GetNumbersOnly before it is written. Year built, on
                // the line above, is written exactly as stored.
                if (browser.TextBoxByIdSetValue("PRI-XT_USER_TOTAL_SF-VAL", CF.GetNumbersOnly(ho.SquareFeet), new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "";
                                
                // This one-tick pause separates the numeric text writes from the first combo box
                // write, the quality grade.
                CF.WaitUsingTicks(1);                

                // ----------------------------------------------------------------------------------------
                // Quality
                // ----------------------------------------------------------------------------------------
                
                string qualityGrade = ho.QualityGrade;
                
                // The grade is written as stored in ho.QualityGrade, with no mapping step.
                infoBox.Update(browser.SafehWnd(), "Setting Home Quality Grade", LogFileName);
                
                SetCBFieldById("PRI-XT_STRUCT_QUALITY-VAL", qualityGrade);

                // ----------------------------------------------------------------------------------------
                // Property Usage
                // ----------------------------------------------------------------------------------------

                string structureType = GetStructureType(ho.StructureType, true);

                // The write is gated on the class field propertyUsage being non-empty. The value
                // written is ho.StructureType mapped through GetStructureType, kept in the local
                // structureType, which later sections reuse for other values.
                if (!String.IsNullOrEmpty(propertyUsage))
                {                    
                    infoBox.Update(browser.SafehWnd(), "Setting Property Usage", LogFileName);
                    
                    SetCBFieldById("PRI-XTOL_PU-SELECT_0", structureType);
                }

                // This two-tick wait comes before the check for the multi-family alert, which is
                // looked up by its text after the usage is set.
                CF.WaitUsingTicks(2);

                // ----------------------------------------------------------------------------------------
                // Multi-Family Home Alert
                // ----------------------------------------------------------------------------------------

                if (browser.DivByTextExists("Multi-family Home Alert"))
                {
                    // When the multi-family alert is showing, it is closed with the shared
                    // close-panel button. The attic prompt below uses the same button id.
                    if (browser.ButtonByIdClick("iv360-close-panel-button", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "";
                }

                // ----------------------------------------------------------------------------------------
                // Style
                // ----------------------------------------------------------------------------------------

                string styleSelect = browser.SelectListByIdGetSelection("PRI-XTOL_S-SELECT_0", new[] { "NoRegEx" });

                // Style is filled only when the list currently has no selection, and a blank
                // selection becomes "Unknown". A selection already made on the page is left as it
                // is.
                if (String.IsNullOrWhiteSpace(styleSelect))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Style of Home", LogFileName);

                    SetCBFieldById("PRI-XTOL_S-SELECT_0", "Unknown");
                }

                // ----------------------------------------------------------------------------------------
                // Stories
                // ----------------------------------------------------------------------------------------

                if (ho.FormType.Contains("HO-6"))
                    structureType = "1 Story";
                else
                    structureType = GetStories(ho.Stories, true);

                // structureType is reused here to hold the stories value. Forms whose type
                // contains "HO-6" get "1 Story" whatever ho.Stories says, and all other forms map
                // ho.Stories through GetStories.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);

                SetCBFieldById("PRI-XTOL_P-SELECT_0", structureType);

                // This one-tick wait gives the attic prompt time to appear before it is looked for
                // by text on the next line.
                CF.WaitUsingTicks(1);

                // Either condition triggers the same close click: the chosen stories text contains
                // "Attic", or a div matching the confirm-attic text is found with the UseRegEx
                // option.
                if (structureType.Contains("Attic") || browser.DivByTextExists("Confirm Finished Attic Area", new string[] { "UseRegEx" }))
                {
                    CF.WaitUsingTicks(1);

                    if (browser.ButtonByIdClick("iv360-close-panel-button", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "";
                }

                // ----------------------------------------------------------------------------------------
                // Floor Type
                // ----------------------------------------------------------------------------------------

                if (browser.SelectListByIdExists("PRI-XTOL_F-SELECT_0") || browser.TextBoxByIdExists("PRI-XTOL_F-SELECT_0"))
                {
                    // The foundation block runs only if its first select field exists, whether the
                    // page exposes it as a select list or as a text box.
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);

                    // Each case writes rows whose percentages add up to 100. For "Crawl Space
                    // (25%)", row 0 becomes Concrete Slab at 75, the add button creates row 1, and
                    // row 1 becomes Crawlspace at 25. "Crawl Space (100%)" and "Open Foundation"
                    // share one branch. Any other value, including null, matches no case and
                    // leaves the foundation rows as they are.
                    switch (ho.FoundationType)
                    {
                        case "Slab":
                            SetCBFieldById("PRI-XTOL_F-SELECT_0", "Concrete Slab");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_0", "100", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                            break;
                        case "Crawl Space (25%)":
                            SetCBFieldById("PRI-XTOL_F-SELECT_0", "Concrete Slab");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_0", "75", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                            // The add button creates the second foundation row that the next two
                            // writes fill. Only the mixed slab and crawlspace cases click it.
                            ButtonByImgIDClick("PRI-XTOL_F-ADD-button");

                            SetCBFieldById("PRI-XTOL_F-SELECT_1", "Crawlspace");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_1", "25", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                            break;
                        case "Crawl Space (50%)":
                            SetCBFieldById("PRI-XTOL_F-SELECT_0", "Concrete Slab");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_0", "50", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                            ButtonByImgIDClick("PRI-XTOL_F-ADD-button");

                            SetCBFieldById("PRI-XTOL_F-SELECT_1", "Crawlspace");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_1", "50", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                            break;
                        case "Crawl Space (100%)":
                        case "Open Foundation":
                            SetCBFieldById("PRI-XTOL_F-SELECT_0", "Crawlspace");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_0", "100", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                            break;
                        case "Piers (elevated)":
                            SetCBFieldById("PRI-XTOL_F-SELECT_0", "Elevated Post/Pier & Beam (Stilts)");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_0", "100", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                            break;
                        case "Basement":
                            SetCBFieldById("PRI-XTOL_F-SELECT_0", "Basement");

                            if (browser.TextBoxByIdSetValue("PRI-XTOL_F-VAL_0", "100", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                            break;
                    }

                    // This two-tick wait runs after every foundation path, including the case
                    // where no switch branch matched.
                    CF.WaitUsingTicks(2);
                }

                //----------------------------------------------------------------------------------
                // Construction
                //----------------------------------------------------------------------------------

                if (String.IsNullOrEmpty(wallConstructionFinish2))
                {
                    // These wall fields live on the class, so this test reads whatever an earlier
                    // step left behind. With no second finish held, the percentages default to a
                    // single row at 100 with an empty second percentage.
                    WallPct1 = "100";
                    WallPct2 = "";
                }

                if (ho.Construction.Contains("%"))
                {
                    // A mixed construction string contains "%". Its masonry part fills slot 1 and
                    // its frame part fills slot 2, each mapped to a construction and to a finish.
                    // For example, "Masonry 67% - Frame 33%" gives WallPct1 "67" and WallPct2
                    // "33".
                    wallConstruction1 = GetWallConstruction(ho.MasonryConstruction, true);
                    wallConstructionFinish1 = GetWallFinish(ho.MasonryConstruction, true);

                    wallConstruction2 = GetWallConstruction(ho.FrameConstruction, true);
                    wallConstructionFinish2 = GetWallFinish(ho.FrameConstruction, true);

                    // Only three mixed strings set percentages. Any other string containing "%"
                    // keeps the percentages set above or left from earlier.
                    if (ho.Construction == "Masonry 75% - Frame 25%")
                    {
                        WallPct1 = "75";
                        WallPct2 = "25";
                    }
                    else  if (ho.Construction == "Masonry 50% - Frame 50%")
                    {
                        WallPct1 = "50";
                        WallPct2 = "50";
                    }
                    else  if (ho.Construction == "Masonry 67% - Frame 33%")
                    {
                        WallPct1 = "67";
                        WallPct2 = "33";
                    }
                }
                else
                {
                    // For a single construction, slot 2 is emptied so the later steps see no
                    // second finish or construction. WallPct2 keeps its old value, but it is
                    // written only when a second finish or construction exists.
                    wallConstruction1 = GetWallConstruction(ho.Construction, true);
                    wallConstructionFinish1 = GetWallFinish(ho.Construction, true);

                    wallConstruction2 = "";
                    wallConstructionFinish2 = "";
                    WallPct1 = "100";
                }

                infoBox.Update(browser.SafehWnd(), "Clearing Existing Wall Finish", LogFileName);

                // dt1 marks the start of the clearing loop so its run time can be bounded.
                DateTime dt1 = DateTime.Now;
                // Clears up to five exterior wall finish rows, and a row whose value already reads
                // "100" stops the loop. When a next row exists, i is stepped back after clearing,
                // so the same index is read again on the following pass. Trace with rows 0 to 2
                // present and no value of 100: at i=0 row 1 is seen, row 0 is cleared and i
                // returns to 0, which repeats until no row 1 is found, and then i moves on.
                for (int i = 0; i < 5; i++)
                {
                    bool foundCB = false;

                    if (browser.TextBoxByIdExists(String.Format("PRI-XTOL_EWF-SELECT_{0}", i)))
                    {
                        if (browser.TextBoxByIdGetValue(String.Format("PRI-XTOL_EWF-VAL_{0}", i)) == "100")
                            break;

                        if (browser.TextBoxByIdExists(String.Format("PRI-XTOL_EWF-SELECT_{0}", i + 1)))
                            foundCB = true;

                        SetCBFieldById(String.Format("PRI-XTOL_EWF-SELECT_{0}", i), "");

                        if (foundCB)
                            i--;

                        CF.WaitUsingTicks(2);
                    }

                    // The loop also ends once CF.ElapsedTime reports more than 60 since dt1. This
                    // bounds the repeat passes that the index step-back can cause.
                    if (CF.ElapsedTime(dt1) > 60)
                        break;
                }

                // ----------------------------------------------------------------------------------------
                // Exterior Wall Finish
                // ----------------------------------------------------------------------------------------                

                infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName);

                // Siding 1 
                SetCBFieldById("PRI-XTOL_EWF-SELECT_0", wallConstructionFinish1);

                // The first finish row gets "100" when there is no second finish and WallPct1
                // otherwise. The value field is written only if it exists.
                if (browser.TextBoxByIdExists("PRI-XTOL_EWF-VAL_0"))
                {
                    if (String.IsNullOrWhiteSpace(wallConstructionFinish2))
                    {
                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWF-VAL_0", "100", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWF-VAL_0", WallPct1, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }                  

                    CF.WaitUsingTicks(2);
                }

                // A second finish row is added only if its select is missing. It is then filled
                // with the second finish and WallPct2, so for a 75/25 mix it ends up holding "25".
                if (!String.IsNullOrEmpty(wallConstructionFinish2))
                {
                    if (!browser.ElementByIdExists("PRI-XTOL_EWF-SELECT_1"))
                    {
                        ButtonByImgIDClick("PRI-XTOL_EWF-ADD-button");
                        CF.WaitUsingTicks(1);
                    }
                    
                    SetCBFieldById("PRI-XTOL_EWF-SELECT_1", wallConstructionFinish2);
                    
                    if (browser.TextBoxByIdSetValue("PRI-XTOL_EWF-VAL_1", WallPct2, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                    CF.WaitUsingTicks(2);
                }

                // Clear out any existing wall construction
                CF.WaitUsingTicks(2);

                // The first construction row is emptied, along with its value field if present,
                // before it is filled below. Its earlier value therefore does not remain.
                SetCBFieldById("PRI-XTOL_EWT-SELECT_0", "");

                if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_0"))
                {
                    if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_0", "", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                }

                // ----------------------------------------------------------------------------------------
                // Exterior Wall Construction
                // ----------------------------------------------------------------------------------------                

                infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Construction", LogFileName);

                // Block 1
                SetCBFieldById("PRI-XTOL_EWT-SELECT_0", wallConstruction1);

                // Row 0 gets WallPct1, which is "100" for a single construction and, for example,
                // "75" for a 75/25 mix.
                if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_0"))
                {
                    if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_0", WallPct1, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                    CF.WaitUsingTicks(2);
                }

                // The second construction row is cleared only when no second construction is
                // needed and that row exists with a non-blank selection. An empty second row is
                // left alone.
                if (String.IsNullOrEmpty(wallConstruction2) && browser.SelectListByIdExists("PRI-XTOL_EWT-SELECT_1") && !String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("PRI-XTOL_EWT-SELECT_1", new[] { "NoRegEx" })))
                {
                    // Clear out second, only if there was a 1 structure before
                    SetCBFieldById("PRI-XTOL_EWT-SELECT_1", "");

                    if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_1"))
                    {
                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_1", "", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                        
                        CF.WaitUsingTicks(2);
                    }
                }

                if (!String.IsNullOrEmpty(wallConstruction2))
                {
                    // For two constructions, the add button is clicked unconditionally. Row 1 then
                    // gets the frame construction and WallPct2.
                    ButtonByImgIDClick("PRI-XTOL_EWT-ADD-button");

                    SetCBFieldById("PRI-XTOL_EWT-SELECT_1", wallConstruction2);

                    if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_0"))
                    { 
                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_1", WallPct2, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                        CF.WaitUsingTicks(2);
                    }
                }               

                // roofMaterial is a class field that the detached garage step later reuses. If
                // this field is absent, that step writes whatever roofMaterial held before.
                if (browser.TextBoxByIdExists("PRI-XTOL_RC-SELECT_0"))
                {
                    // ----------------------------------------------------------------------------------------
                    // Roof Material
                    // ----------------------------------------------------------------------------------------

                    roofMaterial = GetRoofMaterial(ho.RoofMaterial, true);

                    SetCBFieldById("PRI-XTOL_RC-SELECT_0", roofMaterial);
                }
                
                // ----------------------------------------------------------------------------------------
                // Roof Year
                // ----------------------------------------------------------------------------------------
               
                if (browser.TextBoxByIdExists("PRI-AIR_YEAR_ROOF_BUILT-VAL"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);

                    // The roof year falls back to the year built when ho.UpdateRoofYear is blank.
                    // The status this write returns is not checked.
                    browser.TextBoxByIdSetValue("PRI-AIR_YEAR_ROOF_BUILT-VAL", String.IsNullOrWhiteSpace(ho.UpdateRoofYear) ? ho.YearBuilt : ho.UpdateRoofYear);
                }                

                if (browser.SelectListByIdExists("PRI-XTOL_RO-SELECT_0"))
                {                    
                    // ----------------------------------------------------------------------------------------
                    // Roof Shape
                    // ----------------------------------------------------------------------------------------

                    roofShape = GetRoofShape(ho.RoofShape, true);
                    
                    // Here the roof shape is written only when the select list exists. The later
                    // roof shape steps test for a text box with the same id instead.
                    SetCBFieldById("PRI-XTOL_RO-SELECT_0", roofShape);
                }
                // ----------------------------------------------------------------------------------------
                // Garage Information
                // ----------------------------------------------------------------------------------------
                SetGarageInformation();

                // The cars field of the first attached garage row is read back, and the whole
                // garage step is repeated once if that field is blank.
                if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("ATT_GARAGE_SRC_0-XT_GARAGE_CARS-VAL")))
                {
                    // We have seen where it doesn't set for some reason, so check and retry
                    SetGarageInformation();
                }
                
                // ----------------------------------------------------------------------------------------
                // Floor Covering
                // ----------------------------------------------------------------------------------------

                if (totalFlooring == "100")
                {
                    // Floor covering is rewritten only when the class field totalFlooring is
                    // exactly "100". dt1 is reset here so this clearing loop gets its own time
                    // limit.
                    dt1 = DateTime.Now;
                    infoBox.Update(browser.SafehWnd(), "Clearing Existing Floor Covering", LogFileName);
                    // Uses the same clear-and-revisit pattern as the wall finishes, over up to
                    // five rows and bounded by the same 60 check. An empty row is first set to
                    // Carpet and then, like every other row, set back to empty. The index steps
                    // back whenever a next row exists.
                    for (int i = 0; i < 5; i++)
                    {
                        bool foundCB = false;

                        if (browser.TextBoxByIdExists(String.Format("PRI-XTOL_FC-SELECT_{0}", i)))
                        {
                            if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(String.Format("PRI-XTOL_FC-SELECT_{0}", i))))
                            {
                                SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", i), "Carpet");
                            }

                            if (browser.TextBoxByIdExists(String.Format("PRI-XTOL_FC-SELECT_{0}", i + 1)))
                                foundCB = true;

                            SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", i), "");

                            if (foundCB)
                                i--;

                            CF.WaitUsingTicks(2);
                        }

                        if (CF.ElapsedTime(dt1) > 60)
                        {
                            break;
                        }
                    }

                    CF.WaitUsingTicks(2);

                    // The first covering written goes into row 0 without an add click. Every later
                    // covering clicks add first and uses the next index.
                    iCount = 0;

                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering", LogFileName);

                    // carpet
                    if (!String.IsNullOrEmpty(ho.Carpet) && ho.Carpet != "0")
                    {
                        // Coverings are tried in a fixed order: carpet, hardwood, tile, vinyl,
                        // marble, laminate, terrazzo. A value that is empty or exactly "0" is
                        // skipped, and any other value is written as given.
                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Carpet");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Carpet, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }

                    // hardwood
                    if (!String.IsNullOrEmpty(ho.Hardwood) && ho.Hardwood != "0")
                    {
                        // Example with Carpet "0", Hardwood "60" and Tile "40": carpet is skipped,
                        // hardwood goes into row 0 with no click, and tile clicks add and goes
                        // into row 1, ending with iCount at 2. The code does not check that the
                        // values add up to 100.
                        if (iCount > 0)
                        {
                            ButtonByImgIDClick("PRI-XTOL_FC-ADD-button");
                        }

                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Hardwood - Plank");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Hardwood, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }

                    // tile
                    if (!String.IsNullOrEmpty(ho.Tile) && ho.Tile != "0")
                    {
                        if (iCount > 0)
                        {
                            ButtonByImgIDClick("PRI-XTOL_FC-ADD-button");
                        }

                        // ho.Tile maps to the "Tile - Ceramic" option. Marble has its own "Tile -
                        // Marble/Granite" option further down.
                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Tile - Ceramic");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Tile, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }

                    // vinyl
                    if (!String.IsNullOrEmpty(ho.Vinyl) && ho.Vinyl != "0")
                    {
                        if (iCount > 0)
                        {
                            ButtonByImgIDClick("PRI-XTOL_FC-ADD-button");
                        }

                        // ho.Vinyl maps to the "Sheet Vinyl" option.
                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Sheet Vinyl");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Vinyl, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }

                    // marble
                    if (!String.IsNullOrEmpty(ho.Marble) && ho.Marble != "0")
                    {
                        if (iCount > 0)
                        {
                            ButtonByImgIDClick("PRI-XTOL_FC-ADD-button");
                        }

                        // ho.Marble maps to "Tile - Marble/Granite", written in the next free row.
                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Tile - Marble/Granite");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Marble, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }

                    // Laminate
                    if (!String.IsNullOrEmpty(ho.Laminate) && ho.Laminate != "0")
                    {
                        if (iCount > 0)
                        {
                            ButtonByImgIDClick("PRI-XTOL_FC-ADD-button");
                        }

                        // ho.Laminate maps to the "Laminate" option.
                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Laminate");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Laminate, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }

                    // Terrazzo
                    if (!String.IsNullOrEmpty(ho.Terrazzo) && ho.Terrazzo != "0")
                    {
                        if (iCount > 0)
                        {
                            ButtonByImgIDClick("PRI-XTOL_FC-ADD-button");
                        }

                        // Terrazzo is the last covering tried, so when it is present it always
                        // takes the highest index written.
                        SetCBFieldById(String.Format("PRI-XTOL_FC-SELECT_{0}", iCount), "Terrazzo");

                        if (browser.TextBoxByIdSetValue(String.Format("PRI-XTOL_FC-VAL_{0}", iCount), ho.Terrazzo, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        iCount++;

                        CF.WaitUsingTicks(1);
                    }                    
                }

                // ----------------------------------------------------------------------------------------
                // Kitchen
                // ----------------------------------------------------------------------------------------

                if (!String.IsNullOrEmpty(kitchenSize) && CF.GetNumbersOnly(ho.Kitchen1Count) != "0")
                {
                    // set Kitchen1
                    structureType = GetKitchens(ho.Kitchen1Type, true);

                    // The kitchen is set only when the class field kitchenSize is non-empty and
                    // the count after CF.GetNumbersOnly is not "0". The type goes into row 0
                    // through GetKitchens, and the raw ho.Kitchen1Count, not the filtered value,
                    // goes into its count field.
                    SetCBFieldById("PRI-XTOL_KITCHEN-SELECT_0", structureType);

                    infoBox.Update(browser.SafehWnd(), "Setting Kitchen Count ", LogFileName);

                    if (browser.TextBoxByIdSetValue("PRI-XTOL_KITCHEN-VAL_0", ho.Kitchen1Count, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                }                

                // ----------------------------------------------------------------------------------------
                // Bathroom Counts
                // ----------------------------------------------------------------------------------------

                if (bathCount > 0)
                {                    
                    // full bath
                    if (!browser.TextBoxByIdExists("PRI-XTOL_BATHROOM-SELECT_0"))
                    {
                        // Rows 0 and 1 are made to exist: a missing row is added, and an existing
                        // row is emptied along with its count. Row 2 is emptied only if it exists
                        // and is never added at this point.
                        ButtonByImgIDClick("PRI-XTOL_BATHROOM-ADD-button");
                    }
                    else
                    {
                        SetCBFieldById("PRI-XTOL_BATHROOM-SELECT_0", "");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_BATHROOM-VAL_0", "", new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }

                    if (!browser.TextBoxByIdExists("PRI-XTOL_BATHROOM-SELECT_1"))
                    {
                        ButtonByImgIDClick("PRI-XTOL_BATHROOM-ADD-button");
                    }
                    else
                    {
                        SetCBFieldById("PRI-XTOL_BATHROOM-SELECT_1", "");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_BATHROOM-VAL_1", "", new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }

                    if (browser.TextBoxByIdExists("PRI-XTOL_BATHROOM-SELECT_2"))
                    {
                        SetCBFieldById("PRI-XTOL_BATHROOM-SELECT_2", "");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_BATHROOM-VAL_2", "", new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }

                    // The test >= 0 lets a zero through, so when fbc is 0 the Full row is written
                    // with "0". Only a negative fbc skips the row. fbc, hbc and tqbc are class
                    // fields set elsewhere.
                    if (fbc >= 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Full Bathrooms", LogFileName);

                        SetCBFieldById("PRI-XTOL_BATHROOM-SELECT_0", "Full");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_BATHROOM-VAL_0", fbc.ToString(), new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }

                    if (hbc >= 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Half Bathrooms", LogFileName);

                        // Row 1 is checked again here even though the block above already ensured
                        // it, so an add click happens only if the row is still missing.
                        if (!browser.TextBoxByIdExists("PRI-XTOL_BATHROOM-SELECT_1"))
                        {
                            ButtonByImgIDClick("PRI-XTOL_BATHROOM-ADD-button");
                        }

                        SetCBFieldById("PRI-XTOL_BATHROOM-SELECT_1", "Half");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_BATHROOM-VAL_1", hbc.ToString(), new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }

                    if (tqbc >= 0)
                    {
                        // The three-quarter row, index 2, is added here if it is missing, because
                        // the clearing step above never adds it.
                        if (!browser.TextBoxByIdExists("PRI-XTOL_BATHROOM-SELECT_2"))
                        {
                            ButtonByImgIDClick("PRI-XTOL_BATHROOM-ADD-button");
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Three Quarter Bathrooms", LogFileName);

                        SetCBFieldById("PRI-XTOL_BATHROOM-SELECT_2", "3 Quarter");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_BATHROOM-VAL_2", tqbc.ToString(), new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }                    
                }
                                               
                // This three-tick wait comes before the site access or HO-6 wall construction
                // step.
                CF.WaitUsingTicks(3);
                
                // Forms whose type contains "HO-6" skip site access, and instead write the first
                // wall construction row again with wallConstruction1 and WallPct1 if that row
                // exists.
                if (!ho.FormType.Contains("HO-6"))
                {
                    // ----------------------------------------------------------------------------------------
                    // Site Access (Not on HO-6 specialty form)
                    // ----------------------------------------------------------------------------------------
                    if (!String.IsNullOrEmpty(siteAccess))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Site Access", LogFileName);

                        // Site access is gated on the class field siteAccess, while the value
                        // written is ho.SiteAccess mapped through GetSiteAccess.
                        structureType = GetSiteAccess(ho.SiteAccess, true);

                        SetCBFieldById("PRI-XTOL_SA-SELECT_0", structureType);
                    }

                }
                else
                {
                    if (browser.TextBoxByIdExists("PRI-XTOL_EWT-SELECT_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Construction", LogFileName);

                        SetCBFieldById("PRI-XTOL_EWT-SELECT_0", wallConstruction1);

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_0", WallPct1, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        CF.WaitUsingTicks(2);
                    }
                }

                // ----------------------------------------------------------------------------------------
                // Foundation Shape
                // ----------------------------------------------------------------------------------------

                if (browser.TextBoxByIdExists("PRI-XTOL_SH-SELECT_0"))
                {
                    // The foundation shape is mapped through GetFoundationShape and written only
                    // if the field exists. The same step runs again after the warnings are
                    // handled.
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Shape", LogFileName);

                    structureType = GetFoundationShape(ho.FoundationShape, true);
                    
                    SetCBFieldById("PRI-XTOL_SH-SELECT_0", structureType);
                }

                // ----------------------------------------------------------------------------------------
                // Roof Shape
                // ----------------------------------------------------------------------------------------

                if (browser.TextBoxByIdExists("PRI-XTOL_RO-SELECT_0"))
                {
                    // Roof Shape
                    roofShape = GetRoofShape(ho.RoofShape, true);
                    
                    // The roof shape is written again when the field exists as a text box. The
                    // earlier roof shape write tested for a select list with the same id.
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);

                    SetCBFieldById("PRI-XTOL_RO-SELECT_0", roofShape);
                }

                // With central heat and air set to "No", cooling is the wall/window unit when
                // wallWindUnit is true and empty otherwise. Heating is electric base/wall when
                // PrimaryHeatSource is "Electric", the wood furnace when WoodBurningStove is true
                // and the stove count is not "0", and empty otherwise. Any other CentralHeatAndAir
                // value, including null, gives forced air heating with central air.
                if (browser.TextBoxByIdExists("PRI-XTOL_HA-SELECT_0"))
                {
                    // ----------------------------------------------------------------------------------------
                    // Heat and Air
                    // ----------------------------------------------------------------------------------------

                    if (ho.CentralHeatAndAir == "No")
                    {
                        // Need to map to forced air heating system, wall window or wall/window air conditioning unit, and wood burning furnace forced air (if wood stoves exist)
                        if (wallWindUnit)
                            coolingSystem = "Wall/Window Air Conditioning Unit";
                        else
                            coolingSystem = "";

                        if (ho.PrimaryHeatSource == "Electric")
                            heatingSystem = "Elec. Base/Wall Heat (no. of units)";
                        else if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                            heatingSystem = "Wood Burning Furnace - Forced Air";
                        else
                            heatingSystem = "";
                    }
                    else
                    {
                        heatingSystem = "Forced Air Heating System";
                        coolingSystem = "Central Air Conditioning";
                    }

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Central Heat & Air", LogFileName);

                    SetCBFieldById("PRI-XTOL_HA-SELECT_0", heatingSystem);

                    CF.WaitUsingTicks(1);

                    // The heating row count is written as "1" whatever system was chosen,
                    // including an empty one.
                    if (browser.TextBoxByIdSetValue("PRI-XTOL_HA-VAL_0", "1", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";                    
                }

                // The cooling row is written only if it exists, using coolingSystem. If the heat
                // and air field above was absent, coolingSystem still holds its value from an
                // earlier step.
                if (browser.TextBoxByIdExists("PRI-XTOL_AC-SELECT_0"))
                {                
                    SetCBFieldById("PRI-XTOL_AC-SELECT_0", coolingSystem);    

                    CF.WaitUsingTicks(1);

                    if (browser.TextBoxByIdSetValue("PRI-XTOL_AC-VAL_0", "1", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";                    
                }      

                // ----------------------------------------------------------------------------------------
                // Deck
                // ----------------------------------------------------------------------------------------
                if (browser.TextBoxByIdExists("ATT_DECK_SRC_0-XT_DECK_STYLE-VAL"))
                {
                    // Decks are written only when the first deck style field exists. Each deckList
                    // entry must contain a comma: the text before the comma picks the type, and
                    // the text after it, passed through CF.GetNumbersOnly, becomes the square
                    // footage. An entry with no comma makes deckParsed[1] throw
                    // IndexOutOfRangeException.
                    if (deckList.Count > 0)
                    {
                        for (int i = 0; i < deckList.Count; i++)
                        {
                            // The type is chosen by substring. An entry matching none of the three
                            // types keeps rceDeckType from the previous entry or from earlier
                            // state.
                            if (deckList[i].Contains("Deck - Wood"))
                            {
                                rceDeckType = "Treated Deck";
                            }
                            else if (deckList[i].Contains("Deck - Redwood"))
                            {
                                rceDeckType = "Redwood Deck";
                            }
                            else if (deckList[i].Contains("Deck - Composite"))
                            {
                                rceDeckType = "Polymer Deck";
                            }

                            string[] deckParsed = deckList[i].Split(',');

                            rceDeckSqFeet = CF.GetNumbersOnly(deckParsed[1]);

                            // Row 0 is used without a check. For later decks, the add button is
                            // clicked only if the style field at that index is missing, with short
                            // waits on both sides of the click.
                            if (i > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Decks", LogFileName);

                                if (!browser.TextBoxByIdExists(String.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), new string[] { "NoRegEx" }))
                                {
                                    CF.WaitUsingTicks(.5);

                                    ButtonByImgIDClick("ATT_DECK_SRC_ADD-button");

                                    CF.WaitUsingTicks(1);
                                }
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Deck Style", LogFileName);

                            SetCBFieldById(String.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), rceDeckType);

                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Deck Square Feet", LogFileName);

                            if (browser.TextBoxByIdSetValue(String.Format("ATT_DECK_SRC_{0}-XT_DECK_SQFT-VAL", i), rceDeckSqFeet, new string[] { "Highlight", "DispatchChange", "NoRegEx" }) == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Covered Deck Percentage", LogFileName);

                            // For every deck, the covered and enclosed percentages are written as
                            // "0" and the shape as Rectangle.
                            if (browser.TextBoxByIdSetValue(String.Format("ATT_DECK_SRC_{0}-XT_DECK_COVERED_PERCENT-VAL", i), "0", new string[] { "Highlight", "DispatchChange", "NoRegEx" }) == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Enclosed Deck Percentage", LogFileName);

                            if (browser.TextBoxByIdSetValue(String.Format("ATT_DECK_SRC_{0}-XT_DECK_ENCLOSED_PERCENT-VAL", i), "0", new string[] { "Highlight", "DispatchChange", "NoRegEx" }) == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Deck Shape", LogFileName);

                            SetCBFieldById(String.Format("ATT_DECK_SRC_{0}-XT_DECK_SHAPE-VAL", i), "Rectangle");
                        }
                        // Clear Extra Deck
                        for (int i = deckList.Count; i < 10; i++)
                        {
                            // Indices from deckList.Count up to 9 whose style field exists are set
                            // to None. For example, with two decks, rows 2 through 9 are checked
                            // and any that are present are set to None.
                            infoBox.Update(browser.SafehWnd(), "Clearing Extra Decks", LogFileName);
                            if (browser.TextBoxByIdExists(String.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), new string[] { "NoRegEx" }))
                            {
                                SetCBFieldById(String.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), "None");
                            }
                        }
                        
                    }
                    else
                    {
                        // With an empty deckList, only row 0 is set to None, and any other deck
                        // rows on the page are not touched.
                        infoBox.Update(browser.SafehWnd(), "Setting Decks to none", LogFileName);

                        SetCBFieldById("ATT_DECK_SRC_0-XT_DECK_STYLE-VAL", "None");
                    }
                }

                // ----------------------------------------------------------------------------------------
                // Fireplaces
                // ----------------------------------------------------------------------------------------

                if (browser.TextBoxByIdExists("PRI-XTOL_FP-SELECT_0"))
                {
                    // Empties fireplace rows from index 0 upward, up to five, and stops at the
                    // first missing row. The loop does not step the index back, unlike the second
                    // fireplace pass further down.
                    for (int i = 0; i < 5; i++)
                    {
                        if (browser.TextBoxByIdExists(String.Format("PRI-XTOL_FP-SELECT_{0}", i)))
                        {
                            SetCBFieldById(String.Format("PRI-XTOL_FP-SELECT_{0}", i), "");
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Any value that is non-empty and not "None" is written as a count into a
                    // single Masonry Fireplace row.
                    if (!String.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fireplaces", LogFileName);

                        SetCBFieldById("PRI-XTOL_FP-SELECT_0", "Masonry Fireplace");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_FP-VAL_0", ho.Fireplaces, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }
                }

                // ----------------------------------------------------------------------------------------
                // Enter More Details
                // ----------------------------------------------------------------------------------------

                infoBox.Update(browser.SafehWnd(), "Clicked Enter More Details", LogFileName);

                // Clicking Enter More Details comes before the warning checks, because the
                // warnings below are looked for by text after this click.
                if (browser.ButtonByIdClick("iv360-optional_questions_navigation_text", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                // A false result from CheckForError returns its message, passed out through
                // errorMsg, to the caller and stops the fill.
                if (CheckForError(out errorMsg, 3) == false) return errorMsg;

                CF.WaitUsingTicks(3);

                // Two roof warnings share one branch. When either text is found with the UseRegEx
                // option, the roof ignore button and then the shared continue button are clicked,
                // with waits in between.
                if (browser.ElementByTextExists("Flat roof styles are usually not made of shingles, tile, metal, wood or roll roofing.", new string[] { "UseRegEx" }) ||
                    browser.ElementByTextExists("Built up roof materials are uncommon with roof styles other than mansard or flat.", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Ignore on roof warning", LogFileName);

                    if (browser.ButtonByIdClick("PRI-XTOL_RC-ignore-warning", new string[] { }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);

                    if (browser.ButtonByIdClick("iv360-error-panel-continue", new string[] { }) == "NoPage") return "";
                    CF.WaitUsingTicks(3);
                }

                // The fireplace insert warning is dismissed with its own ignore button followed by
                // the shared continue button.
                if (browser.ElementByTextExists("Fireplace inserts are usually installed in an existing masonry fireplace. Add a masonry fireplace if applicable.", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Ignore on fireplace warning", LogFileName);

                    if (browser.ButtonByIdClick("PRI-XTOL_FP-ignore-warning", new string[] { }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);

                    if (browser.ButtonByIdClick("iv360-error-panel-continue", new string[] { }) == "NoPage") return "";
                    CF.WaitUsingTicks(3);
                }

                // The wall construction warning is dismissed the same way, with the ignore button
                // of the exterior wall finish field followed by the continue button.
                if (browser.ElementByTextExists("One of the Exterior Wall Construction types may not correspond with one of the Exterior Wall Finishes selected", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Ignore on wall construction warning", LogFileName);

                    if (browser.ButtonByIdClick("PRI-XTOL_EWF-ignore-warning", new string[] { }) == "NoPage") return "";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);

                    if (browser.ButtonByIdClick("iv360-error-panel-continue", new string[] { }) == "NoPage") return "";
                    CF.WaitUsingTicks(3);
                }

                // A second error check after the dismissals returns its message if the page still
                // reports a problem.
                if (CheckForError(out errorMsg, 3) == false) return errorMsg;

                CF.WaitUsingTicks(3);

                // Exterior wall construction is cleared and written again after the warnings,
                // using the same wallConstruction and WallPct values as the first pass.
                SetCBFieldById("PRI-XTOL_EWT-SELECT_0", "");

                if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_0"))
                {
                    if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_0", "", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Construction", LogFileName);

                // Block 1
                SetCBFieldById("PRI-XTOL_EWT-SELECT_0", wallConstruction1);

                if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_0"))
                {
                    if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_0", WallPct1, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                }

                // Unlike the first pass, row 1 is cleared whenever it exists as a text box and no
                // second construction is held, without reading its current selection first.
                if (String.IsNullOrEmpty(wallConstruction2) && browser.TextBoxByIdExists("PRI-XTOL_EWT-SELECT_1"))
                {
                    // Clear out second, only if there was a 1 structure before
                    SetCBFieldById("PRI-XTOL_EWT-SELECT_1", "");

                    if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_1"))
                    {
                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_1", "", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                        CF.WaitUsingTicks(2);
                    }
                }

                if (!String.IsNullOrEmpty(wallConstruction2))
                {
                    // The add button is clicked again unconditionally before row 1 receives the
                    // frame construction and WallPct2.
                    ButtonByImgIDClick("PRI-XTOL_EWT-ADD-button");

                    SetCBFieldById("PRI-XTOL_EWT-SELECT_1", wallConstruction2);

                    if (browser.TextBoxByIdExists("PRI-XTOL_EWT-VAL_0"))
                    {
                        if (browser.TextBoxByIdSetValue("PRI-XTOL_EWT-VAL_1", WallPct2, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                        CF.WaitUsingTicks(2);
                    }
                }

                // ----------------------------------------------------------------------------------------
                // Roof Shape
                // ----------------------------------------------------------------------------------------

                if (browser.TextBoxByIdExists("PRI-XTOL_RO-SELECT_0"))
                {
                    // Roof Shape
                    roofShape = GetRoofShape(ho.RoofShape, true);

                    // The roof shape is mapped and written once more, after the warnings.
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);

                    SetCBFieldById("PRI-XTOL_RO-SELECT_0", roofShape);
                }

                // ----------------------------------------------------------------------------------------
                // Foundation Shape
                // ----------------------------------------------------------------------------------------

                if (browser.TextBoxByIdExists("PRI-XTOL_SH-SELECT_0"))
                {
                    // The foundation shape is mapped and written once more, after the warnings.
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Shape", LogFileName);

                    structureType = GetFoundationShape(ho.FoundationShape, true);

                    SetCBFieldById("PRI-XTOL_SH-SELECT_0", structureType);
                }

                CF.WaitUsingTicks(2);

                // ----------------------------------------------------------------------------------------
                // Interior Information
                // ----------------------------------------------------------------------------------------

                infoBox.Update(browser.SafehWnd(), "Opening Interior Section", LogFileName);

                // The interior section is opened by clicking its div, and the wait that follows
                // comes before its fields are read.
                if (browser.DivByIdClick("INTEGRATION_TEMPLATE_INTERIOR_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                CF.WaitUsingTicks(2);

                // Wall height is written only when it is non-empty and differs from what the field
                // already shows, so an equal value causes no write.
                if (!String.IsNullOrEmpty(ho.WallHeight) && ho.WallHeight != browser.TextBoxByIdGetValue("PRI-XT_AVG_INT_HEIGHT-VAL"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wall Height", LogFileName);

                    if (browser.TextBoxByIdSetValue("PRI-XT_AVG_INT_HEIGHT-VAL", ho.WallHeight, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                }

                // Eliminate any wallpaper, so paint is used
                infoBox.Update(browser.SafehWnd(), "Setting Interior Wall Finish to Paint, Eliminated WallPaper", LogFileName);

                // The interior wall finish rows are checked; a "Wallpaper" value in row 0, or else
                // row 1, is cleared.
                if (browser.TextBoxByIdGetValue("PRI-XTOL_IWF-SELECT_0", new string[] { "NoRegEx" }) == "Wallpaper")
                {
                    // Only one row is cleared per run: when both rows hold Wallpaper, row 0 takes
                    // precedence and row 1 keeps its value.
                    SetCBFieldById("PRI-XTOL_IWF-SELECT_0", "");
                }
                else if (browser.TextBoxByIdExists("PRI-XTOL_IWF-SELECT_1") && browser.TextBoxByIdGetValue("PRI-XTOL_IWF-SELECT_1", new string[] { "NoRegEx" }) == "Wallpaper")
                {
                    SetCBFieldById("PRI-XTOL_IWF-SELECT_1", "");
                }

                // ----------------------------------------------------------------------------------------
                // Heat and Air
                // ----------------------------------------------------------------------------------------

                if (ho.CentralHeatAndAir == "No")
                {
                    // Need to map to forced air heating system, wall window or wall/window air conditioning unit, and wood burning furnace forced air (if wood stoves exist)
                    if (wallWindUnit)
                        coolingSystem = "Wall/Window Air Conditioning Unit";
                    else
                        coolingSystem = "";

                    // Heating and cooling are worked out again with the same rules as the first
                    // heat and air step, overwriting the class fields.
                    if (ho.PrimaryHeatSource == "Electric")
                        heatingSystem = "Elec. Base/Wall Heat (no. of units)";
                    else if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                        heatingSystem = "Wood Burning Furnace - Forced Air";
                    else
                        heatingSystem = "";
                }
                else
                {
                    heatingSystem = "Forced Air Heating System";
                    coolingSystem = "Central Air Conditioning";
                }

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Central Heat & Air", LogFileName);

                // Unlike the first pass, these heating and cooling writes run without first
                // checking that the fields exist.
                SetCBFieldById("PRI-XTOL_HA-SELECT_0", heatingSystem);

                CF.WaitUsingTicks(1);

                if (browser.TextBoxByIdSetValue("PRI-XTOL_HA-VAL_0", "1", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                SetCBFieldById("PRI-XTOL_AC-SELECT_0", coolingSystem);                               

                CF.WaitUsingTicks(1);

                if (browser.TextBoxByIdSetValue("PRI-XTOL_AC-VAL_0", "1", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";

                // ----------------------------------------------------------------------------------------
                // Burlgar & Fire Alarm
                // ----------------------------------------------------------------------------------------

                if (ho.BurglarAlarm.Contains("Central"))
                {
                    // When both alarms contain "Central", the combined option is chosen, and when
                    // only one does, its own option is chosen. When neither does, the field is
                    // left as it is. For example, BurglarAlarm "Central Station" with FireAlarm
                    // "Local" picks Burglar Alarm System.
                    if (ho.FireAlarm.Contains("Central"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire & Burlgar Alarm", LogFileName);

                        SetCBFieldById("PRI-XTOL_HS-SELECT_0", "Fire and Burglar Alarm System");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);

                        SetCBFieldById("PRI-XTOL_HS-SELECT_0", "Burglar Alarm System");
                    }
                }
                else if (ho.FireAlarm.Contains("Central"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);

                    SetCBFieldById("PRI-XTOL_HS-SELECT_0", "Fire Alarm System");
                }

                // ----------------------------------------------------------------------------------------
                // Fireplaces
                // ----------------------------------------------------------------------------------------

                if (browser.TextBoxByIdExists("PRI-XTOL_FP-SELECT_0"))
                {
                    // Keeps clearing row i while it exists and has a value, stepping i back so the
                    // same index is read again. It stops at the first row that is missing or
                    // blank, so unlike the first pass an existing blank row ends the loop.
                    for (int i = 0; i < 5; i++)
                    {
                        if (browser.TextBoxByIdExists(String.Format("PRI-XTOL_FP-SELECT_{0}", i)) && !String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(String.Format("PRI-XTOL_FP-SELECT_{0}", i))))
                        {
                            SetCBFieldById(String.Format("PRI-XTOL_FP-SELECT_{0}", i), "");
                            i--;
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (!String.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fireplaces", LogFileName);

                        SetCBFieldById("PRI-XTOL_FP-SELECT_0", "Masonry Fireplace");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_FP-VAL_0", ho.Fireplaces, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }
                }

                // iAttach is the next attached structure row and iAux the next detached structure
                // row. The detached pool, the garages and the hot tub share iAux, so each takes
                // the next row in turn. While iAux is 0 the first user opens the detached section,
                // and every later one clicks add instead.
                int iAux = 0;
                int iAttach = 0;

                if (!ho.FormType.Contains("HO-6"))
                {
                    // ----------------------------------------------------------------------------------------
                    // Attached Structures (Not on HO-6 specialty form)
                    // ----------------------------------------------------------------------------------------

                    infoBox.Update(browser.SafehWnd(), "Opening Attached Structures", LogFileName);

                    if (browser.DivByIdClick("ATTACHED_STRUCTURES_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                    CF.WaitUsingTicks(2);
                    // Porches are filled by SetPorchesNewWithComboBoxes after the attached section
                    // is opened, before any pool row is written.
                    SetPorchesNewWithComboBoxes();

                    // ----------------------------------------------------------------------------------------
                    // Pools
                    // ----------------------------------------------------------------------------------------
                    if (!String.IsNullOrEmpty(ho.Pool) && ho.Pool.Contains("Inground") && !ho.Pool.Contains("Detached"))
                    {
                        // An attached pool needs Pool to contain "Inground" and not "Detached". It
                        // is written into attached row iAttach, which is 0 here, with the class
                        // field poolSqFt as its size.
                        infoBox.Update(browser.SafehWnd(), "Setting Attached Pools", LogFileName);

                        SetCBFieldById(String.Format("ATT_POOL_SRC_{0}-XT_POOL_TYPE-VAL", iAttach), "Swimming Pool");

                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Setting Pool Square Feet", LogFileName);

                        if (browser.TextBoxByIdSetValue(String.Format("ATT_POOL_SRC_{0}-XT_POOL_SQFT-VAL", iAttach), poolSqFt, new string[] { "Highlight", "DispatchInput", "DispatchChange", "NoRegEx" }) == "NoPage") return "";

                        infoBox.Update(browser.SafehWnd(), "Setting Pool Type", LogFileName);

                        SetCBFieldById(String.Format("ATT_POOL_SRC_{0}-XT_POOL_STYLE-VAL", iAttach), "Sprayed Concrete w/White Plaster Finish");

                        if (ho.PoolScreenedEnclosure)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Pool Screen Enclosure", LogFileName);

                            // The screened enclosure uses the other-attached row at the same
                            // iAttach index as the pool, and its built-over-pool box is checked.
                            SetCBFieldById(String.Format("ATT_OTHER_SRC_{0}-XT_OTHERATTACHED_TYPE-VAL", iAttach), "Full Screened Enclosure");

                            CF.WaitUsingTicks(2);

                            infoBox.Update(browser.SafehWnd(), "Setting Pool Screen Enclosure Square Feet", LogFileName);

                            if (browser.TextBoxByIdSetValue(String.Format("ATT_OTHER_SRC_{0}-XT_OTHERATTACHED_SQFT-VAL", iAttach), ho.ScreenedEnclosureSquareFeet, new string[] { "Highlight", "DispatchInput", "DispatchChange", "NoRegEx" }) == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Pool Screen Enclosure Over In-Ground Pool", LogFileName);

                            if (browser.CheckBoxByIdCheck(String.Format("ATT_OTHER_SRC_{0}-XT_OTHERATTACHED_BUILT_OVER_POOL-VAL-input", iAttach), new[] { "Highlight", "ForceClick", "NoRegEx" }) == "NoPage") return "";
                        }

                        iAttach++;
                    }

                    if (!String.IsNullOrEmpty(ho.Pool) && ho.Pool.Contains("Inground") && ho.Pool.Contains("Detached"))
                    {
                        // A detached in-ground pool opens the detached section itself and always
                        // takes row 0, because iAux has not moved yet.
                        infoBox.Update(browser.SafehWnd(), "Opening Detached Structures", LogFileName);

                        if (browser.DivByIdClick("DETACHED_STRUCTURES_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Setting Detached Pools", LogFileName);

                        SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_AUX-VAL", iAux), "Outdoor In Ground Pool");

                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Setting Pool Square Feet", LogFileName);

                        if (browser.TextBoxByIdSetValue(String.Format("AUX_SRC_{0}-XT_AUX_SF-VAL", iAux), poolSqFt, new string[] { "Highlight", "DispatchInput", "DispatchChange", "NoRegEx" }) == "NoPage") return "";

                        infoBox.Update(browser.SafehWnd(), "Setting Pool Type", LogFileName);

                        SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_OPT-VAL", iAux), "Sprayed Concrete w/White Plaster Finish");

                        iAux++;
                    }

                    // ----------------------------------------------------------------------------------------
                    // Detached Garages
                    // ----------------------------------------------------------------------------------------
                    if (ho.GarageList.Where(x => x.Type.Contains("Detach")).Count() > 0)
                    {
                        // The outer test looks for "Detach" in any garage type, while the loop
                        // writes only garages whose type contains "Detached". For example, when a
                        // detached pool has taken row 0, the first detached garage clicks add and
                        // uses row 1.
                        for (int k=0; k<ho.GarageList.Count; k++)
                        {
                            if (!ho.GarageList[k].Type.Contains("Detached"))
                                continue;

                            if (iAux == 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Opening Detached Structures", LogFileName);

                                if (browser.DivByIdClick("DETACHED_STRUCTURES_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                                CF.WaitUsingTicks(2);
                            }
                            else
                            {
                                ButtonByImgIDClick("AUX_SRC_ADD-button");
                            }

                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Detached Garage", LogFileName);

                            SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_AUX-VAL", iAux), "Detached Garages");

                            // The garage type defaults to Masonry and becomes "Wood Framed" when
                            // ho.ConstructionType contains "Frame".
                            string struc = "Masonry";

                            if (!String.IsNullOrEmpty(ho.ConstructionType) && ho.ConstructionType.Contains("Frame"))
                                struc = "Wood Framed";

                            CF.WaitUsingTicks(2);

                            infoBox.Update(browser.SafehWnd(), "Setting Garage Type", LogFileName);

                            SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_RGT-VAL", iAux), struc);

                            // Each detached garage gets its own capacity from GetGarageCapacity,
                            // which is called with false and true flags. That result is passed
                            // with an extra true argument to SetCBFieldById.
                            garageCapacity = GetGarageCapacity(ho.GarageList[k].Capacity, false, true);

                            infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName);

                            SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_RGS-VAL", iAux), garageCapacity, true);

                            infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName);

                            // The height is the house wall height with a foot mark added, so "8"
                            // becomes "8'", and an empty WallHeight gives just "'".
                            SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_RGH-VAL", iAux), ho.WallHeight + "'");

                            // The garage finish comes from ho.Construction, and the roof comes
                            // from the roofMaterial set in the roof material step.
                            string garageFinish = GetGarageFinish(ho.Construction, true);

                            infoBox.Update(browser.SafehWnd(), "Setting Garage Finish", LogFileName);

                            SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_RGEWF-VAL", iAux), garageFinish);

                            infoBox.Update(browser.SafehWnd(), "Setting Garage Roof Material", LogFileName);

                            SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_RGRC-VAL", iAux), roofMaterial);

                            // A garage whose type contains "Living Area" gets the
                            // living-space-above box checked.
                            if (ho.GarageList[k].Type.Contains("Living Area"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Checked Living Space Above", LogFileName);

                                if (browser.CheckBoxByIdCheck(String.Format("AUX_SRC_{0}-XT_AUX_FLS-VAL-input", iAux), new[] { "Highlight", "ForceClick", "NoRegEx" }) == "NoPage") return "";
                            }

                            iAux++;
                        }
                    }
                }

                // ----------------------------------------------------------------------------------------
                // Hobby Building / Hot Tub
                // ----------------------------------------------------------------------------------------
                if (ho.Jacuzzi || ho.HotTub && !hotTubAttached)
                {
                    // This block runs when ho.Jacuzzi is true, or when ho.HotTub is true and
                    // hotTubAttached is false. Because && binds tighter than ||, a Jacuzzi enters
                    // regardless of hotTubAttached. HO-6 forms record the tub as an indoor spa row
                    // under Additional Features.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Opening Additional Features", LogFileName);

                        if (browser.DivByIdClick("ADDITIONAL_FEATURES_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Setting Indoor Pools and Spas", LogFileName);

                        SetCBFieldById("PRI-XTOL_POL-SELECT_0", "Spa/Hot tub (port. above ground)");

                        if (browser.TextBoxByIdSetValue("PRI-XTOL_POL-VAL_0", "1", new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }
                    else
                    {
                        // On other forms the hot tub takes the next detached row. The section is
                        // opened if nothing has used it yet, and an add click is made otherwise.
                        if (iAux == 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Opening Detached Structures", LogFileName);

                            if (browser.DivByIdClick("DETACHED_STRUCTURES_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";

                            CF.WaitUsingTicks(2);
                        }
                        else
                        {
                            ButtonByImgIDClick("AUX_SRC_ADD-button");
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Hot Tub Above Ground", LogFileName);

                        SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_AUX-VAL", iAux), "Hot Tub");

                        infoBox.Update(browser.SafehWnd(), "Setting Hot Tub Type", LogFileName);

                        SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_HTT-VAL", iAux), "Portable Above Ground");
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Hot Tub Size", LogFileName);

                        SetCBFieldById(String.Format("AUX_SRC_{0}-XT_AUX_HTS-VAL", iAux), "Medium");
                    }

                    // iAux advances in both branches, including the HO-6 branch, which does not
                    // use a detached row.
                    iAux++;
                }

                // ----------------------------------------------------------------------------------------
                // Roof Age
                // ----------------------------------------------------------------------------------------

                if (browser.DivByIdExists("RISK_INFORMATION_INFO_SECTION", new string[] { "NoRegEx" }))
                {
                    // The risk information section is opened only if its div exists, and the roof
                    // year inside it is written only if that field exists.
                    infoBox.Update(browser.SafehWnd(), "Opening Risk Information", LogFileName);

                    if (browser.DivByIdClick("RISK_INFORMATION_INFO_SECTION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";                    

                    CF.WaitUsingTicks(2);

                    if (browser.TextBoxByIdExists("PRI-AIR_YEAR_ROOF_BUILT-VAL", new string[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);

                        // The update year falls back to the year built, as in the earlier roof
                        // year step.
                        if (browser.TextBoxByIdSetValue("PRI-AIR_YEAR_ROOF_BUILT-VAL", String.IsNullOrWhiteSpace(ho.UpdateRoofYear) ? ho.YearBuilt : ho.UpdateRoofYear, new string[] { "Highlight", "DispatchInput", "DispatchChange" }) == "NoPage") return "";
                    }
                }
            }

            // Reached on every call, including repeat calls that skipped the filling. In
            // hands-free mode the calculate button is clicked. Otherwise the user is told to
            // verify the entries and click it, with true passed to infoBox.Update.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);

                if (browser.ButtonByIdClick("iv360-calculate_now", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";
            }
            else
                infoBox.Update(browser.SafehWnd(), "RCE page complete. Verify Entries and Click Calculate Now", LogFileName, true);

            // Polls once per tick while the exterior section or the error-list text is still on
            // the page. It leaves when neither is found, or when QRGlobals.NextSite or
            // QRGlobals.CancelQuoting is set.
            while ((browser.DivByIdExists("EXTERIOR_INFO_SECTION") || browser.DivByTextExists("Please fix the following errors and review any warnings.")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Two warnings are handled inside the loop: the flat roof one and a quality-grade
                // one. In hands-free mode the matching ignore button is clicked, with the roof
                // warning checked first, followed by continue, and the click results are not
                // checked. Otherwise the prompt is shown again on each pass while the warning
                // stays.
                if (browser.DivByIdGetText("PRI-XTOL_RC-warning-text").Contains("Flat roof styles are usually not made of shingles, tile, metal, wood or roll roofing") ||
                    browser.DivByIdGetText("PRI-FAKE-warning-text").Contains("Per company guidelines Standard Quality Grade should only be used for properties under 2,500 square feet, does this property meet that qualification? If not please update the quality grade."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Errors", LogFileName);

                        if (browser.DivByIdGetText("PRI-XTOL_RC-warning-text").Contains("Flat roof styles are usually not made of shingles, tile, metal, wood or roll roofing"))
                            browser.ButtonByIdClick("PRI-XTOL_RC-ignore-warning", new string[] { "Highlight" });
                        else
                            browser.ButtonByIdClick("PRI-FAKE-ignore-warning", new string[] { "Highlight" });

                        CF.WaitUsingTicks(1);
                        browser.ButtonByIdClick("iv360-error-panel-continue", new string[] { "Highlight" });
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Correct or Ignore the warning, then click Continue", LogFileName, true);
                    }
                }
            };
            // Reached after the polling loop ends, and the empty string is the normal result.
            return "";
        }
        #endregion        
         
    }
}
