/*
 * Fills a home-insurance quick-quote web form by driving a browser control field by field, then
 * moves on and waits for the next page. The fill runs once per instance, guarded by
 * QuickQuoteVisited. Applicant, dwelling and underwriting values come from fields shared with the
 * rest of the class (client, ho, coverageA and the per-question answer strings). Most fields are
 * filled only if the page shows them, and most steps are followed by WaitForLoadingScreen,
 * WaitForLoadingBar or CF.WaitUsingTicks so later steps run after the earlier change settles. Any
 * browser action that returns "NoPage" stops the method at once and passes "NoPage" back to the
 * caller.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" as soon as any checked browser action reports it, or "" once the
        /// closing wait loop ends. On later calls the fill block is skipped, so only the
        /// Next/verify step and the wait loop run again.
        /// </summary>
        private string QuickQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Quick Quote Page", LogFileName);
            // The flag is set before the first field is touched. If the fill stops early with
            // "NoPage", a later call will not retry the fill; it goes straight to the Next step.
            if (!QuickQuoteVisited)
            {
                QuickQuoteVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                // Date of birth is set without first checking the box exists. The same
                // "DateOfBirth" box is what the closing loop watches to tell whether this page is
                // still on screen.
                if (browser.TextBoxByNameSetValue("DateOfBirth", client.DateOfBirth, "Highlight") == "NoPage") { return "NoPage"; };

                // GENDER
                if (browser.SelectListByNameExists("gender", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                    // The list is chosen by the text in the gender field. The wait that follows
                    // lets the page finish reacting before the marital status list is checked.
                    if (browser.SelectListByNameSetBySelection("gender", gender, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingScreen();
                }

                //MARITAL STATUS
                if (browser.SelectListByNameExists("maritalStatus", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByNameSetBySelection("maritalStatus", maritalStatus, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingScreen();
                }

                // These are combined waits after the demographic selects and before the dwelling
                // fields, which are checked for existence only after the page settles.
                WaitForLoadingBar();
                WaitForLoadingScreen();
                CF.WaitUsingTicks(1);

                if (browser.TextBoxByNameExists("DwellingYear", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Purchase Date", LogFileName);
                    // The "DwellingYear" box receives ho.PurchaseDate as it stands; no year is
                    // extracted from it here.
                    if (browser.TextBoxByNameSetValue("DwellingYear", ho.PurchaseDate, "Highlight") == "NoPage") { return "NoPage"; };
                    WaitForLoadingScreen();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Order Credit", LogFileName);
                // Only the exact, case-sensitive string "Yes" picks OrderCredit_0. Any other
                // value, including null or "yes", takes the else branch: it clicks OrderCredit_1
                // and then selects an estimated credit level if that list appears.
                if (client.CreditPermission == "Yes") { if (RadioButtonByIdClick("OrderCredit_0", "Highlight") == "NoPage") { return "NoPage"; }; }
                else
                {
                    if (RadioButtonByIdClick("OrderCredit_1", "Highlight") == "NoPage") { return "NoPage"; };
                    WaitForLoadingScreen();
                    // The two-tick pause gives the creditLevel list time to render before its
                    // existence is tested. Without it, the check could run too early and skip the
                    // list.
                    CF.WaitUsingTicks(2);

                    if (browser.SelectListByNameExists("creditLevel", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Credit Level", LogFileName);
                        if (browser.SelectListByNameSetBySelection("creditLevel", estimatedCredit, "Highlight") == "NoPage") { return "NoPage"; };
                        WaitForLoadingScreen();
                    }

                }

                // The prior-address block runs only when movedWithin6Months is true. It answers
                // the residence question with Residence_1 and then fills the address fields from
                // the pre* values.
                if (movedWithin6Months)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has the applicant resided at this address for more than six months?", LogFileName);
                    if (RadioButtonByIdClick("Residence_1", "Highlight") == "NoPage") { return "NoPage"; };
                    CF.WaitUsingTicks(1);
                    WaitForLoadingScreen();
                    CF.WaitUsingTicks(1);

                    // Address Line 1
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    // "DispatchChange" is passed for each address box so that a change event goes
                    // with the typed value, as for the other fields set this way.
                    if (browser.TextBoxByNameSetValue("AddressLine1", preAddress, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }

                    // Address Line 2
                    if (!string.IsNullOrEmpty(preAddress2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("AddressLine2", preAddress2, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; };
                    }

                    // City
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByNameSetValue("City", preCity, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; };

                    //State
                    string preStateL = CF.GetStateFromAbrev(preState);
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByNameSetBySelection("State", preStateL, "Highlight") == "NoPage") { return "NoPage"; };

                    // Zip
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByNameSetValue("PostalCode", preZip, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; };

                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                    // "NoRegEx" makes the Validate div match by its literal text. The waits after
                    // it cover the address lookup before the result message is checked.
                    if (browser.DivByTextClick("Validate", "Highlight", "NoRegEx") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(2);
                    WaitForLoadingScreen();
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(1);
                    // If the standardization failure message appears, it is dismissed with OK and
                    // filling goes on with the address as entered. No other outcome of validation
                    // is inspected.
                    if (browser.DivByTextExists("Address Standardization could not find address.", "DontRunSecondCheck"))
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.SpanByTextClick("OK", "Highlight") == "NoPage") { return "NoPage"; }
                        CF.WaitUsingTicks(2);
                    }
                }
                // These shared waits run whether or not the prior-address block ran, so the
                // dwelling fields start from a settled page either way.
                CF.WaitUsingTicks(2);

                WaitForLoadingScreen();
                WaitForLoadingBar();
                CF.WaitUsingTicks(1);

                // Year Built
                if (browser.TextBoxByNameExists("YearBuilt", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    // Year built is set with "Click" as well as "DispatchChange", so the box is
                    // clicked before the value is entered.
                    if (browser.TextBoxByNameSetValue("YearBuilt", ho.YearBuilt, "Highlight", "Click", "DispatchChange") == "NoPage") { return "NoPage"; }
                }
                WaitForLoadingScreen();

                WaitForLoadingBar();

                // Square Footage
                if (browser.TextBoxByNameExists("ApproxSqFoot", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByNameSetValue("ApproxSqFoot", ho.SquareFeet, "Highlight") == "NoPage") { return "NoPage"; }
                }
                WaitForLoadingScreen();
                WaitForLoadingBar();

                // Lot Size
                if (browser.TextBoxByNameExists("lotsize", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lot Size", LogFileName);
                    // Lot size is always "1", and the unit below is always "Acres", regardless of
                    // client data. When both fields exist, every quote enters one acre.
                    if (browser.TextBoxByNameSetValue("lotsize", "1", "Highlight", "Click", "DispatchChange") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    WaitForLoadingScreen();
                    CF.WaitUsingTicks(1);
                }

                // Acres
                if (browser.SelectListByNameExists("lotSizeUnit", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lot Size Units", LogFileName);
                    // The unit list is selected only after the lot size box has been handled and
                    // its waits have passed.
                    if (browser.SelectListByNameSetBySelection("lotSizeUnit", "Acres", "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                WaitForLoadingBar();
                WaitForLoadingScreen();

                CF.WaitUsingTicks(1);

                // Construction
                if (browser.SelectListByNameExists("ConstructionType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    // construction, stories and garage are answer strings held by the class. Each
                    // is used as the visible list text to select.
                    if (browser.SelectListByNameSetBySelection("ConstructionType", construction, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                //stories
                if (browser.SelectListByNameExists("NumStories", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of stories", LogFileName);
                    // Stories is selected in the same settle window as construction. The shared
                    // waits below cover both changes.
                    if (browser.SelectListByNameSetBySelection("NumStories", stories, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                WaitForLoadingBar();
                WaitForLoadingScreen();

                CF.WaitUsingTicks(1);

                // Garage
                if (browser.SelectListByNameExists("Garage", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garage", LogFileName);
                    // Garage is selected after the stories change has been waited out.
                    if (browser.SelectListByNameSetBySelection("Garage", garage, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                WaitForLoadingScreen();
                WaitForLoadingBar();

                // Foundation
                if (browser.SelectListByNameExists("FoundationType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    // Foundation uses the same string that is then tested for "Basement". The
                    // finished-basement list is reached only when foundation is exactly
                    // "Basement".
                    if (browser.SelectListByNameSetBySelection("FoundationType", foundation, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                // Finished Basement
                if (foundation == "Basement")
                {
                    if (browser.SelectListByNameExists("finishedBasement", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Percent Finished Basement", LogFileName);
                        // finishedBasementPercent is selected by its text. For any other
                        // foundation value this list is skipped even if the page shows it.
                        if (browser.SelectListByNameSetBySelection("finishedBasement", finishedBasementPercent, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    }
                }

                WaitForLoadingScreen();
                WaitForLoadingBar();

                // Roof Type
                if (browser.SelectListByNameExists("RoofType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                    // The one-tick pause after the roof type lets the page update before the count
                    // boxes are checked.
                    if (browser.SelectListByNameSetBySelection("RoofType", roofMaterial, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                }

                // Full Baths
                if (browser.TextBoxByNameExists(fullBathsFieldID, "UseRegEx"))
                {
                    // The names of the bath and kitchen boxes come from fullBathsFieldID,
                    // halfBathsFieldID and kitchenFieldID rather than literals, so the boxes
                    // looked up depend on what those fields hold.
                    infoBox.Update(browser.SafehWnd(), "Setting Full Baths", LogFileName);
                    if (browser.TextBoxByNameSetValue(fullBathsFieldID, fullBathCount, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                }

                // Half Baths
                if (browser.TextBoxByNameExists(halfBathsFieldID, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Half Baths", LogFileName);
                    // Half baths follow the same pattern as full baths: existence check, set with
                    // change dispatch, one tick.
                    if (browser.TextBoxByNameSetValue(halfBathsFieldID, halfBathCount, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                }

                // Kitchens
                if (browser.TextBoxByNameExists(kitchenFieldID, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Kitchens", LogFileName);
                    // Kitchens are set last of the three count boxes, with the same one-tick
                    // pause.
                    if (browser.TextBoxByNameSetValue(kitchenFieldID, kitchenCount, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                }

                // Hail Resistant Roof
                if (browser.SelectListByNameExists("HailResistantRoofType_MIG", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof", LogFileName);
                    // hailResistantRoof is selected as list text. The page gets extra waits here
                    // before the solar panel question.
                    if (browser.SelectListByNameSetBySelection("HailResistantRoofType_MIG", hailResistantRoof, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                    WaitForLoadingScreen();
                }

                CF.WaitUsingTicks(1);
                WaitForLoadingScreen();
                CF.WaitUsingTicks(1);

                // Solar Panels
                infoBox.Update(browser.SafehWnd(), "Setting Solar Panels", LogFileName);
                // The solar panel answer is always SolarPanels_1 and is clicked without an
                // existence check. A missing button surfaces only through a "NoPage" result.
                if (RadioButtonByIdClick("SolarPanels_1", "Highlight") == "NoPage") { return "NoPage"; }

                // The replacement-cost block runs only when formType contains "HO3" as a
                // substring, and only if the "Get Replacement Cost" div is shown.
                if (formType.Contains("HO3"))
                {
                    if (browser.DivByTextExists("Get Replacement Cost"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Get Replacement Cost", LogFileName);
                        if (browser.DivByTextClick("Get Replacement Cost", "Highlight") == "NoPage") { return "NoPage"; }
                        CF.WaitUsingTicks(2);
                        // A webpage message dialog may follow the click. It is closed so that
                        // later browser actions are not blocked.
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                        }

                        WaitForLoadingScreen();

                        // The loop polls once per tick until "View/Edit RCT" appears or
                        // CF.ElapsedTime from dateChecked reaches 20. It then moves on either way,
                        // without reporting a timeout.
                        DateTime dateChecked = DateTime.Now;
                        while (!(browser.DivByTextExists("View/Edit RCT")) && CF.ElapsedTime(dateChecked) < 20) { CF.WaitUsingTicks(1); }

                        // The replacement-cost run and coverage update happen only when ho.RCE is
                        // true. Otherwise coverageA keeps its current value for the Coverage A
                        // step below.
                        if (ho.RCE)
                        {
                            // RCEValueSet records whether coverageA was taken from
                            // QRGlobals.RCEValue. If it stays false, the value is read back from
                            // the page's dwelling limit instead.
                            bool RCEValueSet = false;
                            if (browser.DivByIdExists("MSBLinkID", "UseRegEx"))
                            {
                                CF.WaitUsingTicks(2);
                                infoBox.Update(browser.SafehWnd(), "Clicked View/Edit RCT", LogFileName);
                                if (browser.DivByIdClick("MSBLinkID", "Highlight") == "NoPage") { return "NoPage"; }
                                CF.WaitUsingTicks(2);
                                if (browser.DialogBoxExist("Message from webpage"))
                                {
                                    browser.CloseDialogNoTitle();
                                }

                                WaitForLoadingScreen();
                                CF.WaitUsingTicks(5);

                                // The helper shares this browser, client, ho, log file and
                                // handsFree setting. The using block disposes it after StartRCE
                                // returns or throws.
                                using (Site_MSB_RCE rce_Carrier = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false, "", ""))
                                {
                                    // Any exception from StartRCE is written to both the QuoteRush
                                    // log and the helper's log and then swallowed, so quoting
                                    // carries on with this page.
                                    try { rce_Carrier.StartRCE(); }
                                    catch (Exception ex)
                                    {
                                        Logging.writeLog("Error occurred in " + rce_Carrier.CarrierName + " and recorded to the " + rce_Carrier.LogFileName + " Log File", "QuoteRush");
                                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce_Carrier.LogFileName);
                                    }
                                }

                                // RCEAlreadyRan is set even when StartRCE threw, because the catch
                                // does not leave this branch.
                                RCEAlreadyRan = true;

                                // Only a non-blank QRGlobals.RCEValue is used. It goes through
                                // CF.RoundUp with 1000 before becoming coverageA.
                                if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue)) { coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000); RCEValueSet = true; }

                            }
                            if (!RCEValueSet)
                            {
                                // This is the fallback when no value was set: coverageA is read
                                // from the dwelling limit box and passed through the same RoundUp
                                // with 1000. If the box is absent, coverageA is left unchanged.
                                if (browser.TextBoxByNameExists("Dwelling_LimitInputSet-DirectTermInput", "UseRegEx"))
                                {
                                    coverageA = CF.RoundUp(browser.TextBoxByNameGetValue("Dwelling_LimitInputSet-DirectTermInput", "UseRegEx"), 1000);
                                }
                            }
                            // SetRCECoverages runs whenever ho.RCE is true, whichever source
                            // supplied coverageA, or neither.
                            SetRCECoverages();
                        }
                    }
                }


                CF.WaitUsingTicks(1);

                // Coverage A
                if (browser.TextBoxByNameExists("Dwelling_LimitInputSet-DirectTermInput", "UseRegEx"))
                {
                    // The box is rewritten only when its value, passed through GetNumbersOnly,
                    // differs as a string from coverageA. A matching value is left alone, with no
                    // extra page change.
                    if (!(CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Dwelling_LimitInputSet-DirectTermInput", "UseRegEx")) == coverageA))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
                        // "PressTab" moves focus off the box after typing. Any webpage message
                        // that results is closed straight away.
                        if (browser.TextBoxByNameSetValue("Dwelling_LimitInputSet-DirectTermInput", coverageA, "Highlight", "PressTab") == "NoPage") { return "NoPage"; }
                        if (browser.DialogBoxExist("Message from webpage")) { browser.CloseDialogNoTitle(); }
                    }
                }

                CF.WaitUsingTicks(1);

                // Roof Updated
                if (browser.RadioButtonByIdExists("RoofingUpgrade_" + roofUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roofing Updated", LogFileName);
                    if (RadioButtonByIdClick("RoofingUpgrade_" + roofUpdated, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(1);
                }

                // Roofing Updated Year
                if (browser.TextBoxByNameExists("RoofingUpgradeDate", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName);
                    // The roof year box is filled whenever it exists, not only when roofUpdated
                    // picked a particular answer.
                    if (browser.TextBoxByNameSetValue("RoofingUpgradeDate", ho.UpdateRoofYear, "Highlight") == "NoPage") { return "NoPage"; }
                }

                // Wiring
                if (browser.RadioButtonByIdExists("WiringPanel_" + wiringPanel, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is electric 100% circuit breakers with encased copper wiring (Romex)?", LogFileName);
                    // wiringPanel supplies the suffix of the WiringPanel_ radio id, following the
                    // same prefix-plus-answer pattern.
                    if (RadioButtonByIdClick("WiringPanel_" + wiringPanel, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(1);
                }

                // Wiring Updated
                if (browser.RadioButtonByIdExists("ElectricalSystemUpgrade_" + wiringUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wiring Updated", LogFileName);
                    if (RadioButtonByIdClick("ElectricalSystemUpgrade_" + wiringUpdated, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(2);

                    // Only the "0" answer leads to the upgrade year. For example, wiringUpdated
                    // "0" clicks ElectricalSystemUpgrade_0 and then fills ElectricalUpgradeDate
                    // with ho.UpdateElectricalYear if that box appeared.
                    if (wiringUpdated == "0")
                    {
                        if (browser.TextBoxByNameExists("ElectricalUpgradeDate", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Wiring Replaced", LogFileName);
                            if (browser.TextBoxByNameSetValue("ElectricalUpgradeDate", ho.UpdateElectricalYear, "Highlight") == "NoPage") { return "NoPage"; }
                        }
                    }
                }

                // Heating
                if (browser.RadioButtonByIdExists("HeatingSystem_" + centralHeating, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the heating system central and thermostatically controlled?", LogFileName);
                    // centralHeating supplies the suffix of the HeatingSystem_ id.
                    if (RadioButtonByIdClick("HeatingSystem_" + centralHeating, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(1);
                }

                // Heating Updated
                if (browser.RadioButtonByIdExists("HeatingUpgrade_" + heatingUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Updated", LogFileName);
                    if (RadioButtonByIdClick("HeatingUpgrade_" + heatingUpdated, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(2);

                    // As with wiring, a heatingUpdated of exactly "0" is what leads to filling the
                    // heating upgrade year.
                    if (heatingUpdated == "0")
                    {
                        if (browser.TextBoxByNameExists("HeatingUpgradeDate", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Heating Updated", LogFileName);
                            if (browser.TextBoxByNameSetValue("HeatingUpgradeDate", ho.UpdateHeatingYear, "Highlight") == "NoPage") { return "NoPage"; }
                        }
                    }
                }

                // Plumbing
                if (browser.RadioButtonByIdExists("PlumbingNY_" + plumbingSystem, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is plumbing 100% copper, PVC and/or Pex?", LogFileName);
                    // plumbingSystem supplies the suffix of the PlumbingNY_ id.
                    if (RadioButtonByIdClick("PlumbingNY_" + plumbingSystem, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(1);
                }

                // Plumbing Updated
                if (browser.RadioButtonByIdExists("PlumbingUpgrade_" + plumbingUpdated, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Updated", LogFileName);
                    if (RadioButtonByIdClick("PlumbingUpgrade_" + plumbingUpdated, "Highlight") == "NoPage") { return "NoPage"; }
                    WaitForLoadingBar();
                    CF.WaitUsingTicks(2);

                    // A plumbingUpdated of exactly "0" leads to filling PlumbingUpgradeDate from
                    // ho.UpdatePlumbingYear when that box exists.
                    if (plumbingUpdated == "0")
                    {
                        if (browser.TextBoxByNameExists("PlumbingUpgradeDate", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Year Plumbing Updated", LogFileName);
                            if (browser.TextBoxByNameSetValue("PlumbingUpgradeDate", ho.UpdatePlumbingYear, "Highlight") == "NoPage") { return "NoPage"; }
                        }
                    }
                }

                // Hydrant Distance
                if (browser.RadioButtonByIdExists("fireHydrant_" + hydrantDistance, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant", LogFileName);
                    // From here, several radio clicks pass "Change" as an extra option. The
                    // three-tick pause follows the hydrant answer.
                    if (RadioButtonByIdClick("fireHydrant_" + hydrantDistance, "Highlight", "Change") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(3);
                }

                // Mortgagees
                if (browser.RadioButtonByIdExists("isMortgagee_" + mortgage, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there a mortgagee on the property?", LogFileName);
                    // mortgage supplies the isMortgagee_ suffix.
                    if (RadioButtonByIdClick("isMortgagee_" + mortgage, "Highlight", "Change") == "NoPage") { return "NoPage"; };
                }

                CF.WaitUsingTicks(2);

                // Pets
                if (browser.RadioButtonByIdExists("DogsPetsQuestion_" + anyDogs, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Are there any dogs or pets in the household?", LogFileName);
                    // anyDogs supplies the DogsPetsQuestion_ suffix. The same value then decides
                    // whether the pet sub-questions are answered.
                    if (RadioButtonByIdClick("DogsPetsQuestion_" + anyDogs, "Highlight", "Change") == "NoPage") { return "NoPage"; };
                }

                CF.WaitUsingTicks(1);
                // The sub-questions are answered only when anyDogs is "0". The biting question
                // uses dogsSubQuestion6_ if present, else dogsSubQuestion1_ without a check, and
                // the breed question dogsSubQuestion2_ is clicked without a check.
                if (anyDogs == "0")
                {
                    if (browser.RadioButtonByIdExists("dogsSubQuestion6_" + bitingHistory, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Do any of the animals have a biting history?", LogFileName);
                        // These three clicks call browser.RadioButtonByIdClick directly, not the
                        // class's own RadioButtonByIdClick used elsewhere in this method.
                        if (browser.RadioButtonByIdClick("dogsSubQuestion6_" + bitingHistory, "Highlight", "Change") == "NoPage") { return "NoPage"; }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Do any of the animals have a biting history?", LogFileName);
                        if (browser.RadioButtonByIdClick("dogsSubQuestion1_" + bitingHistory, "Highlight", "Change") == "NoPage") { return "NoPage"; }
                    }

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Are any of the dogs or pets one of the following", LogFileName);
                    if (browser.RadioButtonByIdClick("dogsSubQuestion2_" + anyIneligibleDogBreeds, "Highlight", "Change") == "NoPage") { return "NoPage"; }
                }

                // Only an EntityType of exactly "Trust" clicks the held-in-trust button. Any
                // message dialog it raises is closed.
                if (client.EntityType == "Trust")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is this property a residence held in trust?", LogFileName);
                    if (browser.ButtonByIdClick("ResidenceHeldInTrustCheck_0", "Highlight") == "NoPage") { return "NoPage"; }
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                    CF.WaitUsingTicks(1);
                }

                // Shutters
                if (browser.RadioButtonByIdExists("StormShutter_1", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Shutters", LogFileName);
                    // Existence is tested on StormShutter_1, but the click uses the stormShutters
                    // answer. If that id is absent, the click's result decides whether "NoPage" is
                    // returned.
                    if (RadioButtonByIdClick("StormShutter_" + stormShutters, "Highlight", "Change") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(3);
                }

                CF.WaitUsingTicks(2);

                // Pool or Hot Tub
                if (browser.RadioButtonByIdExists("swimmingPoolQuestion_" + poolOrHotTub, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any swimming pools, jacuzzis, hot tubs or spas on the premises?", LogFileName);
                    // poolOrHotTub supplies the swimmingPoolQuestion_ suffix.
                    if (RadioButtonByIdClick("swimmingPoolQuestion_" + poolOrHotTub, "Highlight", "Change") == "NoPage") { return "NoPage"; };

                    // Is the pool or hot tub fenced
                    if (poolOrHotTub == "0")
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Is the property fenced?", LogFileName);
                        // The fence question is clicked only when poolOrHotTub is "0", using
                        // poolFenced, without an existence check.
                        if (RadioButtonByIdClick("fenceQuestion_" + poolFenced, "Highlight", "Change") == "NoPage") { return "NoPage"; };
                    }
                }

                // Household Members
                if (browser.SelectListByNameExists("HouseholdMemberCount", "UseRegEx"))
                {
                    string householdCount = "";
                    // A non-blank co-applicant first name gives "2"; a null, empty or whitespace
                    // name gives "1". No other household members are counted.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst)) { householdCount = "2"; } else { householdCount = "1"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Household members", LogFileName);
                    if (browser.SelectListByNameSetBySelection("HouseholdMemberCount", householdCount, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                    WaitForLoadingScreen();
                }


                CF.WaitUsingTicks(3);

                // Claims
                if (browser.RadioButtonByIdExists("PriorLosses_1", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claims", LogFileName);
                    // Claims are always answered PriorLosses_1 when that button exists. No loss
                    // data is consulted here.
                    if (RadioButtonByIdClick("PriorLosses_1", "Highlight", "Change") == "NoPage") { return "NoPage"; };
                    CF.WaitUsingTicks(3);
                }

                // Who holds Auto
                if (browser.RadioButtonByIdExists("AutoPolicy_" + BoolToString(autoPolicyWithMercury), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does the insured have an auto policy with Mercury?", LogFileName);
                    // BoolToString(autoPolicyWithMercury) supplies the id suffix for both the
                    // existence check and the click.
                    if (RadioButtonByIdClick("AutoPolicy_" + BoolToString(autoPolicyWithMercury), "Highlight") == "NoPage") { return "NoPage"; }
                }

                // Policy with Mercury Umbrella
                if (browser.RadioButtonByIdExists("UmbrellaPolicy_" + BoolToString(umbrellaPolicyWithMercury), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does the insured have an umbrella policy with Mercury?", LogFileName);
                    // The click id adds "-inputEl" to the id that was checked for existence.
                    if (RadioButtonByIdClick("UmbrellaPolicy_" + BoolToString(umbrellaPolicyWithMercury) + "-inputEl", "Highlight", "Change") == "NoPage") { return "NoPage"; }
                }

                // Fire Alarms
                if (browser.SelectListByNameExists("fireAlarmMIGId", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarms", LogFileName);
                    // fireAlarm is selected as list text.
                    if (browser.SelectListByNameSetBySelection("fireAlarmMIGId", fireAlarm, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                // Sprinklers
                if (browser.SelectListByNameExists("SprinklerSystemType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Sprinkler System", LogFileName);
                    // sprinklers is selected as list text.
                    if (browser.SelectListByNameSetBySelection("SprinklerSystemType", sprinklers, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                // Fire Extinguishers
                if (browser.RadioButtonByIdExists("FireExtinguisher_" + BoolToString(ho.underwriting.FireExtinguisher), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguishers", LogFileName);
                    // The fire extinguisher answer comes from ho.underwriting.FireExtinguisher
                    // through BoolToString.
                    if (RadioButtonByIdClick("FireExtinguisher_" + BoolToString(ho.underwriting.FireExtinguisher), "Highlight") == "NoPage") { return "NoPage"; }
                }

                // Smoke Alarms
                if (browser.RadioButtonByIdExists("SmokeAlarm_"+ smokeAlarms, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarms", LogFileName);
                    // The extra option passed here is "NoRegEx" rather than "Change".
                    if (RadioButtonByIdClick("SmokeAlarm_" + smokeAlarms, "Highlight", "NoRegEx") == "NoPage") { return "NoPage"; }
                }

                // Gated Community
                if (browser.SelectListByNameExists("securityGuardId", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                    // This list and the radio below both cover gated community; whichever the page
                    // shows is answered, and both are answered if both exist.
                    if (browser.SelectListByNameSetBySelection("securityGuardId", securityGuard, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }
                // Gated Community
                if (browser.RadioButtonByIdExists("gatedCommunity_" + BoolToString(ho.GatedCommunity != "No"), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                    // Any GatedCommunity value other than exactly "No", including null or "Yes",
                    // is passed to BoolToString as true.
                    if (RadioButtonByIdClick("gatedCommunity_" + BoolToString(ho.GatedCommunity != "No"), "Highlight") == "NoPage") { return "NoPage"; }
                }

                // Burglar Alarms
                if (browser.SelectListByNameExists("BurglarAlarmType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarms", LogFileName);
                    // burglarAlarm is selected as list text.
                    if (browser.SelectListByNameSetBySelection("BurglarAlarmType", burglarAlarm, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }

                if (browser.RadioButtonByIdExists("Deadbolt_" + BoolToString(ho.underwriting.Deadbolts), "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                    // The deadbolt answer comes from ho.underwriting.Deadbolts through
                    // BoolToString.
                    if (RadioButtonByIdClick("Deadbolt_" + BoolToString(ho.underwriting.Deadbolts), "Highlight") == "NoPage") { return "NoPage"; }
                }
            }

            // In hands-free mode the Next button is clicked automatically. Otherwise the info box
            // prompts the user to check entries and click Next, and the loop below waits for them.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                ClickNext("Next (Coverages)");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // start times the hands-free fallback inside the loop.
            DateTime start = DateTime.Now;
            bool gatedClicked = false;
            // The loop waits while this page is still shown, meaning DateOfBirth is present and
            // SelfEmploymentCheck_1 is absent. It ends early if QRGlobals.NextSite or
            // QRGlobals.CancelQuoting is set.
            while (browser.TextBoxByNameExists("DateOfBirth", "UseRegEx") && !browser.RadioButtonByIdExists("SelfEmploymentCheck_1", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                // When the roof-age notice is shown, its text is appended to pqMessages on each
                // pass that finds it, and "Policy Info" is clicked.
                if (browser.DivByTextExists("Due to age of roof ACV Loss Settlement coverage has been added to the policy.", "DontRunSecondCheck"))
                {
                    pqMessages += "Due to age of roof ACV Loss Settlement coverage has been added to the policy." + Environment.NewLine;
                    if (browser.DivByTextClick("Policy Info", "Highlight") == "NoPage") { return "NoPage"; }
                }

                // While gatedClicked is false in hands-free mode, once ElapsedTime(start) passes
                // 30, every later pass clicks "Policy Info" until the loop ends.
                if (!gatedClicked && handsFree)
                {
                    if (CF.ElapsedTime(start) > 30)
                    {
                        if (browser.DivByTextClick("Policy Info", "Highlight") == "NoPage") { return "NoPage"; }
                    }
                }
            }
            // Reaching here means the loop ended without a "NoPage" result. The empty string is
            // returned as the normal outcome.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

    }
}
