/*
 * Fills the residence page of a quoting site through a browser automation object, then waits until
 * that page is left. Residence works in two phases. The first is a one-time fill guarded by the
 * ResidenceVisited flag: each field's control is found by its data label and set from values held
 * on the class (ho, client, pa and prepared strings). The second is a submit-and-wait phase that
 * runs on every call, clicking Continue in hands-free mode or asking the user to, then polling
 * until the residence container is hidden or QRGlobals.NextSite or CancelQuoting is raised. While
 * polling it also handles a no-hit insurance score overlay and, once per instance through
 * insuranceScoreSet, the insurance score questions.
 */
using System;
using System.Linq;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// This routine handles the Residence Page.
        /// </summary>
        /// <returns>Returns the Site Code if any problems that need to be reported, else blank if no errors.</returns>
        private string Residence()
        {
            // Every exit returns either "" or "NoPage". Field steps that get "NoPage" from the
            // browser mostly return "", while most button-click steps pass "NoPage" back to the
            // caller.
            infoBox.Update(browser.SafehWnd(), "Residence Page", LogFileName);

            // ResidenceVisited is set before any field is touched. A later call skips the whole
            // fill phase and goes straight to submitting and waiting. An early return partway
            // through the fill also leaves the flag set, so the remaining fields are not tried
            // again on the next call.
            if (!ResidenceVisited)
            {
                ResidenceVisited = true;

                // Most fields below follow one pattern: find the control by its data label, skip
                // the field when the lookup returns blank (and for some when the browser reports
                // the control missing), show a status line, set the value, and return if the
                // browser answers "NoPage".
                string controlID = GetTextFieldIDByDataLabel("Feet from Hydrant");
                infoBox.Update(browser.SafehWnd(), "Setting Feet From Hydrant", LogFileName);
                if (browser.TextBoxByIdSetValue(controlID, fireHydrant, "Highlight") == "NoPage") { return ""; }

                controlID = GetSelectListIDByDataLabel("Responding Fire District");
                // The fire district is chosen only when the list has no current selection, so a
                // value already on the page is kept. The county is tried first as an upper-cased
                // partial match; a county of "Lake" is matched as "LAKE".
                if (!String.IsNullOrWhiteSpace(controlID) && String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlID)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Responding Fire District", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlID, ho.County.ToUpper(), "Highlight") == "NoPage") { return ""; }

                    // One tick lets the page apply the partial-match selection before it is read
                    // back on the next step.
                    CF.WaitUsingTicks(1);

                    // If the county matched nothing the selection is still blank, and the
                    // upper-cased city is tried instead. There is no third attempt, so the list
                    // can stay empty.
                    if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlID)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Responding Fire District", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch(controlID, ho.City.ToUpper(), "Highlight") == "NoPage") { return ""; }
                    }
                }

                // For NC the miles box is addressed by the fixed ID "MilesFromFireDepartment_1"
                // instead of by a label lookup. The value is written only when the box exists and
                // is still empty, so an existing entry is never overwritten.
                controlID = ho.State == "NC" ? "MilesFromFireDepartment_1" : GetTextFieldIDByDataLabel("Miles from Fire Department");
                if (!String.IsNullOrWhiteSpace(controlID) && browser.TextBoxByIdExists(controlID) && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(controlID)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Miles from Fire Department", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, milesToFireStation, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetTextFieldIDByDataLabel("Year Built");
                // Year Built is written whenever the box exists, even if it already holds a value,
                // unlike the miles field above.
                if (!String.IsNullOrWhiteSpace(controlID) && browser.TextBoxByIdExists(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, ho.YearBuilt, "Highlight") == "NoPage") { return ""; }
                }

                // Radio groups are addressed by the looked-up group name plus a value string.
                // Values such as underConstruction are class fields and are clicked exactly as
                // stored.
                controlID = GetRadioNamebySpanDataLabel("Is the home under construction?");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home under construction?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, underConstruction, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Number of Families");
                if (!String.IsNullOrWhiteSpace(controlID) && browser.SelectListByIdExists(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy / Families", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, occupancy, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetRadioNamebySpanDataLabel("Residence Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, usageTypeValue, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Months Continuously Unoccupied");
                // Months Continuously Unoccupied is filled only when usageTypeValue is exactly
                // "2", the same value clicked in the Residence Type group above. For any other
                // usage value the list is left alone even when it is present.
                if (usageTypeValue == "2" && !String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Continuously Unoccupied", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, monthsUnoccupied, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetRadioNamebySpanDataLabel("Seasonal Dwelling");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Seasonal Dwelling", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, seasonalDwellingValue, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetTextFieldIDByDataLabel("Purchase Month/Year");
                if (!String.IsNullOrWhiteSpace(controlID) && browser.TextBoxByIdExists(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Month/Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, purchaseDate, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Primary Source of Heat");
                if (!String.IsNullOrWhiteSpace(controlID) && browser.SelectListByIdExists(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Source", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, primaryHeatSource, "Highlight") == "NoPage") { return ""; }
                }

                // The stove questions run when ho.WoodBurningStove is true or when the digits
                // taken from ho.Stoves differ from "0". Because the test is inequality with "0",
                // an empty digits result also counts as having a stove.
                if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
                {
                    controlID = GetRadioNamebySpanDataLabel("Wood/Coal/Pellet Stove");
                    if (!String.IsNullOrWhiteSpace(controlID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wood/Coal/Pellet Stove", LogFileName);
                        // Answering "1" leads to the follow-up radios being clicked with fixed
                        // answers that do not depend on client data. addDesc records that
                        // assumption, and the leading space lets the sentence follow whatever
                        // addDesc already holds.
                        if (browser.RadioButtonByNameAndValueClick(controlID, "1", "Highlight") == "NoPage") { return ""; }
                        addDesc += " Wood Stove was assumed professionally installed, cleaned annually, and UL Listed in order to be eligible.";

                        // The three follow-up groups are clicked with the fixed values
                        // "Completed", "AN" and "1" in turn.
                        controlID = GetRadioNamebySpanDataLabel("Stove Professionally Installed/ Inspected");
                        infoBox.Update(browser.SafehWnd(), "Setting Stove Professionally Installed/ Inspected", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(controlID, "Completed", "Highlight") == "NoPage") { return ""; }

                        controlID = GetRadioNamebySpanDataLabel("Chimney Cleaned Annually");
                        infoBox.Update(browser.SafehWnd(), "Setting Chimney Cleaned Annually", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(controlID, "AN", "Highlight") == "NoPage") { return ""; }

                        controlID = GetRadioNamebySpanDataLabel("UL Listed");
                        infoBox.Update(browser.SafehWnd(), "Setting UL Listed", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(controlID, "1", "Highlight") == "NoPage") { return ""; }
                    }
                }

                controlID = GetTextFieldIDByDataLabel("Number of Residence Employees");
                if (!string.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Residence Employees", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, numberOfEmployees, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetTextFieldIDByDataLabel("Square Footage");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, ho.SquareFeet, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Building Construction Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, construction, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetRadioNamebySpanDataLabel("Residence Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, usageTypeValue, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetRadioNamebySpanDataLabel("Swimming Pool");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you have a swimming pool", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, swimmingPool, "Highlight") == "NoPage") { return ""; }

                    // The pool type and safety feature lists are set only after "1" is clicked for
                    // Swimming Pool. They are looked up inline and set with the extra "Change",
                    // "NoRegEx" and "DispatchChange" options passed to the browser.
                    if (swimmingPool == "1")
                    {
                        // Contains is case-sensitive. An ho.Pool of "Inground Vinyl" gives
                        // "Inground", while "inground" or any other text gives "Above Ground".
                        string val = ho.Pool.Contains("Inground") ? "Inground" : "Above Ground";
                        infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Swimming Pool Type"), val, "Highlight", "Change", "NoRegEx", "DispatchChange") == "NoPage") { return ""; }

                        // ho.PoolFence true picks "Fence or Locked Gate"; false picks "None".
                        val = ho.PoolFence ? "Fence or Locked Gate" : "None";
                        infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool Safety Feature", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Swimming Pool Safety Feature"), val, "Highlight", "Change", "NoRegEx", "DispatchChange") == "NoPage") { return ""; }
                    }
                }

                controlID = GetRadioNamebySpanDataLabel("Is the property a Townhouse or Row House?");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting is the property a Townhouse or Row House?", LogFileName);
                    // The answer defaults to "0". A structureType containing "Townhouse" or
                    // "Rowhouse" switches it to "1"; the match is case-sensitive, so "Row House"
                    // with a space stays "0".
                    string val = "0";
                    if (structureType.Contains("Townhouse") || structureType.Contains("Rowhouse")) { val = "1"; }
                    if (browser.RadioButtonByNameAndValueClick(controlID, val, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Siding Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Siding Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, sidingType, "Highlight") == "NoPage") { return ""; }
                }

                // The foundation value chosen here is tested again just below to decide whether
                // the basement percentage is entered.
                controlID = GetSelectListIDByDataLabel("Primary Foundation Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Foundation Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, foundation, "Highlight") == "NoPage") { return ""; }
                }

                // The basement percentage is entered only when foundation is exactly "Basement".
                // The one-tick wait gives the page time to show the percentage field before its
                // label is looked up.
                if (foundation == "Basement")
                {
                    CF.WaitUsingTicks(1);

                    controlID = GetTextFieldIDByDataLabel("Basement Finished %");
                    if (!String.IsNullOrWhiteSpace(controlID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Basement Finished %", LogFileName);
                        if (browser.TextBoxByIdSetValue(controlID, foundationFinishedPercent, "Highlight") == "NoPage") { return ""; }
                    }
                }

                controlID = GetTextFieldIDByDataLabel("Number of Bathrooms");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Bathrooms", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, bathCount, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Garage Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garage Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, garageType, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Garage Size (Number of Cars)");
                // Garage size is skipped only when garageType is the exact string "None". A blank
                // garageType still tries to set a size when the list is found.
                if (garageType != "None" && !String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, garageSize, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Number of Stories");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, stories, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Roof Shape");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, roofShape, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Roof Type");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, roofMaterial, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetTextFieldIDByDataLabel("Number of Solar Panels on Roof");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Solar Panels on Roof", LogFileName);
                    // The solar panel count is always written as "0"; no client value feeds it.
                    if (browser.TextBoxByIdSetValue(controlID, "0", "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetTextFieldIDByDataLabel("Year Roofing Replaced");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roofing Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, ho.UpdateRoofYear, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetRadioNamebySpanDataLabel("Hail Resistant Roof");
                // Hail resistance, like Windstorm Mitigation below, is skipped when its prepared
                // value is blank, so the control is left untouched.
                if (!String.IsNullOrWhiteSpace(controlID) && !String.IsNullOrWhiteSpace(hailResistantRoof))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, hailResistantRoof, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetTextFieldIDByDataLabel("Year Heating Renovated/Replaced");
                if (!String.IsNullOrWhiteSpace(controlID) && browser.TextBoxByIdExists(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Heating Renovated/Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlID, ho.UpdateHeatingYear, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetRadioNamebySpanDataLabel("Electric Circuit Breakers?");
                // Unlike the other radio groups, this one is gated by RadioButtonByNameExists on
                // the looked-up name rather than by a blank check on it.
                if (browser.RadioButtonByNameExists(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electric Circuit Breakers", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlID, circuitBreakersValue, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Storm Shutters/ Impact Glass");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Storm Shutters/ Impact Glass", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, openingProtection, "Highlight") == "NoPage") { return ""; }
                }

                controlID = GetSelectListIDByDataLabel("Windstorm Mitigation");
                if (!String.IsNullOrWhiteSpace(controlID) && !String.IsNullOrWhiteSpace(windMitigation))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Mitigation", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, windMitigation, "Highlight") == "NoPage") { return ""; }
                }

                // The number of mortgages is set from numberOfMortgages when the list is found.
                controlID = GetSelectListIDByDataLabel("Number of Mortgages");
                if (!String.IsNullOrWhiteSpace(controlID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Mortgages", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlID, numberOfMortgages, "Highlight") == "NoPage") { return ""; }

                    // With exactly "1" mortgage, the button "overlayButton-noOfMortgagees-Cancel"
                    // is clicked after one tick so filling can go on. A "NoPage" from that click
                    // returns "NoPage".
                    if (numberOfMortgages == "1")
                    {
                        CF.WaitUsingTicks(1);
                        if (browser.ButtonByIdClick("overlayButton-noOfMortgagees-Cancel", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }
                    }
                }
                
                // A co-applicant is entered as an additional interest only when both first and
                // last names are non-blank and the property state is neither SC nor NC. The steps
                // click the radio, open its details, fill type, name, address and interest, then
                // save. The address, city, state and ZIP lookups pass 1 as an extra argument,
                // unlike the plain Name and Interest lookups.
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast) && ho.State != "SC" && ho.State != "NC")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Additional Interest Present", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Additional Interest Present"), "1", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }

                    infoBox.Update(browser.SafehWnd(), "Clicked Details", LogFileName);
                    if (browser.ButtonByIdClick(GetButtonIDByDataLabel("Additional Interest Present Details Button"), "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }

                    // One tick after opening the details gives the form time to appear before its
                    // Type list is looked up.
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Type"), "ADDITIONAL INSURED", "Highlight") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting Name", LogFileName);
                    // The name is joined with single spaces. With a middle name it reads "First
                    // Middle Last"; otherwise it reads "First Last", so a blank middle name adds
                    // no double space.
                    if (!String.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Name"), client.CoApplicantNameFirst + " " + client.CoApplicantNameMiddle + " " + client.CoApplicantNameLast, "Highlight") == "NoPage") { return ""; }
                    }
                    else
                    {
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Name"), client.CoApplicantNameFirst + " " + client.CoApplicantNameLast, "Highlight") == "NoPage") { return ""; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Address", 1), client.Address, "Highlight") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("City", 1), client.City, "Highlight") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    // The client's state abbreviation is converted with CF.GetStateFromAbrev
                    // before it is chosen by selection text. The previous-address state further
                    // down is instead set by value with pa.State as stored.
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("State", 1), CF.GetStateFromAbrev(client.State), "Highlight") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("ZIP Code", 1), client.Zip, "Highlight") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Setting Interest", LogFileName);
                    // The interest text is always "Joint Owner" for the co-applicant.
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Interest"), "Joint Owner", "Highlight") == "NoPage") { return ""; }

                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    if (browser.ButtonByIdClick("overlayButton-additionalInterest-Save", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }

                    CF.WaitUsingTicks(1);
                }

                // The replacement cost section applies only when formType is "HOME". With ho.RCE
                // true, "Calculate Estimate" is chosen and the room and feature details follow.
                // Otherwise "Quote W/Out Estimate" is chosen and nothing else in this section is
                // entered.
                if (formType == "HOME")
                {
                    if (ho.RCE)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost Calculation Method", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Replacement Cost Calculation Method"), "Calculate Estimate", "Highlight") == "NoPage") { return ""; }

                        infoBox.Update(browser.SafehWnd(), "Setting Full Baths", LogFileName);
                        // The bath counts themselves come from ho, while fullBath and halfBath are
                        // passed as the second argument of the label lookup. Half baths are
                        // skipped when halfBath is zero or below.
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Full Baths", fullBath), ho.FullBathCount, "Highlight") == "NoPage") { return ""; }

                        if (halfBath > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Half Baths", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Half Baths", halfBath), ho.HalfBathCount, "Highlight") == "NoPage") { return ""; }
                        }

                        // KITCHEN
                        try
                        {
                            // This runs only for AutomateChrome. Every input inside the div with
                            // ID kitchenInfoContainer gets a data-label of "Kitchens", which gives
                            // the next GetTextFieldIDByDataLabel("Kitchens", kitchen) a label to
                            // match. For other browser types the cast yields null and nothing
                            // changes. Any exception here is swallowed and the kitchen step still
                            // runs.
                            var chromeBrowser = browser as AutomateChrome;
                            if (chromeBrowser != null)
                            {
                                var kitchenInfoContainerElem = chromeBrowser.FindElementByXPath("//div[@id=\"kitchenInfoContainer\"]");
                                var childFormInputs = kitchenInfoContainerElem.FindElements(OpenQA.Selenium.By.XPath(".//input"));
                                foreach (var childElem in childFormInputs)
                                {
                                    chromeBrowser.SetAttribute(childElem, "data-label", "Kitchens");
                                }
                            }
                        }
                        catch
                        {
                        }
                        
                        infoBox.Update(browser.SafehWnd(), "Setting Kitchen", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Kitchens", kitchen), ho.Kitchen1Count, "Highlight") == "NoPage") { return ""; }

                        // Deck, screened porch, open porch and fireplaces are set only when their
                        // prepared strings are non-empty. Central Air is always clicked with
                        // centralAir.
                        if (!string.IsNullOrEmpty(deck))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Deck(s)", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Deck(s)"), deck, "Highlight") == "NoPage") { return ""; }
                        }

                        if (!string.IsNullOrEmpty(screenPorch))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Enclosed/Screened Porch(s)", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Enclosed/Screened Porch(s)"), screenPorch, "Highlight") == "NoPage") { return ""; }
                        }

                        if (!string.IsNullOrEmpty(openPorch))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Open Porch(s)", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Open Porch(s)"), openPorch, "Highlight") == "NoPage") { return ""; }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Central Air", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Central Air"), centralAir, "Highlight") == "NoPage") { return ""; }

                        if (!string.IsNullOrEmpty(fireplaces))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Fireplaces", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Fireplaces"), fireplaces, "Highlight") == "NoPage") { return ""; }
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost Calculation Method", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Replacement Cost Calculation Method"), "Quote W/Out Estimate", "Highlight") == "NoPage") { return ""; }
                    }
                }
            }

            // This is reached on every call, even when the fill phase was skipped. Hands-free mode
            // clicks dynamicContinueButton when it exists, otherwise the button with ID "Submit".
            // Manual mode only tells the user to verify and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                if (browser.ButtonByIdExists("dynamicContinueButton"))
                {
                    if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }
                }
                else
                {
                    if (browser.ButtonByIdClick("Submit", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }
                }

                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Residence page complete. Verify Entries and Click Continue", LogFileName, true);
            }

            // The polling below keeps the method on the residence page while residenceContainer or
            // CssResidence_ECALPER is visible. It exits when both are hidden or when
            // QRGlobals.NextSite or CancelQuoting is raised. startTime and clickedContinueAgain
            // drive a single retry of the Continue click in hands-free mode.
            DateTime startTime = DateTime.Now;
            bool clickedContinueAgain = false;
            // If there is a modal warning of missing data then wait.
            while ((browser.DivByIdIsVisible("residenceContainer") ||
                    browser.DivByIdIsVisible("CssResidence_ECALPER"))
                && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // Once CF.ElapsedTime since startTime passes 15 in hands-free mode and the page is
                // still showing, Continue or Submit is clicked once more. The method then returns
                // "NoPage" straight away, whatever that click returned.
                if (handsFree && CF.ElapsedTime(startTime) > 15 && !clickedContinueAgain)
                {
                    clickedContinueAgain = true;
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                    if (browser.ButtonByIdExists("dynamicContinueButton"))
                    {
                        if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }
                    }
                    else
                    {
                        if (browser.ButtonByIdClick("Submit", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }
                    }
                    return "NoPage";
                }

                // CheckForError is called on every pass of the loop, before the overlay and
                // insurance score checks.
                CheckForError();

                // The no-hit overlay is handled only for AutomateChrome, and only while its
                // Continue button is both present and visible. Hands-free mode clicks it and
                // manual mode asks the user to. Either way, the inner loop then waits until the
                // button is gone or hidden, the residence container is hidden, or a global flag is
                // raised.
                if (browser.ButtonByIdExists("overlayButton-reports-dynamicContinue"))
                {
                    if (browser is AutomateChrome chromeBrowserButton && browser.ButtonByIdExists("overlayButton-reports-dynamicContinue") && browser.ButtonByIdVisible("overlayButton-reports-dynamicContinue"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "A 'No Hit' was returned on the Insurance Score report. . . Clicked Continue", LogFileName);
                            if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", "NoRegEx", "Highlight") == "NoPage") { return "NoPage"; }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "A 'No Hit' was returned on the Insurance Score report. . . Click Continue to continue with the quote.", LogFileName, true);
                        }

                        while (browser.ButtonByIdExists("overlayButton-reports-dynamicContinue") && browser.ButtonByIdVisible("overlayButton-reports-dynamicContinue") && browser.DivByIdIsVisible("residenceContainer") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }

                // The insurance score questions are answered at most once per instance, because
                // insuranceScoreSet is set before answering. The block fires only when the "Quote
                // with Assumed Score" label (matched by regex) or the six-month question span is
                // present, and the insuranceScoreDetails div exists.
                if (!insuranceScoreSet && (browser.LabelByTextExists("Quote with Assumed Score", "UseRegEx") || browser.SpanByTextExists("Have you lived at a different address in the past 6 months?")) && browser.DivByIdExists("insuranceScoreDetails", "UseRegEx"))
                {
                    insuranceScoreSet = true;

                    // With fillPA, the six-month question is answered "1" and the previous address
                    // is entered from previousStreetNumber, previousStreet and pa. Those lookups
                    // pass 2 for the street fields and 3 for city, state and ZIP. Without fillPA
                    // the answer is "0" and no address is entered.
                    if (fillPA)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?"), "1", "Highlight", "FireJQChg") == "NoPage") { return ""; }

                        // One tick after answering "1" gives the page time to show the
                        // previous-address fields before they are looked up.
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street #", 2), previousStreetNumber, "Highlight","NoRegEx") == "NoPage") { return ""; }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous Street", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street", 2), previousStreet, "Highlight", "NoRegEx") == "NoPage") { return ""; }

                        // The apartment number is entered only when pa.Address2 is non-blank.
                        if (!String.IsNullOrWhiteSpace(pa.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Apt Number", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Apt #", 2), pa.Address2, "Highlight", "NoRegEx") == "NoPage") { return ""; }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("City", 3), pa.City, "Highlight", "NoRegEx") == "NoPage") { return ""; }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                        // The previous state is chosen by value with pa.State as stored, with the
                        // "Change" and "NoRegEx" options.
                        if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("State", 3), pa.State, "Highlight", "Change", "NoRegEx") == "NoPage") { return ""; }

                        infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("ZIP Code", 3), pa.Zip, "Highlight", "NoRegEx") == "NoPage") { return ""; }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?"), "0", "Highlight") == "NoPage") { return ""; }
                    }

                    // The affirmation radio is looked up twice, once for the test and once for the
                    // click. It is answered "1" only when the first lookup finds a group name.
                    if (!String.IsNullOrWhiteSpace(GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law.")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Reviewed Credit Permission", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law."), "1", "Highlight") == "NoPage") { return ""; }
                    }

                    // Hands-free mode waits two ticks and then clicks the Order Report overlay
                    // button. Manual mode leaves ordering to the user, and the loop keeps polling
                    // until the page is left.
                    if (handsFree)
                    {
                        CF.WaitUsingTicks(2);

                        infoBox.Update(browser.SafehWnd(), "Insurance Score complete. Clicked Order Report", LogFileName);
                        if (browser.ButtonByIdClick("overlayButton-reports-dynamicOrderReport", "Highlight", "KeyPress") == "NoPage") { return ""; }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify information, Confirm Credit Report reviewed with Client, and Click Order Report", LogFileName, true);
                    }
                }
            }

            // This is reached once the loop ends, either because the residence divs are hidden or
            // because a global flag stopped quoting. Both cases return "".
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }
    }
}
