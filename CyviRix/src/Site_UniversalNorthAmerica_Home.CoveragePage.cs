/*
 * Fills in a web quoting site's coverage page through a browser automation object, then waits for
 * the page to be left. The first call sets the main limits, state-specific deductibles, the flood
 * endorsement, credits, discounts and optional coverages. Values come from this partial class's
 * fields and from the ho object, and it writes back adjusted amounts, notes in addDesc and
 * pqMessages, and the deductibles read from the page. In hands-free mode it then clicks Next;
 * otherwise the agent finishes the page. Both modes then loop until the AOPDeductible select
 * disappears or quoting is skipped or cancelled, calling CheckError when the site reports it
 * cannot produce a summary.
 */
using CyviRix.Automation;
using static CyviRix.Automation.StringAction;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_UniversalNorthAmerica_Home : WebSitePropertyCarrier
    {
        #region Variables
        #endregion

        #region Methods

        /// <summary>
        /// Every exit returns an empty string, so callers cannot tell from the return value whether
        /// the page was filled or abandoned early. Setter results are compared with "NoPage", and a
        /// match ends the method at once, skipping all later fields and the final wait loop.
        /// </summary>
        private string CoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "Quick Quote Coverage Page", LogFileName);
            browser.BringToFront();
            // The fill-in block runs only on the first call because CoveragePageVisited is set
            // straight away. On a later call the code goes directly to the hands-free read-back or
            // prompt and the wait loop, so entries the agent changed are not overwritten.
            if (!CoveragePageVisited)
            {
                firstRun = false;
                CoveragePageVisited = true;
                // When browser is not an AutomateChrome, the whole chrome block is skipped:
                // limits, deductibles, flood, credits, discounts, fungus and the extended
                // coverages. Ordinance or Law and the steps after it still run.
                var chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    var elems = chrome.FindElementsByXPath("//div[@id=\"CoverageALimitContainer\"]");
                    // && binds tighter than ||, so this reads as (container present and displayed)
                    // or (TX and a DP form). For example, a TX DP risk sets Coverage A even when
                    // the container lookup returns nothing.
                    if (elems.Count > 0 && elems[0].Displayed || ho.State == "TX" && ho.FormType.Contains("DP"))
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit (Coverage A)", LogFileName);
                        // TextBoxByIdSetValue is given "FireJQChg", as most setters in this method
                        // are, so the site's own change handling runs after the value is entered.
                        if (("NoPage" == browser.TextBoxByIdSetValue("CoverageALimit", coverageA, Highlight, "FireJQChg")))
                            return "";
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property (Coverage C)", LogFileName);

                    // Coverage C is set with no visibility check, unlike A and B, so every form
                    // handled here is expected to show CoverageCLimit.
                    if ("NoPage" == browser.TextBoxByIdSetValue("CoverageCLimit", coverageC, Highlight, "FireJQChg"))
                        return "";
                    CF.WaitUsingTicks(1);

                    elems = chrome.FindElementsByXPath("//div[@id=\"CoverageBLimitContainer\"]");
                    // Any exception from the Coverage B lookup or the disabled check is swallowed,
                    // so the page fill continues without Coverage B. A "NoPage" result inside the
                    // try still ends the method.
                    try
                    {
                        if (elems.Count > 0 && elems[0].Displayed && !browser.TextBoxByIdIsDisabled("CoverageBLimit"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Other Structures (Coverage B)", LogFileName);
                            if (("NoPage" == browser.TextBoxByIdSetValue("CoverageBLimit", coverageB, Highlight, "FireJQChg")))
                                return "";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    catch { }

                    // Non-DP forms take the liability limit from the CoverageELimit select and DP
                    // forms from CoverageLLimit. Both are fed the same coverageE value.
                    if (!ho.FormType.Contains("DP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName);

                        if ("NoPage" == browser.SelectListByIdSetBySelection("CoverageELimit", coverageE, Highlight, "FireJQChg"))
                            return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName);

                        if ("NoPage" == browser.SelectListByIdSetBySelection("CoverageLLimit", coverageE, Highlight, "FireJQChg"))
                            return "";
                    }

                    // Medical payments are entered only for TX. As with liability, coverageF goes
                    // to CoverageFLimit on non-DP forms and to CoverageMLimit on DP forms.
                    if (ho.State == "TX")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                        if (!ho.FormType.Contains("DP"))
                        {
                            if ("NoPage" == browser.SelectListByIdSetBySelection("CoverageFLimit", coverageF, Highlight, "FireJQChg"))
                                return "";
                        }
                        else
                        {
                            if ("NoPage" == browser.SelectListByIdSetBySelection("CoverageMLimit", coverageF, Highlight, "FireJQChg"))
                                return "";
                        }
                    }

                    CF.WaitUsingTicks(1);
                    // FL, SC and all other states each handle the deductibles in their own way,
                    // and each sets AOPDeductible before any hurricane or named storm select.
                    if (ho.State == "FL")
                    {
                        // HO-4 forms skip the option check, so hurricaneDeductible keeps whatever
                        // value it already holds.
                        if (!ho.FormType.Contains("HO-4"))
                        {
                            List<string> temp = browser.SelectListByIdGetAllSelectionsReturnList("HurricaneDeductible");
                            // The check only fires when the hurricane select offers exactly two
                            // options and the second is "Excluded". For example, ["…", "Excluded"]
                            // forces hurricaneDeductible to "Excluded", while a list of three
                            // options leaves it unchanged.
                            if (temp.Count == 2)
                            {
                                if (temp[1] == "Excluded")
                                {
                                    // The "Wind Excluded by Carrier" note is added only when the
                                    // request did not already ask for the wind/hail exclusion.
                                    // hurricaneDeductible is overwritten either way.
                                    if(excludeWind != "WindHailExclusion_Yes")
                                        addDesc += " Wind Excluded by Carrier";
                                    hurricaneDeductible = "Excluded";
                                }
                            }
                        }
                        // The AOP deductible is entered after the option list was read and before
                        // the hurricane select is set.
                        infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);

                        if ("NoPage" == browser.SelectListByIdSetBySelection("AOPDeductible", allOtherPerils, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                        if ("NoPage" == browser.SelectListByIdSetBySelection("HurricaneDeductible", hurricaneDeductible, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }
                    else if (ho.State == "SC")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting All Peril Deductible", LogFileName);
                        if ("NoPage" == browser.SelectListByIdSetBySelection("AOPDeductible", allOtherPerils, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);

                        // "Excl" is rewritten to the site's "Excluded" text only when that option
                        // is present, and the windHailDeductible field itself is changed, so later
                        // reads of it see "Excluded". If the option is missing, "Excl" is passed
                        // through unchanged.
                        if (windHailDeductible == "Excl")
                        {
                            List<string> codes = browser.SelectListByIdGetAllSelectionsReturnList("HurricaneDeductible");
                            if (codes.Contains("Excluded"))
                                windHailDeductible = "Excluded";
                        }

                        infoBox.Update(browser.SafehWnd(), "Selecting Named Storm Deductible", LogFileName);
                        if ("NoPage" == browser.SelectListByIdSetBySelection("HurricaneDeductible", windHailDeductible, Highlight, "FireJQChg"))
                            return "";
                    }
                    else
                    {
                        // For other states, forms whose type contains "HO" put the combined
                        // TXdeductible value into AOPDeductible. The wait after it is longer, at
                        // two ticks, before the page is checked for the hurricane select.
                        if(ho.FormType.Contains("HO"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting All Other Wind/Hail and All Other Peril Deductible ", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("AOPDeductible", TXdeductible, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(2);
                            elems = chrome.FindElementsByXPath("//div[@id=\"ConstructionTypeSecondFloorContainer\"]");
                            // The named storm deductible is set only when the HurricaneDeductible
                            // select exists and the second-floor construction container is
                            // displayed. Both conditions must hold.
                            if (browser.SelectListByIdExists("HurricaneDeductible") && elems.Count > 0 && elems[0].Displayed)
                            {
                                // Only three values can reach the site: "Excl" maps to "Excluded",
                                // "5%" stays "5%", and anything else, such as "10%" or an empty
                                // string, becomes "2%".
                                string tempWH = windHailDeductible == "Excl" ? "Excluded"
                                    : windHailDeductible == "5%" ? "5%" : "2%";
                                infoBox.Update(browser.SafehWnd(), "Setting Named Storm Deductible ", LogFileName);
                                if ("NoPage" == browser.SelectListByIdSetBySelection("HurricaneDeductible", tempWH, Highlight, "FireJQChg"))
                                    return "";
                                CF.WaitUsingTicks(1);
                            }
                        }
                        else
                        {
                            // Forms without "HO" in the type set the AOP deductible and the peril
                            // type only when their containers are displayed, so a missing
                            // container skips that entry silently.
                            elems = chrome.FindElementsByXPath("//div[@id=\"AOPDeductibleContainer\"]");
                            if (elems.Count > 0 && elems[0].Displayed)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting All Peril Deductible", LogFileName);
                                if ("NoPage" == browser.SelectListByIdSetBySelection("AOPDeductible", allOtherPerils, Highlight, "FireJQChg"))
                                    return "";
                                CF.WaitUsingTicks(1);
                            }

                            elems = chrome.FindElementsByXPath("//div[@id=\"SelectPerilTypeContainer\"]");
                            if (elems.Count > 0 && elems[0].Displayed)
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Type of Peril", LogFileName);
                                if ("NoPage" == browser.SelectListByIdSetBySelection("SelectPerilType", perilType, Highlight, "FireJQChg"))
                                    return "";
                            }
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Protective Device Credit", LogFileName);
                    // protectiveDeviceCreditId is an element id, which is clicked as given.
                    // Whether it contains "Yes" decides later whether the device details are
                    // filled in.
                    if ("NoPage" == browser.RadioButtonByIdClick(protectiveDeviceCreditId, Highlight, "FireJQChg"))
                        return "";
                    CF.WaitUsingTicks(3);

                    elems = chrome.FindElementsByXPath("//div[@id=\"MatureHomeownerDiscountContainer\"]");
                    // Only the Yes radio is ever clicked here. When seniorDiscount is false, the
                    // site's current choice is left as it is.
                    if (seniorDiscount && elems.Count > 0 && elems[0].Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Senior Discount", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick("MatureHomeownerDiscount_Yes", Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(0.5);
                    }

                    // A blank floodCoverageId skips flood entirely, without adding any of the
                    // notes below.
                    if (!string.IsNullOrWhiteSpace(floodCoverageId))
                    {
                        // Flood endorsement is available.
                        if (browser.DivByIdIsVisible("FloodCoverageSuperContainer"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(floodCoverageId, Highlight))
                                return "";
                            CF.WaitUsingTicks(1);

                            // Occasionally, the flood coverage amount will not show immediately
                            // so waiting up to 10 seconds for the page to be ready for the next entry.
                            DateTime start = DateTime.Now;
                            // The loop also ends when the agent moves to the next site or cancels.
                            // After the 10-second limit the code carries on and sets the select
                            // anyway.
                            while (!browser.DivByIdIsVisible("FloodCoverageTypeContainer") && CF.ElapsedTime(start) < 10
                                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage Type", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("FloodCoverageType", floodCoverageType, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            // Flood Building Coverage can't be greater than Coverage A.  Changing the building coverage to Coverage A when necessary.
                            if (CF.IsCovAmount1LessThanCovAmount2(coverageA, buildingCoverage))
                            {
                                // The cap changes the buildingCoverage field itself, not just the
                                // value sent to the page. For example, when
                                // CF.IsCovAmount1LessThanCovAmount2(coverageA, buildingCoverage)
                                // is true, buildingCoverage becomes coverageA and a note is added
                                // to pqMessages.
                                buildingCoverage = coverageA;
                                pqMessages += "Flood Building Coverage cannot be greater than Home Dwelling coverage.  " +
                                    "Building Coverage set to " + coverageA + " for flood endorsement.\r\n\r\n";
                            }

                            // Occasionally, the flood coverage amount will not show immediately
                            // so waiting up to 10 seconds for the page to be ready for the next entry.
                            start = DateTime.Now;
                            // A second wait, because the building limit box can lag behind the
                            // coverage type selection in the same way.
                            while (!browser.DivByIdIsVisible("FloodCoverageCoverageALimitContainer") && CF.ElapsedTime(start) < 10
                                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Dwelling Limit", LogFileName);
                            if ("NoPage" == browser.TextBoxByIdSetValue("FloodCoverageCoverageALimit", buildingCoverage, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            // Flood Contents Coverage can't be greater than Coverage C.  Changing the contents coverage to Coverage C when necessary.
                            if (CF.IsCovAmount1LessThanCovAmount2(coverageC, contentsCoverage))
                            {
                                // Mirrors the building cap: contentsCoverage is replaced by
                                // coverageC, and a note is added, whenever
                                // CF.IsCovAmount1LessThanCovAmount2(coverageC, contentsCoverage)
                                // is true.
                                contentsCoverage = coverageC;
                                pqMessages += "Flood Contents Coverage cannot be greater than Home Personal Property coverage.  " +
                                    "Contents Coverage set to " + coverageC + " for flood endorsement.\r\n\r\n";
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Personal Property", LogFileName);
                            if ("NoPage" == browser.TextBoxByIdSetValue("FloodCoverageCoverageCLimit", contentsCoverage, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Additional Living Expenses", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("FloodCoverageCoverageDLimit", floodLivingExpenses, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("FloodCoverageDeductible", floodDeductible, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Carrier Type", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("FloodCoverageCurrentInsuranceCompany", floodCarrierType, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Basement", LogFileName);
                            // The four flood questions below use NoRegEx and pass no "FireJQChg",
                            // and no wait is made between them.
                            if ("NoPage" == browser.RadioButtonByIdClick(basementId, NoRegEx, Highlight))
                                return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Barrier Island", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(barrierIslandId, NoRegEx, Highlight))
                                return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Non-participating community or CBRA Zone", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(nonParticipatingCommunityOrCBRAId, NoRegEx, Highlight))
                                return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Flood Loss", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(floodLossId, NoRegEx, Highlight))
                                return "";
                        }
                        else
                        {
                            // Reached when a flood id was supplied but the flood super container
                            // is hidden. The quote continues, and both the description and the
                            // message list record that flood is missing.
                            addDesc += "No Flood Endorsement on quote.";
                            pqMessages += "Flood Endorsement not available in this area.\r\n";
                        }
                    }

                    // Device details are entered only when the credit radio chosen above was a Yes
                    // id.
                    if (protectiveDeviceCreditId.Contains("Yes"))
                    {
                        // TX DP forms take a single sprinkler radio, and SC takes one combination
                        // select fed protectiveDevice. Every other state uses separate burglar,
                        // fire and sprinkler selects.
                        if (ho.State == "TX" && ho.FormType.Contains("DP"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(sprinklerSystemRadioId, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);
                        }
                        else if (ho.State == "SC")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Protective Device", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("ProtectiveDeviceCreditCombination", protectiveDevice, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            // DP forms skip the burglar select, and the fire select is set for
                            // both form kinds. The sprinkler select is set only if the page has
                            // one.
                            if(!ho.FormType.Contains("DP"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Burglar Protection", LogFileName);
                                if ("NoPage" == browser.SelectListByIdSetBySelection("ProtectiveDeviceCreditCombination", burglarAlarm,Highlight,"FireJQChg"))
                                    return "";
                                CF.WaitUsingTicks(1);
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Fire Protection", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("ProtectiveDeviceCreditFire", fireAlarm,Highlight,"FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(1);

                            if (browser.SelectListByIdExists("ProtectiveDeviceCreditSprinkler"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);
                                if ("NoPage" == browser.SelectListByIdSetBySelection("ProtectiveDeviceCreditSprinkler", sprinklerSystem,Highlight,"FireJQChg"))
                                    return "";
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }

                    // Accredited Builders
                    elems = chrome.FindElementsByXPath("//div[@id=\"PreferredBuilderCreditContainer\"]");
                    // The builder credit radio is clicked only when its container is displayed. A
                    // builder name is added only for a Yes id.
                    if (elems.Count > 0 && elems[0].Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Preferred Builder Credit", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick(accreditedBuilderId, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                        if (accreditedBuilderId.Contains("Yes"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Preferred Builder Name", LogFileName);
                            // SC matches the builder through SelectListByIdSetBySelection, while
                            // other states use SelectListByIdSetByValue. So accreditedBuilderName
                            // must fit the matching method for the state.
                            if (ho.State == "SC")
                            {
                                if ("NoPage" == browser.SelectListByIdSetBySelection("PreferredBuilder", accreditedBuilderName, Highlight, "FireJQChg"))
                                    return "";
                            }
                            else
                            {
                                if ("NoPage" == browser.SelectListByIdSetByValue("PreferredBuilder", accreditedBuilderName, Highlight, "FireJQChg"))
                                    return "";
                            }
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Secured Community
                    if (!browser.RadioButtonByIdIsDisabled("GatedCommunity_No"))
                    {
                        // An empty answer is resolved once and then stored in securedCommunity, so
                        // later runs reuse it.
                        if (string.IsNullOrWhiteSpace(securedCommunity))
                        {
                            // Hands-free mode cannot prompt, so it defaults to the No radio id.
                            if (handsFree)
                            {
                                securedCommunity = "GatedCommunity_No";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Select if risk is in a Gated Community?", LogFileName);
                                // The dialog is modal and topmost and defaults to "Yes". Any text
                                // other than "Yes", including a cleared box, is taken as No.
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                CB.txtMessage.Text = "Please Select if risk is in a Gated Community?";
                                CB.cboComboBox.DataSource = yesNoList;
                                CB.cboComboBox.SelectedItem = "Yes";
                                CB.lblEntry.Text = "Gated Community";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                if (CB.cboComboBox.Text == "Yes")
                                {
                                    securedCommunity = "GatedCommunity_Yes";
                                }
                                else
                                    securedCommunity = "GatedCommunity_No";
                                // CB is released after the answer is read, so no dialog instance
                                // outlives this step.
                                CB = null;
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Secured Community or" +
                            " Professional Management Firm", LogFileName);

                        if ("NoPage" == browser.RadioButtonByIdClick(securedCommunity, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }
                    // Hail Resistant Roof Credit
                    elems = chrome.FindElementsByXPath("//div[@id=\"HailResistantRoofCreditContainer\"]");
                    // Same precedence as the Coverage A check: TX DP forms click
                    // hailResistantRoofCredit even when the container is not found.
                    if (elems.Count > 0 && elems[0].Displayed || ho.State == "TX" && ho.FormType.Contains("DP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof Credit", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick(hailResistantRoofCredit, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }

                    // The checkbox is clicked only when it is unchecked, because clicking a
                    // checked box would toggle it off and hide the optional coverages set below.
                    if (!browser.RadioButtonByIdChecked("allCoveragesCheckbox", NoRegEx))
                    {
                        infoBox.Update(browser.SafehWnd(), "Showing All Optional Coverages", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick("allCoveragesCheckbox", NoRegEx, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }

                    // Only No is entered, and only when ho.EquipmentBreakdown is false. When it is
                    // true, the site's current setting is kept.
                    if (!ho.EquipmentBreakdown && !browser.RadioButtonByIdIsDisabled("EquipmentBreakdown_No"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick("EquipmentBreakdown_No", Highlight, "FireJQChg"))
                            return "";
                    }

                    // DP-1 forms skip replacement cost entirely.
                    if (!ho.FormType.Contains("DP-1"))
                    {
                        if (!browser.RadioButtonByIdIsDisabled(replacementCost))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost...waiting for site to load", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(replacementCost, Highlight, NoRegEx, "Change"))
                                return "";
                        }
                        // The five-tick wait runs even when the radio was disabled and not
                        // clicked.
                        CF.WaitUsingTicks(5);

                        // One retry only: if the radio is still enabled and unchecked after the
                        // wait, it is clicked once more. There is no further check after the
                        // retry.
                        if (!browser.RadioButtonByIdIsDisabled(replacementCost)
                            && !browser.RadioButtonByIdChecked(replacementCost, NoRegEx))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost Again...waiting for site to load", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(replacementCost, Highlight, NoRegEx, "Change"))
                                return "";
                            CF.WaitUsingTicks(5);
                        }
                    }

                    // ---------------------------------------------------------------  covered loss / extended ----------

                    if (!browser.RadioButtonByIdIsDisabled(fungusMoldCoverage) 
                        && browser.RadioButtonByIdExists(fungusMoldCoverage))
                    {
                        // The coverage radio is clicked only when it is both enabled and present.
                        infoBox.Update(browser.SafehWnd(), "Setting Fungus / Mold Coverage", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick(fungusMoldCoverage, Highlight, "Change"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }
                    // The amount depends only on the Yes id and on the select existing, not on
                    // whether the radio above was actually clicked.
                    if (fungusMoldCoverage.Contains("Yes") && browser.SelectListByIdExists("FungiIncreasedAmountCoverageLimit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fungus / Mold Coverage Amount", LogFileName);
                        if ("NoPage" == browser.SelectListByIdSetBySelection("FungiIncreasedAmountCoverageLimit", fungusMold, Highlight, "FireJQChg"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }

                    // ------------------------------------------------ extended coverages 
                    if (!ho.FormType.Contains("DP"))
                    {
                        // Identity theft is clicked without a disabled check, unlike the extended
                        // coverages that follow.
                        infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName);
                        if ("NoPage" == browser.RadioButtonByIdClick(identityTheft, Highlight, "Change"))
                            return "";
                        CF.WaitUsingTicks(1);

                        if (!browser.RadioButtonByIdIsDisabled(personalPropertyExclusion))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Property Exclusion", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(personalPropertyExclusion, Highlight, "Change"))
                                return "";
                            CF.WaitUsingTicks(1);
                        }

                        if (!browser.RadioButtonByIdIsDisabled(personalInjury))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(personalInjury, Highlight, "Change"))
                                return "";
                            CF.WaitUsingTicks(1);
                        }

                        if (!browser.RadioButtonByIdIsDisabled(animalLiability))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                            if ("NoPage" == browser.RadioButtonByIdClick(animalLiability, Highlight, "Change"))
                                    return "";
                            CF.WaitUsingTicks(1);
                        }

                        // The amount step needs both ho.DogLiability and the limit select. The
                        // dialog appears only when no amount was supplied.
                        if (ho.DogLiability && browser.SelectListByIdExists("AnimalLiabilityLimit"))
                        {
                            if (string.IsNullOrWhiteSpace(dogLiabilityAmount))
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Amount of Animal Liability Coverage", LogFileName);
                                SetCoordinates();
                                // The dialog lists the options read from the site's own
                                // AnimalLiabilityLimit select, so the answer should match an
                                // option text. "$100,000" is preselected only if it is among them.
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Amount of Animal Liability Coverage:";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("AnimalLiabilityLimit");
                                CB.cboComboBox.SelectedItem = "$100,000";
                                CB.lblEntry.Text = "Animal Liability:";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                // The answer is kept in dogLiabilityAmount, so the agent is asked
                                // once per quote.
                                dogLiabilityAmount = CB.cboComboBox.Text;
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    // With "always use" ticked, the answer is saved as a carrier
                                    // default for this agency user. Id reuses an existing default
                                    // of the same name, so it is updated; when there is none, Id
                                    // is 0.
                                    var temp = new List<CarrierDefault>();
                                    temp.Add(new CarrierDefault()
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "UniversalNADogLiabilityAmount",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalNADogLiabilityAmount")?.Id ?? 0
                                    });
                                    QRFrontDoorClient.SaveCarrierDefaults(temp);
                                }
                                CB = null;
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Coverage Amount", LogFileName);
                            if ("NoPage" == browser.SelectListByIdSetBySelection("AnimalLiabilityLimit", dogLiabilityAmount, Highlight, "FireJQChg"))
                                return "";
                            CF.WaitUsingTicks(2);

                            // Breed is matched by value and description by text. Each is entered
                            // only when its container is displayed after the limit was set.
                            elems = chrome.FindElementsByXPath("//div[@id=\"AnimalLiabilityBreedContainer\"]");
                            if (elems.Count > 0 && elems[0].Displayed)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Breed", LogFileName);
                                if ("NoPage" == browser.SelectListByIdSetByValue("AnimalLiabilityBreed", animalLiabilityBreed, Highlight, "FireJQChg"))
                                    return "";
                                CF.WaitUsingTicks(1);
                            }

                            elems = chrome.FindElementsByXPath("//div[@id=\"AnimalLiabilityDescriptionContainer\"]");
                            if (elems.Count > 0 && elems[0].Displayed)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Desc", LogFileName);
                                if ("NoPage" == browser.TextBoxByIdSetValue("AnimalLiabilityDescription", animalLiabilityDesc, Highlight, "FireJQChg"))
                                    return "";
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }

                // From here on, each step runs even when browser is not an AutomateChrome.
                if (!browser.RadioButtonByIdIsDisabled(ordinanceLaw))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(ordinanceLaw, Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                }

                // Unit owners special coverage is entered only for HO-6 forms, and only as Yes.
                if (ho.FormType.Contains("HO-6") && !browser.RadioButtonByIdIsDisabled("UnitOwnersCoverageASpecial_Yes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Coverage A", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick("UnitOwnersCoverageASpecial_Yes", Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                }

                if (!browser.RadioButtonByIdIsDisabled(increaseReplacementCostOnDwelling))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increase Coverage A", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(increaseReplacementCostOnDwelling, Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                }

                if (!browser.RadioButtonByIdIsDisabled(screenedCoverage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure / Carport", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(screenedCoverage, Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                    // The screened enclosure amount is set only when the chosen radio id contains
                    // "Yes". It uses both the "FireJQChg" and "Change" events.
                    if (screenedCoverage.Contains("Yes"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure / Carport Amount", LogFileName);
                        if ("NoPage" == browser.SelectListByIdSetBySelection("LimitedScreenEnclosureLimit", screenedCoverageAmount, Highlight, "FireJQChg", "Change"))
                            return "";
                        CF.WaitUsingTicks(1);
                    }
                }

                if (!browser.RadioButtonByIdIsDisabled(sinkhole))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(sinkhole, Highlight, "Change"))
                        return "";
                }

                // Loss Assessment
                // Added selection for LossAssessmentLiabilityLimit, because loss assessment amount wasn't selecting now.
                if (!browser.RadioButtonByIdIsDisabled(lossAssessment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(lossAssessment, Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                    // Waits for the page to finish loading. A Yes choice gets two extra ticks
                    // because an amount select is expected to appear.
                    browser.WaitForComplete(10);
                    if (lossAssessment.Contains("Yes"))
                        CF.WaitUsingTicks(2);
                }
                // The amount select is chosen in priority order: LossAssessmentLiabilityLimit if
                // present and visible, then LossAssessmentLimit if present and visible, otherwise
                // LossAssLiabLimitGolfCartPhysDamageGEN. This choice is made even when the loss
                // assessment radio was disabled.
                string selectListCarrierMethodIdToUse = "";
                if (browser.SelectListByIdExists("LossAssessmentLiabilityLimit") && browser.SelectListByIdIsVisible("LossAssessmentLiabilityLimit"))
                    selectListCarrierMethodIdToUse = "LossAssessmentLiabilityLimit";
                else if (browser.SelectListByIdExists("LossAssessmentLimit") && browser.SelectListByIdIsVisible("LossAssessmentLimit"))
                    selectListCarrierMethodIdToUse = "LossAssessmentLimit";
                else
                    selectListCarrierMethodIdToUse = "LossAssLiabLimitGolfCartPhysDamageGEN";
                // The fallback id is used only if it exists, so a page with none of the three
                // selects skips the amount.
                if (lossAssessment.Contains("Yes") && browser.SelectListByIdExists(selectListCarrierMethodIdToUse))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Amount", LogFileName);
                    if ("NoPage" == browser.SelectListByIdSetBySelection(selectListCarrierMethodIdToUse, lossAssessmentAmount, Highlight, "FireJQChg", "Change"))
                        return "";
                    // If the select still shows no selection, the amount is tried once more as
                    // CF.GetNumbersOnly(lossAssessmentAmount). There is no check after this second
                    // attempt.
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(selectListCarrierMethodIdToUse)))
                    {
                        if ("NoPage" == browser.SelectListByIdSetBySelection(
                            selectListCarrierMethodIdToUse, CF.GetNumbersOnly(lossAssessmentAmount), Highlight, "FireJQChg", "Change"))
                            return "";
                    }
                    CF.WaitUsingTicks(1);
                }

                if (!browser.RadioButtonByIdIsDisabled(waterBackup))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(waterBackup, Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                    // The water backup amount select is set only when it exists after the radio
                    // was clicked.
                    if (browser.SelectListByIdExists("WaterBackupSumpOverflowLimit"))
                    {
                        if ("NoPage" == browser.SelectListByIdSetBySelection("WaterBackupSumpOverflowLimit", waterBackupAmount, Highlight, "FireJQChg", "Change"))
                            return "";
                    }
                }

                if (!browser.RadioButtonByIdIsDisabled(refrigeratedContents))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Contents", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick(refrigeratedContents, Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                }

                // Residential glass is only ever set to No, whenever that radio is enabled.
                if (!browser.RadioButtonByIdIsDisabled("ResidentialGlassCoverage_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Residential Glass", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick("ResidentialGlassCoverage_No", Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                }

                // The check looks at the No radio being enabled but clicks the Yes radio.
                // Earthquake is skipped when CF.GetNumbersOnly(ho.EarthquakeDeductible) returns
                // "0".
                if (!browser.RadioButtonByIdIsDisabled("EarthquakeCoverage_No") && CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                    if ("NoPage" == browser.RadioButtonByIdClick("EarthquakeCoverage_Yes", Highlight, "Change"))
                        return "";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName);
                    if ("NoPage" == browser.SelectListByIdSetBySelection("EarthquakeCoverageDeductible", ho.EarthquakeDeductible, Highlight, "FireJQChg", "Change"))
                        return "";
                }
            }

            // This part runs on every call, first or not. Hands-free mode records the page's
            // deductibles and clicks Next, while manual mode only tells the agent to finish.
            if (handsFree)
            {
                if (browser.SelectListByIdExists("HurricaneDeductible"))
                {
                    hurrDeductPQ = browser.SelectListByIdGetSelection("HurricaneDeductible");
                    // An "Excluded" selection is stored as the literal text. Any other selection
                    // is reduced by CF.GetNumbersOnlyOrReturnEmpty.
                    if (hurrDeductPQ != "Excluded")
                    {
                        hurrDeductPQ = CF.GetNumbersOnlyOrReturnEmpty(hurrDeductPQ);
                    } 
                }
                
                // The TX AOP select is parsed only while either stored value is blank. For a
                // selection "2%/1%", windHailDeductPQ becomes "2%" and allOtherPerilsPQ becomes
                // "1%".
                if (ho.State == "TX" && (string.IsNullOrWhiteSpace(windHailDeductPQ)
                    || string.IsNullOrWhiteSpace(allOtherPerilsPQ)))
                {
                    try
                    {
                        windHailDeductPQ = browser.SelectListByIdGetSelection("AOPDeductible");
                        // allOtherPerilsPQ has to be taken before windHailDeductPQ is cut down,
                        // because both come from the same string. With no "/", IndexOf gives -1,
                        // so allOtherPerilsPQ gets the whole text, and the second Substring
                        // throws, leaving windHailDeductPQ holding the whole text too.
                        allOtherPerilsPQ = windHailDeductPQ.Substring(windHailDeductPQ.IndexOf("/") + 1);
                        windHailDeductPQ = windHailDeductPQ.Substring(0, windHailDeductPQ.IndexOf("/"));
                    }
                    catch
                    { }
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if ("NoPage" == browser.ButtonByIdClick("btnNext", Highlight))
                    return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverage Page Complete.  Verify Entries and Click Next", LogFileName, true);
            }


            // The AOPDeductible select shows that the coverage page is still loaded. The loop ends
            // when it disappears, or when the agent skips or cancels.
            while (browser.SelectListByIdExists("AOPDeductible") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // CheckError runs on each pass while the text is shown. In manual mode this
                // repeats the message until the agent corrects the page or closes the site.
                if (browser.DivByTextExists("Request for Summary cannot be completed. ", UseRegEx))
                {
                    CheckError();
                }
                if (browser.SelectListByIdExists("HurricaneDeductible"))
                {
                    string tempText = browser.SelectListByIdGetSelection("HurricaneDeductible");
                    if (!string.IsNullOrWhiteSpace(tempText))
                    {
                        // Unlike the hands-free read, an "Excluded" selection or an empty one here
                        // leaves hurrDeductPQ unchanged. Otherwise it keeps being refreshed, so
                        // agent changes are picked up.
                        if (tempText != "Excluded")
                        {
                            hurrDeductPQ = CF.GetNumbersOnlyOrReturnEmpty(tempText);
                        }
                    }
                }

                // Same split as before leaving, repeated so that a manual agent's AOP choice is
                // captured. Once both values are filled, the parse stops.
                if (ho.State == "TX" && (string.IsNullOrWhiteSpace(windHailDeductPQ)
                   || string.IsNullOrWhiteSpace(allOtherPerilsPQ)))
                {
                    try
                    {
                        windHailDeductPQ = browser.SelectListByIdGetSelection("AOPDeductible");
                        allOtherPerilsPQ = windHailDeductPQ.Substring(windHailDeductPQ.IndexOf("/") + 1);
                        windHailDeductPQ = windHailDeductPQ.Substring(0, windHailDeductPQ.IndexOf("/"));
                    }
                    catch
                    { }
                }
            }
            // Reached after the page is left or quoting is interrupted. As at every other exit,
            // the result is an empty string.
            return "";
        }

        /// <summary>
        /// The coverage page shows "Request for Summary cannot be completed." when the site will
        /// not rate the risk as entered. Hands-free records a zero quote and closes the site, which
        /// ends the caller's wait; otherwise the agent is asked to correct it.
        /// </summary>
        private void CheckError()
        {
            string message = "Request for Summary cannot be completed.";
            // In hands-free mode the zero quote is recorded, result and valid are marked, and only
            // then is the browser closed. The caller's loop then sees the AOPDeductible select
            // gone.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), message, LogFileName);
                CreateZeroQuote(message);
                // These are shared fields, so once CheckError has run in hands-free mode, this
                // quote is left marked as failed.
                result = "Error";
                valid = false;
                browser.Close();
            }
            else
                infoBox.Update(browser.SafehWnd(), message + " Correct errors or close site to continue with next quote.", LogFileName, true);
        }
    }
    #endregion
}
