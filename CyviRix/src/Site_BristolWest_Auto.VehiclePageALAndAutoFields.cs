/*
 * Fills in the vehicle page of an auto quote in a browser, for each auto in the quote's autos
 * list. VehiclePageAL is the entry point. On its first visit it handles the prefill popup, then
 * matches the site's vehicle slots to autos by VIN and calls FillAutoAL for each matched or newly
 * added slot. On later visits it calls FillAdditionalAutoFields for each auto instead. FillAutoAL
 * sets coverages, the VIN or a year/make/model lookup, the ownership questions (through
 * FillAdditionalAutoFieldsAL), use type and physical damage options. The handsFree flag chooses
 * between built-in defaults and prompts or dialogs for the user, and any browser call that returns
 * "NoPage" ends the current method early.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Sets the ownership questions for the vehicle in zero-based row a, and runs on repeat
        /// visits to the page. Each question is touched only if its select list exists. A "NoPage"
        /// result from any setter returns at once, so the later questions stay unset. Original
        /// Owner is taken straight from auto.OriginalOwner here instead of being asked.
        /// </summary>
        void FillAdditionalAutoFields(Auto auto, int a)
        {
            string element;

            // The expand step sits in a try with an empty catch. A missing container or an index
            // past the end of the found list then skips only the expansion, not the field filling,
            // and the step runs only when browser is an AutomateChrome.
            try
            {
                // expand the vehicle
                if (browser is AutomateChrome chrome)
                {
                    // Takes the a-th div whose id matches the container pattern. Its first anchor
                    // carries an "Expanded" class while the vehicle is open, so clicking only when
                    // that class is absent keeps an open vehicle from being collapsed.
                    IWebElement tempElement = chrome.FindElementsById("div", "VehicleContainer_pBarVehicle", "UseRegEx")[a];
                    if (!tempElement.FindElements(By.XPath(".//a"))[0].GetAttribute("class").Contains("Expanded"))
                        chrome.ClickElement(tempElement.FindElements(By.XPath(".//a"))[0]);

                    // If the click brought up a dialog asking whether to delete the vehicle,
                    // DismissDialogBox is called on it before any fields are set.
                    if (browser.DialogBoxExist(@"Are you sure you want to delete this vehicle?", "UseRegEx"))
                    {
                        browser.DismissDialogBox();
                    }
                }
            }
            catch { }

            // The row number goes right after "ctl0" and this suffix goes before each control
            // name. For example, a = 1 gives
            // "ctl00_MainContent_rptrVehicles_ctl01_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_ddlLengthOwnership_Insured".
            string baseElement = "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_";

            #region Length of Ownership

            // This existence check passes "UseRegEx", while the checks for the other three
            // questions pass "NoRegEx".
            element = $"ctl00_MainContent_rptrVehicles_ctl0{a}{baseElement}ddlLengthOwnership_Insured";
            if (browser.SelectListByIdExists(element, "UseRegEx"))
            {
                // Both the stored length of ownership and the model year go to
                // GetLengthOfOwnership to produce the option text that is selected.
                string lengthOfOwnership = GetLengthOfOwnership(auto.LengthOfOwnership, auto.Year);
                infoBox.Update(browser.SafehWnd(), $"Setting Length Of Ownership of the {auto.Year} {auto.Make} {auto.Model}", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, lengthOfOwnership, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
                // A half-second pause after each change gives the page time to react before the
                // next select list is read.
                CF.WaitUsingTicks(0.5);
            }
            #endregion

            #region Lease History

            element = $"ctl00_MainContent_rptrVehicles_ctl0{a}{baseElement}ddlLeaseHistory_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                // GetOwnershipStatus turns the auto's ownership status into the option text for
                // the lease history list.
                string ownershipStatus = GetOwnershipStatus(auto.OwnershipStatus);
                infoBox.Update(browser.SafehWnd(), $"Setting Lease History of the {auto.Year} {auto.Make} {auto.Model}", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, ownershipStatus, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
                CF.WaitUsingTicks(0.5);
            }

            #endregion

            #region Original Owner

            element = $"ctl00_MainContent_rptrVehicles_ctl0{a}{baseElement}ddlOrigOwner_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                // The boolean becomes the literal option text "Yes" or "No".
                string originalOwner = auto.OriginalOwner ? "Yes" : "No";
                infoBox.Update(browser.SafehWnd(), $"Setting Original Owner", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, originalOwner, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
                CF.WaitUsingTicks(0.5);
            }
            #endregion

            #region Prior Vehicle Damage

            element = $"ctl00_MainContent_rptrVehicles_ctl0{a}{baseElement}ddlPriorDamage_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                string priorDamage = "";
                // In hands-free mode prior damage is set to "No" without asking. Otherwise a
                // topmost combo box dialog, with "No" preselected, lets the user choose, and its
                // trimmed text is used.
                if (handsFree)
                {
                    priorDamage = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), $"Select Prior Vehicle Damage of the {auto.Year} {auto.Make} {auto.Model}", LogFileName, true);
                    // CB is a shared field: it holds the dialog only while it is shown and is
                    // cleared right after the choice is read.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = $"Please Select Prior Vehicle Damage of the {auto.Year} {auto.Make} {auto.Model}";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Prior Damage";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    priorDamage = CB.cboComboBox.Text.Trim();
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Prior Damage", LogFileName, false);
                // This is the last question for the vehicle, so no pause follows it.
                if (browser.SelectListByIdSetBySelection(element, priorDamage, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
            }
            #endregion
        }

        /// <summary>
        /// Handles the vehicle page and returns "Closed Unexpectedly" when a click reports
        /// "NoPage". It returns "" once the waiting loop at the end stops, either because the page
        /// moved on or because quoting was cancelled or skipped to the next site.
        /// </summary>
        string VehiclePageAL()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicle Page", LogFileName, false);
            bool zeroFound;

            // VehiclePageVisited is set before any work is done, so every later call takes the
            // else branch and only refreshes the additional fields.
            if (!VehiclePageVisited)
            {
                VehiclePageVisited = true;

                // siteCount counts the site slots taken by matched or unmatched vehicles. It is
                // compared with autosList.Count at the end to choose the user prompt.
                siteCount = 0;

                CF.WaitUsingTicks(1);

                try
                {
                    // The prefill popup lives in the "rwPrefillVehicles" frame. While its
                    // instruction span shows, hands-free mode clicks Done and the manual mode asks
                    // the user to pick vehicles. The loop then waits, one tick at a time, until
                    // the span is gone or quoting is cancelled or moves to the next site.
                    if (browser.FrameAttachByName("rwPrefillVehicles"))
                    {
                        if (browser.SpanByIdExists("VinPrefillContainerControl_lblInstructions1"))
                        {
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Done", LogFileName, false);
                                browser.ButtonByIdClick("btnDone", "NoRegEx");
                                CF.WaitUsingTicks(1);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Additional Vehicles from List to include in the Quote", LogFileName, true);
                            }
                        }
                        while (browser.SpanByIdExists("VinPrefillContainerControl_lblInstructions1") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                    
                    infoBox.Update(browser.SafehWnd(), "Loading Vehicles...", LogFileName, false);
                }
                catch { }

                // Control goes back to the main page frame after the prefill frame, before the
                // vehicle text boxes are read.
                AttachToPage();
                browser.FrameAttachByName("main");

                // vehIndex maps each of six site slots to an index in autosList. -1 means the slot
                // is free and -2 means it holds a site vehicle that matched no auto.
                vehIndex = new int[6];
                for (int c = 0; c < vehIndex.Length; c++)
                {
                    vehIndex[c] = -1;
                }

                // find the vehicles that are already on the page and match them
                for (int c = 0; c < vehIndex.Length; c++)
                {
                    try
                    {
                        bool found = false;
                        // Slot c is read through the VIN text box numbered c. If no such box
                        // exists, the slot stays at -1 and can be filled later.
                        string element = $"ctl00_cphBWIQuote_QSVeh{c}_txtVIN";
                        if (browser.TextBoxByIdExists(element))
                        {
                            string vin = browser.TextBoxByIdGetValue(element);
                            // An empty VIN is only used in slot 0. There the first auto fills it,
                            // and the break leaves the slot scan entirely, so later slots are not
                            // matched. An empty VIN in any other slot leaves that slot at -1.
                            if (string.IsNullOrWhiteSpace(vin))
                            {
                                if (c == 0)
                                {
                                    vehIndex[c] = 0;
                                    siteCount++;
                                    found = true;
                                    FillAutoAL(autosList[0], c);
                                    break;
                                }
                            }
                            else
                            {
                                for (int a = 0; a < autosList.Count; a++)
                                {
                                    if (!string.IsNullOrWhiteSpace(autosList[a].VIN))
                                    {
                                        // An exact match compares the first ten characters without
                                        // regard to case, and both VINs need at least ten
                                        // characters. For example, "abcdefghij1234567" matches
                                        // "ABCDEFGHIJ7654321".
                                        if (vin.Length >= 10 && autosList[a].VIN.Length >= 10 && vin.ToUpper().Substring(0, 10) == autosList[a].VIN.ToUpper().Substring(0, 10))
                                        {
                                            vehIndex[c] = a;
                                            siteCount++;
                                            found = true;
                                            FillAutoAL(autosList[a], c);
                                            break;
                                        }
                                    }

                                    // Cancelling or moving to the next site stops the search
                                    // through autos for this slot.
                                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                                    {
                                        break;
                                    }
                                }

                                // see if it's a close match, and verify it's ok to use the VIN that's there for the vehicle it's close to
                                if (!found)
                                {
                                    // A close match uses CompareStringsByCharacter on the first
                                    // ten characters, and the count it returns must be 8 or more.
                                    // Hands-free mode takes the first auto that qualifies.
                                    // Otherwise a Yes/No dialog shows both VINs, and only Yes
                                    // makes the match.
                                    for (int a = 0; a < autosList.Count; a++)
                                    {
                                        int matchCount = 0;
                                        if (vin.Length >= 10 && autosList[a].VIN != null && autosList[a].VIN.Length >= 10)
                                           matchCount = CF.CompareStringsByCharacter(vin.Substring(0, 10), autosList[a].VIN.Substring(0, 10));

                                        if (matchCount >= 8)
                                        {
                                            bool isMatch = false;
                                            if (!handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), $"VIN for Vehicle on site is a close but not exact match for vehicle in Quote Rush", LogFileName, true);
                                                SetCoordinates();
                                                FormDialog DB = new FormDialog(xCoordinate, yCoordinate, "Yes", "No", "");
                                                DB.Text = "Include Vehicle";
                                                DB.txtmessage.Text = "Vehicle with VIN number " + vin + " is a close match for VIN " + autosList[a].VIN + " in Quote Rush. \r\n\r\nIs this the same vehicle?";
                                                DialogResult d = DB.ShowDialog();
                                                if (d == DialogResult.Yes)
                                                {
                                                    isMatch = true;
                                                }
                                            }

                                            if (handsFree || isMatch)
                                            {
                                                vehIndex[c] = a;
                                                found = true;
                                                FillAutoAL(autosList[a], c);
                                                break;
                                            }
                                        }
                                    }
                                }

                                // With no match, the slot is marked -2 so no auto is placed over
                                // the site's vehicle. siteCount still rises, which can make it
                                // larger than autosList.Count and changes the final prompt.
                                if (!found)
                                {
                                    vehIndex[c] = -2;
                                    siteCount++;
                                }

                            }

                        }
                    }
                    catch { }
                }

                // add vehicles that don't have a spot     
                for (int a = 0; a < autosList.Count; a++)
                {
                    try
                    {
                        // Each auto not yet in vehIndex is placed in a free slot. A linear search
                        // of vehIndex decides whether it is already placed.
                        bool found = false;
                        for (int c = 0; c < vehIndex.Length; c++)
                        {
                            if (vehIndex[c] == a)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            // If the VIN box for position a + 1 is not on the page yet, Add
                            // Vehicle is clicked and the code waits two ticks for the new row.
                            string element = $"ctl00_cphBWIQuote_QSVeh{a + 1}_txtVIN";
                            if (!browser.TextBoxByIdExists(element))
                            {
                                if (browser.ButtonByIdClick("ctl00_cphBWIQuote_btnAddVehicle") == "NoPage")
                                    return "Closed Unexpectedly";
                                CF.WaitUsingTicks(2);
                            }

                            // The auto goes into the first slot still at -1. If all six slots are
                            // taken, the auto is not filled.
                            for (int c = 0; c < vehIndex.Length; c++)
                            {
                                if (vehIndex[c] == -1)
                                {
                                    vehIndex[c] = a;
                                    FillAutoAL(autosList[a], c);
                                    break;
                                }

                                if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            else
            {
                // On repeat visits each auto's list index is used as its row index in
                // FillAdditionalAutoFields.
                for (int a = 0; a < autosList.Count; a++)
                {
                    FillAdditionalAutoFields(autosList[a], a);

                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }
                }
            }

            // Hands-free mode clicks Continue itself. Otherwise the user is told to finish and
            // continue, with a stronger prompt when the site holds vehicles that matched no auto.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), $"Vehicle Page Completed.  Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("ctl00_cphBWIQuote_btnContinue", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                if (siteCount > autosList.Count)
                    infoBox.Update(browser.SafehWnd(), $"Vehicle Page Completed.  Update Vehicle Information and Click Continue", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), $"Vehicle Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }

            zeroFound = false;
            // The page counts as still open while the first vehicle's VIN box exists. Each second
            // CheckForError runs and the hard error list is read.
            while (browser.TextBoxByIdExists("ctl00_cphBWIQuote_QSVeh1_txtVIN") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();   // see if an error pops up
                CF.WaitUsingTicks(1);

                // zeroFound makes sure a rejection message is handled only once, even though the
                // loop keeps polling until the page changes.
                if (!zeroFound)
                {
                    try
                    {
                        if (browser.SpanByIdExists("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage"))
                        {
                            string checkTxt = browser.SpanByIdGetText("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage");
                            if (!string.IsNullOrWhiteSpace(checkTxt))
                            {
                                // Text containing "unacceptable", "ineligible" or "Missing
                                // required" records a premium of "0" and a zero quote built from
                                // that text. Hands-free mode then clicks Save and Exit and closes
                                // the untitled dialog that follows, while the manual mode asks the
                                // user to do it.
                                if (checkTxt.Contains("unacceptable") || checkTxt.Contains("ineligible") || checkTxt.Contains("Missing required")) // they reject so often, need to look for more text
                                {
                                    AQ.PremiumText = "0";
                                    zeroFound = true;

                                    if (handsFree)
                                    {
                                        CreateZeroQuote(checkTxt);
                                        infoBox.Update(browser.SafehWnd(), $"Quote Completed.  Clicked Save and Exit", LogFileName, false);
                                        if (browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                                            return "Closed Unexpectedly";
                                        CF.WaitUsingTicks(1);
                                        browser.CloseDialogNoTitle();
                                    }
                                    else
                                    {
                                        CreateZeroQuote(checkTxt);
                                        infoBox.Update(browser.SafehWnd(), $"Click Save and Exit to continue with Next Quote", LogFileName, true);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

            }
            // A loading notice is posted once the vehicle page is gone or the loop was stopped.
            infoBox.Update(browser.SafehWnd(), $"Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Fills one vehicle in the zero-based site slot a, which becomes the 1-based number used
        /// in the control IDs. Any exception is logged and swallowed. The closing "Vehicle
        /// Updated..." notice is skipped when a "NoPage" result or the zero-quote path returns
        /// early.
        /// </summary>
        void FillAutoAL(Auto auto, int a)
        {
            try
            {
                a += 1;

                // Bodily injury, property damage, uninsured motorist and medical payments exist
                // only on the first vehicle's controls, so they are set once, when filling slot 1.
                if (a == 1)
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Bodily Injury", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_QSVeh1_cmbBI", bodilyInjury, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), $"Setting Property Damage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_QSVeh1_cmbPD", propertyDamage, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), $"Setting Uninsured Motorist", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_QSVeh1_cmbLPD", uninsuredMotorist, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), $"Setting Medical Payment", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_QSVeh1_cmbMed", medicalPayment, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return;
                }

                CF.WaitUsingTicks(1);

                #region Vehicle ID

                string element = $"ctl00_cphBWIQuote_QSVeh{a}_txtVIN";
                // The VIN step runs only when the site's VIN box is empty. A VIN already on the
                // page is kept, and the lookup frame is not opened.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(element)))
                {
                    // enter VIN or have it look it up
                    if (!string.IsNullOrWhiteSpace(auto.VIN))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting VIN", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(element, auto.VIN, "Highlight", "NoRegEx", "Change") == "NoPage")
                            return;

                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        // Without a VIN, the lookup-by-year/make/model button is clicked with a
                        // real click, followed by a two-tick wait for the frame.
                        element = $"ctl00_cphBWIQuote_QSVeh{a}_btnVinLookup";
                        infoBox.Update(browser.SafehWnd(), $"Clicked Lookup By Year/Make/Model", LogFileName, false);
                        if (browser.ButtonByIdClick(element, "Highlight", "NoRegEx", "Change", "RealClick") == "NoPage")
                            return;

                        CF.WaitUsingTicks(2);
                    }

                    try
                    {
                        // Whether a VIN was typed or the lookup button was clicked, if the "ifVIN"
                        // frame appears, "don't know the VIN" is chosen and the vehicle is picked
                        // by year, make and model in upper case.
                        if (browser.FrameAttachByName("ifVIN"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Clicked Don't know the VIN", LogFileName, false);
                            if (browser.RadioButtonByIdClick("rblKnowVin_1", LogFileName, "Highlight", "NoRegEx", "RealClick") == "NoPage")
                                return;

                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), $"Setting Year", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ddlPickYear", auto.Year.ToString(), LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                                return;
                            CF.WaitUsingTicks(0.5);

                            infoBox.Update(browser.SafehWnd(), $"Setting Make", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ddlPickMake", auto.Make.ToUpper(), LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                                return;
                            CF.WaitUsingTicks(0.5);

                            if (!string.IsNullOrWhiteSpace(auto.Model))
                            {
                                infoBox.Update(browser.SafehWnd(), $"Setting Model", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("ddlPickModel", auto.Model.ToUpper(), LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                                    return;
                                CF.WaitUsingTicks(0.5);

                                // If the full model text selected nothing, the list still reads
                                // "-Please Select-". Then the first four characters are tried as a
                                // partial match; for example, a model "ABCDEF" tries "ABCD".
                                // Models shorter than four characters skip this retry.
                                if (browser.SelectListByIdGetSelection("ddlPickModel", LogFileName, "NoRegEx") == "-Please Select-")
                                {
                                    if (auto.Model.Length >= 4)
                                    {
                                        infoBox.Update(browser.SafehWnd(), $"Setting Model", LogFileName, false);
                                        if (browser.SelectListByIdSetBySelectionPartialMatch("ddlPickModel", auto.Model.Substring(0, 4).ToUpper(), LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                                            return;
                                        CF.WaitUsingTicks(1);
                                    }
                                }

                                // Body style and trim are only tried once a model is selected.
                                if (browser.SelectListByIdGetSelection("ddlPickModel", LogFileName, "NoRegEx") != "-Please Select-")
                                {
                                    // select body style
                                    if (browser.SelectListByIdGetSelection("ddlPickBodyStyle", LogFileName, "NoRegEx") == "-Please Select-")
                                    {
                                        if (!string.IsNullOrWhiteSpace(auto.BodyStyle))
                                        {
                                            List<string> bodyList = browser.SelectListByIdGetAllSelectionsReturnList("ddlPickBodyStyle", LogFileName, "NoRegEx");
                                            // GetOptionFromList picks an option from the body
                                            // style list that fits the upper-cased body style. An
                                            // empty result leaves the list untouched.
                                            string bodyStyle = GetOptionFromList(bodyList, auto.BodyStyle.ToUpper());
                                            if (!string.IsNullOrWhiteSpace(bodyStyle))
                                            {
                                                infoBox.Update(browser.SafehWnd(), $"Setting Body Style", LogFileName, false);
                                                if (browser.SelectListByIdSetBySelection("ddlPickBodyStyle", bodyStyle, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                                                    return;
                                                CF.WaitUsingTicks(1);
                                            }
                                        }
                                    }

                                    // select trim
                                    CF.WaitUsingTicks(2);
                                    // After a two-tick wait for the trim list to load, the trim is
                                    // chosen only when none is selected. It is matched against the
                                    // auto's body style as well, because the auto has no separate
                                    // trim value here.
                                    string trim = browser.SelectListByIdGetSelection("ddlPickTrim", LogFileName, "NoRegEx");
                                    if (string.IsNullOrWhiteSpace(trim) || (trim == "-Please Select-"))
                                    {
                                        if (!string.IsNullOrWhiteSpace(auto.BodyStyle))
                                        {
                                            List<string> bodyList = browser.SelectListByIdGetAllSelectionsReturnList("ddlPickTrim", LogFileName, "NoRegEx");
                                            trim = GetOptionFromList(bodyList, auto.BodyStyle.ToUpper());
                                            if (!string.IsNullOrWhiteSpace(trim))
                                            {
                                                infoBox.Update(browser.SafehWnd(), $"Setting Trim", LogFileName, false);
                                                if (browser.SelectListByIdSetBySelection("ddlPickTrim", trim, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                                                    return;
                                                CF.WaitUsingTicks(1);
                                            }
                                        }
                                    }
                                }
                            }

                            // Hands-free mode clicks OK. The manual mode leaves the frame for the
                            // user to check and confirm.
                            if (handsFree)
                            {
                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), $"Clicked OK", LogFileName, false);
                                if (browser.ButtonByIdClick("btnOk", LogFileName, "Highlight", "NoRegEx", "RealClick") == "NoPage")
                                    return;
                                CF.WaitUsingTicks(1);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), $"Verify and Update Vehicle Information and Click OK when complete", LogFileName, true);
                            }

                            // The loop waits while the lookup frame's radio button exists. In
                            // hands-free mode, "Please select a vehicle." means the lookup could
                            // not pick a vehicle: a zero quote is recorded, Save and Exit is
                            // clicked, valid is set false, and the method returns without setting
                            // the remaining fields.
                            while (browser.RadioButtonByIdExists("rblKnowVin_1", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                                if (handsFree)
                                {
                                    if (browser.SpanByTextExists("Please select a vehicle.", LogFileName))
                                    {
                                        CreateZeroQuote("Unable to fill vehicle with details from Quote Rush without VIN.  Verify and update vehicle details.");
                                        infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName, false);
                                        if (browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                                            return;
                                        CF.WaitUsingTicks(1);
                                        browser.CloseDialogNoTitle();
                                        valid = false;
                                        return;
                                    }
                                }

                            }
                        }

                    }
                    catch { }

                    // Control goes back to the main frame after the lookup frame, before the
                    // remaining vehicle fields are set.
                    AttachToPage();
                    browser.FrameAttachByName("main");
                }

                #endregion


                // The slot number here is already 1-based, while the ownership control IDs in
                // FillAdditionalAutoFieldsAL are zero-based, so the slot goes back by one.
                FillAdditionalAutoFieldsAL(auto, a - 1);
                

                // use type
                if (auto.UseType == "Business")
                {
                    // For business use, "Business" is selected and the user is asked for a
                    // description. The loop polls every 0.1 tick until the "txtDesc" box no longer
                    // exists, and it does not check the cancel flags.
                    element = $"ctl00_cphBWIQuote_QSVeh{a}_cmbUse";
                    infoBox.Update(browser.SafehWnd(), $"Setting Vehicle Use", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(element, "Business", "Highlight", "NoRegEx", "Change") == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), $"Enter Description of Vehicle Use", LogFileName, true);
                    while(browser.TextBoxByIdExists("txtDesc")) CF.WaitUsingTicks(0.1);
                }

                #region Comprehensive/Collision/Towing/Rental

                //comprehensive
                element = $"ctl00_cphBWIQuote_QSVeh{a}_cmbComp";
                // Comprehensive, collision, towing and rental are each mapped by their own helper
                // to option text and set in turn. A "NoPage" result at any point skips the rest.
                string comp = GetComprehensive(auto.Comprehensive);
                infoBox.Update(browser.SafehWnd(), $"Setting Comprehensive", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, comp, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;

                //collision
                element = $"ctl00_cphBWIQuote_QSVeh{a}_cmbColl";
                string collision = GetCollision(auto.Collision);
                infoBox.Update(browser.SafehWnd(), $"Setting Collision", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, collision, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;

                //towing
                element = $"ctl00_cphBWIQuote_QSVeh{a}_cmbTowing";
                string towing = GetTowing(auto.Towing);
                infoBox.Update(browser.SafehWnd(), $"Setting Towing", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, towing, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;

                //rental
                element = $"ctl00_cphBWIQuote_QSVeh{a}_cmbRental";
                string rental = GetRental(auto.Rental);
                infoBox.Update(browser.SafehWnd(), $"Setting Rental", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, rental, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;

                #endregion

            }

            catch (Exception e)
            {
                // Only the exception message is logged. Execution then continues to the closing
                // notice.
                Logging.writeLog("Error filling vehicle " + e.Message, LogFileName);
            }

            infoBox.Update(browser.SafehWnd(), $"Vehicle Updated...", LogFileName, false);
        }

        /// <summary>
        /// Uses reflection to return the index of the first driver whose named property, turned
        /// into a string, equals value exactly (case-sensitive). It returns -1 when none match or
        /// the list is empty. The name must be a public property of Driver whose value is not null
        /// for each driver checked before a match; otherwise GetProperty returns null or ToString
        /// is called on null, and an exception is thrown to the caller.
        /// </summary>
        int CheckDriversForPropertyValue(string property, string value)
        {
            PropertyInfo PI = null;

            for (int i = 0; i < driversList.Count; i++)
            {
                Driver d = driversList[i];
                PI = typeof(Driver).GetProperty(property);
                string driverValue = PI.GetValue(d, null).ToString();
                if (driverValue == value)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Sets the same four ownership questions for the zero-based row a while a vehicle is first
        /// filled. Original owner and prior damage come from hands-free defaults or user dialogs,
        /// not from the auto. Each question is skipped when its list is missing, and a "NoPage"
        /// result returns early.
        /// </summary>
        void FillAdditionalAutoFieldsAL(Auto auto, int a)
        {
            #region Length of Ownership

            // The ID is built by concatenation. For example, a = 0 gives
            // "ctl00_MainContent_rptrVehicles_ctl00_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_ddlLengthOwnership_Insured".
            string element = "ctl00_MainContent_rptrVehicles_ctl0" + a + "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_ddlLengthOwnership_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                string lengthOfOwnership = GetLengthOfOwnership(auto.LengthOfOwnership, auto.Year);
                infoBox.Update(browser.SafehWnd(), $"Setting Length Of Ownership", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, lengthOfOwnership, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
                CF.WaitUsingTicks(0.5);
            }
            #endregion

            #region Lease History

            element = "ctl00_MainContent_rptrVehicles_ctl0" + a + "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_ddlLeaseHistory_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                string ownershipStatus = GetOwnershipStatus(auto.OwnershipStatus);
                infoBox.Update(browser.SafehWnd(), $"Setting Lease History", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, ownershipStatus, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
                CF.WaitUsingTicks(0.5);
            }

            #endregion

            #region Original Owner

            element = "ctl00_MainContent_rptrVehicles_ctl0" + a + "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_ddlOrigOwner_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                string origOwner = "";
                // Hands-free mode assumes the insured is the original owner. Otherwise a dialog
                // with "Yes" preselected asks the user.
                if (handsFree)
                {
                    origOwner = "Yes";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), $"Select Original Vehicle Owner", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Original Vehicle Owner";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Original Owner:";
                    CB.cboComboBox.SelectedItem = "Yes";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    // The dialog text is used untrimmed here, unlike the trimmed prior damage
                    // value in FillAdditionalAutoFields.
                    origOwner = CB.cboComboBox.Text;
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Original Owner", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, origOwner, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
                CF.WaitUsingTicks(0.5);
            }
            #endregion

            #region Prior Vehicle Damage

            element = "ctl00_MainContent_rptrVehicles_ctl0" + a + "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_ddlPriorDamage_Insured";
            if (browser.SelectListByIdExists(element, "NoRegEx"))
            {
                string priorDamage = "";
                // Prior damage defaults to "No" in hands-free mode. Otherwise the user chooses in
                // a dialog with "No" preselected.
                if (handsFree)
                {
                    priorDamage = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), $"Select Prior Vehicle Damage", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Prior Vehicle Damage";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Prior Damage";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    priorDamage = CB.cboComboBox.Text;
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Prior Damage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(element, priorDamage, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return;
            }
            #endregion

        }


    }
}
