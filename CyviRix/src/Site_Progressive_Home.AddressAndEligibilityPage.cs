/*
 * Fills in the address and eligibility step of a quote in an automated browser session. Values
 * come from the ho record and from quote fields kept on the partial class, and progress is
 * reported through infoBox.Update with LogFileName. The full form fill runs only once, guarded by
 * AddressAndEligibilityPageVisited. Every call, including later ones, then clicks through to
 * HOUSEHOLD MEMBERS and loops until the address field is gone, answering fire hydrant and
 * protection class prompts and watching for an error message. Ineligible risks and page errors are
 * recorded with CreateZeroQuote. In hands-free mode those cases also close the browser windows,
 * set result to "Error" and set valid to false.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.ObjectModel;


namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns only "" or "Closed Unexpectedly". An empty string covers normal completion, a
        /// "NoPage" from any text or select setter, FillRCESection or UpdateCoverages, and the
        /// ineligible, error and newer-quote exits. "Closed Unexpectedly" comes from checkbox,
        /// radio, span and link clicks that report "NoPage". The method changes class state along
        /// the way: the visited flag, pqMessages, coverageA, RCERetrieved, result and valid.
        /// </summary>
        private string AddressAndEligibilityPage()
        {
            // This status is shown on every call, including repeat calls that skip the whole form
            // fill and go straight to the trailing navigation.
            infoBox.Update(browser.SafehWnd(), "Address Page", LogFileName);

            // Only the first call fills the form. Later calls fall through to the HOUSEHOLD
            // MEMBERS click and the address-field loop after this block.
            if (!AddressAndEligibilityPageVisited)
            {
                // CheckForPopups runs before any field is set. It runs once more just before the
                // flow type screen is awaited.
                CheckForPopups();

                // id is reused to hold several element ids in turn: the two flood endorsement
                // lists and then the mailing address box.
                string id = null;

                // The flag is set before the first possible return. A first pass that exits early
                // on "NoPage" is therefore not repeated; the next call only does the trailing
                // navigation and loop.
                AddressAndEligibilityPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName);

                // Field ids are built by putting formType after "Products". With formType "HO"
                // this gives "ProductsHO_Embedded_Questions_List_PolicyEffectiveDate". A "NoPage"
                // result ends the method with "".
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Embedded_Questions_List_PolicyEffectiveDate", policyEffectiveDate, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                    return "";
                // After the setter, ElementByIdDispatchInput is called on the same id as a further
                // event step on top of the options passed to TextBoxByIdSetValue.
                browser.ElementByIdDispatchInput("Products" + formType + "_Embedded_Questions_List_PolicyEffectiveDate");

                // The radio id ends with homeClosingVal, so the existence check looks for the
                // exact choice that will be clicked. If that choice is not on the page, the
                // question is skipped without any message.
                if (browser.RadioButtonByIdExists("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_HomeClosingRiskFlag_" + homeClosingVal))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Risk for Home closing", LogFileName);
                    if (browser.RadioButtonByIdClick("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_HomeClosingRiskFlag_" + homeClosingVal) == "NoPage")
                        return "";
                    // If the click did not leave the radio checked, the visible label text is
                    // clicked instead. The result of that label click is not checked.
                    if (!browser.RadioButtonByIdChecked("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_HomeClosingRiskFlag_" + homeClosingVal))
                    {
                        // Only "Y" maps to "Yes". "N", an empty value or anything else maps to
                        // "No", and that label is clicked.
                        string homeClosingText = homeClosingVal == "Y" ? "Yes" : "No";
                        browser.SpanByTextClick(homeClosingText);
                    }
                        
                }
                // A short pause between the home closing answer and the foreclosure question.
                CF.WaitUsingTicks(2);

                // This follows the same pattern as the home closing radio, with the id ending in
                // foreclosureVal. Unlike the home closing radio, there is no label-click fallback
                // if the radio stays unchecked.
                string foreclosureRadioBtn = "Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_HomeForeclosureFlag_" + foreclosureVal;
                if (browser.RadioButtonByIdExists(foreclosureRadioBtn))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is this home a foreclosure or short sale purchase?", LogFileName);
                    if (browser.RadioButtonByIdClick(foreclosureRadioBtn) == "NoPage")
                        return "";
                }    
     
                infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyMailingAddress", ho.Address, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                    return "";
                if (!String.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyApartmentUnit", ho.Address2, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                        return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyCity", ho.City, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                    return "";
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyZipCode", ho.Zip, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                    return "";
                    
                // Residence type is set only when the list exists. structureType is passed to
                // SelectListByIdSetBySelection as it stands.
                if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_ResidenceType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_ResidenceType", structureType, "Highlight", "Change", "DispatchChange") == "NoPage")
                        return "";
                }
                // New construction is only ever checked, never unchecked, and only when
                // newConstruction is true and a matching box is found.
                if (newConstruction && browser.CheckBoxByIdExists("NewConstructionFlag", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking New Construction", LogFileName);
                    if (browser.CheckBoxByIdCheck("NewConstructionFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The radio group is found by a regex match on "ExcludeWindFlag". The click then
                // uses the id "ExcludeWindFlag_" followed by excludeWindValue, so that value must
                // match the ending of one option's id.
                if (browser.RadioButtonByIdExists("ExcludeWindFlag", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Exclude Wind", LogFileName);
                    if (browser.RadioButtonByIdClick("ExcludeWindFlag_" + excludeWindValue, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // A pause before the flood endorsement lists are probed.
                CF.WaitUsingTicks(2);

                // The two flood endorsement ids name the HO and CO products directly instead of
                // using formType. Both are probed on every first pass, and each one that exists
                // gets floodEndorsement.
                id = "ProductsHO_Properties_List_0_Address_Embedded_Questions_List_QuoteFloodEndorsement";
                if (browser.SelectListByIdExists(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Endorsement", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, floodEndorsement, "Highlight", "Change", "DispatchChange") == "NoPage")
                        return "";
                }

                // This is the second probe, with the same value and the same "NoPage" exit as the
                // first.
                id = "ProductsCO_Properties_List_0_Address_Embedded_Questions_List_QuoteFloodEndorsement";
                if (browser.SelectListByIdExists(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Endorsement", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, floodEndorsement, "Highlight", "Change", "DispatchChange") == "NoPage")
                        return "";
                }

                // Underwriting Screen
                bool missedLatestQuestions = true;
                // In this block, missedLatestQuestions turns false only when a condition box is
                // actually checked. That needs both the input flag to be true and the box to be
                // found by regex. Each checked condition also adds one line to pqMessages, which
                // later goes into zero quotes.
                if (priorLiability && browser.CheckBoxByIdExists("PriorLiabilityFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    // Each entry ends in Environment.NewLine, so every condition sits on its own
                    // line in pqMessages.
                    pqMessages += "Prior Liability Claim" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Prior Liability", LogFileName);
                    if (browser.CheckBoxByIdCheck("PriorLiabilityFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // This follows the same rule as the prior liability box: the flag must be set and
                // the box present, and the message line comes before the click.
                if (business && browser.CheckBoxByIdExists("BusinessAtLocationFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Business Activity" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Business Activity", LogFileName);
                    if (browser.CheckBoxByIdCheck("BusinessAtLocationFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Trampoline follows the same pattern. A "NoPage" on the check returns "Closed
                // Unexpectedly" after the message line has already been added.
                if (trampoline && browser.CheckBoxByIdExists("TrampolineFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Trampoline on premises" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Trampoline", LogFileName);
                    if (browser.CheckBoxByIdCheck("TrampolineFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The fuel tank box is checked when the primary heat source equals the exact text
                // "Oil tank located outside underground", or when ho.underwriting.OilStorage is
                // set. The string comparison is exact and case-sensitive.
                if ((ho.PrimaryHeatSource == "Oil tank located outside underground" || ho.underwriting.OilStorage) && browser.CheckBoxByIdExists("UndergroundTankFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Underground fuel tank" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Underground Fuel Tank", LogFileName);
                    if (browser.CheckBoxByIdCheck("UndergroundTankFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The ineligible dog condition comes from a class field, not from ho.
                if (ineligibleDog && browser.CheckBoxByIdExists("IneligibleDogFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Ineligible Dog" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Ineligible Dog / Animals", LogFileName);
                    if (browser.CheckBoxByIdCheck("IneligibleDogFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Sinkhole activity is read from ho.underwriting, unlike most conditions here,
                // which come from class fields.
                if (ho.underwriting.SinkholeActivity && browser.CheckBoxByIdExists("SinkholeFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Sinkhole Activity" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Sinkhole Activity", LogFileName);
                    if (browser.CheckBoxByIdCheck("SinkholeFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Electrical and plumbing conditions follow the same pattern, each with its own
                // message line.
                if (ineligibleElectric && browser.CheckBoxByIdExists("IneligibleElectricalSystemFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Ineligible Electric" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Ineligible Electrical System", LogFileName);
                    if (browser.CheckBoxByIdCheck("IneligibleElectricalSystemFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (ineligiblePlumbing && browser.CheckBoxByIdExists("IneligiblePlumbingSystemFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Ineligible Plumbing" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Ineligible Plumbing System", LogFileName);
                    if (browser.CheckBoxByIdCheck("IneligiblePlumbingSystemFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Under construction is read from ho.UnderConstruction. This is separate from the
                // newConstruction flag used on the address screen.
                if (ho.UnderConstruction && browser.CheckBoxByIdExists("ConstructionFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Under Construction" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Under Construction", LogFileName);
                    if (browser.CheckBoxByIdCheck("ConstructionFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The pool condition covers an unfenced pool or a diving board or slide, all under
                // the single PoolFenceFlag box.
                if (unfencedPool && browser.CheckBoxByIdExists("PoolFenceFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Unfenced Pool or Diving Board / Slide" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Unfenced Pool or Diving Board / Slide", LogFileName);
                    if (browser.CheckBoxByIdCheck("PoolFenceFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Existing damage is the last condition on this screen and uses the UnrepairedFlag
                // box.
                if (existingDamage && browser.CheckBoxByIdExists("UnrepairedFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    pqMessages += "Existing Damage" + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Checking Existing Damage", LogFileName);
                    if (browser.CheckBoxByIdCheck("UnrepairedFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The "none of these" box is checked only when no condition box above was checked.
                // A true flag whose box is missing does not count. For example, if trampoline is
                // true but TrampolineFlag is absent and every other flag is false,
                // VerifyNoInelCond is still checked.
                if (missedLatestQuestions && browser.CheckBoxByIdExists("VerifyNoInelCond", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking None of These Conditions", LogFileName);
                    if (browser.CheckBoxByIdCheck("VerifyNoInelCond", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
     
                // Underwriting Screen 2
                missedLatestQuestions = true;
                // The flag is reset and reused for the second screen's conditions. Unlike the
                // first screen, these conditions add nothing to pqMessages.
                if (residentEmployee && browser.CheckBoxByIdExists("ResidentEmployeeFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    infoBox.Update(browser.SafehWnd(), "Checking Resident Employees", LogFileName);
                    if (browser.CheckBoxByIdCheck("ResidentEmployeeFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Like the other flags, this is found with "UseRegEx", so the short name matches
                // the full id.
                if (daycare && browser.CheckBoxByIdExists("HomeDaycareFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    infoBox.Update(browser.SafehWnd(), "Checking Home Day Care", LogFileName);
                    if (browser.CheckBoxByIdCheck("HomeDaycareFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // This covers five acres or more, with the same pattern and "Closed Unexpectedly"
                // exit.
                if (fiveAcresOrMore && browser.CheckBoxByIdExists("FiveAcresPlusFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    infoBox.Update(browser.SafehWnd(), "Checking More then 5 Acres", LogFileName);
                    if (browser.CheckBoxByIdCheck("FiveAcresPlusFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Canceled, non-renewed or declined history is answered through one box.
                if (canceledNonRenewed && browser.CheckBoxByIdExists("CanceledNonrenewedDeclinedFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    infoBox.Update(browser.SafehWnd(), "Checking Canceled, Non-renewed or Declined", LogFileName);
                    if (browser.CheckBoxByIdCheck("CanceledNonrenewedDeclinedFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // This covers two or more claims and is the last condition before the second
                // "none" box.
                if (twoOrMoreClaims && browser.CheckBoxByIdExists("TwoPlusClaimsFlag", "UseRegEx"))
                {
                    missedLatestQuestions = false;
                    infoBox.Update(browser.SafehWnd(), "Checking 2 or More Claims", LogFileName);
                    if (browser.CheckBoxByIdCheck("TwoPlusClaimsFlag", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // This follows the same rule as VerifyNoInelCond, applied to this screen's five
                // conditions.
                if (missedLatestQuestions && browser.CheckBoxByIdExists("VerifyNoUwCond", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking None of These Conditions", LogFileName);
                    if (browser.CheckBoxByIdCheck("VerifyNoUwCond", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                
                // After the underwriting answers, the mailing address box is read back. When it
                // comes back null or empty, the address, residence type, new construction and
                // exclude wind steps are repeated with the same values and exits. When it still
                // holds text, this block does nothing.
                id = "Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyMailingAddress";
                if (String.IsNullOrEmpty(browser.TextBoxByIdGetValue(id)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyMailingAddress", ho.Address, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                        return "";

                    if (!String.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyApartmentUnit", ho.Address2, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                            return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyCity", ho.City, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                        return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_PropertyZipCode", ho.Zip, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                        return "";

                    if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_ResidenceType"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Address_Embedded_Questions_List_ResidenceType", structureType, "Highlight", "Change", "DispatchChange") == "NoPage")
                            return "";
                    }
                    if (newConstruction && browser.CheckBoxByIdExists("NewConstructionFlag", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking New Construction", LogFileName);
                        if (browser.CheckBoxByIdCheck("NewConstructionFlag", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (browser.RadioButtonByIdExists("ExcludeWindFlag", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Selecting Exclude Wind", LogFileName);
                        if (browser.RadioButtonByIdClick("ExcludeWindFlag_" + excludeWindValue, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                    

                // Details Screen
                if (HO4)
                {
                    // For HO4, only the details fields are filled: personal property from
                    // coverageC, construction type, year built and roof design. Each is set only
                    // if present. The Continue, split territory, eligibility and flow type steps
                    // in the else branch are skipped.
                    if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PersonalProperty"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                        if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PersonalProperty", coverageC, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                            return "";
                    }
                    // constructionType is passed to SelectListByIdSetBySelection as it stands.
                    if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_TypeOfConstruction"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Type of Construction", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_TypeOfConstruction", constructionType, "Highlight", "Change", "DispatchChange") == "NoPage")
                            return "";
                    }
                    if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearBuilt"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Home Built", LogFileName);
                        // ho.YearBuilt is typed into the box without any reformatting.
                        if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearBuilt", ho.YearBuilt, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                            return "";
                    }
                    // For HO4 the roof design has no "Flat" fallback, unlike the fast quote path
                    // further down.
                    if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Design", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign", roofShape, "Highlight", "Change", "DispatchChange") == "NoPage")
                            return "";
                    }
                }
                else
                {
                    // Continue Screen
                    if(browser.SpanByTextExists("Continue"))
                    {
                        // When a Continue span is present, it is clicked and followed by a pause,
                        // a loader wait and another pause before the territory check.
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.SpanByTextClick("Continue", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(3);
                        WaitForLoader();
                        CF.WaitUsingTicks(3);
                    }

                    // Split Territory
                    if (browser.DivByTextExists("Split Territory", "DontRunSecondCheck"))
                    {
                        // In hands-free mode the territory is chosen automatically. Otherwise the
                        // user is asked to choose, and the code polls until the split territory
                        // text goes away.
                        if (handsFree)
                        {
                            // Any exception in the automatic choice is swallowed. A failure
                            // part-way leaves the page as it stands, and the method goes on to the
                            // eligibility checks.
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Selecting Territory", LogFileName);
                                // The automatic choice needs the underlying Selenium driver, so it
                                // only runs when browser is an Automation.AutomateChrome. For any
                                // other type, nothing in this block happens.
                                if (browser is Automation.AutomateChrome browserDriver)
                                {
                                    IWebElement territorySelect;
                                    // FindElements returns an empty collection rather than
                                    // throwing, so Count decides between the named radio group and
                                    // a fallback element looked up by id. FindElement throws when
                                    // that id is also missing, and the catch absorbs it.
                                    ReadOnlyCollection<IWebElement> territories = browserDriver._driver.FindElements(By.Name("SplitTerritorySelectMessage_Embedded_Questions_List_Territory"));
                                    if (territories.Count > 0)
                                    {
                                        territorySelect = territories[0];
                                    }
                                    else
                                    {
                                        territorySelect = browserDriver._driver.FindElement(By.Id("SplitTerritorySelectMessage_Embedded_Questions"));
                                    }
                                    
                                    // The first radio in the group, index 0, is always the one
                                    // selected.
                                    browser.RadioButtonByNameAndIndexClick("SplitTerritorySelectMessage_Embedded_Questions_List_Territory", 0);
                                    // The territory label is the text of the first sibling element
                                    // after territorySelect. It is added to pqMessages with "\n"
                                    // rather than Environment.NewLine.
                                    string territory = territorySelect.FindElement(By.XPath("following-sibling::*")).Text;
                                    pqMessages += "Split Territory. Territory selected for quote: " + territory + "\n";
                                    // After CONTINUE and Update Eligibility, each click is
                                    // followed by a pause and a loader wait. The results of these
                                    // clicks are not checked.
                                    browser.SpanByTextClick("CONTINUE");
                                    CF.WaitUsingTicks(2);
                                    WaitForLoader();
                                    browser.SpanByTextClick("Update Eligibility");
                                    CF.WaitUsingTicks(2);
                                    WaitForLoader();
                                }
                            }
                            catch { }
                        } else
                        {
                            // The prompt is passed with true, as every user-facing request in this
                            // method is. The loop then checks once per tick until the split
                            // territory text is gone, NextSite is set or CancelQuoting is set.
                            // There is no other time limit.
                            infoBox.Update(browser.SafehWnd(), "Select Territory and click Continue", LogFileName, true);
                            while (browser.DivByTextExists("Split Territory", "DontRunSecondCheck") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                            CF.WaitUsingTicks(2);
                            WaitForLoader();
                            // After the user's choice, Update Eligibility is clicked as in the
                            // hands-free path.
                            browser.SpanByTextClick("Update Eligibility");
                            CF.WaitUsingTicks(2);
                            WaitForLoader();
                        }
                    }

                    // Risk is not eligible pop up
                    if (browser.DivByTextExists("This risk is ineligible for coverage.") || browser.DivByIdExists("addrErrorMessage"))
                    {
                        // Either the ineligible text or an addrErrorMessage element leads here.
                        if (handsFree)
                        {
                            // Only the addrErrorMessage text is added, with no separator, before
                            // pqMessages goes into the zero quote as its third argument.
                            if (browser.DivByIdExists("addrErrorMessage"))
                                pqMessages += browser.DivByIdGetText("addrErrorMessage");
                            infoBox.Update(browser.SafehWnd(), "This risk is ineligible for coverage.", LogFileName);
                            // The second argument is empty here, whereas the later error path
                            // passes a quote number read from the page.
                            CreateZeroQuote("This risk is ineligible for coverage. Check messages for details.", "", pqMessages);
                            result = "Error";
                            // After the current window closes, three address fragments are tried
                            // in order. Each one is tried only while browser.Exists is still
                            // false, and the last attempt uses AttachToPageTimeoutLength. A window
                            // that attaches is closed as well.
                            browser.Close();
                            browser.AttachToPageByURL("sbr5.foragentsonly.com");
                            if (!browser.Exists)
                                browser.AttachToPageByURL("americanstrategic.com/Policy");
                            if (!browser.Exists)
                                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                            if (browser.Exists)
                                browser.Close();
                            // valid is cleared here, after result has been set to "Error", and the
                            // method ends with "".
                            valid = false;
                            return "";
                        }
                        else
                        {
                            // In manual mode, a zero quote with just the message is recorded
                            // first. The code then waits while the ineligible text stays on the
                            // page. That wait does not check addrErrorMessage, so a page showing
                            // only that element passes straight on.
                            infoBox.Update(browser.SafehWnd(), "This risk is ineligible for coverage.", LogFileName);
                            CreateZeroQuote("This risk is ineligible for coverage.");
                            infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);
                            while (browser.DivByTextExists("This risk is ineligible for coverage.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }                     
                    }

                    // Coverage is now placed under
                    if (browser.DivByTextExists("Your Coverage is now placed under ASI Assurance Corp") || browser.ElementByTextExists("Your Coverage is now placed under ASI Assurance Corp"))
                    {
                        // The placement notice is checked both as div text and as any element
                        // text. When it is found, a line is added to pqMessages and CONTINUE is
                        // clicked. A "NoPage" on that click returns "".
                        pqMessages += "Coverage Placed under ASI Assurance Corp" + Environment.NewLine;
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.SpanByTextClick("CONTINUE", "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                            return "";
                        CF.WaitUsingTicks(2);
                        WaitForLoader();
                    }

                    // Someone already worked on this quote pop up
                    if (browser.ElementByTextExists("We are not able to complete your request because a more recent version of this quote exists. Please access ForAgentsOnly.com and retrieve this quote to ensure access to the most recent version."))
                    {
                        // The newer-version message ends the method with "". It does not close the
                        // browser, record a zero quote or change result or valid.
                        return "";
                    }

                    // This is a second popup sweep, after the eligibility messages and before
                    // waiting for the flow type screen.
                    CheckForPopups();

                    // Flow Type Screen
                    DateTime start = DateTime.Now;
                    // The code polls until the dwelling coverage box appears or
                    // CF.ElapsedTime(start) reaches 30. After a timeout it carries on, and the
                    // setter below decides whether the method ends.
                    while (!browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_DwellingCoverageValue") && CF.ElapsedTime(start) < 30)
                        CF.WaitUsingTicks(1);
                
                    // WaitForComplete(10) and one tick run before coverageA is typed into the
                    // dwelling coverage box.
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_DwellingCoverageValue", coverageA, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    // The loader wait after dwelling coverage comes before choosing between the
                    // full quote and fast quote paths.
                    WaitForLoader();

                    // The full quote path runs only when ho.RCE is set and the form is HO3 or HO6.
                    // Every other form reaching this point takes the fast quote branch.
                    if (ho.RCE && (HO3 || HO6))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Full Quote", LogFileName);
                        // The "Select Full Quote" link is matched as a regex. "NoPage" returns
                        // "Closed Unexpectedly", while FillRCESection's "NoPage" just below
                        // returns "".
                        if (browser.LinkByTextClick("Select Full Quote", "UseRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                        if(FillRCESection() == "NoPage")
                            return "";

                        // In hands-free mode, HOUSEHOLD MEMBERS is clicked to submit the form. In
                        // manual mode only a prompt is shown, and the loop below is what waits for
                        // the user.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Next to Get RCE Value", LogFileName);
                            if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click HOUSEHOLD MEMBERS to continue", LogFileName, true);
                        }

                        CF.WaitUsingTicks(3);
                        WaitForLoader();

                        // This repeats while the address page is still showing and no replacement
                        // cost estimate has come back, answering the eligibility, hydrant and
                        // protection prompts that hold the page. It has no time limit, so it ends
                        // when one of those two conditions changes or the user skips or cancels.
                        while (!browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate") && browser.TextBoxByIdExists("PropertyMailingAddress", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            // Either notice leads to an Update Eligibility click. The click is
                            // repeated on each pass for as long as a notice stays.
                            if (browser.DivByTextExists("Agent binding authority is restricted for this risk.") || browser.DivByTextExists("Hurricane Exposure Management - this zip code is currently closed."))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Updated Eligibility", LogFileName);
                                if (browser.SpanByTextClick("Update Eligibility", "NoRegEx", "Highlight") == "NoPage")
                                    return "Closed Unexpectedly";
                                CF.WaitUsingTicks(2);
                                WaitForLoader();
                            }
                                
                            // The hydrant list is answered only while it exists and is enabled.
                            // After fireHydrant is set, HOUSEHOLD MEMBERS is clicked again to
                            // resubmit, followed by a loader wait.
                            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_FireHydrant1000Feet") && !browser.SelectListByIdIsDisabled("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_FireHydrant1000Feet"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant", LogFileName);
                                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_FireHydrant1000Feet", fireHydrant, "Highlight", "Change", "DispatchChange") == "NoPage")
                                    return "";
                                CF.WaitUsingTicks(1);
                                WaitForLoader();
                                if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                                    return "Closed Unexpectedly";
                                WaitForLoader();
                            }
                            // Protection class takes ho.ProtectionClass and also resubmits through
                            // HOUSEHOLD MEMBERS, with no loader wait after the click.
                            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ProtectionClass") && !browser.SelectListByIdIsDisabled("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ProtectionClass"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ProtectionClass", ho.ProtectionClass, "Highlight", "Change", "DispatchChange") == "NoPage")
                                    return "";
                                if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                            //Check For Error If user couldn't adjust something
                            CheckForError();
                            // One tick per pass, after CheckForError.
                            CF.WaitUsingTicks(1);
                        }

                        // If the loop ended because the estimate box appeared, its value becomes
                        // coverageA. If the loop ended through NextSite, CancelQuoting or the
                        // address box disappearing, coverageA keeps the value typed earlier.
                        if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"))
                        {
                            RCERetrieved = true;
                            // CF.GetNumbersOnly is applied to the box text before UpdateCoverages
                            // receives it. RCERetrieved was set just above.
                            coverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"));
                            if (UpdateCoverages(coverageA) == "NoPage")
                                return "";
                        }
                    }
                    else
                    {
                        // selects select fast quote button if websitedriver is AutomateChrome
                        if(browser is Automation.AutomateChrome)
                        {
                            // WebDriverWait polls for up to 30 seconds for the span to become
                            // visible. If it never does, Until throws WebDriverTimeoutException,
                            // the empty catch absorbs it, and the fast quote click is skipped.
                            try
                            {
                                Automation.AutomateChrome driver = (Automation.AutomateChrome)browser;
                                infoBox.Update(browser.SafehWnd(), "Detecting Select Fast Quote Button", LogFileName);
                                WebDriverWait wait1 = new WebDriverWait(driver._driver, TimeSpan.FromSeconds(30));
                                // The XPath comes from XPathBuilder.Create, given the label text,
                                // the "span" tag and "text()".
                                IWebElement fastQuote = wait1.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create("Select Fast Quote", LogFileName, "span", "text()"))));
                                if (fastQuote != null)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Fast Quote", LogFileName);
                                    if (browser.SpanByTextClick("Select Fast Quote", "NoRegEx", "Highlight") == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                            }
                            catch { }

                        }

                        // FillRCESection runs on this path too, whatever the browser type, after
                        // the pause.
                        CF.WaitUsingTicks(4);

                        if(FillRCESection() == "NoPage")
                            return "";

                        // Flow Type Screen, Number of Stories Option
                        if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfStories"))
                        {
                            // The CO form sets stories through SelectListByIdSetByValue. All other
                            // forms use SelectListByIdSetBySelection with the same stories string.
                            if (formType == "CO")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                                if (browser.SelectListByIdSetByValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfStories", stories, "Highlight", "Change", "DispatchChange") == "NoPage")
                                    return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfStories", stories, "Highlight", "Change", "DispatchChange") == "NoPage")
                                    return "";
                            }
                        }

                        // Flow Type Screen
                        if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Design", LogFileName);
                            if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign", roofShape, "Highlight", "Change", "DispatchChange") == "NoPage")
                                return "";
                            // This is a fallback after setting roofShape. If the list then shows
                            // no selection and roofShape contains "Flat" (case-sensitive), plain
                            // "Flat" is tried. For example, a roofShape of "Flat Roof" that
                            // selects nothing is retried as "Flat".
                            if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign")) && roofShape.Contains("Flat"))
                                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign", "Flat", "Highlight", "Change", "DispatchChange") == "NoPage")
                                    return "";
                        }

                        // A pause before the HOUSEHOLD MEMBERS step.
                        CF.WaitUsingTicks(1);

                        // Fast Quote Screen HOUSEHOLD MEMBERS Button
                        if (handsFree)
                        {
                            // In hands-free mode the button is clicked. In manual mode the prompt
                            // is shown and the code carries on without waiting for the user.
                            infoBox.Update(browser.SafehWnd(), "Clicked HOUSEHOLD MEMBERS", LogFileName);
                            if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click HOUSEHOLD MEMBERS to continue", LogFileName, true);
                        }

                        // A pause and loader wait come before looking for a dwelling coverage
                        // error.
                        CF.WaitUsingTicks(3);
                        WaitForLoader();

                        // When the dwelling coverage field has its "_errorAria" element and an
                        // estimate box is shown, the estimate replaces coverageA and
                        // UpdateCoverages runs with it. If no estimate box is shown, nothing is
                        // changed.
                        if (browser.DivByIdExists("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_DwellingCoverageValue_errorAria"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Dwelling Coverage Error Detected. Updating Coverages", LogFileName);
                            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"))
                            {
                                RCERetrieved = true;
                                coverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"));
                                if (UpdateCoverages(coverageA) == "NoPage")
                                    return "";
                            }
                                
                        }
                    }
                }
            }

            // Everything from here runs on every call, whether or not the form was filled in this
            // call.
            CF.WaitUsingTicks(1);
            WaitForLoader();

            //Additional Security for Navigating to Household Members Page
            if (browser.SpanByTextExists("HOUSEHOLD MEMBERS"))
            {
                // If HOUSEHOLD MEMBERS is still shown, hands-free mode clicks it and manual mode
                // shows the prompt again.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked HOUSEHOLD MEMBERS", LogFileName);
                    if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click HOUSEHOLD MEMBERS", LogFileName, true);
                }
            }
            CF.WaitUsingTicks(1);
            WaitForLoader();

            // The loop runs while any element whose id matches PropertyMailingAddress exists and
            // neither NextSite nor CancelQuoting is set, with no time limit. Each pass answers
            // enabled hydrant and protection class lists, looks for an error message, calls
            // CheckForError and waits one tick.
            while (browser.TextBoxByIdExists("PropertyMailingAddress", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The hydrant and protection class handling is the same as in the full quote loop
                // above, using the same values and the same resubmit click.
                if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_FireHydrant1000Feet") && !browser.SelectListByIdIsDisabled("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_FireHydrant1000Feet"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_FireHydrant1000Feet", fireHydrant, "Highlight", "Change", "DispatchChange") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    WaitForLoader();
                    if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForLoader();
                }
                if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ProtectionClass") && !browser.SelectListByIdIsDisabled("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ProtectionClass"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ProtectionClass", ho.ProtectionClass, "Highlight", "Change", "DispatchChange") == "NoPage")
                        return "";
                    if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The try wraps the whole error check. Any exception, including one raised during
                // the manual wait, is dropped, and the pass continues with CheckForError.
                try
                {
                    // displays invalid quote zero quote and validates / provides error message. varifies quote number
                    if (browser is Automation.AutomateChrome)
                    {
                        Automation.AutomateChrome browserDriver = (Automation.AutomateChrome)browser;
                        // Only the first element with class "error-message" is considered. It
                        // counts only if the "./.." lookup finds a parent element.
                        ReadOnlyCollection<IWebElement> errorMessageElements = browserDriver._driver.FindElements(By.ClassName("error-message"));
                        //return true if the error message exists in the driver.
                        bool errorExists = errorMessageElements.Count > 0 && errorMessageElements[0].FindElements(By.XPath("./..")).Count > 0;
                        if (errorExists)
                        {
                            string errorMsg = errorMessageElements[0].Text;
                            if (!String.IsNullOrEmpty(errorMsg))
                            {
                                // For example, a message containing "in a Windpool and have not
                                // chosen to exclude wind" gets ". Rerun quote with Wind Ded
                                // Excluded." added to its end.
                                if (errorMsg.Contains("in a Windpool and have not chosen to exclude wind"))
                                    errorMsg += ". Rerun quote with Wind Ded Excluded.";
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), errorMsg, LogFileName);
                                    // The quote number is the text after the first ": ". For
                                    // example, "Quote: 123" gives "123". If Substring throws, the
                                    // catch leaves the text as it was read.
                                    string quoteNumber = browser.SpanByClassGetText("quote-number-text");
                                    try
                                    {
                                        quoteNumber = quoteNumber.Substring(quoteNumber.IndexOf(": ") + 2);
                                    }
                                    catch { }
                                    // pqMessages is not attached here; the third argument is
                                    // empty, unlike the hands-free ineligible path.
                                    CreateZeroQuote(errorMsg, quoteNumber, "");
                                    result = "Error";
                                    // This uses the same close-and-attach sequence as the
                                    // ineligible path, and it also ends with valid false and "".
                                    browser.Close();
                                    browser.AttachToPageByURL("sbr5.foragentsonly.com");
                                    if (!browser.Exists)
                                        browser.AttachToPageByURL("americanstrategic.com/Policy");
                                    if (!browser.Exists)
                                        browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                                    if (browser.Exists)
                                        browser.Close();
                                    valid = false;
                                    return "";
                                }
                                else
                                {
                                    // In manual mode, a zero quote is recorded, and the code then
                                    // re-queries the error elements each tick. The wait ends only
                                    // when the first error-message element or its parent is gone.
                                    // It does not check NextSite or CancelQuoting.
                                    infoBox.Update(browser.SafehWnd(), errorMsg, LogFileName, true);
                                    CreateZeroQuote(errorMsg);
                                    infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);
                                    while (errorExists)
                                    {
                                        CF.WaitUsingTicks(1);
                                        errorMessageElements = browserDriver._driver.FindElements(By.ClassName("error-message"));
                                        errorExists = errorMessageElements.Count > 0 && errorMessageElements[0].FindElements(By.XPath("./..")).Count > 0;
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
                
                // CheckForError runs on each pass, after the error-message check.
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            // The method ends with this status and "", however the loop ended.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
