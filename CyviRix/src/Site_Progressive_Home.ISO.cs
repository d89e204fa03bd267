/*
 * Fills one web quote page and then waits for it to be accepted. On the first call it sets
 * coverage limits, credits, deductibles and optional endorsements from the `ho` record and from
 * fields of the partial class. It then either clicks Next itself (unattended runs) or asks the
 * operator to do so, and polls the page for validation messages until the page goes away.
 * ISOVisited, pqMessages, addDesc, result, valid and unitsInFirewall are class state shared with
 * the rest of the class. A separate helper trims a replacement-cost figure and stores it both in
 * QRGlobals and through QRFrontDoorClient.
 */
using System;
using OpenQA.Selenium;
using System.Windows.Forms;

using RestSharp;
using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns null when the polling loop ends, "Closed Unexpectedly" as soon as any browser
        /// helper answers "NoPage", and "" when an unattended run hits a blocking page message; in
        /// that last case it has also closed the browser, set result and cleared valid.
        /// </summary>
        private string ISO()
		{
            // In this method the last infoBox argument is false for routine progress text and true
            // only where the operator is asked to choose, verify or continue.
            infoBox.Update(browser.SafehWnd(), "ISO Page", LogFileName, false);
            // set coverage amounts
            if (!ISOVisited)
            {
                // The flag is set before any field is touched, so a later call skips the whole
                // filling block even if this pass returned early; only the submit and polling part
                // below runs again.
                ISOVisited = true;
                // Wind mitigation fields apply only to FL with a mitigation form on file;
                // excludeWindValue is compared to the exact text "Yes", so null or any other
                // spelling counts as not excluded.
                if ((ho.HaveWindMitForm == true) && (excludeWindValue != "Yes") && (ho.State == "FL"))
                {
                    if (ho.SecondaryWaterResistance == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                        // Each browser call is checked for "NoPage", and the method returns at
                        // once with the remaining fields left unset; because ISOVisited is already
                        // true, those fields will not be filled on a later call.
                        if (browser.CheckBoxByIdCheck("Covg_43E") == "NoPage") { return "Closed Unexpectedly"; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_43A", roofCovering) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_43B", roofDeckAttachment) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_43C", roofWallConnection) == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                    // Covg_43D can appear as a select list or as a checkbox. The list receives the
                    // openingProtection text, while the checkbox is ticked only when
                    // openingProtection is anything other than "None". If neither control is
                    // present, nothing is set.
                    if (browser.SelectListByIdExists("Covg_43D"))
                    {
                        if (browser.SelectListByIdSetBySelection("Covg_43D", openingProtection) == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else if (browser.CheckBoxByIdExists("Covg_43D") &&  openingProtection != "None")
                    {
                        if (browser.CheckBoxByIdCheck("Covg_43D") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
                if (ho.State == "TX")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_06", coverageE, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_06", coverageE, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }
                
                // Most optional controls below are probed with an Exists call first, so a field
                // absent from the page is skipped rather than set.
                if (browser.SelectListByIdExists("Covg_08", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_08", coverageF, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("Covg_47A", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Reported Claims excluding Wind, Hail, or Lightning in the past 3 yrs:", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_47A", nonWeatherClaims, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("Covg_47B", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior limit on the applicants primary residence:", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_47B", priorLiabilityLimit, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_03", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_03", coverageBPct, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_04", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_04", coverageCPct, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }
                // ISOAccCheck records whether the accredited-builder box was ticked on this pass;
                // the first alternative of the new-purchase condition below requires it to be
                // false.
                bool ISOAccCheck = false;
                // The credit applies only when YearBuilt, converted by CF.ConvertStringToInteger,
                // is the current calendar year or later. A YearBuilt one below the current year
                // leaves Covg_38 clear. This checkbox is ticked without an Exists probe.
                if (ho.AccreditedBuilder == true && CF.ConvertStringToInteger(ho.YearBuilt) >= DateTime.Today.Year)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_38", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    ISOAccCheck = true; 
                }

                // Smoking may be rendered as a Covg_12 checkbox here or as a Covg_12 select list
                // further down; each form has its own block, and the list takes the smokers field
                // rather than the boolean.
                if (ho.Smokers == true && browser.CheckBoxByIdExists("Covg_12"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residents Smoke?", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_12", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }
                // The SC building-code box is ticked when BuildingCodeDiscount is exactly "Yes" or
                // the converted YearBuilt reaches the threshold year in the condition; either
                // alone is enough.
                if ((ho.State == "SC") && (ho.BuildingCodeDiscount == "Yes" || CF.ConvertStringToInteger(ho.YearBuilt) >= 2006) )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_11B", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_12", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residents Smoke?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_12", smokers, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_37B", "NoRegEx"))
                {
                    // floorsAboveUnit is recomputed from ho.Floor and ho.Stories only when
                    // Covg_37B is on the page, so on pages without that list the field keeps its
                    // earlier value.
                    floorsAboveUnit = GetFloorsAboveUnit(ho.Floor, ho.Stories);
                    infoBox.Update(browser.SafehWnd(), "Setting Floors Above Unit:", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_37B", floorsAboveUnit, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                // The two alternatives are joined by OR. The first needs all of these: NewPurchase
                // "Yes", no accredited-builder tick, a Covg_75 checkbox present, a CF year
                // difference from PurchaseDate below 3, and a state other than SC. The second
                // needs only the CF day difference between policyEffectiveDate and PurchaseDate to
                // be zero or less. When the second holds, Covg_75 is checked even in SC, even
                // after an accredited tick, and without the Exists probe. Example: a GA purchase
                // with a year difference of 2 and no accredited tick passes the first alternative.
                if ((ho.NewPurchase == "Yes" && ISOAccCheck == false && browser.CheckBoxByIdExists("Covg_75") && CF.GetYearsDifferenceFromDate(ho.PurchaseDate) < 3 && ho.State != "SC") || CF.GetDaysDifferenceBetweenDates(policyEffectiveDate, ho.PurchaseDate) <= 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_75", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (ho.FoundationType == "Open Foundation" && browser.CheckBoxByIdExists("Covg_31"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Open Foundation", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_31", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (ho.ProtectedSubdivision == true && browser.CheckBoxByIdExists("Covg_22"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protected Subdivision", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_22", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                // A second route to the Covg_22 checkbox for SC HO-4 forms: it is ticked when
                // GatedCommunity contains "24 hr" or equals "Passkey Gate", independently of
                // ProtectedSubdivision.
                if ((ho.State == "SC") && ho.FormType.Contains("HO-4") && browser.CheckBoxByIdExists("Covg_22") && (ho.GatedCommunity.Contains("24 hr") || ho.GatedCommunity == "Passkey Gate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protected Subdivision", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_22", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (construction == "Hardiplank Siding" && browser.CheckBoxByIdExists("Covg_76", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hardiplank Siding", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_76", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (ho.OpenWaterExposure == true && browser.CheckBoxByIdExists("Covg_39B", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Open Water Exposure", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_39B", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                // From here on, most select lists are filled only when their source field has text
                // and the list exists, so a blank or whitespace field leaves the page default in
                // place.
                if (!String.IsNullOrWhiteSpace(BCEG) && browser.SelectListByIdExists("Covg_11", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_11", BCEG, "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(burglarAlarm) && browser.SelectListByIdExists("Covg_20B", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Protection", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_20B", burglarAlarm, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(fireAlarm) && browser.SelectListByIdExists("Covg_20A", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_20A", fireAlarm, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(sprinklers) && browser.SelectListByIdExists("Covg_20S", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection (Sprinklers)", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_20S", sprinklers, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(monthsOwnerOccupied) && browser.SelectListByIdExists("Covg_29", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_29", monthsOwnerOccupied, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                // When Covg_22 is rendered as a select list instead of a checkbox, it takes the
                // gatedCommunity field text.
                if (!String.IsNullOrWhiteSpace(gatedCommunity) && browser.SelectListByIdExists("Covg_22", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_22", gatedCommunity, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                // This sets Covg_29 again whenever the list exists, now with NoRegEx matching;
                // unlike the block above, it also runs when monthsOwnerOccupied is blank.
                if (browser.SelectListByIdExists("Covg_29", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_29", monthsOwnerOccupied, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_29E", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_29E", monthsOccupiedbyTenant, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_29G", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Vacant / Unoccupied", LogFileName, false);
                    // Months vacant is always set to the option "0"; no record field is consulted.
                    if (browser.SelectListByIdSetBySelection("Covg_29G", "0", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_30", "NoRegEx"))
                {
                    // unitsInFirewall is resolved only when it is empty. Unattended runs default
                    // to "1 unit", and interactive runs let the operator choose from the list's
                    // own options. Because it is a field, the chosen value stays in place
                    // afterwards.
                    if(String.IsNullOrWhiteSpace(unitsInFirewall))
                    {
                        if (handsFree)
                        {
                            unitsInFirewall = "1 unit";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Number of Units within Fire Division", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Number of units within the Fire Division";
                            // The combo box is bound to every option read from Covg_30, and "1
                            // unit" is offered as the starting selection.
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Covg_30");
                            CB.cboComboBox.SelectedItem = "1 unit";
                            CB.lblEntry.Text = "Units within the Fire Division";
                            CB.TopMost = true;
                            // ShowDialog blocks until the dialog closes; the combo box Text at
                            // that moment becomes unitsInFirewall, and CB is released right after.
                            CB.ShowDialog();
                            unitsInFirewall = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units within Fire Division", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_30", unitsInFirewall, "Highlight", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (ho.EPolicy == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-Policy (Paperless)", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_57", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_32B", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Settlement - Wind/Hail Losses to Roof", LogFileName, false);
                    // Wind/hail roof loss settlement is always set to "Replacement Cost" whenever
                    // that list is shown.
                    if (browser.SelectListByIdSetBySelection("Covg_32B", "Replacement Cost", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                //Hurricane Deductible
                if (ho.State == "FL")
                {
                    // In FL, Covg_44H gets hurricaneDeductible and is skipped when wind is
                    // excluded. In other states the same id takes windHailDeductible with no
                    // wind-exclusion check.
                    if ((excludeWindValue != "Yes") && browser.SelectListByIdExists("Covg_44H"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting HUR Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Covg_44H", hurricaneDeductible, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
                else
                {
                    if (browser.SelectListByIdExists("Covg_44H", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Covg_44H", windHailDeductible, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting NHR Deductible", LogFileName, false);
                // Covg_44N is set with no Exists probe; its selection is then read back and
                // compared with aopDeductible to catch a text mismatch.
                if (browser.SelectListByIdSetBySelection("Covg_44N", aopDeductible, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                if (browser.SelectListByIdGetSelection("Covg_44N") != aopDeductible)
                {
                    // When the read-back differs and aopDeductible is longer than four characters
                    // with no comma, a comma is inserted after the second character and the
                    // selection is retried. For example, "$1000" becomes "$1,000". The new text
                    // stays in aopDeductible for later use.
                    if (aopDeductible.Length > 4 && (!aopDeductible.Contains(",")))
                    {
                        aopDeductible = aopDeductible.Insert(2, ",");
                        if (browser.SelectListByIdSetBySelection("Covg_44N", aopDeductible, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                // The flood block runs only when floodEndorsement contains "Yes" and the Covg_02T
                // text box exists. Prior flood loss, elevation and deductible lists inside it are
                // set without Exists probes.
                if ((!String.IsNullOrWhiteSpace(floodEndorsement) && floodEndorsement.Contains("Yes")) && browser.TextBoxByIdExists("Covg_02T"))
                {                   
                    addDesc += "  Quote includes Flood Endorsement.";

                    infoBox.Update(browser.SafehWnd(), "Setting Prior Flood Loss", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_23F", floodLoss, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }

                    //flood coverage cannot exceed building coverage
                    if (CF.IsCovAmount1LessThanCovAmount2(coverageA, buildingCoverage))
                    {
                        // buildingCoverage is overwritten with coverageA, not just capped for this
                        // page, so any later reader of the field sees the reduced amount;
                        // pqMessages records the change.
                        buildingCoverage = coverageA;
                        pqMessages += "Flood Building Coverage cannot be greater than Home Dwelling coverage.  Building Coverage set to " + coverageA + " for flood endorsement." + Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Building Coverage", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Covg_02T", buildingCoverage, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }

                    //flood contents coverage cannot exceed personal property coverage
                    if (CF.IsCovAmount1LessThanCovAmount2(coverageC, contentsCoverage))
                    {
                        // The same rule applies to contents: contentsCoverage is lowered to
                        // coverageC in the field itself, and the change is noted in pqMessages.
                        contentsCoverage = coverageC;
                        pqMessages += "Flood Contents Coverage cannot be greater than Home Personal Property coverage. Contents Coverage set to " + coverageC + " for flood endorsement." + Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Personal Property Coverage", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Covg_04T", contentsCoverage, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    
                    // floodElevation is recomputed from flood.ElevationDifference only when
                    // Covg_23B does not already read "Preferred Risk" and the difference has text;
                    // otherwise the earlier floodElevation value is sent unchanged.
                    if (browser.SelectListByIdGetSelection("Covg_23B") != "Preferred Risk")
                    {
                        if (!String.IsNullOrWhiteSpace(flood.ElevationDifference))
                            floodElevation = GetElevationDifference(flood.ElevationDifference);
                    }                   

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Elevation", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_23E", floodElevation, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_44T", floodDeductible, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (ho.DogLiability == true)
                {
                    if (browser.CheckBoxByIdExists("Covg_26"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("Covg_26", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else if (browser.SelectListByIdExists("Covg_26A"))
                    {
                        // When dog liability is a select list rather than a checkbox, the limit is
                        // "$25,000", raised to "$50,000" for SC.
                        string prop26A = "$25,000";
                        if (ho.State == "SC")
                        {
                            prop26A = "$50,000";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Covg_26A", prop26A, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }

                }

                //Personal Injury
                if (browser.CheckBoxByIdExists("Covg_48"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName, false);
                    // This box and the Covg_09 and Covg_61 boxes below are explicitly checked or
                    // unchecked, so the page ends up matching the record whatever its default
                    // state was.
                    if (ho.PersonalInjuryCoverage)
                    {
                        if (browser.CheckBoxByIdCheck("Covg_48", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Covg_48", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                //Optional Personal Prop Replacement Cost
                if (browser.CheckBoxByIdExists("Covg_09", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Optional Personal Prop Replacement Cost", LogFileName, false);
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (browser.CheckBoxByIdCheck("Covg_09", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Covg_09", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                //sinkhole coverage
                if (ho.SinkholeCoverage == true && browser.CheckBoxByIdExists("Covg_35B"))
                {
                    //Sinkhole Collapse cannot be selected for condos
                    if (ho.StructureType == "Condo")
                    {
                        // For a "Condo" structure the sinkhole box is left untouched and a note
                        // goes to pqMessages instead.
                        pqMessages += "Sinkhole coverage is not available for condos." + Environment.NewLine;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("Covg_35B", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                //water back-up
                if (browser.CheckBoxByIdExists("Covg_61"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup/Sump Overflow", LogFileName, false);
                    if (ho.WaterBackup == true)
                    {
                        if (browser.CheckBoxByIdCheck("Covg_61", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Covg_61", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
                else if (ho.WaterBackup == true && browser.SelectListByIdExists("Covg_61A", "NoRegEx"))
                {
                    // The Covg_61A select list is used only when there is no Covg_61 checkbox and
                    // the record asks for water backup; it takes the waterBackup field text.
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup - Basement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_61A", waterBackup, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (ho.WaterDamageFoundation == true && browser.CheckBoxByIdExists("Covg_31B"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Foundation and Slab Buyback", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_31B", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (browser.SelectListByIdExists("Covg_46"))
                {
                    if (!String.IsNullOrWhiteSpace(lossAssessment))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Covg_46", lossAssessment, "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }

                // Theft coverage is ticked, without an Exists probe, whenever
                // CF.GetNumbersOnly(coverageC) returns anything other than the string "0".
                if ((CF.GetNumbersOnly(coverageC) != "0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Theft Coverage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Covg_20T", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Vandalism Coverage", LogFileName, false);
                // Vandalism is ticked on every first pass; no record field is consulted.
                if (browser.CheckBoxByIdCheck("Covg_41", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }

                if (leaseAgreement == "Short Term")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Short Term Rental Coverage", LogFileName, false);
                    // The short-term rental box is ticked only for the exact leaseAgreement text
                    // "Short Term".
                    if (browser.CheckBoxByIdCheck("Covg_62A", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(fungusMold) && browser.SelectListByIdExists("Covg_35", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi / Mold", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_35", fungusMold, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(screenedCoverage) && browser.SelectListByIdExists("Covg_39J", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screen Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Covg_39J", screenedCoverage, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                }

                if (!String.IsNullOrWhiteSpace(lawOrdinance))
                {
                    // Ordinance or law is skipped for HO4 even when lawOrdinance has text.
                    if (!HO4 && browser.SelectListByIdExists("Covg_07"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance Law", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Covg_07", lawOrdinance, "NoRegEx", "Highlight", "Verify") == "NoPage") { return "Closed Unexpectedly"; }
                    }
                }
            }
            //Let operator check to see if everything is in and correct
            string sresult;
            // Reached right after filling, or directly on a repeat call. Unattended runs click
            // Next themselves; otherwise the operator is asked to check the page and press Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                browser.ButtonByIdClick("btnNext");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "ISO page complete. Verify Entries and Click Next", LogFileName, true);
            }
            // Msg turns true once an unhandled message has been reported, so later loop passes
            // only wait and never read errors, report or create a zero quote again.
            bool Msg = false;
            // The continued presence of the Covg_44N list is taken to mean the page has not moved
            // on. The loop also ends when QRGlobals.NextSite or QRGlobals.CancelQuoting becomes
            // true.
            while (browser.SelectListByIdExists("Covg_44N", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (Msg == false)
                {
                    try
                    {
                        sresult = null;
                        string ErrHeader = string.Empty;
                        string ErrDesc = string.Empty;
                        // Error text is read only through the Chrome automation driver; for any
                        // other browser object both strings stay empty and no page message is
                        // acted on.
                        var Chrome = browser as AutomateChrome;
                        if (Chrome != null)
                        {
                            try
                            {
                                // Only the first element of each class is read. When none exists,
                                // the indexer throws and the empty catch keeps the strings empty.
                                // If the header is found but the description is not, the header is
                                // ignored.
                                ErrHeader = Chrome._driver.FindElements(By.ClassName("errorLbl"))[0].Text;
                                ErrDesc = Chrome._driver.FindElements(By.ClassName("errorTxt"))[0].Text;
                            }
                            catch { }
                        }
                        if (!String.IsNullOrWhiteSpace(ErrDesc))
                        {
                             // The header is prefixed to the description only when the description
                             // contains one of these phrases; any other description is used
                             // without its header.
                             if (ErrDesc.Contains("underwriting") || ErrDesc.Contains("Input Required") || ErrDesc.Contains("lapses") || ErrDesc.Contains("Not available") || ErrDesc.Contains("is included"))
                                ErrDesc = ErrHeader + ErrDesc;
                        } 
                        sresult = ErrDesc;

                        if (!String.IsNullOrWhiteSpace(sresult))
                        {                            
                            // Two messages are handled automatically by their exact trimmed text.
                            // The rental personal-injury refusal unchecks Covg_48, and the
                            // actual-cash-value ordinance refusal selects option value "0" on
                            // Covg_07. Each then clicks Next again and notes the change in
                            // pqMessages. Msg stays false, so a new message on the next pass is
                            // still examined.
                            if (sresult.Trim() == "Personal Injury Coverage: Not available for rental occupancy. (WS)")//Personal Injury
                            {
                                if (browser.CheckBoxByIdUnCheck("Covg_48", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                                browser.ButtonByIdClick("btnNext");
                                pqMessages += "Personal Injury Coverage not available on Rental Occupancy. Quoted without Personal Injury Coverage." + Environment.NewLine;
                            }
                            else if (sresult.Trim() == "Ordinance & Law Is unavailable for dwellings settled at Actual Cash Value (WS)")//Ordinance Law
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Ordinance Law", LogFileName, false);
                                if (browser.SelectListByIdSetByValue("Covg_07", "0", "NoRegEx", "Highlight", "Verify") == "NoPage") { return "Closed Unexpectedly"; }
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                                browser.ButtonByIdClick("btnNext");
                                pqMessages += "Ordinance & Law Is unavailable for dwellings settled at Actual Cash Value (WS). Quoted without Ordinance & Law." + Environment.NewLine;
                            }
                            else
                            {
                                // Any other message ends the automatic handling for this page.
                                // Unattended runs record a zero quote, set result, close the
                                // browser, clear valid and return "". Interactive runs record the
                                // zero quote and keep polling while the operator edits the page or
                                // closes the site.
                                Msg = true;
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), sresult, LogFileName, false);
                                    CreateZeroQuote(sresult);
                                    // Contains is case-sensitive here. "Applicant is ineligible"
                                    // yields "Ineligible", while "Not Eligible" matches none of
                                    // the three phrases and yields "Error".
                                    if (sresult.Contains("not eligible") || sresult.Contains("ineligible") || sresult.Contains("Not available"))
                                        result = "Ineligible";
                                    else
                                        result = "Error";
                                    browser.Close();
                                    valid = false;
                                    return "";
                                }
                                else
                                {
                                    CreateZeroQuote(sresult);
                                    infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close site to continue with next quote", LogFileName, true);
                                }
                            }                            
                        }
                    }
                    catch { }
                }
            }
            // Reached whenever the loop ends, whether because Covg_44N disappeared or because a
            // global flag was set; both cases return null.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return null;
        }


        /// <summary>
        /// Everything after the first '.' is dropped, the result is shown and stored in
        /// QRGlobals.RCEValue, and it is then sent as a PropertyRCE record tied to ho.Id and
        /// CarrierName to the agency database. Any exception is logged and swallowed, so the caller
        /// never learns of a failure.
        /// </summary>
        private void AddRCEHandsFree(string Result)
        {
                        
            try
            {
                // For example, "245000.75" splits into "245000" and "75", and only "245000" is
                // kept; "1.2.3" keeps "1". A value with no dot, including null or blank, passes
                // through unchanged.
                if (!String.IsNullOrWhiteSpace(Result) && Result.Contains("."))
                {
                    string[] strRce = Result.Split('.');
                    Result = strRce[0];
                }
                    
                    infoBox.Update(browser.SafehWnd(), "Saving RCE Value - " + Result, LogFileName, true);
                    QRGlobals.RCEValue = Result;
                    PropertyRCE RCERecord = new PropertyRCE
                    {                       
                        Property_Id = ho.Id,
                        SiteName = CarrierName,
                        RCE = Convert.ToDouble(Result)                        
                    };
                    QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, RCERecord, "");          
            }
            catch (Exception ex)
            {
                // Only ex.Message goes to LogFileName; the stack trace and exception type are not
                // logged.
                Logging.writeLog("Error Saving RCE Value, " + ex.Message.ToString(), LogFileName);
            }
        }
    }
}
