/*
 * Drives two pages of a browser-automated homeowners quote on a carrier web site: the coverages
 * page, where deductibles, package options, coverage limits and optional endorsements are set from
 * the quote data, and the prior-losses page, where each claim is entered through a popup form.
 * Each page method does its data entry only on the first visit, guarded by CoveragesVisited or
 * LossesVisited. It then either clicks Rate itself in hands-free mode or asks the user to do it,
 * and polls until the page moves on or quoting is stopped. Failed browser actions are passed back
 * as a non-empty string such as "NoPage", and an empty string means success. WaitForLoadingScreen
 * and WaitForLoadingBar are the shared pauses that let the site finish its overlay or load bar
 * between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Home : WebSitePropertyCarrier
    {

        /// <summary>
        /// Fills the coverages page and waits for rating. Returns "NoPage" as soon as any guarded
        /// browser action reports it, or "" once the wait loop ends. Any fields set before an early
        /// return stay set, and CoveragesVisited is already true by then, so a later call skips
        /// entry and goes straight to rating.
        /// </summary>
        string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName);

            if (CoveragesVisited == false)
            {
                // The flag is set before any entry so that re-entering this page, for example
                // after the rate loop sends the user back, skips all field setting.
                CoveragesVisited = true;
                
                // An alert may load on this page
                browser.WaitForComplete();
                // WaitForComplete alone does not cover the site's click-blocking overlay, so the
                // tick pause and overlay wait follow it. This same three-step pause is used after
                // every change that dispatches a change event.
                CF.WaitUsingTicks(2);
                WaitForLoadingScreen();

                // All Other Perils
                if (browser.SelectListByNameExists("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    if (browser.SelectListByNameSetBySelection("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", AOP, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(2);
                    WaitForLoadingScreen();
                }

                // If Hurricane Deductible Incorrect
                if (browser.SelectListByNameExists("CovPatternInputGroup-1-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx"))
                {
                    // The current hurricane deductible is read first so it can be compared with
                    // the wanted hurricaneDeductible before anything is changed.
                    string value = browser.SelectListByNameGetSelection("CovPatternInputGroup-1-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx");

                    // Because && binds tighter than ||, the deductible is set whenever the page
                    // does not show "5%", or when it shows "5%" and the wanted value is "5%" or
                    // "10%". For example, page "2%" and wanted "5%" gets set, while page "5%" and
                    // wanted "2%" is left alone.
                    if (value == "5%" && (hurricaneDeductible == "5%" || hurricaneDeductible == "10%")
                        || value != "5%")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane", LogFileName);
                        if (browser.SelectListByNameSetBySelection("CovPatternInputGroup-1-CovTermPOCHOEInputSet-OptionTermInput", hurricaneDeductible, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                        WaitForLoadingScreen();
                        CF.WaitUsingTicks(1);


                        // Where Windstorm or Hail Coverage gets selected
                        if (browser.SelectListByNameExists("CovPatternInputGroup-1-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail", LogFileName);
                            if (browser.SelectListByNameSetBySelection("CovPatternInputGroup-2-CovTermPOCHOEInputSet-OptionTermInput", windHail, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                            WaitForLoadingScreen();
                        }

                    }

                }
                else
                {
                    try
                    {
                        // Reached only when the hurricane select list is absent. The text of the
                        // third coverage group is checked for an exclusion so the quote
                        // description records it. The empty catch lets quoting go on when that div
                        // cannot be read.
                        if (browser.DivByIdGetText("CovPatternInputGroup-2-CovTermPOCHOEInputSet", "UseRegEx").Contains("Coverage Excluded"))
                        {
                            addDesc += " Windstorm/Hail Excluded by Carrier.";
                        }
                    }
                    catch
                    {

                    }

                }

                if (browser.RadioButtonByIdExists("EHPSelectionID_0", "UseRegEx"))
                {
                    // The prompt appears only in interactive mode and only when no value came from
                    // saved defaults or input. In hands-free mode with no value, enhancedHome
                    // stays empty and the package is not selected.
                    if (!handsFree && string.IsNullOrEmpty(enhancedHome))
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Select Enhanced Home Package?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Enhanced Home Package";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // The combo text, not SelectedItem, becomes the answer, so whatever the
                        // dialog shows when it closes is used.
                        enhancedHome = CB.cboComboBox.Text;

                        if (CB.chkbxAlwaysUse.Checked == true)
                        {
                            List<CarrierDefault> CarrierDefaultList = new List<CarrierDefault>();
                            // Saves the choice as the "MercuryEnhanced" carrier default for this
                            // user. The Id of an existing default with that name is reused, or 0
                            // is used when there is none, so later runs can skip the prompt.
                            CarrierDefaultList.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "MercuryEnhanced", Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryEnhanced")?.Id ?? 0, DefaultValue = CB.cboComboBox.Text });
                            QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaultList);

                        }

                    }

                    if (enhancedHome == "Yes")
                    {
                        //Select Enhanced Coverage
                        if (!string.IsNullOrEmpty(enhancedHomeId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Enhanced Home Package", LogFileName);
                            // The click result is compared with "NoPage" so that a lost browser
                            // page ends the whole coverages step.
                            if (RadioButtonByIdClick("ehpDV-EHPSelectionID_0", "Highlight") == "NoPage") return ("NoPage");
                        }


                        CF.WaitUsingTicks(1);
                        // Selecting or changing a package can raise a page alert. It is closed
                        // here so that it does not block the clicks that follow.
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                        }
                    }
                }

                // Package selection applies to every occupancy except "Secondary/Seasonal". For
                // that occupancy the package radio buttons are never touched.
                if (propertyOccupancy != "Secondary/Seasonal")
                {
                        
                    if (!handsFree && string.IsNullOrEmpty(package))
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please Select Package";
                        // The three package names offered here must match the values SetPackageId
                        // and the check below expect. "Platinum" is preselected.
                        CB.cboComboBox.DataSource = new List<string> { "Gold", "Platinum", "Titanium" };
                        CB.lblEntry.Text = "Package Selection";
                        CB.cboComboBox.SelectedItem = "Platinum";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        package = CB.cboComboBox.Text;

                        // The package goes into the quote description only when the user picks it
                        // in this dialog. A package that came from defaults adds nothing here.
                        addDesc += (" Quote Includes " + package + " package");

                        if (CB.chkbxAlwaysUse.Checked == true)
                        {
                            List<CarrierDefault> CarrierDefaultList = new List<CarrierDefault>();
                            // Same save pattern as the enhanced-home default, stored under the
                            // name "MercuryPackage".
                            CarrierDefaultList.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "MercuryPackage", Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryPackage")?.Id ?? 0, DefaultValue = CB.cboComboBox.Text });
                            QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaultList);

                        }

                    }

                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete();
                    
                    // "Platinum" leads to no click at all. Any other package name, including an
                    // empty one, goes through SetPackageId to get the radio button id to click.
                    if (package != "Platinum")
                    {
                        packageId = SetPackageId(package);
                        if (!string.IsNullOrEmpty(packageId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Package", LogFileName);
                            if (browser.RadioButtonByIdClick(packageId, "Highlight", "NoRegEx") == "NoPage") return ("NoPage");
                        }

                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                            browser.WaitForComplete();
                            CF.WaitUsingTicks(2);
                        }

                    }

                }
                WaitForLoadingScreen();
                
 
                // Each limit is written only if its label div is on the page. "DontRunSecondCheck"
                // is passed with each lookup, and a limit whose label is absent is silently
                // skipped.
                if (browser.DivByTextExists("Coverage A - Dwelling Limit", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling Limit", LogFileName);
                    // SetCoverageByDivText finds the input that belongs to the label's table row
                    // and waits for the overlay itself, so no separate pause is needed here.
                    SetCoverageByDivText("Coverage A - Dwelling Limit", coverageA);

                }

                if (browser.DivByTextExists("Coverage B - Other Structures Total Limit", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Other Structures", LogFileName);
                    SetCoverageByDivText("Coverage B - Other Structures Total Limit", coverageB);

                }

                if (browser.DivByTextExists("Coverage C - Personal Property Total Limit", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property Total Limit", LogFileName);
                    SetCoverageByDivText("Coverage C - Personal Property Total Limit", coverageC);

                }

                if (browser.DivByTextExists("Coverage D - Loss Of Use Total Limit", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D - Loss Of Use Total Limit", LogFileName);
                    SetCoverageByDivText("Coverage D - Loss Of Use Total Limit", coverageD);


                }

                if (browser.DivByTextExists("Coverage E - Personal Liability Limit", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage E - Personal Liability Limit", LogFileName);
                    SetCoverageByDivText("Coverage E - Personal Liability Limit", coverageE);

                }

                if (browser.DivByTextExists("Coverage F - Medical Payments Limit", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage F - Medical Payments Limit", LogFileName);
                    SetCoverageByDivText("Coverage F - Medical Payments Limit", coverageF);

                }

                // Check All Other Peril Deductible on the Rate Screen
                if (browser.SelectListByNameExists("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx"))
                {
                    // The AOP deductible is read again after the limits are entered and is set
                    // only when it no longer matches AOP. This avoids a needless change event and
                    // page refresh when the value is still correct.
                    if (browser.SelectListByNameGetSelection("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput") != AOP)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                        if (browser.SelectListByNameSetBySelection("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", AOP, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                        browser.WaitForComplete();
                        CF.WaitUsingTicks(2);
                        WaitForLoadingScreen();
                    }
                }

                // Adds Personal Injury which could deny eligibility
                if (browser.DivByTextExists("Personal Injury", "DontRunSecondCheck"))
                {
                    CF.WaitUsingTicks(2);
                    // Personal Injury is added or removed to match the quote data. Either way, the
                    // page state ends up following ho.PersonalInjuryCoverage.
                    if (ho.PersonalInjuryCoverage)
                    {
                        if (AddAdditionalCoverageUsingRadioButton("Personal Injury") == "NoPage") return ("NoPage");

                    }
                    else
                    {
                        if (RemoveAdditionalCoverageUsingRadioButton("Personal Injury") == "NoPage") return ("NoPage");
                    }

                }


                if (browser.DivByTextExists("Additional Replacement Cost", "DontRunSecondCheck"))
                {
                    if (ho.IncreaseReplacementCostOnDwelling)
                    {
                        if (AddAdditionalCoverageUsingRadioButton("Additional Replacement Cost") == "NoPage") return ("NoPage");
                    }
                    else
                    {
                        if (RemoveAdditionalCoverageUsingRadioButton("Additional Replacement Cost") == "NoPage") return ("NoPage");
                    }

                    CF.WaitUsingTicks(2);

                }

                // Service Line and Home Systems Protection are handled as a pair. If either
                // ho.ServiceLine or ho.EquipmentBreakdown is false, both are removed. Only when
                // both are true are both added.
                if (browser.DivByTextExists("Service Line Coverage", LogFileName, "DontRunSecondCheck") || browser.DivByTextExists("Home Systems Protection", "DontRunSecondCheck"))
                {
                    if (ho.ServiceLine == false || ho.EquipmentBreakdown == false)
                    {
                        // The labels passed here include the limit text shown on the page,
                        // "($10,000 / $500)" and "($50,000 / $500)", so they must match it exactly
                        // for the radio buttons to be found.
                        if (RemoveAdditionalCoverageUsingRadioButton("Service Line Coverage ($10,000 / $500)") == "NoPage") return ("NoPage");
                        CF.WaitUsingTicks(1);
                        if (RemoveAdditionalCoverageUsingRadioButton("Home Systems Protection ($50,000 / $500)") == "NoPage") return ("NoPage");
                    }
                    else
                    {
                        if (AddAdditionalCoverageUsingRadioButton("Service Line Coverage ($10,000 / $500)") == "NoPage") return ("NoPage");
                        CF.WaitUsingTicks(1);
                        if (AddAdditionalCoverageUsingRadioButton("Home Systems Protection ($50,000 / $500)") == "NoPage") return ("NoPage");
                    }


                }

                if (browser.DivByTextExists("Personal Property Replacement Cost", "DontRunSecondCheck"))
                {

                    if (ho.OptionalPersonalPropertyReplacementCost == false)
                    {
                        if (RemoveAdditionalCoverageUsingRadioButton("Personal Property Replacement Cost") == "NoPage") return ("NoPage");

                        // Removing this coverage can raise a page alert. It is closed here and the
                        // page is allowed to settle before the next coverage is handled.
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                            browser.WaitForComplete();
                            CF.WaitUsingTicks(2);
                        }

                    }
                    else
                    {
                        if (AddAdditionalCoverageUsingRadioButton("Personal Property Replacement Cost") == "NoPage") return ("NoPage");
                    }

                }

                if (browser.DivByTextExists("Identity Fraud Expense and Resolution Services Coverage", "DontRunSecondCheck"))
                {
                    if (ho.IdentityTheft == false)
                    {
                        CF.WaitUsingTicks(2);
                        if (RemoveAdditionalCoverageUsingRadioButton("Identity Fraud Expense and Resolution Services Coverage ($25,000)") == "NoPage") return ("NoPage");
                    }
                    else
                    {
                        if (AddAdditionalCoverageUsingRadioButton("Identity Fraud Expense and Resolution Services Coverage ($25,000)") == "NoPage") return ("NoPage");
                    }
                }

                if (browser.DivByTextExists("Home Cyber Protection Coverage", "DontRunSecondCheck"))
                {
                    // Cyber protection is only ever removed, and only when ComputerCoverage is
                    // null, empty or whitespace. Any non-blank value leaves the site's own setting
                    // in place.
                    if (String.IsNullOrWhiteSpace(ho.ComputerCoverage))
                    {
                        CF.WaitUsingTicks(2);
                        if (RemoveAdditionalCoverageUsingRadioButton("Home Cyber Protection Coverage") == "NoPage") return ("NoPage");
                    }
                }

                
                if (browser.DivByTextExists("Loss Assessment Coverage - Residence Premises Limit", "DontRunSecondCheck"))
                {
                    // The select list name is looked up from the label at run time rather than
                    // hard-coded. The value is then chosen by its visible text with a dispatched
                    // change event.
                    string control = GetCoverageSelectListIdByDivText("Loss Assessment Coverage - Residence Premises Limit");

                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.SelectListByNameSetBySelection(control, lossAssessment, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                    CF.WaitUsingTicks(1);

                }


                if (browser.DivByTextExists("Ordinance Or Law Limit", "DontRunSecondCheck"))
                {
                    string control = GetCoverageSelectListIdByDivText("Ordinance Or Law Limit");

                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance Or Law Limit", LogFileName);
                    if (browser.SelectListByNameSetBySelection(control, lawOrdinance, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                    CF.WaitUsingTicks(1);

                }


                // Special Personal Property is only ever added, and only for forms whose type
                // contains "HO6". It is never removed.
                if (browser.DivByTextExists("Special Personal Property", "DontRunSecondCheck") && formType.Contains("HO6"))
                {
                    if (AddAdditionalCoverageUsingRadioButton("Special Personal Property") == "NoPage") return ("NoPage");
                }

                if(browser.DivByTextExists("Water Backup and Sump Discharge or Overflow", "DontRunSecondCheck"))
                {
                    if (ho.WaterBackup)
                    {
                        if (AddAdditionalCoverageUsingRadioButton("Water Backup and Sump Discharge or Overflow") == "NoPage") return ("NoPage");
                        browser.WaitForComplete();
                        CF.WaitUsingTicks(2);

                        // The amount list appears only after the coverage is added, so it is
                        // checked after the wait. If it never shows up, the amount is skipped
                        // without an error.
                        if (browser.SelectListByNameExists("additionalWaterCoverages-0-", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Water Backup Amount", LogFileName);
                            if (browser.SelectListByNameSetBySelection("additionalWaterCoverages-0-", waterBackup, "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                        }

                    }
                    else
                    {
                        if (RemoveAdditionalCoverageUsingRadioButton("Water Backup and Sump Discharge or Overflow") == "NoPage") return ("NoPage");
                    }

                }

                // For HO3 forms with foundation water damage requested, the dedicated "Foundation
                // and Water Damage Coverage" checkbox is preferred. When it is absent, the limited
                // hidden water coverage is used instead, set to "100% of coverage A".
                if (ho.WaterDamageFoundation && formType.Contains("HO3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Adding Foundation and Water Damage", LogFileName);
                    if (browser.DivByTextExists("Foundation and Water Damage Coverage"))
                    {
                        CheckBoxByDivSelect("Foundation and Water Damage Coverage", true, 1);
                    }
                    else if (browser.DivByTextExists("Limited Hidden Water or Steam Seepage or Leakage Coverage"))
                    {
                        CheckBoxByDivSelect("Limited Hidden Water or Steam Seepage or Leakage Coverage", true);
                        if (browser.SelectListByNameSetBySelection("limitedWaterCoverage-0", "100% of coverage A", "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                    }
                }

                // Wind/Hail Loss
                if (ho.RoofLossSettlement == "Actual Cash Value" && formType.Contains("HO3"))
                {
                    // Actual cash value roof settlement is recorded in both the quote description
                    // and the pre-quote messages before the endorsement checkbox is ticked.
                    addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n\r\n";

                    infoBox.Update(browser.SafehWnd(), "Adding ACV Loss Settlement Windstorm or Hail Losses to Roof Surfacing", LogFileName);
                    CheckBoxByDivSelect("ACV Loss Settlement Windstorm or Hail Losses to Roof Surfacing", true);
                }

            }

            // This runs on every call, including repeat visits, so the overlay is gone before Rate
            // is clicked or the user is prompted.
            WaitForLoadingScreen();

            // Clicks rate for hands free
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                // The Primary_QuoteOrReview control is clicked when present. Otherwise ClickNext
                // is used to move the page forward.
                if (browser.DivByIdExists("Primary_QuoteOrReview", "UseRegEx"))
                {

                    if (browser.DivByIdClick("Primary_QuoteOrReview", "UseRegEx") == "NoPage") return ("NoPage");
                }

                else ClickNext();

            }
            else
            {
                // In interactive mode the user is asked to check the entries and click Rate, and
                // the loop below waits for that.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Rate", LogFileName, true);
            }

            // Limits the warning-clearing step to one attempt per call, so a warning that keeps
            // coming back does not cause repeated Clear and Rate clicks.
            bool ClickNextOnce = false;


            // The wait goes on while either coverage control is still on the page and the total
            // premium div has not appeared. It ends early when the user moves to the next site or
            // cancels quoting.
            while ((browser.SelectListByNameExists("ovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput","UseRegEx") == true 
				|| browser.SelectListByNameExists("sectionINoDeductibles-2-1-modalCell1-CovTermInput-DirectTermInput","UseRegEx") == true
				) 
                && browser.DivByIdExists("PolicyPremium-TotalPremium", "UseRegEx") == false 
                && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                // Checks for a warning - clicks Rate again, and goes to the premium if it exists.
                if (ClickNextOnce == false && handsFree)
                {
                    // Only in hands-free mode: when the site reports warnings on another page,
                    // Clear is clicked, both the overlay and the load bar are waited out, and Rate
                    // is clicked once more.
                    if (browser.DivByTextExists("Warnings located on another page","UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Clear", LogFileName);
                        if (browser.DivByTextClick("Clear", "Highlight", "DispatchChange") == "NoPage") return ("NoPage");
                        ClickNextOnce = true;
                        CF.WaitUsingTicks(1);
                        WaitForLoadingScreen();
                        WaitForLoadingBar();
                        CF.WaitUsingTicks(1);

                        if (browser.DivByIdExists("Primary_QuoteOrReview", "UseRegEx"))
                        {

                            if (browser.DivByIdClick("Primary_QuoteOrReview", "UseRegEx") == "NoPage") return ("NoPage");
                        }

                        else ClickNext();
                    }

                }

                // Hurricane and windstorm excluded
                if (browser.DivByTextExists("Hurricane and Windstorm or Hail coverages have been excluded due to the location of the property"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Rate again", LogFileName);
                    if (browser.DivByIdExists("Primary_QuoteOrReview", "UseRegEx"))
                    {

                        if (browser.DivByIdClick("Primary_QuoteOrReview", "UseRegEx") == "NoPage") return ("NoPage");
                    }

                    else ClickNext();
                }


                // Called on every pass so that site errors can be reported while the loop is
                // waiting.
                CheckForError();

                CF.WaitUsingTicks(1);
            }


            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string tells the caller the page finished. Everything else returned from
            // this method is "NoPage".
            return ("");
        }

        /// <summary>
        /// Polls once per tick while the click-blocking overlay div both exists and is visible. It
        /// stops when the overlay is gone or CF.ElapsedTime reaches 20 from the start. Any
        /// exception from the browser ends the wait silently, so callers always carry on.
        /// </summary>
        void WaitForLoadingScreen()
        {

            try
            {
                DateTime Time = DateTime.Now;
                while (browser.DivByClassExists("gw-click-overlay gw-disable-click") && browser.DivByClassIsVisible("gw-click-overlay gw-disable-click") && CF.ElapsedTime(Time) < 20)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch
            {
                ;
            }


        }

        /// <summary>
        /// Works the same way as WaitForLoadingScreen, but watches the filling page-load bar
        /// instead of the overlay, with the same limit of 20 and the same silent catch.
        /// </summary>
        void WaitForLoadingBar()
        {

            try
            {
                DateTime Time = DateTime.Now;
                while (browser.DivByClassExists("gw-page-load-bar--inner gw-page-load-bar--filling") && browser.DivByClassIsVisible("gw-page-load-bar--inner gw-page-load-bar--filling") && CF.ElapsedTime(Time) < 20)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch
            {
                ;
            }


        }

        /// <summary>
        /// Writes value into the text input on the same table row as a div whose text equals
        /// divText exactly. Nothing is written unless browser is an AutomateChrome, because the row
        /// is found with its Selenium driver. Lookup failures, such as no matching div, row or
        /// input, are logged rather than thrown. The overlay wait and a one-tick pause run in every
        /// case.
        /// </summary>
        void SetCoverageByDivText(string divText, string value)
        {

            try
            {

                var grandpa = browser as AutomateChrome;
                if (grandpa != null)
                {
                    var myElement = grandpa._driver.FindElement(OpenQA.Selenium.By.XPath("//div[text()=\"" + divText + "\"]"));
                    // Collects every enclosing tr. The last one in document order is the innermost
                    // row, which holds the label and its input.
                    var ancestors = myElement.FindElements(OpenQA.Selenium.By.XPath(".//ancestor::tr"));
                    var ancestor = ancestors[ancestors.Count - 1];
                    var input = ancestor.FindElement(OpenQA.Selenium.By.XPath(".//input"));
                    // The value is set through the browser wrapper by the input's name attribute,
                    // not through the Selenium element found above.
                    browser.TextBoxByNameSetValue(input.GetAttribute("name"), value);
                }

            }
            catch (Exception e)
            {
                Logging.writeLog("Error setting Coverage by Div Text '" + divText + "' - " + e.Message, LogFileName);
            }

            WaitForLoadingScreen();
            CF.WaitUsingTicks(1);

        }

        /// <summary>
        /// Maps a package name to the id of its radio button. "Gold" gives the id ending "_0". Any
        /// other string, including "Titanium" or an empty one, gives the id ending "_2".
        /// </summary>
        string SetPackageId(string package)
        {
            if (package == "Gold")
                return "SubmissionWizard-LineWizardStepSet-HOCoveragesHOEScreen-HOCoveragesHOEPanelSet-packageOptionsDV-OfferingSelection3_0";
            else
                return "SubmissionWizard-LineWizardStepSet-HOCoveragesHOEScreen-HOCoveragesHOEPanelSet-packageOptionsDV-OfferingSelection3_2";
        }



        /// <summary>
        /// Enters each prior loss through the add-loss popup on the first visit, then waits for
        /// rating. A failed Add or OK click returns "Closed Unexpectedly", while a failed field
        /// entry returns "NoPage". LossesVisited is set only after every claim has been entered, so
        /// an early return leaves it false.
        /// </summary>
        string LossesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Info Page", LogFileName);

            if (LossesVisited == false)
            {
                if (claims.Count > 0)
                {
                    foreach (Claim claim in claims)
                    {
                        // Clicks Add
                        infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                        // Each claim opens a fresh popup. Its OK button, the Update div, is used
                        // below as the sign that the popup has loaded.
                        if (browser.DivByIdClick("PriorLossesLV_tb-Add", "Highlight") == "NoPage") return ("Closed Unexpectedly");

                        DateTime Time = DateTime.Now;
                        // Waits until the popup's Update control appears or CF.ElapsedTime reaches
                        // 5. After that, filling goes ahead either way, and each field checks that
                        // it exists first.
                        while (browser.DivByIdExists("HOAddPriorLossesPopup-PriorLossesScreen-Update") == false && CF.ElapsedTime(Time) < 5)
                        {
                            CF.WaitUsingTicks(1);
                        }

                        if (browser.TextBoxByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-OccuranceDateID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Date of Loss", LogFileName);
                            if (browser.TextBoxByIdSetValue("HOAddPriorLossesPopup-PriorLossesScreen-OccuranceDateID", claim.Date, "Highlight") == "NoPage") return ("NoPage");
                        }

                        string ClaimType = "";
                        string ClaimCause = "";
                        Tuple<string, string> ClaimDetails = new Tuple<string, string>("", "");

                        // The checks run in a fixed order of priority: catastrophe, then unpaid,
                        // then prior residence, then the detail mapping. For example, an unpaid
                        // claim at a prior residence is typed "Closed Without Payment". In the
                        // unpaid and prior-owner cases ClaimCause stays "".
                        if (claim.CatastrophicLoss == true)
                        {
                            ClaimType = "Designated Serial Numbered Catastrophe";
                            // For catastrophe claims only the cause, Item2, is taken from the
                            // detail mapping, because the type is fixed.
                            ClaimDetails = GetClaimDetail(claim.ClaimDetail);
                            ClaimCause = ClaimDetails.Item2;
                        }
                        else if (claim.Paid == false)
                        {
                            ClaimType = "Closed Without Payment";
                        }
                        else if (claim.PriorResidence == true)
                        {
                            ClaimType = "Prior Owner Loss";
                        }
                        else
                        {
                            ClaimDetails = GetClaimDetail(claim.ClaimDetail);
                            ClaimType = ClaimDetails.Item1;
                            ClaimCause = ClaimDetails.Item2;
                        }

                        controlId = "HOAddPriorLossesPopup:PriorLossesScreen:ClaimTypeID-inputEl";

                        if (browser.SelectListByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-ClaimTypeID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Type", LogFileName);
                            // The type is set first, followed by a one-tick pause. The cause list
                            // is looked for only after the type is set.
                            if (browser.SelectListByNameSetBySelection("HOAddPriorLossesPopup-PriorLossesScreen-ClaimTypeID", ClaimType, "Highlight") == "NoPage") return ("NoPage");
                            CF.WaitUsingTicks(1);

                            // Checks for the cause list, then sets the cause to the mapped
                            // ClaimCause.
                            if (browser.SelectListByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-ClaimCauseID"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Claim Cause", LogFileName);
                                if (browser.SelectListByNameSetBySelection("HOAddPriorLossesPopup-PriorLossesScreen-ClaimCauseID", ClaimCause, "Highlight") == "NoPage") return ("NoPage");
                            }

                            
                        }

                        if (browser.TextBoxByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-DescriptionID", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Description", LogFileName);
                            if (browser.TextBoxByNameSetValue("HOAddPriorLossesPopup-PriorLossesScreen-DescriptionID", claim.ClaimDetail, "Highlight") == "NoPage") return ("NoPage");
                        }


                        if (browser.TextBoxByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-TotalIncurredID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Total Incurred", LogFileName);
                            if (browser.TextBoxByNameSetValue("HOAddPriorLossesPopup-PriorLossesScreen-TotalIncurredID", claim.Amount, "Highlight") == "NoPage") return ("NoPage");
                        }


                        if (browser.SelectListByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-StatusID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Status", LogFileName);
                            // Every entered loss is marked "Closed" whatever its other fields say.
                            if (browser.SelectListByNameSetBySelection("HOAddPriorLossesPopup-PriorLossesScreen-StatusID", "Closed", "Highlight") == "NoPage") return ("NoPage");
                        }

                        // Clicks OK
                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if(browser.DivByIdClick("HOAddPriorLossesPopup-PriorLossesScreen-Update","NoRegEx", "Highlight") == "NoPage") return ("Closed Unexpectedly");

                        // Gives the popup time to close and the loss list to refresh before the
                        // next claim clicks Add again.
                        CF.WaitUsingTicks(2);



                    }
                }


                LossesVisited = true;
            }

            CF.WaitUsingTicks(2);

            // In hands-free mode Rate is clicked directly. Otherwise the user is asked to check
            // the losses and click Rate.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                if (browser.DivByIdClick("Primary_QuoteOrReview","Highlight") == "NoPage") return ("Closed Unexpectedly");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Losses and Click Rate", LogFileName, true);
            }

            // The page is taken to have moved on once the Add button for losses is gone. The wait
            // also ends when the user moves to the next site or cancels quoting.
            while (browser.DivByIdExists("PriorLossesLV_tb-Add","UseRegEx") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {

                CheckForError();
                CF.WaitUsingTicks(1);

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return ("");
        }
    }


}
