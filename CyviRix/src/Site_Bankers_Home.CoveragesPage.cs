/*
 * Fills in the coverages page of a homeowners quote through browser automation, then waits for the
 * page to move on. CoveragesPage sets the page fields only on its first call. It picks which
 * coverages to enter from formType and ho.State, ticks optional endorsements and their popover
 * options from the ho settings, and may ask the user for a package. Most browser calls are
 * compared with "NoPage", which ends the method early. Afterwards it clicks continue in hands-free
 * mode and polls until the coverage text boxes are gone. CheckReplacementCost can raise coverageA,
 * so it runs before coverage A is typed in.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" or "Closed Unexpectedly" when a browser call reports the page is gone.
        /// Every other path returns an empty string, including the hands-free timeout and several
        /// "NoPage" cases further down. The addDesc and pqMessages fields collect notes for the
        /// quote as fields are set.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);

            // The flag is set before any field is touched, so a second call skips the whole block
            // and goes straight to the continue and wait logic. This holds even if the first call
            // returned early.
            if (!coveragesVisited)
            {
                coveragesVisited = true;
                CF.WaitUsingTicks(2);

                // This must come before coverage A is typed, because CheckReplacementCost may
                // rewrite coverageA to the minimum.
                if (formType == "HO3")
                    CheckReplacementCost();

                // HO4 forms get no dwelling amount, so coverage A is entered for every other form
                // type only.
                if (formType != "HO4")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("dwelling", coverageA, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                }

                // Coverage B is set only when the otherStructures select list is on the page, so
                // forms without it pass by.
                if (browser.SelectListByIdExists("otherStructures"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("otherStructures", coverageBPct, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }

                // A formType containing "3", such as "HO3", picks coverage C as a percentage from
                // a select list. Any other form, such as HO4 or HO6, types the amount coverageC
                // into the personalPropertytext box instead.
                if (formType.Contains("3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("personalProperty", covCPct, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("personalPropertytext", coverageC, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                }

                // HO6 forms skip coverage D.
                if (formType != "HO6")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                    // TX and SC quotes take the value from coverageDPct, while every other state
                    // uses covDPct.
                    if (browser.SelectListByIdSetByValue("lossOfUse", (ho.State == "TX" || ho.State == "SC") ? coverageDPct : covDPct, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                if (browser.SelectListByIdSetByValue("personalLiability", coverageE, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "NoPage";
                
                infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName, false);
                if (browser.SelectListByIdSetByValue("medicalPaymentsToOthers", coverageF, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") 
                    return "NoPage";

                // screenCoverage holds the id of the option to pick. The two screen or pool-cage
                // checkboxes are ticked if present, then that option is checked and the second
                // Continue button is clicked. A "NoPage" from either of the first two checkboxes
                // returns an empty string.
                if (!string.IsNullOrEmpty(screenCoverage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screen Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdExists("Ltd Hurr for Pool Cages or Scr"))
                    {
                        if (browser.CheckBoxByIdCheck("Ltd Hurr for Pool Cages or Scr", "Highlight", "Blur") == "NoPage") return "";
                    }
                    if (browser.CheckBoxByIdExists("Ltd Wnd/Hail Pool Cages or Scr"))
                    {
                        if (browser.CheckBoxByIdCheck("Ltd Wnd/Hail Pool Cages or Scr", "Highlight", "Blur") == "NoPage") return "";
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.CheckBoxByIdCheck(screenCoverage, "Highlight") == "NoPage") return "NoPage";
                    browser.ButtonByTextAndByIndexClick("Continue", 1);
                }

                // Water backup is never set on HO4. In TX and SC the box opens a choice, so the
                // waterBackUp option is also checked and Continue clicked. Other states only tick
                // the box.
                if (ho.WaterBackup && formType != "HO4")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Back up and Sump Ovrflw", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Water Back up and Sump Ovrflw", "Highlight") == "NoPage")
                        return "NoPage";
                    if (ho.State == "TX" || ho.State == "SC")
                    {
                        CF.WaitUsingTicks(1);
                        if (browser.CheckBoxByIdCheck(waterBackUp, "Highlight") == "NoPage") return "NoPage";
                        browser.ButtonByTextAndByIndexClick("Continue", 1);
                    }
                    
                }

                // Skipped when fungusMold is "/10/20" and always skipped in TX.
                if (fungusMold != "/10/20" && ho.State != "TX")
                {
                    // Only a Chrome driver is handled here. The code finds the fungi checkbox by
                    // id, steps up to its parent and clicks the first link inside it. Any failure
                    // is swallowed: a non-Chrome browser, a missing element, or no link (index out
                    // of range). The flow then goes on to check the option by id anyway.
                    try
                    {
                        AutomateChrome ae = browser as AutomateChrome;
                        if (ae != null)
                        {
                            IWebElement webElement = ae._driver.FindElement(By.Id("Ltd Fungi,Wet or Dry Rot, Bact"));
                            IWebElement parentElement = webElement.FindElement(By.XPath("./.."));
                            parentElement.FindElements(By.TagName("a"))[0].Click();
                        }
                    }
                    catch { }
                    infoBox.Update(browser.SafehWnd(), "Setting Ltd. Fungi, Wet or Dry Rot, Bact", LogFileName, false);
                    // The option id is the prefix plus the raw value, so a fungusMold of "/25/50"
                    // targets "popoverOption/25/50".
                    if (browser.CheckBoxByIdCheck("popoverOption" + fungusMold, "Highlight") == "NoPage") return "NoPage";
                    if (browser.ButtonByTextExists("Continue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                        browser.ButtonByTextAndByIndexClick("Continue", 1, "Highlight");
                    }
                }

                // A TX quote with any AdditionalLawOrdinance other than the empty string only
                // ticks the box and picks no percentage. A null value also counts as not empty
                // here.
                if (ho.State == "TX" && ho.AdditionalLawOrdinance != "")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Ordinance or Law Coverage", "Highlight") == "NoPage") return "NoPage";
                }
                else
                {

                    // The percentage branch runs only for a value other than "0", "10%" or blank,
                    // and never for HO4. A value of "25%" checks "popoverOption25%" if it exists.
                    // Continue is clicked only if that button is present.
                    if (OrdinancePercent != "0" && OrdinancePercent != "10%" && !string.IsNullOrWhiteSpace(OrdinancePercent) && formType != "HO4")
                    {
                        infoBox.Update(browser.SafehWnd(), "Ordinance or Law Coverage", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("Ordinance or Law Coverage", "Highlight") == "NoPage") return "NoPage";
                        if (browser.CheckBoxByIdExists("popoverOption" + OrdinancePercent))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law Coverage", LogFileName, false);
                            if (browser.CheckBoxByIdCheck("popoverOption" + OrdinancePercent, "Highlight") == "NoPage") return "NoPage";
                        }
                        if (browser.ButtonByTextExists("Continue"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                            browser.ButtonByTextAndByIndexClick("Continue", 1, "Highlight");
                        }
                    }
                }

                // The first existing checkbox of the two ids is ticked. Then the first limit
                // option found is chosen, in the order 1/25, 25000, 50000. If none exist, the
                // popover is dismissed with its Cancel link.
                if (ho.DogLiability)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName, false);
                    if (browser.CheckBoxByIdExists("Optional Animal Liability"))
                    {
                        if (browser.CheckBoxByIdCheck("Optional Animal Liability", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdCheck("Dog Liability", "Highlight") == "NoPage") return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.CheckBoxByIdExists("popoverOption1/25"))
                    {
                        if (browser.CheckBoxByIdCheck("popoverOption1/25", "Highlight") == "NoPage") return "NoPage";
                        ClickContinueButton();
                    }
                    else if (browser.CheckBoxByIdExists("popoverOption25000"))
                    {
                        if (browser.CheckBoxByIdCheck("popoverOption25000", "Highlight") == "NoPage") return "NoPage";
                        ClickContinueButton();
                    }
                    else if (browser.CheckBoxByIdExists("popoverOption50000"))
                    {
                        if (browser.CheckBoxByIdCheck("popoverOption50000", "Highlight") == "NoPage") return "NoPage";
                        ClickContinueButton();
                    }
                    else
                    {
                        browser.LinkByTextClick("Cancel");
                    }
                }

                // The 25% option is the only extra amount picked. If it is absent, only the box
                // stays checked and no Continue is clicked.
                if (ho.IncreaseReplacementCostOnDwelling)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Addl Repl Cost Building", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Addl Repl Cost Building", "Highlight") == "NoPage") return "NoPage";
                    if (browser.CheckBoxByIdExists("popoverOption25%"))
                    {
                        if (browser.CheckBoxByIdCheck("popoverOption25%", "Highlight") == "NoPage") return "NoPage";
                        ClickContinueButton();
                    }
                }

                if (ho.SinkholeCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Sinkhole Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Sinkhole Coverage", "Highlight") == "NoPage") return "NoPage";
                }

                if (ho.ServiceLine)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Service Line Coverage", "Highlight") == "NoPage") return "NoPage";
                }

                // The two checkbox ids are tried in turn. If neither exists, nothing is clicked
                // and no error is raised.
                if (ho.IdentityTheft)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Fraud Expense", LogFileName, false);
                    if (browser.CheckBoxByIdExists("Identity Fraud Expense"))
                    {
                        if (browser.CheckBoxByIdCheck("Identity Fraud Expense", "Highlight") == "NoPage") return "NoPage";
                    }
                    else if (browser.CheckBoxByIdExists("Identity Theft Coverage"))
                    {
                        if (browser.CheckBoxByIdCheck("Identity Theft Coverage", "Highlight") == "NoPage") return "NoPage";
                    }
                }

                // The page shows the replacement cost box under one of two ids. Either way the box
                // is clicked only when its state differs from
                // ho.OptionalPersonalPropertyReplacementCost, so a box already in the right state
                // is left alone.
                if (browser.CheckBoxByIdExists("Personal Property Replacement"))
                {
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (!browser.CheckBoxByIdChecked("Personal Property Replacement"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Checking Personal Property Replacement", LogFileName, false);

                            if (browser.CheckBoxByIdCheck("Personal Property Replacement", "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                    else if (!ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (browser.CheckBoxByIdChecked("Personal Property Replacement"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Personal Property Replacement", LogFileName, false);

                            if (browser.CheckBoxByIdUnCheck("Personal Property Replacement", "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                }
                else
                {
                    // Same logic as above for the other id. This id is not checked for existence
                    // first.
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (!browser.CheckBoxByIdChecked("Personal Property Rplmt Cost"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Checking Personal Property Replacement", LogFileName, false);

                            if (browser.CheckBoxByIdCheck("Personal Property Rplmt Cost", "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                    else if (!ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (browser.CheckBoxByIdChecked("Personal Property Rplmt Cost"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Personal Property Replacement", LogFileName, false);

                            if (browser.CheckBoxByIdUnCheck("Personal Property Rplmt Cost", "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                }

                if (ho.PersonalInjuryCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Personal Injury", "Highlight") == "NoPage") return "NoPage";
                }

                // The coverage is skipped when ho.LossAssessment is blank or "$0". Note the
                // popover option id comes from the lossAssessment field, not from
                // ho.LossAssessment. If that option is absent, no Continue is clicked.
                if (!string.IsNullOrWhiteSpace(ho.LossAssessment) && ho.LossAssessment != "$0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Loss Assessment Coverage", "Highlight") == "NoPage") return "NoPage";

                    if (browser.CheckBoxByIdExists(lossAssessment))
                    {
                        if (browser.CheckBoxByIdCheck(lossAssessment, "Highlight") == "NoPage") return "NoPage"; 
                        ClickContinueButton();
                    }
                }

                // Both conditions are needed: the box must be on the page and the ho flag must be
                // set.
                if (browser.CheckBoxByIdExists("Foundation & Water Damage Cov") && ho.WaterDamageFoundation)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation and Water Damage Cov", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Foundation & Water Damage Cov", "Highlight") == "NoPage") return "NoPage";
                }

                if (ho.EquipmentBreakdown)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Equip Breakdown", LogFileName, false);
                    // The boiler-named checkbox is preferred when present. Otherwise the generic
                    // "Equipment Breakdown" id is checked without an existence test.
                    if (browser.CheckBoxByIdExists("Equip Breakdown Mutual Boiler"))
                    {
                        if (browser.CheckBoxByIdCheck("Equip Breakdown Mutual Boiler", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdCheck("Equipment Breakdown", "Highlight") == "NoPage") return "NoPage";
                    }
                }

                // Only applies when roof settlement is exactly "Actual Cash Value" and the box
                // exists. Both notes are appended before the checkbox is clicked, so they stay
                // even if that click reports "NoPage".
                if (ho.RoofLossSettlement == "Actual Cash Value" && browser.CheckBoxByIdExists("ACV Wind/Hail Losses to Roof"))
                {
                    addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                    infoBox.Update(browser.SafehWnd(), "Setting ACV Wind/Hail Losses to Roof", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ACV Wind/Hail Losses to Roof", "Highlight") == "NoPage") return "NoPage";
                }

                if (ho.RefrigeratedContents && browser.CheckBoxByIdExists("Refrigerated Property"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Property", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Refrigerated Property", "Highlight") == "NoPage") return "NoPage";
                }

                // Only HO6 forms on a page that has this checkbox are affected.
                if (formType == "HO6" && browser.CheckBoxByIdExists("Unit Owners Special Coverage A"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Special Coverage A", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Unit Owners Special Coverage A", "Highlight") == "NoPage") return "NoPage";
                }

                // A non-blank earthquakeDeductible ticks the coverage, then checks "popoverOption"
                // plus the deductible. A "NoPage" in either step returns an empty string.
                if (!string.IsNullOrWhiteSpace(earthquakeDeductible))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Earthquake Coverage", "Highlight", "Blur") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("popoverOption" + earthquakeDeductible, "Highlight", "Blur") == "NoPage") return "";
                    ClickContinueButton();
                }


                // The user is asked only when not hands-free and no package is chosen yet.
                // ShowDialog blocks until the dialog closes, and whatever text the combo box then
                // holds becomes bankersPackage.
                if (!handsFree && string.IsNullOrWhiteSpace(bankersPackage))
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Select Protect 360 Package", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Please Select Package - Selecting a Package applies a preset bundle of coverages and limits.";
                    CB.cboComboBox.DataSource = bankersPackages;
                    CB.lblEntry.Text = "Package";
                    CB.cboComboBox.SelectedItem = "";
                    CB.TopMost = true;
                    CB.ShowDialog();

                    bankersPackage = CB.cboComboBox.Text;

                    // With "always use" ticked, the choice is saved as one CarrierDefault named
                    // "BankersPackage". It reuses the Id of an existing default with that name, or
                    // 0 when none is found in CarrierDefaults.
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        List<CarrierDefault> cds = new List<CarrierDefault>();
                        cds.Add(new CarrierDefault
                        {
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BankersPackage")?.Id ?? 0,
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "BankersPackage",
                            DefaultValue = CB.cboComboBox.Text
                        });
                        QRFrontDoorClient.SaveCarrierDefaults(cds);
                    }

                    // The dialog reference is dropped once its values have been read.
                    CB = null;
                }

                // The package name is used directly as the checkbox id. "None" or blank skips it.
                // A name containing "Plus" adds the Plus wording to addDesc, and any other name
                // adds the plain wording.
                if (bankersPackage != "None" && !string.IsNullOrWhiteSpace(bankersPackage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Package", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(bankersPackage, "NoRegEx", "Highlight", "FireJQChg", "Blur") == "NoPage") return "Closed Unexpectedly";
                    if (bankersPackage.Contains("Plus"))
                        addDesc += " Quote Includes Protect 360 Plus Package.";
                    else
                        addDesc += " Quote Includes Protect 360 Package.";
                }
                CF.WaitUsingTicks(3);
            }

            // This branch runs on every call, including calls after the one-time block has been
            // skipped.
            if (handsFree)
            {
               
                // When runPackage is set and the name contains "360", the package checkbox is
                // checked again and packageExistsAndAdded is set. For a Plus name, Replace only
                // rewrites a "360 Package" phrase already in addDesc; if there is none, addDesc is
                // unchanged.
                if (runPackage && bankersPackage.Contains("360"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting " + bankersPackage, LogFileName, false);
                    
                    CF.WaitUsingTicks(3);
                    if (browser.CheckBoxByIdCheck(bankersPackage, "NoRegEx", "Highlight", "FireJQChg", "Blur") == "NoPage") 
                        return "Closed Unexpectedly";
                    if (bankersPackage.Contains("Plus"))
                        addDesc = addDesc.Replace("360 Package", "360 Plus Package");
                    else
                        addDesc += " Quote Includes Protect 360 Package.";
                    packageExistsAndAdded = true;
                }

                // GetCurrentCoverages is called before Continue, while the coverage fields are
                // still on the page.
                if (browser.ButtonByIdExists("continue"))
                {
                    CF.WaitUsingTicks(2);
                    GetCurrentCoverages();
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                    if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                }
                
            }
            else
            {
                // In attended mode nothing is clicked. The message prompts the user, and the loop
                // below waits for them.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }

            // The loop polls while either coverage text box is still present and quoting is
            // neither moved on nor cancelled. Leaving the page ends it.
            DateTime startTime = DateTime.Now;
            while ((browser.TextBoxByIdExists("dwelling") || browser.TextBoxByIdExists("personalPropertytext")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                // Hands-free timing uses ElapsedTime from startTime. While it is above 10 and up
                // to 30, continue is clicked on each pass. Above 30 the quote is recorded as a
                // zero quote, marked invalid, saved and exited, and the browser is closed. In
                // attended mode the loop has no time limit.
                if (handsFree)
                {
                    if (CF.ElapsedTime(startTime) > 10 && CF.ElapsedTime(startTime) <= 30)
                    {
                        if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                    }
                    else if (CF.ElapsedTime(startTime) > 30)
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("Error continuing the quote on the Applicant tab.");
                            valid = false;
                            browser.DivByTextClick("Save and Exit", "NoRegEx");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }
                    }
                }
            }
            // Reached once the coverage fields are gone or the global flags stop the wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// May raise coverageA to 150000 for Pristine HO3 quotes in FL, TX or LA. Any exception,
        /// such as from a non-numeric coverageA, is swallowed and coverageA stays as it was.
        /// </summary>
        private void CheckReplacementCost()
        {
            try
            {
                double covA = double.Parse(coverageA);
                // An amount of exactly 150000 on a Pristine HO3 already meets the minimum, so it
                // returns with nothing changed.
                if (covA == 150000 && (!string.IsNullOrWhiteSpace(product) && product.Contains("Pristine") && formType.Contains("HO3")))
                {
                    return;
                }
                covA = double.Parse(coverageA);
                // For example, coverageA "120000" on a Pristine HO3 in FL becomes "150000", and
                // the increase is noted in pqMessages. Amounts at or above 150000, or other
                // states, are left unchanged.
                if ((ho.State == "FL" || ho.State == "TX" || ho.State == "LA") && covA < 150000 && 
                    (product.Contains("Pristine") && formType.Contains("HO3")))
                {
                    coverageA = "150000";
                    pqMessages += " Coverage A was below the minimum of $150k.  Increased to " + coverageA + ".\n\n";
                }
            }
            catch { }
        }
    }
}
