/*
 * Fills the vehicle and driver pages of a carrier's online quote form by driving a browser
 * wrapper. VehiclePage and DriverPage each run a fill only on their first visit, guarded by
 * VehiclePageVisited and DriverPageVisited. VehiclePage calls FillAutoInfo once per index of
 * autosList, and FillAutoInfo calls FillVehicleYearMakeModel when there is no VIN or the site
 * cannot verify it. DriverPage calls FillDriverInfo once per index of driversList and then types
 * each license number. Element ids are built from a row prefix plus the list index, so list order
 * must match the page's row order. Any browser call that returns "NoPage" ends the current method
 * at once. handsFree decides whether the code clicks Continue itself or hands control to the user,
 * and the QRGlobals cancel and next-site flags stop the loops.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using CyviRix.Automation;
using System.IO.Compression;
using RestSharp;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" when a browser call reports "NoPage"; otherwise it returns
        /// "" once the page has been left. On a later visit the fill is skipped and only the
        /// continue-and-wait part runs, so values the user changed on the page are not overwritten.
        /// </summary>
        private string VehiclePage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicle Page", LogFileName);
            // The flag is set before the loop starts, so a fill that was cancelled or cut short is
            // not retried when the page is shown again.
            if (!VehiclePageVisited)
            {
                VehiclePageVisited = true;
                for (int x = 0; x < autosList.Count; x++)
                {
                    // FillAutoInfo returns nothing and stops quietly on "NoPage", so this loop
                    // goes on to the next vehicle in that case. Only the cancel and next-site
                    // flags break out of it.
                    FillAutoInfo(x);
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) { break; }
                }
                // The cross-sell list does not always appear, so the toys value is chosen only
                // when the list is present.
                if (browser.SelectListByIdExists("prompt_sl_cross_sell"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Toys to Quote", LogFileName);
                    if (browser.SelectListByIdSetBySelection("prompt_sl_cross_sell", toys, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
            }
            // In handsFree mode the code clicks Continue itself. Otherwise the user is asked to
            // check the page and click it, and the wait loops below cover both cases.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ImageByIdClick("buttonContinue", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            // The first loop waits while the first vehicle's VIN box is present and no element
            // with class modal-container is shown. The second loop keeps waiting as long as that
            // VIN box remains. Together they return only after the page is left, whether or not a
            // modal came up. Cancelling ends both loops.
            while (browser.TextBoxByIdExists("ProductsAA_Vehicles_List_0_Embedded_Questions_List_Vin") && !browser.DivByClassExists("modal-container") && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            while (browser.TextBoxByIdExists("ProductsAA_Vehicles_List_0_Embedded_Questions_List_Vin") && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            return "";
        }
        /// <summary>
        /// Fills one vehicle row, index x, in page order: VIN or year/make/model first, then
        /// garaging, usage and equipment fields. Any "NoPage" result returns at once and leaves the
        /// rest of the row untouched. The caller gets no result from this method.
        /// </summary>
        private void FillAutoInfo(int x)
        {
            Auto auto = autosList[x];
            // For example, x = 2 gives "VEH.2.veh_vin". Every later element id in this method
            // follows the same "VEH.{x}." pattern.
            string element = "VEH." + x.ToString() + ".veh_vin";
            // A missing row is created by clicking the add button of row 0, whatever x is. The
            // code then polls until the new row's VIN box appears, the URL no longer contains
            // "sbr5", or quoting is cancelled.
            if (!browser.TextBoxByIdExists(element))
            {
                browser.ImageByIdClick("VEH.0.add", "Highlight");
                while (!browser.TextBoxByIdExists(element) && browser.GETURL().Contains("sbr5") && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(.1);
                CF.WaitUsingTicks(1);
            }

            // With a VIN, the code types it, clicks VinVerifyButton_{x}, and then waits for the
            // model-year list to get a selection, which marks the vehicle as populated.
            if (!string.IsNullOrWhiteSpace(auto.VIN))
            {
                infoBox.Update(browser.SafehWnd(), "Setting VIN Number", LogFileName);
                if (browser.TextBoxByIdSetValue(element, auto.VIN, "Highlight", "Blur", "Change") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Verify VIN Clicked ", LogFileName);
                element = "VinVerifyButton_" + x.ToString();
                if (browser.ImageByIdClick(element, "Highlight") == "NoPage")
                {
                    return;
                }

                infoBox.Update(browser.SafehWnd(), "Waiting for Vehicle to Populate", LogFileName);
                element = "VEH." + x.ToString() + ".veh_mdl_yr";
                // The wait also ends when the URL leaves "sbr5" or on cancel. If the upErrors div
                // is found, the whole method returns and skips the garaging and later fields. A
                // webpage message containing "Unable to verify VIN" switches to the manual
                // year/make/model fill and leaves the loop.
                while (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(element)) && browser.GETURL().Contains("sbr5") && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    if (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors", "UseRegEx")) return;

                    if (CF.DialogBoxExist("Message from webpage"))
                    {
                        // The dialog text is read before the dialog is closed. A dialog with any
                        // other text is closed anyway, and polling continues.
                        string txt = browser.GetDialogText(browser.Title);
                        browser.CloseDialogNoTitle();
                        if (txt.Contains("Unable to verify VIN"))
                        {
                            FillVehicleYearMakeModel(x);
                            break;
                        }
                    }
                }
                CF.WaitUsingTicks(1);
                // A message dialog still open after the wait is closed here so that it does not
                // block the fields that follow.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                }
            }
            else
            {
                // Without a VIN, year, make, model and body style are picked from the site's lists
                // directly.
                FillVehicleYearMakeModel(x);
            }



            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
            element = "VEH." + x.ToString() + ".veh_grg_zip";
            // The garaging zip comes from the address that AutoExtension.GetGarageAddress resolves
            // from the auto, client and ho.
            string garageZip = AutoExtension.GetGarageAddress(auto, client, ho).Zip;
            if (browser.TextBoxByIdSetValue(element, garageZip, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            element = "VEH." + x.ToString() + ".veh_ziplet";
            // The location list is filled only when it exists and has no selection yet, and the
            // second entry (items[1]) is picked. If the list has fewer than two entries, indexing
            // throws, and the empty catch leaves the list unselected and moves on.
            if (browser.SelectListByIdExists(element) && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(element)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Location", LogFileName);
                try
                {
                    List<string> items = browser.SelectListByIdGetAllSelectionsReturnList(element);
                    if (browser.SelectListByIdSetBySelection(element, items[1], "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
                }
                catch { }
            }

            // An empty mapped value skips the ownership-length list instead of sending a blank
            // selection.
            string lengthOfOwnership = GetLengthOfOwnership(autosList[x].LengthOfOwnership);
            element = "VEH." + x.ToString() + ".veh_len_of_own";
            if (!string.IsNullOrWhiteSpace(lengthOfOwnership))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Number of Years Owned / Leased", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, lengthOfOwnership, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            }

            element = "VEH." + x.ToString() + ".veh_use";
            // The code polls while the use list exists but is disabled. Any exception raised by
            // these checks is swallowed, and filling continues.
            try
            {
                while (browser.SelectListByIdExists(element) && browser.SelectListByIdIsDisabled(element) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            catch { }

            string usetype = GetPrimaryUse(autosList[x].UseType);
            if (!string.IsNullOrWhiteSpace(usetype))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Primary Vehicle Use", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, usetype, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            }

            // The rideshare answer is always sent as "Yes" or "No" from the boolean, with no check
            // that the list exists.
            string rideshare = autosList[x].RideShare ? "Yes" : "No";
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Used for Rideshare", LogFileName);
            element = "VEH." + x.ToString() + ".veh_trnspr_ntwk_co_cd";
            if (browser.SelectListByIdSetBySelection(element, rideshare, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;

            element = "VEH." + x.ToString() + ".veh_commute_to_MA";
            // The commute list appears only on some pages. When it does, it is always answered
            // "No".
            if (browser.SelectListByIdExists(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Commutes to MA", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, "No", "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            }

            // Waits for the page to finish loading, with 10 passed to WaitForComplete, before the
            // delivery and mileage fields are set.
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Used for Delivery", LogFileName);
            element = "VEH." + x.ToString() + ".veh_use_dlvry";
            // isVehicleUsedDelivery is a single class-level value, so every vehicle gets the same
            // delivery answer.
            if (browser.SelectListByIdSetBySelection(element, isVehicleUsedDelivery, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Annual Miles", LogFileName);
            element = "VEH." + x.ToString() + ".veh_ann_mi_cnt";
            // A blank AnnualMileage falls back to "12000".
            string mileage = !string.IsNullOrWhiteSpace(autosList[x].AnnualMileage) ? autosList[x].AnnualMileage : "12000";
            if (browser.TextBoxByIdSetValue(element, mileage, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;

            element = "VEH." + x.ToString() + ".veh_abs_ind";
            string setting = GetAntiLockBrakes(autosList[x].AntiLockBrakes);
            // Anti-lock brakes and, below, anti-theft are set only when the mapping returns text
            // and the list exists on the page.
            if (!string.IsNullOrWhiteSpace(setting) && browser.SelectListByIdExists(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-lock Brakes ", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, setting, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            }

            element = "VEH." + x.ToString() + ".veh_anthft_cd";
            setting = GetAntiTheft(autosList[x].AntiTheft);
            if (!string.IsNullOrWhiteSpace(setting) && browser.SelectListByIdExists(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft  ", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, setting, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            }

            element = "VEH." + x.ToString() + ".veh_psv_rstrn_cd";
            // The restraint list must also be enabled. The mapping is looked up only when the list
            // can be edited.
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                setting = GetPassiveRestraint(autosList[x].PassiveRestraints);
                if (!string.IsNullOrWhiteSpace(setting))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Passive Restraint ", LogFileName);
                    if (browser.SelectListByIdSetBySelection(element, setting, "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
                }
            }
        }
        /// <summary>
        /// Sets year, make, model and body style in that order, and reads each option list only
        /// after the previous selection and a CF.WaitUsingTicks call. Any "NoPage" result returns
        /// at once. A value that does not match the site's list either ends the quote (handsFree)
        /// or is chosen by the user.
        /// </summary>
        private void FillVehicleYearMakeModel(int x)
        {
            Auto auto = autosList[x];
            string element = "VEH." + x.ToString() + ".veh_mdl_yr";
            infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName);
            if (browser.SelectListByIdSetBySelection(element, auto.Year.ToString(), "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1.5);

            // Fix Make NotAvailaible
            element = "VEH." + x.ToString() + ".veh_make";
            string make = auto.Make;
            List<string> l = browser.SelectListByIdGetAllSelectionsReturnList(element, "NoRegEx");
            // A make matches only if its uppercased, trimmed form equals an entry exactly, because
            // List.Contains uses case-sensitive string equality. For example, "Toyota " becomes
            // "TOYOTA" and matches only an entry "TOYOTA". A null or blank make counts as not
            // found.
            if (string.IsNullOrWhiteSpace(make) || !l.Contains(make.ToUpper().Trim()))
            {
                // In handsFree mode, a failed match records a zero quote with the reason, sets
                // valid to false, clicks SaveLink, closes the browser and returns. This method
                // returns nothing, so the outcome reaches other code only through valid.
                if (handsFree)
                {
                    CreateZeroQuote("Vehicle Make not validated from VIN.");
                    valid = false;
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    browser.LinkByTextClick("SaveLink");
                    browser.Close();
                    return;
                }
                // Otherwise the user picks from the site's list in a modal FormFixComboBox placed
                // by SetCoordinates. After ShowDialog returns, whatever text the combo holds is
                // used, and CB is set back to null.
                infoBox.Update(browser.SafehWnd(), "Make " + make + " not found. Select Make from carriers avaiable list", LogFileName, true);
                SetCoordinates();
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                CB.txtMessage.Text = "Please Select Make of Vehicle that best matches Make entered in BelmeRo.\r\n" + make;
                CB.cboComboBox.DataSource = l;
                CB.cboComboBox.SelectedItem = "";
                CB.lblEntry.Text = "Make";
                CB.TopMost = true;
                CB.ShowDialog();
                make = CB.cboComboBox.Text;
                CB = null;

            }
            infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
            // The chosen make is uppercased and trimmed again, so a value picked or typed in the
            // form follows the same format as the stored make.
            if (browser.SelectListByIdSetBySelection(element, make.ToUpper().Trim(), "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1.5);

            // Fix Model NotAvailaible
            element = "VEH." + x.ToString() + ".veh_mdl_nam";
            string model = auto.Model;
            List<string> l2 = browser.SelectListByIdGetAllSelectionsReturnList(element, "NoRegEx");
            // The model follows the same matching rule as the make, using the list read after the
            // make was set.
            if (string.IsNullOrWhiteSpace(model) || !l2.Contains(model.ToUpper().Trim()))
            {
                if (handsFree)
                {
                    CreateZeroQuote("Vehicle Model not validated from VIN.");
                    valid = false;
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    browser.LinkByTextClick("SaveLink");
                    browser.Close();
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Model " + model + " not found. Select Model from carriers avaiable list", LogFileName, true);
                SetCoordinates();
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                CB.txtMessage.Text = "Please Select Model of Vehicle that best matches Model entered in BelmeRo.\r\n" + model;
                CB.cboComboBox.DataSource = l2;
                CB.cboComboBox.SelectedItem = "";
                CB.lblEntry.Text = "Model";
                CB.TopMost = true;
                CB.ShowDialog();
                model = CB.cboComboBox.Text;
                CB = null;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
            if (browser.SelectListByIdSetBySelection(element, model.ToUpper().Trim(), "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1);

            // fix bodystyle NotAvailaible
            element = "VEH." + x.ToString() + ".veh_sym_sel";
            // The null-conditional keeps a null body style as null, so the blank check below
            // treats it as not found instead of throwing.
            string bodystyle = auto.BodyStyle?.ToUpper().Trim();
            List<string> l3 = browser.SelectListByIdGetAllSelectionsReturnList(element, "NoRegEx");
            if (string.IsNullOrWhiteSpace(bodystyle) || !l3.Contains(bodystyle.ToUpper().Trim()))
            {
                if (handsFree)
                {
                    CreateZeroQuote("Vehicle Body Style not validated from VIN.");
                    valid = false;
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    browser.LinkByTextClick("SaveLink");
                    browser.Close();
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Body Style " + bodystyle + " not found. Select Body Style from carriers avaiable list", LogFileName, true);
                SetCoordinates();
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                CB.txtMessage.Text = "Please Select Body Style of Vehicle that best matches Body Style entered in BelmeRo.\r\n" + bodystyle;
                CB.cboComboBox.DataSource = l3;
                CB.cboComboBox.SelectedItem = "";
                CB.lblEntry.Text = "BodyStyle";
                CB.TopMost = true;
                CB.ShowDialog();
                bodystyle = CB.cboComboBox.Text;
                CB = null;
            }
            infoBox.Update(browser.SafehWnd(), "Setting BodyStyle", LogFileName);
            if (browser.SelectListByIdSetBySelection(element, bodystyle.ToUpper().Trim(), "Highlight", "Blur", "Change", "NoRegEx") == "NoPage") return;
        }
        /// <summary>
        /// On the first visit every driver is filled, and the license number is typed after the
        /// rest of that driver's row. On later visits only empty license boxes are filled. Returns
        /// "Closed Unexpectedly" on "NoPage" and "" once the page is left.
        /// </summary>
        private string DriverPage()
        {
            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);
            string element;
            if (!DriverPageVisited)
            {
                DriverPageVisited = true;
                for (int x = 0; x < driversList.Count; x++)
                {
                    FillDriverInfo(x);
                    // The license number is typed only when its box exists and a stored value is
                    // present. The stored value is decrypted with Encryption.DecryptIt and typed
                    // with the "Password" option.
                    element = "DRV." + x.ToString() + ".drvr_lic_nbr";
                    if (browser.TextBoxByIdExists(element) && !string.IsNullOrWhiteSpace(driversList[x].LicenseNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(element, Encryption.DecryptIt(driversList[x].LicenseNumber), "Highlight", "Blur", "Change", "Password") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) { break; }
                }
            }
            else
            {
                // On a revisit, a box that already holds a value is skipped, so a number the user
                // entered is kept.
                for (int x = 0; x < driversList.Count; x++)
                {
                    element = "DRV." + x.ToString() + ".drvr_lic_nbr";
                    if (browser.TextBoxByIdExists(element) && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(element)) && !string.IsNullOrWhiteSpace(driversList[x].LicenseNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(element, Encryption.DecryptIt(driversList[x].LicenseNumber), "Highlight", "Blur", "Change", "Password") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) { break; }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ImageByIdClick("buttonContinue", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            // Waits, until cancelled, as long as a span with the text "Driver" is still on the
            // page.
            while (browser.SpanByTextExists("Driver") && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            return "";
        }
        /// <summary>
        /// Fills one driver row, index x, with ids "DRV.{x}.". Short waits separate groups of
        /// fields, and any "NoPage" result returns at once.
        /// </summary>
        private void FillDriverInfo(int x)
        {
            //create driver field
            string element = "DRV." + x.ToString() + ".drvr_frst_nam";
            if (!browser.TextBoxByIdExists(element))
            {
                // The add button of row 0 is clicked for any missing row. The poll stops once
                // CF.ElapsedTime passes 10 even if the row never appeared, and filling then goes
                // ahead.
                browser.ImageByIdClick("DRV.0.add", "Highlight");
                DateTime StartTime = System.DateTime.Now;
                while (!browser.TextBoxByIdExists(element) && CF.ElapsedTime(StartTime) < 10 && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }

            //Driver name
            infoBox.Update(browser.SafehWnd(), "Setting First Name ", LogFileName);
            element = "DRV." + x.ToString() + ".drvr_frst_nam";
            if (browser.TextBoxByIdSetValue(element, driversList[x].NameFirst, "Highlight", "Blur", "Change") == "NoPage") return;
            if (!string.IsNullOrWhiteSpace(driversList[x].NameMiddle))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                element = "DRV." + x.ToString() + ".drvr_mid_nam";
                // Only the first character of the middle name is typed.
                if (browser.TextBoxByIdSetValue(element, driversList[x].NameMiddle.Substring(0, 1), "Highlight", "Blur", "Change") == "NoPage") return;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Last Name ", LogFileName);
            element = "DRV." + x.ToString() + ".drvr_lst_nam";
            if (browser.TextBoxByIdSetValue(element, driversList[x].NameLast, "Highlight", "Blur", "Change") == "NoPage") return;
            if (!string.IsNullOrWhiteSpace(driversList[x].NameSuffix))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Suffix ", LogFileName);
                element = "DRV." + x.ToString() + ".drvr_sfx_nam";
                // The suffix is sent through GetSuffix, not typed as stored.
                if (browser.TextBoxByIdSetValue(element, GetSuffix(driversList[x].NameSuffix), "Highlight", "Blur", "Change") == "NoPage") return;
            }

            //DOB and SSN
            if (x != 0)
            {
                // The date of birth is typed only for drivers after the first one. Index 0 is
                // skipped here.
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth ", LogFileName);
                element = "DRV." + x.ToString() + ".drvr_dob";
                if (browser.TextBoxByIdSetValue(element, driversList[x].DateOfBirth, "Highlight", "Blur", "Change") == "NoPage") return;
            }
            if (!string.IsNullOrWhiteSpace(driversList[x].SSN))
            {
                // The SSN is decrypted only when a stored value exists, and it is typed with the
                // "Password" option.
                string SSN = Encryption.DecryptIt(driversList[x].SSN);
                infoBox.Update(browser.SafehWnd(), "Setting Social Security # ", LogFileName);
                element = "DRV." + x.ToString() + ".drvr_ssn";
                if (browser.TextBoxByIdSetValue(element, SSN, "Highlight", "Blur", "Change", "Password") == "NoPage") return;
            }

            // Gender Marital Status Relationship
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
            element = "DRV." + x.ToString() + ".drvr_sex";
            string gender = GetGender(driversList[x].Gender);
            // Gender is always sent, with no check that the list exists or is enabled.
            if (browser.SelectListByIdSetBySelection(element, gender, "Highlight", "Blur", "Change") == "NoPage") return;

            element = "DRV." + x.ToString() + ".drvr_mrtl_stat_map";
            // Marital status is set only when its list exists and is enabled, and when the mapping
            // returns text.
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                string maritalStatus = GetMaritalStatus(driversList[x].MaritalStatus);
                if (!string.IsNullOrWhiteSpace(maritalStatus))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection(element, maritalStatus, "Highlight", "Blur", "Change") == "NoPage") return;
                }
            }
            CF.WaitUsingTicks(4);
            element = "DRV." + x.ToString() + ".drvr_rel_desc_cd";
            if (browser.SelectListByIdExists(element))
            {
                if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
                {
                    // GetRelationship also takes the driver index, so the relationship answer can
                    // depend on the driver's position in the list.
                    string rel = GetRelationship(driversList[x].Relationship, x);
                    if(!string.IsNullOrWhiteSpace(rel))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Relationship ", LogFileName);
                        if (browser.SelectListByIdSetBySelection(element, rel, "Highlight", "Blur", "Change") == "NoPage") return;
                    }
                }
            }

            // Rated Driver/ License Status
            CF.WaitUsingTicks(2);
            element = "DRV." + x.ToString() + ".drvr_stat";
            // The status list answer is derived from both RatedDriver and LicenseStatus. An empty
            // result leaves the list as it is.
            string driverStatus = GetDriverStatus(driversList[x].RatedDriver, driversList[x].LicenseStatus);
            if (!string.IsNullOrWhiteSpace(driverStatus))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Status ", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, driverStatus, "Highlight", "Blur", "Change") == "NoPage") return;
            }

            CF.WaitUsingTicks(2);
            element = "DRV." + x.ToString() + ".drvr_lic_stat";
            // An empty license-status mapping skips this list.
            string licenseStatus = GetDriverLicenseStatus(driversList[x].LicenseStatus);
            if (!string.IsNullOrWhiteSpace(licenseStatus))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, licenseStatus, "Highlight", "Blur", "Change") == "NoPage") return;
            }

            CF.WaitUsingTicks(1);
            element = "DRV." + x.ToString() + ".drvr_lic_st";
            // The state list takes the value CF.GetStateFromAbrev returns for the stored
            // LicenseState, not the stored value itself.
            string stateIssuingLicense = CF.GetStateFromAbrev(driversList[x].LicenseState);
            if (!string.IsNullOrWhiteSpace(licenseStatus))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License State", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, stateIssuingLicense, "Highlight", "Blur", "Change") == "NoPage") return;
            }

            // When present, this list is answered "Yes" and raises "DispatchChange" instead of the
            // "Change" option the other fields use.
            element = "DRV." + x.ToString() + ".lic_more_than_12_mo";
            if (browser.SelectListByIdExists(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver License Status", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, "Yes", "Highlight", "Blur", "DispatchChange") == "NoPage") return;
            }

            // Years & Employment & Occupation

            CF.WaitUsingTicks(1);
            // Falls back to "Less than 1 year" when AgeFirstLicensed is blank. Otherwise the value
            // comes from GetYearsLicensedFromAge, using the age first licensed and the date of
            // birth.
            string yearsLicensed = "Less than 1 year";
            element = "DRV." + x.ToString() + ".drvr_years_lic";
            if (!string.IsNullOrWhiteSpace(driversList[x].AgeFirstLicensed)) yearsLicensed = GetYearsLicensedFromAge(driversList[x].AgeFirstLicensed, driversList[x].DateOfBirth);
            if (browser.SelectListByIdExists(element) && !string.IsNullOrWhiteSpace(yearsLicensed))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Years Licensed ", LogFileName);
                if (browser.SelectListByIdSetBySelection(element, yearsLicensed, "Highlight", "Blur", "Change") == "NoPage") return;
            }

            // Some pages use the "_ag" id for the employment list, so that id is tried when the
            // plain one is missing.
            element = "DRV." + x.ToString() + ".drvr_empl_stat";
            if (!browser.SelectListByIdExists(element))
                element = "DRV." + x.ToString() + ".drvr_empl_stat_ag";
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                string employment = GetEmployment(driversList[x].Occupation);
                if (!string.IsNullOrWhiteSpace(employment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Employment ", LogFileName);
                    // Employment is matched by option value through SetByValue, while the other
                    // lists here are matched by their visible text.
                    if (browser.SelectListByIdSetByValue(element, employment, "Highlight", "Blur", "Change") == "NoPage") return;
                }

                CF.WaitUsingTicks(1);
                // Occupation is filled only once employment has a selection and the mapped
                // employment does not contain "Retired". The poll then waits while the occupation
                // list is disabled, for at most 6 by CF.ElapsedTime, or until the URL leaves
                // "sbr5".
                if (!string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(element)) && !employment.Contains("Retired"))
                {
                    element = "DRV." + x.ToString() + ".drvr_occup_lvl";
                    DateTime StartTime = DateTime.Now;
                    while (browser.SelectListByIdExists(element) && browser.SelectListByIdIsDisabled(element) && browser.GETURL().Contains("sbr5") && CF.ElapsedTime(StartTime) < 6) CF.WaitUsingTicks(1);
                    string occup = driversList[x].OccupationTitle;
                    // Bare hyphens are spaced out, so "Clerk-Typist" becomes "Clerk - Typist". A
                    // title that already has " - ", or any title under "Education/Library", is
                    // left as stored.
                    if (!string.IsNullOrWhiteSpace(occup) && occup.Contains("-") && !occup.Contains(" - ") && employment != "Education/Library")
                    {
                        occup = occup.Replace("-", " - ");
                    }

                    if (!string.IsNullOrWhiteSpace(occup) && !browser.SelectListByIdIsDisabled(element))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                        if (browser.SelectListByIdSetBySelection(element, occup, "Highlight", "Blur", "Change") == "NoPage") return;
                    }
                }
            }

            // Education

            CF.WaitUsingTicks(1);
            element = "DRV." + x.ToString() + ".drvr_ed_lvl";
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                // The education answer comes from GetEducationLevelDiscount with false as its
                // second argument. An empty result skips the list.
                string eduLevel = GetEducationLevelDiscount(driversList[x].EducationLevel, false);
                if (!string.IsNullOrWhiteSpace(eduLevel))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Education ", LogFileName);
                    if (browser.SelectListByIdSetBySelection(element, eduLevel, "Highlight", "Blur", "Change") == "NoPage") return;
                }
            }

            // SR22 and FR44
            element = "DRV." + x.ToString() + ".drvr_fil_ind";
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting State Filing ", LogFileName);
                // A "Yes" answer opens the filing details and waits up to 5 for the case box. It
                // then sets the filing type and asks the user to finish. After that it waits with
                // no time limit, until cancelled, for the case box to go away. This runs in
                // handsFree mode too.
                string answer = GetStateFiling(driversList[x].SR22FR44);
                if (browser.SelectListByIdSetBySelection(element, answer, "Highlight", "Blur", "Change") == "NoPage") return;
                if (answer == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked State Filing Details ", LogFileName);
                    element = "DRV." + x.ToString() + ".drvr_fil_ind-button";
                    browser.ImageByIdClick(element);
                    DateTime StartTime = System.DateTime.Now;
                    element = "FilingDetails~DRV." + x.ToString() + ".DFL.0.drvr_fil_case";
                    while (!browser.TextBoxByIdExists(element) && CF.ElapsedTime(StartTime) < 5 && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting State Filing Type ", LogFileName);
                    element = "FilingDetails~DRV." + x.ToString() + ".DFL.0.drvr_fil_desc";
                    string selection = GetStateFilingType(driversList[x].SR22FR44);
                    if (browser.SelectListByIdSetBySelection(element, selection, "Highlight", "Blur", "Change") == "NoPage") return;
                    infoBox.Update(browser.SafehWnd(), "Add Filing Details and then Click Continue", LogFileName, true);
                    element = "FilingDetails~DRV." + x.ToString() + ".DFL.0.drvr_fil_case";
                    while (browser.TextBoxByIdExists(element) && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(.1); }
                }
            }

            // Senior Driving Course
            element = "DRV." + x.ToString() + ".drvr_sr_ind";
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Senior Driving Course", LogFileName);
                string selection = string.Empty;
                // The answer is "Yes" only when CF.GetYearsDifferenceFromDate returns at least 55
                // for DateOfBirth, Training is true, and the course-date result is not above 3.
                // For example, 60 and 2 give "Yes", while 60 and 4, or 50 with any course date,
                // give "No".
                if ((CF.GetYearsDifferenceFromDate(driversList[x].DateOfBirth, false, false) >= 55) && driversList[x].Training && !(CF.GetYearsDifferenceFromDate(driversList[x].DefensiveDriverCourseDate, false, false) > 3)) selection = "Yes"; else selection = "No";
                if (browser.SelectListByIdSetBySelection(element, selection, "Highlight", "Blur", "Change") == "NoPage") return;
            }
            // Distant Student
            element = "DRV." + x.ToString() + ".drvr_dstnt_student";
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Distant Student", LogFileName);
                string selection = string.Empty;
                // The distant-student answer is taken straight from the boolean and always sent as
                // "Yes" or "No" when the list is editable.
                if (driversList[x].StudentOver100MilesAway) selection = "Yes"; else selection = "No";
                if (browser.SelectListByIdSetBySelection(element, selection, "Highlight", "Blur", "Change") == "NoPage") return;
            }

            //Good Student
            element = "DRV." + x.ToString() + ".drvr_good_stdt_ind";
            if (browser.SelectListByIdExists(element) && !browser.SelectListByIdIsDisabled(element))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName);
                string selection = string.Empty;
                // The good-student answer works the same way, from the GoodStudent boolean.
                if (driversList[x].GoodStudent) selection = "Yes"; else selection = "No";
                if (browser.SelectListByIdSetBySelection(element, selection, "Highlight", "Blur", "Change") == "NoPage") return;
            }
        }
    }
}
