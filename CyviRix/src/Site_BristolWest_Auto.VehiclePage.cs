/*
 * Fills a carrier's vehicle page through the shared browser wrapper, either by itself when
 * handsFree is set or by prompting the user through infoBox. VehiclePage does the filling at most
 * once per visit. On the first pass through the page it works through the prefill dialog, pairs
 * the rows already on the site with autosList entries by VIN in vehIndex, and calls FillAuto for
 * each vehicle that gets a row. On later passes it only refills extra fields. FillAuto adds a row
 * when needed, enters the VIN or drives the year/make/model lookup dialog, then sets use, coverage
 * and garage address fields for that row. VehiclePage then keeps clicking Next while vehicle-page
 * elements remain, handling the garage address dialog and turning hard-error messages into a zero
 * quote.
 */
using CyviRix;
using CyviRix.Automation;
using static CyviRix.Automation.StringAction;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns an empty string once the page has moved on or a global flag is raised. It
        /// returns CLOSED_UNEXPECTEDLY when a click or selection reports NO_PAGE, and returns
        /// NO_PAGE itself only when checking a prefill checkbox fails. The fill work runs only
        /// while VehiclePageVisited is false, so a second call on the same visit goes straight to
        /// the Next click and the wait loop.
        /// </summary>
        private string VehiclePage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicle Page", LogFileName, false);
            if (!VehiclePageVisited)
            {
                // The flag is set before any filling starts, so a later call during the same visit
                // never adds or refills rows a second time.
                VehiclePageVisited = true;

                // Only the first pass through the page matches and adds vehicles. Any other value
                // of numberOfTimesThroughVehiclePage takes the else branch, which only runs
                // FillAdditionalAutoFields for each listed vehicle.
                if (numberOfTimesThroughVehiclePage == 1)
                {
                    // siteCount is rebuilt by the row scan below, and later compared with
                    // autosList.Count to choose the closing message.
                    siteCount = 0;

                    // tb holds the id of the current row's VIN text box; the row scan reassigns it
                    // on each step.
                    string tb = "";
                    CF.WaitUsingTicks(1);
                    // Prefill handling is wrapped so that any failure there still leads to the
                    // vehicle filling below. If the throw comes before the main-frame reattach,
                    // though, that reattach is skipped.
                    try
                    {
                        //First See if inputs on Vehicle Page were prefilled from Quote
                        if (browser.FrameAttachByName("rwPrefillVehicles"))
                        {
                            // The instructions span marks that the prefill dialog is showing.
                            // Without it, both the VIN checking and the Done click are skipped,
                            // but the wait loop below still runs.
                            if (browser.SpanByIdExists("VinPrefillContainerControl_lblInstructions1"))
                            {
                                // The as cast gives null when browser is not an AutomateChrome.
                                // The per-VIN checkbox pass is then skipped, while the Done click
                                // or the user prompt still happens.
                                AutomateChrome chrome = browser as AutomateChrome;
                                if (chrome != null)
                                {
                                    //The span instructions is a child of this div
                                    IWebElement prefillContainer = chrome.FindElementById("div", "VinPrefillContainerControl_pnlVehContainer");
                                    // In handsFree mode no boxes are checked here and Done is
                                    // clicked with the dialog as it stands. Otherwise rows whose
                                    // VIN matches a listed vehicle are checked for the user, who
                                    // may add more before closing the dialog.
                                    if (!handsFree)
                                    {
                                        //Search all spans within the div for ones that have an id containing VinPrefillControl_txtVIN
                                        //This identifies the span that contains the VIN
                                        foreach (IWebElement table in prefillContainer.FindElements(By.XPath(".//table")))
                                        {
                                            foreach (IWebElement span in table.FindElements(By.XPath(".//span")))
                                            {
                                                // Hidden spans and spans without text are skipped,
                                                // so only visible VIN text is compared with the
                                                // list.
                                                if (span.Displayed && !string.IsNullOrWhiteSpace(span.Text))
                                                {
                                                    //Found a displayed span with text
                                                    string spanId = span.GetAttribute("id");
                                                    if (!string.IsNullOrWhiteSpace(spanId) && spanId.Contains("VinPrefillControl_txtVIN"))
                                                    {
                                                        //This is the one with the VIN value
                                                        //See if this VIN matches any in our autoList
                                                        //if it does check the box to include it in the quote
                                                        for (int a = 0; a < autosList.Count; a++)
                                                        {
                                                            // The comparison ignores case and surrounding spaces
                                                            // on both sides, and the first matching list entry
                                                            // ends the search for this span.
                                                            if (span.Text.ToUpper().Trim() == autosList[a].VIN.ToUpper().Trim())
                                                            {
                                                                // Whatever CF.GetNumbersOnly returns for the span id
                                                                // is placed between "ctl" and
                                                                // "_VinPrefillControl_chkSelect". This pairs the
                                                                // checkbox with the repeater row whose VIN span
                                                                // matched, for example ctl00 with ctl00.
                                                                string chkboxnum = CF.GetNumbersOnly(spanId); //VinPrefillContainerControl_rptrVehicle_ctl00_VinPrefillControl_txtVIN
                                                                string chkboxid = "VinPrefillContainerControl_rptrVehicle_ctl" + chkboxnum + "_VinPrefillControl_chkSelect";
                                                                // Unlike the later failures in this method, a
                                                                // NO_PAGE result here is passed back as NO_PAGE
                                                                // rather than CLOSED_UNEXPECTEDLY.
                                                                if (browser.CheckBoxByIdCheck(chkboxid, new string[] { "Highlight" }) == NO_PAGE)
                                                                    return NO_PAGE;

                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                // In handsFree mode Done is clicked with whatever boxes the dialog
                                // already shows as checked, since the checking pass above only
                                // runs for the user.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Done", LogFileName, false);
                                    browser.ButtonByIdClick("btnDone", new string[] { "NoRegEx" });
                                    CF.WaitUsingTicks(1);
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Select Additional Vehicles from List to include in the Quote", LogFileName, true);
                                }
                            }
                            // Blocks until the instructions span is gone, which is how both the
                            // Done click and a user closing the dialog are detected. CancelQuoting
                            // or NextSite end the wait early.
                            while (browser.SpanByIdExists("VinPrefillContainerControl_lblInstructions1") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                                CF.WaitUsingTicks(1);
                        }

                        // Reattaching to the page and its main frame is needed because a found
                        // prefill dialog switched the browser into the rwPrefillVehicles frame.
                        AttachToPage();
                        browser.FrameAttachByName("main");
                        infoBox.Update(browser.SafehWnd(), "Loading Vehicles...", LogFileName, false);

                    }
                    catch
                    {
                    }

                    // With no listed vehicles no row is filled at all; the row's type list is set
                    // to Non Owner instead, and a NO_PAGE result aborts with CLOSED_UNEXPECTEDLY.
                    if (autosList.Count == 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Type to Non Owner", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("i0_i0_VehicleControl_ddlType", "Non Owner", new string[] { "Highlight" }) == NO_PAGE)
                            return CLOSED_UNEXPECTEDLY;
                    }
                    else
                    {
                        // vehIndex maps six site rows to autosList positions. A value of -1 means
                        // the row had no VIN box or is still free, -2 means the row holds a site
                        // vehicle that matched nothing, and 0 or more is the list entry filled
                        // into that row.
                        vehIndex = new int[6] { -1, -1, -1, -1, -1, -1 };
                        for (int a = 0; a < vehIndex.Length; a++)
                        {
                            vehIndex[a] = -1;
                        }
                        // The first pass walks rows ctl00 to ctl05 and pairs vehicles already on
                        // the site with list entries; for a = 3 the id is
                        // ctl00_MainContent_rptrVehicles_ctl03_VehicleControl_txtVIN. Rows without
                        // a VIN box keep -1.
                        for (int a = 0; a < vehIndex.Length; a++)
                        {
                            // A failure on one row is swallowed, so the scan goes on with the next
                            // row.
                            try
                            {
                                bool vehFound = false;
                                tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + "_VehicleControl_txtVIN";
                                if (browser.TextBoxByIdExists(tb))
                                {
                                    string siteVehVIN = browser.TextBoxByIdGetValue(tb);
                                    // An empty VIN box in row 0 or 1 receives the first listed
                                    // vehicle, and the break then ends the whole row scan, leaving
                                    // later rows at -1 for the second pass. An empty box in row 2
                                    // or later is left at -1 and is not counted.
                                    if (string.IsNullOrWhiteSpace(siteVehVIN))
                                    {
                                        //See if any of our vehicles match the one that is already there
                                        if (a == 0 || a == 1)
                                        {
                                            vehIndex[a] = 0;
                                            siteCount++;
                                            vehFound = true;
                                            FillAuto(autosList[0], a);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        for (int x = 0; x < autosList.Count; x++)
                                        {
                                            if (!string.IsNullOrWhiteSpace(autosList[x].VIN))
                                            {
                                                // The exact match compares only the first 10
                                                // characters, upper-cased, so two VINs that differ
                                                // only from the 11th character on count as the same
                                                // vehicle. A VIN shorter than 10 characters on
                                                // either side never matches here.
                                                if (siteVehVIN.Length >= 10 && autosList[x].VIN.Length >= 10 && siteVehVIN.ToUpper().Substring(0, 10) == autosList[x].VIN.ToUpper().Substring(0, 10))
                                                {
                                                    vehIndex[a] = x;
                                                    siteCount++;
                                                    vehFound = true;
                                                    FillAuto(autosList[x], a);
                                                    break;
                                                }
                                            }
                                            // Either global flag stops the search through the list
                                            // for this row; the row scan itself carries on.
                                            if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                                            {
                                                break;
                                            }
                                        }

                                        // The fallback scores the first 10 characters of the site
                                        // VIN against each listed VIN, passing both prefixes as
                                        // given without upper-casing them. Unlike the exact match,
                                        // a row taken this way is not added to siteCount.
                                        if (!vehFound)
                                        {
                                            //See if I can get a partial match on vehicle
                                            for (int x = 0; x < autosList.Count; x++)
                                            {
                                                int matchCount = 0;
                                                if (siteVehVIN.Length >= 10 && autosList[x].VIN != null && autosList[x].VIN.Length >= 10)
                                                    matchCount = CF.CompareStringsByCharacter(siteVehVIN.Substring(0, 10), autosList[x].VIN.Substring(0, 10));

                                                // A score of 8 or more from
                                                // CF.CompareStringsByCharacter counts as a close
                                                // match.
                                                if (matchCount >= 8)
                                                {
                                                    bool continueFillingAuto = false;
                                                    // In handsFree mode every close match is accepted.
                                                    // Otherwise a Yes/No dialog placed at the
                                                    // coordinates from SetCoordinates asks the user, and
                                                    // any answer but Yes moves on to the next list
                                                    // entry.
                                                    if (!handsFree)
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "VIN for Vehicle on site is a close but not exact match for vehicle in BelmeRo", LogFileName, true);
                                                        SetCoordinates();
                                                        FormDialog formDialog = new FormDialog(xCoordinate, yCoordinate, "Yes", "No");
                                                        formDialog.Text = "Include Vehicle";
                                                        formDialog.txtmessage.Text = "Vehicle with VIN number " + siteVehVIN + " is a close match for VIN " + autosList[x].VIN + " in BelmeRo. " + "\r\n\r\n" + "Is this the same vehicle?";
                                                        DialogResult dialogResult = formDialog.ShowDialog();
                                                        if (dialogResult == DialogResult.Yes)
                                                        {
                                                            continueFillingAuto = true;
                                                        }
                                                    }

                                                    if (handsFree || continueFillingAuto)
                                                    {
                                                        vehIndex[a] = x;
                                                        vehFound = true;
                                                        FillAuto(autosList[x], a);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // A site row whose VIN matched nothing is marked -2 and
                                        // counted, so the second pass never puts a listed vehicle
                                        // into it.
                                        if (!vehFound)
                                        {
                                            vehIndex[a] = -2;
                                            siteCount++;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }//end for a =...

                        // The second pass gives each list entry not yet placed the first row still
                        // at -1. With rows [0, -2, -1, -1, -1, -1] and three vehicles, entry 1
                        // goes to row 2 and entry 2 goes to row 3. An entry finds no row once all
                        // six are taken.
                        for (int a = 0; a < autosList.Count; a++)
                        {
                            try
                            {
                                bool vehFound = false;
                                for (int b = 0; b < vehIndex.Length; b++)
                                {
                                    if (vehIndex[b] == a)
                                    {
                                        vehFound = true;
                                        break;
                                    }
                                }
                                if (!vehFound)
                                {
                                    for (int b = 0; b < vehIndex.Length; b++)
                                    {
                                        if (vehIndex[b] == -1)
                                        {
                                            vehIndex[b] = a;
                                            FillAuto(autosList[a], b);
                                            break;
                                        }
                                        // The flags stop only the row search for this entry; the
                                        // outer loop still visits the remaining entries.
                                        if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }//end for a = ...
                    }
                }
                else
                {

                    for (int i = 0; i < autosList.Count; i++)
                    {
                        // Entry i is filled into row i here, taken from list order rather than
                        // from vehIndex.
                        FillAdditionalAutoFields(autosList[i], i);
                        if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                        {
                            break;
                        }

                    }
                }
            }

            // handsFree clicks Next at once. Otherwise the user is asked to review, with the
            // update wording when the first pass counted more site rows than listed vehicles, for
            // example siteCount 3 against 2 vehicles.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle Page Completed.  Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", new string[] { "Highlight", "NoRegEx" }) == NO_PAGE)
                    return CLOSED_UNEXPECTEDLY;
            }
            else
            {
                if (siteCount > autosList.Count)
                    infoBox.Update(browser.SafehWnd(), "Vehicle Page Completed.  Update Vehicle Information and Click Continue", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Vehicle Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }

            // This is set once a hard error has produced a zero quote, so the message check and
            // CreateZeroQuote run at most once per call.
            bool clickedContinueAgain = false;
            // Any of the three elements still being present means the browser is still on the
            // vehicle page; the third test is a regex match on the id. The loop retries Next until
            // they are all gone or a global flag is raised; its only other exits are the
            // CLOSED_UNEXPECTEDLY returns.
            while ((browser.DivByIdExists("ctl00_MainContent_rptrVehicles_ctl00_VehicleContainer_pBarVehicle")
                || browser.ButtonByIdExists("ctl00_MainContent_btnAddVehicle", new string[] { LogFileName })
                || browser.TextBoxByIdExists("VehicleControl_txtVIN", new string[] { "UseRegEx" }))
                && !QRGlobals.NextSite
                && !QRGlobals.CancelQuoting)
            {
                //Page did not change yet
                //There could be a page validation issue
                CheckForError();
                CF.WaitUsingTicks(1);
                try
                {
                    // Each pass reattaches to the main frame, because the address dialog below
                    // switches into its own frame.
                    AttachToPage();
                    browser.FrameAttachByName("main");

                    //May be a Garage Address window
                    if (browser.FrameAttachByName("rwSelectAddresses"))
                    {
                        //First click select by preference
                        infoBox.Update(browser.SafehWnd(), "Clicked Select", LogFileName, false);
                        // In the garage address dialog the Select link at index 1 is clicked, then
                        // btnOk confirms the choice; a NO_PAGE result from either aborts the
                        // method.
                        if (browser.LinkByTextAndIndexClick("Select", 1, new string[] { "Highlight", "NoRegEx" }) == NO_PAGE)
                            return CLOSED_UNEXPECTEDLY;

                        infoBox.Update(browser.SafehWnd(), "Garage Address Selected.  Clicked Continue", LogFileName, false);
                        if (browser.ButtonByIdClick("btnOk", new string[] { "Highlight", "NoRegEx" }) == NO_PAGE)
                            return CLOSED_UNEXPECTEDLY;
                        CF.WaitUsingTicks(2);
                    }

                    AttachToPage();
                    browser.FrameAttachByName("main");
                    infoBox.Update(browser.SafehWnd(), "Garage Address Selected.  Clicked Continue Again", LogFileName, false);
                    // Next is clicked on every pass in both modes, so the loop also resubmits the
                    // page for a user who has not clicked it.
                    if (browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", new string[] { "Highlight", "NoRegEx" }) == NO_PAGE)
                        return CLOSED_UNEXPECTEDLY;
                }
                catch
                {

                }

                //Beside status page, this is the only one that has a Messages Control so I looped back around to check it again
                if (!clickedContinueAgain)
                {
                    try
                    {
                        // Only the ctl01 hard-error entry is read. Messages containing
                        // unacceptable, ineligible or Missing required, matched case-sensitively,
                        // set the premium text to "0" and produce a zero quote.
                        if (browser.SpanByIdExists("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage"))
                        {
                            string message = browser.SpanByIdGetText("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage");
                            if (!string.IsNullOrWhiteSpace(message))
                            {
                                if (message.Contains("unacceptable") || message.Contains("ineligible") || message.Contains("Missing required"))
                                {
                                    // Stop filling auto, Set Premium to 0 to notify Zero Quote
                                    AQ.PremiumText = "0";
                                    clickedContinueAgain = true;
                                    if (handsFree)
                                    {
                                        // handsFree records the zero quote, clicks Save and Exit
                                        // without waiting, and closes the untitled dialog.
                                        CreateZeroQuote(message);
                                        infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName, false);
                                        if (browser.LinkByIdClick("ctl00_btnExit", new string[] { "Highlight", "NoRegEx", "NoWait" }) == NO_PAGE)
                                            return CLOSED_UNEXPECTEDLY;

                                        CF.WaitUsingTicks(1);
                                        browser.CloseDialogNoTitle();
                                    }
                                    else
                                    {
                                        // In user mode the zero quote is still recorded, but Save
                                        // and Exit is left for the user to click.
                                        CreateZeroQuote(message);
                                        infoBox.Update(browser.SafehWnd(), "Click Save and Exit to continue with Next Quote", LogFileName, true);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Reached once the vehicle-page elements are gone or a global flag is set; the empty
            // string signals a normal finish to the caller.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills row a of the vehicle list from one listed vehicle. It returns early, reporting
        /// nothing to the caller, whenever a browser call gives NO_PAGE, and sets valid to false
        /// only on the handsFree zero-quote paths where the vehicle could not be identified.
        /// Exceptions are logged rather than thrown, so VehiclePage moves on to its next row.
        /// </summary>
        private void FillAuto(Auto auto, int a)
        {
            try
            {
                string chosen_txt = "";
                // Two id layouts exist: rows nested in a panel bar use
                // _VehicleContainer_pBarVehicle_i0_i0_VehicleControl_, and plain rows use
                // _VehicleControl_. Only row ctl00 is tested, and the chosen infix is then used
                // for every row, giving ids such as
                // ctl00_MainContent_rptrVehicles_ctl02_VehicleControl_txtVIN.
                if (browser.TextBoxByIdExists("ctl00_MainContent_rptrVehicles_ctl00_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_txtVIN", new string[] { "NoRegEx" }))
                {
                    chosen_txt = "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_";
                }
                else
                {
                    chosen_txt = "_VehicleControl_";
                }

                // Add Vehicle is clicked only when row a has no VIN box yet. The control may be a
                // link or a button, so the two forms are tried in turn.
                if (browser.LinkByIdExists("ctl00_MainContent_btnAddVehicle") && !browser.TextBoxByIdExists("ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "txtVIN"))
                {
                    //Add Vehicle button
                    //Click it and setup first vehicle
                    if (browser.LinkByIdClick("ctl00_MainContent_btnAddVehicle") == NO_PAGE)
                        return;
                }
                else if (browser.ButtonByIdExists("ctl00_MainContent_btnAddVehicle") && !browser.TextBoxByIdExists("ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "txtVIN"))
                {
                    //Add Vehicle button
                    //Click it and setup first vehicle
                    if (browser.ButtonByIdClick("ctl00_MainContent_btnAddVehicle") == NO_PAGE)
                        return;
                }
                CF.WaitUsingTicks(3);

                try
                {
                    // After the add, a garage address dialog may be open; it is handled first. The
                    // layout is then detected again, and Add Vehicle is clicked once more if row a
                    // still has no VIN box.
                    AttachToPage();
                    browser.FrameAttachByName("main");
                    //May be a Garage Address window
                    if (browser.FrameAttachByName("rwSelectAddresses"))
                    {
                        //First click select by preference
                        infoBox.Update(browser.SafehWnd(), "Clicked Select", LogFileName, false);
                        if (browser.LinkByTextAndIndexClick("Select", 1, new string[] { "Highlight", "NoRegEx" }) == NO_PAGE)
                            return;

                        infoBox.Update(browser.SafehWnd(), "Garage Address Selected.  Clicked Continue", LogFileName, false);
                        if (browser.ButtonByIdClick("btnOk", new string[] { "Highlight", "NoRegEx" }) == NO_PAGE)
                            return;
                        CF.WaitUsingTicks(2);
                    }

                    AttachToPage();
                    browser.FrameAttachByName("main");

                    if (browser.TextBoxByIdExists("ctl00_MainContent_rptrVehicles_ctl00_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_txtVIN", new string[] { "NoRegEx" }))
                    {
                        chosen_txt = "_VehicleContainer_pBarVehicle_i0_i0_VehicleControl_";
                    }
                    else
                    {
                        chosen_txt = "_VehicleControl_";
                    }
                    if (browser.LinkByIdExists("ctl00_MainContent_btnAddVehicle") && !browser.TextBoxByIdExists("ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "txtVIN"))
                    {
                        //Add Vehicle button
                        //Click it and setup first vehicle
                        if (browser.LinkByIdClick("ctl00_MainContent_btnAddVehicle") == NO_PAGE)
                            return;
                    }
                    else if (browser.ButtonByIdExists("ctl00_MainContent_btnAddVehicle") && !browser.TextBoxByIdExists("ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "txtVIN"))
                    {
                        //Add Vehicle button
                        //Click it and setup first vehicle
                        if (browser.ButtonByIdClick("ctl00_MainContent_btnAddVehicle") == NO_PAGE)
                            return;
                    }
                }
                catch
                {
                }

                string tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "txtVIN";
                // The VIN or lookup step runs only when row a's VIN box is empty, so a row paired
                // with a site vehicle keeps its VIN and goes straight to the other fields.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(tb)))
                {
                    // A known VIN is typed with a change event. Without one, the year/make/model
                    // lookup is opened instead.
                    if (!string.IsNullOrWhiteSpace(auto.VIN))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(tb, auto.VIN, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                            return;

                        CF.WaitUsingTicks(4);
                    }
                    else
                    {
                        // SC rows use the btnVinLookup button and other states use btnVehSearch;
                        // either is expected to open the lookup dialog handled below.
                        if (autoPolicy.GarageState == "SC")
                        {
                            //Lookup Vehicle by year/make/model doesnt work for SC.  Not sure it works for any state
                            tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "btnVinLookup";
                            infoBox.Update(browser.SafehWnd(), "Clicked Lookup By Year/Make/Model", LogFileName, false);
                            if (browser.ButtonByIdClick(tb, new string[] { "Highlight", "NoRegEx", "Change", "RealClick" }) == NO_PAGE)
                                return;
                        }
                        else
                        {
                            tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "btnVehSearch";
                            infoBox.Update(browser.SafehWnd(), "Clicked Lookup By Year/Make/Model", LogFileName, false);
                            if (browser.ButtonByIdClick(tb, new string[] { "Highlight", "NoRegEx", "Change", "RealClick" }) == NO_PAGE)
                                return;
                        }
                        CF.WaitUsingTicks(3);
                    }

                    try
                    {
                        // This block runs after either a VIN entry or a lookup click, and acts
                        // only if the radWindowLookupVin frame is found.
                        if (browser.FrameAttachByName("radWindowLookupVin"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Don't know the VIN", LogFileName, false);
                            if (browser.RadioButtonByIdClick("VinLookupNewControl_rblKnowVin_1", new string[] { "Highlight", "NoRegEx", "RealClick" }) == NO_PAGE)
                                return;

                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName, false);
                            // The year is selected by exact text, while the make is upper-cased
                            // and selected by partial match.
                            if (browser.SelectListByIdSetBySelection("VinLookupNewControl_ddlPickYear", auto.Year.ToString(), new string[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == NO_PAGE)
                                return;

                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName, false);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("VinLookupNewControl_ddlPickMake", auto.Make.ToUpper(), new string[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == NO_PAGE)
                                return;

                            //Before setting model verify we set the make
                            CF.WaitUsingTicks(0.5);
                            // A make still at -Please Select- means no option matched. handsFree
                            // then saves a zero quote and exits with valid set to false, while
                            // user mode carries on for manual correction.
                            if (browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickMake") == "-Please Select-")
                            {
                                if (handsFree)
                                {
                                    CreateZeroQuote("Unable to fill vehicle with details from BelmeRo without VIN.  Verify and update vehicle details.");
                                    infoBox.Update(browser.SafehWnd(), "Clicked Save and Exit", LogFileName, false);
                                    if (browser.LinkByIdClick("ctl00_btnExit", new string[] { "Highlight", "NoRegEx", "NoWait" }) == NO_PAGE)
                                        return;

                                    CF.WaitUsingTicks(1);
                                    browser.CloseDialogNoTitle();
                                    valid = false;
                                    return;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(auto.Model))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("VinLookupNewControl_ddlPickModel", auto.Model.ToUpper(), new string[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == NO_PAGE)
                                    return;
                                CF.WaitUsingTicks(0.5);

                                // When the full model name selects nothing, shorter prefixes are
                                // tried by partial match, longest first, stopping at the first
                                // that selects an option. For Model "ABC DE" the tries are "ABC
                                // DE", "ABC D", "ABC" (from "ABC " trimmed), "ABC" again, "AB" and
                                // "A".
                                if (browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickModel", new string[] { "NoRegEx" }) == "-Please Select-")
                                {
                                    for (int z = auto.Model.Length; z > 0; z--)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName, false);
                                        if (browser.SelectListByIdSetBySelectionPartialMatch("VinLookupNewControl_ddlPickModel", auto.Model.Substring(0, z).ToUpper().Trim(), new string[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == NO_PAGE)
                                            return;
                                        CF.WaitUsingTicks(1);

                                        if (browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickModel") != "-Please Select-")
                                        {
                                            break;
                                        }
                                    }
                                    // If no prefix selected a model, handsFree ends the quote the
                                    // same way as a missing make.
                                    if (browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickModel") == "-Please Select-")
                                    {
                                        if (handsFree)
                                        {
                                            CreateZeroQuote("Unable to fill vehicle with details from BelmeRo without VIN.  Verify and update vehicle details.");
                                            infoBox.Update(browser.SafehWnd(), "Clicked Save and Exit", LogFileName, false);
                                            if (browser.LinkByIdClick("ctl00_btnExit", new string[] { "Highlight", "NoRegEx", "NoWait" }) == NO_PAGE)
                                                return;

                                            CF.WaitUsingTicks(1);
                                            browser.CloseDialogNoTitle();
                                            valid = false;
                                            return;
                                        }
                                    }
                                }
                                if (browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickModel", new string[] { "NoRegEx" }) != "-Please Select-")
                                {
                                    string option = "";
                                    // Body style is set only while it is still unselected and the
                                    // vehicle has one. The list's options and the upper-cased body
                                    // style go to GetOptionFromList, and its result is selected
                                    // only if it is not blank.
                                    if (browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickBodyStyle", new string[] { "NoRegEx" }) == "-Please Select-")
                                    {
                                        if (!string.IsNullOrWhiteSpace(auto.BodyStyle))
                                        {
                                            List<string> options = browser.SelectListByIdGetAllSelectionsReturnList("VinLookupNewControl_ddlPickBodyStyle", new string[] { "NoRegEx" });
                                            string selection = GetOptionFromList(options, auto.BodyStyle.ToUpper());
                                            if (!string.IsNullOrWhiteSpace(selection))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Body Style", LogFileName, false);
                                                if (browser.SelectListByIdSetBySelection("VinLookupNewControl_ddlPickBodyStyle", selection, new string[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == NO_PAGE)
                                                    return;

                                                CF.WaitUsingTicks(1);
                                            }
                                        }
                                    }

                                    option = browser.SelectListByIdGetSelection("VinLookupNewControl_ddlPickTrim", new string[] { "NoRegEx" });
                                    if (string.IsNullOrWhiteSpace(option) || option == "-Please Select-")
                                    {
                                        List<string> options = browser.SelectListByIdGetAllSelectionsReturnList("VinLookupNewControl_ddlPickTrim", new string[] { "NoRegEx" });
                                        // Trim has no field of its own on our vehicle, so body
                                        // style is used to pick it. Otherwise the option at index
                                        // 1, the first after index 0, is taken when the list
                                        // holds at least two entries.
                                        if (!string.IsNullOrWhiteSpace(auto.BodyStyle))
                                            option = GetOptionFromList(options, auto.BodyStyle.ToUpper());
                                        if (string.IsNullOrWhiteSpace(option) || option == "-Please Select-")
                                            option = options.Count > 1 ? options[1] : "";
                                        if (!string.IsNullOrWhiteSpace(option))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Trim", LogFileName, false);
                                            if (browser.SelectListByIdSetBySelection("VinLookupNewControl_ddlPickTrim", option, new string[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == NO_PAGE)
                                                return;

                                            CF.WaitUsingTicks(1);
                                        }
                                    }
                                }
                            }
                            CF.WaitUsingTicks(2);

                            // handsFree clicks OK to close the lookup. User mode asks the user to
                            // check the entries and click OK.
                            if (handsFree)
                            {
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                                if (browser.ButtonByIdClick("btnOk", new string[] { "Highlight", "NoRegEx", "RealClick" }) == NO_PAGE)
                                    return;

                                CF.WaitUsingTicks(1);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Verify and Update Vehicle Information and Click OK when complete", LogFileName, true);
                            }
                            // Waits while the lookup dialog's radio button remains. In handsFree
                            // mode, the text "Please select a vehicle." on the page means the
                            // lookup failed, which ends in a zero quote, Save and Exit, and valid
                            // set to false. In user mode only the global flags end the wait early.
                            while (browser.RadioButtonByIdExists("VinLookupNewControl_rblKnowVin_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                                if (handsFree)
                                {
                                    if (browser.SpanByTextExists("Please select a vehicle."))
                                    {
                                        CreateZeroQuote("Unable to fill vehicle with details from BelmeRo without VIN.  Verify and update vehicle details.");
                                        infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName, false);
                                        if (browser.LinkByIdClick("ctl00_btnExit", new string[] { "Highlight", "NoRegEx", "NoWait" }) == NO_PAGE)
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
                    catch
                    {

                    }
                }

                // Reattaching to the main frame is needed because the lookup dialog left the
                // browser in its own frame.
                AttachToPage();
                browser.FrameAttachByName("main");

                FillAdditionalAutoFields(auto, a);

                CF.WaitUsingTicks(2);
                // Business use opens a description window in rwVehUseDesc. handsFree types
                // Business and clicks Done, while user mode waits until the description box is
                // gone.
                if (auto.UseType == "Business")
                {
                    tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "ddlUse";
                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Use", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(tb, "Business", new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;

                    CF.WaitUsingTicks(3);
                    //This should open a window for description
                    browser.FrameAttachByName("rwVehUseDesc");
                    if (handsFree)
                    {
                        //Try to set value
                        if (browser.TextBoxByIdSetValue("VehicleUseDescControl_txtDesc", "Business", new string[] {"Highlight", "NoRegEx", "Change"}) == NO_PAGE)
                            return;

                        CF.WaitUsingTicks(1);
                        if (browser.ButtonByNameClick("btnDone", new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                            return;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter Description of Vehicle Use", LogFileName, true);
                        while (browser.TextBoxByIdExists("VehicleUseDescControl_txtDesc"))
                            CF.WaitUsingTicks(1);
                    }
                }

                AttachToPage();
                browser.FrameAttachByName("main");

                // Each coverage list is set only if the row has it, using the option text that
                // GetComprehensive and its sibling helpers return for the vehicle's field.
                tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "ddlComp";
                if (browser.SelectListByIdExists(tb))
                {
                    string compValue = GetComprehensive(auto.Comprehensive);
                    infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(tb, compValue, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;
                }

                tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "ddlColl";
                if (browser.SelectListByIdExists(tb))
                {
                    string collValue = GetCollision(auto.Collision);
                    infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(tb, collValue, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;


                }

                tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "ddlTowing";
                if (browser.SelectListByIdExists(tb))
                {
                    string towValue = GetTowing(auto.Towing);
                    infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(tb, towValue, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;

                }

                tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "ddlRental";
                if (browser.SelectListByIdExists(tb))
                {
                    string rentValue = GetRental(auto.Rental);
                    infoBox.Update(browser.SafehWnd(), "Setting Rental", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(tb, rentValue, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;
                }

                tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosen_txt + "ddlAntiTheft";
                if (browser.SelectListByIdExists(tb))
                {
                    string AntiTheftValue = GetAntiTheft(auto.AntiTheft);
                    infoBox.Update(browser.SafehWnd(), "Setting AntiTheft", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(tb, AntiTheftValue, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;

                }

                try
                {
                    // The garage ids swap VehicleControl for GarageControl in the chosen infix.
                    // For a plain row 1 the address box becomes
                    // ctl00_MainContent_rptrVehicles_ctl01_GarageControl_txtGarageAddress.
                    Address address = auto.GetGarageAddress(client, ho);
                    string chosenGarageButton = chosen_txt.Replace("VehicleControl", "GarageControl");

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosenGarageButton + "txtGarageAddress";
                    if (browser.TextBoxByIdSetValue(tb, address.Line1, new string[] { "Highlight", "NoRegEx", "FireChange" }) == NO_PAGE)
                        return;

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosenGarageButton + "txtGarageCity";
                    if (browser.TextBoxByIdSetValue(tb, address.City, new string[] { "Highlight", "NoRegEx", "FireChange" }) == NO_PAGE)
                        return;

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosenGarageButton + "ddlGarageState";
                    if (browser.SelectListByIdSetBySelection(tb, address.State, new string[] { "Highlight", "NoRegEx", "Change" }) == NO_PAGE)
                        return;

                    try
                    {
                        //It may popup an error stating a higher state is required
                        if (address.State != autoPolicy.GarageState)
                        {
                            browser.FrameAttachByName("rwTerritory");
                            CF.WaitUsingTicks(3);
                            browser.ButtonByIdClick("btnClose");
                        }
                    }
                    catch
                    {

                    }

                    // The zip is entered last, after reattaching to the main frame, because the
                    // territory check may have left another frame attached.
                    AttachToPage();
                    browser.FrameAttachByName("main");
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    tb = "ctl00_MainContent_rptrVehicles_ctl0" + a.ToString() + chosenGarageButton + "txtGarageZip";
                    if (browser.TextBoxByIdSetValue(tb, address.Zip, new string[] { "Highlight", "NoRegEx", "FireChange" }) == NO_PAGE)
                        return;
                }
                catch (Exception ex)
                {
                    // A failure while setting the address is logged and skips the remaining
                    // address fields only.
                    Logging.writeLog(ex.Message, LogFileName);
                }
            }
            catch (Exception ex)
            {
                // Any other failure ends filling for this row; it is logged with a prefix and the
                // status update below still runs.
                Logging.writeLog("Error filling vehicle " + ex.Message, LogFileName);
            }

            // Reached after normal completion or a logged exception. The early NO_PAGE and
            // zero-quote returns skip this status update.
            infoBox.Update(browser.SafehWnd(), "Vehicle Updated...", LogFileName, false);
        }
    }
}
