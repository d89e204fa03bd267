/*
 * Fills a carrier's personal auto quote pages in the browser: one method enters a single vehicle's
 * details, and the other sets policy-level coverage limits and then applies per-vehicle coverages.
 * Every page action goes through the shared browser wrapper, and per-vehicle element names are
 * built by putting the vehicle's index in front of a fixed suffix, so the index passed in must
 * match that vehicle's row on the page. A "NoPage" result from a checked browser call is returned
 * at once, sometimes as "Closed Unexpectedly". Data the site does not accept is settled by
 * prompting the user, or in hands-free mode by creating a zero quote, clearing valid, logging out
 * and closing the browser, after which an empty string is returned just as on success. Waiting
 * loops end once QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
 */
using AngleSharp.Html.Parser;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Enters the vehicle at index ve into its row, in page order: VIN, year, make, model, body
        /// type, then the remaining vehicle questions, with short waits between steps so the page
        /// can finish updating. It returns "" both on success and when a hands-free mismatch ends
        /// the quote, so callers must check valid to tell the two apart. "NoPage" or "Closed
        /// Unexpectedly" means a browser call reported the page as gone.
        /// </summary>
        private string NewFillVehicle(Auto auto, int ve)
        {
            // Holds the suffix of a radio button id; for the flag-driven radios below, a true flag
            // gives "0" and a false flag gives "1".
            string radioID;

            // The VIN box is only touched when the record has a VIN; otherwise year, make and
            // model below come from the record alone.
            if (!string.IsNullOrWhiteSpace(auto.VIN))
            {
                // elemIdentity is a class-level field reused as the target name for each step, so
                // each assignment replaces the previous one. Names are matched as patterns
                // (UseRegEx) and carry the vehicle index, e.g. ve 2 gives
                // "2-PPAVehicleSidebySideDV-Vin_DV".
                elemIdentity = ve + "-PPAVehicleSidebySideDV-Vin_DV";
                // A prefilled VIN is rewritten only when it differs from the record, so a matching
                // value gets no new change events.
                if (!string.IsNullOrEmpty(browser.TextBoxByNameGetValue(elemIdentity, new[] { "UseRegEx" })))
                {
                    infoBox.Update(browser.SafehWnd(), "Comparing VIN Numbers", LogFileName, false);
                    string thevinvalue = browser.TextBoxByNameGetValue(elemIdentity, new[] { "UseRegEx" });
                    if (thevinvalue != auto.VIN)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName, false);
                        // Spaces are removed from the result of CF.RemoveSpecialCharacters before
                        // the VIN is typed.
                        if (browser.TextBoxByNameSetValue(elemIdentity, CF.RemoveSpecialCharacters(auto.VIN).Replace(" ", ""), new[] { "Highlight", "DispatchChange", "DispatchChange" }) == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(0.3);
                        browser.WaitForComplete(10);
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName, false);
                    if (browser.TextBoxByNameSetValue(elemIdentity, CF.RemoveSpecialCharacters(auto.VIN).Replace(" ", ""), new[] { "Highlight", "DispatchChange", "DispatchChange" }) == "NoPage") return "NoPage";
                    // An empty VIN box gets a 3-tick pause instead of the 0.3 used when
                    // overwriting, before waiting for the page to complete.
                    CF.WaitUsingTicks(3);
                    browser.WaitForComplete(10);
                }
            }
            // Exceptions from the year steps are swallowed, so a failure leaves the year as the
            // site has it and filling continues with make.
            try
            {
                elemIdentity = ve + "-PPAVehicleSidebySideDV-Year";

                if (browser.TextBoxByNameExists(elemIdentity, new[] { "UseRegEx" }))
                {
                    // A zero or negative Year is never typed, here or in the check below, so a
                    // year the site decoded from the VIN is kept.
                    if (auto.Year > 0)
                    {
                        if (browser.TextBoxByNameExists(elemIdentity, new[] { "UseRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Year", LogFileName, false);
                            if (browser.TextBoxByNameSetValue(elemIdentity, auto.Year.ToString(), new[] { "Highlight", "Focus", "Blur", "DispatchChange", "DispatchChange", "SendTab" }) == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(0.3);
                            browser.WaitForComplete(10);
                        }
                    }

                    // After typing, the year is read back and, if it still differs, typed again
                    // with a different event sequence that adds DispatchInput and PressTab.
                    // Example: Year 2019 with the box still showing "2018" triggers this second
                    // write.
                    if (browser.TextBoxByNameExists(elemIdentity, new[] { "UseRegEx" }))
                    {
                        string YearObtained = browser.TextBoxByNameGetValue(ve + "-PPAVehicleSidebySideDV-Year", new[] { "UseRegEx" });
                        if (auto.Year > 0 && YearObtained != auto.Year.ToString())
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Year", LogFileName, false);
                            if (browser.TextBoxByNameSetValue(elemIdentity, auto.Year.ToString(), new[] { "Highlight", "Focus", "Blur", "DispatchChange", "DispatchInput", "PressTab", "SendTab" }) == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(0.3);
                            browser.WaitForComplete(10);
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            // Make, model and body type are only handled when the make list exists. They share one
            // try block, so an exception anywhere in them skips the rest of the three and filling
            // resumes at anti-theft.
            elemIdentity = ve + "-PPAVehicleSidebySideDV-MakeModel_MIGInputSet-Make";
            if (browser.SelectListByNameExists(elemIdentity, new[] { "UseRegEx" }))
            {
                try
                {
                    string SelectedVehicleMake;
                    SelectedVehicleMake = browser.SelectListByNameGetSelection(elemIdentity, new[] { "UseRegEx" });
                    if (string.IsNullOrWhiteSpace(SelectedVehicleMake) || SelectedVehicleMake == "<none selected>")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make", LogFileName, false);
                        // The make is upper-cased and two names are mapped: "Mercedes-Benz" is
                        // sent as "MERCEDES" and "Ram" as "DODGE"; any other make is sent
                        // unchanged.
                        string strValue = auto.Make.ToUpper();
                        if (strValue == "MERCEDES-BENZ") strValue = "MERCEDES";
                        else if (strValue == "RAM") strValue = "DODGE";
                        if (browser.SelectListByNameSetBySelection(elemIdentity, strValue, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(0.3);
                        // Reading the selection back is how a failed match is detected here.
                        SelectedVehicleMake = browser.SelectListByNameGetSelection(elemIdentity, new[] { "UseRegEx" });
                        if (string.IsNullOrWhiteSpace(SelectedVehicleMake) || SelectedVehicleMake == "<none selected>")
                        {
                            // In hands-free mode an unmatched make ends the whole quote: a zero
                            // quote records the reason, valid is cleared, and the session is
                            // logged out and closed. The empty return looks like success, so the
                            // caller has to rely on valid.
                            if (handsFree)
                            {
                                CreateZeroQuote($"Vehicle Make not validated for {auto}. Verify VIN/Model or run quote manually.");
                                valid = false;
                                ClickLogout();
                                CF.WaitUsingTicks(0.3);
                                browser.Close();
                                return "";
                            }
                            // Interactively the user is shown the site's own make options and the
                            // chosen text is set on the list.
                            List<string> makes = browser.SelectListByNameGetAllSelectionsReturnList(elemIdentity, new[] { "UseRegEx" });
                            strValue = CustomPromptBox2("Select Vehicle Make " + auto.Make + " " + auto.Model + ".  Make in BelmeRo doesn't match Make on Site.", "", makes, 1);
                            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection(elemIdentity, strValue, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(0.3);

                            browser.WaitForComplete(10);
                        }
                    }

                    // This wait runs whether or not the make was changed, before the model list is
                    // checked.
                    CF.WaitUsingTicks(0.3);
                    browser.WaitForComplete(10);
                    elemIdentity = ve + "-PPAVehicleSidebySideDV-MakeModel_MIGInputSet-Model";

                    if (browser.SelectListByNameExists(elemIdentity, new[] { "UseRegEx" }))
                    {
                        if (browser.SelectListByNameGetSelection(elemIdentity, new[] { "UseRegEx" }) == "<none selected>")
                        {
                            // One model name is mapped: "ProMaster City Wagon" is sent as "RAM VAN
                            // CARGO". The first attempt uses the partial-match setter.
                            string modelToSelect = auto.Model.ToUpper();
                            if (modelToSelect == "PROMASTER CITY WAGON")
                                modelToSelect = "RAM VAN CARGO";
                            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model", LogFileName, false);
                            if (browser.SelectListByNameSetBySelectionPartialMatch(elemIdentity, modelToSelect, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(0.3);
                            browser.WaitForComplete(10);
                            // SelectedVehicleMake is reused here to hold the model read back from
                            // the list.
                            SelectedVehicleMake = browser.SelectListByNameGetSelection(elemIdentity, new[] { "UseRegEx" });
                            if (string.IsNullOrWhiteSpace(SelectedVehicleMake) || SelectedVehicleMake == "<none selected>")
                            {
                                List<string> Models = browser.SelectListByNameGetAllSelectionsReturnList(elemIdentity, new[] { "UseRegEx" });
                                if (handsFree)
                                {
                                    // Hands-free mode asks CF.GetVehicleModelMatch to pick from
                                    // the site's model options. A blank result ends the quote the
                                    // same way as an unmatched make.
                                    modelToSelect = CF.GetVehicleModelMatch(Models, auto.Model);
                                    if (string.IsNullOrWhiteSpace(modelToSelect))
                                    {
                                        CreateZeroQuote($"Vehicle Model not validated for {auto}. Verify VIN/Model or run quote manually.");
                                        valid = false;
                                        ClickLogout();
                                        CF.WaitUsingTicks(0.3);
                                        browser.Close();
                                        return "";
                                    }
                                }
                                else {
                                    modelToSelect = CustomPromptBox2("Select Vehicle Model " + auto.Make + " " + auto.Model + ".  Model in BelmeRo doesn't match Model on Site.", "Model",
                                        Models, 1);
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model", LogFileName, false);
                                // The chosen name is set with the exact-selection setter, followed
                                // by a 2-tick pause and no page-complete wait.
                                if (browser.SelectListByNameSetBySelection(elemIdentity, modelToSelect, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                                CF.WaitUsingTicks(2);
                            }
                        }
                    }

                    elemIdentity = ve + "-PPAVehicleSidebySideDV-BodyType_MIGInputSet-bodytype";
                    // Body type is only handled when its list is visible, exists, and has nothing
                    // selected yet.
                    if (browser.SelectListByNameIsVisible(elemIdentity, new[] { "UseRegEx" }))
                    {
                        if (browser.SelectListByNameExists(elemIdentity, new[] { "UseRegEx" }))
                        {
                            if (browser.SelectListByNameGetSelection(elemIdentity, new[] { "UseRegEx" }) == "<none selected>")
                            {
                                List<string> BodyTypes =
                                    browser.SelectListByNameGetAllSelectionsReturnList(elemIdentity, new[] { "UseRegEx" });

                                string SelectedBodyType = "";
                                // With exactly two options the one at index 1 is taken. With any
                                // other non-zero count, hands-free mode also takes index 1 while
                                // interactive mode prompts. An empty list leaves SelectedBodyType
                                // blank and nothing is set. Example: 5 options in hands-free mode
                                // gives BodyTypes[1].
                                if (BodyTypes.Count > 0)
                                {
                                    if (BodyTypes.Count == 2)
                                    {
                                        SelectedBodyType = BodyTypes[1];
                                    }
                                    else
                                    {
                                        if (handsFree)
                                        {
                                            SelectedBodyType = BodyTypes[1];
                                        }
                                        else
                                        {
                                            SelectedBodyType =
                                                CustomPromptBox2(
                                                    "Select Vehicle Make " + auto.Make + " " + auto.Model +
                                                    ".  Make in BelmeRo doesn't match Make on Site.", "", BodyTypes,
                                                    1);
                                        }
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(SelectedBodyType))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Body Type", LogFileName, false);
                                    if (browser.SelectListByNameSetBySelection(elemIdentity, SelectedBodyType, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                                    CF.WaitUsingTicks(0.3);
                                    browser.WaitForComplete(10);
                                }

                                // If the list still shows no selection, hands-free mode ends the
                                // quote. Interactively a second prompt lists the options and shows
                                // the record's body style.
                                if (browser.SelectListByNameGetSelection(elemIdentity, new[] { "UseRegEx" }) == "<none selected>")
                                {
                                    if (handsFree)
                                    {
                                        CreateZeroQuote($"Vehicle Body Type not validated from VIN for {auto}. Verify VIN or run quote manually.");
                                        valid = false;
                                        ClickLogout();
                                        CF.WaitUsingTicks(0.3);
                                        browser.Close();
                                        return "";
                                    }
                                    List<string> BodyStyles = browser.SelectListByIdGetAllSelectionsReturnList(elemIdentity, new[] { "UseRegEx" });
                                    string selectedBodySOption =
                                        CustomPromptBox2(
                                            "Select Vehicle Body style for " + auto.Make + " " + auto.Model +
                                            ".  Body Style in BelmeRo is " + auto.BodyStyle, "Body Style", BodyStyles,
                                            1);
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Body Style", LogFileName, false);
                                    if (browser.SelectListByNameSetBySelection(elemIdentity, selectedBodySOption, new[] { "Highlight", "DispatchChange", "UseRegEx" }) == "NoPage") return "NoPage";
                                    CF.WaitUsingTicks(0.3);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // ignored
                }
            }
            // GetAntiTheft turns the record's value into option text, which is matched as a
            // pattern because UseRegEx is passed here.
            elemIdentity = ve + "-PPAVehicleSidebySideDV-antitheft_DV";
            if (browser.SelectListByNameExists(elemIdentity, new[] { "UseRegEx" }))
            {
                string AntiTheft = GetAntiTheft(auto.AntiTheft);
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName, false);
                if (browser.SelectListByNameSetBySelection(elemIdentity, AntiTheft, new[] { "Highlight", "DispatchChange", "UseRegEx" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(0.3);
            }
            // Salvaged is always answered with the "1" radio when that radio exists; no vehicle
            // field feeds this answer.
            radioID = "1";
            infoBox.Update(browser.SafehWnd(), "Setting vehicle salvaged", LogFileName, false);

            if (browser.RadioButtonByIdExists(ve + "-PPAVehicleSidebySideDV-salvageInd_DV_" + radioID, new[] { "UseRegEx" }))
            {
                if (browser.RadioButtonByIdClick(ve + "-PPAVehicleSidebySideDV-salvageInd_DV_" + radioID, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "NoPage";
            }

            // A separate garaging address is entered only when GarageLocation is set and contains
            // neither the same-as-mailing phrase nor the client's address. Because
            // string.Contains("") is true, an empty client.Address always sends the vehicle to the
            // same-address branch.
            if (!string.IsNullOrWhiteSpace(auto.GarageLocation) && !auto.GarageLocation.Contains("Same As The Mailing Address") && !auto.GarageLocation.Contains(client.Address))
            {
                // The "_1" garaging radio is clicked, followed by a page-complete wait before the
                // address fields are filled.
                browser.RadioButtonByIdClick(ve + "-PPAVehicleSidebySideDV-GaragingVale_1", new[] { "Highlight", "UseRegEx" });
                CF.WaitUsingTicks(0.3);
                browser.WaitForComplete(10);

                try
                {
                    // The address fields use bare names with no vehicle prefix. The state code
                    // passes through CF.GetStateFromAbrev before it is selected.
                    Address aGarageAddress = auto.GetGarageAddress(client, ho);
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("AddressLine1", aGarageAddress.Line1, new[] { "Highlight" }) == "NoPage") return "NoPage";

                    if (!string.IsNullOrWhiteSpace(aGarageAddress.Line2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("AddressLine2", aGarageAddress.Line2, new[] { "Highlight" }) == "NoPage") return "NoPage";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("City", aGarageAddress.City, new[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("State", CF.GetStateFromAbrev(aGarageAddress.State), new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting ZIP Code", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("PostalCode", aGarageAddress.Zip, new[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName, false);

                    // After Validate is clicked, the loop below watches for that control to go
                    // away.
                    if (browser.DivByTextClick("Validate", new[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Wait for address to validate and if prompted, correct address", LogFileName, true);

                    // Polls once per tick while the Validate control remains. The loop ends when
                    // it disappears or when NextSite or CancelQuoting is set; there is no time
                    // limit.
                    while (browser.DivByTextExists("Validate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        // When standardization rejects the address, a zero quote is created in
                        // both modes, using the account number read from the page's info bar.
                        // Hands-free mode then ends the quote like the other aborts, also setting
                        // result and dismissing a "Message from webpage" dialog after closing.
                        if (browser.DivByTextExists("Address Standardization could not find address."))
                        {
                            string AccountNumber = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                            if (handsFree)
                            {
                                CreateZeroQuote("Address Standardization could not find address.", AccountNumber, "");
                                result = "Address Validation Error";
                                valid = false;
                                ClickLogout();
                                CF.WaitUsingTicks(3);
                                browser.Close();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                return "";
                            }

                            // Interactive mode keeps the session open and polls each tick until
                            // the error text is gone or a flag is set. The outer loop then resumes
                            // watching Validate.
                            CreateZeroQuote("Address Standardization could not find address.", AccountNumber, "");
                            infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                            while (browser.DivByTextExists("Address Standardization could not find address.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch
                {
                    // ignored
                }
            }
            else
            {
                // The same-address answer is the "_0" radio. Losing the page here is reported as
                // "Closed Unexpectedly" rather than "NoPage", as with the purchase radios below.
                if (browser.RadioButtonByIdClick(ve + "-PPAVehicleSidebySideDV-GaragingVale_0", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
            }

            // OriginalOwner true selects "new_usedID_0", false selects "new_usedID_1".
            if (auto.OriginalOwner)
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Vehicle Purchased New", LogFileName, false);
                if (browser.RadioButtonByIdClick(ve + "-PPAVehicleSidebySideDV-new_usedID_0", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Vehicle Purchased Used", LogFileName, false);
                if (browser.RadioButtonByIdClick(ve + "-PPAVehicleSidebySideDV-new_usedID_1", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }

            if (!string.IsNullOrWhiteSpace(auto.OwnershipStatus))
            {
                if (browser.SelectListByNameExists(ve + "-PPAVehicleSidebySideDV-LoanOrLeasedFieldID", new[] { "UseRegEx" }))
                {
                    // GetOwnership turns the record's text into option text; only the results
                    // "Financed" and "Leased" lead to the finance company steps.
                    string OwnershipStatus = GetOwnership(auto.OwnershipStatus);
                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Financed, Leased or Owned?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(ve + "-PPAVehicleSidebySideDV-LoanOrLeasedFieldID", OwnershipStatus, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                    if (OwnershipStatus == "Financed" || OwnershipStatus == "Leased")
                    {
                        // The company options are read from a list matched by the unprefixed
                        // pattern "CompanyListID", while the choice is set on the vehicle-prefixed
                        // list below.
                        List<string> FinancingCompanies1 =
                            browser.SelectListByNameGetAllSelectionsReturnList("CompanyListID",
                                new[] { "UseRegEx" });

                        string Financed_LeasingCompany = null;
                        infoBox.Update(browser.SafehWnd(), "Finance/Leasing Company Name", LogFileName, false);
                        // Hands-free mode always uses "Other". Interactively, a combo box dialog
                        // lists the site's companies with "Other" as the starting text, and its
                        // text after closing is used.
                        if (handsFree)
                        {
                            Financed_LeasingCompany = "Other";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Please Select Finance/Leasing Company Name", LogFileName, true);
                            SetCoordinates();
                            // CB is a class-level field, so each financed or leased vehicle
                            // replaces the dialog it refers to.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Select Finance/Leasing Company";
                            CB.cboComboBox.DataSource = FinancingCompanies1;
                            CB.lblEntry.Text = "Finanace/Leasing Company";
                            CB.cboComboBox.SelectedText = "Other";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            Financed_LeasingCompany = CB.cboComboBox.Text;
                        }

                        if (browser.SelectListByNameSetBySelection(ve + "-PPAVehicleSidebySideDV-CompanyListID", Financed_LeasingCompany, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                        browser.WaitForComplete(10);
                        // For "Other", after extra waits, the new-company fields get the name
                        // "Other" and the client's mailing address. The state comes from the
                        // class-level state field rather than the client record. Validate is then
                        // clicked without waiting for its result.
                        if (Financed_LeasingCompany == "Other")
                        {
                            CF.WaitUsingTicks(2);
                            browser.WaitForComplete(10);
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting Company Name to Other", LogFileName, false);
                            if (browser.TextBoxByNameSetValue(ve + "-PPAVehicleSidebySideDV-newCompanyNameID", "Other", new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Setting Address Line 1 to Other", LogFileName, false);
                            if (browser.TextBoxByNameSetValue(ve + "-PPAVehicleSidebySideDV-address", client.Address, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Setting City to Other", LogFileName, false);
                            if (browser.TextBoxByNameSetValue(ve + "-PPAVehicleSidebySideDV-City", client.City, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            if (browser.SelectListByNameSetBySelection(ve + "-PPAVehicleSidebySideDV-State", CF.GetStateFromAbrev(state), new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                            if (browser.TextBoxByNameSetValue(ve + "-PPAVehicleSidebySideDV-PostalCode", client.Zip, new[] { "Highlight" }) == "NoPage") return "NoPage";
                            if (browser.DivByTextClick("Validate", new[] { "Highlight" }) == "NoPage") return "NoPage";
                        }
                    }
                }
            }

            CF.WaitUsingTicks(1);

            if (!string.IsNullOrWhiteSpace(auto.UseType))
            {
                if (browser.SelectListByNameExists(ve + "-PPAVehicleSidebySideDV-primaryuse_DV", new[] { "UseRegEx" }))
                {
                    // RideShare overrides whatever GetVehicleUse returns. This branch only runs
                    // when UseType is non-blank, so a rideshare vehicle without a use type never
                    // gets the TNC value here.
                    string VehicleUse = GetVehicleUse(auto.UseType);
                    if (auto.RideShare) VehicleUse = "Transportation Network Company - Full";
                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Primary Use", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(ve + "-PPAVehicleSidebySideDV-primaryuse_DV", VehicleUse, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                    if (VehicleUse == "Transportation Network Company - Full")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Average Weekly TNC Hours", LogFileName, false);
                        // For the TNC use, the weekly hours box gets the fixed value "1".
                        if (browser.TextBoxByNameSetValue(ve + "-PPAVehicleSidebySideDV-TNHours_MIG", "1", new[] { "Highlight", "Change", "ClickTab" }) == "NoPage") return "NoPage";
                        browser.WaitForComplete(10);
                    }
                }
            }
            // Anti-lock brakes are set whenever the list exists, even when the record's value is
            // blank; GetAntiLockBrakes supplies the option text in every case.
            if (browser.SelectListByNameExists(ve + "-PPAVehicleSidebySideDV-antilock", new[] { "UseRegEx" }))
            {
                string AntiLockBreaks = GetAntiLockBrakes(auto.AntiLockBrakes);
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Brakes", LogFileName, false);
                if (browser.SelectListByNameSetBySelection(ve + "-PPAVehicleSidebySideDV-antilock", AntiLockBreaks, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }
            if (!string.IsNullOrWhiteSpace(auto.PassiveRestraints))
            {
                if (browser.SelectListByNameExists(ve + "-PPAVehicleSidebySideDV-restraint_ID", new[] { "UseRegEx" }))
                {
                    string PassiveRestraints = GetPassiveRestraints(auto.PassiveRestraints);
                    infoBox.Update(browser.SafehWnd(), "Setting Passive Restraints", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(ve + "-PPAVehicleSidebySideDV-restraint_ID", PassiveRestraints, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
            }
            if (!string.IsNullOrWhiteSpace(auto.OdometerReading))
            {
                // The odometer box is found by the bare name "Odometer", with no vehicle prefix.
                if (browser.TextBoxByNameExists("Odometer", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Odometer", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Odometer", auto.OdometerReading, new[] { "Highlight", "ClickTab" }) == "NoPage") return "NoPage";
                }
            }

            // The all-vehicles non-factory question is answered with its "_1" radio whenever that
            // radio is present.
            if (browser.RadioButtonByIdExists("allVehicleNonFactory_MIG_1", new[] { "UseRegEx" }))
            {
                if (browser.RadioButtonByIdClick("allVehicleNonFactory_MIG_1", new[] { "Highlight" }) == "NoPage") return "NoPage";
            }

            // Example: ExistingDamage false clicks "PPAAppVehiQuePanelSet-exdamageInd_DV_1". These
            // radio ids carry no vehicle prefix and are clicked without an existence check.
            radioID = auto.ExistingDamage ? "0" : "1"; 
            infoBox.Update(browser.SafehWnd(), "Setting vehicle has existing damage", LogFileName, false);
            if (browser.RadioButtonByIdClick("PPAAppVehiQuePanelSet-exdamageInd_DV_" + radioID, new[] { "Highlight" }) == "NoPage") return "NoPage";

            radioID = auto.RideShare ? "0" : "1";
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle used for Transportation Network", LogFileName, false);
            if (browser.RadioButtonByIdClick("transportNetworkPurpose_" + radioID, new[] { "Highlight" }) == "NoPage") return "NoPage";
            CF.WaitUsingTicks(1);
            // The all-vehicles TNC question is always answered with "_1", whatever RideShare
            // holds.
            if (browser.RadioButtonByIdClick("allVehicleTransportNetPur_1", new[] { "Highlight" }) == "NoPage") return "NoPage";

            // For damaged vehicles, two add controls are clicked, one unprefixed and one prefixed,
            // before the description box gets the fixed text "Existing Damage". These clicks do
            // not check for "NoPage".
            if (auto.ExistingDamage)
            {

                browser.DivByIdClick("addVehicle", new[] { "UseRegEx" });
                CF.WaitUsingTicks(1);
                browser.DivByIdClick(ve + "-addVehicle", new[] { "UseRegEx" });
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Description", LogFileName, false);
                if (browser.TextBoxByNameSetValue(ve + "-exisingdamagedesc", "Existing Damage", new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
            }
            // Hands-free mode assumes "Yes"; interactively the user answers from yesNoList. Any
            // answer other than exactly "Yes" selects the "_1" radio.
            string VehicleRegisteredtoNameInsured = "";
            if (handsFree)
                VehicleRegisteredtoNameInsured = "Yes";
            else
                VehicleRegisteredtoNameInsured = CustomPromptBox2("Is this vehicle registered soley to the Named Insured or Spouse?", "Vehicle Registered to Name Insured or spouse",
                        yesNoList, 0);
            infoBox.Update(browser.SafehWnd(), "Setting Registered to Name Insured or Spouse to " + VehicleRegisteredtoNameInsured, LogFileName, false);
            if (VehicleRegisteredtoNameInsured == "Yes")
                browser.RadioButtonByIdClick("vehReg_DV_0", new[] { "Highlight" });
            else
                browser.RadioButtonByIdClick("vehReg_DV_1", new[] { "Highlight" });

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }


        /// <summary>
        /// Sets the policy-level coverages and each vehicle's coverages only while
        /// CoveragesPageVisited is false, then advances or hands the page to the user and waits for
        /// it to move on. Later calls skip straight to the Next and wait stage, so values the user
        /// changed are not overwritten. Returns "NoPage" or "Closed Unexpectedly" when the page is
        /// lost and "" otherwise.
        /// </summary>
        private string Coverages()
        {

            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            if (!CoveragesPageVisited)
            {
                // The flag is set before any field is filled, so a call that returns early with
                // "NoPage" still counts as a visit.
                CoveragesPageVisited = true;

                if (browser.SelectListByNameExists("CovTermPALiabilityInputSet-PackageTermInput", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury Limit", LogFileName, false);
                    // bodilywithPropDamage, uninsuredMotorist, stacked, medicalPayment, PIP and
                    // wageLoss are class fields used as the exact option text. Each list is only
                    // filled if it exists.
                    if (browser.SelectListByNameSetBySelection("CovTermPALiabilityInputSet-PackageTermInput", bodilywithPropDamage, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }

                if (browser.SelectListByNameExists("PALiabCategoryIterator-1-CoverageInputSet-CovPatternInputGroup-0-CovTermPAInputSet-PackageTermInput", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Limit", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("PALiabCategoryIterator-1-CoverageInputSet-CovPatternInputGroup-0-CovTermPAInputSet-PackageTermInput", uninsuredMotorist, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    browser.WaitForComplete(10);
                }

                if (browser.SelectListByNameExists("PALiabCategoryIterator-1-CoverageInputSet-CovPatternInputGroup-1-CovTermPAInputSet-OptionTermInput", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Coverage Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("PALiabCategoryIterator-1-CoverageInputSet-CovPatternInputGroup-1-CovTermPAInputSet-OptionTermInput", stacked, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }

                // A "Message from webpage" dialog, if open at this point, is closed before medical
                // payments is set.
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

                if (browser.SelectListByNameExists("PALiabCategoryIterator-2-CoverageInputSet-CovPatternInputGroup-0-CovTermInputSet-OptionTermInput", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("PALiabCategoryIterator-2-CoverageInputSet-CovPatternInputGroup-0-CovTermInputSet-OptionTermInput", medicalPayment, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }

                try
                {
                    // The PIP steps have their own try block, so an exception here still lets the
                    // per-vehicle loop run.
                    if (browser.SelectListByNameExists("PipCategoryIterator-0-CoverageInputSet-CovPatternInputGroup-1-CovTermInputSet-OptionTermInput", new[] { "UseRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("PipCategoryIterator-0-CoverageInputSet-CovPatternInputGroup-1-CovTermInputSet-OptionTermInput", PIP, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                        browser.WaitForComplete(10);

                        // Wage loss is only set when state is "FL". Its list name starts with
                        // "PAPip" rather than "Pip" and is set without an existence check.
                        if (state == "FL")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wage Loss", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection("PAPipCategoryIterator-0-CoverageInputSet-CovPatternInputGroup-2-CovTermInputSet-OptionTermInput", wageLoss, new[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                // autoDictionary is read by the loop counter, so its keys must run from 0 to
                // Count-1, and the same counter is the vehicle index used in element names.
                // FillVehicleCoverages's return value is not read; only the flags below decide
                // whether the loop stops.
                for (int intVehicles = 0; intVehicles < autoDictionary.Count; intVehicles++)
                {
                    Auto auto = autoDictionary[intVehicles];
                    FillVehicleCoverages(auto, intVehicles);
                    // Stops once valid is false, NextSite is set or CancelQuoting is set. Example:
                    // with three vehicles, if the second clears valid, the third is never filled.
                    if (!(valid && !QRGlobals.NextSite) || QRGlobals.CancelQuoting)
                    {
                        break;
                    }
                    
                }
            }

            // Hands-free mode clicks "Next >", matched literally because of NoRegEx; otherwise the
            // user reviews the coverages and clicks Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.DivByTextClick("Next >", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else {
                infoBox.Update(browser.SafehWnd(), "Verify Coverages For Each Vehicle Are Correct and Click Next to Proceed.", LogFileName, true);
            }
            // Waits while the liability list is still present, theQuote is blank or "$0.00", and
            // neither flag is set, calling CheckForError each tick. Any one of these conditions
            // failing ends the wait; there is no time limit.
            while (browser.SelectListByNameExists("CovTermPALiabilityInputSet-PackageTermInput", new[] { "UseRegEx" }) && (string.IsNullOrWhiteSpace(theQuote) || theQuote == "$0.00") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }
    }
}
