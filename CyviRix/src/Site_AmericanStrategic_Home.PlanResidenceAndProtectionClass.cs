/*
 * Fills an insurance quote site's plan-and-residence page and two later pages through the shared
 * browser wrapper, using the client and home records. PlanAndResidenceType enters name and
 * address, picks a plan label from the state and form type, and ticks eligibility boxes. It then
 * clicks Next in hands-free mode or waits for the user, and polls the validation summary to fix
 * wind, territory or protection class, or to record a zero quote and close the browser.
 * ProtectionClass and SelectPlan2 each set their own lists and then wait until a page element goes
 * away. All three share class fields such as planType, planTypeId, pc, excludeWind, result, valid
 * and addDesc.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Windows.Forms;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// The page is filled only on the first call, so a later call just logs and returns null.
        /// Returns "Closed Unexpectedly" as soon as any setter reports "NoPage". Returns an empty
        /// string after it has recorded a zero quote, set result, closed the browser and cleared
        /// valid. Returns null when the page was left normally or had already been visited.
        /// </summary>
        private string PlanAndResidenceType()
        {
            infoBox.Update(browser.SafehWnd(), "Plan and Residence Page", LogFileName);
            if (!PlanAndResidenceTypeVisited)
            {
                // The flag is set before any field is touched, so even a run that returns early
                // counts as visited and the fields are not entered again on re-entry.
                PlanAndResidenceTypeVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // Every setter in this method follows one pattern: a "NoPage" reply ends the
                // method with "Closed Unexpectedly", and any other reply is not checked.
                if (browser.TextBoxByIdSetValue("txtFirstName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtLastName", client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                // The initial is sent only when the middle name has non-blank text. Substring(0,
                // 1) takes its first character, so "Anne" sends "A".
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtMiddleInitial", client.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("txtAddress1", ho.Address, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                // Unlike the middle initial, the second address line is sent without a blank
                // check.
                if (browser.TextBoxByIdSetValue("txtAddress2", ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("txtCity", ho.City, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetByValue("ddlStateList", ho.State, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("txtZipCode", ho.Zip, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                // The plan options are read once, after the state is set. Every IsPlanAvailable
                // check below tests against this one list.
                var availablePlansList = browser.SelectListByIdGetAllSelectionsReturnList("ddlAvailablePlans");

                // The field is cleared so that a state or form type with no matching case leaves
                // it blank. The check after the switch treats a blank value as no plan.
                planType = "";
                // The choice is keyed on the upper-cased state and the abbreviation from
                // HO.GetFormTypeAbbreviation. The chosen label is later picked by its option text,
                // so it must match exactly. Only four states have cases, and any other state
                // leaves planType empty.
                switch (ho.State.ToUpper())
                {
                    case "FL":
                        switch (HO.GetFormTypeAbbreviation(ho.FormType))
                        {
                            case "HO3":
                                // For these forms, the label tied to the current company is tried
                                // first and the other label is the fallback. Taking the fallback
                                // appends a note to addDesc. If neither label is in the list,
                                // planType stays empty.
                                if (company == Company.AmericanStrategic)
                                {
                                    if (IsPlanAvailable("[FL] HO3 - ASI Preferred", availablePlansList))
                                        planType = "[FL] HO3 - ASI Preferred";
                                    else if (IsPlanAvailable("[FL] HO3 - Ark Royal Insurance Company", availablePlansList))
                                    {
                                        addDesc += "ASI Not available for HO3, quoted with Ark Royal. ";
                                        planType = "[FL] HO3 - Ark Royal Insurance Company";
                                    }
                                }
                                else
                                {
                                    if (IsPlanAvailable("[FL] HO3 - Ark Royal Insurance Company", availablePlansList))
                                        planType = "[FL] HO3 - Ark Royal Insurance Company";
                                    else if (IsPlanAvailable("[FL] HO3 - ASI Preferred", availablePlansList))
                                    {
                                        addDesc += "Ark Royal Not available for HO3, quoted with ASI. ";
                                        planType = "[FL] HO3 - ASI Preferred";
                                    }
                                }
                                break;
                            case "HO4":
                                // HO4 and HO8 in this state are set without consulting the
                                // available list.
                                planType = "[FL] HO4 - ASI Preferred";
                                break;
                            case "HO6":
                                if (company == Company.AmericanStrategic)
                                {
                                    if (IsPlanAvailable("[FL] HO6 - ASI Preferred", availablePlansList))
                                        planType = "[FL] HO6 - ASI Preferred";
                                    else if (IsPlanAvailable("[FL] HO6 - Ark Royal Insurance Company", availablePlansList))
                                    {
                                        addDesc += "ASI Not available for HO6, quoted with Ark Royal. ";
                                        planType = "[FL] HO6 - Ark Royal Insurance Company";
                                    }
                                }
                                else
                                {
                                    if (IsPlanAvailable("[FL] HO6 - Ark Royal Insurance Company", availablePlansList))
                                        planType = "[FL] HO6 - Ark Royal Insurance Company";
                                    else if (IsPlanAvailable("[FL] HO6 - ASI Preferred", availablePlansList))
                                    {
                                        addDesc += "Ark Royal Not available for HO6, quoted with ASI. ";
                                        planType = "[FL] HO6 - ASI Preferred";
                                    }
                                }
                                break;
                            case "HO8":
                                planType = "[FL] HO8 - ASI Preferred";
                                break;
                            case "DP3":
                                // When company matches and the first DP3 label is missing, the
                                // second label is taken without an availability check. On this
                                // branch planType therefore never stays empty.
                                if (company == Company.AmericanStrategic)
                                {
                                    if (IsPlanAvailable("[FL] DP3 - ASI Preferred", availablePlansList))
                                        planType = "[FL] DP3 - ASI Preferred";
                                    else
                                    {
                                        addDesc += "ASI Not available for DP3, quoted with Ark Royal. ";
                                        planType = "[FL] DP3 - Ark Royal Insurance Company";
                                    }
                                }
                                else
                                {
                                    if (IsPlanAvailable("[FL] DP3 - Ark Royal Insurance Company", availablePlansList))
                                        planType = "[FL] DP3 - Ark Royal Insurance Company";
                                    else if (IsPlanAvailable("[FL] DP3 - ASI Preferred", availablePlansList))
                                    {
                                        addDesc += "Ark Royal Not available for DP3, quoted with ASI. ";
                                        planType = "[FL] DP3 - ASI Preferred";
                                    }
                                }
                                break;
                        }
                        break;

                    case "TX":
                        // The other three states map each form to one fixed label with no
                        // availability check. A form without a case leaves planType empty, for
                        // example HO8 in any of them or HOB outside this state.
                        switch (HO.GetFormTypeAbbreviation(ho.FormType))
                        {
                            case "HO3":
                                planType = "[TX] HO3 - ASI Lloyds";
                                break;
                            case "HO4":
                                planType = "[TX] HO4 - ASI Lloyds";
                                break;
                            case "HO6":
                                planType = "[TX] HO6 - ASI Lloyds";
                                break;
                            case "DP3":
                                planType = "[TX] DP3 - ASI Lloyds";
                                break;
                            case "HOB":
                                planType = "[TX] HOB - ASI Lloyds";
                                break;
                        }
                        break;

                    case "AL":
                        switch (HO.GetFormTypeAbbreviation(ho.FormType))
                        {
                            case "HO3":
                                planType = "[AL] HO3 - American Strategic Insurance Corp";
                                break;
                            case "HO4":
                                planType = "[AL] HO4 - American Strategic Insurance Corp";
                                break;
                            case "HO6":
                                planType = "[AL] HO6 - American Strategic Insurance Corp";
                                break;
                            case "DP3":
                                planType = "[AL] DP3 - American Strategic Insurance Corp";
                                break;
                        }
                        break;

                    case "SC":
                        switch (HO.GetFormTypeAbbreviation(ho.FormType))
                        {
                            case "HO3":
                                planType = "[SC] HO3 - American Strategic Insurance Corp";
                                break;
                            case "HO4":
                                planType = "[SC] HO4 - American Strategic Insurance Corp (52)";
                                break;
                            case "HO6":
                                planType = "[SC] HO6 - American Strategic Insurance Corp";
                                break;
                            case "DP3":
                                planType = "[SC] DP3 - American Strategic Insurance Corp";
                                break;
                        }
                        break;
                }

                // With a plan chosen, it is selected by its option text. With none, hands-free
                // mode ends the quote here. Interactive mode carries on and leaves the plan list
                // for the user.
                if (!string.IsNullOrWhiteSpace(planType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plan Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlAvailablePlans", planType, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    if (handsFree)
                    {
                        // For example, CarrierName "X" with an HO8 form in a state that has no HO8
                        // case gives "X is not available for HO8". That text is logged and stored
                        // with the zero quote.
                        testError = CarrierName + " is not available for " + HO.GetFormTypeAbbreviation(ho.FormType);
                        infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                        CreateZeroQuote(testError);
                        result = "Plan Type Not available";
                        browser.Close();
                        valid = false;
                        return "";
                    }
                }

                CF.WaitUsingTicks(1);

                // The wind list is only set when it exists, from the excludeWind field. The
                // validation loop below may later force that field to "Yes".
                if (browser.SelectListByIdExists("ddlExcludeWind", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlExcludeWind", excludeWind, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // Waits while the list named by planTypeId, which SelectPlan2 fills in, is still
                // shown and the residence list has not yet appeared. It stops early if the user
                // skips to the next site or cancels. If no list with that id is present, it does
                // not wait.
                while (browser.SelectListByIdExists(planTypeId) &&
                        !browser.SelectListByIdExists("ddlTypeResidence") &&
                        !QRGlobals.NextSite &&
                        !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                // The residence type is sent with the "Change" and "NoWait" options. The fixed
                // pause after it runs before the checkboxes are probed.
                if (browser.SelectListByIdSetBySelection("ddlTypeResidence", residenceType, "Highlight", "NoRegEx", "Change", "NoWait") == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);

                if (newConstruction)
                {
                    if (browser.CheckBoxByIdExists("chkNewConstruction"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking New Construction", LogFileName);
                        if (browser.CheckBoxByIdCheck("chkNewConstruction", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Stays true while no deny-list box has been ticked. Each condition below clears
                // it only when its box exists and is ticked. For example, trampoline true with
                // blEligibleDeny_1 present clears it, so chkEligibilityDeny is skipped. Trampoline
                // true with that box absent keeps it true, so the none box is ticked.
                var eligibilityDenyChecked = true;

                if (priorLiability)
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_0"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Prior Liability", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (trampoline)
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_1"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Trampoline", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_1", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (business)
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_2"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Business Activity", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_2", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // This condition is an exact string match on the heat source text rather than a
                // flag. Any other wording leaves box 4 alone.
                if (ho.PrimaryHeatSource == "Oil tank located outside underground")
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_4"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Underground Fuel Tank", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_4", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (existingDamage)
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_5"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Existing Damage", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_5", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (ho.UnderConstruction)
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_6"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Under Construction", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_6", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (ineligibleDog)
                {
                    if (browser.CheckBoxByIdExists("blEligibleDeny_8"))
                    {
                        eligibilityDenyChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Ineligible Dog / Animals", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleDeny_8", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Both the flag and the box's presence must hold before the deny list's none box
                // is ticked.
                if (eligibilityDenyChecked)
                    if (browser.CheckBoxByIdExists("chkEligibilityDeny"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking None of These Conditions", LogFileName);
                        if (browser.CheckBoxByIdCheck("chkEligibilityDeny", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                // The refer list uses the same scheme as the deny list. Any ticked refer box keeps
                // chkEligibilityRefer unticked.
                var eligibilityReferChecked = true;

                if (residentEmployee)
                {
                    if (browser.CheckBoxByIdExists("blEligibleRefer_0"))
                    {
                        eligibilityReferChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Resident Employees", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleRefer_0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }


                if (daycare)
                {
                    if (browser.CheckBoxByIdExists("blEligibleRefer_1"))
                    {
                        eligibilityReferChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Home Day Care", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleRefer_1", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (fiveAcresOrMore)
                {
                    if (browser.CheckBoxByIdExists("blEligibleRefer_2"))
                    {
                        eligibilityReferChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking More then 5 Acres", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleRefer_2", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // The canceled or non-renewed answer ticks blEligibleRefer_3. When this flag is
                // set, eligibilityReferChecked becomes false, so the refer list's "none of these"
                // box below is not ticked.
                if (canceledNonRenewed)
                {
                    if (browser.CheckBoxByIdExists("blEligibleRefer_3"))
                    {
                        eligibilityReferChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking Canceled, Non-renewed or Declined", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleRefer_3", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (twoOrMoreClaims)
                {
                    if (browser.CheckBoxByIdExists("blEligibleRefer_4"))
                    {
                        eligibilityReferChecked = false;
                        infoBox.Update(browser.SafehWnd(), "Checking 2 or More Claims", LogFileName);
                        if (browser.CheckBoxByIdCheck("blEligibleRefer_4", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }


                if (eligibilityReferChecked)
                    if (browser.CheckBoxByIdExists("chkEligibilityRefer"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking None of These Conditions", LogFileName);
                        if (browser.CheckBoxByIdCheck("chkEligibilityRefer", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                CF.WaitUsingTicks(1);

                // Hands-free mode presses validate itself, and the click's reply is not checked
                // because the loop below reads what the page did. Interactive mode shows the
                // prompt with the extra true argument and waits for the user.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    browser.ButtonByIdClick("btnValidate", "Highlight", "NoRegEx");
                    CF.WaitUsingTicks(2);
                }
                else
                    infoBox.Update(browser.SafehWnd(), "Page complete. Verify entries and Click Next", LogFileName, true);

                // These flags are reset per page. The loop below uses them so that an interactive
                // message and its zero quote are produced once, not on every poll.
                closed = false;
                siteInfoUpdated = false;

                // Polls while the plan list or validation summary is still on the page and the
                // user has not skipped or cancelled. Each pass reads the summary and strips CRLF
                // pairs. It then corrects the page in hands-free mode, ends the quote, or shows
                // guidance to the user.
                while ((browser.SelectListByIdExists("ddlAvailablePlans") ||
                        browser.DivByIdExists("valSummaryBlock", "UseRegEx")) &&
                        !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    var errMsg = browser.DivByIdGetText("valSummaryBlock");
                    // No message means the page is still loading or not yet validated, so polling
                    // goes on.
                    if (string.IsNullOrWhiteSpace(errMsg)) continue;
                    errMsg = errMsg.Replace("\r\n", "");
                    // This is an exact match after CRLF removal. Interactive mode prompts and
                    // records the zero quote once, then keeps waiting for the user to change the
                    // answers or close the site.
                    if (errMsg == "This risk is ineligible for coverage." && !handsFree)
                    {
                        if (!siteInfoUpdated)
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify Eligibility, check NONE and Click Next or Close Site to continue", LogFileName, true);
                            CreateZeroQuote(errMsg);
                            siteInfoUpdated = true;
                        }
                        continue;
                    }

                    if (handsFree)
                    {
                        // A windpool message is handled by setting the wind list to "Yes" and
                        // recording that in excludeWind and addDesc. Any screened coverage is
                        // cleared with a note in pqMessages. Validate is then clicked again, and
                        // the loop reads whatever message follows.
                        if (errMsg.Contains("You are in a Windpool and have not chosen to exclude wind"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlExcludeWind", "Yes", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            addDesc += " Wind Excluded by Carrier. ";
                            excludeWind = "Yes";
                            if (!string.IsNullOrWhiteSpace(screenedCoverage))
                            {
                                screenedCoverage = "";
                                pqMessages += "Screen Enclosure Coverage is not available when Wind is excluded.\r\n";
                            }
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                            browser.ButtonByIdClick("btnValidate", "Highlight", "NoRegEx");
                        }
                        else if (errMsg.ToLower().Contains("please select"))
                        {
                            if (errMsg.ToLower().Contains("territory"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Territory", LogFileName);
                                // Territory rows are read only through the AutomateChrome wrapper.
                                // With any other browser, or with no table, nothing is chosen and
                                // the loop polls again.
                                if (browser is AutomateChrome br)
                                {
                                    var table = br.GetTableById("dgTerritorySelect");
                                    if (table != null)
                                    {
                                        var selected = false;
                                        var rows = br.TableByIdGetRows("dgTerritorySelect");
                                        for (var i = 0; i < rows.Count; i++)
                                        {
                                            var tr = rows[i];
                                            var cells = br.TableRowGetCells(tr);
                                            for (var c = 0; c < cells.Count; c++)
                                            {
                                                // A row matches when one of its cells equals the
                                                // county in upper case. The link clicked is the
                                                // matching row's index minus one among all "Select"
                                                // links on the page. A match in rows[3] clicks the
                                                // third link, which is index 2.
                                                if (cells[c].Text != ho.County.ToUpper()) continue;
                                                var selections = br.FindElementsByText("a", "Select");
                                                if (selections.Count <= 0) continue;
                                                var selectLink = selections[i - 1];
                                                br.ClickElement(selectLink);
                                                selected = true;
                                                break;
                                            }
                                        }
                                        // With no county match, the code falls back to clicking a
                                        // link by the text "Select".
                                        if (!selected)
                                            browser.LinkByTextClick("Select");
                                    }
                                }
                            }
                            else if (errMsg.ToLower().Contains("protection class"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Protection Class", LogFileName);

                                // Index 0 is passed over. With one entry or none, pc keeps its
                                // earlier value and that value is sent instead.
                                var ppcSelections = browser.SelectListByIdGetAllSelectionsReturnList("ddPPC");
                                if (ppcSelections.Count > 1)
                                {
                                    pc = ppcSelections[1];
                                }

                                if (browser.SelectListByIdSetBySelection("ddPPC", pc, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), errMsg, LogFileName);
                                CreateZeroQuote(errMsg);
                                result = "Ineligible";
                                browser.Close();
                                valid = false;
                                return "";
                            }
                        }
                        else
                        {
                            // Any other hands-free message ends the quote. result is chosen by
                            // substring tests in order, so a message holding both "chosen to
                            // exclude wind" and "ineligible" is classed as the wind case.
                            infoBox.Update(browser.SafehWnd(), errMsg, LogFileName);
                            CreateZeroQuote(errMsg);
                            if (errMsg.Contains("chosen to exclude wind"))
                                result = "Exclude Wind, not in Windpool";
                            else if (errMsg.Contains("ineligible"))
                                result = "Ineligible";
                            else
                                result = "Error";
                            browser.Close();
                            valid = false;
                            return "";
                        }
                    }
                    else
                    {
                        // Interactive mode shows each message and keeps polling. Once a message
                        // holds the underwriting-exception text or "ineligible" in any case,
                        // closed latches and the zero quote is recorded once. After that, later
                        // messages are no longer shown.
                        if (!closed)
                        {
                            // Lone CR and LF characters are removed here as well, beyond the CRLF
                            // pairs removed above, before the substring checks.
                            errMsg = errMsg.Replace("\n", "").Replace("\r", "");
                            if (errMsg.Contains("Underwriting cannot make an exception") ||
                                errMsg.ToLower().Contains("ineligible"))
                            {
                                closed = true;
                                CreateZeroQuote(errMsg);
                                infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote", LogFileName, true);
                            }
                            else if (errMsg.Contains("chosen to exclude wind"))
                                infoBox.Update(browser.SafehWnd(), errMsg + ".  Exclude Wind or Close Site to continue", LogFileName, true);
                            else
                                infoBox.Update(browser.SafehWnd(), errMsg + ".  Fix issue or Close Site to continue", LogFileName, true);
                        }
                    }
                }
                // Reached when the page has moved on or the user skipped or cancelled. Both cases
                // return null.
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            }

            return null;
        }

        /// <summary>
        /// The plan page once the site asks for a protection class (ddPPC): the first real entry
        /// is chosen, as the plan page's own error handling does, and the page is validated again.
        /// Waits until the list goes away.
        /// </summary>
        private string ProtectionClass()
        {
            // No visited flag guards this method, so every call reads and sets the list again.
            infoBox.Update(browser.SafehWnd(), "Selecting Protection Class", LogFileName);
            var ppcSelections = browser.SelectListByIdGetAllSelectionsReturnList("ddPPC");
            // Index 1 is used on the assumption that the first PPC entry is a placeholder.
            if (ppcSelections.Count > 1)
                pc = ppcSelections[1];
            // pc is sent only when it is non-blank. With a one-entry list and no earlier pc,
            // nothing is selected, yet hands-free mode still clicks validate.
            if (!string.IsNullOrWhiteSpace(pc) && browser.SelectListByIdSetBySelection("ddPPC", pc, "Highlight") == "NoPage") return "Closed Unexpectedly";

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                browser.ButtonByIdClick("btnValidate", "Highlight", "NoRegEx");
                CF.WaitUsingTicks(2);
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Protection Class and Click Next", LogFileName, true);

            // Blocks until ddPPC is gone or quoting is skipped or cancelled. The empty string is
            // returned either way.
            while (browser.SelectListByIdExists("ddPPC") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Finds the plan row in the dgCompanies table and stores the id of the list in the next
        /// cell in the shared planTypeId. It sets the form type and structure type through that
        /// list, then waits for the table to go. The body runs only while SelectPlan2Visited is
        /// false, and the method always returns an empty string unless a setter reports "NoPage".
        /// </summary>
        private string SelectPlan2()
        {
            infoBox.Update(browser.SafehWnd(), "Select Plan Page", LogFileName);
            if (!SelectPlan2Visited)
            {
                SelectPlan2Visited = false;

                if (browser is AutomateChrome br)
                {
                    // Every tr of the table is walked. When a cell's text equals the plan name
                    // literal exactly, the id of the first select in the following cell becomes
                    // planTypeId. The break ends only the cell loop, so a match in a later row
                    // overwrites the id.
                    var table = br.GetTableById("dgCompanies");
                    if (table != null)
                        foreach (var row in table.FindElements(By.XPath(".//tr")))
                        {
                            var cells = row.FindElements(By.XPath(".//td"));
                            for (var i = 0; i < cells.Count; i++)
                                if (cells[i].Text == "ASI Preferred")
                                {
                                    planTypeId = cells[i + 1].FindElements(By.XPath(".//select"))[0].GetAttribute("id");
                                    break;
                                }
                        }
                }

                // planTypeId is not cleared in this method, so a value left from before also
                // passes this check. With no id, both list settings are skipped.
                if (!string.IsNullOrWhiteSpace(planTypeId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Form Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(planTypeId, coverageFormType, "Highlight", "StopOnError") == "NoPage") return "Closed Unexpectedly";


                    // Polls on a short tick until the form-type list disappears or the residence
                    // list appears. PlanAndResidenceType waits on the same condition. The
                    // structure type is then set from homeStructureType.
                    while (browser.SelectListByIdExists(planTypeId) &&
                        !browser.SelectListByIdExists("ddlTypeResidence") && 
                        !QRGlobals.NextSite &&
                        !QRGlobals.CancelQuoting) CF.WaitUsingTicks(.1);

                    infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlTypeResidence", homeStructureType, "Highlight", "StopOnError") == "NoPage") return "Closed Unexpectedly";
                }


                // Hands-free mode clicks nothing here. It only waits below for the companies table
                // to go.
                if (!handsFree)
                    infoBox.Update(browser.SafehWnd(), "Plan page complete. Verify Entries and Click Next", LogFileName, true);

                // The wait ends when dgCompanies is gone or the user skips or cancels.
                while (browser.TableByIdExists("dgCompanies") &&
                       !QRGlobals.NextSite &&
                       !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            }
            return "";
        }
    }
}
