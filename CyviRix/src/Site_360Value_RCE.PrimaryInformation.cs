/*
 * Fills the primary-dwelling section of a replacement-cost estimator web form by driving an
 * automated browser, then submits it with Calculate and waits for the form to go away. Field
 * values come from the home record `ho` and from class fields set elsewhere, such as qualityGrade,
 * stories, roofMaterial, the wall codes and percentages, and the garage and pool values. The large
 * fill block runs only while firstVisitPrimaryInformation is set. Later calls skip straight to
 * closing the quality popup, calculating and waiting. Nearly every field write compares its result
 * with the "NoPage" sentinel and returns the class member ReturnValue at once, so a lost page ends
 * the method. Sections are handled in page order: primary details, exterior, interior, attached
 * structures, detached structures and risk information, because several of them only appear after
 * their header image is clicked.
 */
using System;
using System.Linq;

namespace CyviRix
{
    partial class Site_360Value_RCE : CyviRix.Automation.WebSiteRCE
    {
        /// <summary>
        /// Returns an empty string once the form has been submitted and its year-built textbox is
        /// gone. Any "NoPage" result returns the member ReturnValue instead, which is not assigned
        /// in this method.
        /// </summary>
        private string PrimaryInformation()
        {
            // Assigned only on the normal path at the end. Every early exit returns ReturnValue,
            // not this local.
            string returnValue;
            // Gates the whole fill. The flag is cleared before any field is written, so if the
            // fill stops midway on "NoPage", a later call will not refill the form. It goes
            // straight to the popup check and Calculate handling below.
            if (firstVisitPrimaryInformation)
            {
                // Waits for the page load with a limit of 10, then pauses two ticks so scripts on
                // the form can settle before the first write.
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);
                // Cleared here, before any field is written, so the fill block runs at most once
                // however far it gets.
                firstVisitPrimaryInformation = false;
                CF.WaitUsingTicks(1);
                // Progress messages go to the info box against the browser window handle and the
                // log file. Every routine message passes false; only the manual "Click Calculate"
                // prompt near the end passes true.
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                // if the page hasn't loaded or the year built field doesn't exits there is nothing to do
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_YEAR_BUILT].value", ho.YearBuilt, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                // Each numbered write below uses the same pattern: set the control by id through
                // jQuery with option strings, then stop the method if the browser reports
                // "NoPage".
                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                // Square feet goes through CF.GetNumbersOnly before entry, unlike year built,
                // which is passed as stored.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_USER_TOTAL_SF].value", CF.GetNumbersOnly(ho.SquareFeet), new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                infoBox.Update(browser.SafehWnd(), "Setting Quality Grade", LogFileName, false);
                // Quality grade uses the "Focus-Click-Fill-Blur" option instead of a plain "Blur".
                // After it the code checks for a qualitySelector div, which can cover the rest of
                // the form.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_STRUCT_QUALITY].value", qualityGrade, new string[] { "Highlight", "NoRegEx", "Change", "Focus-Click-Fill-Blur" }) == "NoPage") return ReturnValue;
                // Gives the page three ticks to show the quality selector before testing for it.
                CF.WaitUsingTicks(3);
                // If the selector div is present, its cancel link is clicked once. The loop that
                // follows keeps cancelling until it is gone.
                if (browser.DivByIdExists("qualitySelector", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Exiting Quality Grade Wizard", LogFileName, false);
                    // A "NoPage" answer from the cancel click ends the method like any failed
                    // field write.
                    if (browser.LinkByIdClick("popupDivqualitySelectorCancelButton") == "NoPage") return ReturnValue;
                }

                //========================================================= begin if qualitySelector exists
                while (browser.DivByIdExists("qualitySelector", new string[] { "UseRegEx"}) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    // Polls once per tick and re-clicks cancel while the div persists. The loop
                    // only ends when the div is gone or the global NextSite or CancelQuoting flag
                    // is raised, so a stuck popup holds the method here.
                    CF.WaitUsingTicks(1);
                    if (browser.DivByIdExists("qualitySelector", new string[] { "UseRegEx" }))
                    {
                        // The same cancel step as above, repeated on each pass so a popup that
                        // reappears is closed again.
                        infoBox.Update(browser.SafehWnd(), "Exiting Quality Grade Wizard", LogFileName, false);
                        if (browser.LinkByIdClick("popupDivqualitySelectorCancelButton") == "NoPage") return ReturnValue;
                    }
                }
                // ================================================ end if qualitySelector exists
                CF.WaitUsingTicks(1);
				// Property usage is only filled when typeOfHome holds this exact radio id, the one
				// ending in value0. Any other home type leaves the row untouched.
				if (typeOfHome == "xtolform_w[PRI][XT_HOME_TYPE].value0")
                {
                    //  Property Usage     tr element 0 of xtolform_w[PRI][XTOL_PU]
                    if (!string.IsNullOrEmpty(propertyUsage))
                    {
                        // The row is written only when propertyUsage has a value. An empty value
                        // leaves whatever the page already holds.
                        infoBox.Update(browser.SafehWnd(), "Setting Property Usage", LogFileName, false);
                        // Writes the propertyUsage code into the first usage row.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_PU].fdeList[0].id", propertyUsage, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Reads the selection back. If the page kept no selection, for example
                        // because the code matched no option, the fixed code "XT_PU_1" is written
                        // as a fallback so the row is never left blank.
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_PU].fdeList[0].id", new string[] { "NoRegEx" })))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Property Usage", LogFileName, false);
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_PU].fdeList[0].id", "XT_PU_1", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        }
                    }
                }
                // Two ticks let the usage change settle before the page is re-attached.
                CF.WaitUsingTicks(2);
                // Attaches to a page matched by "browser" to look for an alert with a closeBTN
                // link and closes it. Any exception is swallowed so a missing page or link does
                // not stop the fill.
                try
                {
                    // Passes a limit of 1 so the check for the alert page does not hold the fill
                    // for long.
                    browser.AttachToPageByURL("browser", 1, true);
                    // Only checks for the link when the attach found a page.
                    if (browser.Exists)
                    {
                        if (browser.LinkByIdExists("closeBTN"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing Alert", LogFileName, false);
                            // The click result is not compared with "NoPage", so a failed close
                            // does not end the method.
                            browser.LinkByIdClick("closeBTN");
                        }
                    }
                }
                catch { }

                // The estimator runs either as its own page or inside a carrier page's frame. A
                // configured frame name or id wins over the two known frame ids, which are tried
                // in order. A configured frameId is passed to FrameAttachById.
                if (!rceInFrame)
                {

                    // Re-attaches to the estimator's own page with a limit of 5. This is needed
                    // because the alert check above may have left the browser attached to another
                    // page.
                    browser.AttachToPageByURL("360-value.com", 5, true);
                }
                else
                {
                    // Attaches to the carrier page first, because the frame lookups below search
                    // inside whatever page is attached.
                    browser.AttachToPageByURL(carrierURL, 5, false);
                    // A configured frame name is tried before a configured frame id, and both are
                    // tried before the two fixed ids.
                    if (!string.IsNullOrWhiteSpace(frameName))
                    {
                        browser.FrameAttachByName(frameName);
                    }

                    else if (!string.IsNullOrWhiteSpace(frameId))
                    {
                        // The configured frameId is attached without first checking that the frame
                        // exists, unlike the fixed ids below.
                        browser.FrameAttachById(frameId);
                    }
                    else if (browser.CheckFrameExistsById("valuation_iframe"))
                    {
                        // Tried only when no frame name or id is configured and this frame exists
                        // on the carrier page.
                        browser.FrameAttachById("valuation_iframe");
                    }
                    else if (browser.CheckFrameExistsById("ctl00_cphMain_ifr360Valuation"))
                    {
                        // The last fallback. If neither fixed id is found, the browser stays
                        // attached to the carrier page itself.
                        browser.FrameAttachById("ctl00_cphMain_ifr360Valuation");
                    }
                }

                //Style of Home
                var styleHome = browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_S].fdeList[0].id", new string[] { "NoRegEx" });
                // A style already chosen on the page is kept. Only a blank selection, a single
                // space or "Unknown" is replaced with "XT_S_U". This write is not checked for
                // "NoPage".
                if (string.IsNullOrWhiteSpace(styleHome) || styleHome == " " || styleHome == "Unknown")
                {
                    // Status text is shown only when the style is about to be replaced.
                    infoBox.Update(browser.SafehWnd(), "Setting Style of Home", LogFileName, false);
                    // Uses only "NoRegEx" and "Highlight", with no change or blur events, unlike
                    // most writes in this method.
                    browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_S].fdeList[0].id", "XT_S_U", new string[] { "NoRegEx", "Highlight" });
                }
                // The stories value comes from a class field rather than straight from `ho`.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);

                // Stories is written without "Blur". A "NoPage" result here ends the method.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_P].fdeList[0].id", stories, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;

                // Foundation shape is optional. It is written only when its select exists, so
                // forms without it are not treated as failures.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_SH].fdeList[0].id"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Shape", LogFileName, false);
                    // The shape comes from the foundationShape class field.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_SH].fdeList[0].id", foundationShape, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                }

                // Foundation type is likewise filled only when its select is on the page.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_F].fdeList[0].id"))
                {
                    // Status is shown before the foundation type switch.
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                    // Maps the home's foundation text to one or two rows whose percentages add to
                    // 100. For example, "Crawl Space (25%)" gives row 0 XT_F_CS 75 and row 1
                    // XT_F_CR 25. Any FoundationType not listed writes nothing and leaves the
                    // page's current value.
                    switch (ho.FoundationType)
                    {
                        // Slab uses a single row at 100.
                        case "Slab":
                            // The row type is set before its percent in every case.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CS", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            break;
                        // Writes two rows: 75 in the XT_F_CS row and 25 in the XT_F_CR row.
                        case "Crawl Space (25%)":
                            // Row 0 gets the XT_F_CS code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CS", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 0 takes the remaining 75 percent.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "75", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 1 gets the XT_F_CR code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].id", "XT_F_CR", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 1 takes the crawl-space 25 percent.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].value", "25", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Ends the 25 percent case.
                            break;
                        // Writes both rows at 50 percent.
                        case "Crawl Space (50%)":
                            // Row 0 gets the XT_F_CS code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CS", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 0 gets 50.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "50", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 1 gets the XT_F_CR code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].id", "XT_F_CR", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 1 gets 50.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].value", "50", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Ends the 50 percent case.
                            break;
                        // Shares its body with "Open Foundation": one XT_F_CR row at 100.
                        case "Crawl Space (100%)":
                        // Falls into the same single-row write as the full crawl space.
                        case "Open Foundation":
                            // Row 0 gets the XT_F_CR code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CR", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 0 gets 100.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Ends the shared case.
                            break;
                        // Piers use a single XT_F_E row at 100.
                        case "Piers (elevated)":
                            // Row 0 gets the XT_F_E code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_E", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 0 gets 100.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Ends the piers case.
                            break;
                        // Basement uses a single XT_F_B row at 100.
                        case "Basement":
                            // Row 0 gets the XT_F_B code.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_B", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Row 0 gets 100.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                            // Ends the basement case.
                            break;
                    }
                    // The pause runs only when the foundation select was present.
                    CF.WaitUsingTicks(2);
                }
                // With no second wall finish, the whole wall goes to the first entry: WallPct1
                // becomes "100" and WallPct2 is cleared. These shared fields are reused later for
                // wall construction, so the construction rows follow the same split.
                if (string.IsNullOrEmpty(wallConstructionFinish2))
                {
                    // Overwrites whatever split was computed elsewhere.
                    WallPct1 = "100";
                    // Cleared so no stale second percentage is carried into the construction rows.
                    WallPct2 = "";
                }
                // Exterior wall finish row 0 always gets wallConstructionFinish1.
                infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName, false);
                // Writes the first finish code.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWF].fdeList[0].id", wallConstructionFinish1, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                // "PressTab" after the percent moves focus off the field so the page can react to
                // the new value.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWF].fdeList[0].value", WallPct1, new string[] { "Highlight", "NoRegEx", "Change", "Blur", "PressTab" }) == "NoPage") return ReturnValue;
                // Two ticks let the page recompute after the percent.
                CF.WaitUsingTicks(2);
                // The second finish row is only written when a second finish exists. Its percent
                // comes from WallPct2 as set elsewhere.
                if (!string.IsNullOrEmpty(wallConstructionFinish2))
                {
                    // Row 1 gets the second finish code.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWF].fdeList[1].id", wallConstructionFinish2, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Row 1 gets WallPct2, again followed by a tab.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWF].fdeList[1].value", WallPct2, new string[] { "Highlight", "NoRegEx", "Change", "Blur", "PressTab" }) == "NoPage") return ReturnValue;
                    // Same settle pause as after row 0.
                    CF.WaitUsingTicks(2);
                }
                // Flooring is rewritten only when totalFlooring is exactly "100". Any other value
                // leaves the page's flooring as it is.
                if (totalFlooring == "100")
                {
                    // First clears every existing flooring row so old rows do not add to the new
                    // total.
                    infoBox.Update(browser.SafehWnd(), "Clearing Existing Floor Covering", LogFileName, false);
                    // Clears up to five rows, indices 0 to 4, setting an empty type and a percent
                    // of "0" on each row that exists.
                    for (int i1 = 0; i1 < 5; i1++)
                    {
                        // Rows that do not exist are skipped rather than treated as failures.
                        if (browser.SelectListByIdExists($"xtolform_w[PRI][XTOL_FC].fdeList[{i1}].id"))
                        {
                            // Empties the row's type.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{i1}].id", "", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                            // Zeroes the row's percent.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{i1}].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        }
                    }
                    // Two ticks let the cleared rows settle.
                    CF.WaitUsingTicks(2);
                    // Index of the next free flooring row. Each covering that is present and not
                    // "0" takes the next row in a fixed order: carpet, hardwood, tile, vinyl,
                    // marble, laminate, terrazzo. For example, Carpet "60", Hardwood "0" and Tile
                    // "40" give row 0 carpet 60 and row 1 tile 40.
                    int flooringCovering = 0;
                    // Status is shown once for all coverings.
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering", LogFileName, false);
                    if (!string.IsNullOrEmpty(ho.Carpet) && ho.Carpet != "0")
                    {
                        // The type is set without "Change". The percent write that follows
                        // includes it.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_CPT", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the carpet amount into the same row.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Carpet, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Advances to the next free row.
                        flooringCovering++;
                        // One tick after each covering lets the page add or enable the next row.
                        CF.WaitUsingTicks(1);
                    }
                    // Hardwood takes the next free row.
                    if (!string.IsNullOrEmpty(ho.Hardwood) && ho.Hardwood != "0")
                    {
                        // The same two-step write follows for each covering: the type code first,
                        // then the amount from `ho`.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_HW", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the hardwood amount.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Hardwood, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Advances to the next free row.
                        flooringCovering++;
                        // Same pause as after carpet.
                        CF.WaitUsingTicks(1);
                    }
                    // Tile takes the next free row.
                    if (!string.IsNullOrEmpty(ho.Tile) && ho.Tile != "0")
                    {
                        // Writes the tile type code.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_TIL", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the tile amount.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Tile, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Advances to the next free row.
                        flooringCovering++;
                        // Same pause as after carpet.
                        CF.WaitUsingTicks(1);
                    }
                    // Vinyl takes the next free row.
                    if (!string.IsNullOrEmpty(ho.Vinyl) && ho.Vinyl != "0")
                    {
                        // Writes the vinyl type code.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_VL", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the vinyl amount.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Vinyl, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Advances to the next free row.
                        flooringCovering++;
                        // Same pause as after carpet.
                        CF.WaitUsingTicks(1);
                    }
                    // Marble takes the next free row.
                    if (!string.IsNullOrEmpty(ho.Marble) && ho.Marble != "0")
                    {
                        // Writes the marble type code.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_MBL", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the marble amount.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Marble, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Advances to the next free row.
                        flooringCovering++;
                        // Same pause as after carpet.
                        CF.WaitUsingTicks(1);
                    }
                    // Laminate takes the next free row.
                    if (!string.IsNullOrEmpty(ho.Laminate) && ho.Laminate != "0")
                    {
                        // Writes the laminate type code.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_LAM", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the laminate amount.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Laminate, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Advances to the next free row.
                        flooringCovering++;
                        // Same pause as after carpet.
                        CF.WaitUsingTicks(1);
                    }
                    // Terrazzo is last in the order.
                    if (!string.IsNullOrEmpty(ho.Terrazzo) && ho.Terrazzo != "0")
                    {
                        // Writes the terrazzo type code.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].id", "XT_FC_TZ", new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage") return ReturnValue;
                        // Writes the terrazzo amount.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FC].fdeList[{flooringCovering}].value", ho.Terrazzo, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // The final increment is not read afterwards.
                        flooringCovering++;
                        // Same pause as after carpet.
                        CF.WaitUsingTicks(1);
                    }
                }

                // Roof shape and roof material are each written only when their select exists.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_RO].fdeList[0].id"))
                {
                    // Writes roofShape into the first roof shape row.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_RO].fdeList[0].id", roofShape, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // roofMaterial is reused later, with its "XT_RC_" prefix stripped, for detached
                // garages.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_RC].fdeList[0].id"))
                {
                    // Writes roofMaterial into the first roof material row.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_RC].fdeList[0].id", roofMaterial, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // A kitchen row is written only when a size code exists and the digits of
                // Kitchen1Count are not "0". The count is then entered as stored, not as its
                // digits only.
                if (!string.IsNullOrEmpty(kitchenSize) && CF.GetNumbersOnly(ho.Kitchen1Count) != "0")
                {
                    // The size code goes into the row type.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_KITCHEN].fdeList[0].id", kitchenSize, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // The trailing space in this status text is part of the message.
                    infoBox.Update(browser.SafehWnd(), "Setting Kitchen Count ", LogFileName, false);
                    // Writes the kitchen count.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_KITCHEN].fdeList[0].value", ho.Kitchen1Count, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Bath rows are laid out as row 0 full, row 1 half and row 2 three-quarter. Rows 1
                // and 2 are created with addRow when missing, or blanked when present, before any
                // count is written. Row 3 is blanked if it exists so no leftover row adds baths.
                if (bathCount > 0)
                {
                    // Row 1 is checked first so its row exists before row 2 is added.
                    if (!browser.SelectListByIdExists("xtolform_w[PRI][XTOL_BATHROOM].fdeList[1].id"))
                    {
                        // A script error from addRow is swallowed, and the writes below still
                        // target the row.
                        try
                        {
                            // addRow is called on the value field of the row before the one being
                            // created.
                            browser.Eval("javascript:addRow('xtolform_w[PRI][XTOL_BATHROOM].fdeList[0].value')");
                        }
                        catch { };
                    }
                    else
                    {
                        // Blanks an existing row 1 with only "Highlight", so no change event is
                        // sent.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[1].id", "", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                        // Blanks row 1's count the same way.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[1].value", "", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                    }
                    // Row 2 is handled the same way as row 1.
                    if (!browser.SelectListByIdExists("xtolform_w[PRI][XTOL_BATHROOM].fdeList[2].id"))
                    {
                        // As for row 1, a script error is swallowed.
                        try
                        {
                            // Creates row 2 from row 1's value field.
                            browser.Eval("javascript:addRow('xtolform_w[PRI][XTOL_BATHROOM].fdeList[1].value')");
                        }
                        catch { };
                    }
                    else
                    {
                        // Blanks an existing row 2.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[2].id", "", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                        // Blanks row 2's count.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[2].value", "", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                    }
                    // Row 3 is only ever blanked, never created or filled.
                    if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_BATHROOM].fdeList[3].id"))
                    {
                        // Blanks row 3's type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[3].id", "", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                        // Blanks row 3's count.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[3].value", "", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                    }
                    // Each count is written when it is zero or more, so a zero count still sets
                    // its row type and writes "0".
                    if (fbc >= 0)
                    {
                        // Full baths always use row 0.
                        infoBox.Update(browser.SafehWnd(), "Setting Full Bathrooms", LogFileName, false);
                        // Row 0 gets the full-bath type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[0].id", "ROOM_BATHROOM_FULL", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Row 0 gets the full-bath count.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[0].value", fbc.ToString(), new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    // Half baths always use row 1.
                    if (hbc >= 0)
                    {
                        // Status for the half-bath row.
                        infoBox.Update(browser.SafehWnd(), "Setting Half Bathrooms", LogFileName, false);
                        // Row 1 gets the half-bath type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[1].id", "ROOM_BATHROOM_HALF", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Row 1 gets the half-bath count.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[1].value", hbc.ToString(), new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    // Three-quarter baths always use row 2.
                    if (tqbc >= 0)
                    {
                        // Status for the three-quarter-bath row.
                        infoBox.Update(browser.SafehWnd(), "Setting Three Quarter Bathrooms", LogFileName, false);
                        // Row 2 gets the three-quarter-bath type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[2].id", "ROOM_BATHROOM_3Q", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Row 2 gets the three-quarter-bath count.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_BATHROOM].fdeList[2].value", tqbc.ToString(), new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                }
                // Attached garages are the entries whose Type lacks "Detach". If there are none,
                // the else branch sets the first garage group to zero cars.
                if (ho.GarageList.Count(x => !x.Type.Contains("Detach")) > 0)
                {
                    // garageInterior indexes the garage clone groups XT_GARAGE_*0, *1 and so on.
                    // Skipped detached entries do not use an index, so [attached, detached,
                    // carport] fills groups 0 and 1.
                    int garageInterior = 0;
                    // Walks the full list and filters inside the loop so each kept entry keeps its
                    // list position for lookups.
                    for (int i2 = 0; i2 < ho.GarageList.Count; i2++)
                    {
                        // Detached garages are filled later in the detached-structures section.
                        if (ho.GarageList[i2].Type.Contains("Detach"))
                        {
                            continue;
                        }

                        // Group 0 is assumed to exist. Later groups are added only when their
                        // style field is missing.
                        if (garageInterior > 0)
                        {
                            // Tests for the style field of the group about to be filled.
                            if (!browser.SelectListByIdExists($"xtolform_w[PRI][XT_GARAGE_STYLE{garageInterior}].value", new string[] { "NoRegEx" }))
                            {
                                // Half-tick pauses around the clone call give the page time before
                                // and after it adds fields.
                                CF.WaitUsingTicks(.5);
                                // A script error from the clone call is swallowed.
                                try
                                {
                                    // addCloneGroup is called with the previous group's index and
                                    // cars field, which creates the group at garageInterior.
                                    browser.Eval($"javascript:addCloneGroup('XT_GARAGE_CARS', {garageInterior - 1}, 9, 'xtolform_w[PRI][XT_GARAGE_CARS{garageInterior - 1}].value', false, true)");
                                }
                                catch { };
                                // Half-tick pause after the clone call.
                                CF.WaitUsingTicks(.5);
                            }
                        }
                        // Capacity is written before the style.
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Capacity", LogFileName, false);
                        // Capacity comes from GetGarageCapacity with false, false. The detached
                        // path later passes true as the third argument.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XT_GARAGE_CARS{garageInterior}].value", GetGarageCapacity(ho.GarageList[i2].Capacity, false, false), new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Must run before the style write below, which reads the garageStyle
                        // field.
                        SetGarageStyle(ho.GarageList[i2].Type, false);

                        // Status for the style write.
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Style", LogFileName, false);
                        //garageStyle should be set from above
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XT_GARAGE_STYLE{garageInterior}].value", garageStyle, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Carports get a wall count and optional storage instead of living-area
                        // data. Neither carport write is checked for "NoPage".
                        if (ho.GarageList[i2].Type.Contains("Carport"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Carports", LogFileName, false);
                            // Writes carportWalls into this group's carport walls field.
                            browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XT_NUM_CARPORT_WALLS{garageInterior}].value", carportWalls, new string[] { "Highlight", "NoRegEx", "Change", "Blur" });
                            // Storage is written only when carportStorage has a value.
                            if (!string.IsNullOrEmpty(carportStorage))
                                browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XT_CARPORT_STORAGE{garageInterior}].value", carportStorage, new string[] { "Highlight", "NoRegEx", "Change", "Blur" });
                        }
                        else if (!string.IsNullOrEmpty(garagePercent))
                        {
                            // Reached only for non-carport garages with a garagePercent value. The
                            // living-above field is written only if it exists for this group.
                            infoBox.Update(browser.SafehWnd(), "Setting Garage with Living Area above", LogFileName, false);
                            // Tests for this group's living-above field.
                            if (browser.SelectListByIdExists($"xtolform_w[PRI][XT_LIVING_ABOVE_GARAGE{garageInterior}].value"))
                            {
                                // Writes garagePercent into it.
                                if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XT_LIVING_ABOVE_GARAGE{garageInterior}].value", garagePercent, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                            }
                        }
                        // Advances only after an attached garage has been filled.
                        garageInterior++;
                    }
                }
                else
                {
                    // This write is not checked for "NoPage".
                    infoBox.Update(browser.SafehWnd(), "Setting Garages to None", LogFileName, false);
                    // With no attached garages, group 0 capacity is set to "0".
                    browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_GARAGE_CARS0].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" });
                }
                // One tick before the exterior section.
                CF.WaitUsingTicks(1);
                // Every form type except HO-6 gets the full exterior section. HO-6 only gets the
                // first wall construction row, and only if that control exists.
                if (!ho.FormType.Contains("HO-6"))
                {
                    // Two ticks before the exterior header is checked.
                    CF.WaitUsingTicks(2);
                    // Any exception from the expand check is swallowed so the fill continues.
                    try
                    {
                        // The exterior header is clicked only while its alt text reads "Expand",
                        // so an already open section is not toggled closed.
                        if (browser.ImageByIdExists("IMG_EXTERIOR") && browser.ElementByIdGetAttributeValue("IMG_EXTERIOR", "alt") == "Expand")
                        {
                            // "NoWait" is passed on this click.
                            if (browser.ImageByIdClick("IMG_EXTERIOR", new string[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return ReturnValue;
                        }
                    }
                    catch { }
                    //primary Exterior Wall Construction  type si mandatory field 
                    // remove existing  type in the second element of the html select option
                    CF.WaitUsingTicks(2);
                    // Runs only when row 1 exists and already holds a selection.
                    if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_EWT].fdeList[1].id") && !string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_EWT].fdeList[1].id", new string[] { "NoRegEx" })))
                    {
                        // Clears row 1's type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[1].id", "", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Clears row 1's percent, with a tab to move focus.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[1].value", "", new string[] { "Highlight", "NoRegEx", "Change", "Blur", "PressTab" }) == "NoPage") return ReturnValue;
                        // Settle pause after clearing.
                        CF.WaitUsingTicks(2);
                    }
                    // Status for the construction rows.
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Construction", LogFileName, false);
                    // Construction row 0 gets wallConstruction1 with WallPct1, the same percentage
                    // as the first wall finish. With no second finish that is "100".
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[0].id", wallConstruction1, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Writes WallPct1 with a tab.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[0].value", WallPct1, new string[] { "Highlight", "NoRegEx", "Change", "Blur", "PressTab" }) == "NoPage") return ReturnValue;
                    // Settle pause after row 0.
                    CF.WaitUsingTicks(2);
                    // Construction row 1 is filled only when wallConstruction2 exists.
                    if (!string.IsNullOrEmpty(wallConstruction2))
                    {
                        // Row 1 gets wallConstruction2.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[1].id", wallConstruction2, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Row 1 gets WallPct2, the same value as the second finish row.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[1].value", WallPct2, new string[] { "Highlight", "NoRegEx", "Change", "Blur", "PressTab" }) == "NoPage") return ReturnValue;
                        // Settle pause after row 1.
                        CF.WaitUsingTicks(2);
                    }
                    // Site access is optional and is skipped when empty.
                    if (!string.IsNullOrEmpty(siteAccess))
                    {
                        // Status for site access.
                        infoBox.Update(browser.SafehWnd(), "Setting Site Access", LogFileName, false);
                        // Writes siteAccess into the first site access row.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_SA].fdeList[0].id", siteAccess, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
    
                }
				else
				{
                    // HO-6 APPARTMENT 
					if (browser.ControlByIdExistsUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[0].id"))
					{
						// Status for the HO-6 construction row.
						infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Construction", LogFileName, false);
						// Only row 0 is written for HO-6. There is no second row and no site
						// access.
						if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[0].id", wallConstruction1, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
						// Writes WallPct1 with a tab.
						if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_EWT].fdeList[0].value", WallPct1, new string[] { "Highlight", "NoRegEx", "Change", "Blur", "PressTab" }) == "NoPage") return ReturnValue;
						// Settle pause after the row.
						CF.WaitUsingTicks(2);
					}
				}
                
                // Two ticks before the interior section.
                CF.WaitUsingTicks(2);
                // Status for opening the interior section.
                infoBox.Update(browser.SafehWnd(), "Opening Interior Section", LogFileName, false);
                // The interior header is clicked without the alt-text check used for the exterior
                // section.
                if (browser.ImageByIdClick("IMG_INTERIOR", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                // Two ticks for the section to open.
                CF.WaitUsingTicks(2);
                // Wall height is written only when the home has one and it differs from the value
                // already in the textbox.
                if (!string.IsNullOrEmpty(ho.WallHeight) && ho.WallHeight != browser.TextBoxByIdGetValue("xtolform_w[PRI][XT_AVG_INT_HEIGHT].value"))
                {
                    // Status for the wall height.
                    infoBox.Update(browser.SafehWnd(), "Setting Wall Height", LogFileName, false);
                    // Writes ho.WallHeight.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_AVG_INT_HEIGHT].value", ho.WallHeight, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Status for the wallpaper check.
                infoBox.Update(browser.SafehWnd(), "Setting Interior Wall Finish to Paint, Eliminated WallPaper", LogFileName, false);
                // If row 0's visible selection is "Wallpaper", its percent is set to "0".
                // Otherwise row 1 is checked the same way. Only the percent changes and the type
                // is left.
                if (browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_IWF].fdeList[0].id", new string[] { "NoRegEx" }) == "Wallpaper")
                {
                    // Zeroes row 0's percent.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_IWF].fdeList[0].value", "0", new string[] { "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                }
                else
                {
                    // Reached only when row 0 is not wallpaper.
                    if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_IWF].fdeList[1].id") && browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_IWF].fdeList[1].id", new string[] { "NoRegEx" }) == "Wallpaper")
                    {
                        // Zeroes row 1's percent.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_IWF].fdeList[1].value", "0", new string[] { "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                    }
                }
                //wall material
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_WM].fdeList[0].id"))
                {
                    // When present, wall material is fixed to "XT_WM_DRY12" whatever the home data
                    // holds.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_WM].fdeList[0].id", "XT_WM_DRY12", new string[] { "NoRegEx", "Change" }) == "NoPage") return ReturnValue;
                }
                //heating and cooling is mandatory field
                infoBox.Update(browser.SafehWnd(), "Setting Central Heat & Air", LogFileName, false);
                // Heating and cooling each take the system code from a class field and a fixed
                // quantity of "1".
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HA].fdeList[0].id", heatingSystem, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                // Heating quantity.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HA].fdeList[0].value", "1", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                // Cooling type from coolingSystem.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_AC].fdeList[0].id", coolingSystem, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                // Cooling quantity.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_AC].fdeList[0].value", "1", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                // Alarm mapping by "Central" in the alarm text: both give "XT_HS_FBA", burglar
                // only gives "XT_HS_BA", fire only gives "XT_HS_FA", and neither gives "ALL_NONE".
                if (ho.BurglarAlarm.Contains("Central"))
                {
                    // Both alarms central.
                    if (ho.FireAlarm.Contains("Central"))
                    {
                        // Status for the combined alarm.
                        infoBox.Update(browser.SafehWnd(), "Setting Fire & Burlgar Alarm", LogFileName, false);
                        // Writes "XT_HS_FBA".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HS].fdeList[0].id", "XT_HS_FBA", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    else
                    {
                        // Burglar only.
                        infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                        // Writes "XT_HS_BA".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HS].fdeList[0].id", "XT_HS_BA", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                }
                else
                {
                    // Only the fire alarm is checked when the burglar alarm is not central.
                    if (ho.FireAlarm.Contains("Central"))
                    {
                        // Fire only.
                        infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                        // Writes "XT_HS_FA".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HS].fdeList[0].id", "XT_HS_FA", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    else
                    {
                        // Neither alarm central.
                        infoBox.Update(browser.SafehWnd(), "Setting Specialty Systems to None", LogFileName, false);
                        // Writes "ALL_NONE".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HS].fdeList[0].id", "ALL_NONE", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                }
                // If the specialty-system select still shows no selection after the write above,
                // it is set to "XT_HS_FA". Value rows 0 to 3 then get "0" through
                // TextBoxByIdSetValue, and row 0 is written a second time after a one-tick pause.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_HS].fdeList[0].id") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_HS].fdeList[0].id")))
                {
                    // Writes "XT_HS_FA" into row 0.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HS].fdeList[0].id", "XT_HS_FA", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // First write of "0" to row 0's value.
                    if (browser.TextBoxByIdSetValue("xtolform_w[PRI][XTOL_HS].fdeList[0].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // One tick between the two row 0 writes.
                    CF.WaitUsingTicks(1);
                    // Second write of "0" to row 0's value.
                    if (browser.TextBoxByIdSetValue("xtolform_w[PRI][XTOL_HS].fdeList[0].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Row 1 value gets "0".
                    if (browser.TextBoxByIdSetValue("xtolform_w[PRI][XTOL_HS].fdeList[1].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Row 2 value gets "0".
                    if (browser.TextBoxByIdSetValue("xtolform_w[PRI][XTOL_HS].fdeList[2].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Row 3 value gets "0".
                    if (browser.TextBoxByIdSetValue("xtolform_w[PRI][XTOL_HS].fdeList[3].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // A staircase row is written only when the digits of ho.Stories convert to an
                // integer above 1.
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Stories)) > 1)
                {
                    // Status for the staircase.
                    infoBox.Update(browser.SafehWnd(), "Setting Staircase", LogFileName, false);
                    // Writes "XT_STR_OS".
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_STR].fdeList[0].id", "XT_STR_OS", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Existence is tested with ElementByIdExists rather than the select check used
                // elsewhere.
                if (browser.ElementByIdExists("xtolform_w[PRI][XTOL_IF].fdeList[0].id"))
                {
                    // Status for interior doors.
                    infoBox.Update(browser.SafehWnd(), "Setting Interior Doors and Millwork to None", LogFileName, false);
                    // Writes "ALL_NONE".
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_IF].fdeList[0].id", "ALL_NONE", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }

                // Clears fireplace row types in order from 0 and stops at the first row that does
                // not exist, with at most five rows.
                for (int i7 = 0; i7 < 5; i7++)
                {
                    // Only existing rows are cleared.
                    if (browser.SelectListByIdExists($"xtolform_w[PRI][XTOL_FP].fdeList[{i7}].id"))
                    {
                        // Empties this row's type.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XTOL_FP].fdeList[{i7}].id", "", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    else
                    {
                        // Rows are contiguous, so the first missing row ends the loop.
                        break;
                    }
                }

                // Fireplaces take row 0. A wood stove goes in row 1 after addRow, or in row 0 when
                // there are no fireplaces. A Fireplaces value of "None" counts as no fireplaces.
                if (!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")
                {
                    // Status for fireplaces.
                    infoBox.Update(browser.SafehWnd(), "Setting Fireplaces", LogFileName, false);
                    // Row 0 gets the fireplace type.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_FP].fdeList[0].id", fireplace, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Row 0 gets the count as stored in ho.Fireplaces.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_FP].fdeList[0].value", ho.Fireplaces, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // The stove row is added only when the digits of ho.Stoves are not "0".
                    if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                    {
                        // Two ticks before the row is added.
                        CF.WaitUsingTicks(2);
                        // A script error from addRow is swallowed.
                        try
                        {
                            // Creates row 1 from row 0's value field.
                            browser.Eval("javascript:addRow('xtolform_w[PRI][XTOL_FP].fdeList[0].value')");
                        }
                        catch { };
                        // Status for the stove row.
                        infoBox.Update(browser.SafehWnd(), "Setting Wood Stoves", LogFileName, false);
                        // Row 1 gets the stove type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_FP].fdeList[1].id", "XT_FP_STV", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                        // Row 1 gets ho.Stoves.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_FP].fdeList[1].value", ho.Stoves, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                }
                else if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                {
                    // Status for the stove-only case.
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Stoves", LogFileName, false);
                    // Row 0 gets the stove type.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_FP].fdeList[0].id", "XT_FP_STV", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    // Row 0 gets ho.Stoves.
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_FP].fdeList[0].value", ho.Stoves, new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Two ticks before the structures sections.
                CF.WaitUsingTicks(2);
                // Counts detached-structure blocks AUX_SRC_n used so far. The first use clicks the
                // section header, which shows block 0. Each later use calls addNewAux with the
                // previous block to add the next one. A detached pool followed by two detached
                // garages fills blocks 0, 1 and 2.
                int detachedStructures = 0;
                // Attached and detached structures are filled only for non-HO-6 forms. HO-6 spa
                // data goes to additional features instead.
                if (!ho.FormType.Contains("HO-6"))
                {
                    // Status for opening attached structures.
                    infoBox.Update(browser.SafehWnd(), "Opening Attached Structures", LogFileName, false);
                    // Opens the attached-structures section so its fields can be written.
                    if (browser.ImageByIdClick("IMG_ATTACHED_STRUCTURES", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                    // Two ticks for the section to open.
                    CF.WaitUsingTicks(2);
                    // Called after the section is opened.
                    SetPorches();
                    // True when the attached pool takes clone group 0, which moves an attached hot
                    // tub to group 1.
                    bool ignorePool = false;
                    // An in-ground pool not marked "Detached" becomes attached pool group 0 with
                    // the poolSqFt area. Otherwise group 0's type is set to "0".
                    if (ho.Pool.Contains("Inground") && !ho.Pool.Contains("Detached"))
                    {
                        // Status for the pool.
                        infoBox.Update(browser.SafehWnd(), "Setting Pools", LogFileName, false);
                        // Group 0 type gets "POOL".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_POOL_TYPE0].value", "POOL", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                        // Group 0 style gets "POLP".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_POOL_STYLE0].value", "POLP", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;

                        // Status for the pool area.
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Square Feet", LogFileName, false);
                        // Writes poolSqFt into group 0.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_POOL_SQFT0].value", poolSqFt, new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;

                        // Records that group 0 now holds the pool.
                        ignorePool = true;
                    }
                    else
                    {
                        // Clears group 0's pool type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_POOL_TYPE0].value", "0", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    // An attached hot tub needs both hotTubAttached and ho.HotTub.
                    if (hotTubAttached && ho.HotTub)
                    {
                        // Pool group index for the hot tub: 0 unless the pool already uses it.
                        int poolCount = 0;
                        // The pool occupies group 0.
                        if (ignorePool)
                        {
                            // A script error from the clone call is swallowed.
                            try
                            {
                                // Clones from group 0 to make group 1.
                                browser.Eval("javascript:addCloneGroup('XT_POOL_TYPE', 0, 9, 'xtolform_w[PRI][XT_POOL_SQFT0].value', false, false)");
                            }
                            catch { };
                            // The hot tub goes in group 1.
                            poolCount = 1;
                        }
                        // Status for the hot tub.
                        infoBox.Update(browser.SafehWnd(), "Setting Attached Hot Tub", LogFileName, false);
                        // Writes "HT" into the chosen group's type.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[PRI][XT_POOL_TYPE{poolCount}].value", "HT", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                    }
                    // This status shows even when no enclosure is set.
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure", LogFileName, false);
                    // A screened enclosure with nonzero square feet becomes other-attached group
                    // 0, otherwise that group's type is set to "0".
                    if (!string.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet) && ho.ScreenedEnclosureSquareFeet != "0")
                    {
                        // Writes "Screened_Lanai" as the type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_OTHERATTACHED_TYPE0].value", "Screened_Lanai", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                        // Reads the type back. Area and height are written only if the page kept a
                        // selection other than "None".
                        if (browser.SelectListByIdGetSelection("xtolform_w[PRI][XT_OTHERATTACHED_TYPE0].value", new string[] { "NoRegEx" }) != "None")
                        {
                            // Status for the enclosure area.
                            infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Square Feet", LogFileName, false);
                            // Writes ho.ScreenedEnclosureSquareFeet.
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_OTHERATTACHED_SQFT0].value", ho.ScreenedEnclosureSquareFeet, new string[] { "Highlight", "Change", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Status for the enclosure height.
                            infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Height", LogFileName, false);
                            // The height is always "12".
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_OTHERATTACHED_HEIGHT0].value", "12", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // The built-over-pool box applies only when the home records a pool
                            // screen and has a pool that is not "None" and not detached.
                            if (ho.PoolScreenedEnclosure && !string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" && !ho.Pool.Contains("Detached"))
                            {
                                // The checkbox is handled only when it exists.
                                if (browser.CheckBoxByIdExists("xtolform_w[PRI][XT_OTHERATTACHED_BUILT_OVER_POOL0].value"))
                                {
                                    // The box is clicked only when unchecked, since a click
                                    // toggles it.
                                    if (!browser.CheckBoxByIdChecked("xtolform_w[PRI][XT_OTHERATTACHED_BUILT_OVER_POOL0].value", new string[] { "NoRegEx" }))
                                    {
                                        // Status for the checkbox.
                                        infoBox.Update(browser.SafehWnd(), "Checked Screen over Pool", LogFileName, false);
                                        // Clicks the box with "ForceClick".
                                        if (browser.ControlByIdClickUsingJQuery("xtolform_w[PRI][XT_OTHERATTACHED_BUILT_OVER_POOL0].value", new string[] { "Highlight", "Blur", "NoRegEx", "ForceClick" }) == "NoPage") return ReturnValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clears other-attached group 0's type.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_OTHERATTACHED_TYPE0].value", "0", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                    }
                    // A detached in-ground pool gets its own AUX block with type "OP", area
                    // poolSqFt and style "POLP".
                    if (!string.IsNullOrEmpty(ho.Pool) && ho.Pool.Contains("Inground") && ho.Pool.Contains("Detached"))
                    {
                        // The first detached structure opens the section instead of adding a
                        // block.
                        if (detachedStructures == 0)
                        {
                            // Status for opening the detached section.
                            infoBox.Update(browser.SafehWnd(), "Opening Detached Structures", LogFileName, false);
                            // Opens the detached-structures section.
                            if (browser.ImageByIdClick("IMG_DETACHED_STRUCTURES", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Two ticks for the section to open.
                            CF.WaitUsingTicks(2);
                        }
                        else
                        {
                            // A script error from addNewAux is swallowed.
                            try
                            {
                                // Adds the next block after the previous one.
                                browser.Eval($"javascript:addNewAux('xtolform', 'AUX_SRC_{detachedStructures - 1}')");
                            }
                            catch { };
                        }
                        // Status for the detached pool.
                        infoBox.Update(browser.SafehWnd(), "Setting Detached Pools", LogFileName, false);
                        // Writes "OP" as the block's structure type.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_AUX].value", "OP", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                        // Status for the pool area.
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Square Feet", LogFileName, false);
                        // Writes poolSqFt.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_SF].value", poolSqFt, new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                        // Status for the pool style.
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Type", LogFileName, false);
                        // Writes "POLP".
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_OPT].value", "POLP", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                        // Records the block as used.
                        detachedStructures++;
                    }
                    // Each detached garage takes the next AUX block as type "RG", with
                    // construction, size, height, finish and roof filled in turn.
                    if (ho.GarageList.Count(x => x.Type.Contains("Detach")) > 0)
                    {
                        // Walks the full garage list.
                        for (int i8 = 0; i8 < ho.GarageList.Count; i8++)
                        {
                            // This test looks for "Detached", while the count above looks for
                            // "Detach".
                            if (!ho.GarageList[i8].Type.Contains("Detached"))
                            {
                                // Skips garages not marked "Detached".
                                continue;
                            }
                            // Opens the detached section on first use, the same as for the pool.
                            if (detachedStructures == 0)
                            {
                                // Status for opening the detached section.
                                infoBox.Update(browser.SafehWnd(), "Opening Detached Structures", LogFileName, false);
                                // Opens the detached-structures section.
                                if (browser.ImageByIdClick("IMG_DETACHED_STRUCTURES", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                                // Two ticks for the section to open.
                                CF.WaitUsingTicks(2);
                            }
                            else
                            {
                                // A script error from addNewAux is swallowed.
                                try
                                {
                                    // Adds the next block after the previous one.
                                    browser.Eval($"javascript:addNewAux('xtolform', 'AUX_SRC_{detachedStructures - 1}')");
                                }
                                catch { };
                            }
                            // Status for the detached garage.
                            infoBox.Update(browser.SafehWnd(), "Setting Detached Garage", LogFileName, false);
                            // Writes "RG" as the block's structure type.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_AUX].value", "RG", new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            //  garage construction type Garage Type select options have different id depending on the carrier
                            string garageType = "M";
                            // Garage type defaults to "M" and becomes "WF" when ConstructionType
                            // contains "Frame".
                            if (!string.IsNullOrEmpty(ho.ConstructionType) && ho.ConstructionType.Contains("Frame")) garageType = "WF";
                            // Status for the garage type.
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Type", LogFileName, false);
                            // Writes the chosen garage type.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_RGT].value", garageType, new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Stores into the shared garageCapacity field, passing true as the
                            // third argument, unlike the attached garages.
                            garageCapacity = GetGarageCapacity(ho.GarageList[i8].Capacity, false, true);
                            // Status for the garage size.
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName, false);
                            // Writes garageCapacity.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_RGS].value", garageCapacity, new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // The height field reuses the "Garage Size" status text.
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName, false);
                            // The garage height is the house's ho.WallHeight.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_RGH].value", ho.WallHeight, new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Finish code from GetGarageFinish on ho.Construction.
                            string garageConstruction = GetGarageFinish(ho.Construction, false);
                            // Status for the finish.
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Finish", LogFileName, false);
                            // Writes garageConstruction.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_RGEWF].value", garageConstruction, new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Status for the roof material.
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Roof Material", LogFileName, false);
                            // Drops the "XT_RC_" prefix from the main roof code, so "XT_RC_"
                            // followed by a code becomes just that code.
                            if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_RGRC].value", roofMaterial.Replace("XT_RC_", ""), new string[] { "Highlight", "Blur", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Living space above is marked only when the type mentions "Living
                            // Area".
                            if (ho.GarageList[i8].Type.Contains("Living Area"))
                            {
                                // Status for the checkbox.
                                infoBox.Update(browser.SafehWnd(), "Checked Living Space Above", LogFileName, false);
                                // Clicks the living-space checkbox with "ForceClick".
                                if (browser.ControlByIdClickUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_FLS].value", new string[] { "Highlight", "Blur", "ForceClick", "NoRegEx" }) == "NoPage") return ReturnValue;
                            }
                            // Records the block as used.
                            detachedStructures++;
                        }
                    }
                }
                // A jacuzzi, or a hot tub that is not attached, goes to indoor spas on HO-6 forms
                // and to a detached above-ground hot tub block otherwise.
                if (ho.Jacuzzi || (ho.HotTub && !hotTubAttached))
                {
                    // HO-6 forms route the spa to additional features.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        // Status for opening additional features.
                        infoBox.Update(browser.SafehWnd(), "Opening Additional Features", LogFileName, false);
                        // Opens the additional-features section.
                        if (browser.ImageByIdClick("IMG_ADDITIONAL_FEATURES", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                        // Two ticks for the section to open.
                        CF.WaitUsingTicks(2);
                        // Status for the spa row.
                        infoBox.Update(browser.SafehWnd(), "Setting Indoor Pools and Spas", LogFileName, false);
                        // Row 0 gets "XT_POL_SPA".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_POL].fdeList[0].id", "XT_POL_SPA", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                        // The spa count is always "1".
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_POL].fdeList[0].value", "1", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                    }
                    else
                    {
                        // The first detached structure opens the section, as for the pool and
                        // garages.
                        if (detachedStructures == 0)
                        {
                            // Status for opening the detached section.
                            infoBox.Update(browser.SafehWnd(), "Opening Detached Structures", LogFileName, false);
                            // Opens the detached-structures section.
                            if (browser.ImageByIdClick("IMG_DETACHED_STRUCTURES", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                            // Two ticks for the section to open.
                            CF.WaitUsingTicks(2);
                        }
                        else
                        {
                            // A script error from addNewAux is swallowed.
                            try
                            {
                                // Adds the next block after the previous one.
                                browser.Eval($"javascript:addNewAux('xtolform', 'AUX_SRC_{detachedStructures - 1}')");
                            }
                            catch { };
                        }
                        // Status for the hot tub block.
                        infoBox.Update(browser.SafehWnd(), "Setting Hot Tub Above Ground", LogFileName, false);
                        // Writes "HT" as the block's structure type.
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_AUX].value", "HT", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                        // Status for the hot tub type.
                        infoBox.Update(browser.SafehWnd(), "Setting Hot Tub Above Ground", LogFileName, false);
                        // Writes "AG".
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_HTT].value", "AG", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                        // Status for the hot tub size.
                        infoBox.Update(browser.SafehWnd(), "Setting Hot Tub Size", LogFileName, false);
                        // The size is always "M".
                        if (browser.ControlByIdSetByValueUsingJQuery($"xtolform_w[AUX_SRC_{detachedStructures}][XT_AUX_HTS].value", "M", new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                    }
                    // Incremented in both branches, although the HO-6 branch uses no AUX block.
                    detachedStructures++;
                }
                // Risk information is optional and is opened only when its header image exists.
                if (browser.ImageByIdExists("IMG_RISK_INFORMATION", new string[] { "NoRegEx" }))
                {
                    // Status for opening risk information.
                    infoBox.Update(browser.SafehWnd(), "Opening Risk Information", LogFileName, false);
                    // Opens the risk-information section.
                    if (browser.ImageByIdClick("IMG_RISK_INFORMATION", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                    // Two ticks for the section to open.
                    CF.WaitUsingTicks(2);
                    // The roof year field is written only when the field exists.
                    if (browser.TextBoxByIdExists("xtolform_w[PRI][AIR_YEAR_ROOF_BUILT].value", new string[] { "NoRegEx" }))
                    {
                        // Status for the roof year.
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                        // Writes ho.UpdateRoofYear.
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][AIR_YEAR_ROOF_BUILT].value", ho.UpdateRoofYear, new string[] { "Highlight" }) == "NoPage") return ReturnValue;
                    }
                }
            }
            // Runs on every call, including calls after the first, so a quality popup opened at
            // any time is closed before calculating.
            if (browser.DivByIdExists("qualitySelector", new string[] { "UseRegEx" }))
            {
                // Status for closing the popup.
                infoBox.Update(browser.SafehWnd(), "Exiting Quality Grade Wizard", LogFileName, false);
                // Clicks the popup's cancel link.
                if (browser.LinkByIdClick("popupDivqualitySelectorCancelButton") == "NoPage") return ReturnValue;
            }
            
            while (browser.DivByIdExists("qualitySelector", new string[] { "UseRegEx"}) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // Waits up to 30 for the page to finish after the popup closes.
            browser.WaitForComplete(30);
            //================================================= calculate
            if (handsFree)
            {
                // In hands-free mode the method clicks Calculate. Otherwise it shows a prompt with
                // true as the last argument and leaves the click to the user.
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName, false);
                // Clicks the Calculate link by its text.
                if (browser.LinkByTextClick("Calculate", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
            }
            else infoBox.Update(browser.SafehWnd(), "RCE page complete. Verify Entries and Click Calculate Now", LogFileName, true);
            // Three ticks for validation messages to appear after Calculate.
            CF.WaitUsingTicks(3);
            // This message shows as a link. Clicking it moves to the field. Blank specialty-system
            // and interior-door selections are then set to "ALL_NONE" and Calculate is clicked
            // again, even in manual mode.
            if (browser.LinkByTextExists("Specialty Systems was not answered.", new string[] { "UseRegEx" }))
            {
                // Clicks the message link.
                browser.LinkByTextClick("Specialty Systems was not answered.", new string[] { "UseRegEx" });
                // Two ticks before the selections are read.
                CF.WaitUsingTicks(2);
                // Reads the specialty-system selection.
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_HS].fdeList[0].id")))
                {
                    // Status for specialty systems.
                    infoBox.Update(browser.SafehWnd(), "Setting Specialty Systems to None", LogFileName, false);
                    // Writes "ALL_NONE".
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_HS].fdeList[0].id", "ALL_NONE", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Reads the interior-door selection.
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_IF].fdeList[0].id")))
                {
                    // Status for interior doors.
                    infoBox.Update(browser.SafehWnd(), "Setting Interior Doors and Millwork to None", LogFileName, false);
                    // Writes "ALL_NONE".
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_IF].fdeList[0].id", "ALL_NONE", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Status for the second Calculate.
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName, false);
                // Clicks Calculate again.
                if (browser.LinkByTextClick("Calculate", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
                // Three ticks before the next check.
                CF.WaitUsingTicks(3);
            }
            // The guideline message for large square footage or high valuation needs the wall
            // height set. It uses ho.WallHeight or "8" when that is empty, fills a blank
            // interior-door selection with "ALL_NONE", and calculates again.
            if (browser.LinkByTextExists("Citizens' guidelines require additional questions when the square footage is greater than 4000 or the valuation amount is greater than $500,000.", new string[] { "UseRegEx" }))
            {
                // Clicks the message link.
                browser.LinkByTextClick("Citizens' guidelines require additional questions when the square footage is greater than 4000 or the valuation amount is greater than $500,000.", new string[] { "UseRegEx" });
                // Two ticks before the height is written.
                CF.WaitUsingTicks(2);
                // Defaults the height to "8" when ho.WallHeight is empty.
                string newWallHeight = !string.IsNullOrEmpty(ho.WallHeight) ? ho.WallHeight : "8";
                // Status for the wall height.
                infoBox.Update(browser.SafehWnd(), "Setting Wall Height", LogFileName, false);
                // Uses TextBoxByIdSetValue with input and change events instead of the jQuery
                // write.
                if (browser.TextBoxByIdSetValue("xtolform_w[PRI][XT_AVG_INT_HEIGHT].value", newWallHeight, new string[] { "Highlight", "NoRegEx", "DispatchInput", "DispatchChange" }) == "NoPage") return ReturnValue;
                // Interior doors are filled only when the select exists and has no selection.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_IF].fdeList[0].id") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("xtolform_w[PRI][XTOL_IF].fdeList[0].id")))
                {
                    // Status for interior doors.
                    infoBox.Update(browser.SafehWnd(), "Setting Interior Doors and Millwork", LogFileName, false);
                    // Writes "ALL_NONE".
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_IF].fdeList[0].id", "ALL_NONE", new string[] { "Highlight", "NoRegEx", "Change", "Blur" }) == "NoPage") return ReturnValue;
                }
                // Status for the recalculation.
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName, false);
                // Clicks Calculate again.
                if (browser.LinkByTextClick("Calculate", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return ReturnValue;
            }
            while (browser.TextBoxByIdExists("xtolform_w[PRI][XT_YEAR_BUILT].value") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // The loop above holds until the year-built textbox disappears, meaning the page has
            // moved on, or a stop flag is raised. This wait then lets the next page finish
            // loading.
            browser.WaitForComplete(30);
            // An empty result marks a normal finish, as distinct from the ReturnValue early exits.
            returnValue = "";
            return returnValue;
        }
    }
}
