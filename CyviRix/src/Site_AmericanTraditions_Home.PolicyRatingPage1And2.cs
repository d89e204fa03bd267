/*
 * Fills two rating pages of a web quoting form through the shared browser wrapper and reports back
 * with a string: "Closed Unexpectedly" when any checked control call returns "NoPage", an empty
 * string otherwise. Each page method enters its fields only on its first call, guarded by a
 * visited flag. It then either clicks Next itself (handsFree) or asks the user to verify and
 * click. Finally it polls until a control that only that page carries disappears, or until the
 * global NextSite or CancelQuoting flag is raised. Page 2 also reads the site's error list while
 * it waits. It corrects a few known errors on its own and otherwise records a zero quote via
 * CreateZeroQuote. Both methods read values prepared elsewhere in the partial class, and add notes
 * to the shared pqMessages and addDesc strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix {
    public sealed partial class Site_AmericanTraditions_Home : Automation.WebSitePropertyCarrier {
        /// <summary>
        /// Fills Policy Rating Page 1 once: wind option, plan, mobile home park fields, county,
        /// insured name, location and effective date. The address check that follows Next is a
        /// page of its own (PolicyRatingAddressValidation).
        /// </summary>
        private string PolicyRatingPage1() {
            // The status update runs on every call, before the visited check, so a repeat call
            // still reports which page is being handled.
            infoBox.Update(browser.SafehWnd(), "Policy Rating Page 1", LogFileName);

            // Field entry happens only on the first call. On any later call the fields are left as
            // they are, and only the Next click and the wait loop below run again.
            if (!PolicyRatingPage1Visited) {
                // The flag is set before any field is touched. An early "Closed Unexpectedly"
                // return therefore still counts as a visit, and a later call will not refill the
                // page.
                PolicyRatingPage1Visited = true;

                // The method waits for the page to finish loading, plus a short tick pause, before
                // the first control is read, so the existence checks below see the rendered form.
                browser.WaitForComplete();
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Exclude/Include Wind Option", LogFileName);
                // The && short-circuits, so the wind option is clicked only when its radio button
                // exists. Only the click's "NoPage" result ends the method; any other result is
                // ignored.
                if (browser.RadioButtonByIdExists(excludeWindRadioButtonId) && browser.RadioButtonByIdClick(excludeWindRadioButtonId, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                // A blank planID, or a page without the plan list, leaves the site's plan
                // selection unchanged.
                if (!string.IsNullOrWhiteSpace(planID) && browser.SelectListByIdExists("ctl00_phContent_PlanID")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Plan ID", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_PlanID", planID, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The private-property/park choice and the park name are entered only for mobile
                // homes. Each of the two is also skipped on its own when its value is blank or its
                // control is absent.
                if (mobileHome) {
                    if (!string.IsNullOrWhiteSpace(priPropertyOrParkRadioButtonId) && browser.RadioButtonByIdExists(priPropertyOrParkRadioButtonId)) {
                        infoBox.Update(browser.SafehWnd(), "Setting Private Property or Park", LogFileName);
                        if (browser.RadioButtonByIdClick(priPropertyOrParkRadioButtonId, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(mhPark) && browser.TextBoxByIdExists("phContent_txtMHParks")) {
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Park", LogFileName);
                        if (browser.TextBoxByIdSetValue("phContent_txtMHParks", mhPark, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // The county is selected only if the list is present. Unlike the plan, the county
                // value itself is not checked for blank before it is sent.
                if (browser.SelectListByIdExists("ctl00_phContent_LocCounty")) {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_LocCounty", county, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The zip code is entered ahead of the address and city. The city step further
                // down then finds the city box already disabled and skips it, as the existing city
                // comment describes.
                if (browser.TextBoxByIdExists("ctl00_phContent_LocZipCode")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    // Unlike the other text boxes on this page, the zip code is written with the
                    // extra "ClickAtEnd" option.
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_LocZipCode", ho.Zip, "Highlight", "ClickAtEnd") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("ctl00_phContent_bioFirstName")) {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioFirstName", client.NameFirst, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("ctl00_phContent_bioLastName")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioLastName", client.NameLast, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Only the first character of the middle name is sent; for example "Lee" becomes
                // "L". A null or whitespace-only middle name is skipped, so Substring is never
                // called on an empty value.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle) && browser.TextBoxByIdExists("ctl00_phContent_bioMiddleInit")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioMiddleInit", client.NameMiddle.Substring(0, 1), "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("ctl00_phContent_LocAddress")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_LocAddress", ho.Address, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The city box is disabled once the zip code has filled it.
                if (browser.TextBoxByIdExists("ctl00_phContent_LocCity") && !browser.TextBoxByIdIsDisabled("ctl00_phContent_LocCity")) {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_LocCity", ho.City, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The effective date is written only when the box's current text differs from
                // policyEffectiveDate, so an already matching date does not fire another change.
                // For example, a box already showing the same date string is left alone.
                if (browser.TextBoxByIdExists("ctl00_phContent_EffectiveDate_EffectiveDate") && browser.TextBoxByIdGetValue("ctl00_phContent_EffectiveDate_EffectiveDate") != policyEffectiveDate) {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    // The date is sent with the "Change" and "UseJavaScript" options, unlike the
                    // plainer text boxes above.
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_EffectiveDate_EffectiveDate", policyEffectiveDate, "Highlight", "Change", "UseJavaScript") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Square feet and year built are written with the "Change" option, and each only
                // when its box exists.
                if (browser.TextBoxByIdExists("ctl00_phContent_SquareFeet")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_SquareFeet", ho.SquareFeet, "Highlight", "Change") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("ctl00_phContent_YearBuilt")) {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Home Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_YearBuilt", ho.YearBuilt, "Highlight", "Change") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }
            }

            // In hands-free mode the Next button is clicked here. Otherwise the user is prompted,
            // with the extra true argument, to check the entries and click Next.
            if (handsFree) {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                // The Next button is looked up with the "NoRegEx" option, which is passed the same
                // way on page 2.
                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") {
                    return "Closed Unexpectedly";
                }
            }
            else {
                infoBox.Update(browser.SafehWnd(), "Policy Rating page 1 complete. Verify Entries and Click Next", LogFileName, true);
            }

            // Waits while page 1 is still shown; the address check page carries the same plan list
            // but adds the update-address button.
            while (browser.SelectListByIdExists("ctl00_phContent_PlanID") && !browser.ButtonByIdExists("ctl00_phContent_wucAddressValidator_btnUpdateAddress") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                // Each pass pauses one tick and calls CheckForErrors. The loop also ends when
                // NextSite or CancelQuoting is set, so skipping or cancelling the quote stops the
                // wait even while page 1 is still shown.
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            // An empty string means the page was left normally or the wait was ended by a global
            // flag; "Closed Unexpectedly" is returned only from a "NoPage" result above.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the second rating page once: coverages, wind mitigation, roof, occupancy,
        /// discounts, endorsements and flood questions. It then submits the page and watches its
        /// error list. While waiting it can add the roof payment schedule endorsement or water
        /// damage options, or drop the hurricane deductible to 5%, and resubmit; other errors end
        /// in a zero quote. It returns "Closed Unexpectedly" on a "NoPage" result and an empty
        /// string otherwise, including after a hands-free error, which is signalled through result
        /// and valid instead.
        /// </summary>
        private string PolicyRatingPage2() {
            // The update's return value is discarded with "_ =" throughout this method; only the
            // browser calls' results are checked.
            _ = infoBox.Update(browser.SafehWnd(), "Policy Rating Page 2", LogFileName);

            // As on page 1, the visited flag is set before any field is entered. A repeat call, or
            // a call after an early "NoPage" return, skips straight to the Next/wait part.
            if (!RatingPage2Visited) {
                RatingPage2Visited = true;

                _ = infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                // Other structures is selected without an existence check, as are several later
                // coverages. These fields are treated as always present on this page.
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_03", coverageBPct, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                // A formType containing "DP3" takes the coverage C amount, L & M and corp/LLC
                // path. Any other form takes the contents percentage, liability and medical path.
                // The same id "ctl00_phContent_04" is written as a text box in the first branch
                // and as a select list in the second.
                if (formType.Contains("DP3")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_04", coverageC, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Coverage L & M", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_06A", coverageLM, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting if the applicant is an LLC or corp to " + isCorpLLC, LogFileName);
                    // The corp/LLC question may appear under either of two ids. The first one
                    // found is used; if neither exists, the question is skipped.
                    if (browser.SelectListByIdExists("ctl00_phContent_ApplicantCorpOrLLC")) {
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_ApplicantCorpOrLLC", isCorpLLC, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                    else if (browser.SelectListByIdExists("ctl00_phContent_Custom_ApplicantCorpOrLLC")) {
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_ApplicantCorpOrLLC", isCorpLLC, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }
                else {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Contents", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_04", coverageCPct, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_06B", coverageE, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Medical", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_08B", coverageF, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The four roof attributes are entered only when a wind mitigation form is on file
                // and the hurricane deductible is not "Excluded".
                if (ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded") {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    // Roof covering alone among the roof lists is selected with the extra
                    // "NoRegEx" option.
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofCoverID", roofCovering, "Highlight", "NoRegEx") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofDeckAttachmentID", roofDeckAttachment, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofWallConnectionID", roofWallConnection, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardOpenProtectionID", openingProtection, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Roof shape is set in every case, so it sits between the two wind mitigation
                // blocks. That is why the same condition is tested again right after it.
                _ = infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofShapeID", roofShape, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                if (ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded") {
                    // Each wind mitigation list below is set only when its value is not blank, so
                    // a partly filled form still fills what it can.
                    if (!string.IsNullOrWhiteSpace(windDesign)) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed of Design", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardFBCWindDesignID", windDesign, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(windSpeed)) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardFBCWindSpeedID", windSpeed, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }

                        _ = infoBox.Update(browser.SafehWnd(), "Setting Internal Pressure", LogFileName);
                        // Internal pressure is always set to "Enclosed", and only when a wind
                        // speed was given.
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardIntPressureDesignID", "Enclosed", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(secondaryWaterResistance)) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardSecondaryWaterResID", secondaryWaterResistance, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(terrain)) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardTerrainID", terrain, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(WBDR)) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Wind Borne Debris Region", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardWindBorneDebrisRegionID", WBDR, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // The three yes/no lists (flat tile roof, covered porch, open water exposure) are
                // set only if present. GetYesNoFromBoolean turns each boolean into the option text
                // to select.
                if (browser.SelectListByIdExists("ctl00_phContent_10J")) {
                    string yesNo = GetYesNoFromBoolean(hasFlatTileRoof);
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Flat Tile Roof to " + yesNo, LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_10J", yesNo, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("ctl00_phContent_10K")) {
                    string yesNo = GetYesNoFromBoolean(hasCoveredPorch);
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Covered Porch to " + yesNo, LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_10K", yesNo, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("ctl00_phContent_10L")) {
                    string yesNo = GetYesNoFromBoolean(ho.OpenWaterExposure);
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Open Water Exposure to " + yesNo, LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_10L", yesNo, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The site's own roof year is read before anything is written, so it can be
                // compared with the client's value below.
                string updateRoofYear = browser.TextBoxByIdGetValue("ctl00_phContent_RenovRoofingDate");

                // When the roof year box is editable, the code chooses between keeping the site's
                // year and writing ho.UpdateRoofYear.
                if (!browser.TextBoxByIdIsDisabled("ctl00_phContent_RenovRoofingDate")) {
                    // Both years are reduced to their digits and converted to integers, so text
                    // around the number does not affect the comparison.
                    int aymRoofYear = CF.ConvertStringToInteger(CF.GetNumbersOnly(updateRoofYear));
                    int roofYear = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.UpdateRoofYear));
                    // The site's year is kept, with a note, when all three hold. It must be a
                    // non-blank 4-character value. The client's year must not be the current year,
                    // unless it equals the year built. The site's year must be at least the
                    // client's. For example, a site year 5 greater than the client's older year is
                    // kept. A site year 5 smaller than the client's is replaced by the client's
                    // year.
                    if (!string.IsNullOrWhiteSpace(updateRoofYear) && updateRoofYear.Length == 4 && (ho.UpdateRoofYear != DateTime.Now.Year.ToString() || ho.UpdateRoofYear == ho.YearBuilt) && aymRoofYear >= roofYear) {
                        // The note records which year was used and tells the user it can still be
                        // changed on the site.
                        pqMessages = pqMessages + "Roof year set to " + updateRoofYear + " based on American Tradition's ISO data. You can change the roof year on the site, if needed." + Environment.NewLine;
                    }
                    else {
                        // This branch writes the client's roof year over the site's value. It runs
                        // when the site's value is blank or not 4 characters, or is lower than the
                        // client's year, or the client's year is the current year and differs from
                        // the year built.
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Update Roof Year", LogFileName);
                        if (browser.TextBoxByIdSetValue("ctl00_phContent_RenovRoofingDate", ho.UpdateRoofYear, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }
                else {
                    // When the box is disabled nothing can be written. A note is added only when
                    // the site's value differs from the client's roof year.
                    if (ho.UpdateRoofYear != updateRoofYear) {
                        pqMessages = pqMessages + "Roof year set to " + updateRoofYear + " based on American Tradition's ISO data. Roof Year is disabled on the site and cannot be updated during the quote." + Environment.NewLine + "Contact the American Tradition underwriting team to provide proof of roof update." + Environment.NewLine;
                    }
                }

                // Occupancy, dwelling type and family count are each set only if their list is
                // present.
                if (browser.SelectListByIdExists("ctl00_phContent_53B")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_53B", occupied, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("ctl00_phContent_TypeResidence")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Type of Dwelling", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_TypeResidence", dwellingType, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("ctl00_phContent_numFamilyUnits")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Number of Families of Dwelling", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_numFamilyUnits", ho.Families, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Townhouse/row units require both the list and a non-blank townRowUnits value.
                if (browser.SelectListByIdExists("ctl00_phContent_30K") && !string.IsNullOrWhiteSpace(townRowUnits)) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Townhouse/Row Number of Units", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_30K", townRowUnits, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                try {
                    // Protection class is handled only when the browser wrapper is the
                    // Selenium-based Chrome class and a protectionClass value exists. The driver
                    // is queried directly so the list's Enabled state can be read.
                    if (browser is Automation.AutomateChrome launcherChrome && !string.IsNullOrWhiteSpace(protectionClass)) {
                        // FindElements returns an empty collection rather than throwing when the
                        // id is absent. A count of zero therefore means the list is not on the
                        // page.
                        var fires = launcherChrome._driver.FindElements(OpenQA.Selenium.By.XPath("//select[@id=\"ctl00_phContent_02A\"]"));
                        if (fires.Count > 0) {
                            bool state = fires[0].Enabled;
                            // The list is written only when it is enabled and either has no
                            // current selection or ho.ProtectionClass is set. A site-filled class
                            // is kept unless the client record supplies one.
                            if (state == true && (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ctl00_phContent_02A")) || !string.IsNullOrWhiteSpace(ho.ProtectionClass))) {
                                _ = infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                                if (browser.SelectListByIdSetBySelection("ctl00_phContent_02A", protectionClass, "Highlight") == "NoPage") {
                                    return "Closed Unexpectedly";
                                }

                                // The protection class description is appended to addDesc, after
                                // two spaces, only when the class was actually set.
                                if (!string.IsNullOrWhiteSpace(pcAddDesc)) {
                                    addDesc = addDesc + "  " + pcAddDesc;
                                }
                            }
                        }
                    }
                }
                catch { /* If it cannot find element, it's not enabled */ }

                // Construction type is selected without an existence check.
                _ = infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_12", homeConstruction, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting NHR / HUR Deductible", LogFileName);
                // The combined all-other-perils / hurricane deductible is set with "NoRegEx" and
                // "Verify". This same list is what the wait loop below uses to tell that page 2 is
                // still shown.
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_44H", aopHurricane, "Highlight", "NoRegEx", "Verify") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi / Mold coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_56", fungusMold, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_IncidentalOccupancy")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Incidental Occupancy Type", LogFileName);
                    // Incidental occupancy is always set to "None" when the list exists.
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_IncidentalOccupancy", "None", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_22", lossAssessment, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_14", ordinanceLaw, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_40")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Catastrophic Ground Cover Collapse", LogFileName);
                    // When its list exists, catastrophic ground cover collapse is selected and the
                    // note is added. The selection's result is discarded, so a "NoPage" here does
                    // not end the method.
                    _ = browser.SelectListByIdSetBySelection("ctl00_phContent_40", "Catastrophic Ground Cover Collapse", "Highlight");
                    pqMessages += "Policy quoted with Catastrophic Ground Collapse coverage included." + Environment.NewLine;
                }

                if (!string.IsNullOrWhiteSpace(screenCoverage)) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Screen Coverage", LogFileName);
                    // Screen coverage is written with the "Blur" option, and its result is not
                    // checked.
                    _ = browser.TextBoxByIdSetValue("ctl00_phContent_36", screenCoverage, "Highlight", "Blur");
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm Credit", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_37D", burglarAlarm, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_RoofStyle")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Flat Roof", LogFileName);
                    string yesNo = GetYesNoFromBoolean(hasFlatRoof);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RoofStyle", yesNo, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Roofing material is located by a partial id with "UseRegEx", unlike the full
                // "ctl00_phContent" ids used elsewhere.
                if (browser.SelectListByIdExists("RoofingMaterial", "UseRegEx")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Roofing Material", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofingMaterial", roofMaterial, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // An actual-cash-value roof settlement adds the roof payment schedule endorsement.
                // The descriptions are appended before the checkbox is ticked, so they are present
                // even if the click then returns "NoPage".
                if (ho.RoofLossSettlement == "Actual Cash Value" && browser.CheckBoxByIdExists("ctl00_phContent_83")) {
                    addDesc += " Roof Surfaces Payment Schedule Endorsement included. ";
                    pqMessages += "Roof Surfaces Payment Schedule Endorsement included." + Environment.NewLine + Environment.NewLine;

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Roof Surfaces payment schedule", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_83", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.HurricaneDeductible == "Excluded") {
                    _ = infoBox.Update(browser.SafehWnd(), "Checking Exclude Wind", LogFileName);
                    // The exclude-wind checkbox result is discarded; the method carries on
                    // regardless of it.
                    _ = browser.CheckBoxByIdCheck("ctl00_phContent_21", "Highlight");
                }

                if (ho.OptionalPersonalPropertyReplacementCost) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost on Contents", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_24", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.EquipmentBreakdown) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_40B", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Limited water damage is ticked only as part of the water damage exclusion, never
                // on its own.
                if (ho.WaterDamageExclusion) {
                    _ = infoBox.Update(browser.SafehWnd(), "Checking Water Damage Exclusion", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_38", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                    if (limitedWaterDamage) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                        if (browser.CheckBoxByIdCheck("ctl00_phContent_23", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                if (limitedTheftCoverage) {
                    _ = infoBox.Update(browser.SafehWnd(), "Checked Limited Theft Coverage", LogFileName);
                    // Limited theft is checked without the "Highlight" option used by the other
                    // checkboxes.
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_40K") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Only the unchecked direction is handled. When IdentityTheft is true, the box is
                // left as the site has it.
                if (!ho.IdentityTheft) {
                    _ = infoBox.Update(browser.SafehWnd(), "Unchecking ID Theft", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("ctl00_phContent_40I", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // A non-blank frc is selected. A note is added only when its text contains "10%"
                // or "20%", so other credit options are applied without a note.
                if (!string.IsNullOrWhiteSpace(frc)) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Credit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_37B", frc, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(frc) && (frc.Contains("10%") || frc.Contains("20%"))) {
                        pqMessages = pqMessages + "Premium includes Financial Responsibility Credit." + Environment.NewLine;
                    }
                }

                // Secured community, fire alarm and accredited builder are selected without
                // existence checks, as is the burglar alarm credit above.
                _ = infoBox.Update(browser.SafehWnd(), "Setting Secured Community / Building", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_37A", gatedCommunity, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm Credit", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_37C", fireAlarm, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                _ = infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder Discount", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_37H", accreditedBuilderName, "Highlight") == "NoPage") {
                    return "Closed Unexpectedly";
                }

                // The flood companion discount needs two things: a flood policy on the client, and
                // a stored flood record, fetched by client.Id, whose carrier name contains one of
                // two carrier names. The carrier name is upper-cased first, so the match ignores
                // case. A missing record or carrier name skips the discount.
                if (ho.FloodPolicy) {
                    Flood flood = CyviRix.EllaNia.QRFrontDoorClient.GetFloodById(client.Id);
                    if (flood is not null && flood.FloodCarrier is not null && (flood.FloodCarrier.ToUpper().Contains("AMERICAN TRADITIONS") || flood.FloodCarrier.ToUpper().Contains("MODERN USA"))) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Flood Companion Policy Discount", LogFileName);
                        if (browser.CheckBoxByIdCheck("ctl00_phContent_37G", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // Because && binds tighter than ||, the checkbox is ticked for Hardiplank
                // construction, or for a mixed masonry-frame home whose frame is Hardiplank.
                if (ho.Construction == "Hardiplank Siding" || ho.ConstructionType == "Mixed Masonry-Frame" && ho.FrameConstruction == "Hardiplank Siding") {
                    _ = infoBox.Update(browser.SafehWnd(), "Checking Hardiplank Siding", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37I", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The senior discount needs the applicant to be 50 or older, or a co-applicant
                // whose age is not under 50. For example, an applicant of 45 with a co-applicant
                // of 52 qualifies.
                if (CF.GetYearsDifferenceFromDate(client.DateOfBirth) >= 50 || !(CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth) < 50)) {
                    // The senior discount also needs either a form type without "DP-3" or the
                    // exact non-seasonal owner-occupied text. This test reads ho.FormType for
                    // "DP-3", while the coverage branch above reads formType for "DP3".
                    if (!ho.FormType.Contains("DP-3") || occupied == "Non-seasonal Owner occupied 9 months or more each year") {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Senior Discount", LogFileName);
                        if (browser.CheckBoxByIdCheck("ctl00_phContent_37L", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                if (ho.WoodBurningStove) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37F", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.Smokers) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Resident Smokers", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37E", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Electronic delivery is ticked only when EPolicy is set, the email address passes
                // CF.IsValidEMail, and the checkbox exists. The same address is then typed into
                // both email boxes.
                if (ho.EPolicy && CF.IsValidEMail(client.EmailAddress) && browser.CheckBoxByIdExists("ctl00_phContent_37M")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Keeping Electronic Policy Delivery checked", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37M", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_bioEmail", client.EmailAddress, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }

                    _ = infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_emlVal2", client.EmailAddress, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }
                else if (!ho.EPolicy) {
                    _ = infoBox.Update(browser.SafehWnd(), "Unchecking Electronic Policy Delivery", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("ctl00_phContent_37M", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // Each of the following optional coverages is ticked only when both the client
                // flag is set and its checkbox exists.
                if (ho.IncreaseReplacementCostOnDwelling && browser.CheckBoxByIdExists("ctl00_phContent_17")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_17", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.PersonalInjuryCoverage && browser.CheckBoxByIdExists("ctl00_phContent_16")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_16", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.WaterBackup && browser.CheckBoxByIdExists("ctl00_phContent_32")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump Overflow", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_32", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.DogLiability && browser.CheckBoxByIdExists("ctl00_phContent_39")) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_39", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The rental checkbox is keyed to the exact UsageType text "Rental" and has no
                // existence check.
                if (ho.UsageType == "Rental") {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Rental to Others", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_27", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // This test uses IsNullOrEmpty, so a whitespace-only proof value is still sent to
                // the list.
                if (!string.IsNullOrEmpty(proofOfInstallationBurglarOrFire)) {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Proof of Installation For Burglar/Fire Alarm System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_ProofofFireBurglarInstallation", proofOfInstallationBurglarOrFire, "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.FloodEndorsement) {
                    // The flood endorsement checkbox id is not fixed. It is looked up inside the
                    // flood coverage panel, and the step is skipped if none is found.
                    var flood = GetCheckBoxIDByDivID("ctl00_phContent_pnlFloodCoverage");
                    if (!string.IsNullOrWhiteSpace(flood)) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Flood Endorsement", LogFileName);
                        if (browser.CheckBoxByIdCheck(flood, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // Flooding hazards is answered "No" only when it still shows "Select One", so an
                // answer already on the page is kept.
                if (browser.SelectListByIdGetSelection("FloodHazards") == "Select One") {
                    _ = infoBox.Update(browser.SafehWnd(), "Setting Any Flooding Hazards", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FloodHazards", "No", "Highlight") == "NoPage") {
                        return "Closed Unexpectedly";
                    }
                }

                // The current-flood question is also filled only while it shows "Select One". The
                // flood record is fetched again here by client.Id.
                if (browser.SelectListByIdGetSelection("FloodPolicy") == "Select One") {
                    Flood flood = CyviRix.EllaNia.QRFrontDoorClient.GetFloodById(client.Id);
                    // An NFIP or private carrier type answers "Yes" and fills the carrier and
                    // policy number boxes. A missing record, or any other carrier type, answers
                    // "No".
                    if (flood is not null && (flood.CarrierType == "NFIP" || flood.CarrierType == "Private")) {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Current Flood Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FloodPolicy", "Yes", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }

                        // A blank carrier name falls back to "Other"; the policy number box is
                        // always filled with "Other".
                        var carrier = !string.IsNullOrWhiteSpace(flood.FloodCarrier) ? flood.FloodCarrier : "Other";
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance Carrier", LogFileName);
                        if (browser.TextBoxByIdSetValue("FloodInsuranceCarrier", carrier, "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }

                        _ = infoBox.Update(browser.SafehWnd(), "Setting Flood Policy Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("FloodPolicyNumber", "Other", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                    else {
                        _ = infoBox.Update(browser.SafehWnd(), "Setting Current Flood Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FloodPolicy", "No", "Highlight") == "NoPage") {
                            return "Closed Unexpectedly";
                        }
                    }
                }
            }

            // Page 2 is submitted the same way as page 1: directly in hands-free mode, otherwise
            // by prompting the user.
            if (handsFree) {
                _ = infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") {
                    return "Closed Unexpectedly";
                }
            }
            else {
                _ = infoBox.Update(browser.SafehWnd(), "Policy Rating page complete. Verify Entries and Click Next", LogFileName, true);
            }

            // The stop flag is set once a zero quote has been created in interactive mode. Later
            // passes of the loop then keep waiting without creating another one.
            bool stop = false;
            // The loop runs while the deductible list is present, meaning page 2 is still shown,
            // and neither global flag is set.
            while (browser.SelectListByIdExists("ctl00_phContent_44H") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                CF.WaitUsingTicks(1);

                // Any exception during a pass is swallowed and the outer loop simply polls again.
                try {
                    // The error list is rebuilt on every pass, so each pass only judges the errors
                    // it read itself.
                    List<string> errorList = new();

                    // Site errors are read only through the Selenium driver. With any other
                    // wrapper the loop just waits for the page to change.
                    if (browser is Automation.AutomateChrome launcherChrome) {
                        // The page's error list is the ul with class "pageErrors"; if it is
                        // absent, this pass records nothing.
                        var fires = launcherChrome._driver.FindElements(OpenQA.Selenium.By.XPath("//ul[@class=\"pageErrors\"]"));
                        if (fires.Count > 0) {
                            // When the capacity message asking for the roof payment schedule
                            // appears, the endorsement is ticked. The reason is put at the front
                            // of addDesc and added to pqMessages.
                            if (fires[0].FindElements(OpenQA.Selenium.By.XPath("//li[contains(text(), 'Due to current capacity limits, please apply the Roof Payment Surfaces Schedule Endorsement to obtain a quote.')]")).Count > 0) {
                                addDesc = "Roof Surfaces Payment Schedule Endorsement included to obtain a quote. " + addDesc;

                                pqMessages += "Roof Surfaces Payment Schedule Endorsement included to obtain a quote. Risk is not eligible without Roof Payment Schedule endorsement." + Environment.NewLine + Environment.NewLine;

                                _ = infoBox.Update(browser.SafehWnd(), "Checked Roof Surfaces payment schedule", LogFileName);
                                if (browser.CheckBoxByIdCheck("ctl00_phContent_83", "Highlight") == "NoPage") {
                                    return "Closed Unexpectedly";
                                }
                            }

                            // A request to exclude water damage ticks the exclusion checkbox, and
                            // an offer of limited water damage ticks that checkbox. The two are
                            // checked independently.
                            if (fires[0].FindElements(OpenQA.Selenium.By.XPath("//li[contains(text(), 'Please exclude water damage.')]")).Count > 0) {
                                _ = infoBox.Update(browser.SafehWnd(), "Checked Water Damage Exclusion", LogFileName);
                                if (browser.CheckBoxByIdCheck("ctl00_phContent_38", "Highlight") == "NoPage") {
                                    return "Closed Unexpectedly";
                                }
                            }

                            if (fires[0].FindElements(OpenQA.Selenium.By.XPath("//li[contains(text(), 'You may add limited water damage coverage')]")).Count > 0) {
                                _ = infoBox.Update(browser.SafehWnd(), "Checked Limited Water Damage Coverage", LogFileName);
                                if (browser.CheckBoxByIdCheck("ctl00_phContent_23", "Highlight") == "NoPage") {
                                    return "Closed Unexpectedly";
                                }
                            }

                            // Whenever an error list is present, the page is submitted again, or
                            // the user is prompted again, whether or not any of the three
                            // corrections above applied.
                            if (handsFree) {
                                _ = infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") {
                                    return "Closed Unexpectedly";
                                }
                            }
                            else {
                                _ = infoBox.Update(browser.SafehWnd(), "Policy Rating page complete. Verify Entries and Click Next", LogFileName, true);
                            }

                            // This inner wait repeats the outer one with CheckForErrors on each
                            // pass. It returns once the page moves on or a global flag is set.
                            while (browser.SelectListByIdExists("ctl00_phContent_44H") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                                CF.WaitUsingTicks(1);
                                CheckForErrors();
                            }

                            var fire = fires[0];
                            // The ".//li" path is relative to the error list, so only that list's
                            // items are collected as error texts.
                            var lis = fire.FindElements(OpenQA.Selenium.By.XPath(".//li"));
                            foreach (var li in lis) {
                                errorList.Add(li.Text);
                            }
                        }
                    }

                    // Errors are judged only when some were collected and no interactive zero
                    // quote has been made yet.
                    if (errorList.Count > 0 && stop == false) {
                        string error = "";

                        // With more than two errors the message is generic, and every error text
                        // is appended to pqMessages after blank lines. For example, three errors
                        // produce three appended paragraphs.
                        if (errorList.Count > 2) {
                            error = "Multiple errors on page. Verify information.";

                            for (int j = 0; j < errorList.Count; j++) {
                                pqMessages = pqMessages + Environment.NewLine + Environment.NewLine + errorList[j];
                            }

                            _ = infoBox.Update(browser.SafehWnd(), error, LogFileName);
                            if (handsFree) {
                                // In hands-free mode the quote ends here. A zero quote is
                                // recorded, result is set to "Error" and valid to false, and the
                                // browser is closed. The empty return tells the caller nothing
                                // about the error; result and valid carry it.
                                CreateZeroQuote(error, "", pqMessages);
                                result = "Error";
                                valid = false;
                                browser.Close();
                                return "";
                            }

                            // In interactive mode a zero quote is recorded as well, but the
                            // browser stays open. The loop keeps waiting so the user can fix the
                            // page or close the site.
                            CreateZeroQuote(error, "", pqMessages);
                            _ = infoBox.Update(browser.SafehWnd(), "Fix errors or Close site to continue with next quote", LogFileName, true);
                            stop = true;
                        }
                        else {
                            // With one or two errors, each text is examined in turn against the
                            // known messages.
                            for (int i = 0; i < errorList.Count; i++) {
                                if (errorList[i].Contains("If Limits are stated in Coverage D and E, these limits cannot be combined. The total amount of coverage for D/E is the stated limit for coverage E.")) {
                                    // ignored because ISO properties do not provide Dwelling amounts
                                }
                                else if (errorList[i].Contains("Due to capacity restrictions, a hurricane deductible option of less than 5% is not currently available for this risk. Please select another deductible option to continue with the quote.")) {
                                    // The capacity restriction on low hurricane deductibles is
                                    // handled by switching to 5%. The note records the client's
                                    // original deductible.
                                    pqMessages = pqMessages + "Hurricane deductible changed from " + ho.HurricaneDeductible + " to 5%." + Environment.NewLine;
                                    // The deductible option is rebuilt from allOtherPerils; for
                                    // example, an allOtherPerils of "$1,000" gives "$1,000 / 5%".
                                    // It is then selected and the page resubmitted.
                                    aopHurricane = allOtherPerils + " / 5%";

                                    _ = infoBox.Update(browser.SafehWnd(), "Setting NHR / HUR Deductible", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_44H", aopHurricane, "Highlight", "NoRegEx", "Verify") == "NoPage") {
                                        return "Closed Unexpectedly";
                                    }

                                    _ = infoBox.Update(browser.SafehWnd(), "Corrected error. Clicked Next", LogFileName);
                                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") {
                                        return "Closed Unexpectedly";
                                    }
                                }
                                else {
                                    // In hands-free mode, a water damage requirement ticks both
                                    // the exclusion and limited water damage, notes it in addDesc
                                    // and resubmits. It then returns at once, without waiting for
                                    // the page to change.
                                    if (handsFree && (errorList[i].Contains("Water Damage Exclusion is required when Age") || errorList[i].Contains("we are not currently permitting full water coverage for this risk"))) {
                                        if (browser.CheckBoxByIdCheck("ctl00_phContent_38", "Highlight") == "NoPage") {
                                            return "Closed Unexpectedly";
                                        }

                                        if (browser.CheckBoxByIdCheck("ctl00_phContent_23", "Highlight") == "NoPage") {
                                            return "Closed Unexpectedly";
                                        }

                                        addDesc = addDesc + "Water Damage Exclusion required. Quoted with Limited Water Damage Coverage. ";

                                        if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") {
                                            return "Closed Unexpectedly";
                                        }

                                        return "";
                                    }
                                    else {
                                        if (i < 3) {
                                            // Any other error text is added to the error string,
                                            // followed by a space, and then handled like the
                                            // multi-error case. Hands-free mode records a zero
                                            // quote and closes the browser; interactive mode
                                            // records one and waits for the user.
                                            error = error + errorList[i] + " ";
                                        }

                                        _ = infoBox.Update(browser.SafehWnd(), error, LogFileName);
                                        if (handsFree) {
                                            CreateZeroQuote(error, "", pqMessages);
                                            result = "Error";
                                            valid = false;
                                            browser.Close();
                                            return "";
                                        }

                                        CreateZeroQuote(error, "", pqMessages);
                                        _ = infoBox.Update(browser.SafehWnd(), "Fix errors or Close site to continue with next quote", LogFileName, true);
                                        stop = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch {
                    // swallowing exceptions because there likely won't be errors
                }
            }

            // The method reaches this point once page 2 is gone or a global flag ended the wait;
            // the empty string marks a normal exit.
            _ = infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return string.Empty;
        }
    }
}
