/*
 * Fills in the ISO coverage page of this carrier's quoting site, then waits for the browser to
 * leave it. ISO runs every field entry once, guarded by ISOVisited. Each step is read from the
 * shared quote state (ho, flood, and the many coverage fields of the partial class) and written
 * through the browser helper methods. Any helper that returns "NoPage" ends the method with
 * "Closed Unexpectedly". After entry it clicks Next itself in hands-free mode, or hands control to
 * the user, then polls until the page moves on. While it polls it handles a small set of known
 * site errors. The method also writes back to shared state that other code reads: pqMessages,
 * addDesc, package, result and valid.
 */
using AngleSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using RestSharp;
using System.Reflection.Emit;
using System.Runtime.Remoting;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" if the browser page is gone during any step. It returns an
        /// empty string after recording an unresolved site error in hands-free mode, and null once
        /// the polling loop ends. Callers can tell these three outcomes apart by value.
        /// </summary>
        private string ISO() //No Page Under Page Management
        {
            // Status text goes to the info box attached to the current browser window handle and
            // is also written to LogFileName. The same call is repeated before each field so the
            // log shows which step was running when a failure happened.
            infoBox.Update(browser.SafehWnd(), "ISO Page", LogFileName);

            // All field entry sits inside this guard, so a second call to ISO while the flag is
            // still set skips straight to the Next/wait phase. Values the user may have edited by
            // hand are then not overwritten.
            if (!ISOVisited)
            {
                // The flag is set before any field is touched. An early "Closed Unexpectedly"
                // return therefore still leaves the page marked as visited.
                ISOVisited = true;

                // Most steps follow the same pattern: check that the control exists, update the
                // status, set it, and bail out on "NoPage". Checking existence first lets one
                // routine serve page layouts that show different subsets of the Covg_ controls.
                if (browser.SelectListByIdExists("Covg_24D", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_24D", maritalStatus) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_24E", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting # children", LogFileName);
                    // The number of children is always entered as the fixed value "0" rather than
                    // taken from the quote data.
                    if (browser.SelectListByIdSetBySelection("Covg_24E", "0") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Unlike its neighbours, this existence check is called without the "NoRegEx"
                // argument, so the helper's default matching applies.
                if (browser.SelectListByIdExists("Covg_47B"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_47B", priorLiabilityAmount) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_47A", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claims", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_47A", claims) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The wind mitigation block runs only when all three conditions hold: a Florida
                // risk, a wind mitigation form on file, and wind not excluded. The box for
                // secondary water resistance is ticked only when that field is exactly "Yes".
                if (ho.HaveWindMitForm && excludeWind != "Yes" && ho.State == "FL")
                {
                    if (ho.SecondaryWaterResistance == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_43E") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    // Roof covering, deck attachment and wall connection are set without an
                    // existence check. On the pages that reach this branch these lists are
                    // expected to be present; a helper returning "NoPage" still ends the method.
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_43A", roofCovering) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_43B", roofDeckAttachment) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_43C", roofWallConnection) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    // Covg_43D may appear either as a drop-down or as a single checkbox under the
                    // same id. The drop-down gets the full openingProtection value. The checkbox
                    // can only express yes or no, so it is ticked for any value other than "None"
                    // and left untouched for "None".
                    if (browser.SelectListByIdExists("Covg_43D"))
                    {
                        if (browser.SelectListByIdSetBySelection("Covg_43D", openingProtection) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdExists("Covg_43D"))
                        {
                            if (openingProtection != "None")
                            {
                                if (browser.CheckBoxByIdCheck("Covg_43D") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                    }
                }

                if (ho.State == "TX")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability Limit", LogFileName);
                    // Liability (coverage E) is written without an existence check. The extra
                    // "Highlight" argument is passed here and on most later setters, but not on
                    // the earlier household fields.
                    if (browser.SelectListByIdSetBySelection("Covg_06", coverageE, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_06", coverageE, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Loss of use (coverage D), medical payments (F), other structures (B percent) and
                // personal property (C percent) are each set only when their list is on the page.
                // A missing list simply leaves that coverage at the site's default.
                if (browser.SelectListByIdExists("Covg_05", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_05", coverageD, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_08", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_08", coverageF, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_03", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_03", coverageBPctVal, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_04", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_04", coverageCPct, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                bool AccreditedBuilderCheckboxChecked = false; // We need to change this before checking gated communities if condition is true.  

                // The builder year is compared with the current calendar year. A YearBuilt equal
                // to or later than this year counts as new construction, and only then can the
                // accredited builder box be ticked. A YearBuilt that cannot be converted yields
                // whatever CF.ConvertStringToInteger returns, which decides the branch.
                if (CF.ConvertStringToInteger(ho.YearBuilt) >= DateTime.Today.Year)
                {
                    if (ho.AccreditedBuilder)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_38", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        // The local flag records that the accredited builder discount was applied.
                        // The new purchase step further down reads it so that both discounts are
                        // not requested together.
                        AccreditedBuilderCheckboxChecked = true;
                    }
                }

                // Smoking is handled in two places because the site shows Covg_12 either as a
                // checkbox (ticked from ho.Smokers) or as a drop-down (set from the smokers value
                // further down). Only the form actually present on the page takes effect.
                if (ho.Smokers && browser.CheckBoxByIdExists("Covg_12"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residents Smoke?", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_12", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The building code box is ticked when the discount is explicitly "Yes" or when
                // the home was built in 2006 or later. For example, YearBuilt "2010" qualifies
                // even if buildingCodeDiscount is blank.
                if (buildingCodeDiscount == "Yes" || CF.ConvertStringToInteger(ho.YearBuilt) >= 2006)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_11B", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_12", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residents Smoke?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_12", smokers, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_37B", "NoRegEx"))
                {
                    // floorsAboveUnit is computed from the unit's floor and the building's story
                    // count and kept in the class field. The HO-4/HO-6 block below re-sends this
                    // same value to Covg_37B, so this assignment must happen first.
                    floorsAboveUnit = GetFloorsAboveUnit(ho.Floor, ho.Stories);

                    infoBox.Update(browser.SafehWnd(), "Setting Floors Above Unit:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_37B", floorsAboveUnit, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The new purchase checkbox can be reached through either side of this combined
                // condition. On the && side the accredited builder flag from above blocks it, as
                // do purchase dates three or more years old and South Carolina risks.
                if (ho.NewPurchase == "Yes" && !AccreditedBuilderCheckboxChecked
                    && browser.CheckBoxByIdExists("Covg_75")
                    && CF.GetYearsDifferenceFromDate(ho.PurchaseDate) < 3
                    && ho.State != "SC"
                    || CF.GetDaysDifferenceBetweenDates(effectiveDate, purchaseDate) <= 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_75", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The open foundation, protected subdivision and wood burning stove boxes are
                // ticked only when the quote flag is set and the checkbox exists. They are never
                // unticked here, so a box the site pre-checks stays checked.
                if (ho.FoundationType == "Open Foundation")
                {
                    if (browser.CheckBoxByIdExists("Covg_31"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Open Foundation", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_31", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (ho.ProtectedSubdivision)
                {
                    if (browser.CheckBoxByIdExists("Covg_22"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Protected Subdivision", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_22", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Have had issues where gated community field didn't check
                // Ok to check protected subdivision in addition to setting gated community field below in South Carolina
                if (ho.State == "SC" && ho.FormType.Contains("HO-4"))
                {
                    // For South Carolina HO-4 risks, the protected subdivision box is also ticked
                    // from the gated community text. Any value containing "24 hr" matches, as does
                    // the exact value "Passkey Gate". This can run even if ho.ProtectedSubdivision
                    // already ticked the same box above.
                    if (browser.CheckBoxByIdExists("Covg_22")
                        && (ho.GatedCommunity.Contains("24 hr") || ho.GatedCommunity == "Passkey Gate"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Protected Subdivision", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_22", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (woodburningStove)
                {
                    if (browser.CheckBoxByIdExists("Covg_25"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_25", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Covg_32B", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Losses to Roof", LogFileName);
                    // Losses to roof is always requested as "Replacement Cost" whenever the list
                    // exists; no quote field feeds it.
                    if (browser.SelectListByIdSetBySelection("Covg_32B", "Replacement Cost", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The Hardiplank box depends on an exact string match of exteriorWalls. Any other
                // spelling or casing skips it.
                if (exteriorWalls == "Hardiplank Siding")
                {
                    if (browser.CheckBoxByIdExists("Covg_76", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hardiplank Siding", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_76", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (ho.OpenWaterExposure)
                {
                    if (browser.CheckBoxByIdExists("Covg_39B", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Open Water Exposure", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_39B", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // BCEG is written only when the quote has a value, the list exists, and the list
                // currently has nothing selected. A grade the site has already filled in is left
                // alone. The wait loop below can later clear this list again if the site rejects
                // BCEG for the home's age.
                if (!(String.IsNullOrWhiteSpace(BCEG)) && browser.SelectListByIdExists("Covg_11", "NoRegEx"))
                {
                    if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Covg_11", "NoRegEx")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_11", BCEG, "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The burglar alarm, fire alarm and sprinkler lists are each set only when the
                // matching quote value is non-blank. A blank value keeps the site's default rather
                // than sending an empty selection.
                if (!(String.IsNullOrWhiteSpace(burglarAlarm)) && browser.SelectListByIdExists("Covg_20B", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_20B", burglarAlarm, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!(String.IsNullOrWhiteSpace(fireAlarm)) && browser.SelectListByIdExists("Covg_20A", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_20A", fireAlarm, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!(String.IsNullOrWhiteSpace(sprinklers)) && browser.SelectListByIdExists("Covg_20S", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection (Sprinklers)", LogFileName);

                    if (browser.SelectListByIdSetBySelection("Covg_20S", sprinklers, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Covg_29 carries different meanings depending on its label. When the span reads
                // exactly "Occupancy:" it receives the occupancy value. Otherwise, if a
                // months-owner-occupied value exists, that is sent to the same id.
                if (browser.SpanByIdGetText("Label_29") == "Occupancy:")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_29", occupancy, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (!(String.IsNullOrWhiteSpace(monthsOwnerOccupied)))
                {
                    if (browser.SelectListByIdExists("Covg_29", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName);

                        if (browser.SelectListByIdSetBySelection("Covg_29", monthsOwnerOccupied, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Covg_37D", "NoRegEx"))
                {
                    // A blank progressiveAutoDiscount is resolved before the list is set.
                    // Hands-free mode defaults it to "None". Otherwise a modal combo box shows the
                    // site's own options with "None" preselected, and its text becomes the value.
                    // Choosing "Progressive Auto" also sets the global ho flag for later use.
                    if (String.IsNullOrWhiteSpace(progressiveAutoDiscount))
                    {
                        if (handsFree)
                            progressiveAutoDiscount = "None";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Progressive Package Policy Discount", LogFileName, true);

                            // SetCoordinates fills xCoordinate and yCoordinate, which position the
                            // prompt. ShowDialog blocks this thread until the user closes the box,
                            // so the selection is read only afterwards. CB is cleared once the
                            // value is copied out.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Select Progressive Package Policy Discount";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Covg_37D");
                            CB.cboComboBox.SelectedItem = "None";
                            CB.lblEntry.Text = "Progressive Auto";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            progressiveAutoDiscount = CB.cboComboBox.Text;

                            if (progressiveAutoDiscount == "Progressive Auto")
                            {
                                QRGlobals.ho.ASIProgressiveAutoDiscount = true;
                            }

                            CB = null;
                        }
                    }

                    // The message is appended whenever the final value is "Progressive Auto",
                    // whether it came from the prompt or was already set before this method ran.
                    if (progressiveAutoDiscount == "Progressive Auto") //Custom Messaging
                    {
                        pqMessages += " Quote includes discount for Progressive Auto.";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Progressive Package Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_37D", progressiveAutoDiscount, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Covg_22 can also appear as a drop-down of secured community levels. In that case
                // the gatedCommunity text is sent directly, separate from the checkbox handling
                // above.
                if (!(String.IsNullOrWhiteSpace(gatedCommunity)))
                {
                    if (browser.SelectListByIdExists("Covg_22", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_22", gatedCommunity, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Condo and renter forms (HO-4, HO-6) get lease and tenant fields. Dwelling forms
                // (any FormType containing "DP") get owner, tenant and vacancy months instead,
                // with vacancy months fixed at "0". Other forms skip this block entirely.
                if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6"))
                {
                    if (browser.SelectListByIdExists("Covg_29E", "NoRegEx"))  //leaseAgreement
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Lease Agreement", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_29E", leaseAgreement, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("Covg_29H", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Months Occupied by Tenant", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_29H", monthsOccupiedbyTenant, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("Covg_37B", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Floors Above Unit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_37B", floorsAboveUnit, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else if (ho.FormType.Contains("DP"))
                {
                    if (browser.SelectListByIdExists("Covg_29", "NoRegEx"))  // monthsOwnerOccupied
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_29", monthsOwnerOccupied, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("Covg_29E", "NoRegEx"))  // monthsOccupiedbyTenant
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_29E", monthsOccupiedbyTenant, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("Covg_29G", "NoRegEx"))  // monthsVacant - monthsVacantUnoccupied
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Months Vacant / Unoccupied", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_29G", "0", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Covg_30", "NoRegEx"))
                {
                    // Units within the fire division follow the same prompt pattern as the auto
                    // discount. A blank value becomes "1 unit" in hands-free mode. Otherwise the
                    // user picks from the site's options with "1 unit" preselected, and the choice
                    // is kept in unitsInFirewall for later calls.
                    if (string.IsNullOrWhiteSpace(unitsInFirewall))
                    {
                        if (handsFree)
                            unitsInFirewall = "1 unit";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Number of Units within Fire Division", LogFileName, true);

                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Number of units within the Fire Division";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Covg_30");
                            CB.cboComboBox.SelectedItem = "1 unit";
                            CB.lblEntry.Text = "Units within the Fire Division";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            unitsInFirewall = CB.cboComboBox.Text;

                            CB = null;
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units within Fire Division", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_30", unitsInFirewall, "Highlight", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_62", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit owners rental to others", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_62", rentalTerms, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_37K", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Package Policy discount", LogFileName);
                    // The package policy list is fed from quoteWithProgressiveAuto, which is
                    // independent of the progressiveAutoDiscount value used for Covg_37D above.
                    if (browser.SelectListByIdSetBySelection("Covg_37K", quoteWithProgressiveAuto, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_24I", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paid in Full Discount", LogFileName);
                    // The paid in full list receives billTo as its selection, so billTo must hold
                    // text that matches one of that list's options.
                    if (browser.SelectListByIdSetBySelection("Covg_24I", billTo, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Covg_15J", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Update Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_15J", homeUpdateDiscount, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // When the home update discount is "Yes", a permit date is built from the year
                    // alone as January 1st of that year. For example, a permit year N becomes
                    // "01/01/N". A note is added to pqMessages that proof will be required.
                    if (homeUpdateDiscount == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Latest Permit Date", LogFileName);
                        if (browser.TextBoxByIdSetValue("Form_PLDwelling_LatestPremitDate", "01/01/" + homeUpdateDiscountPermitYear, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        pqMessages += " Home Update Discount was set to 'Yes' with the date set to 01/01/" + homeUpdateDiscountPermitYear + " based on the Construction Update information entered, proof is required when continuing the application.\n";
                    }
                }

                if (ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-Policy (Paperless)", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_57", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Covg_44H is the hurricane deductible in Florida, where it is skipped when wind
                // is excluded. In every other state it is the wind/hail deductible. The two
                // branches also differ in that the Florida existence check omits "NoRegEx".
                if (ho.State == "FL")
                {
                    if (excludeWind != "Yes")
                    {
                        if (browser.SelectListByIdExists("Covg_44H"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting HUR Deductible", LogFileName);
                            if (browser.SelectListByIdSetBySelection("Covg_44H", hurricaneDeductible, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }
                else
                {
                    if (browser.SelectListByIdExists("Covg_44H", "NoRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_44H", windHailDeductible, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The all-other-perils deductible is set unconditionally. Covg_44N is also the
                // control the wait loop below polls to detect that the page is still showing.
                infoBox.Update(browser.SafehWnd(), "Setting NHR Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("Covg_44N", allOtherPerils, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";


                // The flood endorsement is filled only when floodEndorsement contains "Yes" and
                // the flood building coverage textbox exists. The description text is appended
                // before any field is set, so it stays even if a later flood step returns early.
                if (String.IsNullOrWhiteSpace(floodEndorsement) == false
                    && floodEndorsement.Contains("Yes") && browser.TextBoxByIdExists("Covg_02T"))
                {
                    addDesc += "  Quote includes Flood Endorsement.";

                    infoBox.Update(browser.SafehWnd(), "Setting Prior Flood Loss", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_23F", floodLoss, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // Flood building coverage is capped at dwelling coverage A. When CF reports
                    // coverageA as the smaller amount, buildingCoverage is overwritten with
                    // coverageA and the change is reported in pqMessages. The contents amount is
                    // capped against coverage C the same way below.
                    if (CF.IsCovAmount1LessThanCovAmount2(coverageA, buildingCoverage))
                    {
                        buildingCoverage = coverageA;
                        pqMessages += "Flood Building Coverage cannot be greater than Home Dwelling coverage.  Building Coverage set to " +
                            coverageA + " for flood endorsement." + Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Building Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("Covg_02T", buildingCoverage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    if (CF.IsCovAmount1LessThanCovAmount2(coverageC, contentsCoverage))
                    {
                        contentsCoverage = coverageC;
                        pqMessages += "Flood Contents Coverage cannot be greater than Home Personal Property coverage." +
                            " Contents Coverage set to " + coverageC + " for flood endorsement." + Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Personal Property Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("Covg_04T", contentsCoverage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // The elevation difference is recalculated from the flood record only when the
                    // rating list does not already read "Preferred Risk" and a difference is on
                    // file. Otherwise floodElevation keeps whatever value it held before.
                    if (browser.SelectListByIdGetSelection("Covg_23B") != "Preferred Risk")
                    {
                        if (String.IsNullOrWhiteSpace(flood.ElevationDifference) == false)
                            floodElevation = GetElevationDifference(flood.ElevationDifference);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Elevation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_23E", floodElevation, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";


                    infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_44T", floodDeductible, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (animalLiability)
                {
                    // Animal liability may be offered as a checkbox or as a limit drop-down. For
                    // the drop-down the limit is "$50,000" for South Carolina and "$25,000" for
                    // every other state.
                    if (browser.CheckBoxByIdExists("Covg_26")) //COVG_26
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName);



                        if (browser.CheckBoxByIdCheck("Covg_26", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (browser.SelectListByIdExists("Covg_26A")) //COVG_26
                    {
                        string hdn = (ho.State == "SC") ? "$50,000" : "$25,000";

                        infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_26A", hdn, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Only Covg_44D is checked for existence. Earthquake coverage is switched to "Yes"
                // on Covg_20E first, because the deductible and foundation type are entered after
                // it, and those three steps run in that order.
                if (String.IsNullOrWhiteSpace(earthquakeDeductible) == false && browser.SelectListByIdExists("Covg_44D"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_20E", "Yes", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_44D", earthquakeDeductible, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Foundation Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_31C", earthquakeFoundation, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (ho.FormType.Contains("HO-3"))
                {
                    // For HO-3 forms, a blank package prompts the user unless hands-free mode is
                    // on. In hands-free mode a blank package stays blank and is treated as no
                    // package by the later checks.
                    if (!handsFree && (string.IsNullOrWhiteSpace(package)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Include Home Shield Package", LogFileName, true);

                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please Select Include Home Shield Package";
                        CB.cboComboBox.DataSource = shieldList;
                        CB.lblEntry.Text = "Shield Package";
                        CB.cboComboBox.SelectedItem = "None";
                        CB.TopMost = true;
                        CB.ShowDialog();

                        package = CB.cboComboBox.Text;

                        // When the "always use" box is ticked, the chosen package is saved as the
                        // "ASIProgressivePackage" carrier default for this user and carrier. The
                        // record's Id is taken from an existing default of that name, or 0 when
                        // none is loaded.
                        if (CB.chkbxAlwaysUse.Checked)
                            CyviRix.EllaNia.QRFrontDoorClient.SaveCarrierDefaults(new List<CyviRix.EllaNia.CarrierDefault> { new QRFrontDoor.CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = this.Carrier_Id, DefaultName = "ASIProgressivePackage",
                                DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressivePackage")?.Id ?? 0
                            } });

                        CB = null;
                    }
                }
                else
                    package = "None"; //gets reset on dp3 to quote more coverage (website doesn't show packages)

                // South Carolina HO-4 pages may offer a "HomeShield-R Package" on Covg_33C. It is
                // ticked only when the user answers "Yes"; hands-free mode always answers "No".
                // The answer lives in a local variable and does not change package.
                if (ho.State == "SC" && ho.FormType.Contains("HO-4") && browser.CheckBoxByIdExists("Covg_33C")
                    && browser.LabelByTextExists("HomeShield-R Package"))
                {
                    string clawbackDiscount = "";

                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Select if you would like the HomeShield-R Package", LogFileName, true);

                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select if to Include the HomeShield-R Package";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Shield Package";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();

                        clawbackDiscount = CB.cboComboBox.Text;

                        CB = null;
                    }
                    else
                        clawbackDiscount = "No";

                    if (clawbackDiscount == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking HomeShield-R Package", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_33C", "Highlight", "NoRegEx", "Change") == "NoPage") //Page Management Found
                            return "Closed Unexpectedly";
                    }
                }

                // Choosing a shield package ticks its checkbox (Covg_33C or Covg_33D) and notes it
                // in addDesc. Personal property is then raised to an option containing "50%"
                // unless the current selection already contains "50%" or is blank. For example, a
                // selection containing "40%" is switched to the first "50%" option.
                if (package == "Home Shield Package")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Home Shield Package", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_33C", "Highlight", "NoRegEx", "Change") == "NoPage") //Page Management Found
                        return "Closed Unexpectedly";

                    addDesc += " Quote includes Home Shield Package.  ";
                    string personalProperty = browser.SelectListByIdGetSelection("Covg_04");

                    if (String.IsNullOrWhiteSpace(personalProperty) == false && personalProperty.Contains("50%") == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("Covg_04", "50%", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else if (package == "Home Shield Plus Package")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Home Shield Plus Package", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_33D", "Highlight", "NoRegEx", "Change") == "NoPage") //Page Management Found
                        return "Closed Unexpectedly";

                    addDesc += " Quote includes Home Shield Plus Package.  ";
                    string personalProperty = browser.SelectListByIdGetSelection("Covg_04");

                    if (String.IsNullOrWhiteSpace(personalProperty) == false && personalProperty.Contains("50%") == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("Covg_04", "50%", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Increased replacement cost is requested only when allowed for the chosen
                // package. In South Carolina any package name containing "Shield" blocks it.
                // Elsewhere only "Home Shield Plus Package" blocks it, so "Home Shield Package"
                // still proceeds. The site offers it as a checkbox or as a list, where the "25%"
                // option is chosen.
                if (increaseReplacementCostOnDwelling && (ho.State == "SC" ? (!package.Contains("Shield")) : (package != "Home Shield Plus Package"))) // SC clawback package doesn't include REPCOST option
                {
                    if (browser.CheckBoxByIdExists("Covg_10"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost ", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_10", "Highlight") == "NoPage") //Page Management Found
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SelectListByIdExists("Covg_10A"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("Covg_10A",
                                "25%", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                if (browser.CheckBoxByIdExists("Covg_34") && hailLossLimitation)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Non Structural Hail Loss Limitation", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_34", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Personal injury is actively unticked unless it was requested and no package is
                // chosen. This clears a box the site may have pre-checked, and matches the site's
                // packages, which are treated here as already covering it. The wait loop can still
                // untick it again for rental occupancy.
                if (browser.CheckBoxByIdExists("Covg_48"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                    if (personalInjury && (string.IsNullOrWhiteSpace(package) || package == "None"))
                    {
                        if (browser.CheckBoxByIdCheck("Covg_48", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Covg_48", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Optional personal property replacement cost follows the same rule as personal
                // injury. It is ticked only when requested with no package, and unticked
                // otherwise.
                if (browser.CheckBoxByIdExists("Covg_09", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Optional Personal Prop Replacement Cost", LogFileName);
                    if (personalPropertyReplacementCost && (string.IsNullOrWhiteSpace(package) || package == "None"))
                    {
                        if (browser.CheckBoxByIdCheck("Covg_09", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Covg_09", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Sinkhole coverage is never ticked for condos. For a condo a note goes to
                // pqMessages instead, and only when the sinkhole checkbox is present.
                if (ho.SinkholeCoverage)
                {
                    if (browser.CheckBoxByIdExists("Covg_35B"))
                    {
                        if (ho.StructureType == "Condo")
                        {
                            pqMessages += "Sinkhole coverage is not available for condos." + Environment.NewLine;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName);
                            if (browser.CheckBoxByIdCheck("Covg_35B", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                // Water backup is handled as a checkbox if one exists, ticked or unticked to match
                // waterBackup. Otherwise it is handled as a basement limit list, set only when
                // water backup is wanted. This must run before the water damage block, which reads
                // whether Covg_61 ended up checked.
                if (browser.CheckBoxByIdExists("Covg_61"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup/Sump Overflow", LogFileName);
                    if (waterBackup)
                    {
                        if (browser.CheckBoxByIdCheck("Covg_61", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdUnCheck("Covg_61", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else if (waterBackup && browser.SelectListByIdExists("Covg_61A", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup - Basement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_61A", waterBackupAmount, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (ho.WaterDamageFoundation)
                {
                    if (browser.CheckBoxByIdExists("Covg_31B"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Foundation and Slab Buyback", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_31B", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Loss assessment is set only with no package and a non-blank value. Here
                // "Highlight" and "NoRegEx" are passed in the opposite order from most other
                // setters.
                if (browser.SelectListByIdExists("Covg_46") &&
                    (string.IsNullOrWhiteSpace(package) || package == "None"))
                {
                    if (!string.IsNullOrWhiteSpace(lossAssessment))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_46", lossAssessment, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // DP-3 forms skip the water damage handling and instead always receive theft and
                // vandalism coverage. They also receive short term rental coverage when
                // rentalTerms is exactly "Short Term".
                if (ho.FormType.Contains("DP-3") == false)  //Do not include any of the follow for DP-3 forms
                {
                    // When water damage is excluded, the exclusion box is ticked unless the basic
                    // Home Shield package is chosen. Limited water damage is then added only if
                    // the water backup box is already checked.
                    if (ho.WaterDamageExclusion && package != "Home Shield Package")  // -Apparenlty wat covered by shield - no check box shows on page
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_13", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";

                        if (browser.CheckBoxByIdChecked("Covg_61")) //web site fires warning when both endorsements included
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                            if (browser.CheckBoxByIdCheck("Covg_13A", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        // When the exclusion was not requested, the box may still have been
                        // checked by the site. In that case limited water damage is added when
                        // available, and either way the exclusion is recorded in addDesc using
                        // CarrierName.
                        if (browser.CheckBoxByIdExists("Covg_13"))
                            if (browser.CheckBoxByIdChecked("Covg_13"))
                            {
                                if (browser.CheckBoxByIdExists("Covg_13A"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                                    if (browser.CheckBoxByIdCheck("Covg_13A", "Highlight") == "NoPage")
                                        return "Closed Unexpectedly";

                                    addDesc += " Water Damage excluded by " + CarrierName + ". Limited Water Damage included. ";
                                }
                                else
                                    addDesc += " Water Damage excluded by " + CarrierName + ".";
                            }
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Theft Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_20T", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Vandalism Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("Covg_41", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";

                    if (rentalTerms == "Short Term")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Short Term Rental Coverage", LogFileName);
                        if (browser.CheckBoxByIdCheck("Covg_62A", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                if (!(String.IsNullOrWhiteSpace(fungusMold)) && browser.SelectListByIdExists("Covg_35", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi / Mold", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_35", fungusMold, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(screenedCoverage) && browser.SelectListByIdExists("Covg_39J", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screen Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_39J", screenedCoverage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Ordinance or law is skipped for HO-4 forms and whenever a package is chosen. It
                // is also the only setter here that passes "Verify" as well.
                if (!(String.IsNullOrWhiteSpace(ordinanceLaw)) && ho.FormType.Contains("HO-4") == false && browser.SelectListByIdExists("Covg_07"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance Law", LogFileName);
                    if (String.IsNullOrWhiteSpace(package) || package == "None")
                    {
                        if (browser.SelectListByIdSetBySelection("Covg_07", ordinanceLaw, "NoRegEx", "Highlight", "Verify") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
            }

            // This point is reached both after a first full fill-in and on any later call where
            // ISOVisited skipped entry. Hands-free mode presses Next itself; otherwise the user is
            // asked to review the page and press Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                browser.ButtonByIdClick("btnNext");
            }
            else
                infoBox.Update(browser.SafehWnd(), "ISO page complete. Verify Entries and Click Next", LogFileName, true);

            // Once an unhandled site error has been shown, this flag stops further error reads on
            // later passes. The loop then simply waits for the user to fix the page or close the
            // site.
            bool fieldsNotVerified = false;

            // The loop keeps polling while the all-other-perils list is still on screen, which
            // means the page has not advanced. It also exits as soon as either global flag asks to
            // move to the next site or cancel quoting.
            while (browser.SelectListByIdExists("Covg_44N", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (fieldsNotVerified == false)
                {
                    try
                    {
                        // Both spans are read on every pass until an error is accepted. Any
                        // exception while reading or reacting is swallowed by the empty catch, so
                        // the loop continues on the next tick.
                        string error = browser.SpanByClassGetText("errorLbl");
                        string error2 = browser.SpanByClassGetText("errorTxt");

                        if (String.IsNullOrWhiteSpace(error2) == false)
                        {
                            // For messages about underwriting, missing input, lapses,
                            // unavailability or included coverages, the label text is put in front
                            // of the error text. The exact comparisons below then see the combined
                            // string.
                            if (error2.Contains("underwriting") || error2.Contains("Input Required") ||
                                    error2.Contains("lapses") || error2.Contains("Not available")
                                    || error2.Contains("is included"))
                                error2 = error + error2;

                            // Two site errors are fixed automatically. Personal injury is unticked
                            // for rental occupancy, or the BCEG selection is cleared for older
                            // homes. Each fix then presses Next again and adds a note to
                            // pqMessages. fieldsNotVerified stays false, so a new error on the
                            // next pass is still examined.
                            if (error2.Trim() == "Personal Injury Coverage: Not available for rental occupancy. (WS)")
                            {
                                if (browser.CheckBoxByIdUnCheck("Covg_48", "NoRegEx", "Highlight") == "NoPage")
                                    return "Closed Unexpectedly";

                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                browser.ButtonByIdClick("btnNext");

                                pqMessages += "Personal Injury Coverage not available on Rental Occupancy. Quoted without Personal Injury Coverage." + Environment.NewLine;
                            }
                            else if (error2.Trim() == "BCEG: Not available for homes older than 1995 (WS)")
                            {
                                infoBox.Update(browser.SafehWnd(), "Removing BCEG", LogFileName);
                                if (browser.SelectListByIdSetByValue("Covg_11", "", "NoRegEx") == "NoPage")
                                    return "Closed Unexpectedly";

                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                browser.ButtonByIdClick("btnNext");

                                pqMessages += "BCEG: Not available for homes older than 1995 (WS). Quoted without BCEG." + Environment.NewLine;
                            }
                            else
                            {
                                // Any other error is treated as final for this page. In both modes
                                // a zero quote carrying the error text is created.
                                fieldsNotVerified = true;

                                if (handsFree == true)
                                {
                                    infoBox.Update(browser.SafehWnd(), error2, LogFileName);
                                    CreateZeroQuote(error2);

                                    // The result is "Ineligible" when the text contains "not
                                    // eligible", "ineligible" or "Not available", and "Error" for
                                    // anything else. For example, an underwriting message that
                                    // contains neither phrase yields "Error".
                                    if (error2.Contains("not eligible") || error2.Contains("ineligible") || error2.Contains("Not available"))
                                        result = "Ineligible";
                                    else
                                        result = "Error";

                                    // Hands-free mode closes the browser and marks the quote
                                    // invalid. It returns an empty string rather than null, so
                                    // callers can tell this outcome from a normal page change.
                                    browser.Close();

                                    valid = false;
                                    return "";
                                }

                                // Outside hands-free mode the browser stays open. The user is told
                                // to correct the fields or close the site, and the loop keeps
                                // waiting without rereading errors.
                                CreateZeroQuote(error2);
                                infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close site to continue with next quote", LogFileName, true);
                            }
                        }
                    }
                    catch { }
                }
            }

            // Reaching this line means the loop ended because the page changed or a global flag
            // was set. Returning null tells the caller no failure was recorded here.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return null;
        }
    }
}
