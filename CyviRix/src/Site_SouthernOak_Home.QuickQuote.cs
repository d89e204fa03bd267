/*
 * Fills the quick quote form of a carrier's web site through the `browser` automation wrapper,
 * then moves on to the applicant page. Data flows one way: values held on the class (client, `ho`,
 * `formType`, coverages, deductibles, wind mitigation answers) are compared with what the page
 * shows, and only differing fields are written. Each write is followed by a wait for the site's
 * loading spinner or modal so the next field is not changed mid-postback. The `QuickQuoteVisited`
 * flag makes the filling run only on the first call. Every call then checks for errors and
 * navigates, clicking Next itself in hands-free mode or leaving that to the user.
 */
using System;
using System.Linq;
using CyviRix.Automation;
using System.ServiceModel;
using System.Collections.Generic;
using static CyviRix.QRGlobals;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier, IDisposable
    {
        #region Quick Quote

        /// <summary>
        /// Runs Quick Quote Page
        /// </summary>
        /// <returns>Error message if any</returns>
        string QuickQuote()
        {
            // Every step reports its progress through `infoBox` against the browser window handle
            // and `LogFileName`, so the visible status and the log follow the same order as the
            // field writes below.
            infoBox.Update(browser.SafehWnd(), "Quick Quote Page", LogFileName);

            // The flag is set before any field is touched, so a second call skips the whole fill
            // even if this one returned early with "Closed Unexpectedly" or after errors. Later
            // calls go straight to the error check and the navigation loop.
            if (!QuickQuoteVisited) ///Visit this page once so that risk state is brought up
            {
                QuickQuoteVisited = true;

                // When the page already shows errors, `valid` is cleared and an empty string is
                // returned. Callers therefore have to read `valid`, because the return value alone
                // does not tell this case apart from success.
                if (CheckForErrors())
                {
                    valid = false;
                    return "";
                }

                // Each field is read first and written only when it differs, so values already on
                // the page cause no needless change events or postbacks. A setter returning
                // "NoPage" means the browser page is gone, and the method stops at once with
                // "Closed Unexpectedly".
                if (policyEffectiveDate != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_dateEffectiveInputDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_dateEffectiveInputDate", policyEffectiveDate, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                // Construction type is written only for non-mobilehome forms; for "HO3 Mobilehome"
                // the select is left as the site set it, even if it differs.
                if (constructionType != browser.SelectListByIdGetSelection("q2iForm:genConstrTypeCombo") && formType != "HO3 Mobilehome")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:genConstrTypeCombo", constructionType, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                // Year built is compared as text, so "1995" on the page and "1995" in
                // `ho.YearBuilt` match, but any formatting difference such as surrounding spaces
                // causes a rewrite.
                if (ho.YearBuilt != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_intYearBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_intYearBuilt", ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                // Roof year follows the same read-compare-write pattern and waits for the spinner,
                // because this value can change which wind mitigation selects are enabled further
                // down.
                if (roofYear != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_intRenoYearRoof"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_intRenoYearRoof", roofYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                // Square footage is the one general field here written without a spinner wait
                // afterwards; the owner name fields that follow also run without waits.
                if (ho.SquareFeet != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_lngSqFeetTotal"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_lngSqFeetTotal", ho.SquareFeet, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                ///Start Owner Entry
                if (client.NameFirst != browser.TextBoxByIdGetValue("q2iForm:genFNameVal"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:genFNameVal", client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // The middle name is only pushed when the client has one; a blank client middle
                // name leaves whatever the page shows untouched rather than clearing it.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    if (client.NameMiddle != browser.TextBoxByIdGetValue("q2iForm:genMNameVal"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:genMNameVal", client.NameMiddle, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (client.NameLast != browser.TextBoxByIdGetValue("q2iForm:genLNameVal"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:genLNameVal", client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                ///End Owner Entry

                string distance = browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_lngFireHydrantDistance");
                // The hydrant distance is filled only when `CF.GetNumbersOnly` of the current box
                // value returns exactly "0". Any other result leaves the site's value in place, so
                // a nonzero distance the site already has is kept.
                if (CF.GetNumbersOnly(distance) == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_lngFireHydrantDistance", fireHydrantDistance, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                ///Risk Address
                string RiskPropertyAddress = browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyAddress1");
                // Because && binds tighter than ||, this reads: the page address is blank, OR (it
                // differs from `ho.Address`, does not contain it, and does not contain a non-empty
                // `Address2`). Example: page "12 Oak St Apt 4", Address "12 Oak St": contains it,
                // so no write.
                if (string.IsNullOrWhiteSpace(RiskPropertyAddress) || ho.Address != RiskPropertyAddress && !RiskPropertyAddress.Contains(ho.Address) && (string.IsNullOrEmpty(ho.Address2) || !RiskPropertyAddress.Contains(ho.Address2)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Address Line 1", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_strPropertyAddress1", ho.Address, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    // After the address is typed the site may open a wait modal; this short pause
                    // lets it appear before polling. The poll has no timeout but ends on cancel or
                    // skip, and the 2.5 pause afterwards lets the page settle before the next
                    // field.
                    CF.WaitUsingTicks(1);
                    while (browser.DivByIdIsVisible("q2iForm:generic-wait-modalContainer")
                        && !CancelQuoting
                        && !NextSite) CF.WaitUsingTicks(1);

                    CF.WaitUsingTicks(2.5);
                }

                // A null or empty Address2 skips the block, so the Contains call never receives
                // null.
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    if (ho.Address2 != browser.TextBoxByIdGetValue("q2iForm:genPropAddr2Val")
                        && !browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyAddress1").Contains(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:genPropAddr2Val", ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                        CF.WaitUsingTicks(1);
                        while (browser.DivByIdIsVisible("q2iForm:generic-wait-modalContainer")
                            && !CancelQuoting
                            && !NextSite) CF.WaitUsingTicks(1);

                        CF.WaitUsingTicks(2.5);
                    }
                }

                // City uses the same modal wait, since changing it can trigger a site lookup that
                // briefly blocks the form.
                if (ho.City != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyCity"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_strPropertyCity", ho.City, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    while (browser.DivByIdIsVisible("q2iForm:generic-wait-modalContainer")
                        && !CancelQuoting
                        && !NextSite) CF.WaitUsingTicks(1);

                    CF.WaitUsingTicks(2.5);
                }

                // Zip is compared with the page value first, the reverse of the other checks; the
                // result is the same since only inequality matters.
                if (browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_strPropertyZipFull") != ho.Zip)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_strPropertyZipFull", ho.Zip, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    // After the spinner clears, the site may still be filling the ZIP+4 box in the
                    // background.
                    SpinnerWait();

                    //Wait for Zip to process. Should be a quick block time and wait time
                    DateTime timer = DateTime.Now;
                    // The poll runs only while the ZIP+4 box exists and is still blank, and gives
                    // up once `CF.ElapsedTime` from `timer` reaches 10, so a site that never fills
                    // it cannot hang the run. It is not cancellable, unlike the modal waits.
                    CF.WaitUsingTicks(1);
                    while (browser.TextBoxByIdExists("q2iForm:genPropZip4Val")
                        && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("q2iForm:genPropZip4Val"))
                        && CF.ElapsedTime(timer) < 10) CF.WaitUsingTicks(1);

                    CF.WaitUsingTicks(2.5);
                }

                // A fixed pause before the dependent questions, so selects that appear after the
                // address and zip postbacks are present when their existence is checked.
                CF.WaitUsingTicks(2);
                // The approved park or subdivision question is answered only for "HO3 Mobilehome"
                // and only when the site shows that select, and the extra "KeyDown" argument is
                // passed on to the setter along with "Change".
                if (formType == "HO3 Mobilehome" && browser.SelectListByIdExists("q2iForm:general_general-tab-content_locatedWithinCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Approved Park or Qualified Subdivision?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_locatedWithinCombo", approvedParkOrSubdivision, "Highlight", "NoRegEx", "Change", "KeyDown") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    SpinnerWait();
                }

                // Roof shape is checked and set twice in a row: if the site resets the selection
                // during the first postback, the second pass writes it again. If it already
                // matches after the first pass, the second block does nothing.
                if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strRoofShape"))
                {
                    if (roofShape != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strRoofShape"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strRoofShape", roofShape, "Highlight", "NoRegEx", "Change", "KeyDown") == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait();
                    }

                    if (roofShape != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strRoofShape"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strRoofShape", roofShape, "Highlight", "NoRegEx", "Change", "KeyDown") == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait();
                    }
                }

                // Wind mitigation answers are entered only when the risk has a mitigation form and
                // the hurricane deductible is not "Excluded". Each select below is written only
                // when it exists, is enabled, and differs from the wanted value, so disabled ones
                // keep the site's value.
                if (ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded")
                {
                    // Roof covering is guarded three ways: present, enabled, and different. When
                    // the site disables it, `roofCovering` is never applied.
                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_roofCovering"))
                    {
                        /// roofCovering will be disabled if Shingle is 5+ years old and "True" wasn't checked
                        if (!browser.SelectListByIdIsDisabled("q2iForm:general_general-tab-content_roofCovering")
                            && roofCovering != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_roofCovering"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_roofCovering", roofCovering, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }

                    // Opening protection follows the same present, enabled, different guard and
                    // waits for the spinner, since its postback can change which later wind
                    // selects are enabled.
                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strOpeningCoverage"))
                    {
                        if (!browser.SelectListByIdIsDisabled("q2iForm:general_general-tab-content_strOpeningCoverage") /// If already set to October 1, 2002 or greater
                            && openingProtection != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strOpeningCoverage"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strOpeningCoverage", openingProtection, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }

                    // Roof-to-wall attachment uses the same guard; a disabled select keeps the
                    // site's value.
                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strRoofToWallAttach"))
                    {
                        if (!browser.SelectListByIdIsDisabled("q2iForm:general_general-tab-content_strRoofToWallAttach") /// If already set to October 1, 2002 or greater
                            && roofWallConnection != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strRoofToWallAttach"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Attachment", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strRoofToWallAttach", roofWallConnection, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }

                    // Roof deck attachment uses the same guard and spinner wait.
                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strRoofDeckAttach"))
                    {
                        if (!browser.SelectListByIdIsDisabled("q2iForm:general_general-tab-content_strRoofDeckAttach") /// If already set to October 1, 2002 or greater
                            && roofDeckAttachment != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strRoofDeckAttach"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strRoofDeckAttach", roofDeckAttachment, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content__lngSecnWaterResis"))
                    {
                        /// Are there any risks that are less than five years old from an HO-WM-1 Date of Completion being entered ///
                        if (browser.SelectListByIdExists("q2iForm:general_general-tab-content__lngSecnWaterResis")
                            && !browser.SelectListByIdIsDisabled("q2iForm:general_general-tab-content__lngSecnWaterResis"))
                        {
                            // Secondary water resistance is the last wind mitigation field and is
                            // written only when the enabled select differs from
                            // `secondaryWaterResistance`.
                            if (secondaryWaterResistance != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content__lngSecnWaterResis"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                                if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content__lngSecnWaterResis", secondaryWaterResistance, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                SpinnerWait();
                            }
                        }
                    }
                }

                // Coverage A lives in one of two text boxes depending on the page layout; the
                // general tab box wins when both exist, and if neither exists coverage A is not
                // touched.
                if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_lngCoverageA"))
                {
                    // The setter receives both "KeyPress" and "Change", passed on for this amount
                    // box as for the coverage C box later.
                    if (coverageA != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_lngCoverageA"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage A", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_lngCoverageA", coverageA, "Highlight", "NoRegEx", "KeyPress", "Change") == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait();
                    }
                }
                else if (browser.TextBoxByIdExists("q2iForm:genDwellingAVal"))
                {
                    // Fallback box for coverage A, with the same compare, write and spinner wait.
                    if (coverageA != browser.TextBoxByIdGetValue("q2iForm:genDwellingAVal"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage A", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:genDwellingAVal", coverageA, "Highlight", "NoRegEx", "KeyPress", "Change") == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait();
                    }
                }

                // Entered for every form type that does not contain "HO3", plus "HO3 Mobilehome".
                // Example: "HO6" and "DP3" enter; "HO3" does not, so plain HO3 forms skip all
                // coverage and deductible entry below.
                if (!formType.Contains("HO3") || formType == "HO3 Mobilehome")
                {
                    // This waits for the site to prefill Other Structures before coverages are
                    // edited. It has no timeout, so it polls until that box holds a value or the
                    // user cancels or skips the site.
                    while (browser.TextBoxByIdExists("q2iForm:genOtherStructsVal")
                        && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("q2iForm:genOtherStructsVal"))
                        && !CancelQuoting
                        && !NextSite) CF.WaitUsingTicks(1);
                    // A spinner wait follows the prefill poll so coverage edits do not start
                    // during a pending postback.
                    SpinnerWait();

                    // Personal property replacement cost is set for every non-DP3 form that shows
                    // the select, without comparing to the current value first.
                    if (!formType.Contains("DP3"))
                    {
                        /// This is here because Supplemental Batch will have DP3 checked but this is the DP1 batch setting
                        if (browser.SelectListByIdExists("q2iForm:genPPRCCombo"))
                        {
                            // This write is unconditional once the select exists, so it always
                            // fires a change and a postback.
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Property RC", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:genPPRCCombo", personalPropertyReplacementCost, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }

                    // Both deductibles are set by option value rather than by visible text, unlike
                    // most selects here; `AOPDeductible` and `hurricaneDeductible` must hold the
                    // option values.
                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strDedAOP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                        if (browser.SelectListByIdSetByValue("q2iForm:general_general-tab-content_strDedAOP", AOPDeductible, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait();
                    }

                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strDedHurricane"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                        if (browser.SelectListByIdSetByValue("q2iForm:general_general-tab-content_strDedHurricane", hurricaneDeductible, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                        // The windstorm or hail deductible mirrors the hurricane one, except that
                        // "10%" is mapped down to "5%". Example: "2%" gives "2%", "10%" gives
                        // "5%". This select is written before the single spinner wait that covers
                        // both deductibles.
                        if (browser.SelectListByIdExists("q2iForm:genWoHDed"))
                        {
                            string dedPct;
                            if (hurricaneDeductible != "10%")
                            {
                                dedPct = hurricaneDeductible;
                            }
                            else
                            {
                                dedPct = "5%";
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Other Windstorm or Hail Deductible", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:genWoHDed", dedPct, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                        SpinnerWait();
                    }

                    // Coverage B is set as a percentage select, except for mobilehome forms, which
                    // fall to the `coverageB` select on `genOtherStructsVal` when present; if
                    // neither matches, nothing is written but the spinner wait still runs.
                    if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strCovbPrcnt") && formType != "HO3 Mobilehome")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strCovbPrcnt", coverageBPct, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    else if (browser.SelectListByIdExists("q2iForm:genOtherStructsVal"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:genOtherStructsVal", coverageB, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    SpinnerWait();

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage C", LogFileName);
                    // Coverage C is written with no existence or equality check, so it is typed
                    // and fires a change on every first visit of a form that reaches this block.
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_lngCoverageC", coverageC, "Highlight", "NoRegEx", "KeyPress", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();

                    // Non-DP3 forms use the coverage E and F liability and medical selects; DP3
                    // forms use coverage L and M instead. Each is written only when present and
                    // different.
                    if (!formType.Contains("DP3"))
                    {
                        if (browser.SelectListByIdExists("q2iForm:covPerLiabACombo")
                            && coverageE != browser.SelectListByIdGetSelection("q2iForm:covPerLiabACombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Liability - Coverage E", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:covPerLiabACombo", coverageE, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }

                        if (browser.SelectListByIdExists("q2iForm:covMedPaymentsCombo")
                        && coverageF != browser.SelectListByIdGetSelection("q2iForm:covMedPaymentsCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage F", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:covMedPaymentsCombo", coverageF, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }
                    else
                    {
                        // DP3 liability: `coverageL` must match the visible option text, since it
                        // is set by selection.
                        if (browser.SelectListByIdExists("q2iForm:genPersLiabilityCombo")
                            && coverageL != browser.SelectListByIdGetSelection("q2iForm:genPersLiabilityCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Liability - Coverage L", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:genPersLiabilityCombo", coverageL, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }

                        if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strCoverageM")
                        && coverageM != browser.SelectListByIdGetSelection("q2iForm:general_general-tab-content_strCoverageM"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage M", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strCoverageM", coverageM, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait();
                        }
                    }

                    // Only forms whose type contains "HO6" have a unit floor box; the floor is
                    // written when the box exists and differs from `ho.Floor`.
                    if (formType.Contains("HO6"))
                    {
                        if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_unitFloor")
                            && ho.Floor != browser.TextBoxByIdGetValue("q2iForm:general_general-tab-content_unitFloor")) 
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Floor of Unit", LogFileName);
                            browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_unitFloor", ho.Floor, "Highlight", "Change");
                            SpinnerWait();
                        }
                    }
                }

                // The prior losses radio is clicked by value, so `lossesInLast3Years` must hold
                // the radio's value attribute, not its label.
                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_hasPriorLosses"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Losses", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_hasPriorLosses", lossesInLast3Years, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_constructedWithEIFS"))
                {
                    // A blank EIFS answer is resolved here: hands-free runs default to "No", while
                    // interactive runs ask the user in a topmost dialog placed at coordinates from
                    // `SetCoordinates`.
                    if (string.IsNullOrWhiteSpace(EIFS))
                    {
                        if (handsFree)
                        {
                            EIFS = "No";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Is risk constructed with EIFS (Enhanced Insulation and Finishing System)?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                            {
                                txtMessage = { Text = "Please Select Is risk constructed with EIFS (Enhanced Insulation and Finishing System?" },
                                cboComboBox = { DataSource = yesNoList, SelectedItem = "No" },
                                lblEntry = { Text = "EIFS" },
                                TopMost = true
                            };
                            // `ShowDialog` blocks until the user closes the dialog; the combo text
                            // is then taken as the answer.
                            CB.ShowDialog();
                            EIFS = CB.cboComboBox.Text;
                            // When "always use" is ticked, the answer is saved as a carrier
                            // default for this user and carrier so later quotes do not ask again.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> SaveDefaults = new List<QRFrontDoor.CarrierDefault>
                                    {
                                        new QRFrontDoor.CarrierDefault
                                        {
                                            AgencyUser_Id = User.AgencyUser_Id,
                                            Carrier_Id = Carrier_Id,
                                            DefaultName = "SouthernOakEIFS",
                                            DefaultValue = CB.cboComboBox.Text,
                                            // First would be bad form as the item may not exist
                                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakEIFS")?.Id ?? 0
                                        }
                                    };
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(SaveDefaults);
                            }
                            // The dialog reference is dropped once its values have been read.
                            CB = null;
                        }
                    }
                    // The answer is turned into the radio value: "Yes" or "1" become "1", and any
                    // other text, including "No" or an unexpected value, becomes "0". `EIFS` keeps
                    // this converted value afterwards.
                    if (EIFS == "Yes" || EIFS == "1") EIFS = "1"; else EIFS = "0";
                    infoBox.Update(browser.SafehWnd(), "Setting EIFS", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_constructedWithEIFS", EIFS, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_convictedOfFelony"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting convicted of a felony", LogFileName);
                    // The felony radio is clicked by value with `felony` as held, with no prompt
                    // or default applied.
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_convictedOfFelony", felony, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_lawsuitAgainstHOIC"))
                {
                    // Same prompt, default and save flow as EIFS, stored under its own default
                    // name.
                    if (string.IsNullOrWhiteSpace(lawsuit))
                    {
                        if (handsFree)
                        {
                            lawsuit = "No";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Has applicant been involved in a lawsuit against an insurance company?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                            {
                                txtMessage = { Text = "Please Select Has applicant been involved in a lawsuit against an insurance company?" },
                                cboComboBox = { DataSource = yesNoList, SelectedItem = "No" },
                                lblEntry = { Text = "Lawsuit" },
                                TopMost = true
                            };
                            CB.ShowDialog();
                            lawsuit = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> SaveDefaults = new List<QRFrontDoor.CarrierDefault>
                                    {
                                        new QRFrontDoor.CarrierDefault
                                        {
                                            AgencyUser_Id = User.AgencyUser_Id,
                                            Carrier_Id = Carrier_Id,
                                            DefaultName = "SouthernOakLawsuit",
                                            DefaultValue = CB.cboComboBox.Text,
                                            // First would be bad form as the item may not exist
                                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakLawsuit")?.Id ?? 0
                                        }
                                    };
                                // The default is saved through `SaveCarrierDefaults` before the
                                // answer is converted below, so the stored value is the dialog
                                // text.
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(SaveDefaults);
                            }
                            CB = null;
                        }
                    }
                    // Only the exact text "Yes" maps to "1"; any other value becomes "0".
                    // `lawsuit` is left holding the converted value.
                    if (lawsuit == "Yes") lawsuit = "1"; else lawsuit = "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Lawsuit against an insurance company?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_lawsuitAgainstHOIC", lawsuit, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }

                //Do this last because it can alter inputs in some cases
                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_700FtFromCoast"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Tidal Water", LogFileName);
                    // `tidalWater` is passed as the radio value; the comment above explains why
                    // this runs after all other inputs.
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_700FtFromCoast", tidalWater, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait();
                }
            }

            // Errors are checked on every call, including repeat visits that skipped the fill, and
            // the result is kept in `closed` for the loop below.
            closed = CheckForErrors();
            if (!closed)
            {
                if (handsFree)
                {
                    SpinnerWait();
                    infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete - Clicked Next", LogFileName);
                    // Hands-free runs click Next after a final spinner wait; interactive runs only
                    // post a highlighted message and wait for the user.
                    browser.LinkByIdClick("q2iForm:goToApplicant", "Highlight", "RealClick");
                }
                else if (!closed)
                {
                    infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete.  Verify Entries and Click Next to continue", LogFileName, true);
                }
            }

            // The quick quote page counts as still open while the construction type select exists.
            // The loop waits for it to disappear, or for cancel or skip.
            dtNow = DateTime.Now;
            while (browser.SelectListByIdExists("q2iForm:genConstrTypeCombo", "NoRegEx")
                && !CancelQuoting
                && !NextSite)
            {
                CF.WaitUsingTicks(1);
                // In hands-free mode Next is clicked again each time `CF.ElapsedTime` from `dtNow`
                // passes 10, and the timer is reset. Example: a click at 0 that does nothing is
                // retried after 10, then after another 10.
                if (handsFree && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete - Clicked Next Again", LogFileName);
                    browser.LinkByIdClick("q2iForm:goToApplicant", "Highlight", "RealClick");
                    dtNow = DateTime.Now;
                }
                // Errors are rechecked each tick until one is found; after that `closed` stays
                // true and the check stops, but the loop keeps waiting for the page to change or
                // for cancel or skip.
                if (!closed)
                {
                    closed = CheckForErrors();
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string is returned whether the page advanced or the loop ended by cancel or
            // skip; callers tell these apart through `CancelQuoting` and `NextSite`.
            return "";
        }
        #endregion
    }
}
