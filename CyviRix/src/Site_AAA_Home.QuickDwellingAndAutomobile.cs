/*
 * Fills two pages of an insurance quoting site through the shared browser automation object: a
 * dwelling page in QuickDwelling and an automobile page in QuickAutomobile. Each method fills its
 * page only on the first call, tracked by DwellingVisited or AutomobileVisited. In hands-free mode
 * it then clicks Next Page; otherwise it asks the user to verify and continue. It then polls until
 * a field of that page disappears or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. A
 * "NoPage" result from a browser step makes the method return "NoPage" at once; every other path
 * returns "". In hands-free mode, an ineligible risk or missing or invalid vehicle data creates a
 * zero quote, clears valid, signs out and closes the browser.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// DwellingVisited is set before any field is filled, so a call that returned "NoPage"
        /// partway through does not refill the page on the next call. It goes straight to the
        /// navigation and waiting steps instead.
        /// </summary>
        private string QuickDwelling()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName, false);
            if (!DwellingVisited)
            {
                DwellingVisited = true;
                // The customer-clearing radio group is handled only when it is present, and "New"
                // is chosen in that case; without the group the method moves straight to
                // occupancy.
                if (browser.RadioButtonByNameExists("QuoteCustomerClearingRef", System.Array.Empty<string>()))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting New Customer", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("QuoteCustomerClearingRef", "New", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("OccupancyCd", usageType, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                if (browser.TextBoxByIdSetValue("SqFt", ho.SquareFeet, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Year of Construction", LogFileName, false);
                if (browser.TextBoxByIdSetValue("YearBuilt", ho.YearBuilt, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                // The roof replacement fields are filled only when an update year is given and
                // differs from the build year. For example, YearBuilt "1995" with UpdateRoofYear
                // "2015" sets RoofReplaced to "Yes" and then YearCompletedRoof to "2015". With
                // both set to "1995", or an empty update year, both fields are left alone.
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && ho.YearBuilt != ho.UpdateRoofYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Replaced", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("RoofReplaced", "Yes", new string[] { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("YearCompletedRoof", ho.UpdateRoofYear, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Type of Foundation", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("FoundationType", foundation, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("RoofShape", roofShape, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ExteriorWallFinishOne", wallFinish, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Type of Construction", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ConstructionCdOne", construction, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("RoofTypeOne", roofMaterial, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                // The prior address list is touched only when yearsAtPriorAddress has a value, so
                // an empty value keeps whatever the page already shows.
                if (!string.IsNullOrEmpty(yearsAtPriorAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Home Ownership", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("YearsAtPriorAddress", yearsAtPriorAddress, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("BuildingLine_DeadboltLocksInd", deadbolts, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                // The fire alarm value is reduced to two radios. "None" clicks the _2 radio and
                // any other value, including an empty one, clicks the _1 radio. Burglar alarm and
                // opening protection below follow the same rule.
                if (fireAlarm == "None")
                {
                    if (browser.RadioButtonByIdClick("BuildingLine_FireAlarmCd_2", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.RadioButtonByIdClick("BuildingLine_FireAlarmCd_1", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                // The wind mitigation fields are filled only when the form is available. The
                // certification list is set to "Yes" with "ClickAfter" before the roof covering,
                // roof-wall connection and roof deck lists are set.
                if (ho.HaveWindMitForm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Mitigation Certification", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BuildingLine_WindMitigationCertification", "Yes", new string[] { "Highlight", "ClickAfter" }) == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("RoofCover", roofCovering, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("RoofWallConnection", roofWallConnection, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("RoofDeckAttachment", roofDeckAttachment, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    // A value of "Yes" is not an option of the SecondaryWaterResistant list, so it
                    // is replaced by a concrete option first. Interactive mode asks the user;
                    // hands-free mode uses "Self-Adhering Modified Bitumen Tape".
                    if (secondaryWaterResistance == "Yes")
                    {
                        if (!handsFree)
                        {
                            // The dialog's options are read from the page's
                            // SecondaryWaterResistant list, and the tape option is preselected.
                            // ShowDialog blocks until the user closes the dialog. Whatever text
                            // the combo box then holds overwrites secondaryWaterResistance for the
                            // select step below.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Type of Secondary Water Resistance", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Type of Secondary Water Resistance";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("SecondaryWaterResistant", new string[] { "UseRegEx" });
                            CB.cboComboBox.SelectedItem = "Self-Adhering Modified Bitumen Tape";
                            CB.lblEntry.Text = "Secondary Water Resistance";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            secondaryWaterResistance = CB.cboComboBox.Text;
                            CB = null;
                        }
                        else
                        {
                            secondaryWaterResistance = "Self-Adhering Modified Bitumen Tape";
                        }
                    }
                    // Any value other than "Yes" reaches this step unchanged and is selected as it
                    // stands.
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("SecondaryWaterResistant", secondaryWaterResistance, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Same Prior Carrier for Auto and Home", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("BasicPolicy_PreviousCarrierCd", samePriorCarrier, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName, false);
                // The smoke detector is always set through the _1 radio, whatever the applicant
                // data holds.
                if (browser.RadioButtonByIdClick("BuildingLine_SmokeDetectorInd_1", new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                if (burglarAlarm == "None")
                {
                    if (browser.RadioButtonByIdClick("BuildingLine_BurglarAlarmCd_2", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.RadioButtonByIdClick("BuildingLine_BurglarAlarmCd_1", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                if (openingProtection == "None")
                {
                    if (browser.RadioButtonByIdClick("BuildingLine_OpenProtection_2", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.RadioButtonByIdClick("BuildingLine_OpenProtection_1", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("BuildingLine_FireExtinguisherInd", fireExtinguisher, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                // Distance to hydrant, protection class and Protected PC9 are each set only when
                // their list exists, is enabled and still reads "Please Select...". This keeps any
                // value the site has already filled. Protected PC9 is always set to "No".
                if (browser.SelectListByIdExists("BuildingLine_DistanceToFireHydrant", System.Array.Empty<string>())
                    && !browser.SelectListByIdIsDisabled("BuildingLine_DistanceToFireHydrant")
                    && browser.SelectListByIdGetSelection("BuildingLine_DistanceToFireHydrant", System.Array.Empty<string>()) == "Please Select...")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dist. To Fire Hydrant", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BuildingLine_DistanceToFireHydrant", fireHydrant, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("BuildingLine_ProtectionClass", System.Array.Empty<string>())
                    && !browser.SelectListByIdIsDisabled("BuildingLine_ProtectionClass")
                    && browser.SelectListByIdGetSelection("BuildingLine_ProtectionClass", System.Array.Empty<string>()) == "Please Select...")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BuildingLine_ProtectionClass", protectionClass, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("BuildingLine_ProtectedPC9", System.Array.Empty<string>())
                    && !browser.SelectListByIdIsDisabled("BuildingLine_ProtectedPC9")
                    && browser.SelectListByIdGetSelection("BuildingLine_ProtectedPC9", System.Array.Empty<string>()) == "Please Select...")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protected PC9", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BuildingLine_ProtectedPC9", "No", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                // Save is clicked without checking its result, and the visit flag is already set,
                // so a failed save is not retried by this method.
                browser.LinkByIdClick("Save", new string[] { "Highlight" });
            }
            // For forms whose type contains "HO-6", the NextPage link at index 1 is clicked; every
            // other form clicks the NextPage link by id alone.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName, false);
                if (ho.FormType.Contains("HO-6"))
                {
                    if (browser.LinkByIdAndIndexClick("NextPage", 1, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.LinkByIdClick("NextPage", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
            }
            else
            {
                // In interactive mode no navigation is done here; the user checks the page and
                // clicks Next Page, and the loop below waits for that.
                infoBox.Update(browser.SafehWnd(), "Dwelling page complete. Verify Entries and Click Next Page", LogFileName, true);
            }
            // BuildingLine_OccupancyCd serves as the marker that the dwelling page is still shown.
            // The loop polls one tick at a time until the marker is gone or a global flag is set.
            // Each pass checks for the ineligibility message and calls CheckForMissingInfo.
            if (browser.SelectListByIdExists("BuildingLine_OccupancyCd", System.Array.Empty<string>()))
            {
                while (browser.SelectListByIdExists("BuildingLine_OccupancyCd", System.Array.Empty<string>()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    // When the site reports the ineligible risk, a zero quote is recorded in both
                    // modes. In hands-free mode valid is cleared, the session is signed out
                    // without waiting, and a "Message from webpage" dialog is closed if one
                    // appears. The browser is then closed.
                    if (browser.TableCellByTextExists("Risk is ineligible due to not having Smoke Detectors on all floors and/or deadbolt locks on all doors", System.Array.Empty<string>()))
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("Risk is ineligible due to not having Smoke Detectors on all floors and/or deadbolt locks on all doors");
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage", System.Array.Empty<string>()))
                                browser.CloseDialogNoTitle(System.Array.Empty<string>());
                            browser.Close();
                            return "";
                        }
                        // In interactive mode the user is told to close the site, and the method
                        // waits until the message disappears or a global flag is set. It returns
                        // "", the same value as a normal finish.
                        CreateZeroQuote("Risk is ineligible due to not having Smoke Detectors on all floors and/or deadbolt locks on all doors");
                        infoBox.Update(browser.SafehWnd(), "The Risk is ineligible and it cannot be quoted. Close site to continue with next quote.", LogFileName, true);
                        while (browser.TableCellByTextExists("Risk is ineligible due to not having Smoke Detectors on all floors and/or deadbolt locks on all doors", System.Array.Empty<string>()) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
                            CF.WaitUsingTicks(1);
                        return "";
                    }
                    CheckForMissingInfo("Dwelling Information tab");
                }
            }
            // This status update is reached when the occupancy marker never appeared or has gone
            // away, or when a global flag ended the wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Two paths are chosen by autosList.Count. With no listed vehicles, the page's prefilled
        /// content decides whether to abort, prompt or apply defaults. With listed vehicles,
        /// existing rows are deleted and one row per entry is filled. Like the dwelling page,
        /// filling happens only on the first call.
        /// </summary>
        private string QuickAutomobile()
        {
            infoBox.Update(browser.SafehWnd(), "Automobile Page", LogFileName, false);
            if (!AutomobileVisited)
            {
                AutomobileVisited = true;
                // The empty-list cases are tested in order. The first match wins: no prefill info
                // returned, then an empty first VIN, then a visible "Invalid VIN" div, and
                // otherwise defaults are applied to the prefilled vehicles. The first three abort
                // in hands-free mode and prompt the user otherwise.
                if (autosList.Count == 0)
                {
                    if (noPreFillInfoReturned)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "No Vehicles Info Imported, closing site. . .", LogFileName, false);
                            // The quote application number is read from the summary cell before
                            // signing out, so the zero quote can carry it.
                            CreateZeroQuote("No Vehicle Info Imported. Not able to finish quote.", browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber"), "");
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage", System.Array.Empty<string>()))
                                browser.CloseDialogNoTitle(System.Array.Empty<string>());
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "No Vehicles entered in BelmeRo. Enter Vehicles and click Next Page.", LogFileName, true);
                    }
                    else if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("Vehicle_1_VehIdentificationNumber")))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "No Vehicles Pre Filled by AAA, closing site. . .", LogFileName, false);
                            CreateZeroQuote("No Vehicle Info Imported. Not able to finish quote.", browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber"), "");
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage", System.Array.Empty<string>()))
                                browser.CloseDialogNoTitle(System.Array.Empty<string>());
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify Vehicle Information and click Next Page.", LogFileName, true);
                        }
                    }
                    else if (browser.DivByTextExists("Invalid VIN", System.Array.Empty<string>()) && DivByTextIsVisible("Invalid VIN", System.Array.Empty<string>()))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Vehicle VIN Imported, closing site. . .", LogFileName, false);
                            CreateZeroQuote("Invalid Vehicle VIN Imported. Not able to finish quote.", browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber"), "");
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage", System.Array.Empty<string>()))
                                browser.CloseDialogNoTitle(System.Array.Empty<string>());
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify Vehicle Information and click Next Page.", LogFileName, true);
                        }
                    }
                    else
                    {
                        if (browser.SelectListByIdExists("Vehicle_PBILimit", System.Array.Empty<string>()))
                        {
                            // Prior liability is set only when the list is blank or still reads
                            // "Please Select...", so a limit the site prefilled is kept.
                            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Vehicle_PBILimit", new string[] { LogFileName }))
                                || browser.SelectListByIdGetSelection("Vehicle_PBILimit") == "Please Select...")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Prior Liability*", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("Vehicle_PBILimit", priorLiability, new string[] { "Highlight", "Change" }) == "NoPage")
                                    return "NoPage";
                            }
                        }
                        // Vehicle numbers are tried from 1 up to at most 9. The loop stops at the
                        // first number without an EstimatedAnnualDistance box. For example, with
                        // three vehicles on the page, numbers 1 to 3 get defaults and number 4
                        // ends the loop.
                        for (int i = 1; i < 10; i++)
                        {
                            if (!browser.TextBoxByIdExists(string.Format("Vehicle_{0}_EstimatedAnnualDistance", (object)i), System.Array.Empty<string>()))
                                break;
                            SetAutoInfoToDefaults(i);
                        }
                    }
                }
                else
                {
                    // Clear existing if any
                    if (!string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("Vehicle_1_VehIdentificationNumber")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clearing Vehicles", LogFileName, false);
                        // Rows are checked as numbers 1 to 8. A filled VIN lowers i by one and
                        // clicks the DeleteAutomobile link at that lowered index. For example, at
                        // i=1 the link at index 0 is clicked. If the row went away, the loop's
                        // increment brings i back to 1, so Vehicle_1 is checked again. A textbox
                        // with an empty VIN is skipped, and a missing textbox ends the loop.
                        for (int i = 1; i <= 8; i++)
                        {
                            string vinId = $"Vehicle_{i}_VehIdentificationNumber";
                            if (browser.TextBoxByIdExists(vinId))
                            {
                                if (!string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(vinId)))
                                {
                                    string vinBefore = browser.TextBoxByIdGetValue(vinId);
                                    i--;  // Delete and re-loop
                                    try
                                    {
                                        // Exceptions from the delete click are swallowed. The VIN
                                        // comparison below alone decides whether the row counts as
                                        // removed.
                                        browser.LinkByIdAndIndexClick("DeleteAutomobile", i, System.Array.Empty<string>());
                                        CF.WaitUsingTicks(1);
                                    }
                                    catch { }
                                    // A row that was not removed is passed over instead of being
                                    // checked again.
                                    if (browser.TextBoxByIdExists(vinId) && browser.TextBoxByIdGetValue(vinId) == vinBefore)
                                        i++;
                                }
                            }
                            else
                                break;
                        }
                    }

                    // The entry index j is zero-based while page ids start at 1, so entry j fills
                    // Vehicle_{j+1}. The first row is assumed present. Later rows are added with
                    // AddAutomobile only when their VIN box is missing. For example, three entries
                    // on a page with one row add rows 2 and 3 before filling them.
                    for (int j = 0; j < autosList.Count; j++)
                    {
                        if (j > 0 && !browser.TextBoxByIdExists($"Vehicle_{j + 1}_VehIdentificationNumber"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Vehicle", LogFileName, false);
                            browser.LinkByIdClick("AddAutomobile", new string[] { "Highlight" });
                            CF.WaitUsingTicks(1);
                        }

                        infoBox.Update(browser.SafehWnd(), "Filling Automobile # " + (j + 1).ToString(), LogFileName, false);
                        QuickFillAutoInfo(j);
                    }
                    browser.LinkByIdClick("Save", new string[] { "Highlight" });
                    // After saving, the hands-free abort needs all four checks to hold: the
                    // "Invalid VIN" div exists and is visible, and MissingFieldError exists and is
                    // visible. In interactive mode, or when any check fails, the method continues
                    // to navigation.
                    if (browser.DivByTextExists("Invalid VIN", System.Array.Empty<string>()) && DivByTextIsVisible("Invalid VIN") && browser.DivByIdExists("MissingFieldError") && browser.DivByIdIsVisible("MissingFieldError"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Vehicle VIN, closing site. . .", LogFileName, false);
                            CreateZeroQuote("Invalid VIN detected and vehicle model could not be located. Not able to finish quote.", browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber"), "");
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage", System.Array.Empty<string>()))
                                browser.CloseDialogNoTitle(System.Array.Empty<string>());
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }
                    }
                }
            }
            // In hands-free mode the method pauses three ticks before clicking Next Page.
            // CheckForMissingInfo runs once here, unlike the dwelling page, which calls it on
            // every polling pass.
            if (handsFree)
            {
                CF.WaitUsingTicks(3);
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName, false);
                if (browser.LinkByIdClick("NextPage", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "NoPage";
                CheckForMissingInfo("Vehicle Information tab");
            }
            else if (autosList.Count > 0)
            {
                infoBox.Update(browser.SafehWnd(), "Vehicles Entered. Verify Entries and Click Next Page", LogFileName, true);
            }
            else if (autoPolicyPreFilled)
            {
                infoBox.Update(browser.SafehWnd(), "Auto Information has been imported, Verify entries and click Next Page", LogFileName, true);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Vehicle Information and click Next Page.", LogFileName, true);
            }
            // A list matching "Manufacturer" by regular expression marks the automobile page. The
            // method polls one tick at a time until that list is gone or a global flag is set, in
            // both modes.
            while (browser.SelectListByIdExists("Manufacturer", new string[] { "UseRegEx" }) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Looks for div elements whose text equals identifier exactly and reports whether any is
        /// displayed. It runs only when the browser is an AutomateChrome. Other browser types, no
        /// matching element, or any exception, including one from an identifier that breaks the
        /// double-quoted XPath, give false.
        /// </summary>
        private bool DivByTextIsVisible(string identifier, params string[] args)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    ReadOnlyCollection<IWebElement> elements = ((AutomateChrome)browser).FindElementsByXPath("//div[text()=\"" + identifier + "\"]");
                    if (elements.Any(e => e.Displayed)) return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Applies defaults to vehicle number i. Mileage is set to 10000 only when empty.
        /// Inspection status is set to "N/A" whenever the list exists, overwriting any value.
        /// Restraints, anti-theft and anti-lock brakes are set to "Airbags", "Alarm" and "Yes" only
        /// when blank or "Please Select...". A "NoPage" result skips the remaining defaults for
        /// this vehicle; nothing is reported to the caller, which moves on to the next number.
        /// </summary>
        private void SetAutoInfoToDefaults(int i)
        {
            if (browser.TextBoxByIdExists(string.Format("Vehicle_{0}_EstimatedAnnualDistance", (object)i))
                && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(string.Format("Vehicle_{0}_EstimatedAnnualDistance", (object)i))))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Estimated Annual Mileage", LogFileName, false);
                if (browser.TextBoxByIdSetValue(string.Format("Vehicle_{0}_EstimatedAnnualDistance", (object)i), "10000",
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return;
            }
            // Unlike the other lists here, the inspection status is not checked for an existing
            // selection first.
            if (browser.SelectListByIdExists(string.Format("Vehicle_{0}_InspectionStatus", (object)i)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Inspection Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(string.Format("Vehicle_{0}_InspectionStatus", (object)i), "N/A",
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return;
            }
            // Each list's selection is read twice, once for the blank check and once for the
            // "Please Select..." check, so both reads go to the page.
            if (browser.SelectListByIdExists(string.Format("Vehicle_{0}_RestraintCd", (object)i))
                && (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(string.Format("Vehicle_{0}_RestraintCd", (object)i)))
                || browser.SelectListByIdGetSelection(string.Format("Vehicle_{0}_RestraintCd", (object)i)) == "Please Select..."))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Restraints", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(string.Format("Vehicle_{0}_RestraintCd", (object)i), "Airbags",
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return;
            }
            if (browser.SelectListByIdExists(string.Format("Vehicle_{0}_AntiTheftCd", (object)i))
                && (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(string.Format("Vehicle_{0}_AntiTheftCd", (object)i)))
                || browser.SelectListByIdGetSelection(string.Format("Vehicle_{0}_AntiTheftCd", (object)i)) == "Please Select..."))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft Devices", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(string.Format("Vehicle_{0}_AntiTheftCd", (object)i), "Alarm",
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return;
            }
            if (browser.SelectListByIdExists(string.Format("Vehicle_{0}_AntiBrakingSystemCd", (object)i))
                && (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(string.Format("Vehicle_{0}_AntiBrakingSystemCd", (object)i)))
                || browser.SelectListByIdGetSelection(string.Format("Vehicle_{0}_AntiBrakingSystemCd", (object)i)) == "Please Select..."))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Brake Sys:", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(string.Format("Vehicle_{0}_AntiBrakingSystemCd", (object)i), "Yes",
                    new string[] { "Highlight", "Change" }) == "NoPage")
                    return;
            }
        }
    }
}
